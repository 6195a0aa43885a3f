/*
 * Edits a device's user account list in a grid whose row i mirrors ActAccountTable.MyList[i], then
 * sends the edited list back. ViewWorksheetUserAccount loads the table through
 * CUserList.GetUserList, fills the grid and shows the form modally. CellEndEdit writes each
 * finished row into the table with AppendAccount, and moves and deletes change the list and the
 * grid together so their indices stay aligned. Row 0 holds the first account: it cannot be moved,
 * deleted or edited, and its password flag is forced on. rowDelNum carries a blank row from
 * CellEndEdit to SelectionChanged, which removes it, and rows at or past CUserList.UserMax are
 * refused when typing, entering or selecting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValvaNia;

namespace MultiLabUser
{
    public partial class WorksheetUserAccount : FrameForm
    {
        /// <summary>
        /// The account table the grid mirrors: grid row i and MyList[i] describe the same account,
        /// so every insert, move or removal must be done on both.
        /// </summary>
        private CUserList.CUserTable    ActAccountTable;
        /// <summary>
        /// Index of a grid row whose name was left empty and which waits for SelectionChanged to
        /// remove it; -1 means no row is pending.
        /// </summary>
        private int                     rowDelNum;
        public  InputPasswordDelegate   InputNewPassword = null;
        
        /// <summary>
        /// Stores Table as the working table but does not fill the grid; WorksheetUserActivate does
        /// that after ViewWorksheetUserAccount has loaded the list.
        /// </summary>
        public WorksheetUserAccount(ref CUserList.CUserTable Table)
        {
            this.InitializeComponent();
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Show();
            // SetControlTexts runs before the table is stored, so its tooltip loop only touches
            // rows already in the grid.
            this.SetControlTexts();
            this.ActAccountTable = Table;
            this.rowDelNum       = -1;

            // Each language menu item re-runs SetControlTexts, so the form's texts follow a
            // language switch while it is open.
            MiDeutsch.Click += this.MyChangeLanguage_Click;
            MiEnglish.Click += this.MyChangeLanguage_Click;
            MiFrance.Click  += this.MyChangeLanguage_Click;
            MiSpain.Click   += this.MyChangeLanguage_Click;
        } // End public WorksheetUserAccount
        // *******************************************

        // *******************************************
        public void AddUserToGrid(CUserList.CUserAccount ActName)
        {
            // Rows.Add inserts before the grid's new-row placeholder, so the added row is at Count
            // - 2, not Count - 1. With three account rows already present, Count becomes 5 and the
            // new row is index 3.
            this.UserDataGridView.Rows.Add(1);
            this.UserDataGridView.Rows[this.UserDataGridView.Rows.Count - 2].Cells[UserName.Name].Value  = ActName.UserName;
            this.UserDataGridView.Rows[this.UserDataGridView.Rows.Count - 2].Cells[Password.Name].Value  = ActName.IsPasswordOn();
            // The Password cells are read-only by default in the designer; each user row unlocks
            // its own checkbox cell.
            this.UserDataGridView.Rows[this.UserDataGridView.Rows.Count - 2].Cells[Password.Name].ReadOnly = false;
            this.UserDataGridView.Rows[this.UserDataGridView.Rows.Count - 2].Cells[Profile.Name].Value  = ActName.UserKeyToProfile;
        } // End public void AddUserToGrid()
        // *******************************************

        private void WorksheetUserActivate()
        {
            int Count = this.ActAccountTable.MyList.Count;

            // Fills the grid in list order, which sets up the row i = MyList[i] pairing that the
            // rest of the form relies on.
            for (int i = 0; i < Count; i++)
            {
                CUserList.CUserAccount ActName = this.ActAccountTable.MyList[i];
                this.AddUserToGrid(ActName);
            } // End for (int i=0; i < ActAccountTable.MyList.Count; i++)

            // Row 0 has its password box checked whatever the account says, and the row is then
            // made read-only so it cannot be changed in the grid.
            DataGridViewCheckBoxCell chkOnAdmin = (DataGridViewCheckBoxCell)this.UserDataGridView.Rows[0].Cells[Password.Name];
            chkOnAdmin.Value = true;
            CDeviceScan ActScan = new CDeviceScan();
            // The Profile column is shown only when GetOptionGrid returns a positive value for the
            // current device number; CellEndEdit writes profiles back only while it is visible.
            this.Profile.Visible = (0 < ActScan.GetOptionGrid(Program.e_Commun.DeviceNr));
            this.UserDataGridView.Rows[0].ReadOnly = true;
        } // End private void WorksheetUserActivate()

        private void KeyUpButton_Click(object sender, EventArgs e)
        {
            // Fewer than four rows means row 0, at most one other account and the placeholder. No
            // move is possible then, because row 0 is fixed and a lone second account has nowhere
            // to go.
            if (4 > this.UserDataGridView.Rows.Count)
            {
                return;
            }
            int ActIdx = this.UserDataGridView.CurrentRow.Index;
            // Only rows 2 and up move up, so nothing is ever swapped into row 0. For example, row
            // 3 of five rows moves to row 2.
            if (1 < ActIdx)
            {
                this.MoveRowRel(ActIdx, -1);
            }
            this.UserDataGridView.Focus();
        }

        private void KeyDownButton_Click(object sender, EventArgs e)
        {
            if (4 > this.UserDataGridView.Rows.Count)
            {
                return;
            }
            int ActIdx = this.UserDataGridView.CurrentRow.Index;
            // Row 0 stays put, and the last account row (Count - 2, just above the placeholder)
            // cannot move down. With Count 5, rows 1 and 2 may move down but row 3 may not.
            if ((0 < ActIdx) && ((this.UserDataGridView.Rows.Count - 2) != ActIdx))
            {
                this.MoveRowRel(ActIdx, 1);
            }
            this.UserDataGridView.Focus();
        }

        private void UserDataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // DeleteRow returns true when the deletion was refused or the account could not be
            // removed. That cancels the grid's own removal, so grid and list stay paired.
            e.Cancel = this.DeleteRow(e.Row);
        }

        // **************
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In rows at or past UserMax every key is swallowed and editing is ended, so no
            // account text can be typed there.
            if (CUserList.UserMax <= this.UserDataGridView.CurrentCell.RowIndex)
            {
                e.Handled = true;
                this.UserDataGridView.EndEdit();
                return;
            }
            int ActIdx = this.UserDataGridView.CurrentCell.ColumnIndex;

            if (this.UserDataGridView.Columns[ActIdx].Name == UserName.Name)
            {
                // Key characters above 127 are refused for names, which limits names to ASCII.
                if (127 < e.KeyChar)
                {
                    System.Console.Beep();
                    e.Handled = true;
                    return;
                }
                TextBox tb = (TextBox)sender;
                string ActText = tb.Text;
                if (!String.IsNullOrEmpty(ActText))
                {
                    // At 15 characters, the same as the column's MaxInputLength, printable keys
                    // are refused while control keys such as backspace (8) still pass. The check
                    // uses the whole text, so replacing a selection at that length is refused too.
                    if ((15 <= ActText.Length) && (31 < e.KeyChar))
                    {
                        System.Console.Beep();
                        e.Handled = true;
                        return;
                    }
                }
            }
            else if (this.UserDataGridView.Columns[ActIdx].Name == Profile.Name)
            {
                // Profile input accepts control keys and only the digits 0 to 2. A space (32)
                // falls below '0' and '3' (51) lies above '2' (50), so both beep, while backspace
                // (8) passes.
                if (((31 < e.KeyChar) && ('0' > e.KeyChar)) || ('2' < e.KeyChar))
                {
                    System.Console.Beep();
                    e.Handled = true;
                    return;
                }
            }
        }

        // *****************************
        private void UserDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int ActIdx = this.UserDataGridView.CurrentCell.ColumnIndex;
            if ((this.UserDataGridView.Columns[ActIdx].Name == UserName.Name) ||
                (this.UserDataGridView.Columns[ActIdx].Name == Profile.Name))
            {
                TextBox tb = (TextBox)e.Control;
                // The grid reuses its editing TextBox between cells, so the handler is removed
                // before it is added; this keeps exactly one subscription instead of adding one
                // more per edit.
                tb.KeyPress -= new KeyPressEventHandler(this.tb_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(this.tb_KeyPress);
                // Makes sure the grid keeps its new-row placeholder while a name or profile is
                // edited. The Count - 2 indexing in AddUserToGrid and the move checks assume that
                // placeholder is last.
                this.UserDataGridView.AllowUserToAddRows = true;
            }
        }

        // *****************************
        private void UserDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Mono commits an edited new row only after CellEndEdit, and until then its value
            // reads empty; such a row is handled once the grid has added it.
            if (sender == this.UserDataGridView && e.RowIndex == this.UserDataGridView.NewRowIndex)
            {
                // BeginInvoke queues this same handler with the same arguments, so it runs again
                // after the current event has finished.
                this.BeginInvoke(new DataGridViewCellEventHandler(this.UserDataGridView_CellEndEdit), this, e);
                return;
            }
            // The name decides whether the row is an account: an empty one marks the row for
            // removal by SelectionChanged instead of being written to the table.
            string NewName = (string)this.UserDataGridView.Rows[e.RowIndex].Cells[UserName.Name].Value;
            if (String.IsNullOrEmpty(NewName))
            {
                this.rowDelNum = e.RowIndex;
                return;
            }
            DataGridViewCheckBoxCell NewOnBox = 
                    (DataGridViewCheckBoxCell)this.UserDataGridView.Rows[e.RowIndex].Cells[Password.Name];
            object ActProfile = this.UserDataGridView.Rows[e.RowIndex].Cells[Profile.Name].Value;
            CUserList ActAcountList = new CUserList();
            // AppendAccount receives the row index with the name, the checkbox cell and the raw
            // profile value, so the row index must still match the list index at this point.
            ActAcountList.AppendAccount(ref this.ActAccountTable, e.RowIndex, NewName, NewOnBox, ActProfile);

            // Columns 0 and 2 are UserName and Profile, in designer order. After such an edit the
            // Profile cell is reloaded from the table entry at the same index, so it shows what
            // the table now holds.
            if ((0 == e.ColumnIndex) || (2 == e.ColumnIndex))
            {
                if (this.Profile.Visible)
                {
                    this.UserDataGridView.Rows[e.RowIndex].Cells[Profile.Name].Value = 
                            this.ActAccountTable.MyList[e.RowIndex].UserKeyToProfile;
                }
            }
        } // End private void UserDataGridView_CellEndEdit

        // ***********************
        private void UserDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            int ActIdx = this.UserDataGridView.CurrentCell.RowIndex;
            // A current cell at or past UserMax sends the selection back to row 0.
            if (CUserList.UserMax <= ActIdx)
            {
                this.UserDataGridView.Rows[0].Selected = true;
            }
            // A blank row is removed here, after its edit has ended, and not inside CellEndEdit.
            if (-1 != this.rowDelNum)
            {
                try
                {
                    System.Windows.Forms.DataGridViewRow ActRow = this.UserDataGridView.Rows[this.rowDelNum];
                    // The catch covers the case where the marked row no longer exists; rowDelNum
                    // is reset either way so removal is attempted only once. The row's account
                    // goes with it, as in DeleteRow.
                    this.UserDataGridView.Rows.Remove(ActRow);
                    this.ActAccountTable.MyList.RemoveAt(this.rowDelNum);
                }
                catch // IndexOutOfRangeException
                {
                }
                this.rowDelNum = -1;
            }
        } // End private void UserDataGridView_SelectionChanged

        private void SendListButton_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell being typed in, which raises CellEndEdit and stores the
            // value in the table before the list is sent.
            this.UserDataGridView.EndEdit();
            this.PrepareSendList();
        }

        public bool PrepareSendList()
        {
            string ActText;
            string ActCaption;
            bool IsSuccessfull = false;

            ActText = Program.e_Resource.GetString("T_TipTransmit");
            ActCaption = Program.e_Resource.GetString("T_MsgBoxInfo");
            DialogResult ActResult = MessageBox.Show(ActText, ActCaption, MessageBoxButtons.OKCancel);
            // Repaints the form at once so the area under the closed message box is redrawn.
            this.Refresh();

            // Cancel returns false without contacting the device.
            if (DialogResult.OK == ActResult)
            {
                IsSuccessfull = this.SendList();
            }
            return IsSuccessfull;
        }

        public bool SendList()
        {
            string ActText;
            string ActCaption;
            this.ShowWaitCursor();
            CUserList ActAcountList = new CUserList();
            this.TransferProgressBar.Visible = true;
            this.Refresh();
            // SetUserList gets the table, the grid and the progress bar; the bar is visible only
            // for the length of this call.
            bool IsSuccessfull = ActAcountList.SetUserList(ref this.ActAccountTable, this.UserDataGridView, ref this.TransferProgressBar);
            this.TransferProgressBar.Visible = false;
            this.Refresh();
            // A failed transfer shows the connection error here, so callers, including GetUserList
            // through its SendUserListDelegate, only see the false result.
            if(!IsSuccessfull)
            {
                ActText = Program.e_Resource.GetString("T_ConnectionFailed");
                ActCaption = Program.e_Resource.GetString("T_MsgBoxError");
                MessageBox.Show(ActText,ActCaption, MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        private void ExchangePwButton_Click(object sender, EventArgs e)
        {
            // The entered text is used only on OK; Cancel leaves the password unchanged.
            InputBoxDialog NewPwBox = new InputBoxDialog(this);
            NewPwBox.FormPrompt = Program.e_Resource.GetString("T_InputNewPassword");
            NewPwBox.FormCaption = "Admin";
            NewPwBox.DefaultValue = "";
            DialogResult ActResult = NewPwBox.ShowDialog();
            NewPwBox.Dispose();
            if (DialogResult.OK == ActResult)
            {
                string ActPassword = NewPwBox.InputResponse;
                this.ExchangePassword(ActPassword);
            }
        } // End private void ExchangePwButton_Click

        public void ViewWorksheetUserAccount(string ActPassword)
        {
            CUserList ActAcountList = new CUserList();
            SendUserListDelegate NewSendList = new SendUserListDelegate(this.SendList);
            // The list is read with the given password, and SendList is handed to GetUserList as a
            // SendUserListDelegate. The grid is filled and the form shown modally only when
            // reading succeeds; on failure nothing is shown.
            bool IsSuccessfull = ActAcountList.GetUserList(ref this.ActAccountTable, ActPassword, ref TransferProgressBar, NewSendList);
            if (IsSuccessfull)
            {
                this.WorksheetUserActivate();
                this.ShowDialog();
            }
        } // End public void ViewWorksheetUserAccount

        private bool ExchangePassword(string ActPassword)
        {
            AdminForm NewAdmin = new AdminForm();
            // The change goes ahead only when AdminForm.IsPasswordEqual returns true for the new
            // password.
            bool IsSuccessfull = NewAdmin.IsPasswordEqual(ActPassword);
            NewAdmin.Dispose();

            if (IsSuccessfull)
            {
                // The first account's password is swapped in before sending and the old one is
                // kept, so a failed send puts the table back as it was.
                string OldPw = this.ActAccountTable.MyList[0].Password;
                this.ActAccountTable.MyList[0].Password = ActPassword;
                IsSuccessfull = this.SendList();
                if (IsSuccessfull)
                {
                    // AdminPassword, which the activate and deactivate commands pass to
                    // ActivateUser, is updated only after SendList succeeded.
                    this.ActAccountTable.AdminPassword = ActPassword;
                }
                else
                {
                    this.ActAccountTable.MyList[0].Password = OldPw;
                }
            }
            return IsSuccessfull;
        } // End private bool ExchangePassword

        private void ActiveButton_Click(object sender, EventArgs e)
        {
            string ActText = Program.e_Resource.GetString("T_TipActivate");
            string ActCaption = Program.e_Resource.GetString("T_MsgBoxInfo");
            DialogResult ActResult = MessageBox.Show(ActText, ActCaption, MessageBoxButtons.OKCancel);
            this.Refresh();

            if (DialogResult.OK == ActResult)
            {
                // The activate and deactivate handlers differ only in the confirmation text, the
                // command code passed to ActivateUser (257 here, 256 for deactivation) and the
                // flag given to SetListOff.
                int ActCmd = 257;
                this.ShowWaitCursor();
                // SetListOff and the device reset run only when ActivateUser returns true.
                if (CDataTranfer.ActivateUser(this.ActAccountTable.AdminPassword, ActCmd))
                {
                    this.ActAccountTable.SetListOff(false);
                    CDataTranfer.ResetDevice();
                }
            }
        } // End private void ActiveButton_Click

        private void DeactiveButton_Click(object sender, EventArgs e)
        {
            string ActText = Program.e_Resource.GetString("T_TipDeactivate");
            string ActCaption = Program.e_Resource.GetString("T_MsgBoxInfo");
            DialogResult ActResult = MessageBox.Show(ActText, ActCaption, MessageBoxButtons.OKCancel);
            this.Refresh();

            if (DialogResult.OK == ActResult)
            {
                int ActCmd = 256;
                this.ShowWaitCursor();
                if (CDataTranfer.ActivateUser(this.ActAccountTable.AdminPassword, ActCmd))
                {
                    // On success the table is flagged with true, the opposite of activation, and
                    // the device is reset.
                    this.ActAccountTable.SetListOff(true);
                    CDataTranfer.ResetDevice();
                }
            }
        } // End private void DeactiveButton_Click

        // *********************
        private void SetControlTexts()
        {
            // Reads every text from the resource manager, so calling it again after a language
            // switch relabels the whole form.
            this.Text = Program.e_Resource.GetString("T_UserAdministration");
            this.SendListButton.Text = Program.e_Resource.GetString("T_Transmit");
            this.SendListButton.ToolTipText = Program.e_Resource.GetString("T_TipTransmit");
            this.ExchangePwButton.Text = Program.e_Resource.GetString("T_ExchgPassword");
            this.ExchangePwButton.ToolTipText = Program.e_Resource.GetString("T_TipExchgPassword");
            this.ActiveButton.Text = Program.e_Resource.GetString("T_Activate");
            this.ActiveButton.ToolTipText = Program.e_Resource.GetString("T_TipActivate");
            this.DeactiveButton.Text = Program.e_Resource.GetString("T_Deactivate");
            this.DeactiveButton.ToolTipText = Program.e_Resource.GetString("T_TipDeactivate");
            this.UserName.HeaderText = Program.e_Resource.GetString("T_UserName");
            this.UserName.ToolTipText = Program.e_Resource.GetString("T_UserName");
            this.Password.HeaderText = Program.e_Resource.GetString("T_AbbrPassword");
            this.Password.ToolTipText = Program.e_Resource.GetString("T_TipPassword");
            this.Profile.HeaderText = Program.e_Resource.GetString("T_AbbrAuthorProfile");
            this.Profile.ToolTipText = Program.e_Resource.GetString("T_TipAuthorClass");
            string ActText = Program.e_Resource.GetString("T_TipUp");
            this.KeyUpToolTip.SetToolTip(KeyUpButton, ActText);
            ActText = Program.e_Resource.GetString("T_TipDown");
            this.KeyDownToolTip.SetToolTip(KeyDownButton, ActText);
            ActText = Program.e_Resource.GetString("T_TipDelete");
            this.DeleteToolTip.SetToolTip(DeleteButton, ActText);
            this.Col1HeadTextBox.Lines = new string[]{
                    Program.e_Resource.GetString("T_InfoAuthorClass")};
            this.Col2HeadTextBox.Lines = new string[]{
                    Program.e_Resource.GetString("T_InfoAuthorProfileCol2Head")};
            this.Col1TextBox.Lines = new string[]{
                    "0", " ", "1", " ", "2"};
            this.Col2TextBox.Lines = new string[]{
                    Program.e_Resource.GetString("T_InfoAuthorProfileCol2Cat0"), " ",
                    Program.e_Resource.GetString("T_InfoAuthorProfileCol2Cat1"), " ",
                    Program.e_Resource.GetString("T_InfoAuthorProfileCol2Cat2")};
            // Column 2 is Profile. Rows already present get their profile tooltips redone in the
            // new language, and rows with other values keep their old tip.
            for (int i=0; i < this.UserDataGridView.RowCount; i++)
            {
                this.SetProfileTipText(2, i, this.UserDataGridView.Rows[i].Cells[this.Profile.Name].Value);
            }
        } // End private void SetControlTexts()

        // ****************************************
        private void ShowWaitCursor()
        {
            // The pointer is moved to the form's centre computed from Location and Size. For
            // example, Location (100, 50) with Size 600 x 400 gives (400, 250).
            int NewX = Location.X + (Size.Width / 2);
            int NewY = Location.Y + (Size.Height / 2);
            Cursor.Position = new System.Drawing.Point(NewX, NewY);
            Cursor.Current = Cursors.WaitCursor;
        }

        private void UserDataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering a row at or past UserMax ends the edit, moves the selection back to row 0
            // and shows the limit message.
            if(CUserList.UserMax <= e.RowIndex)
            {
                this.UserDataGridView.Rows[e.RowIndex].Selected = false;
                this.UserDataGridView.Rows[0].Selected = true;
                this.UserDataGridView.EndEdit();
                string ActText = Program.e_Resource.GetString("T_MsgBoxUserMax");
                string ActCaption = Program.e_Resource.GetString("T_MsgBoxError");
                MessageBox.Show(ActText, ActCaption, MessageBoxButtons.OK);
            }
            else if((0 < e.ColumnIndex) &&
                    String.IsNullOrEmpty((string)this.UserDataGridView.Rows[e.RowIndex].Cells[UserName.Name].Value))
            {
                // Entering a Password or Profile cell in a row with no name sends the selection
                // back to row 0, so a flag or profile cannot be set before the name exists.
                this.UserDataGridView.Rows[e.RowIndex].Selected = false;
                this.UserDataGridView.Rows[0].Selected = true;
                this.UserDataGridView.EndEdit();
            }
            else if (2 == e.ColumnIndex)
            {
                // The profile legend is shown only while a Profile cell has focus.
                this.ProfileHeadSplitContainer.Visible = true;
                this.ProfileSplitContainer.Visible = true;
            }
            else
            {
                this.ProfileHeadSplitContainer.Visible = false;
                this.ProfileSplitContainer.Visible = false;
            }
        } // End private void UserDataGridView_CellEnter

        private void UserDataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // In UserAddedRow, e.Row is the fresh placeholder, so the row the user just started is
            // the one above it. Its password box is unlocked because the column template is
            // read-only.
            if(0 < e.Row.Index)
            {
                this.UserDataGridView.Rows[e.Row.Index - 1].Cells[Password.Name].ReadOnly = false;
            }
        }

        private void MoveRowRel(int Idx, int Step)
        {
            // Removes the entry at Idx from both the list and the grid and re-inserts both at Idx
            // + Step, so the pairing survives. For example, Idx 3 with Step -1 takes both out of
            // index 3 and puts them back at 2.
            CUserList.CUserAccount ActName = this.ActAccountTable.MyList[Idx];
            this.ActAccountTable.MyList.RemoveAt(Idx);

            System.Windows.Forms.DataGridViewRow ActRow = this.UserDataGridView.Rows[Idx];
            DataGridViewCheckBoxCell chkOnAdmin = (DataGridViewCheckBoxCell)ActRow.Cells[Password.Name];
            this.UserDataGridView.Rows.RemoveAt(Idx);

            Idx += Step;
            this.ActAccountTable.MyList.Insert(Idx, ActName);
            this.UserDataGridView.Rows.Insert(Idx, ActRow);
            this.UserDataGridView.Rows[Idx].Cells[0].Selected = true;
        }

        private void UserDataGridView_VisibleChanged(object sender, EventArgs e)
        {
            // Whenever the grid is shown or hidden, row 0 is selected and focus returns to the
            // grid.
            this.UserDataGridView.Rows[0].Selected = true;
            this.UserDataGridView.Focus();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // DeleteRow removes the account from the list first, and the grid row is removed only
            // if DeleteRow did not cancel; UserDeletingRow gets the same effect through e.Cancel.
            bool IsCancel = this.DeleteRow(this.UserDataGridView.CurrentRow);
            if (!IsCancel)
            {
                this.UserDataGridView.Rows.Remove(this.UserDataGridView.CurrentRow);
            }
            this.UserDataGridView.Focus();
        }

        private bool DeleteRow(System.Windows.Forms.DataGridViewRow ActRow)
        {
            string ActText = (string)ActRow.Cells[UserName.Name].Value;
            string ActCaption;
            System.Windows.Forms.DialogResult ActResult;
            bool IsCancel = true;
            // Row 0 can never be deleted: its name starts the refusal message and IsCancel stays
            // true.
            if (0 == ActRow.Index)
            {
                ActText += Program.e_Resource.GetString("T_NoDelete");
                ActCaption = Program.e_Resource.GetString("T_MsgBoxError");
                ActResult = MessageBox.Show(ActText, ActCaption, MessageBoxButtons.OK);
            }
            else
            {
                // A row with no name is removed without asking, while a named one needs OK in a
                // confirmation box.
                if (ActText != null)
                {
                    ActText += Program.e_Resource.GetString("T_DeleteQuestion");
                    ActCaption = Program.e_Resource.GetString("T_MsgBoxQuestion");
                    ActResult = MessageBox.Show(ActText, ActCaption, MessageBoxButtons.OKCancel);
                }
                else
                {
                    ActResult = System.Windows.Forms.DialogResult.OK;
                }
                if (ActResult == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // Removes the list entry at the row's index. If there is none, the
                        // exception is swallowed and IsCancel stays true, so the grid keeps the
                        // row.
                        this.ActAccountTable.MyList.Remove(this.ActAccountTable.MyList[ActRow.Index]);
                        IsCancel = false;
                    }
                    catch // IndexOutOfRangeException
                    {
                    }
                }
            }
            return IsCancel;
        }

        /// <summary>
        /// Asks for the password a second time and returns true only on OK with the same text,
        /// compared by Equals on FirstPassword. A mismatch shows a message, and Cancel just returns
        /// false.
        /// </summary>
        private bool IsPasswordEqual(string FirstPassword)
        {
            InputBoxDialog NewPwBox = new InputBoxDialog(this);
            NewPwBox.FormPrompt = Program.e_Resource.GetString("T_RepeatNewPassword");
            NewPwBox.FormCaption = "Admin";
            NewPwBox.DefaultValue = "";
            DialogResult ActResult = NewPwBox.ShowDialog();
            this.Refresh();
            bool IsPasswordEqual = false;

            if (DialogResult.OK == ActResult)
            {
                string ActPassword = NewPwBox.InputResponse;

                if (FirstPassword.Equals(ActPassword))
                {
                    IsPasswordEqual = true;
                }
                else
                {
                    string ActText = Program.e_Resource.GetString("T_MsgRepeatError");
                    string ActCaption = Program.e_Resource.GetString("T_MsgBoxInfo");
                    System.Windows.Forms.MessageBox.Show(ActText, ActCaption, MessageBoxButtons.OK);
                }
            }
            return IsPasswordEqual;
        } // End private bool IsPasswordEqual(string FirstPassword)

        // *******************************************
        private void KeyDownButton_MouseLeave(object sender, EventArgs e)
        {
            // Switching the tooltip off and on hides a tip still showing when the pointer leaves,
            // and leaves it ready for the next hover.
            this.KeyDownToolTip.Active = false;
            this.KeyDownToolTip.Active = true;
        }

        // *******************************************
        private void KeyUpButton_MouseLeave(object sender, EventArgs e)
        {
            this.KeyUpToolTip.Active = false;
            this.KeyUpToolTip.Active = true;
        }

        // *******************************************
        private void DeleteButton_MouseLeave(object sender, EventArgs e)
        {
            this.DeleteToolTip.Active = false;
            this.DeleteToolTip.Active = true;
        }

        // *******************************************
        private void UserDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs for every cell being formatted. SetProfileTipText ignores all but the Profile
            // column, so profile tips follow the value on each repaint.
            this.SetProfileTipText(e.ColumnIndex, e.RowIndex, e.Value);
        }

        // *******************************************
        private void SetProfileTipText(int Col, int Row, object NewValue)
        {
            // The Profile column is looked up by name. Null values and values other than "0", "1"
            // or "2" leave the cell's tooltip as it was, and ToString lets the value be a number
            // or a string.
            if ((Col == this.UserDataGridView.Columns["Profile"].Index) && (null != NewValue))
            {
                System.Windows.Forms.DataGridViewCell EditCell = this.UserDataGridView.Rows[Row].Cells[Col];

                if (NewValue.ToString().Equals("0"))
                {
                    EditCell.ToolTipText = Program.e_Resource.GetString("T_TipAuthorProfileCat0");
                }
                if (NewValue.ToString().Equals("1"))
                {
                    EditCell.ToolTipText = Program.e_Resource.GetString("T_TipAuthorProfileCat1");
                }
                if (NewValue.ToString().Equals("2"))
                {
                    EditCell.ToolTipText = Program.e_Resource.GetString("T_TipAuthorProfileCat2");
                }
            }
        }

        // *******************************************
        private void WorksheetUserAccount_Shown(object sender, EventArgs e)
        {
            // The wait cursor set when the form is shown stays until the grid's Paint handler puts
            // back the default.
            this.Cursor = Cursors.WaitCursor;
            Cursor.Position = new System.Drawing.Point(this.Location.X + this.Width / 2, this.Location.Y + this.Height / 2);
        }

        // *******************************************
        private void UserDataGridView_Paint(object sender, PaintEventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        // *******************************************
        private void UserDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete or Backspace with exactly one cell selected starts editing that cell with its
            // text selected.
            if( (e.KeyCode == Keys.Delete) || (e.KeyCode == Keys.Back) )
            {
                if(1 == this.UserDataGridView.SelectedCells.Count)
                {
                    this.UserDataGridView.BeginEdit(true);
                }
            }
        }

        private void WorksheetUserAccount_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form calls the main form's ExchgMenueLang.
            Program.e_Commun.MainForm.ExchgMenueLang();
        }

        private void MyChangeLanguage_Click(object sender, EventArgs e)
        {
            this.SetControlTexts();
        }

    } // End public partial class WorksheetUserAccount 
} // End namespace MultiLabUser
