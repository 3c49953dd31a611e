using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DirectoryGate
{
    public partial class NewDomainForm : Form
    {
        // Delagates defined in QueryForm  
        QueryForm.ShowErrorDelegate m_ShowErrorFunction;
        // Stored procedures object
        SPFunctions m_SPF;
        // Control list that holds domains in query form
        List<String> m_DomainsRefList;

        // Form's Ctor
        public NewDomainForm(
            QueryForm.ShowErrorDelegate ShowErrorFunction,
            ref List<String> DomLst)
        {
            InitializeComponent();
            // Init the domains reference object
            m_DomainsRefList = DomLst;
            // Delegate for displaying errors
            m_ShowErrorFunction = ShowErrorFunction;
            // Init the stored procedures object
            m_SPF = new SPFunctions();
            // The connection string is set only here, so this must run before any database call
            // made through m_SPF.
            m_SPF.InitSPFunction();
        }

        // The Button click event function that handles
        // insertion of the new domain 
        private void m_Confirm_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty and is rejected, but accepted input is later
            // stored untrimmed.
            if (m_DomainPathTB.Text.Trim().CompareTo("") != 0)
            {
                AddNewDomain();
            }
            else
            {
                // General error, error Id:1009  
                m_ShowErrorFunction(1009);
            }
        }

        // The exit button click event funtion
        private void m_ExitBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Performs the insertion of new AD domain to 
        // the Query Form's domain list and to DB
        private void AddNewDomain()
        {
            // The list is the caller's own instance, so the new path shows up there; it is added
            // after the database write, so a failed write adds nothing.
            m_SPF.WriteNewDomainToDB(m_DomainPathTB.Text, m_DefDomCB.Checked);
            m_DomainsRefList.Add(m_DomainPathTB.Text);
            // Reached only when the database write does not throw.
            Close();
        }
    }
}
