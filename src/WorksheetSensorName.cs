/*
 * Shows a modal grid with one row per sensor channel, filled from CDataTranfer.AskForSensorname,
 * and writes edited or reset sensor names back to the device over a serial port.
 * ViewWorksheetSensorName calls WorksheetSensorNameActivate to fill MyList and the grid, then
 * shows the form. Cell edits are copied into MyList and flagged in _ChgIsOn. The Apply and Reset
 * buttons confirm through SensorNameStoreDialog and then call SendToDevice. If the port opened,
 * DelayTimer closes the form a few seconds later while ProgressBarTimer animates the bar. MyList,
 * the grid rows and _ChgIsOn are all addressed by the same row index, so they must stay aligned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ValvaNia;

namespace MultiLabUser
{
    public partial class WorksheetSensorName : FrameForm
    {
        /// <summary>
        /// Holds one channel's sensor data as returned by CDataTranfer. The constants are the
        /// possible values of Code, which the form compares against to decide whether a channel is
        /// dropped or needs its original name saved first.
        /// </summary>
        public class CSensorName
        {
            /// <summary>
            /// Kanaldefektfehler:
            /// grüne LED's aus (ErrorMsg[10]=1) oder
            /// weiße LED überhaupt nicht angegangen (ErrorMsg[11]=1)
            /// roten Umschlag ausgeben: "Falscher Indexwert"
            /// </summary>
            public const uint ERR_FalseIndex = 1;
            /// <summary>
            /// erste(rotblinkende) LED an Port 0: aus(ErrorMsg[12]=1)
            /// roten Umschlag ausgeben: "Kein OneWire-Port":
            /// </summary>
            public const uint ERR_NoOneWirePort = 2;
            /// <summary>
            /// zweite(grünblinkende) LED an Port 0: aus(ErrorMsg[13]=1)
            /// roten Umschlag ausgeben:"Sensor nicht angeschlossen"
            /// und Eingabemaske verlassen
            /// </summary>
            public const uint ERR_NoSensConnect = 3;
            /// <summary>
            /// wenn Alias-PC-Testkommando dreimal nicht beantwortet wird
            /// roten Umschlag ausgeben:"Falscher Sensor angeschlossen"
            /// und Eingabemaske verlassen
            /// </summary>
            public const uint ERR_FalseSensConnect = 4;
            /// <summary>
            /// Bei Eingabe der neuen Kanalnamen:
            /// Wenn keine Eingabe der neuen Kanalnamen holprig(ErrorMsg[26]=1)
            /// erfolgt, bleibt Exchange-Feld Disable.
            /// </summary>
            public const uint EER_NameToSmall = 10;
            /// <summary>
            /// wenn die Eingaben der neuen Kanalname länger als 30 Zeichen ist
            /// (ErrorMsg[25]=1):
            /// roten Umschlag ausgeben:"Mehr als 30 Zeichen eingegeben"
            /// danach Eingabemaske verlassen
            /// </summary>
            public const uint ERR_NameToLong = 11;
            /// <summary>
            /// W3-Messung hat ergeben, dass kein Sensor an der jeweiligen
            /// Schnittstelle angeschlossen ist (ErrorMsg[12]=1) oder
            /// entsprechende Identnummer des angeschlossenen Sensors nicht in
            /// der Liste der bekannten QUALAREL-Sensoren enthalten ist (ErrorMsg[11]=1):
            /// roten Umschlag ausgeben:"Kein QUALAREL-Sensor angeschlossen"
            /// danach Eingabemaske verlassen
            /// </summary>
            public const uint ERR_NoName = 20;

            /// <summary>
            /// Channel number; the form reads 1, 2 or 3 from it when building bit masks and
            /// choosing the picture box.
            /// </summary>
            public uint Channel;
            /// <summary>
            /// Name shown in the editable grid column; CellEndEdit overwrites it with the user's
            /// text.
            /// </summary>
            public string Current;
            public string Original;
            /// <summary>
            /// Status of the channel, matched against the ERR_ constants above.
            /// </summary>
            public uint Code;
        }

        /// <summary>
        /// Entries in grid-row order; an entry's index is also its row index and its _ChgIsOn
        /// index.
        /// </summary>
        public List<CSensorName> MyList;

        /// <summary>
        /// Tells SendToDevice whether to store the alias names or reset them.
        /// </summary>
        public enum ESensorNameStoring { Reset, Exchange };

        /// <summary>
        /// Bit mask of the channels present in the grid: bit 0 for channel 1, bit 1 for channel 2,
        /// bit 2 for channel 3.
        /// </summary>
        private uint _UsedChn;
        private string _ApplyDlgText;
        private string _ResetDlgText;
        /// <summary>
        /// One change flag per grid row, set when that row's name was edited; SendToDevice only
        /// writes rows whose flag is true.
        /// </summary>
        private List<bool> _ChgIsOn;

        public InputPasswordDelegate InputNewPassword;

        /// <summary>
        /// Carries an unsigned command value to PutCommandEventHandler subscribers.
        /// </summary>
        public class CCommandEventArgs : EventArgs
        {
            private uint Command;
            public CCommandEventArgs(UInt32 Command)
            {
                this.Command = Command;
            }
            public UInt32 UintCmd
            {
                get { return Command; }
                set { Command = value; }
            }
        }
        public delegate void PutCommandEventHandler(object sender, CCommandEventArgs e);

        public class CPutCommand
        {
            public event PutCommandEventHandler OnCommandEvent;
            /// <summary>
            /// Raises OnCommandEvent only when it has subscribers, so a command with no listener is
            /// dropped silently.
            /// </summary>
            protected void OnCommand(CCommandEventArgs e)
            {
                if (OnCommandEvent != null)
                {
                    OnCommandEvent(this, e);
                }
            }
            /// <summary>
            /// Wraps the value in a fresh CCommandEventArgs and raises the event synchronously on
            /// the calling thread.
            /// </summary>
            public void PutCommand(uint Command)
            {
                CCommandEventArgs e = new CCommandEventArgs(Command);
                OnCommand(e);
            }
        }
        public CPutCommand CommandHandler = new CPutCommand();

        public WorksheetSensorName()
        {
            InitializeComponent();
            SetControlTexts();

            // Three flags, all false, so indexes 0 to 2 are valid before any edit happens.
            _ChgIsOn = new List<bool>(3);
            for (Int32 i = 0; i < 3; i++) { _ChgIsOn.Add(false); }
            
            // Each language menu item re-runs SetControlTexts, so the headers, buttons and channel
            // label switch language without rebuilding the grid.
            MiDeutsch.Click += new EventHandler(MyChangeLanguage_Click);
            MiEnglish.Click += new EventHandler(MyChangeLanguage_Click);
            MiFrance.Click += new EventHandler(MyChangeLanguage_Click);
            MiSpain.Click += new EventHandler(MyChangeLanguage_Click);
        }

        #region Method for inner use

        /// <summary>
        /// Writes into the last grid row, so the caller must add a row before each call.
        /// </summary>
        private void AddSensorNameToGrid(CSensorName ActName)
        {
            SensorNameGridView.Rows[SensorNameGridView.Rows.Count - 1].Cells[0].Value = ActName.Channel;
            SensorNameGridView.Rows[SensorNameGridView.Rows.Count - 1].Cells[1].Value = ActName.Current;
            SensorNameGridView.Rows[SensorNameGridView.Rows.Count - 1].Cells[2].Value = ActName.Original;
            SensorNameGridView.Rows[SensorNameGridView.Rows.Count - 1].Cells[2].ReadOnly = true;
        }


        #endregion

        #region Public methods

        private bool WorksheetSensorNameActivate()
        {
            bool ActStructs = false;
            // A new list is created on each call, so any earlier entries are discarded.
            MyList = new List<CSensorName>();
            CDataTranfer.AskForSensorname(ref MyList);
            if (MyList.Count > 0)
            {
                for (Int32 i = 0; i < MyList.Count; i++)
                {
                    // A channel reporting the wrong sensor is announced and then removed, so it
                    // never gets a grid row.
                    if (CSensorName.ERR_FalseSensConnect == MyList[i].Code)
                    {
                        String msg = Program.e_Resource.GetString("T_MsgBoxWrongSensor");
                        msg = msg.Replace("%s", MyList[i].Channel.ToString());
                        String caption = Program.e_Resource.GetString("T_MsgBoxError");
                        MessageBox.Show(msg, caption, MessageBoxButtons.OK);
                        MyList.RemoveAt(i);
                        // Stepping back makes the loop look again at the element that shifted into
                        // index i after the removal.
                        --i;
                        continue;
                    }
                    else
                    {
                        // Rows are added only for the entries that are kept, which keeps row i
                        // paired with MyList[i].
                        SensorNameGridView.Rows.Add();
                        AddSensorNameToGrid(MyList[i]);
                        // Sets this channel's bit in _UsedChn. Any channel other than 2 or 3 sets
                        // bit 0. For example, channels 1 and 3 give 1 | 4 = 5.
                        switch (MyList[i].Channel)
                        {
                            case 3:
                                _UsedChn |= 1 << 2;
                                break;
                            case 2:
                                _UsedChn |= 1 << 1;
                                break;
                            default:
                                _UsedChn |= 1;
                                break;
                        }
                    }
                }
                // True only if at least one channel is left after the removals.
                ActStructs = MyList.Count > 0 ? true : false;
            }
            return ActStructs;
        }

        /// <summary>
        /// Returns false, after closing the form, when no usable channel was found. Otherwise it
        /// blocks in ShowDialog until the form closes and then disposes it.
        /// </summary>
        public bool ViewWorksheetSensorName()
        {
            bool ActViewInvoke = true;
            if (WorksheetSensorNameActivate())
            {
                // ein Dialog muss hier geöffnet werden
                ShowDialog();
                Dispose(true);
            }
            else
            {
                ActViewInvoke = false;
                Close();
            }
            return ActViewInvoke;
        }
        #endregion

        #region Methods for events

        /// <summary>
        /// Runs from the constructor before MyList exists. At that point the grid has no current
        /// cell, so the label falls back to channel 1 and MyList is never read.
        /// </summary>
        private void SetControlTexts()
        {
            Text = Program.e_Resource.GetString("T_ExchgSensName");
            Channel.HeaderText = Program.e_Resource.GetString("T_Channel");
            CurrentName.HeaderText = Program.e_Resource.GetString("T_CurrentName");
            OriginalName.HeaderText = Program.e_Resource.GetString("T_OriginalName");
            // The four leading spaces separate the button text from its image; the buttons' click
            // handlers trim them off before passing the text to the dialog.
            ApplyToolStripButton.Text = "    " + Program.e_Resource.GetString("T_Transmit");
            ApplyToolStripButton.ToolTipText = Program.e_Resource.GetString("T_TipTransmitSensor");
            ResetToolStripButton.Text = "    " + Program.e_Resource.GetString("T_Reset");
            ResetToolStripButton.ToolTipText = Program.e_Resource.GetString("T_TipResetSensor");
            _ApplyDlgText = Program.e_Resource.GetString("T_TipTransmitSensor");
            _ResetDlgText = Program.e_Resource.GetString("T_TipResetSensor");

            // The label must end in one channel digit, because CellEnter replaces exactly the last
            // character. A language change keeps the channel of the selected row.
            ChannelInfoLabel.Text = Program.e_Resource.GetString("T_Channel") + " " + (null == SensorNameGridView.CurrentCell ? 1 : MyList[SensorNameGridView.CurrentCell.RowIndex].Channel);
        }

        /// <summary>
        /// Centres the mouse on the form and shows the wait cursor during the serial transfer;
        /// WorksheetSensorName_Paint restores the default cursor on the next repaint.
        /// </summary>
        private void ShowWaitCursor()
        {
            Int32 x = Location.X + Size.Width / 2;
            Int32 y = Location.Y + Size.Height / 2;
            Cursor.Position = new Point(x, y);
            Cursor.Current = Cursors.WaitCursor;
        }

        private void WorksheetSensorName_Shown(object sender, EventArgs e)
        {
            Cursor.Position = new Point(Location.X + Width / 2, Location.Y + Height / 2);
        }

        private void SensorNameGridView_Paint(object sender, PaintEventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// On close, asks the main form to run ExchgMenueLang.
        /// </summary>
        private void WorksheetSensorName_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.e_Commun.MainForm.ExchgMenueLang();
        }

        private void MyChangeLanguage_Click(object sender, EventArgs e)
        {
            SetControlTexts();
        }

        private void WorksheetSensorName_Paint(object sender, PaintEventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <param name="Chn">siehe bitweises alleindarstellen IF 9.4</param>
        private void SendToDevice(UInt32 Chn, ESensorNameStoring What)
        {
            // Chn is a channel bit mask laid out like _UsedChn. The port is opened lazily on the
            // first row that both matches a selected channel bit and is flagged as changed, so
            // nothing is opened when no row qualifies.
            CSerialCom ComPort = null;
            bool Open = false;
            UInt32 pattern = 1;
            for (Int32 i = 0; i < 3; i++)
            {
                // Bit i selects channel i + 1. For example, Chn = 5 handles channel 1 (i = 0) and
                // channel 3 (i = 2).
                UInt32 code = Chn & (pattern << i);
                if (0 < code)
                {
                    for (Int32 j = 0; j < MyList.Count; j++)
                    {
                        // The row must match the channel and also carry a true change flag; Reset
                        // sets every flag beforehand so that all selected channels pass.
                        if (((i + 1) == MyList[j].Channel) && _ChgIsOn[j])
                        {
                            if (ComPort == null) ComPort = new CSerialCom();
                            if (!Open)
                            {
                                if (Open = ComPort.OpenPort(Program.e_Commun.ComName, Program.e_Commun.Baudrate))
                                {
                                    ShowWaitCursor();
                                    ExchgToolStripProgressBar.Visible = true;
                                    ExchgToolStripProgressBar.Value = 0;
                                    String sndbuf = "A.1000" + CDataTranfer.GetTerminator;
                                    String rspbuf;
                                    Int32 n = 0;
                                    
                                    // Sends the first command up to three times and stops early
                                    // when the reply is exactly "!".
                                    do
                                    {
                                        rspbuf = "";
                                        ComPort.SendAndReceive(ref rspbuf, sndbuf);
                                        if (++n == 3 || rspbuf.Equals("!")) break;
                                    } while ( true );
                                    ExchgToolStripProgressBar.PerformStep();
                                    // Without a "!" reply after three tries, the form is asked to
                                    // close.
                                    if (!rspbuf.Equals("!")) Close();
                                }
                                else
                                {
                                    // Without the port nothing can be sent; the caller closes the form.
                                    MessageBox.Show(Program.e_Resource.GetString("T_ConnectionFailed"), Program.e_Resource.GetString("T_MsgBoxError"), MessageBoxButtons.OK);
                                    return;
                                }
                            }

                            Boolean MyEnd = false;
                            switch (What)
                            {
                                case ESensorNameStoring.Exchange:
                                    // A channel with code ERR_NoName gets its original name stored
                                    // before the alias, and each successful step advances the bar.
                                    if (CSensorName.ERR_NoName == MyList[j].Code)
                                    {
                                        MyEnd = CDataTranfer.SaveOriginalSensorname(ComPort, MyList[j]);
                                        if (!MyEnd) Close();
                                        else ExchgToolStripProgressBar.PerformStep();
                                    }
                                    MyEnd = CDataTranfer.SaveAliasSensorname(ComPort, MyList[j]);
                                    break;
                                case ESensorNameStoring.Reset:
                                    MyEnd = CDataTranfer.ResetSensorname(ComPort, MyList[j]);
                                    break;
                            }

                            // A failed store asks the form to close; a success advances the
                            // progress bar one step.
                            if (!MyEnd) Close();
                            else ExchgToolStripProgressBar.PerformStep();
                        }
                    }
                }
            }
            // This runs only if the port was opened. It sends the final command, closes the port,
            // resets the device, and then leaves it to the timers to close the form.
            if (Open)
            {
                String sndbuf = "A.1111" + CDataTranfer.GetTerminator;
                String rspbuf = "";
                ComPort.SendAndReceive(ref rspbuf, sndbuf);
                ComPort.ClosePort();

                ProgressBarTimer.Enabled = true;
                ProgressBarTimer.Start();
                CDataTranfer.ResetDevice();

                // With three flags this jumps the bar to 15 of its 55, and ProgressBarTimer then
                // keeps it moving.
                ExchgToolStripProgressBar.Value = 5 * _ChgIsOn.Count;
                // The designer sets DelayTimer to 5000 ms; its tick closes the form. The button
                // handlers check Enabled to tell whether this branch ran.
                DelayTimer.Enabled = true;
                DelayTimer.Start();
            }
        }

        /// <summary>
        /// Only edits in column 1, the current-name column, count. The row index selects both the
        /// change flag and the MyList entry, and FormattedValue supplies the text the user sees.
        /// </summary>
        private void SensorNameGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView MyView = (DataGridView)sender;
            if (1 == MyView.CurrentCell.ColumnIndex)
            {
                _ChgIsOn[MyView.CurrentCell.RowIndex] = true;
                MyList[MyView.CurrentCell.RowIndex].Current = MyView.CurrentCell.FormattedValue.ToString();
            }
        }

        private void ApplyToolStripButton_Click(object sender, EventArgs e)
        {
            // Committing a pending edit first fires CellEndEdit, so a name still being typed
            // reaches MyList before CellList is built.
            SensorNameGridView.EndEdit();
            List<String> CellList = new List<String>();
            for (Int32 i = 0; i < MyList.Count; i++) CellList.Add(MyList[i].Current);
            String text = ApplyToolStripButton.Text;
            // The dialog receives the channel mask, the change flags, the trimmed button text, the
            // prompt and the current names. After OK, its Tag is converted to the channel mask
            // handed to SendToDevice.
            SensorNameStoreDialog MessageDlg = new SensorNameStoreDialog(this._UsedChn,_ChgIsOn, text.Trim(), _ApplyDlgText, CellList);
            if (DialogResult.OK == MessageDlg.ShowDialog())
            {
                SendToDevice(System.Convert.ToUInt32(MessageDlg.Tag), ESensorNameStoring.Exchange);
                // If the port never opened, DelayTimer was not started, so the form closes at once
                // instead of waiting.
                if (!DelayTimer.Enabled) Close();
            }
        }

        private void ResetToolStripButton_Click(object sender, EventArgs e)
        {
            SensorNameGridView.EndEdit();

            List<String> CellList = new List<String>();
            // A reset offers the original names, and for the dialog's duration every row is
            // treated as changed.
            for (Int32 i = 0; i < MyList.Count; i++) CellList.Add(MyList[i].Original);
            Boolean[] oldState = _ChgIsOn.ToArray();
            for (int i = 0; i < oldState.Length; i++) _ChgIsOn[i] = true;
            
            String text = ResetToolStripButton.Text;
            SensorNameStoreDialog MessageDlg = new SensorNameStoreDialog(this._UsedChn,_ChgIsOn, text.Trim(), _ResetDlgText, CellList);

            if (DialogResult.OK == MessageDlg.ShowDialog())
            {
                SendToDevice(System.Convert.ToUInt32(MessageDlg.Tag), ESensorNameStoring.Reset);
                if (!DelayTimer.Enabled) Close();
            }

            // The saved flags are restored whether the dialog was confirmed or cancelled, so edits
            // made before the reset remain marked.
            for (int i = 0; i < oldState.Length; i++) _ChgIsOn[i] = oldState[i];
        }

        private void SensorNameGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView MyDGV = (DataGridView)sender;

            String str = ChannelInfoLabel.Text;
            // Drops the single trailing channel digit and appends the digit of the entered row's
            // channel; this relies on the label ending in one digit.
            str = str.Remove(str.Length - 1);
            UInt32 ActChannel = MyList[MyDGV.CurrentCell.RowIndex].Channel;
            ChannelInfoLabel.Text = str + MyList[MyDGV.CurrentCell.RowIndex].Channel.ToString();

            // Shows only the picture box for the entered channel; any channel value outside 1 to 3
            // leaves all three as they were.
            switch (ActChannel)
            {
                case 1:
                    Channel1PictureBox.Visible = true;
                    Channel2PictureBox.Visible = false;
                    Channel3PictureBox.Visible = false;
                    break;
                case 2:
                    Channel1PictureBox.Visible = false;
                    Channel2PictureBox.Visible = true;
                    Channel3PictureBox.Visible = false;
                    break;
                case 3:
                    Channel1PictureBox.Visible = false;
                    Channel2PictureBox.Visible = false;
                    Channel3PictureBox.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Fires once after the send: it stops both timers, hides the bar and closes the form,
        /// which also ends the ShowDialog call in ViewWorksheetSensorName.
        /// </summary>
        private void DelayTimer_Tick(object sender, EventArgs e)
        {
            DelayTimer.Stop();
            DelayTimer.Enabled = false;
            ExchgToolStripProgressBar.Visible = false;
            ProgressBarTimer.Enabled = false;
            ProgressBarTimer.Stop();
            Close();
        }

        private void ProgressBarTimer_Tick(object sender, EventArgs e)
        {
            // Wraps the bar to zero once it has reached its maximum (55), so it keeps cycling while
            // the device restarts.
            if (ExchgToolStripProgressBar.Value >= ExchgToolStripProgressBar.Maximum) ExchgToolStripProgressBar.Value = 0;
            else ExchgToolStripProgressBar.PerformStep();
        }

        /// <summary>
        /// Clears the highlight whenever the current cell is in the read-only channel or
        /// original-name column, so only current-name cells ever show as selected.
        /// </summary>
        private void SensorNameGridView_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView MyDGV = (DataGridView)sender;
            if ((Channel.Index == MyDGV.CurrentCell.ColumnIndex) || (OriginalName.Index == MyDGV.CurrentCell.ColumnIndex))
            {
                MyDGV.ClearSelection();
            }
        }
        #endregion
    }
}
