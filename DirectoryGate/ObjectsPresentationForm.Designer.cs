namespace DirectoryGate
{
    partial class ObjectsPresentationForm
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
            this.m_ObjectsList = new System.Windows.Forms.ListBox();
            this.m_HeadLbl = new System.Windows.Forms.Label();
            this.m_RemoveObjBtn = new System.Windows.Forms.Button();
            this.m_ExitBtn = new System.Windows.Forms.Button();
            this.m_ConfirmLstBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_ObjectsList
            // 
            this.m_ObjectsList.BackColor = System.Drawing.Color.White;
            this.m_ObjectsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ObjectsList.FormattingEnabled = true;
            this.m_ObjectsList.Location = new System.Drawing.Point(12, 117);
            this.m_ObjectsList.Name = "m_ObjectsList";
            this.m_ObjectsList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_ObjectsList.Size = new System.Drawing.Size(226, 314);
            this.m_ObjectsList.Sorted = true;
            this.m_ObjectsList.TabIndex = 0;
            // 
            // m_HeadLbl
            // 
            this.m_HeadLbl.AutoSize = true;
            this.m_HeadLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_HeadLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_HeadLbl.ForeColor = System.Drawing.Color.DarkBlue;
            this.m_HeadLbl.Location = new System.Drawing.Point(0, 70);
            this.m_HeadLbl.Name = "m_HeadLbl";
            this.m_HeadLbl.Size = new System.Drawing.Size(0, 17);
            this.m_HeadLbl.TabIndex = 1;
            // 
            // m_RemoveObjBtn
            // 
            this.m_RemoveObjBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_RemoveObjBtn.Location = new System.Drawing.Point(244, 292);
            this.m_RemoveObjBtn.Name = "m_RemoveObjBtn";
            this.m_RemoveObjBtn.Size = new System.Drawing.Size(123, 23);
            this.m_RemoveObjBtn.TabIndex = 1;
            this.m_RemoveObjBtn.Text = "Remove From List";
            this.m_RemoveObjBtn.UseVisualStyleBackColor = true;
            this.m_RemoveObjBtn.Click += new System.EventHandler(this.m_RemoveObjBtn_Click);
            // 
            // m_ExitBtn
            // 
            this.m_ExitBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ExitBtn.Location = new System.Drawing.Point(244, 408);
            this.m_ExitBtn.Name = "m_ExitBtn";
            this.m_ExitBtn.Size = new System.Drawing.Size(123, 23);
            this.m_ExitBtn.TabIndex = 3;
            this.m_ExitBtn.Text = "Cancel Operation";
            this.m_ExitBtn.UseVisualStyleBackColor = true;
            this.m_ExitBtn.Click += new System.EventHandler(this.m_ExitBtn_Click);
            // 
            // m_ConfirmLstBtn
            // 
            this.m_ConfirmLstBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ConfirmLstBtn.Location = new System.Drawing.Point(244, 349);
            this.m_ConfirmLstBtn.Name = "m_ConfirmLstBtn";
            this.m_ConfirmLstBtn.Size = new System.Drawing.Size(123, 23);
            this.m_ConfirmLstBtn.TabIndex = 2;
            this.m_ConfirmLstBtn.Text = "Confirm List";
            this.m_ConfirmLstBtn.UseVisualStyleBackColor = true;
            this.m_ConfirmLstBtn.Click += new System.EventHandler(this.m_ConfirmLstBtn_Click);
            // 
            // ObjectsPresentationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DirectoryGate.Properties.Resources.Qgate;
            this.ClientSize = new System.Drawing.Size(379, 493);
            this.Controls.Add(this.m_ConfirmLstBtn);
            this.Controls.Add(this.m_ExitBtn);
            this.Controls.Add(this.m_RemoveObjBtn);
            this.Controls.Add(this.m_HeadLbl);
            this.Controls.Add(this.m_ObjectsList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObjectsPresentationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SPFunctions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox m_ObjectsList;
        private System.Windows.Forms.Label m_HeadLbl;
        private System.Windows.Forms.Button m_RemoveObjBtn;
        private System.Windows.Forms.Button m_ExitBtn;
        private System.Windows.Forms.Button m_ConfirmLstBtn;
    }
}
