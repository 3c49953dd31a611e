/*
 * Runs directory lookups from one window: the user picks a domain, a search mode (names from a
 * spreadsheet or the whole directory), a user or group query and the properties to return, with an
 * optional date range. Construction loads the domain list, whose preselection fires the
 * domain-change handler and loads that domain's field list, then loads the date property lists. A
 * run validates the controls, copies their values into the m_ fields, gathers the names, searches
 * each one, and appends each result to m_HTMLStr. It then writes the optional HTML report, a
 * not-found log and the Excel output. The static m_QF field and the parent's m_QFExist flag
 * together keep one window alive until it closes, and closing also writes the component error log.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using OutputToExcel;
using OutputToHTML;
using ActiveDirectoryDO;
using System.Data.SqlClient;



namespace DirectoryGate
{
	/// <summary>
	/// Query window for one directory lookup run. Only one instance exists at a time: the
	/// constructor is private and CreateInstance hands back the cached instance until closing clears
	/// it.
	/// </summary>
	public class QueryForm : Form
	{
		#region Class Members
		/// <summary>
		/// The owning main window. Its m_QFExist flag is cleared here on close, and its position
		/// sets where this window opens.
		/// </summary>
		private MainForm m_Parent;
		/// <summary>
		/// Cached single instance. CreateInstance sets it, and both Exit and FormClosing clear it.
		/// </summary>
		private static QueryForm m_QF;
		/// <summary>
		/// Directory attribute names requested for the run. They come either from the checked boxes
		/// or from the Fields Selection dialog, which gets this collection by reference. Switching
		/// to a group query clears it.
		/// </summary>
		private StringCollection m_SelectedProperties;
		/// <summary>
		/// Startup folder, used as the base of the Resources\Logs paths.
		/// </summary>
		private string m_ProgramGlobalPath;

        /// <summary>
        /// Set during construction by GetDatesFields and readable through the public getter once
        /// the constructor returns.
        /// </summary>
        public bool m_Good {get; set; }
        /// <summary>
        /// True when the selected domain returned a field list. It decides whether a user query
        /// shows the checkbox group or the Fields Selection link.
        /// </summary>
        private bool m_IsFieldFileExist;
        /// <summary>
        /// Copied from the HTML report checkbox at the start of each run.
        /// </summary>
        private bool m_CreateHTMLReport;
        
        /// <summary>
        /// Date parts of the range. ValidateDates sets them only when the date filter is visible
        /// and checked, yet both are passed to every search call.
        /// </summary>
        private DateTime m_FromDate;
        private DateTime m_ToDate;
        /// <summary>
        /// Report markup for one run. It starts as the header from InitHTMLString, grows with each
        /// search result and is reset after the run.
        /// </summary>
        private string m_HTMLStr;

        /// <summary>
        /// Spreadsheet path, copied from the text box only on successful validation in
        /// specific-data mode.
        /// </summary>
        private string m_InputXLPath;
        /// <summary>
        /// Domain path. The domain-change and Fields Selection handlers store it with TrimEnd,
        /// while ValidateInput stores the selected text untrimmed.
        /// </summary>
        private string m_DomainADPath;
        /// <summary>
        /// Display text of the compare combo selection, not an attribute name. It is refreshed only
        /// for user queries in specific-data mode.
        /// </summary>
        private string m_ComparedField;
        /// <summary>
        /// Passed by reference to each search call, so the search may change it.
        /// </summary>
        private string m_DatesComparedField;
        private List<string> m_DomainsList;
        /// <summary>
        /// Property names treated as dates. The Fields Selection handler and the date combo filler
        /// use it to spot date properties.
        /// </summary>
        private List<string> m_DatesProperties;
        private List<string> m_UnformatedDatesField;
        /// <summary>
        /// Attribute names that pair with the compare combo entries. It is filled either from the
        /// domain's field list or from the common fallback list.
        /// </summary>
        private List<string> m_ComparedFieldsADName;
		#endregion


		#region GUI Initiliazing Methods


        /// <summary>
        /// The order matters. Controls must exist before anything else touches them.
        /// SetInitPosition reads m_Parent, so the parent is stored first. Setting SelectedIndex in
        /// InitDomainList fires the domain-change handler while m_DatesProperties is still unset;
        /// that handler only resets controls and loads fields.
        /// </summary>
        private QueryForm(MainForm MyParent, List<string> DomLst)
		{
			InitializeComponent();
			m_Parent = MyParent;
            m_DomainsList = DomLst;
			m_SelectedProperties = new StringCollection();
			m_ProgramGlobalPath = Application.StartupPath;
			m_CreateHTMLReport = false;
            SetInitPosition();
            InitDomainList();
            // Starts the first run's report with a fresh header.
            m_HTMLStr = OutputToHTML.OutputToHTML.InitHTMLString();
            GetDatesFields();
			m_InPathTB.Focus();
		}



        /// <summary>
        /// Loads the field list for the selected domain. A non-empty list switches the user options
        /// to the Fields Selection link. An empty list falls back to the built-in common compare
        /// fields, shows error 2002, and brings back the user checkbox group.
        /// </summary>
        private void CheckFieldsFile()
        {
            // Case 2 also clears the compare combo and refills it with the same names. With no
            // rows, the list comes back new and empty.
            PopulateProperties(2, ref  m_ComparedFieldsADName);
            if (m_ComparedFieldsADName.Count > 0)
            {
                m_IsFieldFileExist = true;
                m_DynamicFieldFormLbl.Visible = true;
                m_UserOptionGB.Visible = false;
            }
            else
            {
                m_IsFieldFileExist = false;
                m_DynamicFieldFormLbl.Visible = false;
                // Replaces the empty list and the cleared combo with the eight built-in display
                // names and their attribute names.
                PopulateComparedFieldsFromCommon();
                HandleError.ShowError(2002);
                m_UserOptionGB.Visible = true;
            }
        }


		/// <summary>
		/// Fills the domain combo and preselects the row whose text equals the stored default
		/// domain path. Read() is called once, so only the first default row is used. If no row
		/// matches, nothing is preselected.
		/// </summary>
		private void InitDomainList()
		{
			SqlDataReader DrLst = null;
		    // A reader is handed back open. It must be closed before any other reader is used, so
		    // it is closed before the loop.
		    DrLst = DirectoryGateDO.GetDefaultDomain();
		    // With no rows, Read returns false and HasRows is false, so DefDomain stays empty and
		    // no row is preselected.
		    DrLst.Read();
			string DefDomain = "";
			if (DrLst.HasRows) {
				DefDomain = DrLst["DomainPath"].ToString().Trim();
			}
			DrLst.Close();

			try
			{
				m_DomainCmbBox.Items.Clear();
			    int i = 0;
                // Each match sets SelectedIndex, and each set fires the domain-change handler. If
                // the default text appears more than once, the last match stays selected.
                foreach(object obj in m_DomainsList)
                {
                    m_DomainCmbBox.Items.Add(obj);
                    // String.CompareTo is culture-sensitive. Zero means the two texts compare as
                    // equal.
                    if (DefDomain.CompareTo(obj) == 0)
                    {
                        m_DomainCmbBox.SelectedIndex = i;
                    }
                    i++;
                }
			}
			catch (Exception ex)
			{
                HandleError.ErrorOperation(9998, ex.ToString());
			}
		}


		private void SetInitPosition()
		{
			// Places the window against the parent's right edge, with the top edges aligned. A
			// parent at X=100 with width 400 gives X=500.
			int startWidth = m_Parent.Location.X + m_Parent.Size.Width;
			int startHeight = m_Parent.Location.Y;

			this.Location = new Point(startWidth, startHeight);
			// Outer size is fixed. The designer's ClientSize of 376×499 plus the window frame
			// accounts for the difference.
			this.Size = new Size(382, 531);
		}


        /// <summary>
        /// Loads the date property lists. The unformatted list is only loaded when the formatted
        /// one is non-empty. m_Good ends up true only if both lists have entries.
        /// </summary>
        private void GetDatesFields()
        {
            PopulateProperties(0, ref m_DatesProperties);
            if (m_DatesProperties.Count > 0)
            {
                m_Good = true;
            }
            else
            {
                HandleError.ErrorOperation(1013, "Can't Retrieve DATES Properties...\n");
                m_Good = false;
            }
            // The unformatted list is loaded only after the formatted one succeeded. A failure in
            // the first step leaves m_UnformatedDatesField unset.
            if (m_Good == true)
            {
                PopulateProperties(1, ref m_UnformatedDatesField);
                if (m_UnformatedDatesField.Count > 0)
                {
                    m_Good = true;
                }
                else
                {
                    HandleError.ErrorOperation(1025, "Can't Retrieve UNFORMATTED DATES Properties...\n");
                    m_Good = false;
                }
            }
        }
		#endregion

		
		#region GUI Methods


		/// <summary>
		/// Clearing the static reference and the parent's flag lets the next CreateInstance build a
		/// new window.
		/// </summary>
		private void m_ExitBtn_Click(object sender, EventArgs e)
		{
            m_QF = null;
            m_Parent.m_QFExist = false;
            // Close also raises FormClosing, which clears the same two values again and writes the
            // component log.
            this.Close();
		}


		/// <summary>
		/// The dialog opens in the folder of the typed path. Everything after the last backslash is
		/// cut off, so "C:\data\names.xls" opens in "C:\data\". If the user cancels, FileName keeps
		/// its previous value, which is written back into the box.
		/// </summary>
		private void m_FindFile_Click(object sender, EventArgs e)
		{
			// An empty or blank box leaves InitialDirectory as it was. The first time, that is the
			// designer's "c:\\".
			if (m_InPathTB.Text.Trim().CompareTo("") != 0) {
				string str = m_InPathTB.Text;
				// With no backslash, LastIndexOf gives -1, so the cut length is 0 and the whole
				// text is removed. "names.xls" therefore opens in an empty initial directory.
				int newstr_Len = str.LastIndexOf('\\') + 1;

				// A path that already ends in a backslash has a length equal to the cut length, so
				// it is kept unchanged.
				if (str.Length > newstr_Len) { 
					str = str.Remove(newstr_Len);
				}
                
                m_OpenFileDialog.InitialDirectory = str;
			}

            // A cancelled dialog leaves the typed path as it is.
            if (m_OpenFileDialog.ShowDialog() == DialogResult.OK) {
                m_InPathTB.Text = m_OpenFileDialog.FileName;
            }
		}


        /// <summary>
        /// Runs a query. Validation fixes the paths and compared fields first, then the buttons are
        /// disabled while the names are read, each one is searched, and the reports and not-found
        /// log are written. The buttons are re-enabled at the end whether or not any names were
        /// found.
        /// </summary>
        private void m_ExecuteBtn_Click(object sender, EventArgs e)
        {
            if (ValidateInput() == true)
            {
                // Locks Start and Exit before anything is read, so a second click cannot start a
                // run mid-way.
                ExecuteProperties(false);
                List<string> UnFileredUsersList = new List<string>();
                // 1 means group query and 2 means user query. The value is passed to both FindAll
                // and each search call.
                int selectedRadio = 0;

                m_CreateHTMLReport = m_HTMLReport.Checked;
                // The checkbox groups are read unless the user group is hidden for a user query,
                // which happens when a domain field list exists. In that case m_SelectedProperties
                // keeps what the Fields Selection dialog filled in, and reading the hidden boxes
                // would wipe it.
                if (!(m_UserOptionGB.Visible == false && m_GroupSelectionQueryRB.Checked == false))
                {
                    GetCheckedCheckBoxes();
                }
                if (m_GroupSelectionQueryRB.Checked == true)
                {
                    selectedRadio = 1;
                }
                else if (m_UserSelectionQueryRB.Checked == true)
                {
                    selectedRadio = 2;
                }
                if (m_SpesificDataSearchRB.Checked == true)
                {
                    // In specific-data mode the names come from the chosen spreadsheet. In
                    // whole-directory mode a new workbook is created and FindAll fills the list
                    // from the domain instead.
                    OutpuToExcel.ConnectExcelFile(m_InputXLPath, ref UnFileredUsersList);

                }
                else if (m_AllDirectorySearchRB.Checked == true)
                {
                    OutpuToExcel.CreateNewExcelFile();
                    ActiveDirectoryDO.ActiveDirectoryDO.FindAll(m_DomainADPath, selectedRadio, ref UnFileredUsersList);
                }
                if (UnFileredUsersList.Count > 0)
                {
                    List<string> NotFoundUsersList = new List<string>();
                    int counter = 1;
                    // The counter is passed by reference so that every search call can advance the
                    // same running row number across all names.
                    foreach (string usrNm in UnFileredUsersList)
                    {
                        // Each call returns a markup fragment for one name and may append it to
                        // NotFoundUsersList. The checkbox states are read live for every name.
                        m_HTMLStr += ActiveDirectoryDO.ActiveDirectoryDO.SearchUserInActiveDirectory(ref counter, m_DomainADPath, usrNm, m_SelectedProperties, selectedRadio, m_ComparedField, m_PartialData.Checked, m_SetDatesSelectCB.Checked, ref NotFoundUsersList, m_UnformatedDatesField, ref m_DatesComparedField, m_ToDate, m_FromDate);
                    }
                    // This closes the markup that InitHTMLString opened and the search calls
                    // appended to. The string is reset right after, so the next run starts from a
                    // fresh header instead of appending to this report.
                    m_HTMLStr += "</tr></table></center></body></html>";
                    if (m_CreateHTMLReport == true)
                    {
                        OutputToHTML.OutputToHTML.CreateHTMLFile(m_HTMLStr);
                    }
                    m_HTMLStr = OutputToHTML.OutputToHTML.InitHTMLString();
                    // The log is only written when at least one name was missing, so a fully
                    // successful run leaves no log file.
                    if (NotFoundUsersList.Count > 0)
                    {
                        // The same time string names the log file and heads its first line.
                        CreateQueryLog(NotFoundUsersList, DateTime.Now.ToString());
                    }
                    // The workbook is only closed and the temp file deleted inside this block. A
                    // run that returns no names skips both calls.
                    OutpuToExcel.CloseNewExcelFile();
                    OutpuToExcel.DeleteTempFile();
                }
                // Reached whether or not any names were returned, undoing the lock from the start
                // of the run.
                ExecuteProperties(true);
            }
        }


        /// <summary>
        /// Any domain change resets the date controls and loads the domain field list.
        /// </summary>
        private void m_DomainCmbBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the selected text directly. The KeyUp handler empties unmatched text, so
            // selection normally comes from the list.
            m_DomainADPath = m_DomainCmbBox.SelectedItem.ToString().TrimEnd();
            // The date controls are reset before the new domain's fields are loaded, so no date
            // filter from the old domain survives.
            ClearForm();
            CheckFieldsFile();
        }


        /// <summary>
        /// Typed text that is no listed domain is erased on each key release, so the domain can
        /// only be picked from the list, with the mouse or the keys.
        /// </summary>
        private void m_DomainCmbBox_KeyUp(object sender, KeyEventArgs e)
        {
            // FindStringExact ignores case, so typed text that differs from an entry only in
            // letter case is kept.
            if (m_DomainCmbBox.FindStringExact(m_DomainCmbBox.Text) < 0)
            {
                m_DomainCmbBox.Text = "";
                HandleError.ShowError(1012);
            }
        }


		/// <summary>
		/// After the Fields Selection dialog closes, the date filter checkbox is shown only if at
		/// least one chosen property is in the date property list, and unchecked when hidden. The
		/// loop stops at the first match.
		/// </summary>
		private void m_DynamicFieldForm_MouseClick(object sender, MouseEventArgs e)
		{
            m_DomainADPath = m_DomainCmbBox.SelectedItem.ToString().TrimEnd();
			if (m_DomainADPath != null && m_DomainADPath.Trim().CompareTo("") != 0) {
                // The dialog receives m_SelectedProperties by reference, and its choices are read
                // back here after ShowDialog returns.
                FieldsSelectionForm myDLForm = new FieldsSelectionForm(ref m_SelectedProperties, m_DomainADPath);
				myDLForm.ShowDialog();
                bool FoundDate = false;
                int Count = 0;
                while (!FoundDate && Count < m_SelectedProperties.Count)
                {
                    if (m_DatesProperties.Contains(m_SelectedProperties[Count]))
                    {
                        FoundDate = true;
                    }
                    Count++;
                }
                // An existing tick is kept only when a date property is still chosen. It is never
                // turned on here.
                m_SetDatesSelectCB.Checked = m_SetDatesSelectCB.Checked && FoundDate;
                m_SetDatesSelectCB.Visible = FoundDate;
                // Rebuilds the date compare combo from the newly chosen properties.
                PopulateSelectedDateFieldCombo();
			}
			else {
                HandleError.ErrorOperation(2005, "Error Creating Operation Query Log File... \n");
			}
		}


		private void m_UserSelectionQuery_CheckedChanged(object sender, EventArgs e)
		{
			m_GroupOptionGB.Visible = false;
            // The compare field is offered only when names come from a spreadsheet. A
            // whole-directory run has nothing to compare against.
            m_ComparedFieldLbl.Visible = m_SpesificDataSearchRB.Checked;
            m_CompareFieldsCmbBox.Visible = m_SpesificDataSearchRB.Checked;
            // Shows either the user checkbox group or the Fields Selection link, depending on
            // whether the domain has a field list.
            m_UserOptionGB.Visible = !m_IsFieldFileExist;
            m_DynamicFieldFormLbl.Visible = m_IsFieldFileExist;
		}


		/// <summary>
		/// Switching to a group query drops the dynamically chosen fields and the date filter,
		/// because the group checkboxes are the only source of properties for groups.
		/// </summary>
		private void m_GroupSelectionQuery_CheckedChanged(object sender, EventArgs e)
		{
			m_SelectedProperties.Clear();
			m_SetDatesSelectCB.Checked = false;
            m_SetDatesSelectCB.Visible = false;
			m_GroupOptionGB.Visible = true;
			m_ComparedFieldLbl.Visible = false;
			m_CompareFieldsCmbBox.Visible = false;
			m_UserOptionGB.Visible = false;
			m_DynamicFieldFormLbl.Visible = false;
		}


        private void m_SpesificDataSearch_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the file controls and the partial-data option, which apply only to names read
            // from a spreadsheet.
            m_InPathLbl.Visible = true;
            m_InPathTB.Visible = true;
            m_FindFile.Visible = true;
            m_PartialData.Visible = true;
            // The compare field appears only when a user query is also selected.
            m_ComparedFieldLbl.Visible = m_UserSelectionQueryRB.Checked;
            m_CompareFieldsCmbBox.Visible = m_UserSelectionQueryRB.Checked;
        }


        private void m_AllDirectorySearch_CheckedChanged(object sender, EventArgs e)
        {
            // Hides every control tied to a spreadsheet input, because FindAll supplies the names.
            m_InPathLbl.Visible = false;
            m_InPathTB.Visible = false;
            m_FindFile.Visible = false;
            m_PartialData.Visible = false;
            m_ComparedFieldLbl.Visible = false;
            m_CompareFieldsCmbBox.Visible = false;
        }


        private void m_SetDatesSelectCB_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the date pickers and the date field combo together with the checkbox.
            bool DateOption = ((CheckBox)sender).Checked;
            m_FromDatePicker.Visible = DateOption;
            m_ToDatePicker.Visible = DateOption;
            m_DatesCmpFieldLbl.Visible = DateOption;
            m_DatesCmpFieldsCmbBox.Visible = DateOption;
        }
        

		#endregion


		#region Form Validation & Manipulation Methods


		/// <summary>
		/// Reports only the first failing check: string errors are checked before dates. Only on
		/// success are the run's paths and compared fields copied from the controls, so a failed
		/// attempt leaves the previous values untouched.
		/// </summary>
		private bool ValidateInput()
		{
			bool isValid = false;
            
            // String errors are checked first. The dates are not checked at all until the strings
            // pass.
            int ErrCode = ValidateStrings();
            if (ErrCode == 0)
            {
                int DateCode = ValidateDates();
                if (DateCode == 0)
                {
                    if (m_SpesificDataSearchRB.Checked == true)
                    {
                        m_InputXLPath = m_InPathTB.Text;
                    }
                    if (m_UserSelectionQueryRB.Checked == true && m_SpesificDataSearchRB.Checked == true)
                    {
                        // Stores the combo's display text, such as "Last Name", not the attribute
                        // name.
                        m_ComparedField = m_CompareFieldsCmbBox.SelectedItem.ToString();
                    }
                    // Stored without TrimEnd, unlike the domain-change handler.
                    m_DomainADPath = m_DomainCmbBox.SelectedItem.ToString();
                    if (m_SetDatesSelectCB.Checked == true)
                    {
                        // The date field is read only when the filter is ticked. ValidateDates has
                        // already ensured a selection exists.
                        m_DatesComparedField = m_DatesCmpFieldsCmbBox.SelectedItem.ToString();
                    }
                    isValid = true;
                }
                else if (DateCode == 1)
                {
                    HandleError.ErrorOperation(1023, "Dates Range Not Valid...");
                    m_FromDatePicker.Focus();
                }
                else if (DateCode == 2)
                {
                    HandleError.ErrorOperation(1024, "Dates Range Not Valid...");
                    m_DatesCmpFieldsCmbBox.Focus();
                }
            }
            else if (ErrCode == 1)
            {
                HandleError.ErrorOperation(1001, "No Input Excel File...");
                m_InPathTB.Focus();
            }
            else if (ErrCode == 2)
            {
                HandleError.ErrorOperation(1002, "No Domain Path Exist...");
                m_DomainCmbBox.Focus();
            }
            else if (ErrCode == 3)
            {
                HandleError.ErrorOperation(1022, "No Compare Fields Found...");
                m_CompareFieldsCmbBox.Focus();
            }
			return isValid;
		}


        /// <summary>
        /// Returns 0 when dates are off or valid, 1 when From is not strictly before To (an equal
        /// day counts as invalid), and 2 when no date field is picked. Only the date part is
        /// compared.
        /// </summary>
        private int ValidateDates()
        {
            int ErrCode = 0;
            // A hidden checkbox counts as off even if it is still ticked.
            if (m_SetDatesSelectCB.Visible == true && m_SetDatesSelectCB.Checked == true)
            {
                m_FromDate = m_FromDatePicker.Value.Date;
                m_ToDate = m_ToDatePicker.Value.Date;
                // Equal days fail. From 14 March to 14 March gives 1, while From 13 March to 14
                // March passes.
                if (m_FromDate >= m_ToDate)
                {
                    ErrCode = 1;
                }
                else if (m_DatesCmpFieldsCmbBox.SelectedIndex < 0)
                {
                    ErrCode = 2;
                }
            }
            return ErrCode;
        }


		/// <summary>
		/// Returns 0, 1 for no input file, 2 for no domain, or 3 for no compare field. The
		/// compare-field check runs last and overwrites any earlier code, so 3 wins over 1 and 2.
		/// </summary>
		private int ValidateStrings()
		{
			// Example: in specific-data mode with an empty path and no compare field, the code is
			// first set to 1 and then overwritten to 3.
			int ErrCode = 0;

			if (m_SpesificDataSearchRB.Checked == true) {
				if (m_InPathTB.Text == null) {
					ErrCode = 1;
				}
				else if (m_InPathTB.Text.Trim().CompareTo("") == 0) {
					ErrCode = 1;
				}
				else if(m_DomainCmbBox.SelectedItem == null) {
					ErrCode = 2;
				}
				else if(m_DomainCmbBox.SelectedItem.ToString().CompareTo("") == 0) {
					ErrCode = 2;
				}

			} else {
				// Whole-directory mode needs only a domain.
				if (m_DomainCmbBox.SelectedItem == null) {
					ErrCode = 2;
				}
				else if (m_DomainCmbBox.SelectedItem.ToString().CompareTo("") == 0) {
					ErrCode = 2;
				}	
			}

			// The compare field is required only for a user query that reads names from a
			// spreadsheet.
			if (m_UserSelectionQueryRB.Checked == true && m_SpesificDataSearchRB.Checked == true) {
				if (m_CompareFieldsCmbBox.SelectedItem == null) {
					ErrCode = 3;
				}
				else if (m_CompareFieldsCmbBox.SelectedItem.ToString().CompareTo("") == 0) {
					ErrCode = 3;
				}
			}

			return ErrCode;
		}

        
        private void ClearForm()
        {
            // Clears the compare choice, so after a domain change the user must pick a compare
            // field again.
            m_CompareFieldsCmbBox.SelectedItem = null;
            // Setting Checked to false raises CheckedChanged, and that handler also hides the
            // pickers and the date combo.
            m_SetDatesSelectCB.Checked = false;
            m_SetDatesSelectCB.Visible = false;
            m_FromDatePicker.Visible = false;
            m_ToDatePicker.Visible = false;
            m_DatesCmpFieldLbl.Visible = false;
            m_DatesCmpFieldsCmbBox.Visible = false;
        }

		#endregion


		#region CheckBoxes Parms Retrieveing


		/// <summary>
		/// Each checked box adds its Tag as the property name, so a box's Tag must hold the
		/// directory attribute name. A null Tag on a checked box would throw.
		/// </summary>
		private void GetCheckedCheckBoxes()
		{
			// Previous selections are dropped, so the run uses only what is ticked now.
			m_SelectedProperties.Clear();
            GroupBox GB;
			// A user query reads the user group, and every other case reads the group box.
			if (m_UserSelectionQueryRB.Checked == true) {
				GB = m_UserOptionGB;
			}
			else {
				GB = m_GroupOptionGB;
			}
            // Only direct children of the group box are scanned, and only controls whose exact
            // type is CheckBox.
            foreach (object obj in GB.Controls)
            {
                if (obj.GetType() == typeof(CheckBox))
                {
                    CheckBox CB = (CheckBox)obj;
                    if (CB.Checked == true)
                    {
                        m_SelectedProperties.Add(CB.Tag.ToString());
                    }
                }
            }
		}
		#endregion
	

		#region Query Box Component Log Generation
		private void QueryForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closed by any route, so the next CreateInstance builds a new window.
			m_QF = null;
			// Clearing these in the closing event covers every way the window can close, not only
			// the Exit button.
			m_Parent.m_QFExist = false;
			// Write Components Errors Log.
			WriteComponentLog();
		}
		#endregion

		#region GUI Supportive Methods
		/// <summary>
		/// Passing false locks Start and Exit and shows the wait cursor during a run. Passing true
		/// restores them.
		/// </summary>
		private void ExecuteProperties(bool PropState)
		{
			m_ExecuteBtn.Enabled = PropState;
			m_ExitBtn.Enabled = PropState;
			// The wait cursor shows while Start and Exit are disabled.
			this.UseWaitCursor = !PropState;
		}


		/// <summary>
		/// The display names and the attribute names are added in pairs. The combo is sorted, but
		/// m_ComparedFieldsADName keeps insertion order, so the two cannot be matched up by index.
		/// </summary>
		private void PopulateComparedFieldsFromCommon()
		{
			  // Both the combo and the paired list are rebuilt from scratch, so repeated calls do
			  // not add duplicates.
			  m_CompareFieldsCmbBox.Items.Clear();
			  m_ComparedFieldsADName = new List<string>();

			  m_CompareFieldsCmbBox.Items.Add("First Name");
              m_ComparedFieldsADName.Add("givenName");
			  m_CompareFieldsCmbBox.Items.Add("Last Name");
              m_ComparedFieldsADName.Add("sn");
			  m_CompareFieldsCmbBox.Items.Add("Display Name");
              m_ComparedFieldsADName.Add("displayName");
			  m_CompareFieldsCmbBox.Items.Add("Description");
              m_ComparedFieldsADName.Add("description");
			  m_CompareFieldsCmbBox.Items.Add("E-Mail");
              m_ComparedFieldsADName.Add("mail");
			  m_CompareFieldsCmbBox.Items.Add("Phone");
              m_ComparedFieldsADName.Add("telephoneNumber");
			  m_CompareFieldsCmbBox.Items.Add("Title");
              m_ComparedFieldsADName.Add("personalTitle");
			  m_CompareFieldsCmbBox.Items.Add("Logon Name");
              m_ComparedFieldsADName.Add("samAccountName");
		}


        private void PopulateSelectedDateFieldCombo()
        {
            // Keeps only the chosen properties that are date properties. Because the combo is
            // sorted, the display order may differ from the selection order.
            m_DatesCmpFieldsCmbBox.Items.Clear();
            foreach (string Item in m_SelectedProperties)
            {
                if (m_DatesProperties.Contains(Item))
                {
                    m_DatesCmpFieldsCmbBox.Items.Add(Item);
                }
            }
        }


        /// <summary>
        /// ReqFunc 0 loads the date properties, 1 loads the unformatted date properties, and any
        /// other value loads all fields for the current domain and also fills the compare combo.
        /// The list is always replaced with a new one, even when the reader returns no rows.
        /// </summary>
        private void PopulateProperties(int ReqFunc, ref List<string> StrLst)
        {
            SqlDataReader DrP = null;
            // 0 and 1 read fixed date lists. Any other value reads the field list of the current
            // m_DomainADPath.
            if (ReqFunc == 0)
            {
                DrP = DirectoryGateDO.GetDatesPropertiesFromDB();
            }
            else if (ReqFunc == 1)
            {
                DrP = DirectoryGateDO.GetUnformatedDatesPropertiesFromDB();
            }
            else
            {
                // Clears the combo before reading, so an empty result leaves the combo empty.
                m_CompareFieldsCmbBox.Items.Clear();
                DrP = DirectoryGateDO.GetAllPropertiesFromDB(m_DomainADPath);
            }

            // A new list is assigned through the ref parameter, replacing the caller's field.
            StrLst = new List<string>();
            while (DrP.Read())
            {
                if (ReqFunc == 2) { 
                    m_CompareFieldsCmbBox.Items.Add(DrP["PropertyName"].ToString()); 
                }
                StrLst.Add(DrP["PropertyName"].ToString());
            }
            // Closes the reader once all rows are read. No row leaves the list empty but still
            // assigned.
            DrP.Close();
        }

        #endregion
	

		#region Static Method of QueryForm


		/// <summary>
		/// Returns the existing window if there is one. A second call ignores its arguments, so the
		/// parent and the domain list are fixed by the first call.
		/// </summary>
		public static QueryForm CreateInstance(MainForm MyParent, List<string> DomLst)
		{
			// The first call builds the window with its parent and domain list. Later calls return
			// the same object.
			if (m_QF == null){
				m_QF = new QueryForm(MyParent, DomLst);
			}
			return m_QF;
		}
		#endregion


		#region Component Log and Query Log Creation

		private void WriteComponentLog()
		{
			// Create Component  Log
			List<string> LogList =  HandleError.GetQueryComponenetErrorList;
			// An empty error list writes no file.
			if (LogList.Count > 0)
			{
				try
				{
					// The current date and time is turned into a file-name-safe string by
					// replacing '/', ' ' and ':'. For example "3/14/2015 9:05:07 AM" becomes
					// "3-14-2015_9-05-07_AM". The exact input depends on the current culture's
					// format.
					string nowDateTime = DateTime.Now.ToString();
					nowDateTime = nowDateTime.Replace('/', '-');
					nowDateTime = nowDateTime.Replace(' ', '_');
					nowDateTime = nowDateTime.Replace(':', '-');

					// Files go to Resources\Logs under the startup folder. Each name is prefixed
					// ComponentQueryLog_ and followed by the cleaned time.
					string componentLogPath = m_ProgramGlobalPath + "\\Resources\\Logs\\ComponentQueryLog_";
					componentLogPath = componentLogPath + nowDateTime + ".txt";

					// File.Create is closed right away, so the StreamWriter below can reopen the
					// same path. Two logs made within the same second share one name and the
					// second one overwrites the first.
					System.IO.FileStream fs = System.IO.File.Create(componentLogPath);
					fs.Close();
					System.IO.StreamWriter sw = new System.IO.StreamWriter(componentLogPath);

					int count = 1;
					int j = 1;
					// The error list is read as pairs. Odd entries get a number and a separator
					// line, and even entries are printed below followed by two blank lines. An
					// odd-length list ends with a heading that has no detail.
					foreach (string curStr in LogList) 
					{
						if (j % 2 == 1) 
						{
							sw.WriteLine(count.ToString() + "   -   " + curStr);
							sw.WriteLine("************");
							count++;
						} 
						else 
						{
							sw.WriteLine(curStr);
							sw.WriteLine();
							sw.WriteLine();
						}
						j++;
					}
					sw.Close();
				}
				catch (Exception e)
				{
	                // A failure while writing is reported under code 1011.
	                HandleError.ErrorOperation(1011, e.ToString());
				}
			}
		}


        private void CreateQueryLog(List<string> NotFoundUsersList, string NowDateTimeToStr)
        {
            try
            {
                // The same cleanup as the component log. The cleaned string is also used in the
                // heading, so the heading shows dashes and underscores.
                NowDateTimeToStr = NowDateTimeToStr.Replace('/', '-');
                NowDateTimeToStr = NowDateTimeToStr.Replace(' ', '_');
                NowDateTimeToStr = NowDateTimeToStr.Replace(':', '-');

                // Not-found logs share the folder with the component logs, under the
                // GroupsForUserSearch_ prefix.
                string logPath = m_ProgramGlobalPath + "\\Resources\\Logs\\GroupsForUserSearch_";
                logPath = logPath + NowDateTimeToStr + ".txt";

                // File.Create is closed at once, so the StreamWriter can open the same path. A
                // second run in the same second overwrites the earlier log.
                System.IO.FileStream fs = System.IO.File.Create(logPath);
                fs.Close();
                System.IO.StreamWriter sw = new System.IO.StreamWriter(logPath);

                string str1 = "USERS NOT FOUND - " + NowDateTimeToStr;
                string str2 = "=========================================================";
                sw.WriteLine(str1);
                sw.WriteLine(str2);

                foreach (string s in NotFoundUsersList)
                {
                    sw.WriteLine(s);
                    // The entry "1008" is still written as a line, and it also makes the result
                    // worksheet get removed. Any number of such entries each trigger a removal.
                    if (s.CompareTo("1008") == 0)
                    {
                       OpuToExcelRemoveSheet();
                    }
                }
                sw.Close();
                // Opens the finished log in Notepad for the user.
                System.Diagnostics.Process.Start("notepad.exe", logPath);
            }
            catch (Exception ex)
            {
                // Any failure in building the path, writing or starting Notepad is reported under
                // code 2005.
                HandleError.ErrorOperation(2005, ex.ToString());
            }
        }


        private static void OpuToExcelRemoveSheet()
        {
            // Removes the result worksheet from the Excel output.
            OutpuToExcel.removeResultWorkSheer();
        }
		#endregion


		#region Windows Form Designer generated code

        private Button m_ExecuteBtn;
        private TextBox m_InPathTB;
        private Label m_InPathLbl;
        private Label m_DomainPathLbl;
        /// <summary>
        /// Each checkbox's Tag holds the attribute name that GetCheckedCheckBoxes adds for user
        /// queries.
        /// </summary>
        private GroupBox m_UserOptionGB;
        private CheckBox m_DsplyNmCB;
        private CheckBox m_MemberOfCB;
        private CheckBox m_EMCB;
        private CheckBox m_UsrNameCB;
        private Button m_ExitBtn;
        private StatusStrip statusStrip1;
        private OpenFileDialog m_OpenFileDialog;
        private Button m_FindFile;
        private ComboBox m_DomainCmbBox;
        private Label m_DynamicFieldFormLbl;
        private Label m_ComparedFieldLbl;
        private ComboBox m_CompareFieldsCmbBox;
        /// <summary>
        /// This radio and the user query radio sit directly on the form, so checking one unchecks
        /// the other.
        /// </summary>
        private RadioButton m_GroupSelectionQueryRB;
        private RadioButton m_UserSelectionQueryRB;
        /// <summary>
        /// Holds the group checkboxes. Their Tags are the attribute names used for group queries.
        /// </summary>
        private GroupBox m_GroupOptionGB;
        private CheckBox m_MembersCB;
        private CheckBox m_NameCB;
        private CheckBox m_GroupNameCB;
        private CheckBox m_DescriptionCB;
        /// <summary>
        /// This radio and the whole-directory radio share m_SearchTypeGB, so only one of them can
        /// be checked.
        /// </summary>
        private RadioButton m_SpesificDataSearchRB;
        private RadioButton m_AllDirectorySearchRB;
        private GroupBox m_SearchTypeGB;
        private CheckBox m_DistinguishedNameCB;
        private CheckBox m_LastNameCB;
        private CheckBox m_FirstNameCB;
        private DateTimePicker m_FromDatePicker;
        private DateTimePicker m_ToDatePicker;
        private CheckBox m_SetDatesSelectCB;
        /// <summary>
        /// Passed to each search call for partial-data matching.
        /// </summary>
        private CheckBox m_PartialData;
        private ComboBox m_DatesCmpFieldsCmbBox;
        private Label m_DatesCmpFieldLbl;
        private CheckBox m_HTMLReport;

        /// <summary>
        /// Container for designer components. Dispose releases it when it exists.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and wires the event handlers. It starts with a user
        /// query, specific-data mode, both option groups hidden and the date controls hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ExecuteBtn = new System.Windows.Forms.Button();
            this.m_InPathTB = new System.Windows.Forms.TextBox();
            this.m_InPathLbl = new System.Windows.Forms.Label();
            this.m_DomainPathLbl = new System.Windows.Forms.Label();
            this.m_UserOptionGB = new System.Windows.Forms.GroupBox();
            this.m_LastNameCB = new System.Windows.Forms.CheckBox();
            this.m_FirstNameCB = new System.Windows.Forms.CheckBox();
            this.m_DsplyNmCB = new System.Windows.Forms.CheckBox();
            this.m_MemberOfCB = new System.Windows.Forms.CheckBox();
            this.m_EMCB = new System.Windows.Forms.CheckBox();
            this.m_UsrNameCB = new System.Windows.Forms.CheckBox();
            this.m_DynamicFieldFormLbl = new System.Windows.Forms.Label();
            this.m_DatesCmpFieldsCmbBox = new System.Windows.Forms.ComboBox();
            this.m_DatesCmpFieldLbl = new System.Windows.Forms.Label();
            this.m_SetDatesSelectCB = new System.Windows.Forms.CheckBox();
            this.m_ToDatePicker = new System.Windows.Forms.DateTimePicker();
            this.m_FromDatePicker = new System.Windows.Forms.DateTimePicker();
            this.m_ExitBtn = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.m_OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.m_FindFile = new System.Windows.Forms.Button();
            this.m_DomainCmbBox = new System.Windows.Forms.ComboBox();
            this.m_ComparedFieldLbl = new System.Windows.Forms.Label();
            this.m_CompareFieldsCmbBox = new System.Windows.Forms.ComboBox();
            this.m_GroupSelectionQueryRB = new System.Windows.Forms.RadioButton();
            this.m_UserSelectionQueryRB = new System.Windows.Forms.RadioButton();
            this.m_GroupOptionGB = new System.Windows.Forms.GroupBox();
            this.m_DistinguishedNameCB = new System.Windows.Forms.CheckBox();
            this.m_MembersCB = new System.Windows.Forms.CheckBox();
            this.m_NameCB = new System.Windows.Forms.CheckBox();
            this.m_GroupNameCB = new System.Windows.Forms.CheckBox();
            this.m_DescriptionCB = new System.Windows.Forms.CheckBox();
            this.m_SpesificDataSearchRB = new System.Windows.Forms.RadioButton();
            this.m_AllDirectorySearchRB = new System.Windows.Forms.RadioButton();
            this.m_SearchTypeGB = new System.Windows.Forms.GroupBox();
            this.m_PartialData = new System.Windows.Forms.CheckBox();
            this.m_HTMLReport = new System.Windows.Forms.CheckBox();
            this.m_UserOptionGB.SuspendLayout();
            this.m_GroupOptionGB.SuspendLayout();
            this.m_SearchTypeGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ExecuteBtn
            // 
            this.m_ExecuteBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ExecuteBtn.ForeColor = System.Drawing.Color.Black;
            this.m_ExecuteBtn.Location = new System.Drawing.Point(262, 436);
            this.m_ExecuteBtn.Name = "m_ExecuteBtn";
            this.m_ExecuteBtn.Size = new System.Drawing.Size(75, 23);
            this.m_ExecuteBtn.TabIndex = 8;
            this.m_ExecuteBtn.Text = "Start";
            this.m_ExecuteBtn.UseVisualStyleBackColor = true;
            this.m_ExecuteBtn.Click += new System.EventHandler(this.m_ExecuteBtn_Click);
            // 
            // m_InPathTB
            // 
            this.m_InPathTB.Location = new System.Drawing.Point(135, 46);
            this.m_InPathTB.Name = "m_InPathTB";
            this.m_InPathTB.Size = new System.Drawing.Size(147, 20);
            this.m_InPathTB.TabIndex = 3;
            // 
            // m_InPathLbl
            // 
            this.m_InPathLbl.AutoSize = true;
            this.m_InPathLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_InPathLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_InPathLbl.ForeColor = System.Drawing.Color.Black;
            this.m_InPathLbl.Location = new System.Drawing.Point(26, 49);
            this.m_InPathLbl.Name = "m_InPathLbl";
            this.m_InPathLbl.Size = new System.Drawing.Size(94, 13);
            this.m_InPathLbl.TabIndex = 0;
            this.m_InPathLbl.Text = "Input File Path:";
            // 
            // m_DomainPathLbl
            // 
            this.m_DomainPathLbl.AutoSize = true;
            this.m_DomainPathLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_DomainPathLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DomainPathLbl.ForeColor = System.Drawing.Color.Black;
            this.m_DomainPathLbl.Location = new System.Drawing.Point(38, 140);
            this.m_DomainPathLbl.Name = "m_DomainPathLbl";
            this.m_DomainPathLbl.Size = new System.Drawing.Size(104, 13);
            this.m_DomainPathLbl.TabIndex = 0;
            this.m_DomainPathLbl.Text = "Domain AD Path:";
            // 
            // m_UserOptionGB
            // 
            this.m_UserOptionGB.BackColor = System.Drawing.Color.Transparent;
            this.m_UserOptionGB.Controls.Add(this.m_LastNameCB);
            this.m_UserOptionGB.Controls.Add(this.m_FirstNameCB);
            this.m_UserOptionGB.Controls.Add(this.m_DsplyNmCB);
            this.m_UserOptionGB.Controls.Add(this.m_MemberOfCB);
            this.m_UserOptionGB.Controls.Add(this.m_EMCB);
            this.m_UserOptionGB.Controls.Add(this.m_UsrNameCB);
            this.m_UserOptionGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_UserOptionGB.Location = new System.Drawing.Point(42, 355);
            this.m_UserOptionGB.Name = "m_UserOptionGB";
            this.m_UserOptionGB.Size = new System.Drawing.Size(295, 69);
            this.m_UserOptionGB.TabIndex = 0;
            this.m_UserOptionGB.TabStop = false;
            this.m_UserOptionGB.Text = "Requested User Details";
            this.m_UserOptionGB.Visible = false;
            // 
            // m_LastNameCB
            // 
            this.m_LastNameCB.AutoSize = true;
            this.m_LastNameCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_LastNameCB.Location = new System.Drawing.Point(179, 42);
            this.m_LastNameCB.Name = "m_LastNameCB";
            this.m_LastNameCB.Size = new System.Drawing.Size(86, 17);
            this.m_LastNameCB.TabIndex = 6;
            this.m_LastNameCB.Tag = "sn";
            this.m_LastNameCB.Text = "Last Name";
            this.m_LastNameCB.UseVisualStyleBackColor = true;
            // 
            // m_FirstNameCB
            // 
            this.m_FirstNameCB.AutoSize = true;
            this.m_FirstNameCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_FirstNameCB.Location = new System.Drawing.Point(179, 20);
            this.m_FirstNameCB.Name = "m_FirstNameCB";
            this.m_FirstNameCB.Size = new System.Drawing.Size(86, 17);
            this.m_FirstNameCB.TabIndex = 3;
            this.m_FirstNameCB.Tag = "givenName";
            this.m_FirstNameCB.Text = "First Name";
            this.m_FirstNameCB.UseVisualStyleBackColor = true;
            // 
            // m_DsplyNmCB
            // 
            this.m_DsplyNmCB.AutoSize = true;
            this.m_DsplyNmCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DsplyNmCB.Location = new System.Drawing.Point(7, 19);
            this.m_DsplyNmCB.Name = "m_DsplyNmCB";
            this.m_DsplyNmCB.Size = new System.Drawing.Size(103, 17);
            this.m_DsplyNmCB.TabIndex = 1;
            this.m_DsplyNmCB.Tag = "displayName";
            this.m_DsplyNmCB.Text = "Display Name";
            this.m_DsplyNmCB.UseVisualStyleBackColor = true;
            // 
            // m_MemberOfCB
            // 
            this.m_MemberOfCB.AutoSize = true;
            this.m_MemberOfCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_MemberOfCB.Location = new System.Drawing.Point(111, 42);
            this.m_MemberOfCB.Name = "m_MemberOfCB";
            this.m_MemberOfCB.Size = new System.Drawing.Size(66, 17);
            this.m_MemberOfCB.TabIndex = 5;
            this.m_MemberOfCB.Tag = "memberof";
            this.m_MemberOfCB.Text = "Groups";
            this.m_MemberOfCB.UseVisualStyleBackColor = true;
            // 
            // m_EMCB
            // 
            this.m_EMCB.AutoSize = true;
            this.m_EMCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_EMCB.Location = new System.Drawing.Point(111, 20);
            this.m_EMCB.Name = "m_EMCB";
            this.m_EMCB.Size = new System.Drawing.Size(61, 17);
            this.m_EMCB.TabIndex = 2;
            this.m_EMCB.Tag = "mail";
            this.m_EMCB.Text = "E-Mail";
            this.m_EMCB.UseVisualStyleBackColor = true;
            // 
            // m_UsrNameCB
            // 
            this.m_UsrNameCB.AutoSize = true;
            this.m_UsrNameCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_UsrNameCB.Location = new System.Drawing.Point(7, 42);
            this.m_UsrNameCB.Name = "m_UsrNameCB";
            this.m_UsrNameCB.Size = new System.Drawing.Size(88, 17);
            this.m_UsrNameCB.TabIndex = 4;
            this.m_UsrNameCB.Tag = "cn";
            this.m_UsrNameCB.Text = "User Name";
            this.m_UsrNameCB.UseVisualStyleBackColor = true;
            // 
            // m_DynamicFieldFormLbl
            // 
            this.m_DynamicFieldFormLbl.AutoSize = true;
            this.m_DynamicFieldFormLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_DynamicFieldFormLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_DynamicFieldFormLbl.ForeColor = System.Drawing.Color.Navy;
            this.m_DynamicFieldFormLbl.Location = new System.Drawing.Point(117, 348);
            this.m_DynamicFieldFormLbl.Name = "m_DynamicFieldFormLbl";
            this.m_DynamicFieldFormLbl.Size = new System.Drawing.Size(143, 18);
            this.m_DynamicFieldFormLbl.TabIndex = 1;
            this.m_DynamicFieldFormLbl.Text = "Fields Selection...";
            this.m_DynamicFieldFormLbl.Visible = false;
            this.m_DynamicFieldFormLbl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_DynamicFieldForm_MouseClick);
            // 
            // m_DatesCmpFieldsCmbBox
            // 
            this.m_DatesCmpFieldsCmbBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DatesCmpFieldsCmbBox.FormattingEnabled = true;
            this.m_DatesCmpFieldsCmbBox.Location = new System.Drawing.Point(146, 408);
            this.m_DatesCmpFieldsCmbBox.Name = "m_DatesCmpFieldsCmbBox";
            this.m_DatesCmpFieldsCmbBox.Size = new System.Drawing.Size(190, 21);
            this.m_DatesCmpFieldsCmbBox.Sorted = true;
            this.m_DatesCmpFieldsCmbBox.TabIndex = 11;
            this.m_DatesCmpFieldsCmbBox.Visible = false;
            // 
            // m_DatesCmpFieldLbl
            // 
            this.m_DatesCmpFieldLbl.AutoSize = true;
            this.m_DatesCmpFieldLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_DatesCmpFieldLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DatesCmpFieldLbl.ForeColor = System.Drawing.Color.Black;
            this.m_DatesCmpFieldLbl.Location = new System.Drawing.Point(9, 411);
            this.m_DatesCmpFieldLbl.Name = "m_DatesCmpFieldLbl";
            this.m_DatesCmpFieldLbl.Size = new System.Drawing.Size(129, 13);
            this.m_DatesCmpFieldLbl.TabIndex = 0;
            this.m_DatesCmpFieldLbl.Text = "Date Compared Field:";
            this.m_DatesCmpFieldLbl.Visible = false;
            // 
            // m_SetDatesSelectCB
            // 
            this.m_SetDatesSelectCB.AutoSize = true;
            this.m_SetDatesSelectCB.BackColor = System.Drawing.Color.Transparent;
            this.m_SetDatesSelectCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_SetDatesSelectCB.Location = new System.Drawing.Point(12, 381);
            this.m_SetDatesSelectCB.Name = "m_SetDatesSelectCB";
            this.m_SetDatesSelectCB.Size = new System.Drawing.Size(120, 17);
            this.m_SetDatesSelectCB.TabIndex = 8;
            this.m_SetDatesSelectCB.Tag = "";
            this.m_SetDatesSelectCB.Text = "Dates Selection:";
            this.m_SetDatesSelectCB.UseVisualStyleBackColor = false;
            this.m_SetDatesSelectCB.Visible = false;
            this.m_SetDatesSelectCB.CheckedChanged += new System.EventHandler(this.m_SetDatesSelectCB_CheckedChanged);
            // 
            // m_ToDatePicker
            // 
            this.m_ToDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_ToDatePicker.Location = new System.Drawing.Point(248, 378);
            this.m_ToDatePicker.Name = "m_ToDatePicker";
            this.m_ToDatePicker.Size = new System.Drawing.Size(88, 20);
            this.m_ToDatePicker.TabIndex = 10;
            this.m_ToDatePicker.Visible = false;
            // 
            // m_FromDatePicker
            // 
            this.m_FromDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_FromDatePicker.Location = new System.Drawing.Point(146, 378);
            this.m_FromDatePicker.Name = "m_FromDatePicker";
            this.m_FromDatePicker.Size = new System.Drawing.Size(88, 20);
            this.m_FromDatePicker.TabIndex = 9;
            this.m_FromDatePicker.Visible = false;
            // 
            // m_ExitBtn
            // 
            this.m_ExitBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ExitBtn.ForeColor = System.Drawing.Color.Black;
            this.m_ExitBtn.Location = new System.Drawing.Point(42, 436);
            this.m_ExitBtn.Name = "m_ExitBtn";
            this.m_ExitBtn.Size = new System.Drawing.Size(75, 23);
            this.m_ExitBtn.TabIndex = 7;
            this.m_ExitBtn.Text = "Exit";
            this.m_ExitBtn.UseVisualStyleBackColor = true;
            this.m_ExitBtn.Click += new System.EventHandler(this.m_ExitBtn_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 477);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(376, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // m_OpenFileDialog
            // 
            this.m_OpenFileDialog.DefaultExt = "xls";
            this.m_OpenFileDialog.Filter = "Excel Files 97-2003 (*.xls)|*.xls|Excel Files 2007 (*.xlsx)|*.xlsx|All Files|*.*";
            this.m_OpenFileDialog.InitialDirectory = "c:\\";
            this.m_OpenFileDialog.SupportMultiDottedExtensions = true;
            this.m_OpenFileDialog.Title = "Select Excel Type File";
            // 
            // m_FindFile
            // 
            this.m_FindFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_FindFile.ForeColor = System.Drawing.Color.Black;
            this.m_FindFile.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_FindFile.Location = new System.Drawing.Point(282, 45);
            this.m_FindFile.Name = "m_FindFile";
            this.m_FindFile.Size = new System.Drawing.Size(43, 22);
            this.m_FindFile.TabIndex = 4;
            this.m_FindFile.Text = "Load";
            this.m_FindFile.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_FindFile.UseVisualStyleBackColor = true;
            this.m_FindFile.Click += new System.EventHandler(this.m_FindFile_Click);
            // 
            // m_DomainCmbBox
            // 
            this.m_DomainCmbBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DomainCmbBox.FormattingEnabled = true;
            this.m_DomainCmbBox.Location = new System.Drawing.Point(147, 137);
            this.m_DomainCmbBox.Name = "m_DomainCmbBox";
            this.m_DomainCmbBox.Size = new System.Drawing.Size(190, 21);
            this.m_DomainCmbBox.TabIndex = 1;
            this.m_DomainCmbBox.SelectedIndexChanged += new System.EventHandler(this.m_DomainCmbBox_SelectedIndexChanged);
            this.m_DomainCmbBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_DomainCmbBox_KeyUp);
            // 
            // m_ComparedFieldLbl
            // 
            this.m_ComparedFieldLbl.AutoSize = true;
            this.m_ComparedFieldLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_ComparedFieldLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ComparedFieldLbl.ForeColor = System.Drawing.Color.Black;
            this.m_ComparedFieldLbl.Location = new System.Drawing.Point(38, 324);
            this.m_ComparedFieldLbl.Name = "m_ComparedFieldLbl";
            this.m_ComparedFieldLbl.Size = new System.Drawing.Size(98, 13);
            this.m_ComparedFieldLbl.TabIndex = 5;
            this.m_ComparedFieldLbl.Text = "Compared Field:";
            // 
            // m_CompareFieldsCmbBox
            // 
            this.m_CompareFieldsCmbBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_CompareFieldsCmbBox.FormattingEnabled = true;
            this.m_CompareFieldsCmbBox.Location = new System.Drawing.Point(147, 321);
            this.m_CompareFieldsCmbBox.Name = "m_CompareFieldsCmbBox";
            this.m_CompareFieldsCmbBox.Size = new System.Drawing.Size(190, 21);
            this.m_CompareFieldsCmbBox.Sorted = true;
            this.m_CompareFieldsCmbBox.TabIndex = 6;
            // 
            // m_GroupSelectionQueryRB
            // 
            this.m_GroupSelectionQueryRB.AutoSize = true;
            this.m_GroupSelectionQueryRB.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupSelectionQueryRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_GroupSelectionQueryRB.Location = new System.Drawing.Point(41, 188);
            this.m_GroupSelectionQueryRB.Name = "m_GroupSelectionQueryRB";
            this.m_GroupSelectionQueryRB.Size = new System.Drawing.Size(164, 17);
            this.m_GroupSelectionQueryRB.TabIndex = 3;
            this.m_GroupSelectionQueryRB.Text = "Select For Groups Query";
            this.m_GroupSelectionQueryRB.UseVisualStyleBackColor = false;
            this.m_GroupSelectionQueryRB.CheckedChanged += new System.EventHandler(this.m_GroupSelectionQuery_CheckedChanged);
            // 
            // m_UserSelectionQueryRB
            // 
            this.m_UserSelectionQueryRB.AutoSize = true;
            this.m_UserSelectionQueryRB.BackColor = System.Drawing.Color.Transparent;
            this.m_UserSelectionQueryRB.Checked = true;
            this.m_UserSelectionQueryRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_UserSelectionQueryRB.Location = new System.Drawing.Point(41, 295);
            this.m_UserSelectionQueryRB.Name = "m_UserSelectionQueryRB";
            this.m_UserSelectionQueryRB.Size = new System.Drawing.Size(150, 17);
            this.m_UserSelectionQueryRB.TabIndex = 4;
            this.m_UserSelectionQueryRB.TabStop = true;
            this.m_UserSelectionQueryRB.Text = "Select For User Query";
            this.m_UserSelectionQueryRB.UseVisualStyleBackColor = false;
            this.m_UserSelectionQueryRB.CheckedChanged += new System.EventHandler(this.m_UserSelectionQuery_CheckedChanged);
            // 
            // m_GroupOptionGB
            // 
            this.m_GroupOptionGB.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupOptionGB.Controls.Add(this.m_DistinguishedNameCB);
            this.m_GroupOptionGB.Controls.Add(this.m_MembersCB);
            this.m_GroupOptionGB.Controls.Add(this.m_NameCB);
            this.m_GroupOptionGB.Controls.Add(this.m_GroupNameCB);
            this.m_GroupOptionGB.Controls.Add(this.m_DescriptionCB);
            this.m_GroupOptionGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_GroupOptionGB.Location = new System.Drawing.Point(42, 211);
            this.m_GroupOptionGB.Name = "m_GroupOptionGB";
            this.m_GroupOptionGB.Size = new System.Drawing.Size(295, 69);
            this.m_GroupOptionGB.TabIndex = 0;
            this.m_GroupOptionGB.TabStop = false;
            this.m_GroupOptionGB.Text = "Requested Group Details";
            this.m_GroupOptionGB.Visible = false;
            // 
            // m_DistinguishedNameCB
            // 
            this.m_DistinguishedNameCB.AutoSize = true;
            this.m_DistinguishedNameCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DistinguishedNameCB.Location = new System.Drawing.Point(115, 20);
            this.m_DistinguishedNameCB.Name = "m_DistinguishedNameCB";
            this.m_DistinguishedNameCB.Size = new System.Drawing.Size(138, 17);
            this.m_DistinguishedNameCB.TabIndex = 2;
            this.m_DistinguishedNameCB.Tag = "distinguishedName";
            this.m_DistinguishedNameCB.Text = "Distinguished Name";
            this.m_DistinguishedNameCB.UseVisualStyleBackColor = true;
            // 
            // m_MembersCB
            // 
            this.m_MembersCB.AutoSize = true;
            this.m_MembersCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_MembersCB.Location = new System.Drawing.Point(202, 43);
            this.m_MembersCB.Name = "m_MembersCB";
            this.m_MembersCB.Size = new System.Drawing.Size(76, 17);
            this.m_MembersCB.TabIndex = 5;
            this.m_MembersCB.Tag = "member";
            this.m_MembersCB.Text = "Members";
            this.m_MembersCB.UseVisualStyleBackColor = true;
            // 
            // m_NameCB
            // 
            this.m_NameCB.AutoSize = true;
            this.m_NameCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_NameCB.Location = new System.Drawing.Point(115, 42);
            this.m_NameCB.Name = "m_NameCB";
            this.m_NameCB.Size = new System.Drawing.Size(58, 17);
            this.m_NameCB.TabIndex = 4;
            this.m_NameCB.Tag = "cn";
            this.m_NameCB.Text = "Name";
            this.m_NameCB.UseVisualStyleBackColor = true;
            // 
            // m_GroupNameCB
            // 
            this.m_GroupNameCB.AutoSize = true;
            this.m_GroupNameCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_GroupNameCB.Location = new System.Drawing.Point(6, 42);
            this.m_GroupNameCB.Name = "m_GroupNameCB";
            this.m_GroupNameCB.Size = new System.Drawing.Size(96, 17);
            this.m_GroupNameCB.TabIndex = 3;
            this.m_GroupNameCB.Tag = "sAMAccountName";
            this.m_GroupNameCB.Text = "Group Name";
            this.m_GroupNameCB.UseVisualStyleBackColor = true;
            // 
            // m_DescriptionCB
            // 
            this.m_DescriptionCB.AutoSize = true;
            this.m_DescriptionCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DescriptionCB.Location = new System.Drawing.Point(6, 19);
            this.m_DescriptionCB.Name = "m_DescriptionCB";
            this.m_DescriptionCB.Size = new System.Drawing.Size(90, 17);
            this.m_DescriptionCB.TabIndex = 1;
            this.m_DescriptionCB.Tag = "description";
            this.m_DescriptionCB.Text = "Description";
            this.m_DescriptionCB.UseVisualStyleBackColor = true;
            // 
            // m_SpesificDataSearchRB
            // 
            this.m_SpesificDataSearchRB.AutoSize = true;
            this.m_SpesificDataSearchRB.BackColor = System.Drawing.Color.Transparent;
            this.m_SpesificDataSearchRB.Checked = true;
            this.m_SpesificDataSearchRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_SpesificDataSearchRB.Location = new System.Drawing.Point(6, 17);
            this.m_SpesificDataSearchRB.Name = "m_SpesificDataSearchRB";
            this.m_SpesificDataSearchRB.Size = new System.Drawing.Size(146, 17);
            this.m_SpesificDataSearchRB.TabIndex = 1;
            this.m_SpesificDataSearchRB.TabStop = true;
            this.m_SpesificDataSearchRB.Text = "Search Specific Data";
            this.m_SpesificDataSearchRB.UseVisualStyleBackColor = false;
            this.m_SpesificDataSearchRB.CheckedChanged += new System.EventHandler(this.m_SpesificDataSearch_CheckedChanged);
            // 
            // m_AllDirectorySearchRB
            // 
            this.m_AllDirectorySearchRB.AutoSize = true;
            this.m_AllDirectorySearchRB.BackColor = System.Drawing.Color.Transparent;
            this.m_AllDirectorySearchRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_AllDirectorySearchRB.Location = new System.Drawing.Point(174, 17);
            this.m_AllDirectorySearchRB.Name = "m_AllDirectorySearchRB";
            this.m_AllDirectorySearchRB.Size = new System.Drawing.Size(178, 17);
            this.m_AllDirectorySearchRB.TabIndex = 2;
            this.m_AllDirectorySearchRB.Text = "Search All Active Directory";
            this.m_AllDirectorySearchRB.UseVisualStyleBackColor = false;
            this.m_AllDirectorySearchRB.CheckedChanged += new System.EventHandler(this.m_AllDirectorySearch_CheckedChanged);
            // 
            // m_SearchTypeGB
            // 
            this.m_SearchTypeGB.BackColor = System.Drawing.Color.Transparent;
            this.m_SearchTypeGB.Controls.Add(this.m_AllDirectorySearchRB);
            this.m_SearchTypeGB.Controls.Add(this.m_SpesificDataSearchRB);
            this.m_SearchTypeGB.Controls.Add(this.m_InPathTB);
            this.m_SearchTypeGB.Controls.Add(this.m_InPathLbl);
            this.m_SearchTypeGB.Controls.Add(this.m_FindFile);
            this.m_SearchTypeGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_SearchTypeGB.Location = new System.Drawing.Point(12, 54);
            this.m_SearchTypeGB.Name = "m_SearchTypeGB";
            this.m_SearchTypeGB.Size = new System.Drawing.Size(352, 72);
            this.m_SearchTypeGB.TabIndex = 0;
            this.m_SearchTypeGB.TabStop = false;
            this.m_SearchTypeGB.Text = "Search Type";
            // 
            // m_PartialData
            // 
            this.m_PartialData.AutoSize = true;
            this.m_PartialData.BackColor = System.Drawing.Color.Transparent;
            this.m_PartialData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_PartialData.Location = new System.Drawing.Point(18, 164);
            this.m_PartialData.Name = "m_PartialData";
            this.m_PartialData.Size = new System.Drawing.Size(155, 17);
            this.m_PartialData.TabIndex = 2;
            this.m_PartialData.Tag = "";
            this.m_PartialData.Text = "Search By Partial Data";
            this.m_PartialData.UseVisualStyleBackColor = false;
            // 
            // m_HTMLReport
            // 
            this.m_HTMLReport.AutoSize = true;
            this.m_HTMLReport.BackColor = System.Drawing.Color.Transparent;
            this.m_HTMLReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_HTMLReport.Location = new System.Drawing.Point(241, 164);
            this.m_HTMLReport.Name = "m_HTMLReport";
            this.m_HTMLReport.Size = new System.Drawing.Size(126, 17);
            this.m_HTMLReport.TabIndex = 12;
            this.m_HTMLReport.Tag = "";
            this.m_HTMLReport.Text = "Get HTML Report";
            this.m_HTMLReport.UseVisualStyleBackColor = false;
            // 
            // QueryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DirectoryGate.Properties.Resources.Qgate;
            this.ClientSize = new System.Drawing.Size(376, 499);
            this.ControlBox = false;
            this.Controls.Add(this.m_HTMLReport);
            this.Controls.Add(this.m_DatesCmpFieldsCmbBox);
            this.Controls.Add(this.m_SetDatesSelectCB);
            this.Controls.Add(this.m_ToDatePicker);
            this.Controls.Add(this.m_PartialData);
            this.Controls.Add(this.m_FromDatePicker);
            this.Controls.Add(this.m_DatesCmpFieldLbl);
            this.Controls.Add(this.m_DynamicFieldFormLbl);
            this.Controls.Add(this.m_SearchTypeGB);
            this.Controls.Add(this.m_UserOptionGB);
            this.Controls.Add(this.m_GroupOptionGB);
            this.Controls.Add(this.m_UserSelectionQueryRB);
            this.Controls.Add(this.m_GroupSelectionQueryRB);
            this.Controls.Add(this.m_CompareFieldsCmbBox);
            this.Controls.Add(this.m_ComparedFieldLbl);
            this.Controls.Add(this.m_DomainCmbBox);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.m_ExitBtn);
            this.Controls.Add(this.m_DomainPathLbl);
            this.Controls.Add(this.m_ExecuteBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DirectoryGate Queries";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QueryForm_FormClosing);
            this.m_UserOptionGB.ResumeLayout(false);
            this.m_UserOptionGB.PerformLayout();
            this.m_GroupOptionGB.ResumeLayout(false);
            this.m_GroupOptionGB.PerformLayout();
            this.m_SearchTypeGB.ResumeLayout(false);
            this.m_SearchTypeGB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion


        /// <summary>
        /// A delegate type that takes one error code and returns nothing.
        /// </summary>
        public delegate void ShowErrorDelegate(int ErrorCode);
	}
}
