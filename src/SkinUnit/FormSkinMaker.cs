/*
 * Form whose constructor only builds its designer layout: one group box.
 */
using System.Windows.Forms;

namespace Pastime.SkinUnit
{
    public partial class FormSkinMaker : Form
    {
        public FormSkinMaker()
        {
            InitializeComponent();
        }
    }
}
