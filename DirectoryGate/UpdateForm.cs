/*
 * Lets the user write one Active Directory attribute for a single user account or for many
 * accounts listed in an Excel file. There are four input modes, set by the radio buttons. When
 * Start is clicked, ValidateInput copies the control values into fields. ConnectExcelFile then
 * reads the logins, plus per-row values and property names where the mode needs them, from the
 * sheet named DATA. SearchUserInActiveDirectory looks up each samAccountName, logs the old value
 * and commits the new one, then writes log files of old values and of users not found. Errors are
 * gathered as code/detail pairs and written to a component log when Exit is clicked, and
 * CreateInstance keeps only one form alive at a time.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.DirectoryServices;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ErrorHandling;

using Excel = Microsoft.Office.Interop.Excel;

namespace DirectoryGate
{
    public partial class UpdateForm : Form
    {
        //vars
        private MainForm m_Parent;
        //DataBase functions pointer
        private SPFunctions m_SPF;

        /// <summary>
        /// Drives which controls RB_CheckedChanged shows, which columns ConnectExcelFile reads,
        /// which checks ValidateStrings runs, and where SearchUserInActiveDirectory takes the field
        /// and value from.
        /// </summary>
        private int m_OpMode = 1; //OpMode:1-Update Specific User(TextBox)
        //2-Loaded From File - Users Only
        //3-Loaded From File - Users + Data
        //4-Loaded From File - Users + Data + Property To Update

        private string m_InputXLPath;

        /// <summary>
        /// Set to the application startup folder; all log files go under its Resources\Logs
        /// subfolder.
        /// </summary>
        private string m_ProgramGlobalPath;

        /// <summary>
        /// Domain in dotted form, for example example.com. It keys the property query in
        /// CheckProperties and is split into DC= parts by CreateDirectoryEntry.
        /// </summary>
        private string m_DomainADPath;

        /// <summary>
        /// In modes 1 and 2 this is the text box value for every user; in modes 3 and 4 it is
        /// replaced per user from m_XLDataLst.
        /// </summary>
        private string m_NewValueToStore;

        /// <summary>
        /// Taken from the property combo box, except in mode 4, where it is replaced per user from
        /// m_XLPropertyLst.
        /// </summary>
        private string m_FieldToUpdate;

        /// <summary>
        /// Property names read from the database for the selected domain; CheckFieldsFile clears it
        /// before each refill.
        /// </summary>
        private List<string> m_ADFullPropertyLst = null;

        /// <summary>
        /// The same list object the caller passed in; it is also handed by ref to NewDomainForm,
        /// and InitDomainList rebuilds the combo box from it.
        /// </summary>
        private List<string> m_DomainsList = null;

        private List<string> m_ErrorsNotes = null;
        //From Excel File As XL Data
        private List<string> m_XLDataLst = null;

        /// <summary>
        /// Property names from column 2 of the sheet, used only in mode 4 and matched to users by
        /// row position.
        /// </summary>
        private List<string> m_XLPropertyLst = null;

        /// <summary>
        /// Flat list in which each error code is followed by its detail text; WriteComponentLog
        /// depends on this pairing to number the entries.
        /// </summary>
        private List<string> m_UpdateComponenetErrorList = null;

        // Worksheets obj
        private Excel.Worksheet m_ActiveWorkSheet;

        // My error handling function
        private QueryForm.ShowErrorDelegate m_ShowErrorFunction;

        /// <summary>
        /// The single live instance; CreateInstance fills it and the Exit button clears it.
        /// </summary>
        private static UpdateForm m_UF;

        //ctor
        private UpdateForm(MainForm MyParent, QueryForm.ShowErrorDelegate ShowErrorFunction, List<string> DomLst, List<string> ErrorLst)
        {
            // The lists and m_SPF are created before InitDomainList. Setting SelectedIndex there
            // raises SelectedIndexChanged, which may already call CheckFieldsFile and query the
            // database.
            InitializeComponent();
            //Default Settings
            m_OpMode = 1;
            m_Parent = MyParent;
            m_ErrorsNotes = ErrorLst;
            m_DomainsList = DomLst;
            m_ShowErrorFunction = ShowErrorFunction;
            m_ProgramGlobalPath = Application.StartupPath;
            m_UpdateComponenetErrorList = new List<string>();
            m_ADFullPropertyLst = new List<string>();
            m_XLPropertyLst = new List<string>();
            m_XLDataLst = new List<string>();
            //Connecting DataBase functions
            m_SPF = new SPFunctions();
            // Must run before InitDomainList, which issues the first database query.
            m_SPF.InitSPFunction();
            //---------------------------------
            InitDomainList();
            // Needs m_Parent, so it runs after the parent reference is stored.
            SetInitPosition();
        }

        private void CheckFieldsFile()
        {
            // TrimEnd(null) strips trailing white space from the chosen domain before it is used
            // as the database key.
            m_DomainADPath = m_DomainCmbBox.SelectedItem.ToString().TrimEnd(null);
            //Update Properties combo box with existing properties by domain name
            m_ADFullPropertyLst.Clear();
            // CheckProperties appends to the list, so the Clear above keeps properties of a
            // previous domain from piling up.
            CheckProperties(ref m_ADFullPropertyLst);
            if (m_ADFullPropertyLst.Count > 0)
            {
                PopulateProperties(ref m_ADFullPropertyLst);
            }
            else
            {
                //populate properties with basic properties
                m_ShowErrorFunction(2002);
                // With no stored properties, the box falls back to four fixed attribute names
                // after error 2002 is shown.
                m_PropertiesCmbBox.SelectedItem = null;
                //
                m_PropertiesCmbBox.Items.Clear();
                //
                m_PropertiesCmbBox.Items.Add("MAIL");
                m_PropertiesCmbBox.Items.Add("DISPLAYNAME");
                m_PropertiesCmbBox.Items.Add("DESCRIPTION");
                m_PropertiesCmbBox.Items.Add("samAccountName");
            }
        }

        /// <summary>
        /// Fills the domain box from m_DomainsList and preselects the entry that exactly matches
        /// the DomainPath returned by GetDefaultDomain.
        /// </summary>
        private void InitDomainList()
        {
            SqlDataReader queryResultReader = null;
            queryResultReader = m_SPF.GetDefaultDomain();
            // The first row's DomainPath picks the preselected domain; with no row nothing is
            // preselected.
            queryResultReader.Read();
            string defDomain = queryResultReader.HasRows ? queryResultReader["DomainPath"].ToString().Trim() : "";
            queryResultReader.Close();
            //Set Domains combo box
            try
            {
                m_DomainCmbBox.Items.Clear();
                int DomIndex = 0;
                foreach (string Dom in m_DomainsList)
                {
                    m_DomainCmbBox.Items.Add(Dom);
                    if (defDomain.CompareTo(Dom) == 0)
                    {
                        // Setting the index raises SelectedIndexChanged. For any index but 0 this
                        // loads the property list for that domain.
                        m_DomainCmbBox.SelectedIndex = DomIndex;
                    }
                    DomIndex++;
                }
            }
            catch (Exception err)
            {
                // Writes the code/detail pair directly, in the same layout that ErrorOperation
                // uses.
                m_UpdateComponenetErrorList.Add("9998");
                m_UpdateComponenetErrorList.Add(err.ToString());
                m_ShowErrorFunction(9998);
            }
        }

        /// <summary>
        /// Places the form just to the right of the parent with the same top edge. For example, a
        /// parent at (100, 50) with width 400 puts this form at (500, 50).
        /// </summary>
        private void SetInitPosition()
        {
            int X, Y;
            Point MP = m_Parent.Location;
            X = MP.X + m_Parent.Size.Width;
            Y = m_Parent.Location.Y;

            Location = new Point(X, Y);
            // The size is fixed here, not taken from the layout code.
            Size = new Size(382, 531);
        }

        /// <summary>
        /// Clearing m_UF first lets the next CreateInstance build a fresh form, and the parent's
        /// flag is reset so it knows the form is gone.
        /// </summary>
        private void m_ExitBtn_Click(object sender, EventArgs e)
        {
            m_UF = null;
            m_Parent.m_UFExist = false;
            // The component log is written before closing, so errors gathered during the session
            // are saved to disk.
            WriteComponentLog();
            this.Close();
        }

        /// <summary>
        /// Opens the file dialog in the folder of any path already typed, and puts the chosen file
        /// into the path box.
        /// </summary>
        private void m_FindFile_Click(object sender, EventArgs e)
        {
            //Click for find the selected file
            if (m_InPathTB.Text.Trim().CompareTo("") != 0)
            {
                string Temp = m_InPathTB.Text;
                int Idx = Temp.LastIndexOf('\\') + 1;
                if (Temp.Length > Idx)
                {
                    Temp = Temp.Remove(Idx);
                }
                m_OpenFileDialog.InitialDirectory = Temp;
            }
            // A cancelled dialog leaves the typed path as it is.
            if (m_OpenFileDialog.ShowDialog() == DialogResult.OK)
                m_InPathTB.Text = m_OpenFileDialog.FileName;
        }

        /// <summary>
        /// Shared by all four radio buttons. Each change raises this handler twice, once for the
        /// button being cleared and once for the one being set, and only the checked one acts.
        /// </summary>
        private void RB_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton Sdr = (RadioButton)sender;
            if (Sdr.Checked)
            {
                string Name = Sdr.Name;
                // Mode 1: user, property and value are all typed in; the file controls are hidden.
                if (Name.CompareTo(m_UpdateSpecificUser.Name) == 0) //single user
                {
                    m_UpdateUserLbl.Visible = true;
                    m_UpdateUserTB.Visible = true;
                    m_NewValueLbl.Visible = true;
                    m_NewValueTB.Visible = true;
                    m_PropertiesLbl.Visible = true;
                    m_PropertiesCmbBox.Visible = true;
                    //Hide File Select Controls
                    m_InPathLbl.Visible = false;
                    m_InPathTB.Visible = false;
                    m_FindFile.Visible = false;
                    //
                    m_OpMode = 1;
                }
                else if (Name.CompareTo(m_UsersFromFileRB.Name) == 0) //Users From File
                {
                    // Mode 2: logins come from the file, while the property and new value are
                    // typed in.
                    m_UpdateUserLbl.Visible = false;
                    m_UpdateUserTB.Visible = false;
                    m_NewValueLbl.Visible = true;
                    m_NewValueTB.Visible = true;
                    m_PropertiesLbl.Visible = true;
                    m_PropertiesCmbBox.Visible = true;
                    //Show File Select Controls
                    m_InPathLbl.Visible = true;
                    m_InPathTB.Visible = true;
                    m_FindFile.Visible = true;
                    //
                    m_OpMode = 2;
                }
                else if (Name.CompareTo(m_UsersDataFromFileRB.Name) == 0) //Users + data From File
                {
                    // Mode 3: logins and values come from the file, and only the property is
                    // chosen on the form.
                    m_UpdateUserLbl.Visible = false;
                    m_UpdateUserTB.Visible = false;
                    m_NewValueLbl.Visible = false;
                    m_NewValueTB.Visible = false;
                    m_PropertiesLbl.Visible = true;
                    m_PropertiesCmbBox.Visible = true;
                    //Show File Select Controls
                    m_InPathLbl.Visible = true;
                    m_InPathTB.Visible = true;
                    m_FindFile.Visible = true;
                    //
                    m_OpMode = 3;
                }
                else if (Name.CompareTo(m_AllFromFileRB.Name) == 0) // Users + Data + Property
                {
                    // Mode 4: logins, property names and values all come from the file, so only
                    // the path controls stay visible.
                    m_UpdateUserLbl.Visible = false;
                    m_UpdateUserTB.Visible = false;
                    m_NewValueLbl.Visible = false;
                    m_NewValueTB.Visible = false;
                    m_PropertiesLbl.Visible = false;
                    m_PropertiesCmbBox.Visible = false;
                    //Show File Select Controls
                    m_InPathLbl.Visible = true;
                    m_InPathTB.Visible = true;
                    m_FindFile.Visible = true;
                    //
                    m_OpMode = 4;
                }
            }
        }

        /// <summary>
        /// Runs one update pass with both buttons disabled and the wait cursor shown, and restores
        /// them afterwards whether or not any users were found.
        /// </summary>
        private void m_ExecuteBtn_Click(object sender, EventArgs e)
        {
            //User input validation
            if (ValidateInput())
            {
                // Called only after ValidateInput succeeds, so the fields read below already hold
                // the current control values.
                ExecuteProperties(false);
                List<string> LoginsLst = new List<string>();
                if (m_UpdateSpecificUser.Checked) //no file opened
                {
                    LoginsLst.Add(m_UpdateUserTB.Text);
                }
                else
                {
                    // Also fills m_XLDataLst and m_XLPropertyLst for modes 3 and 4. If the file
                    // fails to open or read, this returns an empty list and error 1019 is raised
                    // below.
                    LoginsLst = ConnectExcelFile();
                }
                if (LoginsLst.Count > 0)
                {
                    SearchUserInActiveDirectory(LoginsLst);
                }
                else
                {
                    //Empty List
                    ErrorOperation(1019, "\n");
                }
                ExecuteProperties(true);
            }
        }

        /// <summary>
        /// The first list entry opens the new-domain dialog and then rebuilds the box from the
        /// shared list; any other entry reloads the property list.
        /// </summary>
        private void m_DomainCmbBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_DomainCmbBox.SelectedIndex == 0)
            {
                NewDomainForm NewDomFrm = new NewDomainForm(m_ShowErrorFunction, ref m_DomainsList);
                NewDomFrm.ShowDialog();
                InitDomainList();
            }
            else
            {
                CheckFieldsFile();
            }
        }

        //Disable Key Board Input
        private void m_DomainCmbBox_KeyUp(Object sender, KeyEventArgs e)
        {
            // Typing in the domain box is refused; text that is no listed domain is cleared, so only
            // listed domains can be picked, with the mouse or the keys.
            if (m_DomainCmbBox.FindStringExact(m_DomainCmbBox.Text) < 0)
            {
                m_DomainCmbBox.Text = "";
                m_ShowErrorFunction(1012);
            }
        }

        /// <summary>
        /// Writes the code/detail pairs to a time-stamped file, numbering each code. For the list
        /// ["9998", detail], it writes "1   -   9998", a line of stars, the detail, and two blank
        /// lines.
        /// </summary>
        private void WriteComponentLog()
        {
            if (m_UpdateComponenetErrorList.Count > 0)
            {
                try
                {
                    string NowDate = DateTime.Now.ToString();
                    // DateTime.Now.ToString follows the current culture. Slashes, spaces and
                    // colons are replaced so the text can be used in a file name.
                    NowDate = NowDate.Replace('/', '-');
                    NowDate = NowDate.Replace(' ', '_');
                    NowDate = NowDate.Replace(':', '-');
                    string LogPath = m_ProgramGlobalPath + "\\Resources\\Logs\\ComponentUpdateLog_";
                    LogPath = LogPath + NowDate + ".txt";
                    // Creating and closing the file first makes sure it exists empty before the
                    // writer opens it.
                    System.IO.FileStream Fs = System.IO.File.Create(LogPath);
                    Fs.Close();
                    System.IO.StreamWriter Sw = new System.IO.StreamWriter(LogPath);
                    int j = 1;//Counter
                    int Indx = 1;
                    foreach (string Str in m_UpdateComponenetErrorList)
                    {
                        if (Indx % 2 == 1)
                        {
                            Sw.WriteLine((j).ToString() + "   -   " + Str);
                            Sw.WriteLine("************");
                            ++j;
                        }
                        else
                        {
                            Sw.WriteLine(Str);
                            Sw.WriteLine();
                            Sw.WriteLine();
                        }
                        ++Indx;
                    }
                    Sw.Close();
                }
                catch (Exception err)
                {
                    ErrorOperation(1011, err.ToString());
                }
            }
        }

        /// <summary>
        /// Writes the logins that were not found under a header, then opens the file in Notepad so
        /// the user sees it at once.
        /// </summary>
        private void CreateUpdateLog(List<string> NotFoundUsersList, String NowDateTimeToStr)
        {
            try
            {
                // Gets the same time text as WriteOldValuesLog from the caller, so the two log
                // files of one run share their time part.
                NowDateTimeToStr = NowDateTimeToStr.Replace('/', '-');
                NowDateTimeToStr = NowDateTimeToStr.Replace(' ', '_');
                NowDateTimeToStr = NowDateTimeToStr.Replace(':', '-');
                string LogPath = m_ProgramGlobalPath + "\\Resources\\Logs\\UserUpdate_";
                LogPath = LogPath + NowDateTimeToStr + ".txt";
                System.IO.FileStream Fs = System.IO.File.Create(LogPath);
                Fs.Close();
                System.IO.StreamWriter Sw = new System.IO.StreamWriter(LogPath);
                String WriteStr = "USERS NOT FOUND - " + NowDateTimeToStr;
                String SeparatorStr = "============================================";
                Sw.WriteLine(WriteStr);
                Sw.WriteLine(SeparatorStr);
                foreach (String User in NotFoundUsersList)
                {
                    Sw.WriteLine(User);
                }
                Sw.Close();
                System.Diagnostics.Process.Start("notepad.exe", LogPath);
            }
            catch (Exception err)
            {
                ErrorOperation(2005, err.ToString());
            }
        }

        /// <summary>
        /// Records the value each field held before it was overwritten, one line per user updated.
        /// The file name adds OLD_VALUES_LOG_ to the UserUpdate_ prefix.
        /// </summary>
        private void WriteOldValuesLog(List<String> LogOldValues, String NowDateTimeToStr)
        {
            try
            {
                NowDateTimeToStr = NowDateTimeToStr.Replace('/', '-');
                NowDateTimeToStr = NowDateTimeToStr.Replace(' ', '_');
                NowDateTimeToStr = NowDateTimeToStr.Replace(':', '-');
                string LogPathOldValues = m_ProgramGlobalPath + "\\Resources\\Logs\\UserUpdate_";
                LogPathOldValues = LogPathOldValues + "OLD_VALUES_LOG_" + NowDateTimeToStr + ".txt";
                System.IO.FileStream Fs = System.IO.File.Create(LogPathOldValues);
                Fs.Close();
                System.IO.StreamWriter Sw = new System.IO.StreamWriter(LogPathOldValues);
                String WriteStr = "USERS OLD FIELD VALUES - " + NowDateTimeToStr;
                String SeparatorStr = "===============================================";
                Sw.WriteLine(WriteStr);
                Sw.WriteLine(SeparatorStr);
                foreach (String User in LogOldValues)
                {
                    Sw.WriteLine(User);
                }
                Sw.Close();
            }
            catch (Exception err)
            {
                ErrorOperation(2006, err.ToString());
            }
        }

        /// <summary>
        /// Opens the workbook in a new Excel instance and reads only the sheet named DATA. Any
        /// failure is reported, and an empty or partial list is returned rather than thrown.
        /// </summary>
        private List<String> ConnectExcelFile()
        {
            List<String> StrLst = new List<string>();
            Excel.Workbook inputBook = null;
            Excel.ApplicationClass excelApp = new Excel.ApplicationClass();
            if (excelApp != null)
            {
                try
                { //Import XL File
                    // The workbook is opened at m_InputXLPath, which ValidateInput copied from the
                    // path box.
                    inputBook = excelApp.Workbooks.Open(m_InputXLPath,
                       0, false, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false,
                       false, 0, true, 1, 0);
                    //******
                    m_ActiveWorkSheet = (Excel.Worksheet)inputBook.Sheets["DATA"];
                    if (m_ActiveWorkSheet != null)
                    {
                        // Column 1 always holds the logins in file modes. Mode 3 reads values from
                        // column 2; mode 4 reads properties from column 2 and values from column
                        // 3.
                        if ((m_OpMode == 2) || (m_OpMode == 3) || (m_OpMode == 4))
                        {
                            StrLst = GetUserNames(inputBook);
                        }
                        if ((m_OpMode == 3) || (m_OpMode == 4))
                        {
                            m_XLDataLst = GetUpdatedData(inputBook);
                        }
                        if (m_OpMode == 4)
                        {
                            m_XLPropertyLst = GetADProperty(inputBook);
                        }
                        //Close The Excel File
                        inputBook.Close(true, Type.Missing, Type.Missing);
                    }
                    else
                    {
                        ErrorOperation((int)ErrorCodes.SHEET_INPUT_SELECT_ERROR, "");
                    }
                }
                catch (Exception err)
                {
                    ErrorOperation((int)ErrorCodes.COPY_INPUT_EXCEL_FILE_ERROR, err.ToString());
                }
                // Runs after the try block whether it succeeded or not, so the Excel process is
                // told to quit in both cases.
                excelApp.Quit();
            }
            else
            {
                //Not enough memory to run the application
                ErrorOperation((int)ErrorCodes.CREATING_EXCEL_OBJ_FAILED, "\n");
            }
            return StrLst;
        }

        /// <summary>
        /// Reads column 1 from row 1 down and stops at the first empty cell, so there is no header
        /// row. For example, A1 to A3 filled and A4 empty give three logins.
        /// </summary>
        private List<String> GetUserNames(Excel.Workbook InputWorkBook)
        {
            List<String> LstUsers = new List<string>();
            int iRow = 1;
            Object Index = 1;
            try
            {
                while (((Excel.Range)m_ActiveWorkSheet.Cells[Index, 1]).Value2 != null) //Is Empty
                {
                    //Name Of Users To Update
                    String CellStr = ((Excel.Range)m_ActiveWorkSheet.Cells[Index, 1]).Value2.ToString();
                    LstUsers.Add(CellStr);
                    //
                    iRow++;
                    Index = iRow;
                }
            }
            catch (Exception err)
            {
                ErrorOperation((int)ErrorCodes.COLLECTING_INPUT_DAT_FAILED, err.ToString());
            }
            return LstUsers;
        }

        /// <summary>
        /// Reads the new values down the column, stopping at the first empty cell. The column is 2
        /// in mode 3 and 3 in mode 4, to match the layout ConnectExcelFile expects.
        /// </summary>
        private List<String> GetUpdatedData(Excel.Workbook InputWorkBook)
        {
            List<String> LstUsers = new List<string>();
            int iRow = 1;
            Object Index = 1;
            Object Col = 0;
            if (m_OpMode == 3)
            {
                Col = 2;
            }
            else
            {
                Col = 3;
            }
            try
            {
                while (((Excel.Range)m_ActiveWorkSheet.Cells[Index, Col]).Value2 != null) //Is Empty
                {
                    //Param Data
                    String CellStr = ((Excel.Range)m_ActiveWorkSheet.Cells[Index, Col]).Value2.ToString();
                    LstUsers.Add(CellStr);
                    //
                    iRow++;
                    Index = iRow;
                }
            }
            catch (Exception err)
            {
                ErrorOperation((int)ErrorCodes.COLLECTING_INPUT_DAT_FAILED, err.ToString());
            }
            return LstUsers;
        }

        /// <summary>
        /// Reads the target property names from column 2, down to the first empty cell; used only
        /// in mode 4.
        /// </summary>
        private List<String> GetADProperty(Excel.Workbook InputWorkBook)
        {
            List<String> LstADProperty = new List<string>();
            int iRow = 1;
            Object Index = 1;
            Object Col = 2;
            try
            {
                while (((Excel.Range)m_ActiveWorkSheet.Cells[Index, Col]).Value2 != null) //Is Empty
                {
                    //Active Directory Target Property
                    String CellStr = ((Excel.Range)m_ActiveWorkSheet.Cells[Index, Col]).Value2.ToString();
                    LstADProperty.Add(CellStr);
                    //
                    iRow++;
                    Index = iRow;
                }
            }
            catch (Exception err)
            {
                ErrorOperation((int)ErrorCodes.COLLECTING_INPUT_DAT_FAILED, err.ToString());
            }
            return LstADProperty;
        }

        /// <summary>
        /// false disables both buttons and shows the wait cursor for the length of a run; true
        /// undoes both.
        /// </summary>
        private void ExecuteProperties(Boolean PropState)
        {
            m_ExecuteBtn.Enabled = PropState;
            m_ExitBtn.Enabled = PropState;
            if (PropState)
                UseWaitCursor = false;
            else
                UseWaitCursor = true;
        }

        /// <summary>
        /// Writes the component log when the form is closing, as the Exit button also does.
        /// </summary>
        private void UpdateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WriteComponentLog();
        }

        /// <summary>
        /// Records the error as a code/detail pair and then shows the message for that code.
        /// </summary>
        private void ErrorOperation(int MsgNmbr, String EchoStr)
        {
            m_UpdateComponenetErrorList.Add(MsgNmbr.ToString());
            m_UpdateComponenetErrorList.Add(EchoStr);
            m_ShowErrorFunction(MsgNmbr);
        }

        /// <summary>
        /// Appends each PropertyName row stored for m_DomainADPath to the list passed in; the
        /// caller has to clear the list beforehand.
        /// </summary>
        private void CheckProperties(ref List<String> StrLst)
        {
            SqlDataReader queryResultReader = m_SPF.GetAllPropertiesFromDB(m_DomainADPath);
            while (queryResultReader.Read())
            {
                StrLst.Add(queryResultReader["PropertyName"].ToString());
            }
            queryResultReader.Close();
        }

        /// <summary>
        /// The selection is cleared before the items so no stale choice survives. The combo box is
        /// sorted, so names show alphabetically whatever their order in the list.
        /// </summary>
        private void PopulateProperties(ref List<String> StrLst)
        {
            m_PropertiesCmbBox.SelectedItem = null;
            m_PropertiesCmbBox.Items.Clear();
            foreach (String Str in StrLst)
            {
                m_PropertiesCmbBox.Items.Add(Str);
            }
        }

        /// <summary>
        /// Returns the existing form if one is alive, and in that case the arguments are ignored. A
        /// new form is built only after the Exit button has cleared m_UF.
        /// </summary>
        public static UpdateForm CreateInstance(MainForm MyParent, QueryForm.ShowErrorDelegate ShowErrorFunction, List<string> DomLst, List<string> ErrorLst)
        {
            if (m_UF == null)
            {
                m_UF = new UpdateForm(MyParent, ShowErrorFunction, DomLst, ErrorLst);
            }
            return m_UF;
        }

        /// <summary>
        /// For each login, finds a user by samAccountName, logs the field's current value, writes
        /// the new one and commits it. Logins that are not found are gathered for a separate log.
        /// </summary>
        private void SearchUserInActiveDirectory(List<string> LoginsLst)
        {
            // Taken once, so both log files written for this run carry the same time.
            String NowDateTime = DateTime.Now.ToString();
            // 1 - Init
            DirectoryEntry DirEntry = CreateDirectoryEntry();
            DirectorySearcher DirSearcher = new DirectorySearcher(DirEntry);
            if (DirEntry.Path != null && DirSearcher != null)
            {
                int XLFieldNameIndx, XLDataIndx;
                XLFieldNameIndx = XLDataIndx = 0;
                //not found list
                List<String> NotFoundList = new List<string>();
                //old value list
                List<String> LogOldValue = new List<string>();
                try
                {
                    foreach (String Login in LoginsLst)
                    {
                        // 2 - Search
                        String Filter = "(&(objectClass=user)(samAccountName=" + EscapeLdapFilterValue(Login) + "))";
                        DirSearcher.Filter = Filter;
                        //Get the search result
                        SearchResult SearchRes = DirSearcher.FindOne();
                        //Check if not from single user mode
                        if ((m_OpMode == 4) || m_OpMode == 3)
                        {
                            m_NewValueToStore = m_XLDataLst[XLDataIndx];
                            XLDataIndx++;
                        }
                        if (m_OpMode == 4)
                        {
                            m_FieldToUpdate = m_XLPropertyLst[XLFieldNameIndx];
                            XLFieldNameIndx++;
                        }
                        //
                        if (SearchRes != null)
                        {
                            // 3 - Execute Update
                            DirectoryEntry UpdateEntry = SearchRes.GetDirectoryEntry();
                            String LogStr = Login + " (UserName) - " + m_FieldToUpdate + " (Field Name) - ";
                            // Convert.ToString turns a missing attribute into an empty string, so
                            // the log line is still written.
                            LogStr = LogStr + Convert.ToString(UpdateEntry.Properties[m_FieldToUpdate].Value) + " (OLD VALUE).";
                            LogOldValue.Add(LogStr);
                            //
                            UpdateEntry.Properties[m_FieldToUpdate].Value = m_NewValueToStore;
                            // Commits each user on its own, so users earlier in the list stay
                            // updated even if a later one fails.
                            UpdateEntry.CommitChanges();
                            UpdateEntry.Dispose();
                        }
                        else
                        {
                            NotFoundList.Add(Login);
                        }
                    }
                }
                catch (Exception err)
                {
                    ErrorOperation(1018, err.ToString());
                }
                finally
                {
                    // The logs are written after the list is processed, or stopped by an error, so
                    // the old values of the users already changed are kept; only logs with entries.
                    if (LogOldValue.Count > 0)
                        WriteOldValuesLog(LogOldValue, NowDateTime);
                    //
                    if (NotFoundList.Count > 0)
                        CreateUpdateLog(NotFoundList, NowDateTime);
                    DirSearcher.Dispose();
                    DirEntry.Dispose();
                }
            }
        }

        /// <summary>
        /// Escapes the characters that are special in an LDAP search filter value as a backslash
        /// and two hex digits. For example, a*b becomes a\2ab, and a null login becomes an empty
        /// string.
        /// </summary>
        private static string EscapeLdapFilterValue(string Value)
        {
            if (Value == null)
                return "";
            StringBuilder Sb = new StringBuilder();
            foreach (char Ch in Value)
            {
                switch (Ch)
                {
                    case '\\': Sb.Append("\\5c"); break;
                    case '*': Sb.Append("\\2a"); break;
                    case '(': Sb.Append("\\28"); break;
                    case ')': Sb.Append("\\29"); break;
                    case '\0': Sb.Append("\\00"); break;
                    default: Sb.Append(Ch); break;
                }
            }
            return Sb.ToString();
        }

        private DirectoryEntry CreateDirectoryEntry()
        {
            DirectoryEntry DirEntry = new DirectoryEntry(m_DomainADPath);
            String[] PathArray = m_DomainADPath.Split('.');
            // Replaces the path given to the constructor; only the DC= form built here is used for
            // binding.
            DirEntry.Path = "LDAP://";
            //Path: LDAP://DC=DomainPart1,DC=DomainPart2
            int i;
            foreach (String Part in PathArray)
            {
                DirEntry.Path = DirEntry.Path + "DC=" + Part + ",";
            }
            i = DirEntry.Path.LastIndexOf(',');
            DirEntry.Path = DirEntry.Path.Remove(i);

            // Asks for a secure bind using the current Windows credentials, since no user name or
            // password is set.
            DirEntry.AuthenticationType = AuthenticationTypes.Secure;
            return DirEntry;
        }

        /// <summary>
        /// Maps the ValidateStrings code to a message and focuses the matching control. Only when
        /// the code is 0 are the control values copied into the fields that the update pass reads.
        /// </summary>
        private bool ValidateInput()
        {
            bool PassValidate = false;
            int Result = ValidateStrings();
            //strings validation
            if (Result == 0)
            {
                m_InputXLPath = m_InPathTB.Text;
                // Taken without the trim that CheckFieldsFile applies, so this copy is what
                // CreateDirectoryEntry splits.
                m_DomainADPath = m_DomainCmbBox.SelectedItem.ToString();
                m_FieldToUpdate = (m_PropertiesCmbBox.SelectedItem != null) ? m_PropertiesCmbBox.SelectedItem.ToString() : null;
                m_NewValueToStore = m_NewValueTB.Text;
                PassValidate = true;
            }
            else if (Result == 1)
            {
                ErrorOperation(1015, "");
                m_InPathTB.Focus();
            }
            else if (Result == 2)
            {
                ErrorOperation(1002, "");
                m_DomainCmbBox.Focus();
            }
            else if (Result == 3)
            {
                ErrorOperation(1016, "");
                m_NewValueTB.Focus();
            }
            else if (Result == 4)
            {
                ErrorOperation(1017, "");
                m_DomainCmbBox.Focus();
            }
            return PassValidate;
        }

        /// <summary>
        /// Each later check overwrites the code from an earlier one, so the last failing check
        /// wins. For example, an empty value and no property in mode 1 give 4, not 3.
        /// </summary>
        private int ValidateStrings()
        {
            int Rslt = 0;
            //correct Username
            if ((m_OpMode == 1) || (m_OpMode == 2) || (m_OpMode == 3) || (m_OpMode == 4))
            {
                // Fails only when both the path box and the user box are empty, whatever the mode.
                if ((m_InPathTB.Text.Trim().CompareTo("") == 0) && (m_UpdateUserTB.Text.Trim().CompareTo("") == 0))
                {
                    Rslt = 1;
                }
                else if ((m_DomainCmbBox.SelectedItem == null) || (m_DomainCmbBox.SelectedItem.ToString().Trim().CompareTo("") == 0))
                {
                    Rslt = 2;
                }
            }
            //correct value
            if ((m_OpMode == 1) || (m_OpMode == 2))
            {
                if (m_NewValueTB.Text.Trim().CompareTo("") == 0)
                {
                    Rslt = 3;
                }
            }
            //correct Filed To Update Data
            if ((m_OpMode == 1) || (m_OpMode == 2) || (m_OpMode == 3))
            {
                if ((m_PropertiesCmbBox.SelectedItem == null) || (m_PropertiesCmbBox.SelectedItem.ToString().Trim().CompareTo("") == 0))
                {
                    Rslt = 4;
                }
            }
            return Rslt;
        }
    }
}
