/*
 * Base dialog for the other forms: centers its OK button horizontally and closes on Escape through
 * the KeyUp handler, which sees keys first because KeyPreview is set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MultiLabUser
{
    public partial class MultiLabUserDialog : Form
    {
        public MultiLabUserDialog()
        {
            InitializeComponent();
            int iLoc = (this.Width - OKButton.Width) / 2 - 8;    // Button mittig anbringen
            OKButton.Location = new Point(iLoc, OKButton.Location.Y);
        }

        private void MultiLabUserDialog_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Escape == e.KeyCode)       // Escape-Taste:
                Close();
        }
    }
}
