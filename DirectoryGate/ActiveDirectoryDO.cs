/*
 * Runs the program's directory work against a domain named by its DNS name: searches, field
 * discovery, group membership, deletion, account options and bulk property updates. Reads go
 * through DirectorySearcher on the domain root, with each sAMAccountName escaped into a filter and
 * turned into an entry by FindObject; raw attribute reads open a separate Novell LDAP connection.
 * Per-account writes pass through ChangeAccounts, which commits each entry and hands failures up
 * as a COMException carrying an LDAP result code. The other operations catch their own failures
 * and append a code and its text to the matching HandleError list. Query results go both to the
 * Excel results sheet and to an HTML string, and bulk updates log old values before writing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.DirectoryServices;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using LdapAttribute = Novell.Directory.Ldap.LdapAttribute;
using LdapConnection = Novell.Directory.Ldap.LdapConnection;
using LdapEntry = Novell.Directory.Ldap.LdapEntry;
using OutputToExcel;

namespace ActiveDirectoryDO
{
    /// <summary>Which kind of object a search looks for.</summary>
    public enum ADLists { Users = 1, Groups = 2 }

    /// <summary>
    /// Enable is 0 and Disable is 1; only a Function equal to 1 sets the disable flag, and any
    /// other number clears it.
    /// </summary>
    public enum AdminFunctions { Enable, Disable }

    /// <summary>
    /// Every directory job of the program. A domain is kept by its DNS name ("corp.example.com"):
    /// its entry is LDAP://corp.example.com/DC=corp,DC=example,DC=com, so the domain's name is its
    /// server, and accounts are found by sAMAccountName.
    /// </summary>
    public static class ActiveDirectoryDO
    {
        #region Directory Access

        private static DirectoryEntry GetDomainEntry(string DomainPath)
        {
            string DomainDN = "DC=" + DomainPath.Trim().Replace(".", ",DC=");
            return new DirectoryEntry("LDAP://" + DomainPath.Trim() + "/" + DomainDN, null, null, AuthenticationTypes.Secure);
        }

        /// <summary>
        /// Only 2 selects groups; 1, 0 or any other number searches users, which is why the callers
        /// first map their radio value 1 to ADLists.Groups.
        /// </summary>
        private static string CategoryFilter(int ObjectList)
        {
            return ObjectList == (int)ADLists.Groups ? "(objectCategory=Group)" : "(objectCategory=User)";
        }

        /// <summary>
        /// Searches the whole subtree below the domain root. Properties limits the attributes
        /// loaded per result; an empty array loads all of them.
        /// </summary>
        private static SearchResultCollection Search(string DomainPath, string Filter, params string[] Properties)
        {
            DirectorySearcher Searcher = new DirectorySearcher(GetDomainEntry(DomainPath), Filter, Properties);
            Searcher.SearchScope = SearchScope.Subtree;
            return Searcher.FindAll();
        }

        /// <summary>The values of one property of a search result (none when it has no such property).</summary>
        private static List<object> ResultValues(SearchResult Result, string Property)
        {
            List<object> Values = new List<object>();
            if (Result.Properties[Property] != null)
            {
                foreach (object Value in Result.Properties[Property])
                {
                    Values.Add(Value);
                }
            }
            return Values;
        }

        /// <summary>
        /// Reads an entry as the directory holds it, with its attribute names as the schema spells
        /// them and binary values as bytes, which DirectoryEntry under Mono gives neither.
        /// </summary>
        private static LdapEntry ReadEntry(string DomainPath, DirectoryEntry Entry, string[] Attributes)
        {
            // A new connection is opened on the standard LDAP port for every call and is closed in
            // the finally block, after the read's result is taken.
            LdapConnection Connection = new LdapConnection();
            Connection.Connect(DomainPath.Trim(), LdapConnection.DEFAULT_PORT);
            // The entry is read by its distinguishedName; a null Attributes array asks for all
            // attributes.
            try { return Connection.Read(GetString(Entry, "distinguishedName"), Attributes); }
            finally { Connection.Disconnect(); }
        }

        /// <summary>The entry of the object with this sAMAccountName, or null.</summary>
        private static DirectoryEntry FindObject(string DomainPath, int ObjectList, string AccountName)
        {
            // For "jdoe" the filter is (&(objectCategory=User)(sAMAccountName=jdoe)). Only the
            // first match is used. Callers that do not test for null end up in their catch blocks
            // when the name is not found.
            SearchResultCollection Results = Search(DomainPath, "(&" + CategoryFilter(ObjectList) +
                                                    "(sAMAccountName=" + DirectoryGate.ManageGroupsMembersForm.EscapeLdapFilterValue(AccountName) + "))");
            return Results.Count > 0 ? Results[0].GetDirectoryEntry() : null;
        }

        private static string GetString(DirectoryEntry Entry, string Property)
        {
            // Reads the single value of a property; a missing property gives "".
            object Value = Entry.Properties[Property].Value;
            return Value == null ? "" : Value.ToString();
        }

        /// <summary>
        /// The LDAP result code of a directory refusal, as ADSI reports it (0x80072000 + code), or
        /// 0 when the error did not come from the directory.
        /// </summary>
        private static int LdapErrorCode(Exception Ex)
        {
            // Walks the exception and its inner exceptions and stops at the first one that carries
            // a code: a COMException's HRESULT is returned unchanged, and any exception type with
            // a ResultCode property is mapped.
            for (Exception e = Ex; e != null; e = e.InnerException)
            {
                if (e is COMException)
                {
                    return ((COMException)e).ErrorCode;
                }
                System.Reflection.PropertyInfo Code = e.GetType().GetProperty("ResultCode");
                if (Code != null)
                {
                    // unchecked is needed because 0x80072000 exceeds int.MaxValue, so it becomes a
                    // negative int. LDAP code 50 (insufficient access) maps to 0x80072032.
                    return unchecked((int)0x80072000) + Convert.ToInt32(Code.GetValue(e, null));
                }
            }
            return 0;
        }

        private static COMException ToCOMException(Exception Ex)
        {
            int Code = LdapErrorCode(Ex);
            // With no code found, it falls back to E_FAIL (0x80004005), so the thrown exception
            // always carries a nonzero HRESULT.
            return new COMException(Ex.Message, Code != 0 ? Code : unchecked((int)0x80004005));
        }

        private static void ComponentError(List<string> ErrorList, int MsgNmbr, string EchoStr)
        {
            // Error lists hold pairs: a message number, then its text.
            ErrorList.Add(MsgNmbr.ToString());
            ErrorList.Add(EchoStr);
            HandleError.ShowError(MsgNmbr);
        }

        /// <summary>
        /// Applies Change to each account and commits it. A directory refusal reaches the caller as
        /// a COMException carrying the LDAP result code, as ADSI throws it.
        /// </summary>
        private static void ChangeAccounts(string DomainPath, List<string> Accounts, Action<DirectoryEntry> Change)
        {
            // Each account is committed on its own, so accounts handled before a failure stay
            // changed and the first failure stops the loop. Names that match no user are skipped
            // without a record.
            try
            {
                foreach (string Account in Accounts)
                {
                    DirectoryEntry Entry = FindObject(DomainPath, (int)ADLists.Users, Account);
                    if (Entry != null)
                    {
                        Change(Entry);
                        Entry.CommitChanges();
                    }
                }
            }
            catch (COMException) { throw; }
            catch (Exception Ex) { throw ToCOMException(Ex); }
        }

        private static void SetAccountControlFlag(string DomainPath, List<string> Accounts, int Flag, bool Set)
        {
            ChangeAccounts(DomainPath, Accounts, delegate(DirectoryEntry Entry)
            {
                // A missing userAccountControl counts as 0. For example, 512 with Flag 0x2 set
                // becomes 514, and cleared goes back to 512.
                int Control = Convert.ToInt32(Entry.Properties["userAccountControl"].Value ?? 0);
                Control = Set ? (Control | Flag) : (Control & ~Flag);
                Entry.Properties["userAccountControl"].Value = Control.ToString();
            });
        }

        #endregion

        #region Search

        /// <summary>
        /// Fills Found with the sAMAccountName of every object that matches the page's filter.
        /// </summary>
        public static void SearchObjectsInActiveDirectory(string DomainPath, int ObjectList, string LdapFilter, ref List<string> Found)
        {
            // Found is cleared first, so after an error it holds only the names added before the
            // failure.
            Found.Clear();
            try
            {
                foreach (SearchResult Result in Search(DomainPath, LdapFilter, "sAMAccountName"))
                {
                    // [0] assumes every match carries sAMAccountName; a result without it throws,
                    // and the catch reports 1008.
                    Found.Add(ResultValues(Result, "sAMAccountName")[0].ToString());
                }
            }
            catch (Exception Ex)
            {
                HandleError.ErrorOperation(1008, Ex.ToString());
            }
        }

        /// <summary>Every group (1) or user (2) of the domain, by sAMAccountName.</summary>
        public static void FindAll(string DomainPath, int SelectedRadio, ref List<string> Names)
        {
            // Radio value 1 means groups; any other value means users.
            int ObjectList = SelectedRadio == 1 ? (int)ADLists.Groups : (int)ADLists.Users;
            SearchObjectsInActiveDirectory(DomainPath, ObjectList, CategoryFilter(ObjectList), ref Names);
        }

        /// <summary>The display names that the Query page offers when a domain has no field list.</summary>
        private static readonly Dictionary<string, string> m_CommonFields = new Dictionary<string, string>
        {
            { "First Name", "givenName" }, { "Last Name", "sn" }, { "Display Name", "displayName" },
            { "Description", "description" }, { "E-Mail", "mail" }, { "Phone", "telephoneNumber" },
            { "Title", "personalTitle" }, { "Logon Name", "samAccountName" }
        };

        /// <summary>
        /// Looks Name up among groups (1) or users (2) by ComparedField, writes each object found to
        /// the results sheet (one column, counter moving on) and returns the same result as HTML.
        /// </summary>
        public static string SearchUserInActiveDirectory(ref int Counter, string DomainPath, string Name, StringCollection Properties,
                                                         int SelectedRadio, string ComparedField, bool Partial, bool DatesFilter,
                                                         ref List<string> NotFound, List<string> UnformatedDatesFields,
                                                         ref string DatesField, DateTime To, DateTime From)
        {
            string HTML = "";
            // An empty field means a match on sAMAccountName. Display names in m_CommonFields are
            // swapped for attribute names ("E-Mail" becomes "mail"), and any other text is used as
            // an attribute name as it stands; keys are compared case-sensitively.
            string Attribute = string.IsNullOrEmpty(ComparedField) ? "sAMAccountName" : ComparedField;
            if (m_CommonFields.ContainsKey(Attribute))
            {
                Attribute = m_CommonFields[Attribute];
            }
            // Escaping comes before the stars are added, so the stars stay wildcards while a star
            // in Name is matched literally: "smi" with Last Name gives (sn=*smi*).
            string Value = Partial ? "*" + DirectoryGate.ManageGroupsMembersForm.EscapeLdapFilterValue(Name) + "*" : DirectoryGate.ManageGroupsMembersForm.EscapeLdapFilterValue(Name);
            int ObjectList = SelectedRadio == 1 ? (int)ADLists.Groups : (int)ADLists.Users;
            try
            {
                // DatesField is loaded even when it is not among the shown Properties, so the date
                // test below has its value; a null DatesField falls back to sAMAccountName.
                List<string> Load = new List<string> { "sAMAccountName", DatesField ?? "sAMAccountName" };
                foreach (string Property in Properties)
                {
                    Load.Add(Property);
                }
                SearchResultCollection Results = Search(DomainPath, "(&" + CategoryFilter(ObjectList) + "(" + Attribute + "=" + Value + "))", Load.ToArray());
                // Name counts as not found only when nothing matched; matches that the date filter
                // drops all of do not add it.
                if (Results.Count == 0)
                {
                    NotFound.Add(Name);
                }
                foreach (SearchResult Result in Results)
                {
                    if (DatesFilter && !InDatesRange(ResultValues(Result, DatesField), DatesField, UnformatedDatesFields, From, To))
                    {
                        continue;
                    }
                    string ObjectName = ResultValues(Result, "sAMAccountName")[0].ToString();
                    List<string> Values = new List<string>();
                    foreach (string Property in Properties)
                    {
                        // Each property adds a header line such as "***** mail *****" and then one
                        // line per value, so a property without values leaves only its header.
                        Values.Add("***** " + Property + " *****");
                        foreach (object PropertyValue in ResultValues(Result, Property))
                        {
                            Values.Add(PropertyValue.ToString());
                        }
                    }
                    // Counter picks this object's column and moves on only for objects actually
                    // written, so successive calls fill adjacent columns.
                    OutpuToExcel.WriteToExcel(Values, ObjectName, Counter);
                    HTML += "<td valign=top>" + OutputToHTML.OutputToHTML.WriteToHTML(Values, ObjectName) + "</td>";
                    Counter++;
                }
            }
            catch (Exception Ex)
            {
                // "1008" is added to NotFound at most once, while the query error list gets the
                // code and the full exception each time; the HTML built before the failure is
                // still returned.
                if (!NotFound.Contains("1008"))
                {
                    NotFound.Add("1008");
                }
                HandleError.InsertErrorToQueryComponenetErrorList("1008");
                HandleError.InsertErrorToQueryComponenetErrorList(Ex.ToString());
            }
            return HTML;
        }

        /// <summary>
        /// The fields in UnformatedDatesFields hold Windows file times, the others generalized time.
        /// An object without the field is outside every range.
        /// </summary>
        private static bool InDatesRange(List<object> Values, string DatesField, List<string> UnformatedDatesFields, DateTime From, DateTime To)
        {
            // An object without the date field never passes the filter.
            if (Values.Count == 0)
            {
                return false;
            }
            object Value = Values[0];
            DateTime Date;
            bool FileTime = false;
            foreach (string Field in UnformatedDatesFields)
            {
                // The field names in UnformatedDatesFields are trimmed and compared without regard
                // to case.
                FileTime = FileTime || string.Compare(Field.Trim(), DatesField, true) == 0;
            }
            if (FileTime)
            {
                // 0 (never set) and values at or beyond DateTime.MaxValue's file time, such as
                // long.MaxValue, fall outside every range. FromFileTime returns local time.
                long Ticks = Convert.ToInt64(Value.ToString());
                if (Ticks <= 0 || Ticks >= DateTime.MaxValue.ToFileTime())
                {
                    return false;
                }
                Date = DateTime.FromFileTime(Ticks);
            }
            else if (Value is DateTime)
            {
                // Converted to local time so that all three branches compare in the same zone as
                // From and To.
                Date = ((DateTime)Value).ToLocalTime();
            }
            else
            {
                // Only the first 14 characters (yyyyMMddHHmmss) are parsed, which drops the
                // fraction and the "Z" suffix; AssumeUniversal makes the parsed value come out in
                // local time.
                Date = DateTime.ParseExact(Value.ToString().Substring(0, 14), "yyyyMMddHHmmss", null,
                                           System.Globalization.DateTimeStyles.AssumeUniversal);
            }
            // Both ends of the range are inclusive.
            return Date >= From && Date <= To;
        }

        #endregion

        #region Fields Retriever

        /// <summary>
        /// Writes the names of all the attributes of the account named first in Users as the
        /// domain's field list.
        /// </summary>
        public static void RetrieveActiveDirectoryUserFields(string DomainPath, List<string> Users, ref bool Success)
        {
            try
            {
                // Only the first account is read. An empty Users list throws here and is reported
                // as 1008, and Success is then left unchanged.
                DirectoryEntry Entry = FindObject(DomainPath, (int)ADLists.Users, Users[0]);
                if (Entry == null)
                {
                    ComponentError(HandleError.GetFieldsComponenetErrorList, 1007, Users[0] + " Not Found...\n");
                    return;
                }
                List<string> Fields = new List<string>();
                // A null attribute list returns every attribute the entry holds, named as the
                // schema spells them.
                foreach (LdapAttribute Field in ReadEntry(DomainPath, Entry, null).getAttributeSet())
                {
                    Fields.Add(Field.Name);
                }
                // The field list is stored under the domain name.
                DirectoryGateDO.WritePropertiesToDB(Fields, DomainPath);
                Success = true;
            }
            catch (Exception Ex)
            {
                ComponentError(HandleError.GetFieldsComponenetErrorList, 1008, Ex.ToString());
            }
        }

        #endregion

        #region Groups Members

        /// <summary>
        /// Adds (or removes) each account's DN in each group's member values. An account already in,
        /// or not in, a group is recorded and the others go on.
        /// </summary>
        private static void ChangeMembers(string DomainPath, List<string> Groups, List<string> Accounts, bool Add)
        {
            List<string> ErrorList = HandleError.GetGrpMmbrsComponenetErrorList;
            foreach (string Group in Groups)
            {
                try
                {
                    // A failure for one group, such as a group that is not found, skips the rest
                    // of that group's accounts and its commit; the next group still runs.
                    DirectoryEntry GroupEntry = FindObject(DomainPath, (int)ADLists.Groups, Group);
                    foreach (string Account in Accounts)
                    {
                        DirectoryEntry AccountEntry = FindObject(DomainPath, (int)ADLists.Users, Account);
                        string AccountDN = GetString(AccountEntry, "distinguishedName");
                        object IsMember = null;
                        foreach (object Member in GroupEntry.Properties["member"])
                        {
                            // DNs are compared without regard to case, and the stored value itself
                            // is kept so that Remove gets the exact object held in the collection.
                            IsMember = string.Compare(Member.ToString(), AccountDN, true) == 0 ? Member : IsMember;
                        }
                        // True when adding an existing member or removing a non-member; the
                        // account is recorded as 1010 with a message, and the group's other
                        // accounts go on.
                        if ((IsMember != null) == Add)
                        {
                            ErrorList.Add("1010");
                            ErrorList.Add(Account + (Add ? " Is Already A Member Of " : " Is Not A Member Of ") + Group);
                        }
                        else if (Add)
                        {
                            GroupEntry.Properties["member"].Add(AccountDN);
                        }
                        else
                        {
                            GroupEntry.Properties["member"].Remove(IsMember);
                        }
                    }
                    // One commit per group writes all of its staged changes. An exception in the
                    // account loop, for example an unknown account, skips this commit, so none of
                    // that group's changes are written.
                    GroupEntry.CommitChanges();
                }
                catch (Exception Ex)
                {
                    ComponentError(ErrorList, 1010, Group + " - " + Ex.ToString());
                }
            }
        }

        public static void AddMembers(string DomainPath, List<string> Groups, List<string> Accounts)
        {
            ChangeMembers(DomainPath, Groups, Accounts, true);
        }

        public static void RemoveMembers(string DomainPath, List<string> Groups, List<string> Accounts)
        {
            ChangeMembers(DomainPath, Groups, Accounts, false);
        }

        /// <summary>Empties each group; the accounts are added by the AddMembers call that follows.</summary>
        public static void RemoveAllMembers(string DomainPath, List<string> Groups, List<string> Accounts)
        {
            foreach (string Group in Groups)
            {
                try
                {
                    DirectoryEntry GroupEntry = FindObject(DomainPath, (int)ADLists.Groups, Group);
                    // Setting the value to null clears the whole member attribute.
                    GroupEntry.Properties["member"].Value = null;
                    GroupEntry.CommitChanges();
                }
                catch (Exception Ex)
                {
                    ComponentError(HandleError.GetGrpMmbrsComponenetErrorList, 1010, Group + " - " + Ex.ToString());
                }
            }
        }

        #endregion

        #region Delete Objects

        public static void DeleteADObjects(string DomainPath, List<string> Accounts)
        {
            foreach (string Account in Accounts)
            {
                try
                {
                    DirectoryEntry Entry = FindObject(DomainPath, (int)ADLists.Users, Account);
                    // Only user-category objects are found here; the entry is removed from its
                    // parent container.
                    Entry.Parent.Children.Remove(Entry);
                }
                catch (Exception Ex)
                {
                    ComponentError(HandleError.GetDeleteObjectsComponenetErrorList, 1010, Account + " - " + Ex.ToString());
                }
            }
        }

        #endregion

        #region Account Options

        /// <summary>Unlock sets lockoutTime to 0, lock sets it to now.</summary>
        public static void LockADAccount(string DomainPath, bool Lock, List<string> Accounts)
        {
            // The lock time is taken once, so every account in the call gets the same file time.
            string LockoutTime = Lock ? DateTime.Now.ToFileTime().ToString() : "0";
            ChangeAccounts(DomainPath, Accounts, delegate(DirectoryEntry Entry) { Entry.Properties["lockoutTime"].Value = LockoutTime; });
        }

        public static void SetADAccounNotToExpire(string DomainPath, List<string> Accounts)
        {
            // In Active Directory, an accountExpires of 0 means the account never expires.
            ChangeAccounts(DomainPath, Accounts, delegate(DirectoryEntry Entry) { Entry.Properties["accountExpires"].Value = "0"; });
        }

        public static void SetADAccountExpirationDate(string DomainPath, DateTime ExpirationDate, List<string> Accounts)
        {
            // ToFileTime converts the local date to a UTC file time.
            string FileTime = ExpirationDate.ToFileTime().ToString();
            ChangeAccounts(DomainPath, Accounts, delegate(DirectoryEntry Entry) { Entry.Properties["accountExpires"].Value = FileTime; });
        }

        /// <summary>Clears or sets ACCOUNTDISABLE (0x2).</summary>
        public static void EnableDisableADUserAccount(string DomainPath, int Function, List<string> Accounts)
        {
            // Only Disable sets ACCOUNTDISABLE; Enable clears it.
            SetAccountControlFlag(DomainPath, Accounts, 0x2, Function == (int)AdminFunctions.Disable);
        }

        public static void ResetADUserPassword(string DomainPath, string Password, List<string> Accounts)
        {
            ChangeAccounts(DomainPath, Accounts, delegate(DirectoryEntry Entry) { Entry.Properties["userPassword"].Value = Password; });
        }

        public static void ADUserChangePWNextLogon(string DomainPath, List<string> Accounts)
        {
            // A pwdLastSet of 0 makes the user change the password at next logon.
            ChangeAccounts(DomainPath, Accounts, delegate(DirectoryEntry Entry) { Entry.Properties["pwdLastSet"].Value = "0"; });
        }

        /// <summary>
        /// These flag methods only set their bit; none of them clears it.
        /// </summary>
        public static void ADUserCantChangePW(string DomainPath, List<string> Accounts) { SetAccountControlFlag(DomainPath, Accounts, 0x40, true); }

        public static void ADUserPWNeverExpire(string DomainPath, List<string> Accounts) { SetAccountControlFlag(DomainPath, Accounts, 0x10000, true); }

        public static void ADUserSmartCardRequired(string DomainPath, List<string> Accounts) { SetAccountControlFlag(DomainPath, Accounts, 0x40000, true); }

        public static void ADUserTrustAccountForDelegation(string DomainPath, List<string> Accounts) { SetAccountControlFlag(DomainPath, Accounts, 0x80000, true); }

        public static void ADUserSensetiveAccountToBeDelegated(string DomainPath, List<string> Accounts) { SetAccountControlFlag(DomainPath, Accounts, 0x100000, true); }

        public static void ADUserDESEncryptionTypes(string DomainPath, List<string> Accounts) { SetAccountControlFlag(DomainPath, Accounts, 0x200000, true); }

        public static void ADUserDontRequireKerberosPreAuth(string DomainPath, List<string> Accounts) { SetAccountControlFlag(DomainPath, Accounts, 0x400000, true); }

        /// <summary>Each account's logonHours, in list order (null where it has none).</summary>
        public static List<byte[]> ReadADUserLogonHours(string DomainPath, List<string> Accounts)
        {
            // ChangeAccounts also commits each entry, which has no staged changes here. Unknown
            // accounts are skipped, so the list can be shorter than Accounts and its positions
            // then shift. A failure throws away what was collected.
            List<byte[]> LogonHours = new List<byte[]>();
            ChangeAccounts(DomainPath, Accounts, delegate(DirectoryEntry Entry)
            {
                LdapAttribute Hours = ReadEntry(DomainPath, Entry, new string[] { "logonHours" }).getAttribute("logonHours");
                // Novell returns the value as sbyte[]; casting through Array turns that same array
                // into byte[] without copying.
                LogonHours.Add(Hours == null ? null : (byte[])(Array)Hours.ByteValue);
            });
            return LogonHours;
        }

        public static void SetADUserWorkstationLogon(string DomainPath, object Workstations, List<string> Accounts)
        {
            ChangeAccounts(DomainPath, Accounts, delegate(DirectoryEntry Entry) { Entry.Properties["userWorkstations"].Value = Workstations.ToString(); });
        }

        #endregion

        #region Update User Details

        /// <summary>
        /// Mode 1 and 2: Properties[0] gets Values[0]; mode 3: Properties[0] gets column 2 of the
        /// input workbook's DATA sheet; mode 4: the property in column 2 gets the value in column 3.
        /// The old values are logged before anything changes.
        /// </summary>
        public static void UpdateUserInActiveDirectory(string DomainPath, List<string> Users, int OpMode, List<string> Values, List<string> Properties)
        {
            // One timestamp is shared by the old-values log and the not-found log of this run.
            string NowDateTimeToStr = DateTime.Now.ToString();
            List<string> NotFoundUsers = new List<string>();
            List<string> OldValues = new List<string>();
            List<DirectoryEntry> Entries = new List<DirectoryEntry>();
            List<string> Fields = new List<string>();
            List<string> NewValues = new List<string>();
            // Runs in two passes: first every entry is found and its old value collected, then the
            // log is written, then the changes are made, so the log exists before anything
            // changes.
            for (int i = 0; i < Users.Count; i++)
            {
                try
                {
                    // Sheet rows are 1-based, so user i reads row i+1. In mode 4, user 0 takes its
                    // field from B1 and its value from C1; in mode 3, its value comes from B1;
                    // modes 1 and 2 use Values[0] for every user.
                    string Field = OpMode == 4 ? ReadInputCell(i + 1, 2) : Properties[0];
                    string NewValue = OpMode >= 3 ? ReadInputCell(i + 1, OpMode == 4 ? 3 : 2) : Values[0];
                    DirectoryEntry Entry = FindObject(DomainPath, (int)ADLists.Users, Users[i]);
                    if (Entry == null)
                    {
                        NotFoundUsers.Add(Users[i]);
                        continue;
                    }
                    // The old value comes from GetString, so a field that was unset is logged as
                    // empty.
                    OldValues.Add(Users[i] + " (UserName) - " + Field + " (Field Name) - " + GetString(Entry, Field) + " (OLD VALUE).");
                    Entries.Add(Entry);
                    Fields.Add(Field);
                    NewValues.Add(NewValue);
                }
                catch (Exception Ex)
                {
                    ComponentError(HandleError.GetUpdateComponenetErrorList, 1018, Users[i] + " - " + Ex.ToString());
                }
            }
            if (OldValues.Count > 0)
            {
                HandleError.WriteOldValuesLog(OldValues, NowDateTimeToStr);
            }
            for (int i = 0; i < Entries.Count; i++)
            {
                try
                {
                    // Each entry is committed on its own; a failure is reported as 1018 and the
                    // remaining entries still go on.
                    Entries[i].Properties[Fields[i]].Value = NewValues[i];
                    Entries[i].CommitChanges();
                }
                catch (Exception Ex)
                {
                    ComponentError(HandleError.GetUpdateComponenetErrorList, 1018, GetString(Entries[i], "sAMAccountName") + " - " + Ex.ToString());
                }
            }
            if (NotFoundUsers.Count > 0)
            {
                HandleError.CreateUpdateLog(NotFoundUsers, NowDateTimeToStr);
            }
        }

        /// <summary>A cell of the DATA sheet of the workbook that OutpuToExcel.ConnectExcelFile opened.</summary>
        private static string ReadInputCell(int Row, int Column)
        {
            // Needs the workbook opened by OutpuToExcel.ConnectExcelFile and a sheet named DATA.
            Excel.Worksheet DataSheet = (Excel.Worksheet)OutpuToExcel.InputWorkBook.Sheets["DATA"];
            // Value2 gives the cell's raw value; an empty cell yields "", and numbers come back in
            // their ToString form.
            object Value = ((Excel.Range)DataSheet.Cells[Row, Column]).Value2;
            return Value == null ? "" : Value.ToString();
        }

        #endregion
    }
}
