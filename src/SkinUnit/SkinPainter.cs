/*
 * Static GDI+ drawing routines that the skin elements call to render themselves from image files
 * under a shared skin root directory. The image routines load files from SkinRootDir plus a
 * separator and a relative path, draw through ImageAttributes whose colour key makes
 * TransparentKey pixels transparent, and dispose the images and attributes in a finally block.
 * Stateful images are strips of four equal columns for Normal, MouseHover, MouseDown and Disabled,
 * and LED glyphs are a strip of eleven equal columns. Exceptions inside the drawing are swallowed,
 * so a missing or broken file draws nothing for that element. SkinRootDir and TransparentKey are
 * static and shared, and must be set before painting.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Pastime.SkinUnit
{
    public class SkinPainter
    {
        /// <summary>
        /// Magenta by default; SetColorKey gets it as both the low and the high bound, so only this
        /// exact colour is keyed out.
        /// </summary>
        private static Color transparentKey=Color.FromArgb(255,0,255);
        /// <summary>
        /// One value for all painters and all elements, so changing it affects every later paint
        /// call.
        /// </summary>
        private static string skinRootDir;
        public static string SkinRootDir
        {
            get
            {
                return skinRootDir;
            }
            set
            {
                skinRootDir = value;
            }
        }
        public static Color TransparentKey
        {
            get
            {
                return transparentKey;
            }
            set
            {
                transparentKey = value;
            }
        }

        public static void PaintSkinElement(Graphics g, Position pos, string imgPath, ElementStatus status)
        {
            ImageAttributes imgAttrib = new ImageAttributes();
            imgAttrib.SetColorKey(transparentKey, transparentKey);
            Image img = null;

            try
            {
                // The image is loaded from disk on every paint and disposed once drawn.
                img = Image.FromFile(SkinRootDir + Path.DirectorySeparatorChar + imgPath);
                // Position holds edges, so width is Right - Left and height Bottom - Top; the
                // chosen source column is stretched to fill this rectangle.
                Rectangle posInRe = new Rectangle(pos.Left, pos.Top, pos.Right - pos.Left, pos.Bottom - pos.Top);
                int x = 0;
                int y = 0;
                // Example: a 200 pixel wide strip gives w 50, and MouseDown then picks x 100, so
                // source pixels 100 to 149 are drawn; a width not divisible by 4 leaves the extra
                // right-hand pixels unused.
                int w = img.Width / 4; //假定图像上有4中状态
                int h = img.Height;
                // A status outside these four cases keeps x at 0, the Normal column.
                switch (status)
                {
                    case ElementStatus.Normal:
                        x = 0;
                        break;
                    case ElementStatus.MouseHover:
                        x = w;
                        break;
                    case ElementStatus.MouseDown:
                        x = 2 * w;
                        break;
                    case ElementStatus.Disabled:
                        x = 3 * w;
                        break;
                }
                g.DrawImage(img, posInRe, x, y, w, h, GraphicsUnit.Pixel, imgAttrib);
            }
            catch
            {
            }
            finally
            {
                // img stays null when FromFile threw, so only a loaded image is disposed, while
                // the attributes are disposed on every path.
                if (img != null)
                {
                    img.Dispose();
                }
                imgAttrib.Dispose();
            }
        }
        /// <summary>
        /// Draws the whole image stretched to the rectangle, with the key colour removed.
        /// </summary>
        public static void DrawIcon(Graphics g, Position pos, string iconPath)
        {
            ImageAttributes imgAttrib = new ImageAttributes();
            imgAttrib.SetColorKey(transparentKey, transparentKey);
            Image img = null;
            try
            {
                // Reads the field directly where PaintSkinElement goes through the property; both
                // see the same static value.
                img = Image.FromFile(skinRootDir + Path.DirectorySeparatorChar + iconPath);
                g.DrawImage(img, new Rectangle(pos.Left, pos.Top, pos.Right - pos.Left, pos.Bottom - pos.Top), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgAttrib);
            }
            catch
            {
            }
            finally
            {
                if (img != null)
                {
                    img.Dispose();
                }
                imgAttrib.Dispose();
            }
        }
        /// <summary>
        /// Draws the whole fill image squeezed from its full width into iw pixels, then overlays
        /// the thumb column at the fill's right end; only the position's left and top are used, and
        /// the fill keeps its own pixel height.
        /// </summary>
        public static void PaintProgressBar(Graphics g, Position pos, string pathOfImgFill, string pathOfImgThumb, int progressValue, ElementStatus status)
        {
            ImageAttributes imgAttrib = new ImageAttributes();
            imgAttrib.SetColorKey(transparentKey, transparentKey);
            Image imgFill = null;
            Image imgThumb = null;

            try
            {
                imgFill = Image.FromFile(skinRootDir + Path.DirectorySeparatorChar + pathOfImgFill);
                // Both images load before anything is drawn, so a missing thumb file throws here
                // and neither the fill nor the thumb appears.
                imgThumb = Image.FromFile(skinRootDir + Path.DirectorySeparatorChar + pathOfImgThumb);

                int w = imgFill.Width;
                // Example: a 120 pixel fill at 45 gives iw 54; the cast truncates, so 33 on a 10
                // pixel fill gives 3.
                int iw = (int)((float)w * progressValue / 100);
                g.DrawImage(imgFill, new Rectangle(pos.Left, pos.Top, iw, imgFill.Height), 0, 0, imgFill.Width, imgFill.Height, GraphicsUnit.Pixel, imgAttrib);

                int x = 0;
                int y = 0;
                int tw = imgThumb.Width / 4;
                int th = imgThumb.Height;
                switch (status)
                {
                    case ElementStatus.Normal:
                        x = 0;
                        break;
                    case ElementStatus.MouseHover:
                        x = tw;
                        break;
                    case ElementStatus.MouseDown:
                        x = 2 * tw;
                        break;
                    case ElementStatus.Disabled:
                        x = 3 * tw;
                        break;
                }

                // The thumb starts one pixel left of the fill's end and overlaps its last column;
                // at 0 it sits at pos.Left - 1.
                g.DrawImage(imgThumb, new Rectangle(pos.Left + iw - 1, pos.Top, tw, th), x, y, tw, th, GraphicsUnit.Pixel, imgAttrib);
            }
            catch
            {
            }
            finally
            {
                if (imgFill != null)
                {
                    imgFill.Dispose();
                }
                if (imgThumb != null)
                {
                    imgThumb.Dispose();
                }
                imgAttrib.Dispose();
            }
        }
        /// <summary>
        /// Unlike progress, the fill is cropped: only the first iw or the last ih source pixels are
        /// drawn at their natural size.
        /// </summary>
        public static void PainVolumnBar(Graphics g, Position pos, string pathOfImgFill, string pathOfImgThumb, int volumnValue, bool vertical, ElementStatus status)
        {
            ImageAttributes imgAttrib = new ImageAttributes();
            imgAttrib.SetColorKey(transparentKey, transparentKey);
            Image imgFill = null;
            Image imgThumb = null;

            try
            {
                // The parameters are turned into full paths here because the thumb path is checked
                // with File.Exists further down.
                pathOfImgFill = skinRootDir + Path.DirectorySeparatorChar + pathOfImgFill;
                pathOfImgThumb = skinRootDir + Path.DirectorySeparatorChar + pathOfImgThumb;

                imgFill = Image.FromFile(pathOfImgFill);
                if (!vertical)
                {
                    int w = imgFill.Width;
                    // Example: a 120 pixel fill at 45 gives iw 54, and only source columns 0 to 53
                    // are drawn, unscaled.
                    int iw = (int)((float)w * volumnValue / 100);
                    g.DrawImage(imgFill, new Rectangle(pos.Left, pos.Top, iw, imgFill.Height), 0, 0, iw, imgFill.Height, GraphicsUnit.Pixel, imgAttrib);
                }
                else
                {
                    int h = imgFill.Height;
                    int ih = (int)((float)h * volumnValue / 100);
                    // Vertical mode fills from the bottom: at 25 on an 80 pixel image, ih is 20
                    // and both drawing and the source rows start 60 pixels down.
                    g.DrawImage(imgFill, new Rectangle(pos.Left, pos.Top + h - ih, imgFill.Width, ih), 0, h - ih, imgFill.Width, ih, GraphicsUnit.Pixel, imgAttrib);
                }

                // The thumb is optional here: with no file at that path only the fill is drawn.
                if (File.Exists(pathOfImgThumb))
                {
                    imgThumb = Image.FromFile(pathOfImgThumb);
                    int tx = 0;
                    int ty = 0;
                    int tw = imgThumb.Width / 4;
                    int th = imgThumb.Height;
                    switch (status)
                    {
                        case ElementStatus.Normal:
                            tx = 0;
                            break;
                        case ElementStatus.MouseHover:
                            tx = tw;
                            break;
                        case ElementStatus.MouseDown:
                            tx = 2 * tw;
                            break;
                        case ElementStatus.Disabled:
                            tx = 3 * tw;
                            break;
                    }
                    Rectangle rect;
                    if (!vertical)
                    {
                        // Recomputes the fill length because iw and ih exist only inside the
                        // branches above; the -1 gives the same one-pixel overlap as the progress
                        // bar.
                        rect = new Rectangle(pos.Left + (int)((float)imgFill.Width * volumnValue / 100) - 1, pos.Top, tw, th);
                    }
                    else
                    {
                        // Vertical example: an 80 pixel fill at 25 puts the thumb's top at pos.Top
                        // + 59, one pixel above the fill's top edge at 60.
                        rect = new Rectangle(pos.Left, pos.Top + imgFill.Height - (int)((float)imgFill.Height * volumnValue / 100) - 1, tw, th);
                    }
                    g.DrawImage(imgThumb, rect, tx, ty, tw, th, GraphicsUnit.Pixel, imgAttrib);
                }
            }
            catch
            {
            }
            finally
            {
                if (imgFill != null)
                {
                    imgFill.Dispose();
                }
                if (imgThumb != null)
                {
                    imgThumb.Dispose();
                }
                imgAttrib.Dispose();
            }
        }

        /// <summary>
        /// Draws numberStr one glyph per character, left to right with no spacing, each glyph at
        /// its natural size.
        /// </summary>
        public static void PaintLedNumber(Graphics g, Position pos, string imgPath, string numberStr)
        {
            ImageAttributes imgAttrib = new ImageAttributes();
            imgAttrib.SetColorKey(transparentKey, transparentKey);
            Image img = null;

            try
            {
                img = Image.FromFile(SkinRootDir + Path.DirectorySeparatorChar + imgPath);
                // Digits map to columns 0 to 9 and ':' to column 10. Example: a 165 pixel strip
                // gives w 15, so "03:25" draws '3' from source x 45 at pos.Left + 15 and ':' from
                // x 150 at pos.Left + 30.
                int w = img.Width / 11;
                int h = img.Height;
                for (int i = 0; i < numberStr.Length; i++)
                {
                    int x = 0;
                    // A character not matched here keeps x at 0 and shows the '0' glyph; a null
                    // string throws on Length and is swallowed, so nothing is drawn.
                    switch (numberStr[i])
                    {
                        case '0':
                        case '1':
                        case '2':
                        case '3':
                        case '4':
                        case '5':
                        case '6':
                        case '7':
                        case '8':
                        case '9':
                            x = (numberStr[i] - '0') * w;
                            break;
                        case ':':
                            x = 10 * w;
                            break;
                        case '-':
                            x = 11 * w;
                            break;
                    }
                    g.DrawImage(img, new Rectangle(pos.Left + w * i, pos.Top, w, h), x, 0, w, h, GraphicsUnit.Pixel, imgAttrib);
                }
            }
            catch
            {
            }
            finally
            {
                if (img != null)
                {
                    img.Dispose();
                }
                imgAttrib.Dispose();
            }
        }
        /// <summary>
        /// Like the image painters, failures here are swallowed, so a bad font or size draws no
        /// text instead of stopping each repaint.
        /// </summary>
        public static void PaintText(Graphics g, Position pos, string text, string fontName, float fontSize, FontStyle fontStyle, String fontColor,StringFormat format)
        {
            try
            {
                // The family and the font are both disposed when the block ends, including after a
                // failed draw.
                using (FontFamily family = new FontFamily(fontName))
                using (Font font = new Font(family, fontSize, fontStyle))
                {
                    // The elements pass colour strings such as "#ff9014" here.
                    Color color = Helper.GetColorFormColorString(fontColor);
                    SolidBrush brush = new SolidBrush(color);//字体颜色
                    RectangleF bountary = new RectangleF(pos.Left, pos.Top, pos.Right - pos.Left, pos.Bottom - pos.Top);
                    // A position whose Right is not beyond Left, or whose Bottom is not beyond
                    // Top, draws nothing.
                    if (bountary.Width > 0 && bountary.Height > 0)
                    {
                        g.DrawString(text, font, brush, bountary,format);
                    }
                    brush.Dispose();
                }
            }
            catch
            {
            }
        }
    }
}
