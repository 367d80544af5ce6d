using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin.Tests
{
    /// <summary>
    /// A signed-in user's folder in a temporary directory: the template beside it, as beside the
    /// program, and the user's database made from it by the program's own Current.ExecuteSql.
    /// </summary>
    public static class TestEnv
    {
        /// <summary>Current caches the USID on first read, so every test signs in as this user.</summary>
        public const string USID = "TESTUSER01";

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "kabao-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MELLANIA.KaBaoWin.ldt"), dir + "MELLANIA.KaBaoWin.ldt");
            Current.Init(dir);
            Current.UserInfo = new UserAccount() { USID = USID, UserName = "demo" };
            return dir;
        }

        public static DatabaseEngine NewUserDb()
        {
            string dir = NewFolder();
            Directory.CreateDirectory(dir + "data");
            DatabaseEngine engine = Current.CreateDataBase();
            Assert(Current.ExecuteSql(engine, File.ReadAllText(Current.GetDBModelPath())), "template applied");
            LoadCaches(engine);
            return engine;
        }

        public static void LoadCaches(DatabaseEngine engine)
        {
            Current.LoadKD001List(engine);
            Current.LoadKD002List(engine);
            Current.LoadKD003List(engine);
            Current.LoadKD004List(engine);
            Current.LoadKD006List(engine);
            Current.LoadKD007List(engine);
        }

        private static void Assert(bool ok, string what)
        {
            if (!ok) throw new InvalidOperationException("failed: " + what);
        }
    }

    /// <summary>
    /// Runs a test's forms on one STA thread, and answers the modal message boxes and dialogs
    /// they open, so that nothing waits for a person.
    /// </summary>
    public static class Ui
    {
        /// <summary>Texts of the message boxes answered so far.</summary>
        public static readonly List<string> Messages = new List<string>();

        private static readonly Queue<Action<Form>> s_dialogHandlers = new Queue<Action<Form>>();

        /// <summary>The answer given to OK/Cancel message boxes.</summary>
        public static DialogResult MessageAnswer = DialogResult.OK;

        public static void Run(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 50 };
                timer.Tick += (s, e) => AnswerModal();
                timer.Start();
                try { body(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    timer.Stop();
                    foreach (Form f in new List<Form>(OpenForms())) f.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            Messages.Clear();
            s_dialogHandlers.Clear();
            MessageAnswer = DialogResult.OK;
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(2))) throw new TimeoutException("the forms did not finish");
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>The next modal dialog that is not a message box is handed to this action.</summary>
        public static void OnNextDialog(Action<Form> handler)
        {
            s_dialogHandlers.Enqueue(handler);
        }

        /// <summary>Lets the forms handle what is waiting for them.</summary>
        public static void Pump(int ms = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            Control[] found = parent.Controls.Find(name, true);
            if (found.Length == 0) throw new InvalidOperationException("no control " + name);
            return (T)found[0];
        }

        private static List<Form> OpenForms()
        {
            List<Form> list = new List<Form>();
            foreach (Form f in Application.OpenForms) list.Add(f);
            return list;
        }

        private static bool s_busy;

        private static readonly HashSet<Form> s_answered = new HashSet<Form>();

        private static void AnswerModal()
        {
            if (s_busy) return;
            s_busy = true;
            try
            {
                foreach (Form f in OpenForms())
                {
                    if (!f.Visible || !f.Modal) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(f));
                        f.DialogResult = MessageAnswer;
                    }
                    else if (s_dialogHandlers.Count > 0 && !s_answered.Contains(f))
                    {
                        s_answered.Add(f);
                        s_dialogHandlers.Dequeue()(f);
                    }
                }
            }
            finally { s_busy = false; }
        }
    }
}
