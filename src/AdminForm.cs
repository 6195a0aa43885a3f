using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MultiLabUser
{
    /// <summary>
    /// Startup form;
    /// allows to select a language
    /// shows Comport and Baudrate
    /// </summary>
    public partial class AdminForm : FrameForm
    {
        /// <summary>
        /// The delegates to access form from all Thread-processes.
        /// </summary>
        public delegate void PortName(string Text);
        public delegate void BaudrateAsInt(uint Text);
        public delegate void BaudrateAsString(string Text);
        public delegate void MakeStartVisible();
        public CUserList.CUserTable ActAccountTable;
        public InputPasswordDelegate InputPassword;
        public PortName PortNameDelegate;
        public BaudrateAsInt BaudrateAsIntDelegate;
        public BaudrateAsString BaudrateAsStringDelegate;
        public MakeStartVisible MakeStartVisibleDelegate;
        private string _MsgNoSensorsFound;

        /// <summary>
        /// Allows Account handler to put a command.
        /// </summary>
        public CPutCommand CommandHandler = new CPutCommand();

        /// <summary>
        /// Constructor
        /// </summary>
        public AdminForm()
        {
            // The controls must exist before SetControlTexts assigns their texts.
            InitializeComponent();
            SetControlTexts();

            // All four language items share one handler, which only reloads the texts from the
            // resources.
            MiDeutsch.Click += new EventHandler(this.MyChangeLanguage_Click);
            MiEnglish.Click += new EventHandler(this.MyChangeLanguage_Click);
            MiFrance.Click += new EventHandler(this.MyChangeLanguage_Click);
            MiSpain.Click += new EventHandler(this.MyChangeLanguage_Click);

            // These delegates let other threads reach the form through Invoke, since the controls
            // may only be touched on the UI thread.
            InputPassword = new InputPasswordDelegate(ShowPasswordDialog);
            PortNameDelegate = new PortName(SetPortText);
            BaudrateAsIntDelegate = new BaudrateAsInt(SetBaudrateTextWithInt);
            BaudrateAsStringDelegate = new BaudrateAsString(SetBaudrateTextWithString);
            MakeStartVisibleDelegate = new MakeStartVisible(SetStartDisplay);

            ActAccountTable = new CUserList.CUserTable();
        }
        /// <summary>
        /// Shows the COM port for device communication and shows the form.
        /// </summary>
        /// <param name="Text">the text to display</param>
        public void SetPortText(string Text)
        {
            SerPort.Text = Text;
            // Setting the port text also shows the form, so this call makes the form visible.
            Show();
        }
        /// <summary>
        /// Shows the baudrate for device communication.
        /// </summary>
        /// <param name="Text">the text to display</param>
        public void SetBaudrateTextWithInt(uint Text)
        {
            Baudrate.Text = Text.ToString();
        }
        /// <summary>
        /// Shows the baudrate for device communication.
        /// </summary>
        /// <param name="Text">the text to display</param>
        public void SetBaudrateTextWithString(string Text)
        {
            Baudrate.Text = Text;
        }
        /// <summary>
        /// Simple dialog;
        /// Note: the dialog is handled by invoker (here: separate thread),
        /// while the parent form must have invoke privileges, because the
        /// updates are performed by parent form.
        /// </summary>
        private void ShowPasswordDialog()
        {
            InputBoxDialog Prompt = new InputBoxDialog(this);

            if (!CUserList.NewListIsOn)
            {
                Prompt.FormPrompt = Program.e_Resource.GetString("T_InputPassword");
            }
            else
            {
                Prompt.FormPrompt = Program.e_Resource.GetString("T_InputNewPassword");
            }
            Prompt.FormCaption = "Admin";
            Prompt.DefaultValue = "";

            DialogResult Result = Prompt.ShowDialog();
            Prompt.Dispose();

            if (DialogResult.OK == Result)
            {
                string NewPassword = Prompt.InputResponse;

                // With a new list this asks for the password a second time; otherwise it checks
                // against the stored admin password.
                if (LoginAdmin(NewPassword))
                {
                    ValvaNia.CDeviceScan ActDeviceScanClass = new ValvaNia.CDeviceScan();

                    // Sensor-name exchange stays disabled unless the scan class allows it for the
                    // current device number; the user-administration button is never gated here.
                    if (ActDeviceScanClass.IsSensorNameExchangeAllowed(Program.e_Commun.DeviceNr))
                    {
                        ExchgSensToolStripButton.Enabled = true;
                    }
                    SwitchToolStrip.Visible = true;
                    // The admin tool strip is brought to the front because the start message and
                    // its button share the client area with it.
                    SwitchToolStrip.BringToFront();

                    Cursor = Cursors.Default;
                }
                else
                {
                    // A wrong password shows the prompt again through Invoke on this form. This
                    // repeats until the password is accepted or the user cancels.
                    Invoke(InputPassword);
                }
            }
            else
            {
                // Cancel brings back the start message and its Okay button, which start a new
                // device scan.
                SetStartDisplay();  // no 'okay' message while pressing "Cancel" button
            }
        }
        /// <summary>
        /// This methode is called as delegate and from ShowPasswordDialog.
        /// It makes the message label and the start button visible
        /// </summary>
        private void SetStartDisplay()
        {
            BtnStartOkay.Visible = true;
            RtbStartMsg.Visible = true;
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Sets the texts in the controls depend on the languages
        /// </summary>
        private void SetControlTexts()
        {
            Text = MultiLabUser.Program.e_Resource.GetString("T_FormCaption");

            RtbStartMsg.Text = Program.e_Resource.GetString("T_MsgStartInfo");

            const string FrontSpaceText = "    ";
            AccountToolStripButton.Text = FrontSpaceText + Program.e_Resource.GetString("T_UserAdministration");
            ExchgSensToolStripButton.Text = FrontSpaceText + Program.e_Resource.GetString("T_ExchgSensName");
            _MsgNoSensorsFound = Program.e_Resource.GetString("T_NoSensorsFound");

        }
        /// <summary>
        /// Makes the hour glass visible
        /// </summary>
        private void ShowWaitCursor()
        {
            int x, y;   // to set cursor position

            // Centre of the form in screen coordinates. For example, Location (100, 50) and Size
            // 400 x 300 give the point (300, 200).
            x = Location.X + (Size.Width / 2);
            y = Location.Y + (Size.Height / 2);

            Cursor.Position = new Point(x, y);
            Cursor.Current = Cursors.WaitCursor;
        }
        /// <summary>
        /// The "Okay" button will be pressed after showing Start-Message;
        /// it suppresses the Message-Label and starts the device scan.
        /// </summary>
        private void BtnStartOkay_Click(object sender, EventArgs e)
        {
            ClearStart();
        }
        /// <summary>
        /// For exchange of start message against selected buttons
        /// </summary>
        private void ClearStart()
        {
            RtbStartMsg.Visible = false;
            BtnStartOkay.Visible = false;

            // The wait cursor stays until the scan calls back through one of the delegates that
            // resets it to Default.
            Cursor = Cursors.WaitCursor;
            ValvaNia.CDeviceScan.ScanForDevice(this);
        }
        /// <summary>
        /// To give focus to "Okay"-button after showing start-message
        /// </summary>
        private void PnStart_Paint(object sender, PaintEventArgs e)
        {
            BtnStartOkay.Focus();
        }
        public bool IsPasswordEqual(string FirstPassword)
        {
            InputBoxDialog Prompt = new InputBoxDialog(this);

            Prompt.FormPrompt = Program.e_Resource.GetString("T_RepeatNewPassword");
            Prompt.FormCaption = "Admin";
            Prompt.DefaultValue = "";

            DialogResult Result = Prompt.ShowDialog();
            Prompt.Dispose();
            // Repaints the area the closed dialog covered before the result is checked.
            Refresh();

            bool IsEqual = false;

            // Cancel returns false without a message; only an entered but different password shows
            // the repeat error.
            if (DialogResult.OK == Result)
            {
                string RepeatPassword = Prompt.InputResponse;

                if (FirstPassword.Equals(RepeatPassword))
                {
                    IsEqual = true;
                }
                else
                {
                    string TextMessageBox = Program.e_Resource.GetString("T_MsgRepeatError");
                    string TextTitle = Program.e_Resource.GetString("T_MsgBoxInfo");
                    MessageBox.Show(TextMessageBox, TextTitle, MessageBoxButtons.OK);
                }
            }
            return IsEqual;
        }
        /// <summary>
        /// Shows the wait cursor in the middle of the form
        /// and starts the device scan.
        /// </summary>
        private void AdminForm_Shown(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The mouse is moved to the form's centre so the wait cursor is visible over the form
            // while the scan runs.
            Cursor.Position = new Point(Location.X + (this.Width / 2), Location.Y + (this.Height / 2));
            ValvaNia.CDeviceScan.ScanForDevice(this);
        }

        /// <summary>
        /// Allows administration of user accounts
        /// </summary>
        private void AccountStripButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            WorksheetUserAccount ActForm = new WorksheetUserAccount(ref ActAccountTable);
            // Index 0 of the table is always the admin account, so the list must hold at least one
            // entry here.
            ActForm.ViewWorksheetUserAccount(ActAccountTable.MyList[0].Password);

            Cursor = Cursors.Default;
            Refresh();
        }
        /// <summary>
        /// Allows exchange of sensor names
        /// </summary>
        private void ExchgSensToolStripButton_Click(object sender, EventArgs e)
        {
            // Clears any earlier status text before the sensor worksheet opens.
            SystemState.Text = "";
            Cursor = Cursors.WaitCursor;

            WorksheetSensorName SensForm = new WorksheetSensorName();

            // False means no sensors were found; the cursor is reset in both cases.
            if (!SensForm.ViewWorksheetSensorName())
            {
                string MsgBoxInfo = Program.e_Resource.GetString("T_MsgBoxInfo");
                MessageBox.Show(_MsgNoSensorsFound, MsgBoxInfo, MessageBoxButtons.OK);
            }
            Cursor = Cursors.Default;
            Refresh();
        }
        /// <summary>
        /// Checks the password
        /// </summary>
        private bool LoginAdmin(string ActPassword)
        {
            bool IsOkayPassword = false;

            if (CUserList.NewListIsOn)
            {
                IsOkayPassword = IsPasswordEqual(ActPassword);
                // The password typed twice becomes the admin's password of the new list.
                ActAccountTable.MyList[0].Password = ActPassword;
            }
            else
            {
                CUserList ActUserList = new CUserList();
                // Accepts the stored admin password or the code derived from the device serial
                // number.
                IsOkayPassword = ActUserList.IsPasswordOkay(ActAccountTable.AdminPassword, ActPassword);
            }
            return IsOkayPassword;
        }
        /// <summary>
        /// Exchanges the checkmark on load and press on language-menue
        /// </summary>
        public void ExchgMenueLang()
        {
            MiDeutsch.Checked = MiFrance.Checked = MiSpain.Checked = MiEnglish.Checked = false;

            // The UI culture must be set before the resource texts below are read, so that they
            // come back in the chosen language. Any unknown code falls back to English.
            switch (Properties.Settings.Default.LangCode)
            {
                case (uint)LanguageId._liDe:
                    MiDeutsch.Checked = true;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de");
                    break;
                case (uint)LanguageId._liFr:
                    MiFrance.Checked = true;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr");
                    break;
                case (uint)LanguageId._liEs:
                    MiSpain.Checked = true;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es");
                    break;
                default:
                    MiEnglish.Checked = true;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                    break;
            }
            Text = MultiLabUser.Program.e_Resource.GetString("T_FormCaption");

            MiLanguage.Text = MultiLabUser.Program.e_Resource.GetString("T_MenuLanguage");
            MiHelp.Text = MultiLabUser.Program.e_Resource.GetString("T_MenuHelp");
            MiContent.Text = MultiLabUser.Program.e_Resource.GetString("T_MenuContent");
            MiAbout.Text = MultiLabUser.Program.e_Resource.GetString("T_MenuAbout");

            SetControlTexts();
        }
        /// <summary>
        /// Changes control texts
        /// </summary>
        private void MyChangeLanguage_Click(object sender, EventArgs e)
        {
            SetControlTexts();
        }
        #region CommandHandling; to put commands into the command list of entity

        /// <summary>
        /// To create command handler
        /// </summary>
        public class CPutCommand
        {
            /// <summary>
            /// Defines the handler
            /// </summary>
            public event PutCommandEventHandler OnCommandEvent;

            /// <summary>
            /// Calls the handler
            /// </summary>
            /// <param name="e"></param>
            protected void OnCommand(CCommandEventArgs e)
            {
                // if a handler is bound then call it
                if (OnCommandEvent != null)
                {
                    // With no subscriber bound, PutCommand creates the event arguments and then
                    // does nothing.
                    OnCommandEvent(this, e);
                }
            }
            /// <summary>
            /// Creates command object and calls handler
            /// </summary>
            public void PutCommand(uint Command)
            {
                CCommandEventArgs e = new CCommandEventArgs(Command);
                OnCommand(e);
            }
        }
        /// <summary>
        /// To support command data arrive
        /// </summary>
        public class CCommandEventArgs : EventArgs
        {
            private uint Command;

            public CCommandEventArgs(uint Command)
            {
                this.Command = Command;
            }
            /// <summary>
            /// A command like Log-Out
            /// </summary>
            public uint UintCmd
            {
                get
                {
                    return Command;
                }
                set
                {
                    Command = value;
                }
            }
        }// End of CommandEventArgs
        /// <summary>
        /// Handler for a put command
        /// </summary>
        public delegate void PutCommandEventHandler(object sender, CCommandEventArgs e);
        #endregion
    }
}
