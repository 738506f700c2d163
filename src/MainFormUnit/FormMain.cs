/*
 * Shows a borderless, skinned player window. The constructor loads the first skin folder that
 * Helper.GetDirectoriesOfSkins lists, and a right click offers every listed folder for reloading.
 * LoadSkin keeps the skin and gathers its main-window elements into one list. FormMain_Paint draws
 * the background image and then each listed element, and the mouse handlers look up the element
 * under the pointer in that same list. Hover, press and release change an element's Status and
 * repaint only its rectangle through UpdateSkinElement.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Pastime.SkinUnit;

namespace Pastime.MainFormUnit
{
    public partial class FormMain : Form
    {
        #region 字段
        /// <summary>
        /// Null until LoadSkin succeeds, and it stays null when no skin folder exists.
        /// </summary>
        private PlayerSkin skin;
        /// <summary>
        /// Holds this skin's elements in paint order, so an element later in the list is drawn over
        /// an earlier one where they overlap.
        /// </summary>
        private List<ISkinElement> skinMainFormElementList = new List<ISkinElement>();
        #endregion

        #region 构造
        public FormMain()
        {
            InitializeComponent();
            // FormMain_Paint resizes the window to the skin; the whole form must repaint after it.
            this.ResizeRedraw = true;

            System.Collections.Specialized.StringCollection skinDirList = Helper.GetDirectoriesOfSkins();

            // The first skin folder listed is loaded at start; with none, a message is shown and
            // the form closes when it loads, since a form closed here is disposed before it is shown.
            if (skinDirList.Count > 0)
            {

                LoadSkin(skinDirList[0]);

            }
            else
            {
                MessageBox.Show("没有皮肤文件");
                this.Load += delegate { this.Close(); };

            }

        }
        #endregion

        #region 私有方法

        private void LoadSkin(string skinDir)
        {
            // The window is minimized while the new skin is read and the list is rebuilt, and it
            // is restored at the end of this method.
            this.WindowState = FormWindowState.Minimized;
            // If building the skin throws, the exception leaves LoadSkin before the element list
            // is cleared, so the old list stays.
            skin = PlayerSkinFactory.CreateSkinFormDirectory(skinDir);

            #region 各皮肤元素构造完毕，添加到顺序列表
            // Cleared first so that loading another skin replaces the elements instead of
            // appending 21 more.
            skinMainFormElementList.Clear();

            // All 21 main-window elements are added in this fixed order, which is also the order
            // in which FormMain_Paint draws them.
            skinMainFormElementList.Add(this.skin.MainWindow.Eq);
            skinMainFormElementList.Add(this.skin.MainWindow.Exit);
            skinMainFormElementList.Add(this.skin.MainWindow.Icon);
            skinMainFormElementList.Add(this.skin.MainWindow.Info);
            skinMainFormElementList.Add(this.skin.MainWindow.Led);
            skinMainFormElementList.Add(this.skin.MainWindow.Lyric);
            skinMainFormElementList.Add(this.skin.MainWindow.MiniMize);
            skinMainFormElementList.Add(this.skin.MainWindow.MiniMode);
            skinMainFormElementList.Add(this.skin.MainWindow.Mute);
            skinMainFormElementList.Add(this.skin.MainWindow.Next);
            skinMainFormElementList.Add(this.skin.MainWindow.Open);
            skinMainFormElementList.Add(this.skin.MainWindow.PalyList);
            skinMainFormElementList.Add(this.skin.MainWindow.Pause);
            skinMainFormElementList.Add(this.skin.MainWindow.Play);
            skinMainFormElementList.Add(this.skin.MainWindow.Previous);
            skinMainFormElementList.Add(this.skin.MainWindow.Progress);
            skinMainFormElementList.Add(this.skin.MainWindow.Status);
            skinMainFormElementList.Add(this.skin.MainWindow.Stereo);
            skinMainFormElementList.Add(this.skin.MainWindow.Stop);
            skinMainFormElementList.Add(this.skin.MainWindow.Visual);
            skinMainFormElementList.Add(this.skin.MainWindow.Volume);

            #endregion

            this.WindowState = FormWindowState.Normal;
            // BackColor is Fuchsia from the designer, so every pixel left in that colour becomes
            // see-through, including areas the keyed background image does not cover.
            this.TransparencyKey = this.BackColor;
        }

        private void UpdateSkinElement(ISkinElement element)
        {
            // Converts edges to x, y, width and height. For example, Left 10, Top 20, Right 40,
            // Bottom 35 gives Rectangle(10, 20, 30, 15).
            Rectangle rect = new Rectangle(element.Position.Left, element.Position.Top, element.Position.Right - element.Position.Left, element.Position.Bottom - element.Position.Top);
            this.Invalidate(rect);
            // Update paints the invalidated area right away instead of waiting for the message
            // loop, so each status change shows at once.
            this.Update();
        }
        #endregion

        #region 事件
        private void FormMain_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            ImageAttributes imgAttr = new ImageAttributes();
            // With equal low and high keys, only pixels of exactly SkinPainter.TransparentKey are
            // skipped, and the form background shows through there.
            imgAttr.SetColorKey(SkinPainter.TransparentKey, SkinPainter.TransparentKey);
            try
            {
                // The background image is read from disk again on every paint, using the skin's
                // relative Image path under SkinPainter.SkinRootDir.
                using (Image bgImage = Image.FromFile(SkinPainter.SkinRootDir + Path.DirectorySeparatorChar + skin.MainWindow.Image))
                {
                    // The window takes the image's size. With no border, the client area then
                    // matches the image, and ResizeRedraw repaints the whole form after a real
                    // size change.
                    this.Size = bgImage.Size;
                    // Source and destination are the same size once Size is set, so the image is
                    // drawn pixel for pixel.
                    g.DrawImage(bgImage, this.ClientRectangle, 0, 0, bgImage.Width, bgImage.Height, GraphicsUnit.Pixel, imgAttr);
                    // Elements are drawn after the background so that they sit on top of it.
                    foreach (ISkinElement item in skinMainFormElementList)
                    {
                        item.Paint(g);
                    }
                }
            }
            catch
            {

            }
            finally
            {
                imgAttr.Dispose();
            }
        }
        private void FormMain_Click(object sender, EventArgs e)
        {

        }

        private void FormMain_MouseClick(object sender, MouseEventArgs e)
        {
            ISkinElement ele_mouseOver = Helper.FindSkinElementFormPosition(skinMainFormElementList, e.Location);
            if (ele_mouseOver != null)
            {
                // Actions are chosen by the element's Name string. Only "ExitElement" is handled,
                // and it closes the form.
                switch (ele_mouseOver.Name)
                {
                    case "ExitElement":
                        this.Close();

                        break;
                    default:
                        break;
                }
            }
        }

        private void FormMain_MouseDown(object sender, MouseEventArgs e)
        {
            ISkinElement ele_MouseOver = Helper.FindSkinElementFormPosition(skinMainFormElementList, e.Location);
            if (e.Button == MouseButtons.Left)
            {
                // Disabled elements ignore a left press. Any other element enters MouseDown and is
                // repainted.
                if (ele_MouseOver != null && ele_MouseOver.Status != ElementStatus.Disabled)
                {
                    ele_MouseOver.Status = ElementStatus.MouseDown;
                    UpdateSkinElement(ele_MouseOver);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A new menu is built on every right press, so folders added since start-up also
                // appear.
                ContextMenuStrip contextMenu = new ContextMenuStrip();
                foreach (string item in Helper.GetDirectoriesOfSkins())
                {
                    // For a folder path, this gives the last segment with any text after its last
                    // dot removed. For example, "Skin\Blue.v2" shows as "Blue".
                    ToolStripMenuItem mi = new ToolStripMenuItem(Path.GetFileNameWithoutExtension(item));
                    // The full folder path travels in Tag, so the click handler can pass it to
                    // LoadSkin.
                    mi.Tag = item;
                    contextMenu.Items.Add(mi);
                    mi.Click += new EventHandler(item_RightMenu_ForTest_Click);

                }
                // Shown at the pointer, in form client coordinates.
                contextMenu.Show(this, e.X, e.Y);

            }
        }

        void item_RightMenu_ForTest_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            // Tag was set to the folder path when the menu was built.
            string skinDir = item.Tag as string;
            // Replaces the skin and rebuilds the element list, so the old elements and their
            // statuses are dropped.
            LoadSkin(skinDir);

        }

        private void FormMain_MouseUp(object sender, MouseEventArgs e)
        {
            ISkinElement ele_MouseOver = Helper.FindSkinElementFormPosition(skinMainFormElementList, e.Location);
            // Only the element under the pointer at release goes back to Normal. An element
            // pressed and then left keeps MouseDown until the pointer moves back onto it.
            if (ele_MouseOver != null && ele_MouseOver.Status != ElementStatus.Disabled)
            {
                ele_MouseOver.Status = ElementStatus.Normal;
                UpdateSkinElement(ele_MouseOver);
            }
        }

        private void FormMain_MouseMove(object sender, MouseEventArgs e)
        {
            ISkinElement ele_MouseOver = Helper.FindSkinElementFormPosition(skinMainFormElementList, e.Location);
            // A hand cursor appears over any element except the five display-only types, which
            // keep the arrow.
            if (ele_MouseOver != null && !(ele_MouseOver is VisualElement || ele_MouseOver is StatusElement ||
                ele_MouseOver is StereoElement || ele_MouseOver is InfoElement || ele_MouseOver is LedElement))
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }

            // Clears hover from every other element first, so at most one element is left in
            // MouseHover.
            for (int i = 0; i < skinMainFormElementList.Count; i++)
            {

                if (skinMainFormElementList[i] != ele_MouseOver)
                {
                    if (skinMainFormElementList[i].Status == ElementStatus.MouseHover)
                    {
                        skinMainFormElementList[i].Status = ElementStatus.Normal;
                        UpdateSkinElement(skinMainFormElementList[i]);
                    }

                }
            }

            if (ele_MouseOver != null)
            {
                // An element in MouseDown also passes this test, so moving over it with the button
                // held switches it to MouseHover.
                if (ele_MouseOver.Status != ElementStatus.MouseHover && ele_MouseOver.Status != ElementStatus.Disabled)
                {
                    ele_MouseOver.Status =ElementStatus.MouseHover;
                    UpdateSkinElement(ele_MouseOver);
                }

            }

        }
        #endregion

    }
}
