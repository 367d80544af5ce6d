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
        /// <summary>The user every test signs in as.</summary>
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

        private static readonly Queue<Func<Form, bool>> s_dialogHandlers = new Queue<Func<Form, bool>>();

        /// <summary>The answer given to OK/Cancel message boxes.</summary>
        public static DialogResult MessageAnswer = DialogResult.OK;

        /// <summary>
        /// Runs the body on the one UI thread that every test shares (the synchronization context
        /// that the program's tasks post to belongs to it), and waits for it.
        /// </summary>
        public static void Run(Action body)
        {
            StartUiThread();
            Messages.Clear();
            s_dialogHandlers.Clear();
            MessageAnswer = DialogResult.OK;
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            s_ui.BeginInvoke((MethodInvoker)delegate
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    foreach (Form f in new List<Form>(OpenForms())) f.Dispose();
                    done.Set();
                }
            });
            if (!done.WaitOne(TimeSpan.FromMinutes(2))) throw new TimeoutException("the forms did not finish");
            if (error != null) throw new Exception(error.Message, error);
        }

        private static Control s_ui;

        private static void StartUiThread()
        {
            if (s_ui != null) return;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                s_ui = new Control();
                s_ui.CreateControl();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 50 };
                timer.Tick += (s, e) => AnswerModal();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        /// <summary>
        /// The next modal dialog that is not a message box is handed to this action, posted to
        /// run after the check that found it, so that a message box it opens is answered too.
        /// </summary>
        public static void OnNextDialog(Action<Form> handler)
        {
            s_dialogHandlers.Enqueue(f => { f.BeginInvoke(handler, f); return true; });
        }

        /// <summary>The next modal dialogs are handed to this function until it returns true.</summary>
        public static void WhenDialog(Func<Form, bool> handler)
        {
            s_dialogHandlers.Enqueue(handler);
        }

        /// <summary>Double-clicks a row of a list as the mouse would.</summary>
        public static void DoubleClick(ListView list, int index)
        {
            list.Items[index].Selected = true;
            System.Drawing.Rectangle r = list.Items[index].Bounds;
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, r.X + 2, r.Y + 2, 0) });
        }

        /// <summary>Reads a private field of a form, such as one of its controls.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new InvalidOperationException("no field " + name);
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

        /// <summary>
        /// Answers the newest modal window: a message box is read and closed; another dialog is
        /// handed to the next handler, which is kept until it says it is done.
        /// </summary>
        private static void AnswerModal()
        {
            if (s_busy) return;
            s_busy = true;
            try
            {
                Form top = null;
                foreach (Form f in OpenForms())
                {
                    if (f.Visible && f.Modal) top = f;
                }
                if (top == null) return;
                FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(top));
                    top.DialogResult = MessageAnswer;
                }
                else if (s_dialogHandlers.Count > 0 && s_dialogHandlers.Peek()(top))
                {
                    s_dialogHandlers.Dequeue();
                }
            }
            finally { s_busy = false; }
        }
    }
}
