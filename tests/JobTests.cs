// One test for each job, through the program's own classes against the meter stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using ValvaNia;

namespace MultiLabUser.Tests
{
    /// <summary>
    /// RequiresSTA runs the tests on a single-threaded apartment thread, as Windows Forms and the
    /// Dialogs timer need. The program's state is static and shared between tests; each Meter
    /// constructor resets port, baud rate, model and NewListIsOn.
    /// </summary>
    [TestFixture, RequiresSTA]
    public class JobTests
    {
        [Test]
        public void ScanFindsTheMeterAndShowsItsPortAndBaudRate()
        {
            // One null answer closes the first password box as Escape would, so the login ends
            // cancelled.
            using (Meter meter = new Meter())
            using (Dialogs answers = new Dialogs(new string[] { null }))
            {
                AdminForm admin = new AdminForm();
                Ui.SetCommun("MainForm", admin);
                admin.Show();
                RichTextBox startMsg = Ui.Field<RichTextBox>(admin, "RtbStartMsg");
                // PumpUntil runs the message loop so the Dialogs timer can answer the box; after
                // 60 seconds it returns false and the assert fails.
                Assert.IsTrue(Ui.PumpUntil(() => startMsg.Visible, 60), "the cancelled login shows the start message");
                Assert.AreEqual(meter.Port, Ui.Field<ToolStripStatusLabel>(admin, "SerPort").Text);
                Assert.AreEqual("4800", Ui.Field<ToolStripStatusLabel>(admin, "Baudrate").Text);
                Assert.AreEqual(1, answers.Seen.Count);
                // the other ports' scan threads end before the window goes
                Ui.PumpUntil(() => Ui.Field<int>(typeof(CDeviceScan), "ComNum") <= 1, 30);
                admin.Dispose();
            }
        }

        [Test]
        public void LoginReadsTheMeterAndAsksAgainAfterAWrongPassword()
        {
            // 1111 is refused and the box opens again, then 1234 is accepted, so two boxes are
            // seen.
            using (new Meter())
            using (Dialogs answers = new Dialogs("1111", "1234"))
            {
                AdminForm admin = Ui.LogIn(answers);
                Assert.AreEqual(2, answers.Seen.Count);
                Assert.IsTrue(Ui.Field<ToolStripButton>(admin, "ExchgSensToolStripButton").Enabled);
                // The meter answers U.604 with 1234,259: 256 plus its three accounts, without the
                // 65536 it adds when user management is off. The admin password, StoredCount and
                // IsListOff match that reply.
                Assert.AreEqual("1234", admin.ActAccountTable.AdminPassword);
                Assert.AreEqual(3, admin.ActAccountTable.StoredCount);
                Assert.IsFalse(admin.ActAccountTable.IsListOff());
                Assert.AreEqual("12345678", CUserList.DeviceSerNum);
            }
        }

        [Test]
        public void NewListOnAFreshMeterTakesThePasswordTypedTwice()
        {
            // --erased leaves the meter with no accounts and user management off; NewListIsOn,
            // reset by the Meter constructor, is then set by this login.
            using (Meter meter = new Meter("--erased"))
            using (Dialogs answers = new Dialogs("5678", "5678"))
            {
                AdminForm admin = Ui.LogIn(answers);
                Assert.IsTrue(CUserList.NewListIsOn);
                // The private click handler is called by reflection; the modal
                // WorksheetUserAccount it opens is closed by Dialogs, which records its type name.
                Ui.Call(admin, "AccountStripButton_Click", admin, EventArgs.Empty);
                Assert.AreEqual(new[] { "Admin,5678,1" }, meter.Accounts());
                Assert.Contains("WorksheetUserAccount", answers.Seen);
            }
        }

