/*
 * Updates an Active Directory property for one typed user or for users listed in an Excel file.
 * CreateInstance keeps a single form alive until it closes. Building the form fills the domain box
 * and selects the default domain read from the database, which loads that domain's property names
 * into the property box. The radio buttons set a mode from 1 to 4 that decides which inputs are
 * shown and checked. Start validates the input, gathers the users, adds the form's field and value
 * as the mode requires, calls the directory update and clears the lists. Error pairs added through
 * HandleError are written to a timestamped log file when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DirectoryGate;
using System.Data.SqlClient;
using System.IO;
using OutputToExcel;

namespace DirectoryGate
{
    public partial class UpdateUserDetailsForm : Form
    {

        /// <summary>
        /// Holds the only open instance of this form. CreateInstance returns it while it is set,
        /// and closing the form clears it so that the next call builds a new form.
        /// </summary>
        private static UpdateUserDetailsForm m_UUDF;

        /// <summary>
        /// The submenu that opened this form. Its position places the form, and its m_UUFExist flag
        /// is cleared on exit and close.
        /// </summary>
        private UpdateSubMenu m_Parent;

        /// <summary>
        /// 1 is a single typed user, 2 is users from the file with field and value from the form, 3
        /// is users and values from the file with the field from the form, and 4 is everything from
        /// the file. The designer checks the single-user button before wiring its handler, so no
        /// event sets this at start-up.
        /// </summary>
        private int m_OpMode;
        private string m_InputXLPath;
        private string m_ProgramGlobalPath;
        private string m_DomainADPath;
        private string m_NewValueToStore;
        private string m_FieldToUpdate;
        /// <summary>
        /// Property names of the selected domain as read from the database. They are cleared
        /// whenever the domain changes and after each run.
        /// </summary>
        private List<string> m_ADFullPropertyLst;
        private List<string> m_DomainsList;
        /// <summary>
        /// Passed to the directory update. Each run adds at most one entry, and in mode 4 both
        /// lists go empty.
        /// </summary>
        private List<string> m_XLDataLst;
        private List<string> m_XLPropertyLst;



        /// <summary>
        /// The lists must exist before InitDomainList, because selecting the default domain raises
        /// SelectedIndexChanged, which clears and fills them. m_Parent must be set before
        /// SetInitPosition reads it.
        /// </summary>
        private UpdateUserDetailsForm(UpdateSubMenu MyParent, List<string> DomLst)
        {
            InitializeComponent();
            m_OpMode = 1;
            m_Parent = MyParent;  
            m_DomainsList = DomLst;
            m_ProgramGlobalPath = Application.StartupPath;
            m_ADFullPropertyLst = new List<string>();
            m_XLPropertyLst = new List<string>();
            m_XLDataLst = new List<string>();
            InitDomainList();
            SetInitPosition();
        }

        /// <summary>
        /// Needs a selected domain. m_DomainADPath is set here as well, because CheckProperties
        /// queries by it before ValidateInput runs.
        /// </summary>
        private void CheckFieldsFile()
        {
            m_DomainADPath = m_DomainCmbBox.SelectedItem.ToString().TrimEnd();
            CheckProperties(ref m_ADFullPropertyLst);

            if (m_ADFullPropertyLst.Count > 0)
            {
                // Fills the property box with the database names for this domain.
                PopulateProperties(ref m_ADFullPropertyLst);
            }
            else
            {  
                // With no names in the database, error 2002 is shown and four fixed names are
                // offered. The box is sorted, so they appear alphabetically, not in the order they
                // are added.
                HandleError.ShowError(2002);
                m_PropertiesCmbBox.SelectedItem = null;  
                m_PropertiesCmbBox.Items.Clear();
                m_PropertiesCmbBox.Items.Add("MAIL");  
                m_PropertiesCmbBox.Items.Add("DISPLAYNAME");  
                m_PropertiesCmbBox.Items.Add("DESCRIPTION");  
                m_PropertiesCmbBox.Items.Add("samAccountName");
            }
        }

        /// <summary>
        /// Only the first row of the default-domain query is read. With no rows the default stays
        /// empty, so no list entry matches and nothing is selected.
        /// </summary>
        private void InitDomainList()
        {
            SqlDataReader DReader = null;
            DReader = DirectoryGateDO.GetDefaultDomain();
            DReader.Read();
            string findDefault = "";
            if(DReader.HasRows == true)
            {
                findDefault = DReader["DomainPath"].ToString().Trim();
            }
            DReader.Close();

            try
            {
                m_DomainCmbBox.Items.Clear();
                int i     = 0;
                foreach (string str in m_DomainsList)
                {
                    m_DomainCmbBox.Items.Add(str);
                    // CompareTo is culture- and case-sensitive. If several entries match, the last
                    // one stays selected. Each selection raises SelectedIndexChanged and reloads
                    // the properties.
                    if (findDefault.CompareTo(str) == 0)
                    {
                        m_DomainCmbBox.SelectedIndex = i;
                    }
                    i++;
                }
            }
            catch (Exception exc)
            {
                HandleError.InsertErrorToUpdateComponenetErrorList("9998");
                HandleError.InsertErrorToUpdateComponenetErrorList(exc.ToString());
                HandleError.ShowError(9998);
            }
        }

        /// <summary>
        /// StartPosition is Manual, so this Location is kept. A parent at (100, 50) with width 300
        /// puts this form at (400, 50), beside its right edge.
        /// </summary>
        private void SetInitPosition()
        {
            int left = m_Parent.Location.X + m_Parent.Size.Width;
            int top  = m_Parent.Location.Y;
            this.Location = new Point(left, top);
            // The outer size, including the border, around the 376 by 499 client area.
            this.Size = new Size(382, 531);
        }

        private void m_ExitBtn_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which clears these too and writes the error log.
            m_UUDF = null;
            m_Parent.m_UUFExist = false;
            Close();
        }

        private void m_FindFile_Click(object sender, EventArgs e)
        {
            if (m_InPathTB.Text.Trim().CompareTo("") != 0)
            {
                string InitialPath       = m_InPathTB.Text;
                int removalPoint = InitialPath.LastIndexOf('\\') + 1;
                if (InitialPath.Length > removalPoint)
                {
                    InitialPath = InitialPath.Remove(removalPoint);
                }
                m_OpenFileDialog.InitialDirectory = InitialPath;
            }
            // A cancelled dialog leaves the typed path as it is.
            if (m_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                m_InPathTB.Text = m_OpenFileDialog.FileName;
            }
        }
        
        /// <summary>
        /// All four buttons share this handler. It fires for the button losing its check as well,
        /// so only the newly checked one acts. The user and path boxes sit at the same spot, and so
        /// do their labels, so exactly one of each pair is shown.
        /// </summary>
        private void RB_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton CheckedRB = (RadioButton)sender;
            if (CheckedRB.Checked == true)
            {
                string RBName = CheckedRB.Name;
                if (RBName.CompareTo(m_UpdateSpecificUser.Name) == 0)
                {
                    m_UpdateUserLbl.Visible    = true;  
                    m_UpdateUserTB.Visible     = true;
                    m_NewValueLbl.Visible      = true;
                    m_NewValueTB.Visible       = true;
                    m_PropertiesLbl.Visible    = true;
                    m_PropertiesCmbBox.Visible = true;
                    m_InPathLbl.Visible        = false;
                    m_InPathTB.Visible         = false;
                    m_FindFile.Visible         = false;
                    m_OpMode                   = 1;
                }
                else if (RBName.CompareTo(m_UsersFromFileRB.Name) == 0)//2
                {
                    m_UpdateUserLbl.Visible    = false;
                    m_UpdateUserTB.Visible     = false;
                    m_NewValueLbl.Visible      = true;
                    m_NewValueTB.Visible       = true;
                    m_PropertiesLbl.Visible    = true;
                    m_PropertiesCmbBox.Visible = true;
                    m_InPathLbl.Visible        = true;
                    m_InPathTB.Visible         = true;
                    m_FindFile.Visible         = true;
                    m_OpMode                   = 2;
                }
                else if (RBName.CompareTo(m_UsersDataFromFileRB.Name) == 0)//3
                {
                    m_UpdateUserLbl.Visible    = false;
                    m_UpdateUserTB.Visible     = false;
                    m_NewValueLbl.Visible      = false;
                    m_NewValueTB.Visible       = false;
                    m_PropertiesLbl.Visible    = true;
                    m_PropertiesCmbBox.Visible = true;
                    m_InPathLbl.Visible        = true;
                    m_InPathTB.Visible         = true;
                    m_FindFile.Visible         = true;
                    m_OpMode                   = 3;
                }
                else if (RBName.CompareTo(m_AllFromFileRB.Name) == 0)//4
                {
                    m_UpdateUserLbl.Visible    = false;
                    m_UpdateUserTB.Visible     = false;
                    m_NewValueLbl.Visible      = false;
                    m_NewValueTB.Visible       = false;
                    m_PropertiesLbl.Visible    = false;
                    m_PropertiesCmbBox.Visible = false;
                    m_InPathLbl.Visible        = true;
                    m_InPathTB.Visible         = true;
                    m_FindFile.Visible         = true;
                    m_OpMode                   = 4;
                }
            }
        }
        
        /// <summary>
        /// Start and Exit are disabled and the wait cursor is shown for the run. Both are restored
        /// on the valid path, whether or not users were found.
        /// </summary>
        private void m_ExecuteBtn_Click(object sender, EventArgs e)
        {
            // ValidateInput copies the control values into the members used below.
            if (ValidateInput() == true)
            {
                ExecuteProperties(false);
                List<string> UsersLst = new List<string>();
                if (m_UpdateSpecificUser.Checked == true)
                {
                    UsersLst.Add(m_UpdateUserTB.Text);
                }
                else
                {
                    // Fills UsersLst from the validated path. The file is only opened in modes 2
                    // to 4.
                    OutpuToExcel.ConnectExcelFile(m_InputXLPath, ref UsersLst);
                }
                
                if (UsersLst.Count > 0)
                {
                    // Modes 1 to 3 take the field chosen on the form, modes 1 and 2 the typed value;
                    // the file gives the rest. Those lists were cleared when the domain was chosen
                    // and are cleared again after each run, so one field and one value are passed.
                    if (m_OpMode <= 3)
                    {
                        m_XLPropertyLst.Add(m_FieldToUpdate);
                    }
                    if (m_OpMode <= 2)
                    {
                        m_XLDataLst.Add(m_NewValueToStore);
                    }

                    ActiveDirectoryDO.ActiveDirectoryDO.UpdateUserInActiveDirectory(m_DomainADPath, UsersLst, m_OpMode,
                                                                                    m_XLDataLst, m_XLPropertyLst);
                    // Only the file modes opened the Excel file, so only they stop it.
                    if (m_UpdateSpecificUser.Checked == false)
                    {
                        OutpuToExcel.StopProcess();
                    }
                }
                else
                {
                    // An empty user list from the file is reported as an Excel error, and no
                    // directory update is made.
                    ErrorOperation(1019, "Excel Error...\n");
                }
                // Also clears m_ADFullPropertyLst, though the property box keeps its items until
                // the domain changes.
                ResetMembers();
                ExecuteProperties(true);
            }
        }

        /// <summary>
        /// CheckProperties appends without clearing, so the lists are reset first.
        /// </summary>
        private void m_DomainCmbBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetMembers();
            CheckFieldsFile();
        }

        private void m_DomainCmbBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Text typed into the domain box that is no listed domain is wiped, so a domain can only
            // be chosen from the list, with the mouse or the keys.
            if (m_DomainCmbBox.FindStringExact(m_DomainCmbBox.Text) < 0)
            {
                m_DomainCmbBox.Text = "";
                HandleError.ShowError(1012);
            }
        }

        /// <summary>
        /// False locks Start and Exit and shows the wait cursor; true undoes both.
        /// </summary>
        private void ExecuteProperties(bool PropState)
        {
            m_ExecuteBtn.Enabled = PropState;
            m_ExitBtn.Enabled = PropState;
            this.UseWaitCursor = !PropState;
        }

        private void ResetMembers()
        {
            m_ADFullPropertyLst.Clear();
            m_XLPropertyLst.Clear();
            m_XLDataLst.Clear();
        }

        private void UpdateUserDetailsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closed by any route, so the next CreateInstance builds a new form.
            m_UUDF = null;
            m_Parent.m_UUFExist = false;
            WriteComponentLog();
        }

        /// <summary>
        /// Adds the code and then the text, so the error list holds pairs. WriteComponentLog
        /// numbers the odd entries and writes the even ones under them.
        /// </summary>
        private void ErrorOperation(int MsgNmbr, string EchoStr)
        {
            HandleError.InsertErrorToUpdateComponenetErrorList(MsgNmbr.ToString());
            HandleError.InsertErrorToUpdateComponenetErrorList(EchoStr);
            HandleError.ShowError(MsgNmbr);
        }

        /// <summary>
        /// Appends one entry per returned row to the given list.
        /// </summary>
        private void CheckProperties(ref List<string> StrLst)
        {
            SqlDataReader PropertyReader = DirectoryGateDO.GetAllPropertiesFromDB(m_DomainADPath);

            while (PropertyReader.Read())
            {
                 StrLst.Add(PropertyReader["PropertyName"].ToString());
            }
            PropertyReader.Close();
        }

        private void PopulateProperties(ref List<string> StrLst)
        {
            // The selection is cleared before the items, so no stale choice is left pointing at a
            // removed entry.
            m_PropertiesCmbBox.SelectedItem = null;
            m_PropertiesCmbBox.Items.Clear();

            foreach(string str in StrLst)  
            {
                m_PropertiesCmbBox.Items.Add(str);  
            }
        }

        /// <summary>
        /// While a form exists, the arguments are ignored and the same form is returned.
        /// </summary>
        public static UpdateUserDetailsForm CreateInstance(UpdateSubMenu MyParent, List<string> DomLst)
        {
            if (m_UUDF == null)
            {
                m_UUDF = new UpdateUserDetailsForm(MyParent, DomLst);
            }
            return m_UUDF;
        }

        /// <summary>
        /// On code 0 the control values are stored for the run. Otherwise one error is shown and
        /// focus moves to the matching box.
        /// </summary>
        private bool ValidateInput()
        {
            bool Ans = false;
            int k = ValidateStrings();
            if (k == 0)
            {
                m_InputXLPath        = m_InPathTB.Text;
                m_DomainADPath       = m_DomainCmbBox.SelectedItem.ToString();
                // In mode 4 the property box is hidden and may have no selection, which gives an
                // empty field.
                m_FieldToUpdate      = (m_PropertiesCmbBox.SelectedItem != null) ? m_PropertiesCmbBox.SelectedItem.ToString() : "";
                m_NewValueToStore    = m_NewValueTB.Text;
                Ans = true; 
            }
            else if(k == 1)
            {
                ErrorOperation(1015, "Input Error...");
                m_InPathTB.Focus();
            }
            else if(k == 2)
            {
                ErrorOperation(1002, "No Domain Path Exist...");
                m_DomainCmbBox.Focus();
            }
            else if(k == 3)
            {
                ErrorOperation(1016, "New Value Empty...");
                m_NewValueTB.Focus();
            }
            else if(k == 4)
            {
                ErrorOperation(1017, "Field To Update Not Found...");
                m_DomainCmbBox.Focus();
            }
            return Ans;

        }

        /// <summary>
        /// Returns 0 when the input is valid, 1 when the user name (mode 1) or the file path is
        /// empty, 2 when there is no domain, 3 when the new value is empty and 4 when there is no
        /// property. Later checks overwrite earlier ones, so code 4 takes precedence over 3, and 3
        /// over 1 or 2.
        /// </summary>
        private int ValidateStrings()
        {
            int Ans  = 0;
            if ((m_OpMode == 1) || (m_OpMode == 2) || (m_OpMode == 3) || (m_OpMode == 4))
            {
                // Mode 1 needs the user name and the file modes the file path; the box of the other
                // modes is hidden and may still hold text.
                if (((m_OpMode == 1) ? m_UpdateUserTB.Text : m_InPathTB.Text).Trim().CompareTo("") == 0)
                {
                    Ans = 1;
                }
                else if ((m_DomainCmbBox.SelectedItem == null) || (m_DomainCmbBox.SelectedItem.ToString().Trim().CompareTo("") == 0))
                {
                    Ans = 2;
                }
            }
              
            // For example, mode 2 with an empty path and an empty value sets 1 and then 3, so only
            // the new-value error is shown.
            if ((m_OpMode == 1) || (m_OpMode == 2))
            {
                if (m_NewValueTB.Text.Trim().CompareTo("") == 0)
                {
                    Ans = 3;
                }
            }

            // Mode 4 takes the field from the file, so the property box is not checked.
            if ((m_OpMode == 1) || (m_OpMode == 2) || (m_OpMode == 3))
            {
                if ((m_PropertiesCmbBox.SelectedItem == null) || (m_PropertiesCmbBox.SelectedItem.ToString().Trim().CompareTo("") == 0))
                {
                    Ans = 4;
                }
            }
            return Ans;
        }

        private void WriteComponentLog()
        {
            // The entries that ErrorOperation and the other error paths added during the form's
            // life. Nothing is written when the list is empty.
            List<string> ComponentErrorLog = HandleError.GetUpdateComponenetErrorList;

            if (ComponentErrorLog.Count > 0)
            {
                try{
                 //************* Date *****************
                    string Date = DateTime.Now.ToString();
                    // The date separators, space and time separators are replaced so the culture's
                    // date text can form a file name.
                    Date = Date.Replace('/', '-');
                    Date = Date.Replace(' ', '_');
                    Date = Date.Replace(':', '-');

             //************* Construct File Name ************
                    string FileName = m_ProgramGlobalPath + "\\Resources\\Logs\\ComponentUpdateLog_";
                    FileName = FileName + Date + ".txt";

            //********** Make sure file is created ***********
                    FileStream fs = File.Create(FileName);
                    fs.Close();

            //************** Write bulk to file ************
                    StreamWriter sw    = new StreamWriter(FileName);
                    int k              = 1;
                    int j              = 1;
                    // j counts entries and k counts pairs. The list "1015", "Input Error..."
                    // writes "1   -   1015", a star line, "Input Error..." and two blank lines.
                    foreach (string str in ComponentErrorLog)
                    {
                       if (j % 2 == 1)
                       {
                            sw.WriteLine(k.ToString() + "   -   " + str);
                            sw.WriteLine("************");
                            k++;
                       }
                       else
                       {
                            sw.WriteLine(str);
                            sw.WriteLine();
                            sw.WriteLine();
                       }
                       j++;
                    }
                    sw.Close();
                }
                catch (Exception exc)
                {
                    ErrorOperation(1011, exc.ToString());
                }
            }
        }
    }
}
