/*
 * Main frame window whose menus pick the UI language and open the help PDF or the About dialog.
 * The chosen language is kept in Settings.LangCode and written to disk only when the form closes.
 * At start-up and after each language change, the thread's UI culture is set from LangCode, the
 * matching menu item is checked, and the caption and menu texts are reloaded from
 * Program.e_Resource.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

namespace MultiLabUser
{
    public partial class FrameForm : Form
    {
        /// <summary>
        /// These values are stored as uint in Settings.LangCode. Any other stored value is treated
        /// as English.
        /// </summary>
        public enum LanguageId : uint
        {
            _liEn = 0,
            _liDe = 1,
            _liFr = 2,
            _liEs = 3,
        }

        public FrameForm()
        {
            InitializeComponent();
            switch (Properties.Settings.Default.LangCode)
            {
                case (uint)LanguageId._liDe:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                    MiDeutsch.Checked = true;
                    break;
                case (uint)LanguageId._liFr:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
                    MiFrance.Checked = true;
                    break;
                case (uint)LanguageId._liEs:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
                    MiSpain.Checked = true;
                    break;
                default:
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                    MiEnglish.Checked = true;
                    break;
            }
            SetMyControlTexts();
        }  // FrameForm

        private void ChangeLanguage_Click(object sender, EventArgs e)
        {
            // Unchecks the item for the stored language, then checks the sender, so exactly one
            // language item stays checked. This holds even when the current language is clicked
            // again, or when MiDeutsch or MiEnglish, which have CheckOnClick, toggled themselves.
            switch (Properties.Settings.Default.LangCode)
            {
                case (uint)LanguageId._liDe:
                    MiDeutsch.Checked = false;
                    break;
                case (uint)LanguageId._liFr:
                    MiFrance.Checked = false;
                    break;
                case (uint)LanguageId._liEs:
                    MiSpain.Checked = false;
                    break;
                default:
                    MiEnglish.Checked = false;
                    break;
            }
            ToolStripMenuItem LangItem = (ToolStripMenuItem)sender;
            LangItem.Checked = true;
            if (LangItem == MiDeutsch)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                Properties.Settings.Default.LangCode = (uint)LanguageId._liDe;
            }
            else if (LangItem == MiFrance)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
                Properties.Settings.Default.LangCode = (uint)LanguageId._liFr;
            }
            else if (LangItem == MiSpain)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
                Properties.Settings.Default.LangCode = (uint)LanguageId._liEs;
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                Properties.Settings.Default.LangCode = (uint)LanguageId._liEn;
            }
            // Reloads only the form caption and the Language, Help, Content and About texts; the
            // four language items keep their Designer texts.
            SetMyControlTexts();
        }  // ChangeLanguage_Click

        private void SetMyControlTexts()
        {
            this.Text = Program.e_Resource.GetString("T_FormCaption");

            MiLanguage.Text = Program.e_Resource.GetString("T_MenuLanguage");
            MiHelp.Text = Program.e_Resource.GetString("T_MenuHelp");
            MiContent.Text = Program.e_Resource.GetString("T_MenuContent");
            MiAbout.Text = Program.e_Resource.GetString("T_MenuAbout");
        }  // SetMyControlTexts

        private void FrameForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saving happens only here, so a language chosen this session is stored only if
            // FormClosing is raised.
            Properties.Settings.Default.Save();
        }  // FrameForm_FormClosing

        public void MiAbout_Click(object sender, EventArgs e)
        {
            // Centred over this form. A form shown with ShowDialog is hidden rather than disposed
            // on close, hence the explicit Dispose.
            About MyAbout = new About(this);
            MyAbout.FormCaption = Program.e_Resource.GetString("T_HelpAboutCaption");
            MyAbout.ShowDialog();
            MyAbout.Dispose();
        }  // MiAbout_Click

        public void MiContent_Click(object sender, EventArgs e)
        {
            Process MyPdf = new Process();
            string FileName;

            // Paths are relative to the working directory, for example "de\MultiLab_User_de.pdf"
            // for German.
            switch (Properties.Settings.Default.LangCode)
            {
                case (uint)LanguageId._liDe:
                    FileName = "de\\MultiLab_User_de.pdf";
                    break;
                case (uint)LanguageId._liEs:
                    FileName = "es\\MultiLab_User_es.pdf";
                    break;
                case (uint)LanguageId._liFr:
                    FileName = "fr\\MultiLab_User_fr.pdf";
                    break;
                default:
                    FileName = "en\\MultiLab_User_en.pdf";
                    break;
            }
            MyPdf.StartInfo.FileName = FileName;
            try
            {
                MyPdf.Start();
            }
            catch (System.ComponentModel.Win32Exception Exception)
            {
                // A missing file or missing handler shows the system message followed by the
                // relative path.
                string MsgText = Exception.Message + ": ...\\" + FileName;
                string Caption = Program.e_Resource.GetString("T_MsgBoxInfo");
                MessageBox.Show(MsgText, Caption, MessageBoxButtons.OK);
            }
            MyPdf.Dispose();
        }  // MiContent_Click
    }
}