        [Test]
        public void AccountsAreReadAndASentListIsStoredWithUserManagementKept()
        {
            using (Meter meter = new Meter())
            using (Dialogs answers = new Dialogs("1234"))
            {
                CUserList.CUserTable table;
                WorksheetUserAccount sheet = Ui.UserAdministration(answers, out table);
                ToolStripProgressBar bar = new ToolStripProgressBar();
                // The meter answers U.605 for indexes 2 up to its account count; Ben's key 5 is
                // its default.
                Assert.IsTrue(new CUserList().GetUserList(ref table, "1234", ref bar, sheet.SendList));
                Assert.AreEqual(new[] { "Admin", "Anna", "Ben" }, table.MyList.Select(a => a.UserName).ToArray());
                Assert.AreEqual(5, table.MyList[2].UserKey);

                // Row 1 is Anna, as the rows follow MyList; she becomes Dora with the password
                // flag on and profile 2.
                foreach (CUserList.CUserAccount account in table.MyList) sheet.AddUserToGrid(account);
                DataGridViewRow anna = sheet.UserDataGridView.Rows[1];
                anna.Cells[0].Value = "Dora";
                anna.Cells[1].Value = true;
                anna.Cells[2].Value = "2";
                DataGridView grid = sheet.UserDataGridView;
                grid.CurrentCell = grid.Rows[1].Cells[0];
                grid.ClearSelection();
                // DataGridViewCellEventArgs takes column, then row: entering the password column
                // of named row 1 leaves the admin row unselected, while doing so on the new row
                // selects row 0.
                Ui.Call(sheet, "UserDataGridView_CellEnter", grid, new DataGridViewCellEventArgs(1, 1));
                Assert.IsFalse(grid.Rows[0].Selected, "a named row's password may be edited");
                Ui.Call(sheet, "UserDataGridView_CellEnter", grid, new DataGridViewCellEventArgs(1, grid.NewRowIndex));
                Assert.IsTrue(grid.Rows[0].Selected, "a row without a name goes back to the admin");

                // a cleared name removes Ben's row once the selection changes
                grid.Rows[2].Cells[0].Value = null;
                Ui.Call(sheet, "UserDataGridView_CellEndEdit", grid, new DataGridViewCellEventArgs(0, 2));
                Ui.Call(sheet, "UserDataGridView_SelectionChanged", grid, EventArgs.Empty);
                // 3 rows remain: Admin, Dora and the grid's new row.
                Assert.AreEqual(3, grid.Rows.Count);
                Assert.IsTrue(new CUserList().SetUserList(ref table, sheet.UserDataGridView, ref bar));
                // Dora's key 5 is profile 2 with the password flag on (2 × 2 + 1, see RuleTests);
                // her password stays the unset value Anna had, since none was typed.
                Assert.AreEqual(new[] { "Admin,1234,1", "Dora,\u00ff\u00ff\u00ff\u00ff,5" }, meter.Accounts());
                // The meter turns user management off for U.602 with 256 and on for 257, so a
                // missing --off means 257 was sent.
                Assert.IsNull(meter.Option("--off"), "user management stays on");
            }
        }

        [Test]
        public void DeactivateAndActivateSwitchUserManagement()
        {
            using (Meter meter = new Meter())
            using (Dialogs answers = new Dialogs("1234"))
            {
                CUserList.CUserTable table;
                WorksheetUserAccount sheet = Ui.UserAdministration(answers, out table);
                Ui.Call(sheet, "DeactiveButton_Click", sheet, EventArgs.Empty);
                // Option gives an empty string for an option without a value and null for an
                // absent one, so IsNotNull checks that --off was written.
                Assert.IsNotNull(meter.Option("--off"));
                Assert.IsTrue(table.IsListOff());
                Ui.Call(sheet, "ActiveButton_Click", sheet, EventArgs.Empty);
                Assert.IsNull(meter.Option("--off"));
                Assert.IsFalse(table.IsListOff());
                // Log is filled from socat's error output on another thread, hence the lock;
                // exactly two lines also means the login sent no U.602.
                lock (meter.Log) Assert.AreEqual(2, meter.Log.Count(l => l.StartsWith("U.602#")), "each button sends U.602 once");
            }
        }

        [Test]
        public void ChangePasswordStoresTheRepeatedPasswordOnly()
        {
            using (Meter meter = new Meter())
            using (Dialogs answers = new Dialogs("1234", "9999", "4321", "4321"))
            {
                CUserList.CUserTable table;
                WorksheetUserAccount sheet = Ui.UserAdministration(answers, out table);
                ToolStripProgressBar bar = new ToolStripProgressBar();
                new CUserList().GetUserList(ref table, "1234", ref bar, sheet.SendList);
                foreach (CUserList.CUserAccount account in table.MyList) sheet.AddUserToGrid(account);

                Assert.IsFalse((bool)Ui.Call(sheet, "ExchangePassword", "4321"), "a repeat that differs");
                Assert.AreEqual("Admin,1234,1", meter.Accounts()[0]);
                Assert.IsTrue((bool)Ui.Call(sheet, "ExchangePassword", "4321"));
                Assert.AreEqual("Admin,4321,1", meter.Accounts()[0]);
                Assert.AreEqual("4321", table.AdminPassword);
            }
        }

