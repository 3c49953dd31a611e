/*
 * Drives the program's start-up, its main window and its pages through Ui.Run, which runs each
 * action on its own STA thread, records every modal window it sees as "title: text" and passes
 * each one to an answer callback. Most tests answer the database dialog that MainForm's
 * constructor opens through StandIns.AnswerDatabaseDialog, choosing Connect or Exit. They then
 * call click handlers by name with Ui.Click and read private fields with Ui.Get. StandIns.Connect
 * sets DirectoryGateDO.CStr and loads the messages directly, so a test that changes the connection
 * string or the pool size restores it before it ends. All tests share one database and one log
 * folder, and the assembly runs them one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DirectoryGate.Tests
{
    /// <summary>The program's start, its main window's own jobs and its database.</summary>
    public class ProgramTests
    {
        [Fact]
        public void StartConnectsToTheDatabaseAndOpensTheMainWindow()
        {
            // main is assigned inside the UI-thread action, so the asserts can read it after Run
            // has joined that thread.
            MainForm main = null;
            // Passing true fills in the server, user and password and presses Connect; the dialog
            // is recorded by its type name because it has no msgbox_text field.
            var seen = Ui.Run(() => { main = new MainForm(); }, f => StandIns.AnswerDatabaseDialog(f, true));
            Assert.Equal(new[] { "DirectoryGate Database Selection Form: DBSelectionForm" }, seen);
            // Read by reflection: after a successful Connect it must be true, while the Exit path
            // in the next test leaves it false.
            Assert.True(Ui.Get<bool>(main, "m_MFExist"));
            Assert.Equal(8, main.Controls.OfType<Button>().Count());
            // The domain list that the constructor loads from the database must contain
            // StandIns.Domain.
            Assert.Contains(StandIns.Domain, Ui.Get<System.Collections.Generic.List<string>>(main, "m_DomainsList"));
        }

        [Fact]
        public void WrongServerKeepsTheDatabaseDialogOpen()
        {
            // triedWrong limits the bad address to the first dialog; any later modal window gets
            // false and is closed by Ui.Run.
            bool triedWrong = false;
            MainForm main = null;
            var seen = Ui.Run(() => { main = new MainForm(); }, f =>
            {
                if (f is DBSelectionForm && !triedWrong)
                {
                    triedWrong = true;
                    // Port 1 on the loopback address, where the connect attempt must fail and
                    // raise the error message asserted after Run.
                    Ui.Get<TextBox>(f, "m_ServerTB").Text = "127.0.0.1,1";
                    Ui.Get<TextBox>(f, "m_UserTB").Text = "sa";
                    Ui.Click(f, "m_ConnectBtn_Click");
                    // After the failed connect the dialog must still be visible; Exit is then
                    // pressed to end it.
                    Assert.True(f.Visible);
                    Ui.Click(f, "m_ExitBtn_Click");
                    // Returning true tells Ui.Run that the form was handled, so Ui.Run does not
                    // close it.
                    return true;
                }
                return false;
            });
            Assert.Contains(seen, s => s.StartsWith("ERROR: Can not connect to the database DirectoryGate on 127.0.0.1,1"));
            // Leaving through Exit keeps m_MFExist false.
            Assert.False(Ui.Get<bool>(main, "m_MFExist"));
        }

        [Fact]
        public void MessageBoxShowsTheSeededTextAndTitle()
        {
            StandIns.Connect();
            // All three calls run on one UI thread, so seen holds their message boxes in call
            // order: 1001, then 2002, then 4242.
            var seen = Ui.Run(() => { HandleError.ShowError(1001); HandleError.ShowError(2002); HandleError.ShowError(4242); });
            Assert.StartsWith("ERROR: ERROR CODE 1001 - ", seen[0]);
            Assert.StartsWith("INFORMATION: INFORMATIONAL CODE 2002 - ", seen[1]);
            // The text after the code prefix must not be empty.
            Assert.True(seen[0].Length > "ERROR: ERROR CODE 1001 - ".Length);
            // An unknown number shows the last loaded text, with no title.
            Assert.Equal(": The account option could not be changed in the directory.", seen[2]);
            // With no list loaded, every number tells that the list could not be loaded.
            DirectoryGateDO.CStr = "Data Source=127.0.0.1,1";
            // With CStr pointing at port 1, LoadErrorMsgs fails and shows code 9999 itself, and
            // ShowError(1001) then shows the same 9999 text, so two identical boxes are expected.
            seen = Ui.Run(() => { HandleError.LoadErrorMsgs(); HandleError.ShowError(1001); });
            // The working connection is restored before the assert, so a failed assert does not
            // leave later tests on the bad server.
            StandIns.Connect();
            Assert.Equal(new[] { "ERROR: ERROR CODE 9999 - Can Not Load Errors List!", "ERROR: ERROR CODE 9999 - Can Not Load Errors List!" }, seen);
        }

        [Fact]
        public void PagesGiveBackTheirDatabaseConnections()
        {
            // With a pool of one, a reader or connection that a page leaves open blocks the next
            // database call.
            StandIns.Connect(1);
            // The list is read once, before the UI thread starts, and ManageDomainsForm receives
            // it by reference.
            var domains = StandIns.Domains();
            // The finally restores the default pool of 100 even if an assert fails.
            try
            {
                Ui.Run(() =>
                {
                    MainForm main = new MainForm();
                    // Two passes: a connection held from the first pass would make the second pass
                    // wait on the one-connection pool until Ui.Run's 180-second join assert fails.
                    for (int i = 0; i < 2; i++)
                    {
                        Assert.True(DirectoryGateDO.CheckDBConnection());
                        HandleError.LoadErrorMsgs();
                        Ui.Call(main, "InitDomainList");
                        var query = QueryForm.CreateInstance(main, domains);
                        Ui.Get<ComboBox>(query, "m_DomainCmbBox").SelectedItem = StandIns.Domain;
                        Ui.Click(query, "m_ExitBtn_Click");
                        var edit = ManageDomainsForm.CreateInstance(main, ref domains);
                        Ui.Get<RadioButton>(edit, "m_EditDomainRB").Checked = true;
                        Ui.Click(edit, "m_ExitBtn_Click");
                        var chosen = new System.Collections.Specialized.StringCollection();
                        // Only construction and disposal run here, which is enough to exercise
                        // whatever database reads the constructors make.
                        new FieldsSelectionForm(ref chosen, StandIns.Domain).Dispose();
                        new FieldsRetrieverForm(main, domains).Dispose();
                        // The update pages take the submenu, not the main window, as their owner
                        // argument.
                        var sub = UpdateSubMenu.CreateInstance(main, domains);
                        var update = UpdateUserDetailsForm.CreateInstance(sub, domains);
                        Ui.Get<ComboBox>(update, "m_DomainCmbBox").SelectedItem = StandIns.Domain;
                        Ui.Click(update, "m_ExitBtn_Click");
                        Ui.Click(ManageAccountOptions.CreateInstance(sub, domains), "m_CancelBtn_Click");
                        Ui.Click(ManageGroupsMembersForm.CreateInstance(sub, domains), "m_CancelBtn_Click");
                        Ui.Click(sub, "m_ExitBtn_Click");
                        // The older database class, on the same database.
                        var old = new SPFunctions();
                        // m_CStr is a non-public instance property, so it is set by reflection to
                        // the current connection string.
                        typeof(SPFunctions).GetProperty("m_CStr", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(old, DirectoryGateDO.CStr);
                        // Each reader is closed at once, so its pooled connection is released
                        // before the next call.
                        old.GetDomainsFromDB().Close();
                        old.GetErrorsFromDB().Close();
                        old.GetAllPropertiesFromDB(StandIns.Domain).Close();
                        old.GetDatesPropertiesFromDB().Close();
                        old.GetUnformatedDatesPropertiesFromDB().Close();
                        old.GetDefaultDomain().Close();
                    }
                }, f => StandIns.AnswerDatabaseDialog(f, false));
            }
            finally { StandIns.Connect(); }
        }

        [Fact]
        public void DomainsPageAddsDomainsAndMovesTheDefault()
        {
            StandIns.Connect();
            MainForm main = null;
            // A random eight-hex-digit prefix keeps each run's domain names unique in the shared
            // database; b is a with one more leading "b".
            string a = "a" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".example.com";
            string b = "b" + a;
            var seen = Ui.Run(() =>
            {
                main = new MainForm();
                Ui.Click(main, "m_EditDomLstBtn_Click");
            }, f =>
            {
                if (StandIns.AnswerDatabaseDialog(f, true)) { return true; }
                if (!(f is ManageDomainsForm)) { return false; }
                // Confirm is pressed first with an empty path, which must raise error 1009,
                // asserted after Run.
                Ui.Click(f, "m_Confirm_Click");
                Ui.Get<TextBox>(f, "m_DomainPathTB").Text = a;
                Ui.Click(f, "m_Confirm_Click");
                Ui.Get<TextBox>(f, "m_DomainPathTB").Text = b;
                // b is added as the default domain.
                Ui.Get<CheckBox>(f, "m_DefDomCB").Checked = true;
                Ui.Click(f, "m_Confirm_Click");
                Ui.Get<RadioButton>(f, "m_EditDomainRB").Checked = true;
                ComboBox domains = Ui.Get<ComboBox>(f, "m_DomainCmbBox");
                // In edit mode the combo box preselects the current default, b.
                Assert.Equal(b, domains.SelectedItem);
                domains.SelectedItem = a;
                // Making a the default must take the flag off b, so only one default row remains,
                // as checked below.
                Ui.Get<CheckBox>(f, "m_DefDomCB").Checked = true;
                Ui.Click(f, "m_Confirm_Click");
                Ui.Click(f, "m_ExitBtn_Click");
                return true;
            });
            Assert.Contains(seen, s => s.StartsWith("ERROR: ERROR CODE 1009 - "));
            Assert.Contains(a, StandIns.Domains());
            Assert.Contains(b, StandIns.Domains());
            using (var rdr = DirectoryGateDO.GetDefaultDomain())
            {
                Assert.True(rdr.Read());
                Assert.Equal(a, rdr["DomainPath"].ToString().Trim());
                // A second Read returning false shows that exactly one domain is marked as
                // default.
                Assert.False(rdr.Read());
            }
            // Every page's domain list shows both, with the default preselected.
            Ui.Run(() =>
            {
                // QueryForm must preselect the new default, a.
                var query = QueryForm.CreateInstance(main, StandIns.Domains());
                Assert.Equal(a, Ui.Get<ComboBox>(query, "m_DomainCmbBox").SelectedItem);
                Ui.Click(query, "m_ExitBtn_Click");
            });
            // Makes StandIns.Domain the default again, so later tests find it as the default.
            DirectoryGateDO.ChangeDomainDefaultStatus(StandIns.Domain, true);
        }

        [Fact]
        public void PagesClosedWithTheWindowButtonOpenAgain()
        {
            var seen = Ui.Run(() =>
            {
                MainForm main = new MainForm();
                main.Show();
                for (int i = 0; i < 2; i++)
                {
                    Ui.Click(main, "m_EditDomLstBtn_Click");
                    Ui.Click(main, "m_QueryFormBtn_Click");
                    Ui.Click(main, "m_UpdateFormBtn_Click");
                    // The submenu opened by the update button is found among the open forms by its
                    // owner.
                    UpdateSubMenu sub = Application.OpenForms.OfType<UpdateSubMenu>().Single(f => f.Owner == main);
                    Ui.Click(sub, "m_UpdateUserBtn_Click");
                    Ui.Click(sub, "m_MngGrpMmbrsBtn_Click");
                    Ui.Click(sub, "m_MngAcntCntrlBtn_Click");
                    var pages = Application.OpenForms.Cast<Form>().Where(f => f.Owner == main || f.Owner == sub).ToList();
                    // The domains page opens as a modal dialog that Ui.Run closes, so it is not
                    // counted; the visible pages are the query page, the submenu and the submenu's
                    // three pages.
                    Assert.Equal(5, pages.Count(f => f.Visible));
                    // Each page is closed as its window's close button does.
                    pages.ForEach(f => f.Close());
                }
                main.Close();
            }, f => StandIns.AnswerDatabaseDialog(f, true));
            // The domains page shows as a modal window on both passes, so it opens again after
            // being closed.
            Assert.Equal(2, seen.Count(s => s.EndsWith(": ManageDomainsForm")));
        }

        [Fact]
        public void CleanOldLogsDeletesLogsUpToThePickedDate()
        {
            // Random names keep these files apart from other logs in the same folder.
            string oldLog = Path.Combine(StandIns.Logs, "Old_" + Guid.NewGuid() + ".txt");
            string newLog = Path.Combine(StandIns.Logs, "New_" + Guid.NewGuid() + ".txt");
            Directory.CreateDirectory(StandIns.Logs);
            File.WriteAllText(oldLog, "old");
            File.WriteAllText(newLog, "new");
            // The old log is dated before the 2021-01-01 cut-off picked below; the new log keeps
            // its current write time and must survive.
            File.SetLastWriteTime(oldLog, new DateTime(2020, 1, 1));
            Ui.Run(() =>
            {
                MainForm main = new MainForm();
                Ui.Click(main, "m_CleanLogs_Click");
            }, f =>
            {
                if (StandIns.AnswerDatabaseDialog(f, true)) { return true; }
                if (!(f is DeleteLogsForm)) { return false; }
                Ui.Get<DateTimePicker>(f, "m_DateTimePicker").Value = new DateTime(2021, 1, 1);
                Ui.Click(f, "m_Confirm_Click");
                // Returning false lets Ui.Run close the dialog if Confirm left it open.
                return false;
            });
            Assert.False(File.Exists(oldLog));
            Assert.True(File.Exists(newLog));
        }

        [Fact]
        public void AboutOpensAndOkClosesIt()
        {
            string text = null;
            Ui.Run(() =>
            {
                MainForm main = new MainForm();
                Ui.Click(main, "m_AboutBtn_Click");
            }, f =>
            {
                // Even after Exit in the database dialog the constructor returns, and the About
                // handler is then called on the form.
                if (StandIns.AnswerDatabaseDialog(f, false)) { return true; }
                if (!(f is AboutBox)) { return false; }
                // Label texts are joined with "|", so the assert checks the first two labels in
                // order.
                text = string.Join("|", f.Controls.OfType<Label>().Select(l => l.Text));
                Ui.Click(f, "m_OKBtn_Click");
                Assert.False(f.Visible);
                return true;
            });
            Assert.StartsWith("DirectoryGate|Version 1.0.0", text);
        }

        [Fact]
        public void ExitWritesTheApplicationErrorsToTheLog()
        {
            Directory.CreateDirectory(StandIns.Logs);
            string marker = "error " + Guid.NewGuid();
            Ui.Run(() =>
            {
                MainForm main = new MainForm();
                main.Show();
                // Two entries are queued; the random marker identifies this run's entry in any
                // ApplicationLog file.
                HandleError.InsertErrorToAppErrorList("TEST");
                HandleError.InsertErrorToAppErrorList(marker);
                Ui.Click(main, "m_ExitBtn_Click");
                // Exit may either dispose the window or only hide it; both pass.
                Assert.True(main.IsDisposed || !main.Visible);
            }, f => StandIns.AnswerDatabaseDialog(f, false));
            Assert.Contains(Directory.GetFiles(StandIns.Logs, "ApplicationLog_*.txt"), p => File.ReadAllText(p).Contains(marker));
        }
    }
}
