using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DirectoryGate
{
    public partial class DBSelectionForm : Form
    {
        private MainForm m_Parent;

        /// <summary>
        /// Asks for the database before the main window shows; a good connection sets the main
        /// form's m_MFExist.
        /// </summary>
        public DBSelectionForm(ref MainForm MyParent)
        {
            this.InitializeComponent();
            this.m_Parent = MyParent;
        }

        /// <summary>
        /// An empty user name means Windows integrated security. The message list is not loaded
        /// yet, so a failure is told with a plain message box and the form stays open.
        /// </summary>
        private void m_ConnectBtn_Click(object sender, EventArgs e)
        {
            SqlConnectionStringBuilder m_Builder = new SqlConnectionStringBuilder();
            m_Builder.DataSource = this.m_ServerTB.Text.Trim();
            m_Builder.InitialCatalog = this.m_DatabaseTB.Text.Trim();
            if (this.m_UserTB.Text.Trim().Length == 0)
            {
                m_Builder.IntegratedSecurity = true;
            }
            else
            {
                m_Builder.UserID = this.m_UserTB.Text.Trim();
                m_Builder.Password = this.m_PasswordTB.Text;
            }
            DirectoryGateDO.CStr = m_Builder.ConnectionString;
            if (DirectoryGateDO.CheckDBConnection())
            {
                this.m_Parent.m_MFExist = true;
                this.Close();
            }
            else
            {
                MessageBox.Show("Can not connect to the database " + m_Builder.InitialCatalog + " on " + m_Builder.DataSource + ".",
                    "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void m_ExitBtn_Click(object sender, EventArgs e) { this.Close(); }
    }
}
