/*
 * Main window that asks for a database at startup, then loads error messages and the domain list,
 * and opens the tool windows from its buttons. Construction runs the database dialog, a blocking
 * three second splash and the domain load, with the load skipped when no database was chosen. This
 * form and the domain list are passed to each child window, and the m_*Exist flags record which
 * windows were opened so later clicks bring them to front. Errors collected through HandleError
 * are written to a timestamped file in Resources\Logs when this form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlTypes;
using System.Threading;
using System.Data.SqlClient;


namespace DirectoryGate
{
    public partial class MainForm : Form
    {
        #region MainForm Class Attributes
        private MainForm m_CurrentForm;
        private DBSelectionForm m_SF;
        

        private String m_ProgramGlobalPath;

        /// <summary>
        /// Decides in InitProcs whether messages and domains load; it is internal and the database
        /// dialog receives this form by reference, so it can be set from outside this class, while
        /// this class only ever sets it false.
        /// </summary>
        internal bool m_MFExist;
        internal bool m_QFExist;
        /// <summary>
        /// Each flag turns true when its window is first opened from here, and this class never
        /// sets them back to false.
        /// </summary>
        internal bool m_UFExist;
        internal bool m_DFExist;
        internal bool m_NDFExist;

        /// <summary>
        /// Holds trimmed DomainPath values; it is passed by reference to the domain editor, so that
        /// editor can change or replace the list the other windows receive.
        /// </summary>
        private List<String> m_DomainsList;
        
        #endregion

        #region MainForm Properties
        #endregion

        #region MainForm Constructor

        public MainForm()
        {
            InitializeComponent();
            m_CurrentForm = this;
            
            
            this.m_MFExist = false;
            this.m_UFExist = false;
            this.m_QFExist = false;
            this.m_DFExist = false;
            this.m_NDFExist = false;
            this.m_ProgramGlobalPath = Application.StartupPath;
            this.InitProcs();
        }
        #endregion

        #region MainForm Methods
        
        /// <summary>
        /// When the database is chosen, error messages load before the domain list so a failure
        /// there can be reported. The splash runs once on either path, and m_DomainsList stays
        /// null when no database was picked.
        /// </summary>
        private void InitProcs()
        {
            // SetDB returns only after the modal database dialog closes, so m_MFExist is settled
            // when it is checked below.
            this.SetDB();
            if (this.m_MFExist)
            {
                HandleError.LoadErrorMsgs();
                this.InitDomainList();
                this.SplashScreenOperations();
            }
            else
                this.SplashScreenOperations();
        }

        private void SplashScreenOperations()
        {

            SplashScreen m_SS = new SplashScreen();
           m_SS.Show();
           m_SS.Refresh();
           // Sleep blocks the UI thread for three seconds, so the Refresh above is needed to paint
           // the splash before the wait.
           Thread.Sleep(3000);
           m_SS.Close();
        }

        private void InitDomainList()
        {
            this.m_DomainsList = new List<string>();
            try
            {
                using (SqlDataReader m_DomainList = DirectoryGateDO.GetDomainsFromDB())
                {
                    while (m_DomainList.Read())
                    {
                        // TrimEnd drops trailing padding from each value; if reading throws, rows
                        // added so far stay in the list and error 9998 is reported.
                        this.m_DomainsList.Add(m_DomainList["DomainPath"].ToString().TrimEnd());
                    }
                }
            }
            catch (Exception e) { HandleError.ErrorOperation(9998, e.ToString()); }
        }

        private void SetDB()
        {
            try
            {
                this.m_SF = new DBSelectionForm(ref this.m_CurrentForm);
                this.m_SF.ShowDialog(this);
            }
            catch (Exception ex)
            {
                // Logged as a pair, label then detail, matching the odd and even layout that
                // WriteApplicationLog writes.
                HandleError.InsertErrorToAppErrorList("DB ERROR");
                HandleError.InsertErrorToAppErrorList(ex.ToString());
                this.m_MFExist = false;
            }

        }

        #endregion


        #region MainForm Event Handling
        private void m_CleanLogs_Click(object sender, EventArgs e)
        {
            DeleteLogsForm m_DeleteLogsForm = new DeleteLogsForm(this.m_CurrentForm);
            if (m_DeleteLogsForm != null)
            {
                // The constructor already reports an empty log folder, so in that case this ends
                // without opening the dialog.
                if (m_DeleteLogsForm.m_Good == true)
                {
                    m_DeleteLogsForm.ShowDialog(this);
                }
            }
        }

        private void m_EditDomLstBtn_Click(object sender, EventArgs e)
        {
            ManageDomainsForm m_EditDomains = 
                DirectoryGate.ManageDomainsForm.CreateInstance(this.m_CurrentForm, ref m_DomainsList);
            if ((m_EditDomains != null) && (m_EditDomains.m_Good == true))
            {
                // m_NDFExist is set before the modal ShowDialog and stays true, so later clicks
                // take the BringToFront branch.
                if (this.m_NDFExist == true)
                {
                    m_EditDomains.BringToFront();
                }
                else if (this.m_NDFExist == false)
                {
                    this.m_NDFExist = true;
                    m_EditDomains.ShowDialog(this);
                }
            }
        }

        private void m_GetFieldsBtn_Click(object sender, EventArgs e)
        {
            FieldsRetrieverForm m_GetFieldsForm = new FieldsRetrieverForm(this.m_CurrentForm, this.m_DomainsList);
            if (m_GetFieldsForm != null)
            {
                m_GetFieldsForm.ShowDialog();
            }
        }

        private void m_UpdateFormBtn_Click(object sender, EventArgs e)
        {
            UpdateSubMenu m_UpdateSubForm = UpdateSubMenu.CreateInstance(this.m_CurrentForm, this.m_DomainsList);
            // Unlike the query and delete windows, this one is shown without checking m_Good.
            if (m_UpdateSubForm != null)
            {
                if (this.m_UFExist == true)
                {
                    m_UpdateSubForm.BringToFront();
                }
                else if (this.m_UFExist == false)
                {
                    this.m_UFExist = true;
                    // Shown modeless with this form as owner, so it stays in front of the main
                    // window while both remain usable.
                    m_UpdateSubForm.Show(this);
                }
            }

        }

        private void m_QueryFormBtn_Click(object sender, EventArgs e)
        {
            QueryForm m_QueryForm = QueryForm.CreateInstance(this.m_CurrentForm, this.m_DomainsList);
            if ((m_QueryForm != null) && (m_QueryForm.m_Good == true))
            {
                if (this.m_QFExist == true)
                {
                    m_QueryForm.BringToFront();
                }
                else if (this.m_QFExist == false)
                {
                    this.m_QFExist = true;
                    m_QueryForm.Show(this);
                }
            }
        }

        private void m_DeleteFormBtn_Click(object sender, EventArgs e)
        {
            DeleteObjectsForm m_DeleteForm = DeleteObjectsForm.CreateInstance(this.m_CurrentForm, this.m_DomainsList);
            if ((m_DeleteForm != null) && (m_DeleteForm.m_Good == true))
            {
                if (this.m_DFExist == true)
                {
                    m_DeleteForm.BringToFront();
                }
                else if (this.m_DFExist == false)
                {
                    this.m_DFExist = true;
                    m_DeleteForm.Show(this);
                }
            }

        }



        private void m_AboutBtn_Click(object sender, EventArgs e)
        {
            AboutBox m_AboutBox = new AboutBox(this.m_CurrentForm);
            if (m_AboutBox != null)
            {
                m_AboutBox.ShowDialog(this);
            }
        }

        private void m_ExitBtn_Click(object sender, EventArgs e) { this.Close(); }

        /// <summary>
        /// Writing the log on FormClosing covers the Exit button and any other way the form is
        /// closed.
        /// </summary>
        private void m_MainForm_FormClosing(object sender, FormClosingEventArgs e) { this.WriteApplicationLog(); }

        private void WriteApplicationLog()
        {
            List<String> l_ErrorString = HandleError.GetAppErrorList;
            
            // No file is created when no errors were collected.
            if (l_ErrorString.Count > 0)
            {
                try
                {
                    // DateTime.Now.ToString() follows the current culture; slashes, spaces and
                    // colons are replaced so the text can be used in a Windows file name.
                    string fileName = System.DateTime.Now.ToString();
                    fileName = fileName.Replace('/', '-');
                    fileName = fileName.Replace(' ', '_');
                    fileName = fileName.Replace(':', '-');
                    string filePath = this.m_ProgramGlobalPath + @"\Resources\Logs\ApplicationLog_";
                    filePath = filePath + fileName + ".txt";
                    FileStream m_FStr = System.IO.File.Create(filePath);
                    m_FStr.Close();
                    StreamWriter m_SW = new StreamWriter(filePath);
                    int m_Count = 1;
                    int m_Quant = 1;
                    // Entries are taken as pairs: odd ones get a running number and a star line,
                    // even ones follow with two blank lines, so [A, B, C] yields "1 - A", stars,
                    // B, two blanks, "2 - C", stars.
                    foreach (string m_Str in l_ErrorString)
                    {
                        if (m_Quant % 2 == 1)
                        {
                            m_SW.WriteLine(m_Count + "   -   " + m_Str);
                            m_SW.WriteLine("************");
                            m_Count++;
                        }
                        else
                        {
                            
                            m_SW.WriteLine(m_Str);
                            m_SW.WriteLine();
                            m_SW.WriteLine();
                        }
                        m_Quant++;
                    }
                    m_SW.Close();
                }
                catch (Exception ex)
                {
                    // A failure to create or write the file is reported as error 1011.
                    HandleError.ErrorOperation(1011, ex.ToString());
                }
            }
        }

        #endregion


    }
}
