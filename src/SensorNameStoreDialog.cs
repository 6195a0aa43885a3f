/*
 * Shows up to three channel check boxes, each with a sensor name, and lets the user choose which
 * channels to keep. The constructor builds the layout through SetCheckBox, which hides missing
 * channels, moves the remaining rows up and widens the form to fit. The chosen channels are kept
 * as a bit mask in Tag (1, 2 and 4 for channels 1 to 3), which AllCheckBox_Click updates on each
 * click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MultiLabUser
{
    public partial class SensorNameStoreDialog : MultiLabUserDialog
    {
        bool _Chn1IsOn;      // учитывать md1 или нет
        bool _Chn2IsOn;      // учитывать md2 или нет
        bool _Chn3IsOn;      // учитывать md3 или нет

        /// <summary>
        /// UsedChn marks which channels exist; CheckIsOn and SensName hold one entry per set bit,
        /// in channel order, so each needs at least as many entries as there are set bits.
        /// </summary>
        public SensorNameStoreDialog(uint UsedChn,
                                     List<bool> CheckIsOn,
                                     string Title,
                                     string MsgText,
                                     List<string> SensName)
        {
            InitializeComponent();
            SetControlTexts();
            this.Text = Title;
            this.MsgLabel.Text = MsgText;
            SetCheckBox((int)(UsedChn), CheckIsOn, SensName);
        }

        public bool Chn1IsOn
        {
            get { return (this._Chn1IsOn); }
            set { this._Chn1IsOn = value; }
        }
        public bool Chn2IsOn
        {
            get { return (this._Chn2IsOn); }
            set { this._Chn2IsOn = value; }
        }
        public bool Chn3IsOn
        {
            get { return (this._Chn3IsOn); }
            set { this._Chn3IsOn = value; }
        }

        /// <summary>
        /// Setting DialogResult closes the modally shown dialog; the chosen mask stays in Tag.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        // check boxes
        void SetCheckBox(int UsedChn, List<bool> CheckIsOn, List<string> SensName)
        {
            int iX1 = 0;
            int iX2 = 0;
            int iX3 = 0;
            int Row = 0;
            int iX;
            Point pLoc_Chn3 = Chn3CheckBox.Location;
            // All name labels share one X just right of the channel 3 box, taken before any box
            // moves, e.g. X 12 + width 50 + 5 = 67.
            iX = pLoc_Chn3.X + Chn3CheckBox.Width + 5;
            Sens1Label.Location = new Point(iX, Sens1Label.Location.Y);
            Sens2Label.Location = new Point(iX, Sens2Label.Location.Y);
            Sens3Label.Location = new Point(iX, Sens3Label.Location.Y);
            // A missing channel 1 shifts channels 2 and 3 up one row; channel 3 is moved first so
            // it takes channel 2's old place before channel 2 leaves it.
            if ((UsedChn & 1) == 0)      // md1 not used?
            {
                Chn1CheckBox.Visible = false;
                Chn1CheckBox.Checked = false;
                Sens1Label.Visible = false;
                Chn3CheckBox.Location = new Point(Chn2CheckBox.Location.X, Chn2CheckBox.Location.Y);
                Chn2CheckBox.Location = new Point(Chn1CheckBox.Location.X, Chn1CheckBox.Location.Y);
                Sens3Label.Location = new Point(iX, Sens2Label.Location.Y);
                Sens2Label.Location = new Point(iX, Sens1Label.Location.Y);
            }
            else      // md1 is used!
            {
                // Row counts only present channels, so a mask of 5 reads entries 0 and 1 for
                // channels 1 and 3. A present but switched-off channel stays visible, unchecked,
                // with its bit cleared.
                if (CheckIsOn[Row] == false)
                {
                    Chn1CheckBox.Checked = false;
                    UsedChn &= ~1;
                }
                Sens1Label.Text = SensName[Row];
                // Estimated right edge of this row plus 10 percent, e.g. (67 + 40) * 1.1 = 117.7,
                // truncated to 117.
                iX1 = (int)(1.1 * (iX + Sens1Label.Width));
                Row += 1;
            }
            if ((UsedChn & 2) == 0)      // md2 not used?
            {
                Chn2CheckBox.Visible = false;
                Chn2CheckBox.Checked = false;
                Sens2Label.Visible = false;
                // Moves channel 3 into channel 2's current place, which already holds channel 1's
                // row if channel 1 was missing too.
                Chn3CheckBox.Location = new Point(Chn2CheckBox.Location.X, Chn2CheckBox.Location.Y);
                Sens3Label.Location = new Point(iX, Sens2Label.Location.Y);
            }
            else      // md2 is used!
            {
                if (CheckIsOn[Row] == false)
                {
                    Chn2CheckBox.Checked = false;
                    UsedChn &= ~2;
                }
                Sens2Label.Text = SensName[Row];
                iX2 = (int)(1.1 * (iX + Sens2Label.Width));
                Row += 1;
            }
            if ((UsedChn & 4) == 0)      // md3 not used?
            {
                Chn3CheckBox.Visible = false;
                Chn3CheckBox.Checked = false;
                Sens3Label.Visible = false;
            }
            else      // md3 is used!
            {
                if (CheckIsOn[Row] == false)
                {
                    Chn3CheckBox.Checked = false;
                    UsedChn &= ~4;
                }
                Sens3Label.Text = SensName[Row];
                iX3 = (int)(1.1 * (iX + Sens3Label.Width));
            }
            int iMtxt = (int)(1.1 * (MsgLabel.Location.X + MsgLabel.Width));
            // The form only grows: it is widened to the largest row or message edge and the OK
            // button recentred, never narrowed.
            int iSenMax = Math.Max(iX1, Math.Max(iX2, Math.Max(iMtxt, iX3)));
            if (this.Width < iSenMax)
            {
                this.Width = iSenMax;
                int iLoc = (this.Width - OKButton.Width) / 2 - 8;    // Button mittig anbringen
                OKButton.Location = new Point(iLoc, OKButton.Location.Y);
            }
            // Starting mask for AllCheckBox_Click, e.g. mask 5 with CheckIsOn [true, false] stores
            // 1.
            this.Tag = UsedChn;
        }

        // mdx-check box
        private void AllCheckBox_Click(object sender, EventArgs e)
        {
            const bool bTrue = true;
            // Tag holds the mask as a boxed int, so Convert.ToInt32 reads it back; each click sets
            // or clears just the sender's bit.
            int UsedChn = System.Convert.ToInt32(this.Tag); // current channel mask
            CheckBox cbSender = (CheckBox)(sender);
            if (cbSender == Chn1CheckBox)       // md1 check box?
            {
                // Checked already holds the state after the click, since the box toggles itself
                // before raising Click.
                bool cbIsChecked = cbSender.Checked;
                if (cbIsChecked == bTrue)
                    UsedChn |= 1;
                else
                    UsedChn &= ~1;
            }
            else
                if (cbSender == Chn2CheckBox)   // md2 check box?
                {
                    bool cbIsChecked = cbSender.Checked;
                    if (cbIsChecked == bTrue)
                        UsedChn |= 2;
                    else
                        UsedChn &= ~2;
                }
                else                            // md3 check box?
                {
                    // Any sender other than the first two boxes is treated as channel 3.
                    bool cbIsChecked = cbSender.Checked;
                    if (cbIsChecked == bTrue)
                        UsedChn |= 4;
                    else
                        UsedChn &= ~4;
                }
            this.Tag = UsedChn;
        }

        /// <summary>
        /// Builds each box caption from the localized T_Channel string plus the channel number and
        /// a colon.
        /// </summary>
        void SetControlTexts()
        {
            // T_Channel is defined in the resource file of the Windows Forms application
            Chn1CheckBox.Text = Program.e_Resource.GetString("T_Channel") + " 1:";
            Chn2CheckBox.Text = Program.e_Resource.GetString("T_Channel") + " 2:";
            Chn3CheckBox.Text = Program.e_Resource.GetString("T_Channel") + " 3:";
        }

        private void SensorNameStoreDialog_KeyUp(object sender, KeyEventArgs e)
        {
        }
    }
}