        [Test]
        public void SensorNamesAreReadStoredAndReset()
        {
            using (Meter meter = new Meter())
            using (Dialogs answers = new Dialogs())
            {
                Ui.SetCommun("MainForm", new AdminForm());
                WorksheetSensorName sheet = new WorksheetSensorName();
                // Channel 2 has only a type, so its A.2207 gets error 20 and its code is
                // ERR_NoName; channel 3 has no sensor (error 3) and is left out, giving two
                // entries.
                Assert.IsTrue((bool)Ui.Call(sheet, "WorksheetSensorNameActivate"));
                Assert.AreEqual(2, sheet.MyList.Count);
                Assert.AreEqual("Tank A", sheet.MyList[0].Current);
                Assert.AreEqual("pH electrode", sheet.MyList[0].Original);
                Assert.AreEqual(WorksheetSensorName.CSensorName.ERR_NoName, sheet.MyList[1].Code);

                List<bool> changed = Ui.Field<List<bool>>(sheet, "_ChgIsOn");
                sheet.MyList[1].Current = "Tank B";
                changed[1] = true;
                // The first argument is a channel mask (bit 0 channel 1, bit 1 channel 2, bit 2
                // channel 3), so 2 is channel 2; the meter now also holds the type as original
                // name, which it lacked before.
                Ui.Call(sheet, "SendToDevice", 2u, WorksheetSensorName.ESensorNameStoring.Exchange);
                Assert.AreEqual("Oxygen sensor|Tank B|Oxygen sensor", meter.Option("--ch2"));

                changed[0] = true;
                // Mask 3 covers channels 1 and 2; a reset sets each current name back to the
                // original, so Tank A and Tank B are both gone.
                Ui.Call(sheet, "SendToDevice", 3u, WorksheetSensorName.ESensorNameStoring.Reset);
                Assert.AreEqual("pH electrode|pH electrode|pH electrode", meter.Option("--ch1"));
                Assert.AreEqual("Oxygen sensor|Oxygen sensor|Oxygen sensor", meter.Option("--ch2"));

                // A port that does not exist: Seen is cleared so that only the failure message is
                // compared.
                Ui.SetCommun("ComName", meter.Port + "-gone");
                answers.Seen.Clear();
                Ui.Call(sheet, "SendToDevice", 1u, WorksheetSensorName.ESensorNameStoring.Exchange);
                Assert.AreEqual(new[] { "The transfer to the meter failed." }, answers.Seen, "a port that cannot be opened");
            }
        }

        [Test]
        public void LanguageMenuSwitchesTheOpenWindowsTexts()
        {
            AdminForm admin = new AdminForm();
            try
            {
                // Each language item saves its LanguageId in Settings.LangCode and retitles the
                // open window.
                admin.MiDeutsch.PerformClick();
                Assert.AreEqual((uint)FrameForm.LanguageId._liDe, Ui.LangCode());
                Assert.AreEqual("Sprache", admin.MiLanguage.Text);
                Assert.AreEqual("Hilfe", admin.MiHelp.Text);
                Assert.IsTrue(admin.MiDeutsch.Checked && !admin.MiEnglish.Checked);
                StringAssert.Contains("Benutzerverwaltung", Ui.Field<ToolStripButton>(admin, "AccountToolStripButton").Text);
                admin.MiFrance.PerformClick();
                Assert.AreEqual("Langue", admin.MiLanguage.Text);
                admin.MiSpain.PerformClick();
                Assert.AreEqual("Idioma", admin.MiLanguage.Text);
                StringAssert.Contains("Gestión de usuarios", Ui.Field<ToolStripButton>(admin, "AccountToolStripButton").Text);
            }
            finally
            {
                // English is restored even when an assert fails, since LangCode is a user setting
                // that outlives the test and other tests compare English texts.
                admin.MiEnglish.PerformClick();
                admin.Dispose();
            }
            Assert.AreEqual((uint)FrameForm.LanguageId._liEn, Ui.LangCode());
        }
    }
}
