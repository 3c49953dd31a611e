/*
 * Runs a window for deleting directory user accounts, placed beside the main form. The constructor
 * fills the domain list and preselects the default domain that is read from the database. Start
 * builds an LDAP filter from the typed names and searches the chosen domain. It then shows the
 * matches for confirmation and deletes them only when they are confirmed. CreateInstance hands out
 * one instance kept in a static field; Exit and FormClosing both clear that field and reset the
 * parent's m_DFExist. Each error reported here adds a number/text pair to a list in HandleError,
 * and FormClosing writes that list to a log file under Resources\Logs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DirectoryGate
{
    /// <summary>
    /// The Delete Page: finds the typed accounts, has them confirmed and deletes the confirmed
    /// ones from the directory.
    /// </summary>
    public partial class DeleteObjectsForm : Form
    {
        private MainForm m_Parent;
        private static DeleteObjectsForm m_DOF = null;
        private string m_ProgramGlobalPath;
        private string m_DomainADPath;
        private List<string> m_DomainsList = null;
        /// <summary>
        /// Starts as the typed names, then is passed by reference to the search and to the
        /// confirmation form; whatever those calls leave in it is what DeleteADObjects receives.
        /// </summary>
        private List<string> m_ObjectsList = new List<string>();
        private bool m_IsGood;

        public bool m_Good
        {
            get { return this.m_IsGood; }
            set { this.m_IsGood = value; }
        }

        public DeleteObjectsForm(MainForm MyParent, List<string> DomLst)
        {
            InitializeComponent();
            m_Parent = MyParent;
            m_DomainsList = DomLst;
            m_ProgramGlobalPath = Application.StartupPath;
            SetInitPosition();
            InitDomainList();
        }

        /// <summary>
        /// Only one form exists at a time; Exit clears the instance.
        /// </summary>
        public static DeleteObjectsForm CreateInstance(MainForm MyParent, List<string> DomLst)
        {
            if (m_DOF == null)
            {
                m_DOF = new DeleteObjectsForm(MyParent, DomLst);
            }
            return m_DOF;
        }

        private void SetInitPosition()
        {
            // Puts the top-left corner at the parent's right edge, level with its top: a parent at
            // (100, 50) that is 400 wide gives (500, 50).
            int xPos = m_Parent.Location.X + m_Parent.Size.Width;
            int yPos = m_Parent.Location.Y;
            Location = new Point(xPos, yPos);
        }

        private void InitDomainList()
        {
            m_Good = true;
            try
            {
                SqlDataReader sqlDR = DirectoryGateDO.GetDefaultDomain();
                // When the query returns no row, DefDomainPath stays empty and no domain is
                // preselected.
                sqlDR.Read();
                string DefDomainPath = "";
                if (sqlDR.HasRows)
                {
                    DefDomainPath = sqlDR["DomainPath"].ToString().Trim();
                }
                sqlDR.Close();
                m_DomainCmbBox.Items.Clear();
                foreach (string tmpString in m_DomainsList)
                {
                    m_DomainCmbBox.Items.Add(tmpString);
                    // An exact, case-sensitive match selects the item just added; if the list
                    // holds the default path twice, the later copy stays selected.
                    if (DefDomainPath.CompareTo(tmpString) == 0)
                    {
                        m_DomainCmbBox.SelectedIndex = m_DomainCmbBox.Items.Count - 1;
                    }
                }
            }
            catch (Exception ee)
            {
                // Any failure here, including a null domain list, is logged as 9998 while
                // construction goes on, so the form still opens.
                ErrorOperation(9998, ee.ToString());
            }
        }

        private void m_StartBtn_Click(object sender, EventArgs e)
        {
            m_ObjectsList.Clear();
            // All spaces are removed, not just outer ones, and the names are lower-cased: " JDoe ;
            // asmith;;" gives ["jdoe", "asmith"].
            m_ObjectsList.AddRange(m_ObjctsTB.Text.Replace(" ", "").ToLower().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            if (m_DomainCmbBox.SelectedItem == null || m_ObjectsList.Count == 0)
            {
                ErrorOperation(1026, "Input Check Failed...\n");
                return;
            }
            m_StartBtn.Enabled = false;
            m_ExitBtn.Enabled = false;
            m_DomainADPath = m_DomainCmbBox.SelectedItem.ToString().Trim();
            // For ["jdoe", "asmith"] the filter becomes
            // (&(objectCategory=User)(|(samAccountName=*jdoe*)(samAccountName=*asmith*))); the
            // wildcards mean "jdoe" also matches "jdoe2".
            string SearchString = "(&(objectCategory=User)(|";
            foreach (string MyStr in m_ObjectsList)
            {
                SearchString += "(samAccountName=*" + ManageGroupsMembersForm.EscapeLdapFilterValue(MyStr) + "*)";
            }
            SearchString += "))";
            ActiveDirectoryDO.ActiveDirectoryDO.SearchObjectsInActiveDirectory(m_DomainADPath, (int)ActiveDirectoryDO.ADLists.Users, SearchString, ref m_ObjectsList);
            // One-element flag handed to the confirmation form; it stays false unless that form
            // sets it, so an empty result reports 1023 and then 1027.
            bool[] tmpBool = new bool[1];
            if (m_ObjectsList.Count > 0)
            {
                ObjectsPresentationForm apf = new ObjectsPresentationForm(ref m_ObjectsList, ref tmpBool);
                apf.ShowDialog(this);
            }
            else
            {
                ErrorOperation(1023, "Objects Found List Is Empty...\n");
            }
            if (tmpBool[0])
            {
                ActiveDirectoryDO.ActiveDirectoryDO.DeleteADObjects(m_DomainADPath, m_ObjectsList);
            }
            else
            {
                ErrorOperation(1027, "Operation Cancelled...\n");
            }
            // The input is cleared whether the deletion ran or was cancelled.
            m_ObjctsTB.Clear();
            m_StartBtn.Enabled = true;
            m_ExitBtn.Enabled = true;
        }

        private void m_ExitBtn_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which repeats these two resets and also writes the log.
            m_DOF = null;
            m_Parent.m_DFExist = false;
            Close();
        }

        private void DeleteObjectsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_DOF = null;
            m_Parent.m_DFExist = false;
            WriteComponentLog();
        }

        /// <summary>
        /// Adds the number and then the text as two entries, the pairing that WriteComponentLog
        /// relies on through even and odd indexes.
        /// </summary>
        private void ErrorOperation(int MsgNmbr, string EchoStr)
        {
            HandleError.InsertErrorToDeleteObjectsComponenetErrorList(MsgNmbr.ToString());
            HandleError.InsertErrorToDeleteObjectsComponenetErrorList(EchoStr);
            HandleError.ShowError(MsgNmbr);
        }

        /// <summary>
        /// Writes the collected code/text pairs, when there are any, as numbered sections.
        /// </summary>
        private void WriteComponentLog()
        {
            List<string> ErrorList = HandleError.GetDeleteObjectsComponenetErrorList;
            if (ErrorList.Count > 0)
            {
                try
                {
                    // Builds the file name from the current time's text, turning '/' into '-', ' '
                    // into '_' and ':' into '-'.
                    string LogFileNme = System.DateTime.Now.ToString().Replace('/', '-').Replace(' ', '_').Replace(':', '-');
                    StreamWriter StWriteStream = new StreamWriter(m_ProgramGlobalPath + "\\Resources\\Logs\\DeleteObjectsComponentLog_" + LogFileNme + ".txt");
                    for (int i = 0; i < ErrorList.Count; i++)
                    {
                        // An even index i writes "k   -   entry" with k = i/2 + 1 and then a row
                        // of asterisks; an odd index writes the text and a blank line. So "1026"
                        // followed by "Input Check Failed..." becomes section 1.
                        StWriteStream.WriteLine(i % 2 == 0 ? (i / 2 + 1) + "   -   " + ErrorList[i] + "\r\n************" : ErrorList[i] + "\r\n\r\n");
                    }
                    StWriteStream.Close();
                }
                catch (Exception WriteLogFileExcep)
                {
                    // A failure to write the file goes to the application error list instead of
                    // being shown.
                    HandleError.InsertErrorToAppErrorList(WriteLogFileExcep.ToString());
                }
            }
        }
    }
}
