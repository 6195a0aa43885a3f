/*
 * Talks to the device over a serial port using text commands of the form "X.NNN#args" ending in CR
 * LF. Replies starting "I." carry data, "!" acknowledges a write, and a reply containing "?"
 * reports an error whose number follows a '-'. Most public methods open their own CSerialCom, do
 * their exchange and close it, while the sensor-name writers use a port the caller has opened.
 * AskForUser runs the start-up sequence: version check, then user data into the main form's
 * account table, then the serial number into CUserList.DeviceSerNum, then the password prompt on
 * the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ValvaNia;
using static MultiLabUser.WorksheetSensorName;

namespace MultiLabUser
{
    public class CDataTranfer
    {
        /// <summary>
        /// Appended to every command built here except the one in SetUser, whose message ends with
        /// whatever GetUserAccount returns.
        /// </summary>
        private static string _Terminator = "\r\n";
        public static string GetTerminator
        {
            get { return _Terminator; }
        }

        /// <summary>
        /// ObjAttr must be a Program.CCommunication. A successful OpenPort sets i to 3, so only
        /// failed opens are retried. If all three opens fail, the method returns without showing
        /// any message.
        /// </summary>
        public static void AskForUser(Object ObjAttr)
        {
            Program.CCommunication MyAttr = (Program.CCommunication)(ObjAttr);
            CSerialCom SerCom = new CSerialCom();
            for (int i = 0; 3 > i; i++)  // 3 attempts
            {
                if (SerCom.OpenPort(MyAttr.ComName, MyAttr.Baudrate))
                {
                    i = 3;
                    string ResponseMessage = GetSoftwareVersion(SerCom);
                    CDeviceScan DeviceScan = new CDeviceScan();
                    // The A.2001 reply must start "I.21", and firmware 2.09 or later is required
                    // when the device scan rates user functions as restricted. A false result
                    // leads to Application.Exit in the else branch.
                    if (IsVersionOk(ResponseMessage, 2.09, DeviceScan.GetUserFctQuality(MyAttr.DeviceNr), Program.e_Resource.GetString("T_UserAdministration")))
                    {
                        string Message = "U.604" + GetTerminator;
                        // The reply to this first U.604 exchange is discarded. Only the reply to
                        // the second exchange is passed to CheckUserCount, which fills the account
                        // table even when it returns false.
                        SerCom.SendAndReceive(ref ResponseMessage, Message);
                        ResponseMessage = "";
                        if (SerCom.SendAndReceive(ref ResponseMessage, Message))
                        {
                            if (CheckUserCount(ResponseMessage))
                            {
                                // CmdUserList is passed after a valid user count, CmdNewUserList
                                // after an invalid one.
                                new CUserList.CUserListEventHandler(CUserList.CmdUserList);
                                Message = "A.4001" + GetTerminator;
                                ResponseMessage = "";
                                if (SerCom.SendAndReceive(ref ResponseMessage, Message))
                                {
                                    // GetSerNum returns the second field of an "I.205" reply,
                                    // otherwise "00000000", the same value used when no reply
                                    // arrives.
                                    CUserList.DeviceSerNum = GetSerNum(ref ResponseMessage);
                                }
                                else
                                {
                                    CUserList.DeviceSerNum = "00000000";
                                }
                            }
                            else
                            {
                                new CUserList.CUserListEventHandler(CUserList.CmdNewUserList);
                            }

                            // Closed before the password dialog opens, since the methods called
                            // later open their own port on the same ComName.
                            SerCom.ClosePort();
                            try
                            {
                                // Invoke runs the InputPassword delegate on the main form's UI
                                // thread and blocks this thread until it returns.
                                MyAttr.MainForm.Invoke(MyAttr.MainForm.InputPassword);
                            }
                            catch (Exception Ex)
                            {
                                if (Ex.Data != null)
                                    break;
                            }
                        }
                        else
                        {
                            // When the second U.604 exchange gets no reply, the T_MsgDoReset text
                            // is shown and the application exits.
                            string Caption = Program.e_Resource.GetString("T_MsgBoxError");
                            string Text = Program.e_Resource.GetString("T_MsgDoReset");
                            MessageBox.Show(Text, Caption, MessageBoxButtons.OK);
                            Application.Exit();
                        }
                    }
                    else
                    {
                        Application.Exit();
                    }
                }
            }
        }

        /// <summary>
        /// Fills Account only if the reply starts "I.605" and its third field equals Idx. Returns
        /// false if the port will not open, no reply arrives or a check fails.
        /// </summary>
        public static bool GetUser(ref CUserList.CUserAccount Account, string Password, short Idx)
        {
            bool Success = false;
            CSerialCom SerCom = new CSerialCom();

            if (SerCom.OpenPort(Program.e_Commun.ComName, Program.e_Commun.Baudrate))
            {
                string ResponseMessage = "";
                string IdxStr = Convert.ToString(Idx);
                string Message = "U.605#" + Password + "," + IdxStr + GetTerminator;
                string[] Entries;
                if (SerCom.SendAndReceive(ref ResponseMessage, Message))
                {
                    // Whether a trailing CR is present decides the split. "I.605#a,3,x" gives two
                    // entries and is resplit on '#', ',' and '\r' into ["I.605","a","3","x"].
                    // "I.605#a,3,x\r" gives three entries and is resplit on '.', ',' and '\r' into
                    // ["I","605#a","3","x",""]. Either array, with its different leading entries,
                    // goes to SetUserAccount.
                    Entries = ResponseMessage.Split('#', '\r');
                    if (1 < Entries.Length)
                    {
                        if (3 > Entries.Length)
                        {
                            Entries = ResponseMessage.Split('#', ',', '\r');
                            if (Entries[0].Equals("I.605") && Entries[2].Equals(IdxStr))
                            {
                                Account.SetUserAccount(Entries);
                                Success = true;
                            }
                        }
                        else if (Entries[0].Equals("I.605"))
                        {
                            Entries = ResponseMessage.Split('.', ',', '\r');
                            if (Entries[2].Equals(IdxStr))
                            {
                                Account.SetUserAccount(Entries);
                                Success = true;
                            }
                        }
                    }
                }
                SerCom.ClosePort();
            }
            return (Success);
        }  // GetUser

        /// <summary>
        /// Succeeds only if the whole reply is exactly "!". It is sent once, without the retries
        /// that WriteToDevice gives.
        /// </summary>
        public static bool SetUser(CUserList.CUserAccount Account, string AdminPw, short Idx)
        {
            bool Success = false;
            CSerialCom SerCom = new CSerialCom();

            if (SerCom.OpenPort(Program.e_Commun.ComName, Program.e_Commun.Baudrate))
            {
                string ResponseMessage = "";
                string Message = "U.603#" + AdminPw + "," + Idx + "," + Account.GetUserAccount();

                if (SerCom.SendAndReceive(ref ResponseMessage, Message))
                {
                    if (ResponseMessage.Equals("!"))
                        Success = true;
                }
                SerCom.ClosePort();
            }
            return (Success);
        }  // SetUser

        /// <summary>
        /// Goes through WriteToDevice, so "U.602#adminpw,num" is sent up to three times until the
        /// device answers "!".
        /// </summary>
        public static bool ActivateUser(string AdminPw, int Num)
        {
            bool Success = false;
            CSerialCom SerCom = new CSerialCom();
            string Message;

            if (SerCom.OpenPort(Program.e_Commun.ComName, Program.e_Commun.Baudrate))
            {
                Message = "U.602#" + AdminPw + "," + Num + GetTerminator;

                if (WriteToDevice(SerCom, Message))
                {
                    Success = true;
                }
                SerCom.ClosePort();
            }
            return (Success);
        }  // ActivateUser

        /// <summary>
        /// Sends U.606 and ignores the reply, closes the port, then blocks the calling thread for
        /// 1.5 s. Nothing happens if the port will not open.
        /// </summary>
        public static void ResetDevice()
        {
            CSerialCom SerCom = new CSerialCom();
            string ResponseMessage;

            if (SerCom.OpenPort(Program.e_Commun.ComName, Program.e_Commun.Baudrate))
            {
                ResponseMessage = "";
                string Message = "U.606" + GetTerminator;
                SerCom.SendAndReceive(ref ResponseMessage, Message);
                SerCom.ClosePort();
                Thread.Sleep(1500);
            }
        }  // ResetDevice

        /// <summary>
        /// Appends at most one CSensorName per channel 1 to 3. SensList is not cleared first, so
        /// repeated calls add further entries. A channel with a normal A.2107 reply takes Current
        /// from it. Its Original comes from that same reply (I.207), or from a second A.2207 query,
        /// or is copied from Current when that query reports an error of EER_NameToSmall or higher.
        /// </summary>
        public static void AskForSensorname(ref List<CSensorName> SensList)
        {
            CSerialCom SerCom = new CSerialCom();
            string[] Entries;
            string ResponseMessage;

            UInt32 i;
            Int16 Variable;

            if (SerCom.OpenPort(Program.e_Commun.ComName, Program.e_Commun.Baudrate))
            {
                for (i = 1; 4 > i; i++)  // Inform about 3 channels
                {
                    CSensorName NewEntry = new CSensorName();
                    NewEntry.Channel = i;
                    string Channel = Convert.ToString(i);

                    string Message = "A.2107#" + Channel + GetTerminator;
                    ResponseMessage = "";
                    if (!SerCom.SendAndReceive(ref ResponseMessage, Message))
                    {
                        // No reply skips the channel, as a missing sensor does.
                    }
                    else if (!ResponseMessage.Contains("?"))
                    {
                        Entries = ResponseMessage.Split('#', '\r');
                        NewEntry.Current = Entries[1];
                        // An I.207 reply stores the same name as Original and Current, with Code
                        // ERR_NoName.
                        if (Entries[0].Equals("I.207"))
                        {
                            NewEntry.Original = Entries[1];
                            NewEntry.Code = CSensorName.ERR_NoName;
                        }
                        else
                        {
                            Message = "A.2207#" + Channel + GetTerminator;
                            ResponseMessage = "";
                            if (!SerCom.SendAndReceive(ref ResponseMessage, Message))
                            {
                                // No reply leaves Original as constructed, as a low error code does.
                            }
                            else if (!ResponseMessage.Contains("?"))
                            {
                                Entries = ResponseMessage.Split('#', '\r');
                                NewEntry.Original = Entries[1];
                            }
                            else
                            {
                                // Error replies carry their number after '-'. Convert.ToInt16
                                // throws FormatException if that piece is not numeric.
                                Entries = ResponseMessage.Split('-', '\r');
                                Variable = (Convert.ToInt16(Entries[1]));
                                if (CSensorName.EER_NameToSmall <= Variable)
                                {
                                    NewEntry.Original = NewEntry.Current;
                                    NewEntry.Code = (UInt32)Variable;
                                }
                            }
                        }
                        SensList.Add(NewEntry);
                    }
                    else
                    {
                        // Only ERR_FalseSensConnect keeps a failing channel in the list, with
                        // Channel and Code set and no names. Any other error number drops the
                        // channel.
                        Entries = ResponseMessage.Split('-', '\r');
                        Variable = (Convert.ToInt16(Entries[1]));
                        if (CSensorName.ERR_FalseSensConnect == Variable)
                        {
                            NewEntry.Code = (UInt32)Variable;
                            SensList.Add(NewEntry);
                        }
                    }
                }
                SerCom.ClosePort();
            }  // SerCom.OpenPort
        }  // AskForSensorname

        /// <summary>
        /// These three writers neither open nor close the port, and each retries through
        /// WriteToDevice. A.4205 stores Original, A.4204 stores Current as the alias, and A.4104
        /// sends Original to reset the name.
        /// </summary>
        public static bool SaveOriginalSensorname(CSerialCom SerCom, CSensorName SensorName)
        {
            string Message = "A.4205#" + SensorName.Channel.ToString() + "," + SensorName.Original + GetTerminator;
            return (WriteToDevice(SerCom, Message));
        }

        public static bool SaveAliasSensorname(CSerialCom SerCom, CSensorName SensorName)
        {
            string Message = "A.4204#" + SensorName.Channel.ToString() + "," + SensorName.Current + GetTerminator;
            return (WriteToDevice(SerCom, Message));
        }

        public static bool ResetSensorname(CSerialCom SerCom, CSensorName SensorName)
        {
            string Message = "A.4104#" + SensorName.Channel.ToString() + "," + SensorName.Original + GetTerminator;
            return (WriteToDevice(SerCom, Message));
        }

        /// <summary>
        /// Returns the raw A.2001 reply, or an empty string when SerCom is null or nothing arrives.
        /// IsVersionOk does the parsing.
        /// </summary>
        public static string GetSoftwareVersion(CSerialCom SerCom)
        {
            string ResponseMessage = "";
            if (SerCom != null)
            {
                string Message = "A.2001" + GetTerminator;
                SerCom.SendAndReceive(ref ResponseMessage, Message);
            }
            return (ResponseMessage);
        }

        /// <summary>
        /// Expects "I.604#field,flags". Returns true only when the second field is all digits '0'
        /// to '9', and an empty field passes. Whenever the prefix matches, the account table is
        /// replaced by a single "Admin" entry whose Password, like AdminPassword, is that second
        /// field.
        /// </summary>
        private static bool CheckUserCount(string Answer)
        {
            bool UserCountOk = false;
            string[] Entries = (Answer.Split('#', ',', '\r'));
            if (1 < Entries.Length && Entries[0].Equals("I.604"))
            {
                if (Entries[1] != null)
                {
                    UserCountOk = true;
                    int Length = Entries[1].Length;
                    for (int i = 0; i < Length; i++)
                    {
                        if (Entries[1][i] < 48 || Entries[1][i] > 57)
                        {
                            UserCountOk = false;
                            break;
                        }
                    }
                }

                CUserList.CUserAccount Account = new CUserList.CUserAccount();
                Account.UserName = "Admin";
                Account.Password = Entries[1];
                Account.UserKey = 1;
                Program.e_Commun.MainForm.ActAccountTable.MyList = new List<CUserList.CUserAccount>();
                Program.e_Commun.MainForm.ActAccountTable.MyList.Add(Account);
                // Bit 16 turns the list off, and SelUser takes bits 8 to 15 unshifted. The low 16
                // bits default to 256 when outside 1 to 12800; AssUser is that value / 256 and
                // StoredCount its remainder. Example: 66309 gives SetListOff(true), SelUser 768,
                // low part 773, AssUser 3 and StoredCount 5. A low part of 0 gives AssUser 1 and
                // StoredCount 0.
                int Flags = Convert.ToInt32(Entries[2]);
                Program.e_Commun.MainForm.ActAccountTable.SetListOff((65536 == (Flags & 65536)));
                Program.e_Commun.MainForm.ActAccountTable.SelUser = (Flags & 65280);
                Flags -= Flags / 65536 * 65536;
                if (1 > (Flags) || 12800 < Flags)
                {
                    Flags = 256;
                }
                Program.e_Commun.MainForm.ActAccountTable.AssUser = (short)(Flags / 256);
                Program.e_Commun.MainForm.ActAccountTable.StoredCount = (short)(Flags - (Program.e_Commun.MainForm.ActAccountTable.AssUser * 256));
                Program.e_Commun.MainForm.ActAccountTable.AdminPassword = Entries[1];
            }
            return (UserCountOk);
        }  // CheckUserCount

        /// <summary>
        /// Answer is only read, never changed.
        /// </summary>
        private static string GetSerNum(ref string Answer)
        {
            string DevSerNum = "00000000";
            string[] Entries = (Answer.Split('#', ',', '\r'));
            if (1 < Entries.Length && Entries[0].Equals("I.205"))
            {
                DevSerNum = Entries[1];
            }
            return (DevSerNum);
        }  // GetSerNum

        /// <summary>
        /// Accepts only an "I.21" reply. _Valid passes any version. _RestrictedValid needs the
        /// number, parsed with the invariant culture's '.' decimal point, to reach RequiredVersion.
        /// Any other quality gives false.
        /// </summary>
        public static bool IsVersionOk(string Answer, double RequiredVersion, CDeviceScan.EVersionQuality Quality, string MsgText)
        {
            bool VersionOk = false;
            string[] Entries = (Answer.Split('#', ',', '\r'));

            if (1 < Entries.Length && Entries[0].Equals("I.21"))
            {
                if (Entries[1] != null)
                {
                    System.Globalization.NumberFormatInfo Format = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
                    try
                    {
                        switch (Quality)
                        {
                            case CDeviceScan.EVersionQuality._RestrictedValid:
                                {
                                    if (double.Parse(Entries[1], Format)
                                       >= RequiredVersion)
                                    {
                                        VersionOk = true;
                                    }
                                }
                                break;
                            case CDeviceScan.EVersionQuality._Valid:
                                {
                                    VersionOk = true;
                                }
                                break;
                        }  // switch (Quality)
                    }
                    catch
                    {
                        // After a parse failure, the last character is dropped and the comparison
                        // is retried whatever the quality: "2.10a" becomes "2.10", which passes
                        // for 2.09. A second failure, including an empty field where Substring
                        // throws, shows the wrong-version message and returns false.
                        try
                        {
                            int Length = Entries[1].Length;
                            Entries[1] = Entries[1].Substring(0, Length - 1);
                            if (double.Parse(Entries[1], Format)
                                >= RequiredVersion)
                            {
                                VersionOk = true;
                            }
                        }
                        catch
                        {
                            CDataTranfer DataFctObj = new CDataTranfer();
                            DataFctObj.WrongVersionExit(MsgText);
                        }  // catch
                    }  // catch
                }
            }
            return (VersionOk);
        }  // IsVersionOk

        /// <summary>
        /// Only shows T_MsgWrongVersion with "%s" replaced by MsgFct. Exiting happens in AskForUser
        /// once IsVersionOk returns false.
        /// </summary>
        public void WrongVersionExit(string MsgFct)
        {
            string ExitText = Program.e_Resource.GetString("T_MsgWrongVersion");
            ExitText = ExitText.Replace("%s", MsgFct);
            string Caption = Program.e_Resource.GetString("T_MsgBoxError");
            MessageBox.Show(ExitText, Caption, MessageBoxButtons.OK);
        }  // WrongVersionExit

         /// <summary>
         /// Resends Command until the reply is exactly "!" or three sends have been made; replies
         /// "?" then "!" mean two sends and true. A null port returns false without sending
         /// anything.
         /// </summary>
         static private bool WriteToDevice(CSerialCom SerCom, string Command)
        {
            if (SerCom != null)
            {
                int i = 0;
                string Response;
                do
                {
                    Response = "";
                    SerCom.SendAndReceive(ref Response, Command);
                    i++;
                }
                while (!Response.Equals("!") && 3 > i);
                if (Response.Equals("!"))
                    return true;
            }
            return false;
        }  // WriteToDevice
    }
}
