/*
 * Reads semicolon-separated user and group names, finds the matching users and groups in the
 * chosen Active Directory domain, and, once the user confirms both result lists, removes, adds or
 * sets group memberships. Start runs the chain in order: input check, StringManipulateProc (strip
 * spaces, lowercase, split, dedupe), ADFunctionsProc (build wildcard LDAP filters, search, show
 * two confirmation dialogs, update), then ClearForm. The checked radio button is kept as an
 * integer operation code that UpdateGroups switches on. Errors are recorded as number/text pairs
 * through HandleError and written to a timestamped log file when the form closes. A static field
 * keeps one open instance, handed out by CreateInstance and cleared on close.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using ActiveDirectoryDO;
using System.IO;
using System.Data.SqlClient;
using ErrorHandling;
using DirectoryGate.Properties;

namespace DirectoryGate
{
    ///<summary>
    ///The form that allows the user to manage groups members (add/remove/set)
    ///</summary>
    public partial class ManageGroupsMembersForm : Form
    {
        #region Members
        /// <summary>
        /// Controls created and laid out by InitializeComponent in the designer partial; the three
        /// radio buttons pick the operation and the two multiline text boxes take the
        /// semicolon-separated names.
        /// </summary>
        private RadioButton m_RemoveFromGrpsRB;
        private RadioButton m_AddToGrpsRB;
        private RadioButton m_SetGrpsRB;
        private TextBox m_GrpsTB;
        private TextBox m_ObjctsTB;
        private Button m_StartBtn;
        private Button m_CancelBtn;
        private StatusStrip statusStrip1;
        private ComboBox m_DomainCmbBox;
        private Label m_DomainPathLbl;

        /// <summary>
        /// Parent menu form, used for the initial placement and to clear its m_MngGrpMmbrsExist
        /// flag when this form closes.
        /// </summary>
        private UpdateSubMenu m_Parent;
        /// <summary>
        /// Holds the single open instance; CreateInstance hands it out and closing the form clears
        /// it so the next request builds a fresh form.
        /// </summary>
        private static ManageGroupsMembersForm m_UGMF = null;

        /// <summary>
        /// Application startup directory, captured once; the log file path is built under its
        /// Resources\Logs subfolder.
        /// </summary>
        private string m_ProgramGlobalPath;
        /// <summary>
        /// LDAP filters produced by BuildSearchString from the parsed name lists and consumed by
        /// the two searches in ADFunctionsProc.
        /// </summary>
        private string m_SearchStringObj;
        private string m_SearchStringGrp;
        /// <summary>
        /// Set from the combo box selection on Start; it is empty when nothing is selected, which
        /// CheckUserInput rejects.
        /// </summary>
        private string m_DomainADPath;

        /// <summary>
        /// Error list obtained from HandleError in the constructor and read by WriteComponentLog
        /// when the form closes.
        /// </summary>
        private List<string> m_GrpMmbrsComponenetErrorList = null;
        private List<string> m_DomainsList = null;
        /// <summary>
        /// Parsed name lists and search results, created once in the constructor and cleared
        /// between runs rather than replaced.
        /// </summary>
        private List<string> m_ObjectsList = null;
        private List<string> m_GroupsList = null;
        private List<string> m_FoundObjList = null;
        private List<string> m_FoundGroupsList = null;

        //0 - Nothing chosen, 1 - Remove, 2 - Add, 3 - Set
        private int m_OperationToCommit = 0;

        #endregion Members
        #region Constructor

        /// <summary>
        /// initiates a new instance of the form
        /// </summary>
        /// <param name="MyParent">the parent of the form</param>
        /// <param name="DomLst">domains list</param>
        public ManageGroupsMembersForm(UpdateSubMenu MyParent, List<string> DomLst)
        {
            InitializeComponent();
            m_Parent = MyParent;
            m_DomainsList = DomLst;
            m_ProgramGlobalPath = Application.StartupPath;
            m_GrpMmbrsComponenetErrorList = HandleError.GetGrpMmbrsComponenetErrorList;
            m_ObjectsList = new List<string>();
            m_GroupsList = new List<string>();
            m_FoundGroupsList = new List<string>();
            m_FoundObjList = new List<string>();
            // Placement needs m_Parent to be set, and InitDomainList needs m_DomainsList and the
            // combo box from InitializeComponent, so these calls must come after the assignments
            // above.
            SetInitPosition();
            InitDomainList();
        }

        private void SetInitPosition()
        {
            // Puts the form against the parent's right edge, with the tops aligned. Example: a
            // parent at (100, 50) that is 300 wide places this form at (400, 50).
            int X = m_Parent.Location.X + m_Parent.Size.Width;
            int Y = m_Parent.Location.Y;

            Location = new System.Drawing.Point(X, Y);
            // Outer window size including the border and title bar, so it is larger than the
            // designer ClientSize.
            Size = new System.Drawing.Size(382, 531);
        }

        private void InitDomainList()
        {
            SqlDataReader rdr = null;

            // The reader is opened and read outside the try block; Read is called once, so only
            // the first row's DomainPath is used.
            rdr = DirectoryGateDO.GetDefaultDomain();
            rdr.Read();

            string DefDomain = "";
            // With no rows DefDomain stays empty, so normally nothing is preselected and the user
            // must pick a domain or Start fails the input check.
            if (rdr.HasRows)
            {
                DefDomain = rdr["DomainPath"].ToString().Trim();
            }
            rdr.Close();

            try
            {
                m_DomainCmbBox.Items.Clear();
                int index = 0;
                foreach (string Domain in m_DomainsList)
                {
                    m_DomainCmbBox.Items.Add(Domain);
                    // A CompareTo result of zero marks a match; if the default appears more than
                    // once, the later index overwrites the selection.
                    if (DefDomain.CompareTo(Domain) == 0)
                    {
                        m_DomainCmbBox.SelectedIndex = index;
                    }
                    index++;
                }
            }
            catch (Exception e)
            {
                ErrorOperation(9998, e.ToString());
            }
        }

        #endregion Constructor
        #region Events

        private void m_CancelBtn_Click(object sender, EventArgs e)
        {
            // Close below raises FormClosing, which repeats these resets and writes the error log.
            m_UGMF = null;
            m_Parent.m_MngGrpMmbrsExist = false;
            Close();
        }

        private void m_RemoveFromGrpsRB_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RemoveFromGrpsRB.Checked)
            {
                // Each handler sets the code only when its own button becomes checked, so the code
                // follows the last button checked. It stays 0 until one is chosen.
                m_OperationToCommit = 1;
            }

        }

        private void m_AddToGrpsRB_CheckedChanged(object sender, EventArgs e)
        {
            if (m_AddToGrpsRB.Checked)
            {
                m_OperationToCommit = 2;
            }

        }

        private void m_SetGrpsRB_CheckedChanged(object sender, EventArgs e)
        {
            if (m_SetGrpsRB.Checked)
            {
                m_OperationToCommit = 3;
            }
        }

        private void m_StartBtn_Click(object sender, EventArgs e)
        {
            // Convert.ToString turns a null selection into an empty string, so an unselected combo
            // box yields an empty path that CheckUserInput rejects instead of throwing here.
            m_DomainADPath = Convert.ToString(m_DomainCmbBox.SelectedItem).TrimEnd();
            if (CheckUserInput())
            {
                StartUpdate();
            }
            else
            {
                ErrorOperation(1026, "Input Check Failed...\n");
            }
        }

        private void m_ObjctsTB_MouseClick(object sender, MouseEventArgs e)
        {
            // Both text boxes share Clicked, which selects all of their text on each click.
            Clicked(sender);
        }

        private void m_GrpsTB_MouseClick(object sender, MouseEventArgs e)
        {
            Clicked(sender);
        }

        #endregion Events
        #region Methods

        /// <summary>
        /// Internal method that creates an instance of the form
        /// </summary>
        /// <param name="MyParent">the parent form</param>
        /// <param name="DomLst">domains list</param>
        /// <returns>the form instance</returns>
        internal static ManageGroupsMembersForm CreateInstance(UpdateSubMenu MyParent, List<string> DomLst)
        {
            // An existing instance is returned as is; the parent and domain list passed on later
            // calls are ignored until the form closes and clears m_UGMF.
            if (m_UGMF == null)
            {
                m_UGMF = new ManageGroupsMembersForm(MyParent, DomLst);
            }
            return m_UGMF;
        }

        #endregion Methods
        #region Other Methods

        private bool CheckUserInput()
        {
            bool flag = false;
            // CompareTo against the empty string is positive for any non-empty trimmed text. All
            // four conditions must hold: object text, group text, a chosen operation and a domain
            // path.
            if ((m_ObjctsTB.Text.Trim().CompareTo("") > 0)
                && (m_GrpsTB.Text.Trim().CompareTo("") > 0)
                && (m_OperationToCommit > 0)
                && (m_DomainADPath.Trim().CompareTo("") != 0))
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Clicked event that executes the same functionality
        /// for all text box fields.
        /// </summary>
        /// <param name="Sender">the TextBox class object (need to cast)</param>
        private void Clicked(object Sender)
        {
            //Casting is done here. Sender is an object, but is from type TextBox
            ((TextBox)Sender).SelectionStart = 0;
            ((TextBox)Sender).SelectionLength = ((TextBox)Sender).Text.Length;
        }

        /// <summary>
        /// Start updating the groups after filling the text boxes.
        /// </summary>
        private void StartUpdate()
        {
            // Re-reads the selection; CheckUserInput has already required a non-empty path, so
            // SelectedItem is not null here.
            m_DomainADPath = m_DomainCmbBox.SelectedItem.ToString().TrimEnd();

            // The name lists must be parsed before ADFunctionsProc builds filters from them, and
            // ClearForm runs afterwards whether or not the update was confirmed.
            StringManipulateProc();
            ADFunctionsProc();
            ClearForm();
        }

        /// <summary>
        /// String Manipulating divides the given objects, and members
        /// into List Objects, and build the search string for AD querying.
        /// </summary>
        private void StringManipulateProc()
        {
            char[] del = new char[] { ';' };
            string tempObj = null;
            string tempGrp = null;

            // All spaces are removed and the text is lowercased before splitting on ';' with empty
            // entries dropped. Example: 'Ab; cd;;ab' becomes 'ab;cd;;ab', splits to [ab, cd, ab],
            // and CheckDoubleItems leaves [cd, ab].
            tempObj = m_ObjctsTB.Text.Replace(" ", "").ToLower();
            tempGrp = m_GrpsTB.Text.Replace(" ", "").ToLower();

            // The lists persist between runs, so they are emptied before refilling.
            m_ObjectsList.Clear();
            m_GroupsList.Clear();

            //Processing Objects String
            m_ObjectsList.AddRange(tempObj.Split(del, StringSplitOptions.RemoveEmptyEntries));
            CheckDoubleItems(1);

            //Processing Members String
            m_GroupsList.AddRange(tempGrp.Split(del, StringSplitOptions.RemoveEmptyEntries));
            CheckDoubleItems(2);
        }

        /// <summary>
        /// Querying AD, presents the found objects to the user
        /// ask verify before beggining the update groups process.
        /// </summary>
        private void ADFunctionsProc()
        {
            // One-element arrays passed by ref to the confirmation dialogs; both start false.
            bool[] FlgStatus1 = new bool[1];
            bool[] FlgStatus2 = new bool[1];

            BuildSearchString(1);
            BuildSearchString(2);

            // The object search uses the Users list type and the group search the Groups type;
            // results go into the found lists, which ClearForm empties after each run.
            ActiveDirectoryDO.ActiveDirectoryDO.SearchObjectsInActiveDirectory(m_DomainADPath, (int)ADLists.Users, m_SearchStringObj, ref m_FoundObjList);
            ActiveDirectoryDO.ActiveDirectoryDO.SearchObjectsInActiveDirectory(m_DomainADPath, (int)ADLists.Groups, m_SearchStringGrp, ref m_FoundGroupsList);

            // The dialogs are shown only when both searches found something, objects first and
            // then groups.
            if ((m_FoundObjList.Count > 0) && (m_FoundGroupsList.Count > 0))
            {
                ObjectsPresentationForm ObjFrm = new ObjectsPresentationForm(ref m_FoundObjList, ref FlgStatus1);
                ObjFrm.ShowDialog(this);
                ObjectsPresentationForm GrpFrm = new ObjectsPresentationForm(ref m_FoundGroupsList, ref FlgStatus2);
                GrpFrm.ShowDialog(this);
            }
            else
            {
                ErrorOperation(1023, "Objects Or Groups Found List Is Empty...\n");
            }

            // UpdateGroups runs only when both flags are true after the dialogs; when a list was
            // empty the dialogs were skipped and the flags stayed false, so error 1027 is reported
            // right after 1023.
            if (FlgStatus1[0] && FlgStatus2[0])
            {
                UpdateGroups();
            }
            else
            {
                ErrorOperation(1027, "Operation Cancelled...\n");
            }
        }

        /// <summary>
        /// Update the list of the groups after asking the user a
        /// verification input.
        /// </summary>
        private void UpdateGroups()
        {
            // Dispatches on the operation code: 1 remove, 2 add, 3 set. Set is RemoveAllMembers
            // followed by AddMembers on the same group and object lists, so the order of those two
            // calls shapes the final membership.
            if (m_OperationToCommit == 1)
            {
                ActiveDirectoryDO.ActiveDirectoryDO.RemoveMembers(m_DomainADPath, m_FoundGroupsList, m_FoundObjList);
            }
            else if (m_OperationToCommit == 2)
            {
                ActiveDirectoryDO.ActiveDirectoryDO.AddMembers(m_DomainADPath, m_FoundGroupsList, m_FoundObjList);
            }
            else if (m_OperationToCommit == 3)
            {
                ActiveDirectoryDO.ActiveDirectoryDO.RemoveAllMembers(m_DomainADPath, m_FoundGroupsList, m_FoundObjList);
                ActiveDirectoryDO.ActiveDirectoryDO.AddMembers(m_DomainADPath, m_FoundGroupsList, m_FoundObjList);   
            }
        }

        private void BuildSearchString(int SearchType)
        {
            List<string> Temp;

            // Each name becomes a substring match wrapped in wildcards, all ORed inside a category
            // filter. Example: names [ab, cd] give
            // (&(objectCategory=User)(|(samAccountName=*ab*)(samAccountName=*cd*))).
            if (SearchType == 1)
            {
                m_SearchStringObj = "(&(objectCategory=User)(|";
                Temp = m_ObjectsList;
                foreach (string Obj in Temp)
                {
                    // Escaping stops characters the user typed, such as '*', from acting as filter
                    // syntax, so only the surrounding wildcards take effect.
                    m_SearchStringObj = m_SearchStringObj + "(samAccountName=*" + EscapeLdapFilterValue(Obj) + "*)";
                }
                m_SearchStringObj += "))";
            }
            else if (SearchType == 2)
            {
                // Same shape as the object filter, with objectCategory=Group over the group names.
                m_SearchStringGrp = "(&(objectCategory=Group)(|";
                Temp = m_GroupsList;
                foreach (string Obj in Temp)
                {
                    m_SearchStringGrp = m_SearchStringGrp + "(samAccountName=*" + EscapeLdapFilterValue(Obj) + "*)";
                }
                m_SearchStringGrp += "))";
            }
        }

        /// <summary>
        /// Escapes the special characters of an LDAP filter value
        /// </summary>
        internal static string EscapeLdapFilterValue(string Value)
        {
            // Replaces backslash, asterisk, parentheses and NUL with a backslash and the two hex
            // digits of the character code, and copies every other character. Example: a*b(c)
            // becomes a\2ab\28c\29.
            StringBuilder sb = new StringBuilder();
            foreach (char c in Value)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        private void ClearForm()
        {
            // Clears the inputs and found lists; the parsed name lists and the chosen operation
            // are kept.
            m_ObjctsTB.Clear();
            m_GrpsTB.Clear();
            m_FoundObjList.Clear();
            m_FoundGroupsList.Clear();
        }

        /// <summary>
        /// Checking arrays for double items and fixing
        /// them for better performance
        /// </summary>
        private void CheckDoubleItems(int ListNum)
        {
            // ListNum 1 selects the object list and 2 the group list; Current refers to the field
            // itself, so clearing and refilling it at the end updates the field in place.
            List<string> Temp = new List<string>();
            List<string> Current = null;

            //Getting local variable as current parsed array
            if (ListNum == 1)
            {
                Current = m_ObjectsList;
                Temp.AddRange(m_ObjectsList);
            }
            else if (ListNum == 2)
            {
                Current = m_GroupsList;
                Temp.AddRange(m_GroupsList);
            }

            // For each item in order, every copy is removed from Temp and one copy is appended at
            // the end, so each distinct name remains once, ordered by its last occurrence.
            // Example: [a, b, a] goes to [b, a], then [a, b], then [b, a].
            foreach (string item in Current)
            {
                while (Temp.IndexOf(item) > -1)
                {
                    Temp.Remove(item);
                }

                Temp.Add(item);
            }

            //Now, Global object with fixed list
            Current.Clear();
            Current.AddRange(Temp);
        }

        /// <summary>
        /// Records the number and the text as two consecutive entries, the pairing
        /// WriteComponentLog relies on, then shows the message for that number.
        /// </summary>
        private void ErrorOperation(int MsgNmbr, string EchoStr)
        {
            HandleError.InsertErrorToGrpMmbrsComponenetErrorList(MsgNmbr.ToString());
            HandleError.InsertErrorToGrpMmbrsComponenetErrorList(EchoStr);
            HandleError.ShowError(MsgNmbr);
        }

        private void ManageGroupsMembersForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closed by any route, so the next CreateInstance builds a fresh form.
            m_UGMF = null;
            // Runs on every close path, including the Exit button, so the parent's flag and the
            // static instance are reset.
            m_Parent.m_MngGrpMmbrsExist = false;
            // The log is written at close time, so everything recorded during the form's life goes
            // into one file.
            WriteComponentLog();
        }

        /// <summary>
        /// Write a log file with the component's error list
        /// </summary>
        private void WriteComponentLog()
        {
            // Nothing is written when the list is empty.
            if (m_GrpMmbrsComponenetErrorList.Count > 0)
            {
                try
                {
                    // The local time string has '/', ' ' and ':' replaced so that it can be used
                    // in a file name; each close creates a separately named file unless two closes
                    // fall in the same second.
                    string Date = DateTime.Now.ToString();
                    Date = Date.Replace('/', '-');
                    Date = Date.Replace(' ', '_');
                    Date = Date.Replace(':', '-');

                    //Local Path - without name
                    string Path = m_ProgramGlobalPath + "\\Resources\\Logs\\ComponentGroupsMembersLog_";
                    Path = Path + Date + ".txt";

                    // File.Create makes or truncates the file and is closed at once; the
                    // StreamWriter then opens the same path for writing.
                    FileStream NFile = File.Create(Path);
                    NFile.Close();

                    StreamWriter FStream = new StreamWriter(Path);

                    int SerialIndex = 1;
                    int index = 1;
                    // Entries are taken as pairs: odd positions are written as a numbered heading
                    // with a separator line, and even positions as the message text followed by
                    // two blank lines. Example: [1026, Input Check Failed...] gives '1   -
                    // 1026', a line of stars, then the message.
                    foreach (string item in m_GrpMmbrsComponenetErrorList)
                    {
                        if (index % 2 == 1)
                        {
                            FStream.WriteLine(SerialIndex.ToString() + "   -   " + item);
                            FStream.WriteLine("************");
                            SerialIndex++;
                        }
                        else
                        {
                            FStream.WriteLine(item);
                            FStream.WriteLine();
                            FStream.WriteLine();
                        }
                        index++;
                    }

                    FStream.Close();
                }
                catch (Exception e)
                {
                    // A failure while writing is recorded through ErrorOperation, after the log
                    // attempt has already run.
                    ErrorOperation(1011, e.ToString());
                }
            }
        }

        #endregion Other Methods

    }
}
