// The rules and branches that the jobs rest on, without the meter.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NUnit.Framework;
using ValvaNia;

namespace MultiLabUser.Tests
{
    [TestFixture, RequiresSTA]
    public class RuleTests
    {
        [Test]
        public void ServicePasswordComesFromTheSerialNumber()
        {
            // DeviceSerNum is static, so each setting applies to the whole program. With serial
            // 12345678, 6683 is accepted besides the admin password 1234 and 6684 is not; under
            // 00000000 the same 6683 fails, so the second accepted value depends on the serial
            // number.
            CUserList list = new CUserList();
            CUserList.DeviceSerNum = "12345678";
            Assert.IsTrue(list.IsPasswordOkay("1234", "1234"));
            Assert.IsTrue(list.IsPasswordOkay("1234", "6683"));
            Assert.IsFalse(list.IsPasswordOkay("1234", "6684"));
            CUserList.DeviceSerNum = "00000000";
            Assert.IsFalse(list.IsPasswordOkay("1234", "6683"));
        }

        [Test]
        public void VersionCheckFollowsTheQuality()
        {
            // Dialogs records any message the checks show; the cases before the unreadable one
            // show none.
            using (Dialogs answers = new Dialogs())
            {
                // Arguments: the meter's A.2001 reply, the lowest version, the model's quality and
                // a function name. With _RestrictedValid the version must reach the lowest one:
                // 2.09 passes, 2.08 fails. _Valid passes even 0.10, _NotValid fails even 9.99, and
                // a reply code other than I.21 fails.
                Assert.IsTrue(CDataTranfer.IsVersionOk("I.21#2.09", 2.09, CDeviceScan.EVersionQuality._RestrictedValid, "F"));
                Assert.IsFalse(CDataTranfer.IsVersionOk("I.21#2.08", 2.09, CDeviceScan.EVersionQuality._RestrictedValid, "F"));
                Assert.IsTrue(CDataTranfer.IsVersionOk("I.21#0.10", 2.09, CDeviceScan.EVersionQuality._Valid, "F"));
                Assert.IsFalse(CDataTranfer.IsVersionOk("I.21#9.99", 2.09, CDeviceScan.EVersionQuality._NotValid, "F"));
                Assert.IsFalse(CDataTranfer.IsVersionOk("I.22#9.99", 2.09, CDeviceScan.EVersionQuality._Valid, "F"));
                // Versions with a trailing letter, 2.10a and 2.09a, still pass the 2.09 minimum.
                Assert.IsTrue(CDataTranfer.IsVersionOk("I.21#2.10a", 2.09, CDeviceScan.EVersionQuality._RestrictedValid, "F"));
                Assert.IsTrue(CDataTranfer.IsVersionOk("I.21#2.09a", 2.09, CDeviceScan.EVersionQuality._RestrictedValid, "F"));
                Assert.IsEmpty(answers.Seen);

                bool ok = true;
                // Done makes the call once and returns true, so PumpUntil returns without pumping;
                // the message box's own modal loop lets the Dialogs timer answer it.
                Ui.PumpUntil(() => { ok = CDataTranfer.IsVersionOk("I.21#xyz", 2.09, CDeviceScan.EVersionQuality._RestrictedValid, "Funktion"); return true; }, 10);
                Assert.IsFalse(ok);
                Assert.AreEqual(1, answers.Seen.Count);
                // The unreadable version gives one message naming the function in quotes, with its
                // %s placeholder filled.
                StringAssert.Contains("\"Funktion\"", answers.Seen[0]);
                StringAssert.DoesNotContain("%s", answers.Seen[0]);
            }
        }

        [Test]
        public void ModelTableGivesQualityAndProfileColumn()
        {
            CDeviceScan scan = new CDeviceScan();
            // 29932 is the meter's default model; it alone of the three has the profile column
            // (1), the others give 0.
            Assert.AreEqual(CDeviceScan.EVersionQuality._RestrictedValid, scan.GetUserFctQuality(25391));
            Assert.AreEqual(CDeviceScan.EVersionQuality._Valid, scan.GetUserFctQuality(26786));
            Assert.AreEqual(CDeviceScan.EVersionQuality._Valid, scan.GetUserFctQuality(29932));
            Assert.AreEqual(CDeviceScan.EVersionQuality._NotValid, scan.GetUserFctQuality(27701));
            Assert.AreEqual(1, scan.GetOptionGrid(29932));
            Assert.AreEqual(0, scan.GetOptionGrid(26786));
            Assert.AreEqual(0, scan.GetOptionGrid(25391));
            Assert.IsFalse(scan.IsSensorNameExchangeAllowed(26005));
            // CheckAnswer is private and static: it takes the model from the A.2000 reply,
            // I.200#29932.01 giving 29932, and gives -1 when that part is not a number.
            Assert.AreEqual(29932, Ui.Call(typeof(CDeviceScan), "CheckAnswer", "I.200#29932.01"));
            Assert.AreEqual(-1, Ui.Call(typeof(CDeviceScan), "CheckAnswer", "I.200#abc.01"), "a foreign device");
        }

