using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using ALNOVIK.TService.AppCode.DAO;
using MySqlConnector;
using NUnit.Framework;

namespace RaldeRa.Tests
{
    /// <summary>
    /// Runs once: the run folder is the test folder, the SQL scripts are loaded, the database is
    /// the one of Config/db.cfg (tools/db.sh made it).
    /// </summary>
    [SetUpFixture]
    public class TestSetup
    {
        [OneTimeSetUp]
        public void Init()
        {
            FunctionParam.AppPath = TestContext.CurrentContext.TestDirectory;
            Environment.CurrentDirectory = FunctionParam.AppPath;
            ALNOVIK.AppCommons.SQLScript.InitialSqlScript();
            ExecuteData.Reload();
        }
    }

    /// <summary>The private members the tests reach, and a pause that keeps the windows working.</summary>
    public static class Reflect
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, Any).GetValue(o);
        }

        public static T Field<T>(object o, string name)
        {
            return (T)Field(o, name);
        }

        public static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        public static void Pump(int ms)
        {
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }

    public static class TestDb
    {
        static string Connection()
        {
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder();
            string cfg = ExecuteData.DbConfig;
            b.Server = ALNOVIK.AppCommons.Common.QCommon.ReadSetting(cfg, "dbserver");
            b.Port = uint.Parse(ALNOVIK.AppCommons.Common.QCommon.ReadSetting(cfg, "dbport"));
            b.Database = ALNOVIK.AppCommons.Common.QCommon.ReadSetting(cfg, "dbname");
            b.UserID = ALNOVIK.AppCommons.Common.QCommon.ReadSetting(cfg, "dbuser");
            b.Password = ALNOVIK.AppCommons.Common.QCommon.ReadSetting(cfg, "dbpass");
            b.AllowUserVariables = true;
            return b.ConnectionString;
        }

        /// <summary>Loads the schema and its seed again.</summary>
        public static void Reset()
        {
            string dir = TestContext.CurrentContext.TestDirectory;
            while (!File.Exists(Path.Combine(dir, "src", "Database", "schema.sql")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            Exec(File.ReadAllText(Path.Combine(dir, "src", "Database", "schema.sql")));
        }

        public static int Exec(string sql)
        {
            using (MySqlConnection c = new MySqlConnection(Connection()))
            {
                c.Open();
                return new MySqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        /// <summary>The first value of a query, as text ("" for none).</summary>
        public static string Scalar(string sql)
        {
            using (MySqlConnection c = new MySqlConnection(Connection()))
            {
                c.Open();
                object v = new MySqlCommand(sql, c).ExecuteScalar();
                return v == null || v is DBNull ? "" : v.ToString();
            }
        }
    }

    /// <summary>
    /// Answers the windows a piece of code opens: each newly shown form is handed to the next
    /// handler; with none left it is closed with Cancel. Every form seen is recorded.
    /// </summary>
    public static class Ui
    {
        public static string MessageText(Form f)
        {
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : (string)field.GetValue(f);
        }

        /// <summary>A message box's text, or another form's type name.</summary>
        public static string Describe(Form f)
        {
            return MessageText(f) ?? f.GetType().Name;
        }

        public static Action<Form> Answer(DialogResult result)
        {
            return f => f.DialogResult = result;
        }

        public static List<string> Run(Action action, params Action<Form>[] handlers)
        {
            List<string> seen = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> known = new HashSet<Form>(before);
            DateTime deadline = DateTime.Now.AddSeconds(60);
            Queue<Action<Form>> queue = new Queue<Action<Form>>(handlers);
            Exception failure = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (DateTime.Now > deadline)
                {
                    // Whatever still waits on a window after a minute is closed, so a test fails
                    // instead of hanging.
                    failure = failure ?? new TimeoutException("windows left open: " + string.Join(", ", seen));
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).ToList())
                    {
                        f.Close();
                    }
                    return;
                }
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || known.Contains(f))
                    {
                        continue;
                    }
                    known.Add(f);
                    seen.Add(Describe(f));
                    Action<Form> handler = queue.Count > 0 ? queue.Dequeue() : Answer(DialogResult.Cancel);
                    Form form = f;
                    // Posted, not run in the tick: Mono fires no tick while one runs, so a handler
                    // that opens another dialog would wait for it forever.
                    form.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            handler(form);
                        }
                        catch (Exception ex)
                        {
                            // A failed check inside a handler must not leave its dialog open.
                            failure = failure ?? ex;
                            form.Close();
                        }
                    }));
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
                // A window that called Application.Exit leaves a quit pending on Mono, which would
                // end the next test's first dialog unseen.
                Application.DoEvents();
            }
            if (failure != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            }
            return seen;
        }
    }
}
