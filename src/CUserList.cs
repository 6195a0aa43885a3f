using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace MultiLabUser
{
    /// <summary>
    /// To administer the user accounts stored in the device
    /// </summary>
    public class CUserList
    {
        /// <summary>
        /// Command value that CUserListEventHandler turns into NewListIsOn = true.
        /// </summary>
        public const UInt32 CmdNewUserList = 1000;
        public const UInt32 CmdUserList = 1001;
        /// <summary>
        /// Upper bound for the number of accounts.
        /// </summary>
        public const int UserMax = 50;

        /// <summary>
        /// Reads all user accounts from device;
        /// with a new list, asks for it and sends a new list with the admin account.
        /// </summary>
        /// <returns>true = all were gathered</returns>
        /// <returns> returns 'UserList' with user table</returns>
        public bool GetUserList(ref CUserTable UserList, string PassWord, ref ToolStripProgressBar MyProgressBar, SendUserListDelegate SendNewList)
        {
            bool Result = true;
            uint RetryCount = 0;

            // NewListIsOn is static, so the flag set by the command handler or by the fallback
            // below applies to every instance.
            if (NewListIsOn)
            {
                CUserAccount ActAccount = new CUserAccount();
                ActAccount.UserName = "Admin";
                ActAccount.Password = PassWord;
                ActAccount.SetPasswordOn(true);

                // The new list is built only if the user agrees; Cancel reports false while the
                // flag stays on.
                if (DialogResult.OK == AskForNewList())
                {
                    // MyList is created on the main form's table while the admin entry is added to
                    // UserList, so both are expected to refer to the same table.
                    if (Program.e_Commun.MainForm.ActAccountTable.MyList == null)
                    {
                        Program.e_Commun.MainForm.ActAccountTable.MyList = new List<CUserAccount>();
                        UserList.MyList.Add(ActAccount);
                        UserList.AssUser = 1;

                        UserList.AdminPassword = PassWord;
                        Result = SendNewList();
                    }
                    else
                    {
                        UserList.MyList[0].Password = PassWord;
                        UserList.AssUser = 1;

                        Result = SendNewList();
                        UserList.AdminPassword = PassWord;
                    }
                }
                else
                {
                    Result = false; // user did not send official list but NewList = on; result was reported as error
                }
            }
            else
            {
                const int RetryMax = 3;
                // Precondition: MyList holds at least the admin entry at index 0; otherwise
                // RemoveRange gets a negative count and throws.
                int StoredCount = UserList.StoredCount;

                // Remove all user names (second to last) to renew whole list step by step
                UserList.MyList.RemoveRange(1, UserList.MyList.Count - 1);

                MyProgressBar.Maximum = StoredCount;
                // Loop values 1 to StoredCount - 1 map to device indices 2 to StoredCount. Index 1
                // on the device is the admin.
                for (short i = 1; i < StoredCount; i++)
                {
                    CUserAccount ActAccount = new CUserAccount();

                    // Index to 1 to get all names; not 0 = Admin
                    short NextIndex = (short)(i + 1);

                    if (CDataTranfer.GetUser(ref ActAccount, UserList.AdminPassword, NextIndex))
                    {
                        MyProgressBar.Value++;
                        UserList.MyList.Add(ActAccount);
                        // The retry counter is reset after every success, so the limit applies to
                        // consecutive failures of one entry only.
                        RetryCount = 0;
                    }
                    else
                    {
                        // Each failure repeats the same index. After the first failure three
                        // retries follow, so the fourth failed read in a row starts the new-list
                        // fallback.
                        if (RetryMax > RetryCount)  //  3 bad receipts were counted
                        {
                            i--;
                            RetryCount++;
                        }
                        else
                        {
                            // Account struct is corrupted in memory; continue with a new list
                            NewListIsOn = true;
                            // The recursive call takes the new-list branch because the flag was
                            // just set, and its result replaces this one.
                            Result = GetUserList(ref UserList, PassWord, ref MyProgressBar, SendNewList);
                            break;
                        }
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Reads the data grid view and transfers the ones into instrument
        /// </summary>
        public bool SetUserList(ref CUserTable UserTable, DataGridView UserGrid, ref ToolStripProgressBar MyProgressBar)
        {
            int UserCount = UserGrid.Rows.Count;
            const int NamePart = 0;
            const int OnOffPart = 1;
            const int ProflePart = 2;

            CUserList ActUserList = new CUserList();

            // One step for the admin and one for each row; the bar starts at 1.
            MyProgressBar.Maximum = (UserCount + 1);
            MyProgressBar.Value = 1;

            for (int i = 0; i < UserCount; i++)
            {
                object CellText = UserGrid.Rows[i].Cells[NamePart].Value;
                DataGridViewCheckBoxCell CheckCell = (DataGridViewCheckBoxCell)UserGrid.Rows[i].Cells[OnOffPart];
                object ProfileText = UserGrid.Rows[i].Cells[ProflePart].Value;

                // The table index follows the grid row, so the rows must be in table order.
                ActUserList.AppendAccount(ref UserTable, i, CellText, CheckCell, ProfileText);
            }
            bool Result = true;
            int UserCnt = UserTable.MyList.Count;
            int RetryCount = 0;
            bool Retry = true;

            // 1) The Admin must be right; otherwise list set returns FALSE;
            while (Retry)
            {
                // The admin entry is written first to device index 1 with the stored admin
                // password. Four failed writes in a row end the method with false, before any list
                // activation or reset.
                if (CDataTranfer.SetUser(UserTable.MyList[0], UserTable.AdminPassword, 1))
                {
                    RetryCount = 0;
                    MyProgressBar.PerformStep();
                    Retry = false;
                }
                else
                {
                    if (3 > RetryCount)
                    {
                        RetryCount++;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // 2) Exchange all non-Admin entries
            RetryCount = 0;
            for (int i = 1; i < UserCnt; i++)
            {
                // Index to 1 to get all names; not 0 = Admin
                short NextIndex = (short)(i + 1);

                // The other entries are authorised with the admin password just written in step 1,
                // not with AdminPassword.
                if (CDataTranfer.SetUser(UserTable.MyList[i], UserTable.MyList[0].Password, NextIndex))
                {
                    RetryCount = 0;
                    MyProgressBar.PerformStep();
                }
                else
                {
                    if (3 > RetryCount)  //  3 bad receipts were counted
                    {
                        i--;
                        RetryCount++;
                    }
                    else
                    {
                        Result = false;
                        break;
                    }
                }
            }
            // 3) Activate the list on device; user management stays switched as it was
            int Kind;
            bool ListIsOff = UserTable.IsListOff();
            // 0x100 is sent when the table reports the list as off, 0x101 otherwise.
            if (ListIsOff)
            {
                Kind = 0x100;
            }
            else
            {
                Kind = 0x101;
            }
            // Activation is sent even when step 2 failed; the device reset follows only on full
            // success.
            CDataTranfer.ActivateUser(UserTable.AdminPassword, Kind);

            if (Result)
            {
                CDataTranfer.ResetDevice();
            }
            return Result;
        }
        /// <summary>
        /// Adds username to account table
        /// </summary>
        public void AppendAccount(ref CUserTable ActTable, int RowIdx, object CellText, DataGridViewCheckBoxCell CheckCell, object ProfileText)
        {
            // Note: rows with empty name are skipped
            if (!String.IsNullOrEmpty((string)CellText))
            {
                // Table maintenance
                if (RowIdx >= ActTable.MyList.Count)
                {
                    CUserAccount ActAccount = new CUserAccount();
                    // Rows beyond the current table get a new account preset with this password
                    // text.
                    ActAccount.Password = "ÿÿÿÿ";

                    ActTable.MyList.Add(ActAccount);
                }

                ActTable.MyList[RowIdx].UserName = CellText.ToString();
                // A cleared or never-touched check cell switches the password flag off.
                if (CheckCell.Value == null)
                {
                    ActTable.MyList[RowIdx].SetPasswordOn(false);
                }
                else if ((bool)CheckCell.TrueValue == (bool)CheckCell.Value)
                {
                    ActTable.MyList[RowIdx].SetPasswordOn(true);
                }
                else
                {
                    ActTable.MyList[RowIdx].SetPasswordOn(false);
                }
                // An empty profile cell converts to 0. The profile is stored in bits 1 and 2 of
                // the key.
                ActTable.MyList[RowIdx].UserKeyToProfile = Convert.ToInt16(ProfileText);
            }
        }
        /// <summary>
        /// Compares the password; alternatively accepts
        /// the password derived from the device serial number
        /// </summary>
        /// <param name="InputPassword"></param>
        /// <param name="DevicePassword"></param>
        public bool IsPasswordOkay(string DevicePassword, string InputPassword)
        {
            bool IsEqual = DevicePassword.Equals(InputPassword);

            // Otherwise compare with the password calculated from serial number
            if (!IsEqual)
            {
                long Xcode, Xcode2, Xcode3, Xcode4;
                // DeviceSerNum must hold a decimal integer; null gives 0, and non-numeric text
                // throws.
                long SerNum = Convert.ToInt32(DeviceSerNum);

                // Each of the four rounds mixes the last digit of the previous value with a scaled
                // copy of it and keeps fewer digits: 7, then 6, 5 and finally 4. Fractions are
                // truncated by the long casts.
                Xcode = ((((SerNum % 10) + 1) * 1111111) + (long)(SerNum * 1.4 / 10.0));
                Xcode %= 10000000;

                Xcode2 = (long)(((Xcode % 10) + 1.2) * 111111) + (long)(Xcode * 1.3 / 10.0);
                Xcode2 %= 1000000;

                Xcode3 = (long)(((Xcode2 % 10) + 0.9) * 11111) + (long)(Xcode2 * 1.2 / 10.0);
                Xcode3 %= 100000;

                Xcode4 = (long)(((Xcode3 % 10) + 0.1) * 1111) + (long)(Xcode3 * 2.5 / 10.0);
                Xcode4 %= 10000;

                // D4 keeps leading zeros, so the input must be exactly four digits to match.
                DevicePassword = string.Format("{0:D4}", Xcode4);
                IsEqual = InputPassword.Equals(DevicePassword);
            }
            return IsEqual;
        }
        /// <summary>
        /// Used on device with new account list
        /// </summary>
        private DialogResult AskForNewList()
        {
            string MsgBoxCaption = Program.e_Resource.GetString("T_MsgQuestionNewUser");
            string MsgBoxTitle = Program.e_Resource.GetString("T_MsgBoxQuestion");
            return System.Windows.Forms.MessageBox.Show(MsgBoxCaption, MsgBoxTitle, MessageBoxButtons.OKCancel);
        }

        /// <summary>
        /// Class representing a user account
        /// </summary>
        public class CUserAccount
        {
            // 0: off, 1: Use password
            const int FLAG_PASSWORD = 0x0001;
            // Bits of the account profile
            const int FLAG_PROFILE = 0x0006;

            private string _UserName;
            private string _Password;
            private int _Key;

            /// <summary>
            /// Initializes the account
            /// </summary>
            public CUserAccount()
            {
                UserName = "ÿÿÿÿ";
            }
            /// <summary>
            /// Sets or clears the password flag
            /// </summary>
            public void SetPasswordOn(bool PwIsOn)
            {
                // Only bit 0 changes; the profile bits are kept.
                _Key &= ~FLAG_PASSWORD;
                if (PwIsOn) _Key |= FLAG_PASSWORD;
            }
            /// <summary>
            /// Tells whether the password flag is set
            /// </summary>
            public bool IsPasswordOn()
            {
                return (FLAG_PASSWORD == (_Key & FLAG_PASSWORD));
            }
            /// <summary>
            /// Key of account with password flag and profile bits
            /// </summary>
            public int UserKey
            {
                set
                {
                    _Key = value;
                }
                get
                {
                    return _Key;
                }
            }

            /// <summary>
            /// Sets users profile
            /// </summary>
            public short UserKeyToProfile
            {
                set
                {
                    // The old profile bits are cleared first. For example, profile 2 ORs 4 into
                    // the key.
                    _Key &= ~FLAG_PROFILE;
                    _Key |= value << 1;
                }
                get
                {
                    // get only meaningfull return
                    return (short)((_Key & FLAG_PROFILE) >> 1);
                }
            }
            /// <summary>
            /// User's name
            /// </summary>
            public string UserName
            {
                set
                {
                    _UserName = value;
                }
                get
                {
                    return _UserName;
                }
            }
            /// <summary>
            /// User's password
            /// </summary>
            public string Password
            {
                set
                {
                    _Password = value;
                }
                get
                {
                    return _Password;
                }
            }
            /// <summary>
            /// Sets the account from the parts of a message
            /// </summary>
            public void SetUserAccount(string[] Parts)
            {
                // Parts 3 to 5 hold name, password and key; the earlier parts of the message are
                // ignored. A non-numeric key throws.
                _UserName = Parts[3];          // user name
                _Password = Parts[4];          // password
                _Key = Convert.ToInt32(Parts[5]);    // key
            }
            /// <summary>
            /// Converts class to string
            /// </summary>
            public string GetUserAccount()
            {
                // Fields are joined with commas in the order that SetUserAccount reads them,
                // followed by the transfer terminator.
                return _UserName + "," + _Password + "," + _Key + CDataTranfer.GetTerminator;
            }
            /// <summary>
            /// Transfers all attributes to a new instance
            /// </summary>
            /// <param name="src">source instance</param>
            public void Copy(CUserAccount src)
            {
                _UserName = src._UserName;
                _Password = src._Password;
                _Key = src._Key;
            }
        }
        /// <summary>
        /// Handles the incoming data buffer; it is a member of user account administration
        /// </summary>
        public class CUserListEventHandler
        {
            /// <summary>
            /// Support the incoming data
            /// </summary>
            public CUserListEventHandler(UInt32 ActCommand)
            {
                WorksheetUserAccount.CCommandEventArgs CommandData = new WorksheetUserAccount.CCommandEventArgs(ActCommand);
                // The command is handled at construction; only CmdNewUserList has an effect.
                DoCommand(this, CommandData);
            }
            /// <summary>
            /// Sets an incoming message
            /// </summary>
            private void DoCommand(object sender, WorksheetUserAccount.CCommandEventArgs e)
            {
                switch (e.UintCmd)
                {
                    case CmdNewUserList:
                        NewListIsOn = true;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// A user account table;
        /// object contains all user names and passwords from user list
        /// </summary>
        public class CUserTable
        {
            private short _Count;
            private short _AssUser;
            private string _AdminPassword;
            private bool _ListIsOff;
            private int _SelUser;
            private short _Profile;
            /// <summary>
            /// MyList is not created by the constructor and stays null until it is assigned.
            /// </summary>
            public List<CUserAccount> MyList;

            /// <summary>
            /// Initializes instance;
            /// </summary>
            public CUserTable()
            {
                // Defaults to 1, the admin's device index.
                AssUser = 1;
            }
            /// <summary>
            /// Index of last User
            /// </summary>
            public short StoredCount
            {
                set
                {
                    _Count = value;
                }
                get
                {
                    return _Count;
                }
            }
            /// <summary>
            /// Index of associated User; 
            /// Panel shows the user, for which it was opened
            /// </summary>
            public short AssUser
            {
                set
                {
                    _AssUser = value;
                }
                get
                {
                    return _AssUser;
                }
            }
            /// <summary>
            /// Admins password
            /// </summary>
            public string AdminPassword
            {
                set
                {
                    _AdminPassword = value;
                }
                get
                {
                    return _AdminPassword;
                }
            }
            /// <summary>
            /// TRUE if device tells account-off after recession
            /// </summary>
            public bool IsListOff()
            {
                return _ListIsOff;
            }
            /// <summary>
            /// Sets true, if account list were off after recession
            /// </summary>
            public void SetListOff(bool value)
            {
                _ListIsOff = value;
            }
            /// <summary>
            /// Index of selected user
            /// </summary>
            public int SelUser
            {
                get
                {
                    return _SelUser;
                }
                set
                {
                    _SelUser = value;
                }
            }
            /// <summary>
            /// Access right of user
            /// </summary>
            /// <returns>Access right</returns>
            public short Profile
            {
                get
                {
                    return _Profile;
                }
                set
                {
                    _Profile = value;
                }
            }
        }
        /// <summary>
        /// Indicates of a new structured list is stored
        /// </summary>
        public static bool NewListIsOn = false;
        /// <summary>
        /// Serial number of device
        /// </summary>
        public static string DeviceSerNum;
    }
}