        [Test]
        public void AccountKeyHoldsPasswordFlagAndProfile()
        {
            // The key packs profile and password flag: the asserts fix key = 2 × profile + 1 when
            // the flag is on. Profile 2 with the flag gives 5, profile 1 gives 3, flag off gives
            // 2, and key 7 reads back as profile 3 with the flag on.
            CUserList.CUserAccount account = new CUserList.CUserAccount();
            account.UserKey = 0;
            account.UserKeyToProfile = 2;
            account.SetPasswordOn(true);
            Assert.AreEqual(5, account.UserKey);
            account.UserKeyToProfile = 1;
            Assert.AreEqual(3, account.UserKey);
            account.SetPasswordOn(false);
            Assert.AreEqual(2, account.UserKey);
            Assert.IsFalse(account.IsPasswordOn());
            account.UserKey = 7;
            Assert.AreEqual(3, account.UserKeyToProfile);
            Assert.IsTrue(account.IsPasswordOn());
        }

        [Test]
        public void AppendAccountSkipsEmptyNamesAndAddsNewRows()
        {
            CUserList.CUserTable table = new CUserList.CUserTable();
            table.MyList = new List<CUserList.CUserAccount> { new CUserList.CUserAccount() };
            DataGridViewCheckBoxCell check = new DataGridViewCheckBoxCell();
            check.TrueValue = true;
            check.FalseValue = false;
            CUserList list = new CUserList();

            list.AppendAccount(ref table, 1, "", check, "1");
            list.AppendAccount(ref table, 1, null, check, "1");
            // An empty or a null name adds nothing.
            Assert.AreEqual(1, table.MyList.Count);

            check.Value = true;
            // Index 1 on a one-entry list appends: Eve gets the unset password and key 5 (profile
            // 2, flag on).
            list.AppendAccount(ref table, 1, "Eve", check, "2");
            Assert.AreEqual(2, table.MyList.Count);
            Assert.AreEqual("Eve", table.MyList[1].UserName);
            Assert.AreEqual("\u00ff\u00ff\u00ff\u00ff", table.MyList[1].Password);
            Assert.AreEqual(5, table.MyList[1].UserKey);

            check.Value = null;
            // Index 1 on a two-entry list overwrites that entry: Eva, with no check value and no
            // profile, gets key 0.
            list.AppendAccount(ref table, 1, "Eva", check, null);
            Assert.AreEqual(2, table.MyList.Count);
            Assert.AreEqual("Eva", table.MyList[1].UserName);
            Assert.AreEqual(0, table.MyList[1].UserKey);
        }

        [Test]
        public void StoreDialogTagHoldsTheCheckedUsedChannels()
        {
            // Constructor arguments: channel mask, one check per used channel, title, message and
            // one name per used channel. Tag is the mask of used channels that are checked: 5 is
            // channels 1 and 3 (1 + 4); unchecking the second drops channel 3, leaving 1; mask 2
            // with one name puts b on channel 2's label.
            SensorNameStoreDialog both = new SensorNameStoreDialog(5, new List<bool> { true, true }, "T", "M", new List<string> { "a", "c" });
            Assert.AreEqual(5, Convert.ToInt32(both.Tag));
            SensorNameStoreDialog unchecked3 = new SensorNameStoreDialog(5, new List<bool> { true, false }, "T", "M", new List<string> { "a", "c" });
            Assert.AreEqual(1, Convert.ToInt32(unchecked3.Tag));
            Assert.IsFalse(Ui.Field<CheckBox>(unchecked3, "Chn3CheckBox").Checked);
            SensorNameStoreDialog only2 = new SensorNameStoreDialog(2, new List<bool> { true }, "T", "M", new List<string> { "b" });
            Assert.AreEqual(2, Convert.ToInt32(only2.Tag));
            Assert.AreEqual("b", Ui.Field<Label>(only2, "Sens2Label").Text);
        }

        [Test]
        public void InputBoxTakesFourDigitsOnly()
        {
            InputBoxDialog box = new InputBoxDialog(new Form());
            TextBox input = Ui.Field<TextBox>(box, "InputTextBox");
            KeyPressEventArgs letter = new KeyPressEventArgs('a');
            // The key handler marks a letter as handled, which keeps it out of the text box, and
            // lets a digit through.
            Ui.Call(box, "InputTextBox_KeyPress", input, letter);
            Assert.IsTrue(letter.Handled);
            KeyPressEventArgs digit = new KeyPressEventArgs('7');
            Ui.Call(box, "InputTextBox_KeyPress", input, digit);
            Assert.IsFalse(digit.Handled);

            input.Text = "123";
            // Three digits give an empty InputResponse; four digits are returned and set
            // DialogResult to OK.
            Ui.Call(box, "OKButton_Click", box.OKButton, EventArgs.Empty);
            Assert.AreEqual("", box.InputResponse);
            input.Text = "1234";
            Ui.Call(box, "OKButton_Click", box.OKButton, EventArgs.Empty);
            Assert.AreEqual("1234", box.InputResponse);
            Assert.AreEqual(DialogResult.OK, box.DialogResult);
        }

        [Test]
        public void SensorListDropsAWrongSensorWithItsMessage()
        {
            // channel 3 does not answer and is skipped
            using (new Meter("--ch1", "wrong", "--ch3", "silent"))
            using (Dialogs answers = new Dialogs())
            {
                WorksheetSensorName sheet = new WorksheetSensorName();
                // Channel 1 answers with error 4, so the one entry left is channel 2, and the
                // single message names channel 1.
                Assert.IsTrue((bool)Ui.Call(sheet, "WorksheetSensorNameActivate"));
                Assert.AreEqual(1, sheet.MyList.Count);
                Assert.AreEqual(2u, sheet.MyList[0].Channel);
                Assert.AreEqual(1, answers.Seen.Count);
                StringAssert.Contains("channel 1", answers.Seen[0]);
            }
        }
    }
}
