/*
 * Runs a single-instance window for adding a domain path or changing whether an existing path is
 * the default one. The radio buttons switch between the text box (Add) and the combo box (Edit).
 * Confirm sends the input to the database through DirectoryGateDO and then resets the form to Add
 * mode. New paths also go into the list the caller passed in, and the combo box is refilled from
 * that list. Errors recorded while the window is open are written to a timestamped log file when
 * it closes. CreateInstance, the Exit button and the closing handler share the static instance and
 * the parent's m_NDFExist flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;


namespace DirectoryGate
{
    public class ManageDomainsForm : Form
    {
        private System.Windows.Forms.Button m_Confirm;
        private System.Windows.Forms.TextBox m_DomainPathTB;
        private System.Windows.Forms.Label m_NewPathLbl;
        private System.Windows.Forms.Button m_ExitBtn;
        private System.Windows.Forms.CheckBox m_DefDomCB;
        private System.Windows.Forms.RadioButton m_AddDomainRB;
        private System.Windows.Forms.RadioButton m_EditDomainRB;
        private System.Windows.Forms.ComboBox m_DomainCmbBox;
        private System.Windows.Forms.Label m_ExistPathLbl;
        private MainForm m_Parent;                        // Pointer to MainForm
        /// <summary>
        /// The one live window. CreateInstance fills it, and Exit and FormClosing clear it.
        /// </summary>
        private static ManageDomainsForm m_NDF;
        private string m_ProgramGlobalPath;
        /// <summary>
        /// Also read by InitDomainList and appended to by AddDomainProc.
        /// </summary>
        private List<String> m_DomainsRefList;
        /// <summary>
        /// Holds entries in pairs, a message number followed by its detail text, as
        /// WriteComponentLog expects.
        /// </summary>
        private List<String> m_DomainsMngrComponenetErrorList;
        private bool m_IsGood;


        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Add is checked before its CheckedChanged handler is attached, so no handler runs here.
        /// The starting Add mode comes from the combo box being created disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_Confirm = new System.Windows.Forms.Button();
            this.m_DomainPathTB = new System.Windows.Forms.TextBox();
            this.m_NewPathLbl = new System.Windows.Forms.Label();
            this.m_ExitBtn = new System.Windows.Forms.Button();
            this.m_DefDomCB = new System.Windows.Forms.CheckBox();
            this.m_AddDomainRB = new System.Windows.Forms.RadioButton();
            this.m_EditDomainRB = new System.Windows.Forms.RadioButton();
            this.m_DomainCmbBox = new System.Windows.Forms.ComboBox();
            this.m_ExistPathLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_Confirm
            // 
            this.m_Confirm.Location = new System.Drawing.Point(253, 279);
            this.m_Confirm.Name = "m_Confirm";
            this.m_Confirm.Size = new System.Drawing.Size(87, 23);
            this.m_Confirm.TabIndex = 2;
            this.m_Confirm.Text = "Update";
            this.m_Confirm.UseVisualStyleBackColor = true;
            this.m_Confirm.Click += new System.EventHandler(this.m_Confirm_Click);
            // 
            // m_DomainPathTB
            // 
            this.m_DomainPathTB.Location = new System.Drawing.Point(169, 115);
            this.m_DomainPathTB.Name = "m_DomainPathTB";
            this.m_DomainPathTB.Size = new System.Drawing.Size(171, 20);
            this.m_DomainPathTB.TabIndex = 1;
            // 
            // m_NewPathLbl
            // 
            this.m_NewPathLbl.AutoSize = true;
            this.m_NewPathLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_NewPathLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 177);
            this.m_NewPathLbl.ForeColor = System.Drawing.Color.Black;
            this.m_NewPathLbl.Location = new System.Drawing.Point(30, 118);
            this.m_NewPathLbl.Name = "m_NewPathLbl";
            this.m_NewPathLbl.Size = new System.Drawing.Size(133, 13);
            this.m_NewPathLbl.TabIndex = 4;
            this.m_NewPathLbl.Text = "New AD Domain Path:";
            // 
            // m_ExitBtn
            // 
            this.m_ExitBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 177);
            this.m_ExitBtn.ForeColor = System.Drawing.Color.Black;
            this.m_ExitBtn.Location = new System.Drawing.Point(33, 279);
            this.m_ExitBtn.Name = "m_ExitBtn";
            this.m_ExitBtn.Size = new System.Drawing.Size(75, 23);
            this.m_ExitBtn.TabIndex = 3;
            this.m_ExitBtn.Text = "Exit";
            this.m_ExitBtn.UseVisualStyleBackColor = true;
            this.m_ExitBtn.Click += new System.EventHandler(this.m_ExitBtn_Click);
            // 
            // m_DefDomCB
            // 
            this.m_DefDomCB.AutoSize = true;
            this.m_DefDomCB.BackColor = System.Drawing.Color.Transparent;
            this.m_DefDomCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.m_DefDomCB.Location = new System.Drawing.Point(23, 244);
            this.m_DefDomCB.Name = "m_DefDomCB";
            this.m_DefDomCB.Size = new System.Drawing.Size(113, 17);
            this.m_DefDomCB.TabIndex = 5;
            this.m_DefDomCB.Text = "Default Domain";
            this.m_DefDomCB.UseVisualStyleBackColor = false;
            // 
            // m_AddDomainRB
            // 
            this.m_AddDomainRB.AutoSize = true;
            this.m_AddDomainRB.BackColor = System.Drawing.Color.Transparent;
            this.m_AddDomainRB.Checked = true;
            this.m_AddDomainRB.Location = new System.Drawing.Point(23, 85);
            this.m_AddDomainRB.Name = "m_AddDomainRB";
            this.m_AddDomainRB.Size = new System.Drawing.Size(152, 17);
            this.m_AddDomainRB.TabIndex = 6;
            this.m_AddDomainRB.TabStop = true;
            this.m_AddDomainRB.Text = "Add New Domain Path";
            this.m_AddDomainRB.UseVisualStyleBackColor = false;
            this.m_AddDomainRB.CheckedChanged += new System.EventHandler(this.m_AddDomainRB_CheckedChanged);
            // 
            // m_EditDomainRB
            // 
            this.m_EditDomainRB.AutoSize = true;
            this.m_EditDomainRB.BackColor = System.Drawing.Color.Transparent;
            this.m_EditDomainRB.Location = new System.Drawing.Point(23, 164);
            this.m_EditDomainRB.Name = "m_EditDomainRB";
            this.m_EditDomainRB.Size = new System.Drawing.Size(171, 17);
            this.m_EditDomainRB.TabIndex = 7;
            this.m_EditDomainRB.TabStop = true;
            this.m_EditDomainRB.Text = "Edit Existing Domain Path";
            this.m_EditDomainRB.UseVisualStyleBackColor = false;
            this.m_EditDomainRB.CheckedChanged += new System.EventHandler(this.m_EditDomainRB_CheckedChanged);
            // 
            // m_DomainCmbBox
            // 
            this.m_DomainCmbBox.Enabled = false;
            this.m_DomainCmbBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 177);
            this.m_DomainCmbBox.FormattingEnabled = true;
            this.m_DomainCmbBox.Location = new System.Drawing.Point(169, 187);
            this.m_DomainCmbBox.Name = "m_DomainCmbBox";
            this.m_DomainCmbBox.Size = new System.Drawing.Size(171, 21);
            this.m_DomainCmbBox.TabIndex = 9;
            // 
            // m_ExistPathLbl
            // 
            this.m_ExistPathLbl.AutoSize = true;
            this.m_ExistPathLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_ExistPathLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 177);
            this.m_ExistPathLbl.ForeColor = System.Drawing.Color.Black;
            this.m_ExistPathLbl.Location = new System.Drawing.Point(30, 190);
            this.m_ExistPathLbl.Name = "m_ExistPathLbl";
            this.m_ExistPathLbl.Size = new System.Drawing.Size(104, 13);
            this.m_ExistPathLbl.TabIndex = 8;
            this.m_ExistPathLbl.Text = "Domain AD Path:";
            // 
            // DomainsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DirectoryGate.Properties.Resources.SGate;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(376, 335);
            this.ControlBox = false;
            this.Controls.Add(this.m_DomainCmbBox);
            this.Controls.Add(this.m_ExistPathLbl);
            this.Controls.Add(this.m_EditDomainRB);
            this.Controls.Add(this.m_AddDomainRB);
            this.Controls.Add(this.m_DefDomCB);
            this.Controls.Add(this.m_ExitBtn);
            this.Controls.Add(this.m_NewPathLbl);
            this.Controls.Add(this.m_DomainPathTB);
            this.Controls.Add(this.m_Confirm);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 177);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DomainsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DirectoryGate Manage Domains List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ManageDomainsForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Boolean m_Good
        {
            get { return m_IsGood; }
            set { m_IsGood = value; }
        }
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        #endregion
        

        /// <summary>
        /// InitializeComponent must run first because SetInitPosition sets Location and Size on the
        /// form. m_Parent must be set before SetInitPosition, which reads the parent's bounds.
        /// </summary>
        public ManageDomainsForm(MainForm MyParent, ref List<String> DomLst)
        {
            InitializeComponent();
            // The caller's list is kept by reference, so paths added here are visible to the
            // owner.
            m_DomainsRefList = DomLst;
            m_Parent = MyParent;
            m_ProgramGlobalPath = Application.StartupPath;
            m_DomainsMngrComponenetErrorList = new List<String>();
            SetInitPosition();
            m_Good = true;
        }

        private void SetInitPosition()
        {
            // The window opens flush against the right edge of the parent, level with its top.
            int x = m_Parent.Location.X + m_Parent.Size.Width;
            // For example, a parent at (100, 50) that is 400 wide places this window at (500, 50).
            int y = m_Parent.Location.Y;
            Location = new System.Drawing.Point(x, y);
            Size = new System.Drawing.Size(382, 367);
        }

        /// <summary>
        /// GetDefaultDomain is read and closed outside the try, so a failure there is not caught or
        /// logged here.
        /// </summary>
        private void InitDomainList()
        {
            SqlDataReader reader = null;
            reader = DirectoryGateDO.GetDefaultDomain();
            // The first row is read before HasRows is checked. When there is no default domain,
            // DefDomStr stays empty and no item is preselected.
            reader.Read();
            string DefDomStr = "";
            if (reader.HasRows)
            { DefDomStr = reader["DomainPath"].ToString().Trim(); }
            reader.Close();
            try
            {
                m_DomainCmbBox.Items.Clear();
                int Indx = 0;
                foreach (object Domain in m_DomainsRefList)
                {
                    m_DomainCmbBox.Items.Add(Domain);
                    // The item matching the stored default path becomes the selection. If several
                    // items match, the last one wins.
                    if (DefDomStr.CompareTo(Domain) == 0)
                    { m_DomainCmbBox.SelectedIndex = Indx; }
                    Indx ++;
                }
            }
            catch (Exception Exce)
            { ErrorOperation(9998, Exce.ToString()); }
        }

        /// <summary>
        /// ClearForm runs even after a validation error, so after any confirm the form is back in
        /// Add mode and the combo box is disabled.
        /// </summary>
        private void m_Confirm_Click(object sender, EventArgs e)
        {
            if (m_AddDomainRB.Checked == true)
            { AddDomainProc(); }
            else
                if (m_EditDomainRB.Checked == true)
                { EditDomainProc(); }
            ClearForm();
        }

        private void m_AddDomainRB_CheckedChanged(object sender, EventArgs e)
        {
            m_DomainPathTB.Enabled = true;
            m_DomainCmbBox.Enabled = false;
        }

        /// <summary>
        /// Each time this handler fires it queries the database again for the default domain.
        /// </summary>
        private void m_EditDomainRB_CheckedChanged(object sender, EventArgs e)
        {
            m_DomainPathTB.Enabled = false;
            m_DomainCmbBox.Enabled = true;
            // The combo box is refilled from the shared list every time Edit is chosen, so paths
            // added in this window show up.
            InitDomainList();
        }

        /// <summary>
        /// Close also raises FormClosing, which repeats this reset and writes the error log.
        /// </summary>
        private void m_ExitBtn_Click(object sender, EventArgs e)
        {
            // Clearing the static instance and the parent's flag lets CreateInstance build a fresh
            // window next time.
            m_NDF = null;
            m_Parent.m_NDFExist = false;
            this.Close();
        }

        /// <summary>
        /// Only one window exists at a time. Later calls return the existing instance and ignore
        /// their arguments.
        /// </summary>
        public static ManageDomainsForm CreateInstance(MainForm MyParent, ref List<String> DomLst)
        {
            // Only the first call's list reference is stored. Later calls keep working on that
            // same list.
            if (m_NDF == null)
            { m_NDF = new ManageDomainsForm(MyParent, ref DomLst); }
            return m_NDF;
        }

        /// <summary>
        /// Sends the trimmed selected path and the checkbox state. The shared list is not changed.
        /// With nothing selected, message 1009 is shown.
        /// </summary>
        private void EditDomainProc()
        {
            if (m_DomainCmbBox.SelectedIndex > -1)
            { DirectoryGateDO.ChangeDomainDefaultStatus(m_DomainCmbBox.SelectedItem.ToString().Trim(), m_DefDomCB.Checked); }
            else
            { HandleError.ShowError(1009); }
        }

        /// <summary>
        /// Whitespace-only text is rejected with message 1009. Accepted text is stored and added
        /// untrimmed, and it is not checked against paths already in the list.
        /// </summary>
        private void AddDomainProc()
        {
            if (m_DomainPathTB.Text.Trim().CompareTo("") != 0)
            {           
                // The shared list is updated after the database write, so a failed write adds no
                // path.
                DirectoryGateDO.WriteNewDomainToDB(m_DomainPathTB.Text, m_DefDomCB.Checked);
                m_DomainsRefList.Add(m_DomainPathTB.Text);
            }
            else
            { HandleError.ShowError(1009); }            
        }

        private void ClearForm()
        {
            // Switching back to Add fires the CheckedChanged handlers, which re-enable the text
            // box and disable the combo box.
            m_AddDomainRB.Checked = true;
            m_DomainPathTB.Text = "";
            // Only the highlighted text is cleared. The combo box selection and its items stay as
            // they were.
            m_DomainCmbBox.SelectedText = "";
            m_DefDomCB.Checked = false;
        }
        #region ErrorProcegures
        /// <summary>
        /// The number is appended before the text so that the pairs stay in order. The message is
        /// then shown to the user at once.
        /// </summary>
        private void ErrorOperation(int MsgNmbr, string EchoStr)
        {            
            m_DomainsMngrComponenetErrorList.Add(MsgNmbr.ToString());
            m_DomainsMngrComponenetErrorList.Add(EchoStr);
            HandleError.ShowError(MsgNmbr);
        }

        private void ManageDomainsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closed by any route, so the next CreateInstance builds a fresh window.
            m_NDF = null;
            m_Parent.m_NDFExist = false;
            WriteComponentLog();
        }

        /// <summary>
        /// If writing fails, the catch records and shows error 1011. The log is not written again
        /// during this close.
        /// </summary>
        private void WriteComponentLog()
        {
            // A log file is written only when at least one error was recorded.
            if (m_DomainsMngrComponenetErrorList.Count > 0)
            {
                try
                {
                    // Slashes, spaces and colons from the local date format are replaced so the
                    // timestamp can be used in a file name.
                    string TimeStamp = DateTime.Now.ToString();
                    TimeStamp = TimeStamp.Replace('/', '-');
                    TimeStamp = TimeStamp.Replace(' ', '_');
                    TimeStamp = TimeStamp.Replace(':', '-');
                    string FilePath = m_ProgramGlobalPath;
                    FilePath = FilePath + "\\Resources\\Logs\\ComponentDomainsMngrLog_";
                    FilePath = FilePath + TimeStamp + ".txt";
                    // The file is created and closed first, then reopened by the StreamWriter, so
                    // a failure in either step ends in the catch below.
                    FileStream WriteFile = File.Create(FilePath);
                    WriteFile.Close();
                    StreamWriter Writer = new StreamWriter(FilePath);
                    int ErrorCount = 1;
                    int LinesCount = 1;
                    foreach (string Erro in m_DomainsMngrComponenetErrorList)
                    {
                        // Entries are stored in pairs by ErrorOperation: odd positions hold the
                        // message number, even positions the detail text. For example, two errors
                        // give four entries, written as "1 - 9998", its text, "2 - 1011", its
                        // text.
                        if (LinesCount % 2 == 1)
                        {
                            Writer.WriteLine(ErrorCount.ToString() + "   -   " + Erro);
                            Writer.WriteLine("************");
                            ErrorCount ++;
                        }
                        else
                        {
                            Writer.WriteLine(Erro);
                            Writer.WriteLine("");
                            Writer.WriteLine("");
                        }
                        LinesCount++;
                    }
                    Writer.Close();
                }
                catch (Exception Exce)
                { ErrorOperation(1011, Exce.ToString()); }
            }
        }
        #endregion
    }
}
