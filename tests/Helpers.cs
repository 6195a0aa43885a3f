// Test helpers: the meter stand-in on a pseudo-terminal of its own, a driver that answers the
// program's dialogs as a user would, and access to the forms' private members.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace MultiLabUser.Tests
{
    /// <summary>
    /// The stand-in started by socat with the given options; the program's e_Commun points at it.
    /// </summary>
    public class Meter : IDisposable
    {
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        readonly Process socat;
        readonly string state;
        public readonly string Port;
        /// <summary>The stand-in's log, "request -> reply" a line.</summary>
        public readonly List<string> Log = new List<string>();

        public Meter(params string[] Options)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            state = Path.Combine(Path.GetTempPath(), "meter-" + Guid.NewGuid().ToString("N") + ".state");
            File.WriteAllLines(state, Options, Latin1);
            int n = 0;
            while (File.Exists("/dev/ttyUSB" + n)) n++;
            Port = "/dev/ttyUSB" + n;
            ProcessStartInfo start = new ProcessStartInfo("socat", "PTY,link=" + Port + ",raw,echo=0 \"EXEC:mono MeterStandIn.exe --state " + state + "\"");
            start.WorkingDirectory = Path.Combine(root, "stubs", "bin");
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            socat = Process.Start(start);
            socat.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (Log) Log.Add(e.Data); };
            socat.BeginErrorReadLine();
            for (int i = 0; i < 100 && !File.Exists(Port); i++) Thread.Sleep(50);
            Thread.Sleep(300);
            Ui.SetCommun("ComName", Port);
            Ui.SetCommun("Baudrate", 4800u);
            Ui.SetCommun("DeviceNr", 29932);
            CUserList.NewListIsOn = false;
        }

        /// <summary>The value after an option in the stand-in's state file, e.g. "--ch2".</summary>
        public string Option(string Name)
        {
            string[] lines = File.ReadAllLines(state, Latin1);
            int i = Array.IndexOf(lines, Name);
            return i < 0 ? null : (i + 1 < lines.Length && !lines[i + 1].StartsWith("--") ? lines[i + 1] : "");
        }

        /// <summary>The meter's stored accounts, "name,password,key" each.</summary>
        public string[] Accounts()
        {
            string[] lines = File.ReadAllLines(state, Latin1);
            return lines.Where((l, i) => i > 0 && lines[i - 1] == "--account").ToArray();
        }

        public void Dispose()
        {
            // socat removes its link when it ends on a signal; the stand-in ends with its input
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit();
            File.Delete(state);
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while it runs: an input box with the next password
    /// (null closes it like Escape), a message box with OK, any other modal form by closing it.
    /// Seen lists what each showed.
    /// </summary>
    public class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        readonly Queue<string> passwords;
        readonly HashSet<Form> done = new HashSet<Form>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Dialogs(params string[] Passwords)
        {
            passwords = new Queue<string>(Passwords);
            timer.Interval = 100;
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        void Answer()
        {
            Form[] forms;
            try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return; }
            foreach (Form f in forms)
            {
                if (!f.Visible || !f.Modal || !done.Add(f)) continue;
                InputBoxDialog box = f as InputBoxDialog;
                if (box != null)
                {
                    Seen.Add(box.FormPrompt);
                    string pw = passwords.Count > 0 ? passwords.Dequeue() : null;
                    box.BeginInvoke((MethodInvoker)delegate
                    {
                        if (pw == null) { box.Close(); return; }
                        Ui.Field<TextBox>(box, "InputTextBox").Text = pw;
                        box.OKButton.PerformClick();
                    });
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    Seen.Add(Ui.Field<string>(f, "msgbox_text"));
                    f.BeginInvoke((MethodInvoker)delegate { f.DialogResult = DialogResult.OK; });
                }
                else
                {
                    Seen.Add(f.GetType().Name);
                    f.BeginInvoke((MethodInvoker)delegate { f.Close(); });
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Lets the message loop run until Done holds or the seconds pass.</summary>
        public static bool PumpUntil(Func<bool> Done, int Seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(Seconds);
            while (!Done())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static T Field<T>(object Obj, string Name)
        {
            Type t = Obj as Type ?? Obj.GetType();
            while (t.GetField(Name, Any) == null) t = t.BaseType;
            return (T)t.GetField(Name, Any).GetValue(Obj is Type ? null : Obj);
        }

        /// <summary>Program.e_Commun, the settings that the whole program reads (Program is internal).</summary>
        public static object Commun
        {
            get { return typeof(AdminForm).Assembly.GetType("MultiLabUser.Program").GetField("e_Commun").GetValue(null); }
        }

        public static void SetCommun(string Name, object Value)
        {
            Commun.GetType().GetField(Name).SetValue(Commun, Value);
        }

        /// <summary>The saved language, from the program's internal settings class.</summary>
        public static uint LangCode()
        {
            Type settings = typeof(AdminForm).Assembly.GetType("MultiLabUser.Properties.Settings");
            object current = settings.GetProperty("Default").GetValue(null, null);
            return (uint)settings.GetProperty("LangCode").GetValue(current, null);
        }

        public static object Call(object Obj, string Name, params object[] Args)
        {
            Type t = Obj as Type ?? Obj.GetType();
            return t.GetMethod(Name, Any).Invoke(Obj is Type ? null : Obj, Args);
        }

        /// <summary>
        /// A main window, not shown, as Program makes it, and the login that the scan starts once
        /// it has found the meter: AskForUser on a thread of its own.
        /// </summary>
        public static AdminForm LogIn(Dialogs Answers)
        {
            AdminForm admin = new AdminForm();
            IntPtr handle = admin.Handle;
            SetCommun("MainForm", admin);
            Thread login = new Thread(CDataTranfer.AskForUser);
            login.IsBackground = true;
            login.Start(Commun);
            PumpUntil(() => !login.IsAlive, 60);
            return admin;
        }

        /// <summary>After the login, the user administration window on the main window's table.</summary>
        public static WorksheetUserAccount UserAdministration(Dialogs Answers, out CUserList.CUserTable Table)
        {
            Table = LogIn(Answers).ActAccountTable;
            return new WorksheetUserAccount(ref Table);
        }
    }
}
