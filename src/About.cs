/*
 * Modal dialog placed over the centre of the form passed to its constructor. The Designer sets
 * StartPosition to Manual, so the computed Location is kept. FormCaption must be set before
 * showing, because Load copies it into the title bar. OK closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MultiLabUser
{
    public partial class About : Form
    {
        string formCaption = string.Empty;

        public About(Form HostForm)
        {
            InitializeComponent();

            // Example: a host at Left 100 that is 800 wide and a dialog 300 wide give 400 − 150 +
            // 100 = 350.
            int left = HostForm.Width / 2;
            left -= this.Width / 2;
            left += HostForm.Left;

            int top = HostForm.Height / 2;
            top -= this.Height / 2;
            top += HostForm.Top;

            this.Location = new Point(left, top);
        }

        public string FormCaption
        {
            get
            {
                return formCaption;
            }
            set
            {
                formCaption = value;
            }
        }

        private void About_Load(object sender, EventArgs e)
        {
            this.Text = FormCaption;            
        }

        private void AboutOkButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
