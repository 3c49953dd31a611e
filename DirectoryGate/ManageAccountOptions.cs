/*
 * A Windows Forms dialog that applies bulk changes to Active Directory user accounts. The
 * constructor fills the domain combo from the caller's list and preselects the default domain read
 * from the database. Start validates the input, turns the ';'-separated names into a lower-case
 * list with no repeats, and builds an LDAP filter from it. It then searches the chosen domain,
 * shows the matches for confirmation, and UpdateUsers applies every ticked option to the whole
 * found list through the ActiveDirectoryDO helpers. Errors go through ErrorOperation into a shared
 * list of code and text pairs, and that list is written to a log file when the form closes.
 * CreateInstance hands out a single instance held in a static field, and closing the form resets
 * that field and the parent's flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Data.SqlClient;

using ActiveDirectoryDO;

using System.IO;

namespace DirectoryGate
{
    /// <summary>
    /// Has no control box and a private constructor, so instances come from CreateInstance.
    /// </summary>
    public class ManageAccountOptions : Form
    {
        /// <summary>
        /// Holds designer components; InitializeComponent adds none to it, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region == WinFormDesigner ==
        private ComboBox m_DomainCmbBox;
        private TextBox m_ObjctsTB;
        private Button m_CancelBtn;
        private Button m_StartBtn;
        private StatusStrip statusStrip1;
        private CheckBox m_ChngePWCB;
        private TextBox m_NewPWTB;
        private CheckBox m_AcntLckStatusCB;
        private CheckBox m_AcntAvlbltyStatusCB;
        private CheckBox m_ExpirePropertyCB;
        /// <summary>
        /// The lock pair, the enable pair and the expiry pair each sit in their own GroupBox, so
        /// each pair is mutually exclusive only within its group. All six radio buttons start
        /// disabled until their group's checkbox is ticked.
        /// </summary>
        private RadioButton m_LockAcntRB;
        private RadioButton m_AcntExpiresRB;
        private RadioButton m_AcntNotExpireRB;
        private RadioButton m_EnableAcntRB;
        private RadioButton m_DisableAcntRB;
        private RadioButton m_UnlockAcntRB;
        private DateTimePicker m_ExpireDatePicker;
        /// <summary>
        /// Sorted is true, so item indexes follow alphabetical order. UpdateUsers and ClearForm
        /// address items by the numbers 0 to 8, which hold only while the nine items keep this
        /// order.
        /// </summary>
        private CheckedListBox m_AcntOptionsCheckListBox;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the events. Three checkbox handlers enable
        /// their radio buttons, the change-password checkbox enables the password box, and Start,
        /// Exit and FormClosing go to the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_DomainCmbBox = new System.Windows.Forms.ComboBox();
            this.m_ObjctsTB = new System.Windows.Forms.TextBox();
            this.m_CancelBtn = new System.Windows.Forms.Button();
            this.m_StartBtn = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.m_ChngePWCB = new System.Windows.Forms.CheckBox();
            this.m_NewPWTB = new System.Windows.Forms.TextBox();
            this.m_AcntLckStatusCB = new System.Windows.Forms.CheckBox();
            this.m_AcntAvlbltyStatusCB = new System.Windows.Forms.CheckBox();
            this.m_ExpirePropertyCB = new System.Windows.Forms.CheckBox();
            this.m_LockAcntRB = new System.Windows.Forms.RadioButton();
            this.m_AcntExpiresRB = new System.Windows.Forms.RadioButton();
            this.m_AcntNotExpireRB = new System.Windows.Forms.RadioButton();
            this.m_EnableAcntRB = new System.Windows.Forms.RadioButton();
            this.m_DisableAcntRB = new System.Windows.Forms.RadioButton();
            this.m_UnlockAcntRB = new System.Windows.Forms.RadioButton();
            this.m_ExpireDatePicker = new System.Windows.Forms.DateTimePicker();
            this.m_AcntOptionsCheckListBox = new System.Windows.Forms.CheckedListBox();
            System.Windows.Forms.Label m_DomainPathLbl = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox m_AcntLockGroupBox = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.GroupBox groupBox2 = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.GroupBox groupBox3 = new System.Windows.Forms.GroupBox();
            m_AcntLockGroupBox.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_DomainCmbBox
            // 
            this.m_DomainCmbBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DomainCmbBox.FormattingEnabled = true;
            this.m_DomainCmbBox.Location = new System.Drawing.Point(147, 58);
            this.m_DomainCmbBox.Name = "m_DomainCmbBox";
            this.m_DomainCmbBox.Size = new System.Drawing.Size(190, 21);
            this.m_DomainCmbBox.TabIndex = 1;
            // 
            // m_DomainPathLbl
            // 
            m_DomainPathLbl.AutoSize = true;
            m_DomainPathLbl.BackColor = System.Drawing.Color.Transparent;
            m_DomainPathLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            m_DomainPathLbl.ForeColor = System.Drawing.Color.Black;
            m_DomainPathLbl.Location = new System.Drawing.Point(38, 61);
            m_DomainPathLbl.Name = "m_DomainPathLbl";
            m_DomainPathLbl.Size = new System.Drawing.Size(104, 13);
            m_DomainPathLbl.TabIndex = 0;
            m_DomainPathLbl.Text = "Domain AD Path:";
            // 
            // m_ObjctsTB
            // 
            this.m_ObjctsTB.Location = new System.Drawing.Point(9, 100);
            this.m_ObjctsTB.Multiline = true;
            this.m_ObjctsTB.Name = "m_ObjctsTB";
            this.m_ObjctsTB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_ObjctsTB.Size = new System.Drawing.Size(336, 75);
            this.m_ObjctsTB.TabIndex = 2;
            this.m_ObjctsTB.Text = "Please Enter User Names To Update...";
            // 
            // m_CancelBtn
            // 
            this.m_CancelBtn.Location = new System.Drawing.Point(31, 435);
            this.m_CancelBtn.Name = "m_CancelBtn";
            this.m_CancelBtn.Size = new System.Drawing.Size(87, 23);
            this.m_CancelBtn.TabIndex = 16;
            this.m_CancelBtn.Text = "Exit";
            this.m_CancelBtn.UseVisualStyleBackColor = true;
            this.m_CancelBtn.Click += new System.EventHandler(this.m_CancelBtn_Click);
            // 
            // m_StartBtn
            // 
            this.m_StartBtn.Location = new System.Drawing.Point(240, 435);
            this.m_StartBtn.Name = "m_StartBtn";
            this.m_StartBtn.Size = new System.Drawing.Size(87, 23);
            this.m_StartBtn.TabIndex = 17;
            this.m_StartBtn.Text = "Start";
            this.m_StartBtn.UseVisualStyleBackColor = true;
            this.m_StartBtn.Click += new System.EventHandler(this.m_StartBtn_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.statusStrip1.Location = new System.Drawing.Point(0, 469);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(352, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 22;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // m_ChngePWCB
            // 
            this.m_ChngePWCB.AutoSize = true;
            this.m_ChngePWCB.BackColor = System.Drawing.Color.Transparent;
            this.m_ChngePWCB.Location = new System.Drawing.Point(9, 188);
            this.m_ChngePWCB.Name = "m_ChngePWCB";
            this.m_ChngePWCB.Size = new System.Drawing.Size(131, 17);
            this.m_ChngePWCB.TabIndex = 3;
            this.m_ChngePWCB.Text = "Change Password:";
            this.m_ChngePWCB.UseVisualStyleBackColor = false;
            this.m_ChngePWCB.CheckedChanged += new System.EventHandler(this.m_ChngePWCB_CheckedChanged);
            // 
            // m_NewPWTB
            // 
            this.m_NewPWTB.Enabled = false;
            this.m_NewPWTB.Location = new System.Drawing.Point(147, 186);
            this.m_NewPWTB.Name = "m_NewPWTB";
            this.m_NewPWTB.Size = new System.Drawing.Size(199, 20);
            this.m_NewPWTB.TabIndex = 4;
            // 
            // m_AcntLckStatusCB
            // 
            this.m_AcntLckStatusCB.AutoSize = true;
            this.m_AcntLckStatusCB.BackColor = System.Drawing.Color.Transparent;
            this.m_AcntLckStatusCB.Location = new System.Drawing.Point(6, 11);
            this.m_AcntLckStatusCB.Name = "m_AcntLckStatusCB";
            this.m_AcntLckStatusCB.Size = new System.Drawing.Size(151, 17);
            this.m_AcntLckStatusCB.TabIndex = 6;
            this.m_AcntLckStatusCB.Text = "Lock\\Unlock Account";
            this.m_AcntLckStatusCB.UseVisualStyleBackColor = false;
            this.m_AcntLckStatusCB.CheckedChanged += new System.EventHandler(this.m_AcntLckStatusCB_CheckedChanged);
            // 
            // m_AcntAvlbltyStatusCB
            // 
            this.m_AcntAvlbltyStatusCB.AutoSize = true;
            this.m_AcntAvlbltyStatusCB.BackColor = System.Drawing.Color.Transparent;
            this.m_AcntAvlbltyStatusCB.Location = new System.Drawing.Point(4, 11);
            this.m_AcntAvlbltyStatusCB.Name = "m_AcntAvlbltyStatusCB";
            this.m_AcntAvlbltyStatusCB.Size = new System.Drawing.Size(164, 17);
            this.m_AcntAvlbltyStatusCB.TabIndex = 9;
            this.m_AcntAvlbltyStatusCB.Text = "Disable\\Enable Account";
            this.m_AcntAvlbltyStatusCB.UseVisualStyleBackColor = false;
            this.m_AcntAvlbltyStatusCB.CheckedChanged += new System.EventHandler(this.m_AcntAvlbltyStatusCB_CheckedChanged);
            // 
            // m_ExpirePropertyCB
            // 
            this.m_ExpirePropertyCB.AutoSize = true;
            this.m_ExpirePropertyCB.BackColor = System.Drawing.Color.Transparent;
            this.m_ExpirePropertyCB.Location = new System.Drawing.Point(6, 11);
            this.m_ExpirePropertyCB.Name = "m_ExpirePropertyCB";
            this.m_ExpirePropertyCB.Size = new System.Drawing.Size(118, 17);
            this.m_ExpirePropertyCB.TabIndex = 12;
            this.m_ExpirePropertyCB.Text = "Account Expires";
            this.m_ExpirePropertyCB.UseVisualStyleBackColor = false;
            this.m_ExpirePropertyCB.CheckedChanged += new System.EventHandler(this.m_ExpirePropertyCB_CheckedChanged);
            // 
            // m_LockAcntRB
            // 
            this.m_LockAcntRB.AutoSize = true;
            this.m_LockAcntRB.BackColor = System.Drawing.Color.Transparent;
            this.m_LockAcntRB.Enabled = false;
            this.m_LockAcntRB.Location = new System.Drawing.Point(6, 36);
            this.m_LockAcntRB.Name = "m_LockAcntRB";
            this.m_LockAcntRB.Size = new System.Drawing.Size(53, 17);
            this.m_LockAcntRB.TabIndex = 7;
            this.m_LockAcntRB.TabStop = true;
            this.m_LockAcntRB.Text = "Lock";
            this.m_LockAcntRB.UseVisualStyleBackColor = false;
            // 
            // m_AcntExpiresRB
            // 
            this.m_AcntExpiresRB.AutoSize = true;
            this.m_AcntExpiresRB.BackColor = System.Drawing.Color.Transparent;
            this.m_AcntExpiresRB.Enabled = false;
            this.m_AcntExpiresRB.Location = new System.Drawing.Point(125, 36);
            this.m_AcntExpiresRB.Name = "m_AcntExpiresRB";
            this.m_AcntExpiresRB.Size = new System.Drawing.Size(90, 17);
            this.m_AcntExpiresRB.TabIndex = 14;
            this.m_AcntExpiresRB.TabStop = true;
            this.m_AcntExpiresRB.Text = "Expires On:";
            this.m_AcntExpiresRB.UseVisualStyleBackColor = false;
            this.m_AcntExpiresRB.CheckedChanged += new System.EventHandler(this.m_AcntExpiresRB_CheckedChanged);
            // 
            // m_AcntNotExpireRB
            // 
            this.m_AcntNotExpireRB.AutoSize = true;
            this.m_AcntNotExpireRB.BackColor = System.Drawing.Color.Transparent;
            this.m_AcntNotExpireRB.Enabled = false;
            this.m_AcntNotExpireRB.Location = new System.Drawing.Point(6, 36);
            this.m_AcntNotExpireRB.Name = "m_AcntNotExpireRB";
            this.m_AcntNotExpireRB.Size = new System.Drawing.Size(104, 17);
            this.m_AcntNotExpireRB.TabIndex = 13;
            this.m_AcntNotExpireRB.TabStop = true;
            this.m_AcntNotExpireRB.Text = "Never Expires";
            this.m_AcntNotExpireRB.UseVisualStyleBackColor = false;
            // 
            // m_EnableAcntRB
            // 
            this.m_EnableAcntRB.AutoSize = true;
            this.m_EnableAcntRB.BackColor = System.Drawing.Color.Transparent;
            this.m_EnableAcntRB.Enabled = false;
            this.m_EnableAcntRB.Location = new System.Drawing.Point(104, 36);
            this.m_EnableAcntRB.Name = "m_EnableAcntRB";
            this.m_EnableAcntRB.Size = new System.Drawing.Size(64, 17);
            this.m_EnableAcntRB.TabIndex = 11;
            this.m_EnableAcntRB.TabStop = true;
            this.m_EnableAcntRB.Text = "Enable";
            this.m_EnableAcntRB.UseVisualStyleBackColor = false;
            // 
            // m_DisableAcntRB
            // 
            this.m_DisableAcntRB.AutoSize = true;
            this.m_DisableAcntRB.BackColor = System.Drawing.Color.Transparent;
            this.m_DisableAcntRB.Enabled = false;
            this.m_DisableAcntRB.Location = new System.Drawing.Point(4, 36);
            this.m_DisableAcntRB.Name = "m_DisableAcntRB";
            this.m_DisableAcntRB.Size = new System.Drawing.Size(67, 17);
            this.m_DisableAcntRB.TabIndex = 10;
            this.m_DisableAcntRB.TabStop = true;
            this.m_DisableAcntRB.Text = "Disable";
            this.m_DisableAcntRB.UseVisualStyleBackColor = false;
            // 
            // m_UnlockAcntRB
            // 
            this.m_UnlockAcntRB.AutoSize = true;
            this.m_UnlockAcntRB.BackColor = System.Drawing.Color.Transparent;
            this.m_UnlockAcntRB.Enabled = false;
            this.m_UnlockAcntRB.Location = new System.Drawing.Point(92, 36);
            this.m_UnlockAcntRB.Name = "m_UnlockAcntRB";
            this.m_UnlockAcntRB.Size = new System.Drawing.Size(65, 17);
            this.m_UnlockAcntRB.TabIndex = 8;
            this.m_UnlockAcntRB.TabStop = true;
            this.m_UnlockAcntRB.Text = "Unlock";
            this.m_UnlockAcntRB.UseVisualStyleBackColor = false;
            // 
            // m_ExpireDatePicker
            // 
            this.m_ExpireDatePicker.Enabled = false;
            this.m_ExpireDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_ExpireDatePicker.Location = new System.Drawing.Point(217, 34);
            this.m_ExpireDatePicker.Name = "m_ExpireDatePicker";
            this.m_ExpireDatePicker.ShowUpDown = true;
            this.m_ExpireDatePicker.Size = new System.Drawing.Size(113, 20);
            this.m_ExpireDatePicker.TabIndex = 15;
            this.m_ExpireDatePicker.Value = new System.DateTime(2009, 3, 12, 0, 0, 0, 0);
            // 
            // m_AcntOptionsCheckListBox
            // 
            this.m_AcntOptionsCheckListBox.CheckOnClick = true;
            this.m_AcntOptionsCheckListBox.FormattingEnabled = true;
            this.m_AcntOptionsCheckListBox.Items.AddRange(new object[] {
            "Account Sensetive To Be Delegated",
            "Account Trusted For Delegation",
            "Change Password Next Logon",
            "DES Encryption",
            "Don\'t Require Kerberos Preauthentication",
            "Password Never Expired",
            "Reversable Encryption",
            "SmartCard Required",
            "User Can\'t Change Password"});
            this.m_AcntOptionsCheckListBox.Location = new System.Drawing.Point(9, 217);
            this.m_AcntOptionsCheckListBox.Name = "m_AcntOptionsCheckListBox";
            this.m_AcntOptionsCheckListBox.Size = new System.Drawing.Size(338, 79);
            this.m_AcntOptionsCheckListBox.Sorted = true;
            this.m_AcntOptionsCheckListBox.TabIndex = 5;
            // 
            // m_AcntLockGroupBox
            // 
            m_AcntLockGroupBox.BackColor = System.Drawing.Color.Transparent;
            m_AcntLockGroupBox.Controls.Add(this.m_LockAcntRB);
            m_AcntLockGroupBox.Controls.Add(this.m_UnlockAcntRB);
            m_AcntLockGroupBox.Controls.Add(this.m_AcntLckStatusCB);
            m_AcntLockGroupBox.Location = new System.Drawing.Point(7, 302);
            m_AcntLockGroupBox.Name = "groupBox1";
            m_AcntLockGroupBox.Size = new System.Drawing.Size(160, 61);
            m_AcntLockGroupBox.TabIndex = 23;
            m_AcntLockGroupBox.TabStop = false;
            // 
            // groupBox2
            // 
            groupBox2.BackColor = System.Drawing.Color.Transparent;
            groupBox2.Controls.Add(this.m_AcntAvlbltyStatusCB);
            groupBox2.Controls.Add(this.m_DisableAcntRB);
            groupBox2.Controls.Add(this.m_EnableAcntRB);
            groupBox2.Location = new System.Drawing.Point(172, 302);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(174, 61);
            groupBox2.TabIndex = 24;
            groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            groupBox3.BackColor = System.Drawing.Color.Transparent;
            groupBox3.Controls.Add(this.m_ExpirePropertyCB);
            groupBox3.Controls.Add(this.m_AcntNotExpireRB);
            groupBox3.Controls.Add(this.m_AcntExpiresRB);
            groupBox3.Controls.Add(this.m_ExpireDatePicker);
            groupBox3.Location = new System.Drawing.Point(7, 368);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(339, 61);
            groupBox3.TabIndex = 25;
            groupBox3.TabStop = false;
            // 
            // ManageAccountOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DirectoryGate.Properties.Resources.Bridevan;
            this.ClientSize = new System.Drawing.Size(352, 491);
            this.ControlBox = false;
            this.Controls.Add(groupBox3);
            this.Controls.Add(groupBox2);
            this.Controls.Add(m_AcntLockGroupBox);
            this.Controls.Add(this.m_NewPWTB);
            this.Controls.Add(this.m_AcntOptionsCheckListBox);
            this.Controls.Add(this.m_ChngePWCB);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.m_CancelBtn);
            this.Controls.Add(this.m_StartBtn);
            this.Controls.Add(this.m_DomainCmbBox);
            this.Controls.Add(m_DomainPathLbl);
            this.Controls.Add(this.m_ObjctsTB);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageAccountOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Manage Account Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageAccountOptions_FormClosing);
            m_AcntLockGroupBox.ResumeLayout(false);
            m_AcntLockGroupBox.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// The menu form that opened this one; its location places this form, and its m_MAOExist
        /// flag is cleared on Exit and on closing.
        /// </summary>
        private UpdateSubMenu m_Parent;
        /// <summary>
        /// The single live instance handed out by CreateInstance; it is set back to null on Exit
        /// and on closing so the next call builds a fresh form.
        /// </summary>
        private static ManageAccountOptions m_MAO;
        /// <summary>
        /// Application start-up folder, the base of the log path built in WriteComponentLog.
        /// </summary>
        private string m_ProgramGlobalPath;
        /// <summary>
        /// LDAP filter produced by BuildSearchString from the typed names and consumed by the
        /// search in ADFunctionsProc.
        /// </summary>
        private string m_SearchStringObj;
        private string m_DomainADPath;
        /// <summary>
        /// Holds the typed names with repeats removed after StringManipulateProc, then is cleared
        /// and refilled with the names the search found. Every admin helper applies its change to
        /// this whole list.
        /// </summary>
        private List<string> m_ObjectsList;
        /// <summary>
        /// Domain paths supplied by the caller, shown in the combo box in the given order.
        /// </summary>
        private List<string> m_DomainsList;

        /// <summary>
        /// The order matters: controls must exist before SetInitPosition and InitDomainList touch
        /// them, and m_Parent must be set before SetInitPosition reads its location.
        /// </summary>
        private ManageAccountOptions(UpdateSubMenu MyParent, List<string> DomLst)
        {
            InitializeComponent();
            m_Parent = MyParent;
            m_DomainsList = DomLst;
            m_ObjectsList = new List<string>();
            m_ProgramGlobalPath = Application.StartupPath;
            SetInitPosition();
            InitDomainList();
        }
        private void SetInitPosition()
        {
            // Places the form against the parent's right edge, aligned with its top; a parent at
            // (100, 50) with width 400 puts this form at (500, 50).
            int xPos = m_Parent.Location.X + m_Parent.Size.Width;
            int yPos = m_Parent.Location.Y;
            Location = new Point(xPos,yPos);
            // Sets the outer size, replacing what the designer's ClientSize of 352 x 491 produced.
            Size = new Size(374,531);
        }
        private void InitDomainList()
        {
            SqlDataReader sqlDR = null;
            sqlDR = DirectoryGateDO.GetDefaultDomain();
            // Read moves to the first row before its DomainPath is taken; when no row comes back,
            // the default-path lookup is skipped.
            sqlDR.Read();
            string DefDomainPath = "";
            if (sqlDR.HasRows)
            {
                DefDomainPath = sqlDR["DomainPath"].ToString().Trim();
            }
            sqlDR.Close();
            // Only the combo filling is inside the try; a failure while reading the default domain
            // above propagates out of the constructor.
            try
            {
                m_DomainCmbBox.Items.Clear();
                int ind = 0;
                foreach (string tmpString in m_DomainsList)
                {
                    m_DomainCmbBox.Items.Add(tmpString);
                    // Exact, culture-aware comparison of the trimmed default path with each entry.
                    // If several entries match, the last one stays selected. If none match,
                    // nothing is selected and Start later fails on the null SelectedItem.
                    if (DefDomainPath.CompareTo(tmpString) == 0)
                    {
                        m_DomainCmbBox.SelectedIndex = ind;
                    }
                    ind++;
                }
            }
            catch (Exception ee)
            {
                ErrorOperation(100001,ee.ToString());
            }
        }
        private void m_CancelBtn_Click(object sender, EventArgs e)
        {
            // Clears the singleton and the parent's flag before closing. Close then raises
            // FormClosing, which repeats both resets and writes the error log.
            m_MAO = null;
            m_Parent.m_MAOExist = false;
            Close();
        }
        private void m_StartBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // With no domain selected, SelectedItem is null and this line throws; the catch
                // below reports it as 100001 and resets the form.
                m_DomainADPath = m_DomainCmbBox.SelectedItem.ToString().Trim();
                // CheckUserInput reads m_DomainADPath, so it has to be assigned first.
                if (CheckUserInput())
                {
                    StartUpdate();
                }
                else
                {
                    ErrorOperation(1026,"Input Check Failed...\n");
                }
            }
            catch (Exception ee)
            {
                ErrorOperation(100001,ee.ToString());
                // ClearForm also re-enables Exit and Start, which StartUpdate disabled before the
                // failure.
                ClearForm();
            }
        }
        /// <summary>
        /// The password box is usable only while its checkbox is ticked; unticking keeps its text,
        /// and ClearForm is what empties it.
        /// </summary>
        private void m_ChngePWCB_CheckedChanged(object sender, EventArgs e)
        {
            m_NewPWTB.Enabled = m_ChngePWCB.Checked;
        }

        /// <summary>
        /// Enables Lock and Unlock only while the group is ticked; their Checked state stays as it
        /// was when they are disabled.
        /// </summary>
        private void m_AcntLckStatusCB_CheckedChanged(object sender, EventArgs e)
        {
            m_LockAcntRB.Enabled = m_AcntLckStatusCB.Checked;
            m_UnlockAcntRB.Enabled = m_AcntLckStatusCB.Checked;
        }

        private void m_AcntAvlbltyStatusCB_CheckedChanged(object sender, EventArgs e)
        {
            m_DisableAcntRB.Enabled = m_AcntAvlbltyStatusCB.Checked;
            m_EnableAcntRB.Enabled = m_AcntAvlbltyStatusCB.Checked;
        }

        private void m_ExpirePropertyCB_CheckedChanged(object sender, EventArgs e)
        {
            m_AcntNotExpireRB.Enabled = m_ExpirePropertyCB.Checked;
            m_AcntExpiresRB.Enabled = m_ExpirePropertyCB.Checked;
        }

        /// <summary>
        /// The date picker is editable only while Expires On is the chosen option.
        /// </summary>
        private void m_AcntExpiresRB_CheckedChanged(object sender, EventArgs e)
        {
            m_ExpireDatePicker.Enabled = m_AcntExpiresRB.Checked;
        }

        /// <summary>
        /// Only one form exists at a time. The same instance is returned until closing the form sets
        /// m_MAO back to null.
        /// </summary>
        public static ManageAccountOptions CreateInstance(UpdateSubMenu MyParent, List<string> DomLst)
        {
            // MyParent and DomLst are used only when a new form is built; a later call while one
            // exists returns that form unchanged, whatever arguments it gets.
            if (m_MAO == null)
            {
                m_MAO = new ManageAccountOptions(MyParent,DomLst);
            }
            return m_MAO;
        }

        private void StartUpdate()
        {
            // Both buttons stay disabled for the whole run, and ClearForm re-enables them
            // afterwards; the catch in m_StartBtn_Click does the same if a step throws.
            m_CancelBtn.Enabled = false;
            m_StartBtn.Enabled = false;
            m_DomainADPath = m_DomainCmbBox.SelectedItem.ToString().Trim();
            // Must run before ADFunctionsProc, which builds the search filter from the list this
            // fills.
            StringManipulateProc();
            ADFunctionsProc();
            ClearForm();
        }

        private void StringManipulateProc()
        {//get the string from textbox and clean\fix\check it as possible
            //delete empty spaces, split entries by ';'
            char[] tmpArr = { ';' };
            // Only spaces are removed and everything is lower-cased, so " Bob ; Ann;;bob" becomes
            // "bob;ann;;bob". Line breaks stay, so entries have to be separated by ';'.
            string objectStr = m_ObjctsTB.Text.Replace(" ","").ToLower();
            m_ObjectsList.Clear();
            // RemoveEmptyEntries drops the empty piece between ";;", giving bob, ann, bob.
            m_ObjectsList.AddRange(objectStr.Split(tmpArr, StringSplitOptions.RemoveEmptyEntries));
            // Removes the repeats so each name appears once in the filter.
            CheckDoubleItems();

        }

        private void ADFunctionsProc()
        {//find out if the entries exist in Active Directory
            // The one-element array is handed to ObjectsPresentationForm and read back afterwards.
            // tmpBool[0] starts false, so UpdateUsers runs only if it is true once the dialog
            // returns.
            bool[] tmpBool = new bool[1];//use object that will update the 'm_ObjectsList'
                                            //then return it to 'ADFunctionsProc()' proc and after that to
                                            //update user
            BuildSearchString();
            // The typed names are already in m_SearchStringObj, so the list is emptied to receive
            // the search results.
            m_ObjectsList.Clear();
            // Searches the chosen domain with the Users list type and the filter, filling
            // m_ObjectsList by ref with the names found.
            ActiveDirectoryDO.ActiveDirectoryDO.SearchObjectsInActiveDirectory(
                                            m_DomainADPath,
                                            (int)ActiveDirectoryDO.ADLists.Users,
                                            m_SearchStringObj,
                                            ref m_ObjectsList);
            // The confirmation dialog is shown modally, and only when something was found.
            if (m_ObjectsList.Count > 0)
            {
                ObjectsPresentationForm apf = new ObjectsPresentationForm(ref m_ObjectsList,
                    ref tmpBool);
                //show the 'm_ObjectsList' in listBox for approvment
                apf.ShowDialog(this);
            }
            else
            {
                ErrorOperation(1023,"Objects Found List Is Empty...\n");
            }
            // When nothing was found the dialog never runs and tmpBool[0] stays false, so error
            // 1027 follows the 1023 already reported.
            if (tmpBool[0])
            {
                UpdateUsers();
            }
            else
            {
                ErrorOperation(1027,"Operation Cancelled...\n");
            }
        }

        /// <summary>
        /// Applies each ticked option to every name in m_ObjectsList in a fixed order: lock, the
        /// three password flags, password reset, enable or disable, expiry, then the remaining list
        /// options. Each helper catches COM errors itself, so one failing step does not stop the
        /// next. Other exceptions end the run in m_StartBtn_Click.
        /// </summary>
        private void UpdateUsers()
        {
            if (m_AcntLckStatusCB.Checked)
            {
                // Passes m_LockAcntRB.Checked, so with the group ticked and either Unlock or no
                // choice selected, the value is false.
                LockAccount(m_LockAcntRB.Checked);
            }
            // Indexes 2, 5 and 8 are Change Password Next Logon, Password Never Expired and User
            // Can't Change Password in the sorted list. With all three ticked, only the last two
            // are applied and error 2009 is reported.
            if (m_AcntOptionsCheckListBox.GetItemChecked(2) &&
                                        m_AcntOptionsCheckListBox.GetItemChecked(5) &&
                                                m_AcntOptionsCheckListBox.GetItemChecked(8))
                                            {
                UserCantChangePW();
                PWNeverExpire();
                string ss = "Can Not Select All - ";
                ss += "User Must Change Password Next Logon + User Can Not Change Password + ";
                ss += "Password Never Expire - For The Same User...";
                ErrorOperation(2009, ss);
            }
            else
            {
                // With 2 and 5 ticked but not 8, only change-at-next-logon is applied and 2008 is
                // reported; with 2 and 8 ticked, the same setting is applied and 2007 is reported.
                if (m_AcntOptionsCheckListBox.GetItemChecked(2) &&
                                       m_AcntOptionsCheckListBox.GetItemChecked(5))
                {
                    ChangePWNextLogon();
                    string ss = "Can Not Select Both - ";
                    ss += "User Must Change Password Next Logon AND ";
                    ss += "Password Never Expire - For The Same User...";
                    ErrorOperation(2008, ss);
                }
                else
                {
                    if (m_AcntOptionsCheckListBox.GetItemChecked(2) &&
                                       m_AcntOptionsCheckListBox.GetItemChecked(8))
                    {
                        ChangePWNextLogon();
                        string ss = "Can Not Select Both - ";
                        ss += "User Must Change Password Next Logon AND ";
                        ss += "User Can Not Change Password - For The Same User...";

                        ErrorOperation(2007, ss);
                    }
                    else
                    {
                        // 5 and 8 together are both applied; otherwise a single ticked flag among
                        // 2, 5 and 8 is applied on its own.
                        if (m_AcntOptionsCheckListBox.GetItemChecked(5) &&
                                       m_AcntOptionsCheckListBox.GetItemChecked(8))
                        {
                            UserCantChangePW();
                            PWNeverExpire();
                        }
                        else
                        {
                            if (m_AcntOptionsCheckListBox.GetItemChecked(2))
                            {
                                ChangePWNextLogon();
                            }
                            else
                            {
                                if (m_AcntOptionsCheckListBox.GetItemChecked(5))
                                {
                                    PWNeverExpire();
                                }
                                else
                                {
                                    if (m_AcntOptionsCheckListBox.GetItemChecked(8))
                                    {
                                        UserCantChangePW();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Resets every found user's password to the text in m_NewPWTB.
            if (m_ChngePWCB.Checked)
            {
                ResetPassword();
            }
            // Enable or disable happens only when one of the two radios is chosen; ticking the
            // group with neither chosen does nothing.
            if (m_AcntAvlbltyStatusCB.Checked)
            {
                if (m_DisableAcntRB.Checked)
                {
                    DisableUserAccount();
                }
                else
                {
                    if (m_EnableAcntRB.Checked)
                    {
                        EnableUserAccount();
                    }
                }
            }
            // Expiry likewise changes only when Never Expires or Expires On is chosen; the
            // picker's Value is passed as it stands.
            if (m_ExpirePropertyCB.Checked)
            {
                if (m_AcntNotExpireRB.Checked)
                {
                    SetAccounNotToExpire();
                }
                else
                {
                    if (m_AcntExpiresRB.Checked)
                    {
                        SetAccountExpirationDate(m_ExpireDatePicker.Value);
                    }
                }
            }
            // Indexes 0, 1, 3, 4 and 7 are the other sorted items: sensitive to delegation,
            // trusted for delegation, DES, no Kerberos preauthentication and smart card.
            if (m_AcntOptionsCheckListBox.GetItemChecked(0))
            {
                SensetiveAccountToBeDelegated();
            }
            if (m_AcntOptionsCheckListBox.GetItemChecked(1))
            {
                TrustAccountForDelegation();
            }
            if (m_AcntOptionsCheckListBox.GetItemChecked(3))
            {
                DESEncryptionTypes();
            }
            if (m_AcntOptionsCheckListBox.GetItemChecked(4))
            {
                DontRequireKerberosPreAuth();
            }
            // Index 6 is Reversable Encryption; ticking it changes nothing.
            if (m_AcntOptionsCheckListBox.GetItemChecked(6))
            {//Reversable Encryption - Not Supported
            }
            if (m_AcntOptionsCheckListBox.GetItemChecked(7))
            {
                SmartCardRequired();
            }
        }
        private void BuildSearchString()
        {
            // Builds an OR of substring matches on samAccountName inside a user-category filter.
            // For bob and ann the result is
            // (&(objectCategory=User)(|(samAccountName=*bob*)(samAccountName=*ann*))); with an
            // empty list it is (&(objectCategory=User)(|)).
            m_SearchStringObj="(&(objectCategory=User)(|";
            foreach (string MyStr in m_ObjectsList)
            {
                // The '*' on both sides makes each entry a contains-match, so "an" finds any
                // account name holding those letters.
                m_SearchStringObj += "(samAccountName=*"+EscapeLdapFilterValue(MyStr)+"*)";
            }
            m_SearchStringObj += "))";
        }

        private static string EscapeLdapFilterValue(string value)
        {//escape filter special characters, the '*' wildcard is kept
            // The backslash is replaced first; replacing it later would also rewrite the backslash
            // in "\28" into "\5c28". For example "a(b)" becomes "a\28b\29".
            return value.Replace("\\", "\\5c").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
        }

        /// <summary>
        /// Resets the inputs after a run or a failure. Unticking the group checkboxes raises their
        /// CheckedChanged handlers, which disable the radio buttons and the password box again; the
        /// radio selections themselves are kept.
        /// </summary>
        private void ClearForm()
        {
            m_ObjctsTB.Text = "Please Enter User Names To Update...";
            m_ChngePWCB.Checked = false;
            m_NewPWTB.Clear();
            // The bound 9 equals the number of items in m_AcntOptionsCheckListBox.
            for (int i = 0; i < 9; i++)
            {
                m_AcntOptionsCheckListBox.SetItemChecked(i,false);
            }
            m_AcntLckStatusCB.Checked = false;
            m_AcntAvlbltyStatusCB.Checked = false;
            m_ExpirePropertyCB.Checked = false;
            // This leaves the names box empty, so the prompt text set above is not what remains on
            // screen.
            m_ObjctsTB.Clear();
            m_CancelBtn.Enabled = true;
            m_StartBtn.Enabled = true;
        }
        /// <summary>
        /// Keeps one copy of each name, placed where that name was last handled; for bob, ann, bob
        /// the result is ann, bob. The exact comparison is enough because the names were
        /// lower-cased before.
        /// </summary>
        private void CheckDoubleItems()
        {//replace Double entry/object - to one of the founds
            List<string> NewList = new List<string>();
            NewList.AddRange(m_ObjectsList);
            foreach (string MyStr in m_ObjectsList)
            {
                // Removes every copy, then the single Add below puts one back at the end.
                while (NewList.IndexOf(MyStr) > -1)
                {
                    NewList.Remove(MyStr);
                }
                NewList.Add(MyStr);
            }
            m_ObjectsList.Clear();
            m_ObjectsList.AddRange(NewList);
        }

        /// <summary>
        /// Adds the code and then the text as two consecutive list entries. WriteComponentLog
        /// depends on this pairing to number the codes and print each message beneath its code.
        /// </summary>
        private void ErrorOperation(int MsgNmbr, string EchoStr)
        {
            HandleError.InsertErrorToAcntCntrlComponenetErrorList(MsgNmbr.ToString());
            HandleError.InsertErrorToAcntCntrlComponenetErrorList(EchoStr);
            HandleError.ShowError(MsgNmbr);
        }
        private void ManageAccountOptions_FormClosing(object sender,
                                                FormClosingEventArgs e)
        {
            // Tells the parent that this form no longer exists, clears the static instance so the
            // next CreateInstance builds a new form, then writes any collected errors to a log file.
            m_MAO = null;
            m_Parent.m_MAOExist = false;
            WriteComponentLog();
        }
        private bool CheckUserInput()
        {
            bool OKFLAG = false;
            // CompareTo("") > 0 holds for any non-empty string. Input passes when the trimmed
            // names box and the domain path are non-empty and the box no longer holds the prompt.
            // A box holding only ';' still passes and yields an empty name list.
            if (((m_ObjctsTB.Text.Trim().CompareTo("") > 0) &&
                                        (m_DomainADPath.Trim().CompareTo("") != 0)) &&
                                        (m_ObjctsTB.Text.Trim().CompareTo("Please Enter User Names To Update...")
                                                        != 0))
            {//if it's all ok
                OKFLAG = true;
            }
            return OKFLAG;
        }

        #region == Admin Controls Functions ==
        /// <summary>
        /// Lock and unlock share one library call, with Value choosing the direction. Only
        /// COMException is caught here; other exceptions reach m_StartBtn_Click.
        /// </summary>
        private void LockAccount(bool Value)
        {
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.LockADAccount(m_DomainADPath,Value,m_ObjectsList);
            }
            catch (System.Runtime.InteropServices.COMException excep)
            {
                string ss=excep.Data.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }

        /// <summary>
        /// Unlike most helpers here, this one and SetAccountExpirationDate catch every exception
        /// type, so a failure in them never ends the run.
        /// </summary>
        private void SetAccounNotToExpire()
        {//function that fix the account as Not To Expire
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.SetADAccounNotToExpire(m_DomainADPath,m_ObjectsList);
            }
            catch (Exception excep)
            {
                string ss=excep.Data.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }
        private void SetAccountExpirationDate(DateTime NewExpDate)
        {//function that sets the account new expire date from 'NewExpDate'
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.SetADAccountExpirationDate(m_DomainADPath,NewExpDate,m_ObjectsList);
            }
            catch (Exception excep)
            {
                string ss=excep.Data.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }

        /// <summary>
        /// Enable and Disable share EnableDisableADUserAccount and differ only in the
        /// AdminFunctions value they pass.
        /// </summary>
        private void EnableUserAccount()
        {//enable user for login
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.EnableDisableADUserAccount(m_DomainADPath,(int)AdminFunctions.Enable,m_ObjectsList);
            }
            catch (System.Runtime.InteropServices.COMException excep)
            {
                string ss=excep.ErrorCode.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }
        private void DisableUserAccount()
        {//does not enable the user for login
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.EnableDisableADUserAccount(m_DomainADPath,(int)AdminFunctions.Disable,m_ObjectsList);
            }
            catch (System.Runtime.InteropServices.COMException excep)
            {
                string ss=excep.ErrorCode.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }

        private void ReadLogonHours()
        {
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.ReadADUserLogonHours(m_DomainADPath,m_ObjectsList);
            }
            catch (System.Runtime.InteropServices.COMException excep)
            {
                string ss=excep.ErrorCode.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }
        /// <summary>
        /// WS is forwarded unchanged to SetADUserWorkstationLogon for the listed users.
        /// </summary>
        private void SetWorkstationLogon(object WS)
        {
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.SetADUserWorkstationLogon(m_DomainADPath,WS,m_ObjectsList);
            }
            catch (System.Runtime.InteropServices.COMException excep)
            {
                string ss=excep.ErrorCode.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }

        /// <summary>
        /// The new password is the text box content as typed, without trimming.
        /// </summary>
        private void ResetPassword()
        {//for any user do -> Reset Password
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.ResetADUserPassword(m_DomainADPath,m_NewPWTB.Text,m_ObjectsList);
            }
            catch (System.Runtime.InteropServices.COMException excep)
            {
                // This one COM error code gets a readable password-policy message; any other COM
                // error is reported with its code, full text and message.
                if (excep.ErrorCode == unchecked((int)0x80072035))
                {
                    ErrorOperation(100001, "LDAP Password Modification Failed Due To A Password Policy Issue...");
                }
                else
                {
                    string ss=excep.ErrorCode.ToString();
                    ss+=" - ";
                    ss+=excep.ToString();
                    ss+=" - ";
                    ss+=excep.Message;
                    ErrorOperation(100001, ss);
                }
            }
        }
        /// <summary>
        /// This helper and each flag helper below pass the domain path and the whole found list to
        /// their matching ActiveDirectoryDO call, and report COM errors as 100001 with code,
        /// details and message.
        /// </summary>
        private void ChangePWNextLogon()
        {//change the Account PW at the next login
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.ADUserChangePWNextLogon(m_DomainADPath,m_ObjectsList);
            }
            catch (System.Runtime.InteropServices.COMException excep)
            {
                string ss=excep.ErrorCode.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }
        private void UserCantChangePW()
        {//when "Cant Change Password" is TRUE it means That the User can not change his Password
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.ADUserCantChangePW(m_DomainADPath,m_ObjectsList);
            }
            catch (System.Runtime.InteropServices.COMException excep)
            {
                string ss=excep.ErrorCode.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }
        private void PWNeverExpire()
        {//fix the account as Password Never Expire
            //when "Password Never Expire" is TRUE
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.ADUserPWNeverExpire(m_DomainADPath,m_ObjectsList);
            }
            catch (System.Runtime.InteropServices.COMException excep)
            {
                string ss=excep.ErrorCode.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }
        private void SmartCardRequired()
        {//fix the account as Smart Card Required
            //when "Smart Card Required" is TRUE
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.ADUserSmartCardRequired(m_DomainADPath,m_ObjectsList);
            }
            catch (System.Runtime.InteropServices.COMException excep)
            {
                string ss=excep.ErrorCode.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }
        private void DESEncryptionTypes()
        {//fix the account as DES Encryption Types
            // when "DES Encryption Types" is ENABLED
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.ADUserDESEncryptionTypes(m_DomainADPath,m_ObjectsList);
            }
            catch (System.Runtime.InteropServices.COMException excep)
            {
                string ss=excep.ErrorCode.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }
        private void TrustAccountForDelegation()
        {//fix the account as Trust Account For Delegation
            //when "Trust Account For Delegation" is TRUE
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.ADUserTrustAccountForDelegation(m_DomainADPath,m_ObjectsList);
            }
            catch (System.Runtime.InteropServices.COMException excep)
            {
                string ss=excep.ErrorCode.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }
        private void SensetiveAccountToBeDelegated()
        {//fix the account as Sensetive Account To Be Delegated
            //when "Sensetive Account To Be Delegated" is TRUE
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.ADUserSensetiveAccountToBeDelegated(m_DomainADPath,m_ObjectsList);
            }
            catch (System.Runtime.InteropServices.COMException excep)
            {
                string ss=excep.ErrorCode.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }
        private void DontRequireKerberosPreAuth()
        {//fix the account as Dont Require Kerberos Pre Authentication
            //when "Dont Require Kerberos Pre Authentication" is TRUE
            try
            {
                ActiveDirectoryDO.ActiveDirectoryDO.ADUserDontRequireKerberosPreAuth(m_DomainADPath,m_ObjectsList);
            }
            catch (System.Runtime.InteropServices.COMException excep)
            {
                string ss=excep.ErrorCode.ToString();
                ss+=" - ";
                ss+=excep.ToString();
                ss+=" - ";
                ss+=excep.Message;
                ErrorOperation(100001, ss);
            }
        }
        #endregion

        /// <summary>
        /// When the shared error list has entries, writes them to a new text file under
        /// Resources\Logs in the start-up folder; a failure here is reported as 1011.
        /// </summary>
        private void WriteComponentLog()
        {
            if (HandleError.GetAccountControlComponenetErrorList.Count > 0)
            {//write ONLY if the list is NOT COUNT 0
                try
                {
                    //write the list content with '****' betwin every section
                    string LogFileNme = System.DateTime.Now.ToString();
                    // '/', ' ' and ':' in the current time string are replaced so it can serve as
                    // a file name, turning a pattern like d/M/yyyy h:mm:ss into d-M-yyyy_h-mm-ss.
                    // Other separator characters from the current culture pass through.
                    LogFileNme = LogFileNme.Replace('/', '-');
                    LogFileNme = LogFileNme.Replace(' ', '_');
                    LogFileNme = LogFileNme.Replace(':', '-');
                    string LogFile = m_ProgramGlobalPath +
                                                "\\Resources\\Logs\\"+
                                                "AccountControlComponentLog_";
                    LogFile = LogFile + LogFileNme + ".txt";
                    // File.Create throws if the Logs folder does not exist, and the catch then
                    // reports 1011. The stream is closed at once so StreamWriter can open the same
                    // path.
                    FileStream fs = File.Create(LogFile);
                    fs.Close();
                    StreamWriter StWriteStream = new StreamWriter(LogFile);
                    int count_chapter = 1;
                    int count_line = 1;
                    foreach (string We in HandleError.GetAccountControlComponenetErrorList)
                    {
                        // Odd positions hold the codes that ErrorOperation adds first, even
                        // positions the messages. Entry 1026 with its text prints as "1   -
                        // 1026", a star line, the text, then two blank lines.
                        if (count_line % 2 == 1)
                        {
                            StWriteStream.WriteLine(count_chapter.ToString() + "   -   " + We);
                            StWriteStream.WriteLine("************");
                            count_chapter++;
                        }
                        else
                        {
                            StWriteStream.WriteLine(We);
                            StWriteStream.WriteLine();
                            StWriteStream.WriteLine();
                        }
                        count_line++;
                    }
                    StWriteStream.Close();
                }
                catch (Exception WriteLogFileExcep)
                {
                    ErrorOperation(1011,WriteLogFileExcep.ToString());
                }
            }
        }
    }
}
