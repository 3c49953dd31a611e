namespace DirectoryGate
{
    partial class FieldsRetrieverForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_ExitBtn = new System.Windows.Forms.Button();
            this.m_DomainCmbBox = new System.Windows.Forms.ComboBox();
            this.m_DomainPathLbl = new System.Windows.Forms.Label();
            this.m_ExecuteBtn = new System.Windows.Forms.Button();
            this.m_UserLbl = new System.Windows.Forms.Label();
            this.m_UserSearchrdFor = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_ExitBtn
            // 
            this.m_ExitBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ExitBtn.ForeColor = System.Drawing.Color.Black;
            this.m_ExitBtn.Location = new System.Drawing.Point(31, 190);
            this.m_ExitBtn.Name = "m_ExitBtn";
            this.m_ExitBtn.Size = new System.Drawing.Size(75, 23);
            this.m_ExitBtn.TabIndex = 3;
            this.m_ExitBtn.Text = "Exit";
            this.m_ExitBtn.UseVisualStyleBackColor = true;
            this.m_ExitBtn.Click += new System.EventHandler(this.m_ExitBtn_Click);
            // 
            // m_DomainCmbBox
            // 
            this.m_DomainCmbBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DomainCmbBox.FormattingEnabled = true;
            this.m_DomainCmbBox.Location = new System.Drawing.Point(152, 136);
            this.m_DomainCmbBox.Name = "m_DomainCmbBox";
            this.m_DomainCmbBox.Size = new System.Drawing.Size(198, 21);
            this.m_DomainCmbBox.TabIndex = 1;
            this.m_DomainCmbBox.SelectedIndexChanged += new System.EventHandler(this.m_DomainCmbBox_SelectedIndexChanged);
            this.m_DomainCmbBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_DomainCmbBox_KeyUp);
            // 
            // m_DomainPathLbl
            // 
            this.m_DomainPathLbl.AutoSize = true;
            this.m_DomainPathLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_DomainPathLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DomainPathLbl.ForeColor = System.Drawing.Color.Black;
            this.m_DomainPathLbl.Location = new System.Drawing.Point(28, 139);
            this.m_DomainPathLbl.Name = "m_DomainPathLbl";
            this.m_DomainPathLbl.Size = new System.Drawing.Size(104, 13);
            this.m_DomainPathLbl.TabIndex = 14;
            this.m_DomainPathLbl.Text = "Domain AD Path:";
            // 
            // m_ExecuteBtn
            // 
            this.m_ExecuteBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ExecuteBtn.ForeColor = System.Drawing.Color.Black;
            this.m_ExecuteBtn.Location = new System.Drawing.Point(247, 190);
            this.m_ExecuteBtn.Name = "m_ExecuteBtn";
            this.m_ExecuteBtn.Size = new System.Drawing.Size(103, 23);
            this.m_ExecuteBtn.TabIndex = 2;
            this.m_ExecuteBtn.Text = "Retreive Fields";
            this.m_ExecuteBtn.UseVisualStyleBackColor = true;
            this.m_ExecuteBtn.Click += new System.EventHandler(this.m_ExecuteBtn_Click);
            // 
            // m_UserLbl
            // 
            this.m_UserLbl.AutoSize = true;
            this.m_UserLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_UserLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_UserLbl.ForeColor = System.Drawing.Color.Black;
            this.m_UserLbl.Location = new System.Drawing.Point(28, 99);
            this.m_UserLbl.Name = "m_UserLbl";
            this.m_UserLbl.Size = new System.Drawing.Size(118, 13);
            this.m_UserLbl.TabIndex = 15;
            this.m_UserLbl.Text = "User To Search By:";
            // 
            // m_UserSearchrdFor
            // 
            this.m_UserSearchrdFor.Location = new System.Drawing.Point(152, 96);
            this.m_UserSearchrdFor.Name = "m_UserSearchrdFor";
            this.m_UserSearchrdFor.Size = new System.Drawing.Size(198, 20);
            this.m_UserSearchrdFor.TabIndex = 16;
            // 
            // FieldsRetrieverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DirectoryGate.Properties.Resources.SGate;
            this.ClientSize = new System.Drawing.Size(376, 240);
            this.ControlBox = false;
            this.Controls.Add(this.m_UserSearchrdFor);
            this.Controls.Add(this.m_UserLbl);
            this.Controls.Add(this.m_DomainCmbBox);
            this.Controls.Add(this.m_DomainPathLbl);
            this.Controls.Add(this.m_ExecuteBtn);
            this.Controls.Add(this.m_ExitBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FieldsRetrieverForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DirectoryGate Fields Retriever Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FieldsRetrieverForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button m_ExitBtn;
        private System.Windows.Forms.ComboBox m_DomainCmbBox;
        private System.Windows.Forms.Label m_DomainPathLbl;
        private System.Windows.Forms.Button m_ExecuteBtn;
        private System.Windows.Forms.Label m_UserLbl;
        private System.Windows.Forms.TextBox m_UserSearchrdFor;
    }
}
