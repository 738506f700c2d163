/*
 * Checks the skin model, its XML reader and writer, and the static SkinPainter against images of
 * the shipped Default skin. Reading a folder's skin.xml also sets SkinPainter's root folder and
 * transparent key, which later paint calls use. TestBase resets both before each test. Paint tests
 * draw onto canvases cleared to a known colour and compare single pixels with frames of 4-frame
 * strips, so a pixel still at the canvas colour shows nothing was drawn there. The remaining tests
 * cover hit testing, skin folder listing, colour parsing, clamping of values and change events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Pastime.SkinUnit;
using Xunit;
using FormHelper = Pastime.MainFormUnit.Helper;
using SkinHelper = Pastime.SkinUnit.Helper;

namespace Pastime.Tests
{
    public class SkinTests : TestBase
    {
        /// <summary>
        /// The tag names, Iamge among them, are written as the reader maps them. Play gets a
        /// position and an image, while Info gets only a colour and a font size.
        /// </summary>
        private const string SkinXml = "<PlayerSkin><MainWindow><Image>back.png</Image>"
            + "<Play><Position><Left>1</Left><Top>2</Top><Right>30</Right><Bottom>40</Bottom></Position><Iamge>play.png</Iamge></Play>"
            + "<Info><Color>#102030</Color><FontSize>9</FontSize></Info></MainWindow>"
            + "<Name>Green</Name><TransparentColor>#00ff00</TransparentColor></PlayerSkin>";

        [Fact]
        public void ReadsTheSkinFileAndPushesItsKeyColour()
        {
            string dir = TempDir();
            File.WriteAllText(Path.Combine(dir, "skin.xml"), SkinXml);

            // Reading the folder also makes it SkinPainter's root. The key becomes #00ff00, which
            // has the same ARGB as Color.Lime.
            PlayerSkin skin = PlayerSkinFactory.CreateSkinFormDirectory(dir);
            Assert.Equal("Green", skin.Name);
            Assert.Equal("back.png", skin.MainWindow.Image);
            Assert.Equal(new Position(1, 2, 30, 40), skin.MainWindow.Play.Position);
            Assert.Equal("play.png", skin.MainWindow.Play.Iamge);
            Assert.Equal("#102030", skin.MainWindow.Info.Color);
            Assert.Equal(dir, skin.RootDir);
            Assert.Equal(dir, SkinPainter.SkinRootDir);
            Assert.Equal(Color.Lime.ToArgb(), SkinPainter.TransparentKey.ToArgb());

            // Setting the same colour twice must raise TransparentKeyChanged only once, as blue.
            // The new key must also reach SkinPainter.
            List<Color> raised = new List<Color>();
            skin.TransparentKeyChanged += (s, arg) => raised.Add(arg.TansparentKey);
            skin.TransparentColor = "#0000FF";
            skin.TransparentColor = "#0000FF";
            Assert.Equal(new[] { Color.Blue.ToArgb() }, raised.ConvertAll(c => c.ToArgb()).ToArray());
            Assert.Equal(Color.Blue.ToArgb(), SkinPainter.TransparentKey.ToArgb());

            // Reading Default again brings back magenta, so the painter's key follows each read
            // rather than only the first one.
            PlayerSkinFactory.CreateSkinFormDirectory(DefaultDir);
            Assert.Equal(Magenta, SkinPainter.TransparentKey.ToArgb());
        }

        [Fact]
        public void MissingOrMalformedSkinFileGivesNull()
        {
            string dir = TempDir();
            // A folder without skin.xml and a truncated XML file must both give null rather than
            // throw.
            Assert.Null(PlayerSkinFactory.CreateSkinFormDirectory(dir));
            File.WriteAllText(Path.Combine(dir, "skin.xml"), "<PlayerSkin><Name>");
            Assert.Null(PlayerSkinFactory.CreateSkinFormDirectory(dir));
        }

        [Fact]
        public void WrittenSkinFileReadsBackAndAFailedWriteReturnsTheException()
        {
            string dir = TempDir();
            PlayerSkin skin = PlayerSkinFactory.CreateSkinFormDirectory(DefaultDir);
            skin.Name = "Copy";
            skin.MainWindow.Volume.Vertical = true;

            // A successful write returns null. The file is then read back and compared field by
            // field. Volume.Vertical was set to true first, so a default value cannot pass the
            // check by chance.
            Assert.Null(PlayerSkinFactory.CreateSkinConfigFile(skin, Path.Combine(dir, "skin.xml")));
            PlayerSkin back = PlayerSkinFactory.CreateSkinFormDirectory(dir);
            Assert.Equal("Copy", back.Name);
            Assert.Equal(skin.TransparentColor, back.TransparentColor);
            Assert.Equal(skin.MainWindow.Image, back.MainWindow.Image);
            Assert.Equal(skin.MainWindow.Exit.Position, back.MainWindow.Exit.Position);
            Assert.Equal(skin.MainWindow.Exit.Iamge, back.MainWindow.Exit.Iamge);
            Assert.Equal(skin.MainWindow.Progress.FillImage, back.MainWindow.Progress.FillImage);
            Assert.True(back.MainWindow.Volume.Vertical);
            Assert.Equal(skin.MainWindow.Status.Color, back.MainWindow.Status.Color);

            // Writing into a folder that does not exist returns the exception, of some IOException
            // type, instead of throwing it.
            Exception failed = PlayerSkinFactory.CreateSkinConfigFile(skin, Path.Combine(dir, "missing", "skin.xml"));
            Assert.IsAssignableFrom<IOException>(failed);
        }

        [Fact]
        public void StripDrawsTheFrameOfEachStatus()
        {
            // The strip's four frames are expected left to right in this order. Pixel (10,10) lies
            // inside the 24x24 target placed at (4,4), so it must come from frame i.
            ElementStatus[] order = { ElementStatus.Normal, ElementStatus.MouseHover, ElementStatus.MouseDown, ElementStatus.Disabled };
            for (int i = 0; i < order.Length; i++)
            {
                using (Bitmap bmp = Canvas(40, 40, Color.Black))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        SkinPainter.PaintSkinElement(g, new Position(4, 4, 28, 28), "button.png", order[i]);
                    }
                    Assert.Equal(Frame("button.png", i), bmp.GetPixel(10, 10).ToArgb());
                }
            }
        }

        [Fact]
        public void KeyColouredPixelsAreNotDrawn()
        {
            string dir = TempDir();
            // A 4x1 strip of magenta, red, magenta, red. Read as four frames, each frame is one
            // pixel: frame 0 is magenta and frame 1 is red.
            using (Bitmap strip = new Bitmap(4, 1))
            {
                strip.SetPixel(0, 0, Color.FromArgb(Magenta));
                strip.SetPixel(1, 0, Color.Red);
                strip.SetPixel(2, 0, Color.FromArgb(Magenta));
                strip.SetPixel(3, 0, Color.Red);
                strip.Save(Path.Combine(dir, "strip.png"));
            }
            SkinPainter.SkinRootDir = dir;

            using (Bitmap bmp = Canvas(4, 3, Color.Black))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // The Normal frame is the key colour and must be skipped, which leaves black
                    // at (0,0). The MouseHover frame puts red at (1,0).
                    SkinPainter.PaintSkinElement(g, new Position(0, 0, 1, 1), "strip.png", ElementStatus.Normal);
                    SkinPainter.PaintSkinElement(g, new Position(1, 0, 2, 1), "strip.png", ElementStatus.MouseHover);
                    // The icon is expected to draw the whole strip one-to-one along row 2, not a
                    // single frame. The magenta pixels at x 0 and x 2 must stay black, and x 3
                    // must turn red.
                    new IconElement { Position = new Position(0, 2, 4, 3), IconImage = "strip.png" }.Paint(g);
                }
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(1, 0).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(0, 2).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(2, 2).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(3, 2).ToArgb());
            }
        }

        [Fact]
        public void ProgressFillWidthFollowsTheFillImage()
        {
            int end;
            using (Image fill = Image.FromFile(Path.Combine(DefaultDir, "progress_fill.png")))
            {
                // end is half the width of the fill image. At 50 the fill is expected to stop
                // there whatever the position's width of 100, with the thumb starting just past
                // it.
                end = fill.Width / 2;
            }
            using (Bitmap bmp = Canvas(420, 20, Color.Black))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    SkinPainter.PaintProgressBar(g, new Position(0, 0, 100, 8), "progress_fill.png", "thumb.png", 50, ElementStatus.Normal);
                }
                // Checks three points: x end-3 shows the fill, x end+1 shows thumb frame 0, and x
                // end+12 is still the black canvas.
                Assert.Equal(Pixel("progress_fill.png", 1, 1), bmp.GetPixel(end - 3, 1).ToArgb());
                Assert.Equal(Frame("thumb.png", 0), bmp.GetPixel(end + 1, 1).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(end + 12, 1).ToArgb());
            }
        }

        [Fact]
        public void VolumeFillIsCroppedAcrossAndFillsFromTheBottomUpright()
        {
            // The colour expected wherever the volume fill is drawn.
            int fill = Pixel("volume_fill.png", 1, 1);
            using (Bitmap bmp = Canvas(100, 40, Color.Black))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // The horizontal bar at 25 over a width of 90 should show fill at x 18 and
                    // black at x 21. The upright bar at 50 in rows 20..28 fills from the bottom,
                    // so row 26 is fill and row 22 stays black.
                    SkinPainter.PainVolumnBar(g, new Position(0, 0, 90, 8), "volume_fill.png", "none.png", 25, false, ElementStatus.Normal);
                    SkinPainter.PainVolumnBar(g, new Position(0, 20, 90, 28), "volume_fill.png", "thumb.png", 50, true, ElementStatus.Normal);
                }
                Assert.Equal(fill, bmp.GetPixel(18, 4).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(21, 4).ToArgb());
                Assert.Equal(fill, bmp.GetPixel(40, 26).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(40, 22).ToArgb());
                // The upright bar draws its thumb's Normal frame at (2,24).
                Assert.Equal(Frame("thumb.png", 0), bmp.GetPixel(2, 24).ToArgb());
            }
        }

        [Fact]
        public void LedDrawsEachCharacterFromItsCell()
        {
            using (Bitmap strip = new Bitmap(Path.Combine(DefaultDir, "led.png")))
            using (Bitmap bmp = Canvas(40, 30, Color.Black))
            {
                // led.png is split into 11 equal cells. "7:" is expected to draw cell 7 and then
                // cell 10 side by side from the left, each w pixels wide and at the strip's full
                // height.
                int w = strip.Width / 11;
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    new LedElement { Position = new Position(0, 0, 40, 30), Iamge = "led.png", TimeString = "7:" }.Paint(g);
                }
                for (int x = 0; x < w; x++)
                {
                    for (int y = 0; y < strip.Height; y++)
                    {
                        // Every pixel of both drawn cells must match its source cell exactly.
                        Assert.Equal(strip.GetPixel(7 * w + x, y).ToArgb(), bmp.GetPixel(x, y).ToArgb());
                        Assert.Equal(strip.GetPixel(10 * w + x, y).ToArgb(), bmp.GetPixel(w + x, y).ToArgb());
                    }
                }
            }
        }

        [Fact]
        public void LabelsDrawInTheirColourAndABadSizeOpensNoBox()
        {
            // A red label. The first Paint draws text, and the second Paint with FontSize 0 must
            // show no modal box.
            InfoElement info = new InfoElement { Position = new Position(0, 0, 100, 30), Color = "#ff0000" };
            using (Bitmap bmp = Canvas(100, 30, Color.Black))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    info.Paint(g);
                    info.FontSize = 0;
                    Assert.Equal(0, MessageBoxesShownBy(() => info.Paint(g)));
                }
                // Counts strongly red pixels. More than 10 shows the text was drawn in the label's
                // colour.
                int red = 0;
                for (int x = 0; x < bmp.Width; x++)
                {
                    for (int y = 0; y < bmp.Height; y++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        red += c.R > 200 && c.G < 60 && c.B < 60 ? 1 : 0;
                    }
                }
                Assert.True(red > 10);
            }
        }

        [Fact]
        public void HitTestPrefersTheNestedElementAndExcludesRightAndBottomEdges()
        {
            PlayElement outer = new PlayElement { Position = new Position(0, 0, 100, 50) };
            StopElement inner = new StopElement { Position = new Position(10, 10, 20, 20) };

            // The inner element lies inside the outer one and wins in either list order. Point
            // (99,49) is still inside outer. A point with x equal to 100 (Right) or y equal to 50
            // (Bottom) is outside both, which gives null.
            Assert.Same(inner, FormHelper.FindSkinElementFormPosition(new List<ISkinElement> { outer, inner }, new Point(15, 15)));
            Assert.Same(inner, FormHelper.FindSkinElementFormPosition(new List<ISkinElement> { inner, outer }, new Point(15, 15)));
            Assert.Same(outer, FormHelper.FindSkinElementFormPosition(new List<ISkinElement> { inner, outer }, new Point(99, 49)));
            Assert.Null(FormHelper.FindSkinElementFormPosition(new List<ISkinElement> { inner, outer }, new Point(100, 10)));
            Assert.Null(FormHelper.FindSkinElementFormPosition(new List<ISkinElement> { inner, outer }, new Point(10, 50)));
        }

        [Fact]
        public void OnlyFoldersHoldingSkinXmlAreListed()
        {
            // A folder without skin.xml is made under the real skin root. It must not be listed,
            // while Default, compared by full path, must be.
            string bare = Directory.CreateDirectory(Path.Combine(Globals.SkinRoot, "Bare")).FullName;
            try
            {
                System.Collections.Specialized.StringCollection dirs = FormHelper.GetDirectoriesOfSkins();
                Assert.True(dirs.Contains(new DirectoryInfo(DefaultDir).FullName));
                Assert.False(dirs.Contains(bare));
            }
            finally
            {
                Directory.Delete(bare);
            }
        }

        [Fact]
        public void ColourStringsParseInEitherCaseWithOrWithoutHash()
        {
            // HexToDec accepts either letter case. Colour strings need six hex digits, with or
            // without '#'. The three-digit "#fff" gives Color.Empty.
            Assert.Equal(31, SkinHelper.HexToDec("1F"));
            Assert.Equal(31, SkinHelper.HexToDec("1f"));
            Assert.Equal(Color.FromArgb(160, 177, 194), SkinHelper.GetColorFormColorString("#A0b1C2"));
            Assert.Equal(Color.FromArgb(160, 177, 194), SkinHelper.GetColorFormColorString("a0b1c2"));
            Assert.Equal(Color.Empty, SkinHelper.GetColorFormColorString("#fff"));
        }

        [Fact]
        public void ValuesClampToPercentAndStatusRaisesOnlyOnAChange()
        {
            // A progress value of 150 clamps to 100 and a volume of -5 clamps to 0, while 37 is
            // kept as set.
            ProgressElement progress = new ProgressElement { ProgressValue = 150 };
            VolumeElement volume = new VolumeElement { VolumeValue = -5 };
            Assert.Equal(100, progress.ProgressValue);
            Assert.Equal(0, volume.VolumeValue);
            volume.VolumeValue = 37;
            Assert.Equal(37, volume.VolumeValue);

            // Setting MouseHover twice must raise SkinElementStatusChanged once. The later change
            // to Normal raises it again.
            List<ElementStatus> raised = new List<ElementStatus>();
            PlayElement play = new PlayElement();
            play.SkinElementStatusChanged += (e, arg) => raised.Add(arg.Status);
            play.Status = ElementStatus.MouseHover;
            play.Status = ElementStatus.MouseHover;
            play.Status = ElementStatus.Normal;
            Assert.Equal(new[] { ElementStatus.MouseHover, ElementStatus.Normal }, raised.ToArray());
        }
    }
}
