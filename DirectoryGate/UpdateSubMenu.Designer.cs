namespace DirectoryGate
{
    partial class UpdateSubMenu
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.m_MngGrpMmbrsBtn = new System.Windows.Forms.Button();
            this.m_ExitBtn = new System.Windows.Forms.Button();
            this.m_UpdateUserBtn = new System.Windows.Forms.Button();
            this.m_MngAcntCntrlBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.statusStrip1.Location = new System.Drawing.Point(0, 477);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(227, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // m_MngGrpMmbrsBtn
            // 
            this.m_MngGrpMmbrsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_MngGrpMmbrsBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_MngGrpMmbrsBtn.ForeColor = System.Drawing.Color.Black;
            this.m_MngGrpMmbrsBtn.Location = new System.Drawing.Point(24, 213);
            this.m_MngGrpMmbrsBtn.Name = "m_MngGrpMmbrsBtn";
            this.m_MngGrpMmbrsBtn.Size = new System.Drawing.Size(160, 35);
            this.m_MngGrpMmbrsBtn.TabIndex = 3;
            this.m_MngGrpMmbrsBtn.Text = "Manage Group Members";
            this.m_MngGrpMmbrsBtn.UseVisualStyleBackColor = true;
            this.m_MngGrpMmbrsBtn.Click += new System.EventHandler(this.m_MngGrpMmbrsBtn_Click);
            // 
            // m_ExitBtn
            // 
            this.m_ExitBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ExitBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ExitBtn.ForeColor = System.Drawing.Color.Black;
            this.m_ExitBtn.Location = new System.Drawing.Point(24, 392);
            this.m_ExitBtn.Name = "m_ExitBtn";
            this.m_ExitBtn.Size = new System.Drawing.Size(160, 35);
            this.m_ExitBtn.TabIndex = 6;
            this.m_ExitBtn.Text = "Exit";
            this.m_ExitBtn.UseVisualStyleBackColor = true;
            this.m_ExitBtn.Click += new System.EventHandler(this.m_ExitBtn_Click);
            // 
            // m_UpdateUserBtn
            // 
            this.m_UpdateUserBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_UpdateUserBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_UpdateUserBtn.ForeColor = System.Drawing.Color.Black;
            this.m_UpdateUserBtn.Location = new System.Drawing.Point(24, 125);
            this.m_UpdateUserBtn.Name = "m_UpdateUserBtn";
            this.m_UpdateUserBtn.Size = new System.Drawing.Size(160, 35);
            this.m_UpdateUserBtn.TabIndex = 8;
            this.m_UpdateUserBtn.Text = "Update User";
            this.m_UpdateUserBtn.UseVisualStyleBackColor = true;
            this.m_UpdateUserBtn.Click += new System.EventHandler(this.m_UpdateUserBtn_Click);
            // 
            // m_MngAcntCntrlBtn
            // 
            this.m_MngAcntCntrlBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_MngAcntCntrlBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_MngAcntCntrlBtn.ForeColor = System.Drawing.Color.Black;
            this.m_MngAcntCntrlBtn.Location = new System.Drawing.Point(24, 300);
            this.m_MngAcntCntrlBtn.Name = "m_MngAcntCntrlBtn";
            this.m_MngAcntCntrlBtn.Size = new System.Drawing.Size(160, 35);
            this.m_MngAcntCntrlBtn.TabIndex = 9;
            this.m_MngAcntCntrlBtn.Text = "Manage Account Control";
            this.m_MngAcntCntrlBtn.UseVisualStyleBackColor = true;
            this.m_MngAcntCntrlBtn.Click += new System.EventHandler(this.m_MngAcntCntrlBtn_Click);
            // 
            // UpdateSubMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::DirectoryGate.Properties.Resources.MainGate;
            this.ClientSize = new System.Drawing.Size(227, 499);
            this.ControlBox = false;
            this.Controls.Add(this.m_MngAcntCntrlBtn);
            this.Controls.Add(this.m_UpdateUserBtn);
            this.Controls.Add(this.m_ExitBtn);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.m_MngGrpMmbrsBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateSubMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DirectoryGate Update Sub Menu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdateSubMenu_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button m_MngGrpMmbrsBtn;
        private System.Windows.Forms.Button m_ExitBtn;
        private System.Windows.Forms.Button m_UpdateUserBtn;
        private System.Windows.Forms.Button m_MngAcntCntrlBtn;
    }
}
