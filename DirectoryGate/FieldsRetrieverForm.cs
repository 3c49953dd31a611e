using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace DirectoryGate
{
    public partial class FieldsRetrieverForm : Form
    {
        private Form m_Parent;
        private String m_DomainADPath;
        private String m_ProgramGlobalPath;
        private List<String> m_AllADDomains;



        public FieldsRetrieverForm(Form MyParent, List<String> DomFullLst)
        {
            InitializeComponent();

            this.m_Parent = MyParent;
            this.m_ProgramGlobalPath = Application.StartupPath;
            this.m_AllADDomains = DomFullLst;
            InitDomainList();
            SetInitPosition();
        }


        /**********************************************************
        * InitDomainList - This function initializes the domain 
        * list within the combobox.
        **********************************************************/
        private void InitDomainList()
        {
            SqlDataReader _SqlReader = null;

            // Read is called before HasRows is checked. With no row, the default path stays empty
            // and nothing is preselected. This call sits outside the try, so its exceptions are
            // not caught below.
            _SqlReader = DirectoryGateDO.GetDefaultDomain();
            _SqlReader.Read();
            String _DefaultDomainPath = "";
            if (_SqlReader.HasRows)
            {
                _DefaultDomainPath = _SqlReader["DomainPath"].ToString().Trim();
            }
            _SqlReader.Close();

            try
            {
                m_DomainCmbBox.Items.Clear();
                Int32 iAux = 0;
                foreach (String domain in m_AllADDomains)
                {
                    m_DomainCmbBox.Items.Add(domain);
                    // Uses a culture-sensitive, case-sensitive comparison, so the stored path must
                    // match a listed domain exactly. If several match, the last one stays
                    // selected.
                    if (_DefaultDomainPath.CompareTo(domain) == 0)
                    {
                        m_DomainCmbBox.SelectedIndex = iAux;
                    }
                    iAux++;
                }
            }
            catch (Exception ex)
            {
                // Errors are queued in pairs, a code then its detail. WriteComponentLog numbers
                // and formats entries by relying on this pairing.
                HandleError.InsertErrorToFieldsComponenetErrorList("9998");
                HandleError.InsertErrorToFieldsComponenetErrorList(ex.ToString());
                HandleError.ShowError(9998);
            }
        }

        /**********************************************************
        * SetInitPosition - This function sets the initial position 
        * viewwise for the form. The form will present it self 
        * right to the main form while the x location will be
        * 0.
        **********************************************************/
        private void SetInitPosition()
        {
            Int32 locationX = ((m_Parent.Location.X)
                                + (m_Parent.Size.Width));
            Int32 locationY = m_Parent.Location.Y;

            this.Location = new Point(locationX, locationY);
            this.Size = new System.Drawing.Size(382, 272);
        }



        /**********************************************************
        * m_ExitBtn_Click - This function handles the operator 
        * decision to close the form.
        **********************************************************/
        private void m_ExitBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /**********************************************************
        * m_ExecuteBtn_Click - Based on validation of input fields
        * this function will call the function to retrieve the user 
        * fields by.
        **********************************************************/
        private void m_ExecuteBtn_Click(object sender, EventArgs e)
        {
            if (this.ValidateInput() == true)
            {
                // Disables both buttons and shows the wait cursor for the duration of the
                // synchronous lookup. They are re-enabled before the result is checked, so the
                // form stays usable after a failed search.
                ExecuteProperties(false);
                Boolean IsSearchSuccess = false;
                List<String> UserSearchBy = new List<string>();
                UserSearchBy.Add(m_UserSearchrdFor.Text.Trim());
                // Success comes back through the ref flag. The form closes only on success;
                // otherwise it stays open so the operator can retry.
                ActiveDirectoryDO.ActiveDirectoryDO.RetrieveActiveDirectoryUserFields(this.m_DomainADPath, UserSearchBy, ref IsSearchSuccess);
                ExecuteProperties(true);
                if (IsSearchSuccess == true)
                {
                    this.Close();
                }
            }
        }


        private void m_DomainCmbBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_DomainCmbBox.SelectedIndex == 0)
            {

            }
        }



        /**********************************************************
        * m_DomainCmbBox_KeyUp - This function will present a mesage 
        * to the operator, that allows selection of items only.
        **********************************************************/
        private void m_DomainCmbBox_KeyUp(object sender, KeyEventArgs e)
        {
            // A key released in the combo box clears typed text that is no listed domain and warns.
            // Only a choice from the drop-down list, with the mouse or the keys, remains valid.
            if (m_DomainCmbBox.FindStringExact(m_DomainCmbBox.Text) < 0)
            {
                m_DomainCmbBox.Text = "";
                HandleError.ShowError(1012);
            }
        }

        /*********************************************************
        * ValidateInput - This function validates the inpurt fields
        * with respect to there content.
        *********************************************************/
        private Boolean ValidateInput()
        {
            Boolean IsInpuValid = false;

            // Input made only of whitespace counts as empty.
            if (m_UserSearchrdFor.Text.Trim() != "")
            {
                IsInpuValid = CheckComboForSelection();
            }
            else
            {
                HandleError.ShowError(1020);
            }

            return IsInpuValid;
        }


        /**********************************************************
        * ExecuteProperties - This function changes the properties 
        * of specific objects during execution phase. 
        **********************************************************/
        private void ExecuteProperties(Boolean PropState)
        {
            m_ExecuteBtn.Enabled = PropState;
            m_ExitBtn.Enabled = PropState;
            this.UseWaitCursor = !PropState;
        }



        /*********************************************************
        * CheckComboForSelection - This function checks whether a 
        * option from the dropdown list was selected within the 
        * combo box. Then sets the domain path based on the 
        * user choice.
        *********************************************************/
        private Boolean CheckComboForSelection()
        {
            Boolean IsDomainSelected = false;

            // SelectedItem is null when no list entry is chosen, including after typed text has
            // been cleared.
            if (m_DomainCmbBox.SelectedItem != null)
            {
                // The selected domain string is used directly as the directory path for the
                // search.
                m_DomainADPath = m_DomainCmbBox.SelectedItem.ToString();
                IsDomainSelected = true;
            }
            else
            {
                HandleError.ShowError(1009);
            }

            return IsDomainSelected;
        }

        private void FieldsRetrieverForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WriteComponentLog();
        }

        private void WriteComponentLog()
        {
            List<String> ErrorList = HandleError.GetFieldsComponenetErrorList;
            if (ErrorList.Count > 0)
            {
                try
                {
                    // The text depends on the current culture's date format. The replacements
                    // remove '/', ' ' and ':' so the result can be used in a file name.
                    String Now = System.DateTime.Now.ToString();
                    Now = Now.Replace('/', '-');
                    Now = Now.Replace(' ', '_');
                    Now = Now.Replace(':', '-');
                    String aux = this.m_ProgramGlobalPath + @"\Resources\Logs\ComponentFieldsRetreiverLog_";
                    aux = aux + Now + ".txt";
                    // Creates or truncates the file and closes it at once. The StreamWriter then
                    // reopens it for writing.
                    System.IO.FileStream aFile = System.IO.File.Create(aux);
                    aFile.Close();
                    System.IO.StreamWriter writeToFileObj = new System.IO.StreamWriter(aux);
                    Int32 i = 1;
                    Int32 j = 1;
                    foreach (String fieldComponentError in ErrorList)
                    {
                        // Odd positions hold error codes and even positions hold details. For
                        // example, a list of [code A, detail A, code B, detail B] writes "1   -
                        // code A", stars, detail A, two blank lines, then "2   -   code B".
                        if (j % 2 == 1)
                        {
                            writeToFileObj.WriteLine(i.ToString() + "   -   " + fieldComponentError);
                            writeToFileObj.WriteLine("************");
                            i++;
                        }
                        else
                        {
                            writeToFileObj.WriteLine(fieldComponentError);
                            writeToFileObj.WriteLine();
                            writeToFileObj.WriteLine();
                        }
                        j++;
                    }
                    writeToFileObj.Close();
                }
                catch (Exception ex)
                {
                    // A failure while writing is queued in the same paired code-then-detail form.
                    HandleError.InsertErrorToFieldsComponenetErrorList("2004");
                    HandleError.InsertErrorToFieldsComponenetErrorList(ex.ToString());
                    HandleError.ShowError(2004);
                }
            }
        }
    }
}
