// Meter stand-in, not part of the program: plays one lab meter for the program's serial code,
// as ../shared/meter-protocol.md describes it. It reads requests on its standard input and
// writes each reply, ended by CR LF, on its standard output; socat links it to a pseudo-terminal
// (/dev/ttyUSB<n>) that the program scans. The meter's state is kept in memory and, like a
// meter's own memory, in the state file, written in the form of the options below.
//
// Options (defaults in brackets): --model N [29932] --firmware V [2.10] --serial N [12345678]
//   --password PPPP [1234] or --erased (no list) --off (user management off)
//   --account name,password,key (repeated, index 1 first; replaces Admin, Anna and Ben)
//   --ch1/--ch2/--ch3 none | wrong | silent (no reply) | TYPE[|CURRENT[|ORIGINAL]]
//   [pH electrode|Tank A|pH electrode, Oxygen sensor, none]
//   --state FILE: read these options from FILE, keep the state there
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MeterStandIn
{
    class Account
    {
        public string Name, Password;
        public int Key;
        public override string ToString() { return Name + "," + Password + "," + Key; }
    }

    class Sensor
    {
        public bool Present, Wrong, Silent;
        public string Type, Current, Original;

        public static Sensor Parse(string Spec)
        {
            Sensor s = new Sensor { Present = Spec != "none", Wrong = Spec == "wrong", Silent = Spec == "silent" };
            string[] p = Spec.Split('|');
            s.Type = p[0];
            if (p.Length > 1) s.Current = p[1];
            if (p.Length > 2) s.Original = p[2];
            return s;
        }
        public override string ToString()
        {
            if (!Present || Wrong || Silent) return Present ? (Wrong ? "wrong" : "silent") : "none";
            return Type + (Current == null && Original == null ? "" : "|" + Current + (Original == null ? "" : "|" + Original));
        }
    }

    class Meter
    {
        const string Erased = "\u00ff\u00ff\u00ff\u00ff";
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        int Model = 29932;
        string Firmware = "2.10", Serial = "12345678", StateFile;
        bool Off, Writing;
        List<Account> Accounts = new List<Account>();   // index 1 is Accounts[0], the admin
        List<Account> Pending;                           // the list a transfer is writing
        Sensor[] Sensors = { Sensor.Parse("pH electrode|Tank A|pH electrode"), Sensor.Parse("Oxygen sensor"), Sensor.Parse("none") };

        string AdminPassword { get { return Accounts.Count > 0 ? Accounts[0].Password : Erased; } }

        Meter(string[] Args)
        {
            if (Args.Length == 2 && Args[0] == "--state")
            {
                StateFile = Args[1];
                Args = File.Exists(StateFile) ? File.ReadAllLines(StateFile, Latin1) : new string[0];
            }
            string password = "1234";
            bool erased = false, given = false;
            for (int i = 0; i < Args.Length; i++)
            {
                switch (Args[i])
                {
                    case "--erased": erased = true; Off = true; break;
                    case "--off": Off = true; break;
                    case "--model": Model = int.Parse(Args[++i]); break;
                    case "--firmware": Firmware = Args[++i]; break;
                    case "--serial": Serial = Args[++i]; break;
                    case "--password": password = Args[++i]; break;
                    case "--account":
                        string[] a = Args[++i].Split(',');
                        Accounts.Add(new Account { Name = a[0], Password = a[1], Key = int.Parse(a[2]) });
                        given = true;
                        break;
                    case "--ch1": case "--ch2": case "--ch3":
                        Sensors[Args[i][4] - '1'] = Sensor.Parse(Args[++i]);
                        break;
                    default: throw new ArgumentException("unknown option " + Args[i]);
                }
            }
            if (!given && !erased)
            {
                Accounts.Add(new Account { Name = "Admin", Password = password, Key = 1 });
                Accounts.Add(new Account { Name = "Anna", Password = Erased, Key = 2 });
                Accounts.Add(new Account { Name = "Ben", Password = Erased, Key = 5 });
            }
            if (erased) Accounts.Clear();
            Save();
        }

        void Save()
        {
            if (StateFile == null) return;
            List<string> o = new List<string> { "--model", Model.ToString(), "--firmware", Firmware, "--serial", Serial };
            if (Accounts.Count == 0) o.Add("--erased");
            if (Off) o.Add("--off");
            foreach (Account a in Accounts) { o.Add("--account"); o.Add(a.ToString()); }
            for (int c = 0; c < 3; c++) { o.Add("--ch" + (c + 1)); o.Add(Sensors[c].ToString()); }
            File.WriteAllLines(StateFile, o.ToArray(), Latin1);
        }

        static string Error(int Code) { return "?-" + Code; }

        /// <summary>
        /// One request without its CR LF in, one reply out (null: none). Codes: 1 unknown request,
        /// 2 bad parameter, 3 no sensor, 4 wrong sensor, 6 wrong password, 7 writing not opened,
        /// 11 name too long, 20 no stored name.
        /// </summary>
        string Answer(string Request)
        {
            int h = Request.IndexOf('#');
            string cmd = h < 0 ? Request : Request.Substring(0, h);
            string[] p = h < 0 ? new string[0] : Request.Substring(h + 1).Split(',');
            int n;
            switch (cmd)
            {
                case "A.2000": return "I.200#" + Model + ".01";
                case "A.2001": return "I.21#" + Firmware;
                case "A.4001": return "I.205#" + Serial;
                case "A.4005": return "I.405#Meter " + Model + "," + Firmware;
                case "U.604": return "I.604#" + AdminPassword + "," + ((Off ? 65536 : 0) + 256 + Accounts.Count);
                case "U.605":
                    if (p.Length != 2 || !int.TryParse(p[1], out n)) return Error(2);
                    if (p[0] != AdminPassword) return Error(6);
                    if (n < 2 || n > Accounts.Count) return Error(2);
                    return "I.605#" + p[0] + "," + n + "," + Accounts[n - 1];
                case "U.603":
                    int key;
                    if (p.Length != 5 || !int.TryParse(p[1], out n) || !int.TryParse(p[4], out key)) return Error(2);
                    if (p[2].Length > 15) return Error(11);
                    Account acc = new Account { Name = p[2], Password = p[3], Key = key };
                    if (n == 1)
                    {
                        if (p[0] != AdminPassword) return Error(6);
                        Pending = new List<Account> { acc };
                        return "!";
                    }
                    if (Pending == null || n > Pending.Count + 1 || n < 2) return Error(2);
                    if (p[0] != Pending[0].Password) return Error(6);
                    Pending.RemoveRange(n - 1, Pending.Count - (n - 1));
                    Pending.Add(acc);
                    return "!";
                case "U.602":
                    if (p.Length != 2 || (p[1] != "256" && p[1] != "257")) return Error(2);
                    if (p[0] != AdminPassword) return Error(6);
                    if (Pending != null) Accounts = Pending;
                    Pending = null;
                    Off = p[1] == "256";
                    Save();
                    return "!";
                case "U.606":
                    Pending = null;
                    Writing = false;
                    return "!";
                case "A.1000": Writing = true; return "!";
                case "A.1111": Writing = false; return "!";
            }
            // sensor requests, channel first
            if (cmd != "A.2107" && cmd != "A.2207" && cmd != "A.4205" && cmd != "A.4204" && cmd != "A.4104") return Error(1);
            if (p.Length < 1 || !int.TryParse(p[0], out n) || n < 1 || n > 3) return Error(2);
            Sensor s = Sensors[n - 1];
            string name = p.Length > 1 ? Request.Substring(Request.IndexOf(',') + 1) : null;
            if (s.Silent) return null;
            if (!s.Present) return Error(3);
            if (s.Wrong) return Error(4);
            if (cmd == "A.2107") return s.Current == null ? "I.207#" + s.Type : "I.217#" + s.Current;
            if (cmd == "A.2207") return s.Original == null ? Error(20) : "I.227#" + s.Original;
            if (!Writing) return Error(7);
            if (name == null) return Error(2);
            if (name.Length > 30) return Error(11);
            if (cmd == "A.4205") s.Original = name;
            else if (cmd == "A.4204") s.Current = name;
            else s.Current = s.Original ?? name;
            Save();
            return "!";
        }

        static void Main(string[] Args)
        {
            Meter meter = new Meter(Args);
            Stream input = Console.OpenStandardInput(), output = Console.OpenStandardOutput();
            List<byte> line = new List<byte>();
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (b == '\r') continue;
                if (b != '\n') { line.Add((byte)b); continue; }
                string request = Latin1.GetString(line.ToArray());
                line.Clear();
                if (request == "") continue;
                string reply = meter.Answer(request);
                Console.Error.WriteLine(request + " -> " + reply);
                if (reply == null) continue;
                byte[] bytes = Latin1.GetBytes(reply + "\r\n");
                output.Write(bytes, 0, bytes.Length);
                output.Flush();
            }
        }
    }
}
