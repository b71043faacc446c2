/*
 * Sets up the station folder, its Config.xml and its results database, and runs the Ralsaria form
 * on its own STA thread, since WinForms controls belong to the thread that made them. Every read
 * or action on the form goes through Get or Do, which marshal onto that thread with Invoke. Field,
 * Text and Call reach private members by reflection. Run clicks Start and polls TotalCount until
 * it changes. Dispose closes the form and writes Config.xml back with the shipped settings and no
 * overrides.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Factory_tool_ralsaria;
using Mono.Data.Sqlite;

namespace Tests
{
    /// <summary>
    /// The station folder (the tests' output folder, which is also Application.StartupPath) with
    /// its settings and database, and the form running on its own thread as Program.Main runs it.
    /// </summary>
    public sealed class Station : IDisposable
    {
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Read once from the source tree four folders up and then reused, so each call's overrides
        /// start from the shipped file.
        /// </summary>
        private static string shippedConfig;
        public Ralsaria Form;
        private readonly Thread ui;

        public Station(params string[] settings)
        {
            Settings(settings);
            Exception error = null;
            // Set when the form is first shown, or when making or running it throws. The
            // constructor waits on it for up to 60 seconds.
            var ready = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                try
                {
                    Form = new Ralsaria();
                    Form.Shown += (s, e) => ready.Set();
                    Application.Run(Form);
                }
                catch (Exception ex) { error = ex; ready.Set(); }
            });
            ui.SetApartmentState(ApartmentState.STA);
            // A background thread doesn't keep the test process alive if the form never closes.
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne(60000);
            if (error != null)
                throw error;
        }

        /// <summary>Writes config\Config.xml: the shipped settings with "Name=Value" pairs over them.</summary>
        public static void Settings(params string[] pairs)
        {
            Directory.SetCurrentDirectory(Folder);
            string path = Path.Combine(Folder, "config", "Config.xml");
            if (shippedConfig == null)
                shippedConfig = File.ReadAllText(Path.Combine(Folder, "..", "..", "..", "..", "src", "Factory_tool_ralsaria", "config", "Config.xml"));
            var doc = new XmlDocument();
            doc.LoadXml(shippedConfig);
            foreach (string pair in pairs)
            {
                // The name is the text before the first '='. The value is everything after it, so
                // a value may itself contain '='.
                string name = pair.Substring(0, pair.IndexOf('='));
                // The root's first child element with that name takes the new text. If there is
                // none, the element is appended. With no pairs, the shipped settings are saved
                // unchanged.
                XmlElement node = doc.DocumentElement[name] ?? (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement(name));
                node.InnerText = pair.Substring(name.Length + 1);
            }
            doc.Save(path);
        }

        /// <summary>
        /// Puts the stand-in phone on COM port: its IMEI, the serial psn and the empty flag items.
        /// </summary>
        public static void Phone(int port, string psn)
        {
            string phone = Path.Combine(Folder, "phone");
            Directory.CreateDirectory(phone);
            // The PSN is written as its ASCII bytes in two-digit hex, for example "PSN1" becomes
            // "50 53 4E 31".
            string serial = string.Join(" ", System.Text.Encoding.ASCII.GetBytes(psn).Select(b => b.ToString("X2")));
            File.WriteAllText(Path.Combine(phone, "COM" + port + ".nv"), "550: 08 3A 15 32 54 76 98 10 52\n2497: " + serial + "\n2499: 00\n6853: 00\n");
            Environment.SetEnvironmentVariable("QMSL_PHONE_DIR", phone);
            // Clearing QMSL_PHONE_PORT later leaves the phone unreachable, as the second run in
            // RunTests shows.
            Environment.SetEnvironmentVariable("QMSL_PHONE_PORT", port.ToString());
        }

        /// <summary>A new database\Results.mdb from the shipped schema, holding rows empty results.</summary>
        public static void NewDatabase(int rows = 0)
        {
            string path = Path.Combine(Folder, "database", "Results.mdb");
            // File.Delete does nothing when the file is absent, so a first run needs no check.
            File.Delete(path);
            using (var db = new SqliteConnection("Data Source=" + path))
            {
                db.Open();
                new SqliteCommand(File.ReadAllText(Path.Combine(Folder, "database", "Results.sql")), db).ExecuteNonQuery();
                for (int i = 0; i < rows; i++)
                    new SqliteCommand("insert into TestResults (TestName) values ('old')", db).ExecuteNonQuery();
            }
        }

        public static long Count(string where)
        {
            using (var db = new SqliteConnection("Data Source=" + Path.Combine(Folder, "database", "Results.mdb")))
            {
                db.Open();
                // The condition is pasted into the SQL text as given, so callers quote string
                // values themselves.
                return (long)new SqliteCommand("select count(*) from TestResults where " + where, db).ExecuteScalar();
            }
        }

        /// <summary>The result grid's rows: item, result, low limit, high limit, status, unit.</summary>
        public string[][] Rows()
        {
            var grid = (ListView)Field("DisplayTestResult");
            return Get(() => grid.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());
        }

        public T Get<T>(Func<T> read)
        {
            // Invoke runs read on the form's thread and blocks until it returns. An exception
            // thrown there comes back to the caller.
            return (T)Form.Invoke(read);
        }

        public void Do(Action action)
        {
            Form.Invoke(action);
        }

        public object Field(string name)
        {
            // An unknown name makes GetField return null, and GetValue then throws.
            return typeof(Ralsaria).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);
        }

        public string Text(string control)
        {
            return Get(() => ((Control)Field(control)).Text);
        }

        public object Call(string method, params object[] args)
        {
            return Get(() => typeof(Ralsaria).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Form, args));
        }

        /// <summary>
        /// Clicks Start and waits until the run's counters change. Runs start a second apart, as
        /// their log files are named by the second they end in.
        /// </summary>
        public void Run(int seconds = 120)
        {
            Thread.Sleep(1000);
            // TotalCount is read before the click, so any change afterwards means this run has
            // been counted.
            string before = Text("TotalCount");
            Do(() => ((Button)Field("Start")).PerformClick());
            WaitFor(() => Text("TotalCount") != before, seconds);
        }

        public void WaitFor(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("The station did not get there; its log:\n" + Text("ShowDebugMessage"));
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            // Closing may throw if the form thread has already ended. That is ignored, so the
            // settings still get reset.
            try { Do(() => Form.Close()); } catch (Exception) { }
            ui.Join(10000);
            // With no pairs, Settings saves the shipped Config.xml, so the next Station starts
            // from the plain settings.
            Settings();
        }
    }
}
