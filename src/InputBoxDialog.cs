/*
 * Asks for a four-digit entry in a masked text box placed centered over a host form. Callers set
 * FormCaption, FormPrompt and DefaultValue before showing it, because the Load handler copies them
 * into the controls. InputResponse is filled only when Enter or OK is pressed with exactly four
 * characters, which also sets DialogResult.OK and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MultiLabUser
{
    public partial class InputBoxDialog : MultiLabUserDialog
    {
        // private variables
        string formCaption = string.Empty;
        string formPrompt = string.Empty;
        string inputResponse = string.Empty;
        string defaultValue = string.Empty;

        // Constructor
        public InputBoxDialog(Form HostForm)
        {
            InitializeComponent();
            // Centers the dialog on the host in screen coordinates, e.g. host width 800 at Left
            // 100 and dialog width 236 gives 400 - 118 + 100 = 382.
            int left = HostForm.Width / 2;
            left -= this.Width / 2;
            left += HostForm.Left;
            int top = HostForm.Height / 2;
            top -= this.Height / 2;
            top += HostForm.Top;
            this.Location = new Point(left, top);
        }

        // Return caption to use for dialog box
        public string FormCaption
        {
            get { return (this.formCaption); }
            set { formCaption = value; }
        }

        // Return prompt to use for dialog box
        public string FormPrompt
        {
            get { return (this.formPrompt); }
            set { formPrompt = value; }
        }

        // Return user response
        public string InputResponse
        {
            get { return (this.inputResponse); }
            set { inputResponse = value; }
        }

        // return default value
        public string DefaultValue
        {
            get { return (this.defaultValue); }
            set { defaultValue = value; }
        }

        private void InputBox_Load(object sender, EventArgs e)
        {
            InputTextBox.Text = DefaultValue;
            PromptLabel.Text = FormPrompt;
            this.Text = FormCaption;
            // Selecting the whole default lets the first typed digit replace it.
            InputTextBox.SelectionStart = 0;
            InputTextBox.SelectionLength = InputTextBox.Text.Length;
        }

        private void InputTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key is swallowed once more than four characters are present.
            if (InputTextBox.TextLength > 4)        // passwort überlang?
            {
                e.Handled = true;
                return;
            }

            if (e.KeyChar == '\r')		            // Return-Taste: fertig
            {
                // An incomplete entry keeps the dialog open and returns focus to the box instead
                // of accepting.
                if (InputTextBox.TextLength == 4)   // passwort vollständig?
                {
                    inputResponse = InputTextBox.Text;
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                InputTextBox.Focus();
                e.Handled = true;
                return;
            }

            // Non-digit?
            if (e.KeyChar > '9' || (e.KeyChar < '0' && e.KeyChar >= ' '))
            {
                // Printable characters outside '0'..'9', such as 'a' or a space, beep and are
                // discarded; control characters below a space, such as Backspace, pass through.
                Console.Beep();
                e.Handled = true;
            }
        } /* InputTextBox_KeyPress */

        private void InputBoxDialog_Shown(object sender, EventArgs e)
        {
            InputTextBox.Focus();    // направить фокус на пользовательный ввод
        } /* InputBoxDialog_Shown */

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Clicking OK replays an Enter key press so the button goes through the same
            // four-digit check.
            KeyPressEventArgs enterKeyPressed = new KeyPressEventArgs((char)13);
            InputTextBox_KeyPress(InputTextBox, enterKeyPressed);
        }
    }
}
