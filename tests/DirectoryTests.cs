/*
 * Drives ActiveDirectoryDO's account and group jobs, and several pages, against the directory at
 * Root, then checks the outcome by searching that same directory. Read fetches one attribute of
 * the account with a given sAMAccountName, and CanBind and Control are built on it. The strings
 * the page tests get back are passed to Codes, which reduces each one to a message number or a
 * window type so the order of messages can be compared. The constructor calls StandIns.Connect
 * before every test. The tests change shared accounts such as dana, yossi and Marketing, so their
 * expectations rest on the state the directory holds when each test starts.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using AD = ActiveDirectoryDO.ActiveDirectoryDO;

namespace DirectoryGate.Tests
{
    /// <summary>The directory jobs, through ActiveDirectoryDO against the Active Directory stand-in.</summary>
    public class DirectoryTests
    {
        /// <summary>
        /// Server and base DN for every search in this class and for the bind in CanBind.
        /// </summary>
        const string Root = "LDAP://localhost/DC=localhost";

        /// <summary>An attribute's values as the directory holds them now.</summary>
        public static List<string> Read(string sam, string attribute)
        {
            // Only the requested attribute is loaded. A null result means no account has that
            // sAMAccountName, which the delete test uses to prove an account is gone.
            var searcher = new DirectorySearcher(new DirectoryEntry(Root), "(sAMAccountName=" + sam + ")", new[] { attribute });
            SearchResult result = searcher.FindOne();
            if (result == null) { return null; }
            var values = result.Properties[attribute];
            return values == null ? new List<string>() : values.Cast<object>().Select(v => v.ToString()).ToList();
        }

        /// <summary>
        /// Builds the List&lt;string&gt; arguments the ActiveDirectoryDO jobs take, e.g. L("dana",
        /// "rina").
        /// </summary>
        static List<string> L(params string[] items) { return items.ToList(); }

        static bool CanBind(string sam, string password)
        {
            // The account must exist: for an unknown name Read gives null, and indexing it throws
            // outside the try, so the test fails instead of getting false.
            string dn = Read(sam, "distinguishedName")[0];
            // A simple bind with the account's DN as the user name. DirectoryEntry binds only when
            // it is used, so FindOne is what tests the password, and any exception there counts as
            // a refused bind.
            try { new DirectorySearcher(new DirectoryEntry(Root, dn, password, AuthenticationTypes.None), "(sAMAccountName=" + sam + ")").FindOne(); return true; }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// The account's userAccountControl bits; callers mask the flags they check, so other bits
        /// do not matter.
        /// </summary>
        static int Control(string sam) { return int.Parse(Read(sam, "userAccountControl")[0]); }

        public DirectoryTests() { StandIns.Connect(); }

        [Fact]
        public void FieldsRetrieverWritesTheUsersAttributeNames()
        {
            bool success = false;
            // dana exists, so the job must report success, and the names read back from the
            // database below must include three of dana's attributes.
            Ui.Run(() => AD.RetrieveActiveDirectoryUserFields(StandIns.Domain, L("dana"), ref success));
            Assert.True(success);
            var fields = new List<string>();
            using (var rdr = DirectoryGateDO.GetAllPropertiesFromDB(StandIns.Domain))
            {
                while (rdr.Read()) { fields.Add(rdr["PropertyName"].ToString()); }
            }
            Assert.Contains("sAMAccountName", fields);
            Assert.Contains("whenCreated", fields);
            Assert.Contains("mail", fields);

            success = false;
            // An unknown account leaves success false and must give exactly one message, with code
            // 1007; Single fails the test if there are more.
            var seen = Ui.Run(() => AD.RetrieveActiveDirectoryUserFields(StandIns.Domain, L("nobody"), ref success));
            Assert.False(success);
            Assert.StartsWith("ERROR: ERROR CODE 1007 - ", seen.Single());
        }

        [Fact]
        public void FieldsRetrieverPageNeedsAName()
        {
            var seen = Ui.Run(() =>
            {
                var form = new FieldsRetrieverForm(new Form(), StandIns.Domains());
                // Executing before any name is entered must give message 1020 and nothing else, as
                // the assertion after the run demands.
                Ui.Click(form, "m_ExecuteBtn_Click");
                // Picking the domain with the arrow keys keeps it.
                ComboBox domains = Ui.Get<ComboBox>(form, "m_DomainCmbBox");
                domains.SelectedItem = StandIns.Domain;
                Ui.Call(form, "m_DomainCmbBox_KeyUp", domains, new KeyEventArgs(Keys.Down));
                Assert.Equal(StandIns.Domain, domains.SelectedItem);
            });
            Assert.Equal(new[] { "1020" }, Codes(seen));
        }

        [Fact]
        public void GroupMembersAddRemoveAndSet()
        {
            // Marketing is expected to start with no members, so adding two gives a count of 2.
            AD.AddMembers(StandIns.Domain, L("Marketing"), L("yossi", "avi"));
            Assert.Equal(2, Read("Marketing", "member").Count);
            // memberOf is matched by prefix, ignoring case, because the test does not fix the
            // casing or the rest of the group's DN.
            Assert.Contains(Read("yossi", "memberOf"), g => g.StartsWith("cn=Marketing", StringComparison.OrdinalIgnoreCase));
            AD.RemoveMembers(StandIns.Domain, L("Marketing"), L("yossi"));
            Assert.Single(Read("Marketing", "member"));
            Assert.DoesNotContain(Read("yossi", "memberOf"), g => g.StartsWith("cn=Marketing", StringComparison.OrdinalIgnoreCase));
            // Removing one that is not a member is recorded, not fatal.
            int errors = HandleError.GetGrpMmbrsComponenetErrorList.Count;
            AD.RemoveMembers(StandIns.Domain, L("Marketing"), L("yossi"));
            // The second removal of yossi, who is no longer a member, must add exactly two entries
            // to the error list.
            Assert.Equal(errors + 2, HandleError.GetGrpMmbrsComponenetErrorList.Count);
            // After the removal above only avi is left. Removing all members and then adding yossi
            // leaves exactly one member, which shows RemoveAllMembers also took avi out.
            AD.RemoveAllMembers(StandIns.Domain, L("Marketing"), L("yossi"));
            AD.AddMembers(StandIns.Domain, L("Marketing"), L("yossi"));
            Assert.Single(Read("Marketing", "member"));
            Assert.Contains(Read("yossi", "memberOf"), g => g.StartsWith("cn=Marketing", StringComparison.OrdinalIgnoreCase));
        }

        [Fact]
        public void GroupMembersPageCancelAndNoMatch()
        {
            Form menu = null;
            var seen = Ui.Run(() =>
            {
                var main = new MainForm();
                var sub = UpdateSubMenu.CreateInstance(main, StandIns.Domains());
                var form = ManageGroupsMembersForm.CreateInstance(sub, StandIns.Domains());
                // The first start adds dana to Sales; the second uses zzz, which matches no
                // account.
                Ui.Get<RadioButton>(form, "m_AddToGrpsRB").Checked = true;
                Ui.Get<TextBox>(form, "m_ObjctsTB").Text = "dana";
                Ui.Get<TextBox>(form, "m_GrpsTB").Text = "Sales";
                Ui.Click(form, "m_StartBtn_Click");
                Ui.Get<RadioButton>(form, "m_AddToGrpsRB").Checked = true;
                Ui.Get<TextBox>(form, "m_ObjctsTB").Text = "zzz";
                Ui.Get<TextBox>(form, "m_GrpsTB").Text = "Sales";
                Ui.Click(form, "m_StartBtn_Click");
                Ui.Click(form, "m_CancelBtn_Click");
                Ui.Click(sub, "m_ExitBtn_Click");
            }, f => StandIns.AnswerDatabaseDialog(f, false));
            // Closing the page writes what went wrong to its log.
            string log = new System.IO.DirectoryInfo(StandIns.Logs).GetFiles("ComponentGroupsMembersLog_*.txt").OrderBy(f => f.LastWriteTime).Last().FullName;
            Assert.Contains("1023", System.IO.File.ReadAllText(log));
            // The confirmation list is closed without confirming: 1027, and nothing changes.
            Assert.Equal(new[] { "ObjectsPresentationForm", "ObjectsPresentationForm", "1027" }, Codes(seen).Take(3));
            Assert.DoesNotContain(Read("dana", "memberOf"), g => g.StartsWith("cn=Sales", StringComparison.OrdinalIgnoreCase));
            Assert.Equal(new[] { "1023", "1027" }, Codes(seen).Skip(3));
        }

        /// <summary>The message numbers (or window types) in the order they were shown.</summary>
        public static IEnumerable<string> Codes(List<string> seen)
        {
            // Messages mentioning Database Selection are dropped. Text containing "CODE " gives
            // the word after it, so "ERROR: ERROR CODE 1007 - ..." gives "1007". Any other text
            // gives its last word, so a string ending in ObjectsPresentationForm gives that name.
            return seen.Where(s => !s.Contains("Database Selection")).Select(s => s.Contains("CODE ") ? s.Split(new[] { "CODE " }, StringSplitOptions.None)[1].Split(' ')[0] : s.Split(' ').Last());
        }

        [Fact]
        public void DeletePageDeletesOnlyTheConfirmedAccount()
        {
            bool confirm = false;
            // Answers the database dialog first. Of the other windows, only the confirmation list
            // is handled, by confirming or exiting according to the value confirm holds at that
            // moment.
            Func<Form, bool> answer = f =>
            {
                if (StandIns.AnswerDatabaseDialog(f, false)) { return true; }
                if (!(f is ObjectsPresentationForm)) { return false; }
                Ui.Click(f, confirm ? "m_ConfirmLstBtn_Click" : "m_ExitBtn_Click");
                return true;
            };
            DeleteObjectsForm form = null;
            var seen = Ui.Run(() =>
            {
                var main = new MainForm();
                Ui.Set(main, "m_DomainsList", StandIns.Domains());
                Ui.Click(main, "m_DeleteFormBtn_Click");
                // CreateInstance gets null for its domain list, yet the combo box is expected to
                // hold StandIns.Domain, whose list was set on main just above.
                form = DeleteObjectsForm.CreateInstance(main, null);
                Assert.Equal(StandIns.Domain, Ui.Get<ComboBox>(form, "m_DomainCmbBox").SelectedItem);
                // Starting with no account named gives 1026.
                Ui.Click(form, "m_StartBtn_Click");
                Ui.Get<TextBox>(form, "m_ObjctsTB").Text = "tal";
                // confirm is still false, so tal's confirmation list is exited: this gives 1027,
                // and tal remains.
                Ui.Click(form, "m_StartBtn_Click");
                // Set before the next start, so noa's list is confirmed and noa is deleted, with
                // no further code shown.
                confirm = true;
                Ui.Get<TextBox>(form, "m_ObjctsTB").Text = "noa";
                Ui.Click(form, "m_StartBtn_Click");
                Ui.Click(form, "m_ExitBtn_Click");
                // Exiting the page must clear main's m_DFExist.
                Assert.False(Ui.Get<bool>(main, "m_DFExist"));
            }, answer);
            Assert.Equal(new[] { "1026", "ObjectsPresentationForm", "1027", "ObjectsPresentationForm" }, Codes(seen));
            Assert.Null(Read("noa", "cn"));
            Assert.NotNull(Read("tal", "cn"));
        }

        [Fact]
        public void DisableThenEnableKeepsTheOtherFlags()
        {
            AD.EnableDisableADUserAccount(StandIns.Domain, (int)ActiveDirectoryDO.AdminFunctions.Disable, L("dana", "rina"));
            // 0x202 masks ACCOUNTDISABLE (0x2) and NORMAL_ACCOUNT (0x200). 514 is 0x202, a
            // disabled normal account; 512 after enabling is the same account with only the
            // disable bit cleared. All other bits are ignored.
            Assert.Equal(514, Control("dana") & 0x202);
            Assert.Equal(514, Control("rina") & 0x202);
            AD.EnableDisableADUserAccount(StandIns.Domain, (int)ActiveDirectoryDO.AdminFunctions.Enable, L("dana", "rina"));
            Assert.Equal(512, Control("dana") & 0x202);
            Assert.Equal(512, Control("rina") & 0x202);
        }

        [Fact]
        public void ExpiryDateThenNeverExpire()
        {
            DateTime date = new DateTime(2030, 5, 1);
            AD.SetADAccountExpirationDate(StandIns.Domain, date, L("dana", "rina"));
            // accountExpires holds a Windows file time, which FromFileTime reads as local time.
            // The stored value must therefore map back to exactly midnight of the given date. Only
            // rina is read here, though both accounts are changed.
            Assert.Equal(date, DateTime.FromFileTime(long.Parse(Read("rina", "accountExpires")[0])));
            AD.SetADAccounNotToExpire(StandIns.Domain, L("dana", "rina"));
            // Setting an account never to expire is expected to store 0.
            Assert.Equal("0", Read("dana", "accountExpires")[0]);
        }

        [Fact]
        public void ResetPasswordLetsEachUserBindWithTheNewOne()
        {
            // The starting password must work first; otherwise the final failed bind would not
            // show that the reset replaced it.
            Assert.True(CanBind("yossi", "Yossi#1234"));
            AD.ResetADUserPassword(StandIns.Domain, "N3w#Secret", L("yossi", "avi"));
            Assert.True(CanBind("yossi", "N3w#Secret"));
            Assert.True(CanBind("avi", "N3w#Secret"));
            Assert.False(CanBind("yossi", "Yossi#1234"));
        }

        [Fact]
        public void PasswordOptionsSetTheirFlags()
        {
            AD.ADUserChangePWNextLogon(StandIns.Domain, L("dana", "rina"));
            // A pwdLastSet of 0 is how Active Directory marks a password that must be changed at
            // the next logon.
            Assert.Equal("0", Read("rina", "pwdLastSet")[0]);
            AD.ADUserPWNeverExpire(StandIns.Domain, L("dana", "rina"));
            AD.ADUserCantChangePW(StandIns.Domain, L("dana", "rina"));
            // 0x10040 is DONT_EXPIRE_PASSWORD (0x10000) plus PASSWD_CANT_CHANGE (0x40). Both must
            // be set on both accounts, and NORMAL_ACCOUNT (0x200) must remain set.
            Assert.Equal(0x10040, Control("dana") & 0x10040);
            Assert.Equal(0x10040, Control("rina") & 0x10040);
            Assert.Equal(0x200, Control("rina") & 0x200);
        }

        [Fact]
        public void LockIsRefusedAsADSIReportsItAndUnlockClearsIt()
        {
            // Locking is expected to throw a COMException carrying exactly this HRESULT. Unlocking
            // then must leave tal's lockoutTime at 0.
            var error = Assert.Throws<COMException>(() => AD.LockADAccount(StandIns.Domain, true, L("tal")));
            Assert.Equal(unchecked((int)0x80072032), error.ErrorCode);
            AD.LockADAccount(StandIns.Domain, false, L("tal", "dana"));
            Assert.Equal("0", Read("tal", "lockoutTime")[0]);
        }

        [Fact]
        public void AccountOptionsPageChecksItsInput()
        {
            var seen = Ui.Run(() =>
            {
                var main = new MainForm();
                var sub = UpdateSubMenu.CreateInstance(main, StandIns.Domains());
                var form = ManageAccountOptions.CreateInstance(sub, StandIns.Domains());
                // An empty account box must give 1026, and the zzz run must give 1023, as the
                // first codes in the assertion below.
                Ui.Get<TextBox>(form, "m_ObjctsTB").Text = "";
                Ui.Click(form, "m_StartBtn_Click");
                Ui.Get<TextBox>(form, "m_ObjctsTB").Text = "zzz";
                Ui.Get<CheckBox>(form, "m_AcntAvlbltyStatusCB").Checked = true;
                Ui.Get<RadioButton>(form, "m_EnableAcntRB").Checked = true;
                Ui.Click(form, "m_StartBtn_Click");
                var options = Ui.Get<CheckedListBox>(form, "m_AcntOptionsCheckListBox");
                options.SetItemChecked(2, true);
                options.SetItemChecked(5, true);
                options.SetItemChecked(8, true);
                Ui.Get<TextBox>(form, "m_ObjctsTB").Text = "dana";
                Ui.Click(form, "m_StartBtn_Click");
                Ui.Click(form, "m_CancelBtn_Click");
                Ui.Click(sub, "m_ExitBtn_Click");
            }, f => StandIns.AnswerDatabaseDialog(f, false) || Confirm(f));
            Assert.Equal(new[] { "1026", "1023", "1027", "ObjectsPresentationForm" }, Codes(seen).Take(4));
            // The first code after those four may be any one of 2007, 2008 or 2009; the test does
            // not pin which.
            Assert.Contains(Codes(seen).Skip(4).First(), new[] { "2007", "2008", "2009" });
        }

        static bool Confirm(Form f)
        {
            // Only the confirmation list is handled; any other window gets false.
            if (!(f is ObjectsPresentationForm)) { return false; }
            Ui.Click(f, "m_ConfirmLstBtn_Click");
            return true;
        }
    }
}
