/*
 * Drives the main window, the demo form and the skin maker the way a user would, using reflection.
 * Private fields are read with Field, and the protected mouse handlers and a private menu handler
 * are invoked with Call. Screen captures are then compared with pixels of the Default skin images.
 * The skin root and the painter settings are static, so these tests rely on TestBase resetting the
 * painter before each test and on tests running one at a time. OnScreen only gives useful pixels
 * after Show, since it copies whatever is on screen at the form's location.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pastime.MainFormUnit;
using Pastime.SkinUnit;
using Xunit;

namespace Pastime.Tests
{
    public class FormTests : TestBase
    {
        /// <summary>
        /// Reads the form's private "skin" field. Tests set statuses on the elements it returns and
        /// expect the form's mouse handlers to see those statuses.
        /// </summary>
        private static MainWindowSkin Skin(FormMain form)
        {
            return Field<PlayerSkin>(form, "skin").MainWindow;
        }

        /// <summary>
        /// Looks up the protected handler on Control, such as OnMouseMove, and invokes it on the
        /// form. Reflection dispatches virtually, so the form's override runs with the given
        /// coordinates and no real pointer is needed.
        /// </summary>
        private static void Raise(FormMain form, string on, MouseEventArgs e)
        {
            Call(form, typeof(Control), on, e);
        }

        /// <summary>What the shown window looks like on the screen, once its paints are done.</summary>
        private static Bitmap OnScreen(FormMain form)
        {
            // Fifty rounds of DoEvents with 20 ms sleeps (about one second) let queued paint
            // messages run. A capture taken earlier may catch a window that is not painted yet.
            for (int i = 0; i < 50; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Bitmap bmp = new Bitmap(form.Width, form.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Copies real screen pixels at the form's location, so anything covering the
                // window would change the result.
                g.CopyFromScreen(form.Location, Point.Empty, form.Size);
            }
            return bmp;
        }

        [Fact]
        public void OpensSizedToTheBackgroundWithElementsInTheirNormalFrame()
        {
            using (FormMain form = new FormMain())
            using (Image bg = Image.FromFile(Path.Combine(DefaultDir, "bg.png")))
            {
                form.Show();
                using (Bitmap shown = OnScreen(form))
                {
                    // The form is expected to take the size of bg.png. Pixel (2,2) comes from the
                    // background, and the pixel just inside Play's top-left corner comes from
                    // frame 0 of button.png, the Normal frame.
                    Position play = Skin(form).Play.Position;
                    Assert.Equal(bg.Size, form.Size);
                    Assert.Equal(Pixel("bg.png", 2, 2), shown.GetPixel(2, 2).ToArgb());
                    Assert.Equal(Frame("button.png", 0), shown.GetPixel(play.Left + 1, play.Top + 1).ToArgb());
                }
            }
        }

        [Fact]
        public void WithoutSkinsTheMessageShowsAndTheWindowCloses()
        {
            // Points the static skin root at an empty temp folder so that no skin can be found.
            // The installed value is restored in finally; otherwise later tests would run without
            // any skins.
            FieldInfo root = typeof(Globals).GetField("skinRoot", BindingFlags.NonPublic | BindingFlags.Static);
            object installed = root.GetValue(null);
            root.SetValue(null, TempDir());
            try
            {
                FormMain form = null;
                // The constructor is expected to show exactly one box. Application.Run then
                // returns because the form closes itself, and that form must end up disposed.
                Assert.Equal(1, MessageBoxesShownBy(() => form = new FormMain()));
                Application.Run(form);
                Assert.True(form.IsDisposed);

                using (FormDemo demo = new FormDemo())
                {
                    demo.Show();
                    // With no skins, the demo button also shows one box and leaves no window owned
                    // by the demo.
                    Assert.Equal(1, MessageBoxesShownBy(() => Field<Button>(demo, "button_Test").PerformClick()));
                    Application.DoEvents();
                    Assert.Empty(demo.OwnedForms);
                    demo.Close();
                }
            }
            finally
            {
                root.SetValue(null, installed);
            }
        }

        [Fact]
        public void HoverFollowsThePointerAndSetsTheCursor()
        {
            using (FormMain form = new FormMain())
            {
                MainWindowSkin w = Skin(form);
                // At puts the pointer at the centre of the element, so only that element is hit.
                Raise(form, "OnMouseMove", At(w.Play, MouseButtons.None));
                Assert.Equal(ElementStatus.MouseHover, w.Play.Status);
                Assert.Equal(Cursors.Hand, form.Cursor);

                // Moving onto Info takes the hover away from Play. Info keeps the arrow cursor,
                // while Play had shown the hand.
                Raise(form, "OnMouseMove", At(w.Info, MouseButtons.None));
                Assert.Equal(ElementStatus.Normal, w.Play.Status);
                Assert.Equal(ElementStatus.MouseHover, w.Info.Status);
                Assert.Equal(Cursors.Arrow, form.Cursor);

                // A disabled element keeps its status under the pointer, yet the element hovered
                // before still goes back to Normal.
                w.Next.Status = ElementStatus.Disabled;
                Raise(form, "OnMouseMove", At(w.Next, MouseButtons.None));
                Assert.Equal(ElementStatus.Disabled, w.Next.Status);
                Assert.Equal(ElementStatus.Normal, w.Info.Status);
            }
        }

        [Fact]
        public void PressShowsDownAndReleaseNormalButNotOnDisabled()
        {
            using (FormMain form = new FormMain())
            {
                MainWindowSkin w = Skin(form);
                // A press shows MouseDown and the release returns Stop to Normal. On the disabled
                // Mute, neither call may change the status.
                Raise(form, "OnMouseDown", At(w.Stop, MouseButtons.Left));
                Assert.Equal(ElementStatus.MouseDown, w.Stop.Status);
                Raise(form, "OnMouseUp", At(w.Stop, MouseButtons.Left));
                Assert.Equal(ElementStatus.Normal, w.Stop.Status);

                w.Mute.Status = ElementStatus.Disabled;
                Raise(form, "OnMouseDown", At(w.Mute, MouseButtons.Left));
                Raise(form, "OnMouseUp", At(w.Mute, MouseButtons.Left));
                Assert.Equal(ElementStatus.Disabled, w.Mute.Status);
            }
        }

        [Fact]
        public void ClickOnExitClosesTheWindow()
        {
            using (FormMain form = new FormMain())
            {
                bool closed = false;
                // The flag records FormClosed. A click on Play must leave it false, and only the
                // click on Exit sets it.
                form.FormClosed += delegate { closed = true; };
                form.Show();
                Raise(form, "OnMouseClick", At(Skin(form).Play, MouseButtons.Left));
                Assert.False(closed);
                Raise(form, "OnMouseClick", At(Skin(form).Exit, MouseButtons.Left));
                Assert.True(closed);
            }
        }

        [Fact]
        public void MenuItemLoadsTheChosenSkin()
        {
            using (FormMain form = new FormMain())
            {
                // Builds a second skin under the real root by copying every Default file and then
                // overwriting bg.png with a 300x120 teal image. Only the size and the background
                // differ from Default.
                string second = Path.Combine(Globals.SkinRoot, "Second");
                try
                {
                    Directory.CreateDirectory(second);
                    foreach (string file in Directory.GetFiles(DefaultDir))
                    {
                        File.Copy(file, Path.Combine(second, Path.GetFileName(file)));
                    }
                    using (Bitmap bg = Canvas(300, 120, Color.Teal))
                    {
                        bg.Save(Path.Combine(second, "bg.png"));
                    }

                    form.Show();
                    // This first capture lets the initial paint finish before the skin is
                    // switched.
                    OnScreen(form).Dispose();
                    // The private menu handler takes the skin folder from the item's Tag.
                    // Afterwards the form should be 300x120, show teal at (150,10), and still draw
                    // Play's Normal frame from the copied button.png.
                    Call(form, typeof(FormMain), "item_RightMenu_ForTest_Click", new ToolStripMenuItem { Tag = second }, System.EventArgs.Empty);
                    using (Bitmap shown = OnScreen(form))
                    {
                        Position play = Skin(form).Play.Position;
                        Assert.Equal(new Size(300, 120), form.Size);
                        Assert.Equal(Color.Teal.ToArgb(), shown.GetPixel(150, 10).ToArgb());
                        Assert.Equal(Frame("button.png", 0), shown.GetPixel(play.Left + 1, play.Top + 1).ToArgb());
                    }
                }
                finally
                {
                    // The folder is deleted recursively even on failure, so it does not show up in
                    // other tests' skin listings.
                    Directory.Delete(second, true);
                }
            }
        }

        [Fact]
        public void DemoTestButtonOpensOwnedMainWindows()
        {
            using (FormDemo demo = new FormDemo())
            {
                demo.Show();
                Button test = Field<Button>(demo, "button_Test");
                // Each click is expected to add one more FormMain owned by the demo.
                test.PerformClick();
                test.PerformClick();
                Assert.Equal(2, demo.OwnedForms.OfType<FormMain>().Count());
                demo.Close();
            }
        }

        [Fact]
        public void SkinMakerOpensWithItsMainWindowGroup()
        {
            using (FormSkinMaker maker = new FormSkinMaker())
            {
                maker.Show();
                // Only the maker's direct controls are searched. The group box must carry exactly
                // this title and be visible.
                Assert.Contains(maker.Controls.OfType<GroupBox>(), g => g.Text == "主窗口" && g.Visible);
                maker.Close();
            }
        }
    }
}
