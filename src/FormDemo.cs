/*
 * Shows a small test window whose single button opens a new FormMain, owned by this form, on every
 * click; its Paint handler draws nothing.
 */
using System;
using System.Windows.Forms;

namespace Pastime
{
    public partial class FormDemo : Form
    {
        #region 构造
        public FormDemo()
        {
            InitializeComponent();

        }
        #endregion

        private void button_Test_Click(object sender, EventArgs e)
        {
            MainFormUnit.FormMain f = new MainFormUnit.FormMain();
            f.Show(this);
        }

        private void FormDemo_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
