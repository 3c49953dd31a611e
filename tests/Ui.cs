using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DirectoryGate.Tests
{
    /// <summary>
    /// Runs the program's forms on their own UI thread. Every modal window that opens meanwhile
    /// (message boxes, dialogs) is noted as "title: text" and handed to the answer, which may fill
    /// and close it; one it leaves open is closed.
    /// </summary>
    public static class Ui
    {
        public static List<string> Run(Action action, Func<Form, bool> answer = null)
        {
            List<string> seen = new List<string>();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                HashSet<Form> handled = new HashSet<Form>();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (f.Modal && f.Visible && !f.InvokeRequired && handled.Add(f))
                        {
                            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            lock (seen) { seen.Add(f.Text + ": " + (text != null ? text.GetValue(f) : f.GetType().Name)); }
                            // Answered from the window's own loop, so that a message box that the
                            // answer opens is seen too.
                            Form g = f;
                            g.BeginInvoke((Action)(() => { if (answer == null || !answer(g)) { g.Close(); } }));
                        }
                    }
                };
                timer.Start();
                try { action(); }
                catch (Exception e) { error = e; }
                timer.Stop();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(180000), "UI thread hung: " + string.Join(" | ", seen));
            if (error != null) { throw new Exception("UI action failed; windows seen: " + string.Join(" | ", seen), error); }
            return seen;
        }

        public static T Get<T>(object target, string field)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (f != null) { return (T)f.GetValue(target); }
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(target, value);
        }

        /// <summary>Calls a form's event handler or method by name, as a click does.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Click(object form, string handler) { Call(form, handler, form, EventArgs.Empty); }
    }

    /// <summary>
    /// The stand-ins that the test command starts: the SQL Server stand-in on a fresh data file
    /// (its port in DIRECTORYGATE_SQL_PORT) and the Active Directory stand-in for "localhost".
    /// </summary>
    public static class StandIns
    {
        public const string Domain = "localhost";

        public static string Server { get { return "127.0.0.1," + (Environment.GetEnvironmentVariable("DIRECTORYGATE_SQL_PORT") ?? "1433"); } }

        public static string Logs { get { return System.IO.Path.Combine(Application.StartupPath, "Resources", "Logs"); } }

        /// <summary>
        /// Connects the program to the database as the database dialog does, and loads the messages;
        /// a pool of one connection makes any connection that a call keeps open block the next one.
        /// </summary>
        public static void Connect(int pool = 100)
        {
            System.IO.Directory.CreateDirectory(Logs);
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Application.StartupPath, "Resources", "HTML"));
            DirectoryGateDO.CStr = new System.Data.SqlClient.SqlConnectionStringBuilder { DataSource = Server, InitialCatalog = "DirectoryGate", UserID = "sa", Password = "DirectoryGate", MaxPoolSize = pool }.ConnectionString;
            HandleError.LoadErrorMsgs();
            bool known = false;
            using (var rdr = DirectoryGateDO.GetDomainsFromDB())
            {
                while (rdr.Read()) { known = known || rdr["DomainPath"].ToString().Trim() == Domain; }
            }
            if (!known) { DirectoryGateDO.WriteNewDomainToDB(Domain, true); }
        }

        /// <summary>The domain list as MainForm.InitDomainList reads it.</summary>
        public static List<string> Domains()
        {
            List<string> list = new List<string>();
            using (var rdr = DirectoryGateDO.GetDomainsFromDB())
            {
                while (rdr.Read()) { list.Add(rdr["DomainPath"].ToString().TrimEnd()); }
            }
            return list;
        }

        /// <summary>
        /// Answers the database dialog that MainForm's constructor opens: Connect with the
        /// stand-in's address and a login, or Exit.
        /// </summary>
        public static bool AnswerDatabaseDialog(Form f, bool connect)
        {
            if (!(f is DBSelectionForm)) { return false; }
            if (connect)
            {
                Ui.Get<TextBox>(f, "m_ServerTB").Text = Server;
                Ui.Get<TextBox>(f, "m_UserTB").Text = "sa";
                Ui.Get<TextBox>(f, "m_PasswordTB").Text = "DirectoryGate";
                Ui.Click(f, "m_ConnectBtn_Click");
            }
            else { Ui.Click(f, "m_ExitBtn_Click"); }
            return true;
        }
    }
}
