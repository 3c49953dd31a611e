namespace DirectoryGate
{
    partial class UpdateUserDetailsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.m_ExecuteBtn = new System.Windows.Forms.Button();
            this.m_OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.m_DomainCmbBox = new System.Windows.Forms.ComboBox();
            this.m_FindFile = new System.Windows.Forms.Button();
            this.m_ExitBtn = new System.Windows.Forms.Button();
            this.m_DomainPathLbl = new System.Windows.Forms.Label();
            this.m_InPathLbl = new System.Windows.Forms.Label();
            this.m_InPathTB = new System.Windows.Forms.TextBox();
            this.m_UsersFromFileRB = new System.Windows.Forms.RadioButton();
            this.m_UpdateSpecificUser = new System.Windows.Forms.RadioButton();
            this.m_UpdateUserTB = new System.Windows.Forms.TextBox();
            this.m_UpdateUserLbl = new System.Windows.Forms.Label();
            this.m_NewValueLbl = new System.Windows.Forms.Label();
            this.m_NewValueTB = new System.Windows.Forms.TextBox();
            this.m_PropertiesCmbBox = new System.Windows.Forms.ComboBox();
            this.m_PropertiesLbl = new System.Windows.Forms.Label();
            this.m_FileSelectionLbl = new System.Windows.Forms.Label();
            this.m_AllFromFileRB = new System.Windows.Forms.RadioButton();
            this.m_UsersDataFromFileRB = new System.Windows.Forms.RadioButton();
            this.m_Explain1Lbl = new System.Windows.Forms.Label();
            this.m_Explain2Lbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 477);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(376, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // m_ExecuteBtn
            // 
            this.m_ExecuteBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ExecuteBtn.ForeColor = System.Drawing.Color.Black;
            this.m_ExecuteBtn.Location = new System.Drawing.Point(259, 406);
            this.m_ExecuteBtn.Name = "m_ExecuteBtn";
            this.m_ExecuteBtn.Size = new System.Drawing.Size(75, 23);
            this.m_ExecuteBtn.TabIndex = 10;
            this.m_ExecuteBtn.Text = "Start";
            this.m_ExecuteBtn.UseVisualStyleBackColor = true;
            this.m_ExecuteBtn.Click += new System.EventHandler(this.m_ExecuteBtn_Click);
            // 
            // m_OpenFileDialog
            // 
            this.m_OpenFileDialog.DefaultExt = "xls";
            this.m_OpenFileDialog.Filter = "Excel Files 97-2003 (*.xls)|*.xls|Excel Files 2007 (*.xlsx)|*.xlsx|All Files|*.*";
            this.m_OpenFileDialog.InitialDirectory = "c:\\";
            this.m_OpenFileDialog.SupportMultiDottedExtensions = true;
            this.m_OpenFileDialog.Title = "Select Excel Type File";
            // 
            // m_DomainCmbBox
            // 
            this.m_DomainCmbBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DomainCmbBox.FormattingEnabled = true;
            this.m_DomainCmbBox.Location = new System.Drawing.Point(143, 241);
            this.m_DomainCmbBox.Name = "m_DomainCmbBox";
            this.m_DomainCmbBox.Size = new System.Drawing.Size(191, 21);
            this.m_DomainCmbBox.TabIndex = 6;
            this.m_DomainCmbBox.SelectedIndexChanged += new System.EventHandler(this.m_DomainCmbBox_SelectedIndexChanged);
            this.m_DomainCmbBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_DomainCmbBox_KeyUp);
            // 
            // m_FindFile
            // 
            this.m_FindFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_FindFile.ForeColor = System.Drawing.Color.Black;
            this.m_FindFile.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_FindFile.Location = new System.Drawing.Point(291, 267);
            this.m_FindFile.Name = "m_FindFile";
            this.m_FindFile.Size = new System.Drawing.Size(43, 22);
            this.m_FindFile.TabIndex = 3;
            this.m_FindFile.Text = "Load";
            this.m_FindFile.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_FindFile.UseVisualStyleBackColor = true;
            this.m_FindFile.Visible = false;
            this.m_FindFile.Click += new System.EventHandler(this.m_FindFile_Click);
            // 
            // m_ExitBtn
            // 
            this.m_ExitBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ExitBtn.ForeColor = System.Drawing.Color.Black;
            this.m_ExitBtn.Location = new System.Drawing.Point(28, 406);
            this.m_ExitBtn.Name = "m_ExitBtn";
            this.m_ExitBtn.Size = new System.Drawing.Size(75, 23);
            this.m_ExitBtn.TabIndex = 9;
            this.m_ExitBtn.Text = "Exit";
            this.m_ExitBtn.UseVisualStyleBackColor = true;
            this.m_ExitBtn.Click += new System.EventHandler(this.m_ExitBtn_Click);
            // 
            // m_DomainPathLbl
            // 
            this.m_DomainPathLbl.AutoSize = true;
            this.m_DomainPathLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_DomainPathLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DomainPathLbl.ForeColor = System.Drawing.Color.Black;
            this.m_DomainPathLbl.Location = new System.Drawing.Point(33, 244);
            this.m_DomainPathLbl.Name = "m_DomainPathLbl";
            this.m_DomainPathLbl.Size = new System.Drawing.Size(104, 13);
            this.m_DomainPathLbl.TabIndex = 0;
            this.m_DomainPathLbl.Text = "Domain AD Path:";
            // 
            // m_InPathLbl
            // 
            this.m_InPathLbl.AutoSize = true;
            this.m_InPathLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_InPathLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_InPathLbl.ForeColor = System.Drawing.Color.Black;
            this.m_InPathLbl.Location = new System.Drawing.Point(33, 271);
            this.m_InPathLbl.Name = "m_InPathLbl";
            this.m_InPathLbl.Size = new System.Drawing.Size(94, 13);
            this.m_InPathLbl.TabIndex = 0;
            this.m_InPathLbl.Text = "Input File Path:";
            this.m_InPathLbl.Visible = false;
            // 
            // m_InPathTB
            // 
            this.m_InPathTB.Location = new System.Drawing.Point(143, 268);
            this.m_InPathTB.Name = "m_InPathTB";
            this.m_InPathTB.Size = new System.Drawing.Size(146, 20);
            this.m_InPathTB.TabIndex = 2;
            this.m_InPathTB.Visible = false;
            // 
            // m_UsersFromFileRB
            // 
            this.m_UsersFromFileRB.AutoSize = true;
            this.m_UsersFromFileRB.BackColor = System.Drawing.Color.Transparent;
            this.m_UsersFromFileRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_UsersFromFileRB.Location = new System.Drawing.Point(36, 131);
            this.m_UsersFromFileRB.Name = "m_UsersFromFileRB";
            this.m_UsersFromFileRB.Size = new System.Drawing.Size(144, 17);
            this.m_UsersFromFileRB.TabIndex = 1;
            this.m_UsersFromFileRB.Text = "Load Users From File";
            this.m_UsersFromFileRB.UseVisualStyleBackColor = false;
            this.m_UsersFromFileRB.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
            // 
            // m_UpdateSpecificUser
            // 
            this.m_UpdateSpecificUser.AutoSize = true;
            this.m_UpdateSpecificUser.BackColor = System.Drawing.Color.Transparent;
            this.m_UpdateSpecificUser.Checked = true;
            this.m_UpdateSpecificUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_UpdateSpecificUser.Location = new System.Drawing.Point(36, 71);
            this.m_UpdateSpecificUser.Name = "m_UpdateSpecificUser";
            this.m_UpdateSpecificUser.Size = new System.Drawing.Size(146, 17);
            this.m_UpdateSpecificUser.TabIndex = 4;
            this.m_UpdateSpecificUser.TabStop = true;
            this.m_UpdateSpecificUser.Text = "Update Specific User";
            this.m_UpdateSpecificUser.UseVisualStyleBackColor = false;
            this.m_UpdateSpecificUser.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
            // 
            // m_UpdateUserTB
            // 
            this.m_UpdateUserTB.Location = new System.Drawing.Point(143, 268);
            this.m_UpdateUserTB.Name = "m_UpdateUserTB";
            this.m_UpdateUserTB.Size = new System.Drawing.Size(191, 20);
            this.m_UpdateUserTB.TabIndex = 5;
            // 
            // m_UpdateUserLbl
            // 
            this.m_UpdateUserLbl.AutoSize = true;
            this.m_UpdateUserLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_UpdateUserLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_UpdateUserLbl.ForeColor = System.Drawing.Color.Black;
            this.m_UpdateUserLbl.Location = new System.Drawing.Point(33, 271);
            this.m_UpdateUserLbl.Name = "m_UpdateUserLbl";
            this.m_UpdateUserLbl.Size = new System.Drawing.Size(89, 13);
            this.m_UpdateUserLbl.TabIndex = 0;
            this.m_UpdateUserLbl.Text = "Updated User:";
            // 
            // m_NewValueLbl
            // 
            this.m_NewValueLbl.AutoSize = true;
            this.m_NewValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_NewValueLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_NewValueLbl.ForeColor = System.Drawing.Color.Black;
            this.m_NewValueLbl.Location = new System.Drawing.Point(33, 324);
            this.m_NewValueLbl.Name = "m_NewValueLbl";
            this.m_NewValueLbl.Size = new System.Drawing.Size(72, 13);
            this.m_NewValueLbl.TabIndex = 0;
            this.m_NewValueLbl.Text = "New Value:";
            // 
            // m_NewValueTB
            // 
            this.m_NewValueTB.Location = new System.Drawing.Point(143, 321);
            this.m_NewValueTB.Name = "m_NewValueTB";
            this.m_NewValueTB.Size = new System.Drawing.Size(191, 20);
            this.m_NewValueTB.TabIndex = 8;
            // 
            // m_PropertiesCmbBox
            // 
            this.m_PropertiesCmbBox.FormattingEnabled = true;
            this.m_PropertiesCmbBox.Location = new System.Drawing.Point(143, 294);
            this.m_PropertiesCmbBox.Name = "m_PropertiesCmbBox";
            this.m_PropertiesCmbBox.Size = new System.Drawing.Size(191, 21);
            this.m_PropertiesCmbBox.Sorted = true;
            this.m_PropertiesCmbBox.TabIndex = 7;
            // 
            // m_PropertiesLbl
            // 
            this.m_PropertiesLbl.AutoSize = true;
            this.m_PropertiesLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_PropertiesLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_PropertiesLbl.ForeColor = System.Drawing.Color.Black;
            this.m_PropertiesLbl.Location = new System.Drawing.Point(33, 297);
            this.m_PropertiesLbl.Name = "m_PropertiesLbl";
            this.m_PropertiesLbl.Size = new System.Drawing.Size(79, 13);
            this.m_PropertiesLbl.TabIndex = 0;
            this.m_PropertiesLbl.Text = "AD Property:";
            // 
            // m_FileSelectionLbl
            // 
            this.m_FileSelectionLbl.AutoSize = true;
            this.m_FileSelectionLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_FileSelectionLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_FileSelectionLbl.ForeColor = System.Drawing.Color.Black;
            this.m_FileSelectionLbl.Location = new System.Drawing.Point(25, 101);
            this.m_FileSelectionLbl.Name = "m_FileSelectionLbl";
            this.m_FileSelectionLbl.Size = new System.Drawing.Size(147, 13);
            this.m_FileSelectionLbl.TabIndex = 20;
            this.m_FileSelectionLbl.Text = "Update Users From File -";
            // 
            // m_AllFromFileRB
            // 
            this.m_AllFromFileRB.AutoSize = true;
            this.m_AllFromFileRB.BackColor = System.Drawing.Color.Transparent;
            this.m_AllFromFileRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_AllFromFileRB.Location = new System.Drawing.Point(36, 203);
            this.m_AllFromFileRB.Name = "m_AllFromFileRB";
            this.m_AllFromFileRB.Size = new System.Drawing.Size(236, 17);
            this.m_AllFromFileRB.TabIndex = 21;
            this.m_AllFromFileRB.Text = "Load Users, Field And Data From File";
            this.m_AllFromFileRB.UseVisualStyleBackColor = false;
            this.m_AllFromFileRB.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
            // 
            // m_UsersDataFromFileRB
            // 
            this.m_UsersDataFromFileRB.AutoSize = true;
            this.m_UsersDataFromFileRB.BackColor = System.Drawing.Color.Transparent;
            this.m_UsersDataFromFileRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_UsersDataFromFileRB.Location = new System.Drawing.Point(36, 167);
            this.m_UsersDataFromFileRB.Name = "m_UsersDataFromFileRB";
            this.m_UsersDataFromFileRB.Size = new System.Drawing.Size(205, 17);
            this.m_UsersDataFromFileRB.TabIndex = 22;
            this.m_UsersDataFromFileRB.Text = "Load Users And Data From File,";
            this.m_UsersDataFromFileRB.UseVisualStyleBackColor = false;
            this.m_UsersDataFromFileRB.CheckedChanged += new System.EventHandler(this.RB_CheckedChanged);
            // 
            // m_Explain1Lbl
            // 
            this.m_Explain1Lbl.AutoSize = true;
            this.m_Explain1Lbl.BackColor = System.Drawing.Color.Transparent;
            this.m_Explain1Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_Explain1Lbl.ForeColor = System.Drawing.Color.Black;
            this.m_Explain1Lbl.Location = new System.Drawing.Point(52, 150);
            this.m_Explain1Lbl.Name = "m_Explain1Lbl";
            this.m_Explain1Lbl.Size = new System.Drawing.Size(300, 13);
            this.m_Explain1Lbl.TabIndex = 23;
            this.m_Explain1Lbl.Text = "Field And Data Are Selected Outside The Excel File";
            // 
            // m_Explain2Lbl
            // 
            this.m_Explain2Lbl.AutoSize = true;
            this.m_Explain2Lbl.BackColor = System.Drawing.Color.Transparent;
            this.m_Explain2Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_Explain2Lbl.ForeColor = System.Drawing.Color.Black;
            this.m_Explain2Lbl.Location = new System.Drawing.Point(52, 186);
            this.m_Explain2Lbl.Name = "m_Explain2Lbl";
            this.m_Explain2Lbl.Size = new System.Drawing.Size(234, 13);
            this.m_Explain2Lbl.TabIndex = 24;
            this.m_Explain2Lbl.Text = "Field Is Selected Outside The Excel File";
            // 
            // UpdateUserDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DirectoryGate.Properties.Resources.Qgate;
            this.ClientSize = new System.Drawing.Size(376, 499);
            this.ControlBox = false;
            this.Controls.Add(this.m_Explain2Lbl);
            this.Controls.Add(this.m_Explain1Lbl);
            this.Controls.Add(this.m_UsersDataFromFileRB);
            this.Controls.Add(this.m_AllFromFileRB);
            this.Controls.Add(this.m_FileSelectionLbl);
            this.Controls.Add(this.m_PropertiesLbl);
            this.Controls.Add(this.m_PropertiesCmbBox);
            this.Controls.Add(this.m_NewValueLbl);
            this.Controls.Add(this.m_NewValueTB);
            this.Controls.Add(this.m_UpdateUserLbl);
            this.Controls.Add(this.m_UpdateUserTB);
            this.Controls.Add(this.m_UpdateSpecificUser);
            this.Controls.Add(this.m_UsersFromFileRB);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.m_ExecuteBtn);
            this.Controls.Add(this.m_DomainCmbBox);
            this.Controls.Add(this.m_FindFile);
            this.Controls.Add(this.m_ExitBtn);
            this.Controls.Add(this.m_DomainPathLbl);
            this.Controls.Add(this.m_InPathLbl);
            this.Controls.Add(this.m_InPathTB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateUserForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DirectoryGate User Updates";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdateUserDetailsForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button m_ExecuteBtn;
        private System.Windows.Forms.OpenFileDialog m_OpenFileDialog;
        private System.Windows.Forms.ComboBox m_DomainCmbBox;
        private System.Windows.Forms.Button m_FindFile;
        private System.Windows.Forms.Button m_ExitBtn;
        private System.Windows.Forms.Label m_DomainPathLbl;
        private System.Windows.Forms.Label m_InPathLbl;
        private System.Windows.Forms.TextBox m_InPathTB;
        private System.Windows.Forms.RadioButton m_UsersFromFileRB;
        private System.Windows.Forms.RadioButton m_UpdateSpecificUser;
        private System.Windows.Forms.TextBox m_UpdateUserTB;
        private System.Windows.Forms.Label m_UpdateUserLbl;
        private System.Windows.Forms.Label m_NewValueLbl;
        private System.Windows.Forms.TextBox m_NewValueTB;
        private System.Windows.Forms.ComboBox m_PropertiesCmbBox;
        private System.Windows.Forms.Label m_PropertiesLbl;
        private System.Windows.Forms.Label m_FileSelectionLbl;
        private System.Windows.Forms.RadioButton m_AllFromFileRB;
        private System.Windows.Forms.RadioButton m_UsersDataFromFileRB;
        private System.Windows.Forms.Label m_Explain1Lbl;
        private System.Windows.Forms.Label m_Explain2Lbl;
    }
}
