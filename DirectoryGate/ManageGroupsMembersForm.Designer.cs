namespace DirectoryGate
{
    partial class ManageGroupsMembersForm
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
            this.m_RemoveFromGrpsRB = new System.Windows.Forms.RadioButton();
            this.m_AddToGrpsRB = new System.Windows.Forms.RadioButton();
            this.m_SetGrpsRB = new System.Windows.Forms.RadioButton();
            this.m_GrpsTB = new System.Windows.Forms.TextBox();
            this.m_ObjctsTB = new System.Windows.Forms.TextBox();
            this.m_StartBtn = new System.Windows.Forms.Button();
            this.m_CancelBtn = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.m_DomainCmbBox = new System.Windows.Forms.ComboBox();
            this.m_DomainPathLbl = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            label1.Location = new System.Drawing.Point(12, 320);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(147, 13);
            label1.TabIndex = 14;
            label1.Text = "Group Names To Update";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            label2.Location = new System.Drawing.Point(12, 175);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(150, 13);
            label2.TabIndex = 15;
            label2.Text = "Object Names To Update";
            // 
            // m_RemoveFromGrpsRB
            // 
            this.m_RemoveFromGrpsRB.AutoSize = true;
            this.m_RemoveFromGrpsRB.BackColor = System.Drawing.Color.Transparent;
            this.m_RemoveFromGrpsRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_RemoveFromGrpsRB.Location = new System.Drawing.Point(14, 92);
            this.m_RemoveFromGrpsRB.Name = "m_RemoveFromGrpsRB";
            this.m_RemoveFromGrpsRB.Size = new System.Drawing.Size(194, 17);
            this.m_RemoveFromGrpsRB.TabIndex = 0;
            this.m_RemoveFromGrpsRB.TabStop = true;
            this.m_RemoveFromGrpsRB.Text = "Remove Members From Group";
            this.m_RemoveFromGrpsRB.UseVisualStyleBackColor = false;
            this.m_RemoveFromGrpsRB.CheckedChanged += new System.EventHandler(this.m_RemoveFromGrpsRB_CheckedChanged);
            // 
            // m_AddToGrpsRB
            // 
            this.m_AddToGrpsRB.AutoSize = true;
            this.m_AddToGrpsRB.BackColor = System.Drawing.Color.Transparent;
            this.m_AddToGrpsRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_AddToGrpsRB.Location = new System.Drawing.Point(14, 115);
            this.m_AddToGrpsRB.Name = "m_AddToGrpsRB";
            this.m_AddToGrpsRB.Size = new System.Drawing.Size(158, 17);
            this.m_AddToGrpsRB.TabIndex = 1;
            this.m_AddToGrpsRB.TabStop = true;
            this.m_AddToGrpsRB.Text = "Add Members To Group";
            this.m_AddToGrpsRB.UseVisualStyleBackColor = false;
            this.m_AddToGrpsRB.CheckedChanged += new System.EventHandler(this.m_AddToGrpsRB_CheckedChanged);
            // 
            // m_SetGrpsRB
            // 
            this.m_SetGrpsRB.AutoSize = true;
            this.m_SetGrpsRB.BackColor = System.Drawing.Color.Transparent;
            this.m_SetGrpsRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_SetGrpsRB.Location = new System.Drawing.Point(14, 138);
            this.m_SetGrpsRB.Name = "m_SetGrpsRB";
            this.m_SetGrpsRB.Size = new System.Drawing.Size(155, 17);
            this.m_SetGrpsRB.TabIndex = 2;
            this.m_SetGrpsRB.TabStop = true;
            this.m_SetGrpsRB.Text = "Set Members To Group";
            this.m_SetGrpsRB.UseVisualStyleBackColor = false;
            this.m_SetGrpsRB.CheckedChanged += new System.EventHandler(this.m_SetGrpsRB_CheckedChanged);
            // 
            // m_GrpsTB
            // 
            this.m_GrpsTB.Location = new System.Drawing.Point(14, 340);
            this.m_GrpsTB.Multiline = true;
            this.m_GrpsTB.Name = "m_GrpsTB";
            this.m_GrpsTB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_GrpsTB.Size = new System.Drawing.Size(350, 72);
            this.m_GrpsTB.TabIndex = 4;
            this.m_GrpsTB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_GrpsTB_MouseClick);
            // 
            // m_ObjctsTB
            // 
            this.m_ObjctsTB.Location = new System.Drawing.Point(14, 194);
            this.m_ObjctsTB.Multiline = true;
            this.m_ObjctsTB.Name = "m_ObjctsTB";
            this.m_ObjctsTB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_ObjctsTB.Size = new System.Drawing.Size(350, 105);
            this.m_ObjctsTB.TabIndex = 3;
            this.m_ObjctsTB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_ObjctsTB_MouseClick);
            // 
            // m_StartBtn
            // 
            this.m_StartBtn.Location = new System.Drawing.Point(252, 431);
            this.m_StartBtn.Name = "m_StartBtn";
            this.m_StartBtn.Size = new System.Drawing.Size(87, 23);
            this.m_StartBtn.TabIndex = 10;
            this.m_StartBtn.Text = "Start";
            this.m_StartBtn.UseVisualStyleBackColor = true;
            this.m_StartBtn.Click += new System.EventHandler(this.m_StartBtn_Click);
            // 
            // m_CancelBtn
            // 
            this.m_CancelBtn.Location = new System.Drawing.Point(44, 431);
            this.m_CancelBtn.Name = "m_CancelBtn";
            this.m_CancelBtn.Size = new System.Drawing.Size(87, 23);
            this.m_CancelBtn.TabIndex = 9;
            this.m_CancelBtn.Text = "Exit";
            this.m_CancelBtn.UseVisualStyleBackColor = true;
            this.m_CancelBtn.Click += new System.EventHandler(this.m_CancelBtn_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.statusStrip1.Location = new System.Drawing.Point(0, 465);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(364, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // m_DomainCmbBox
            // 
            this.m_DomainCmbBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DomainCmbBox.FormattingEnabled = true;
            this.m_DomainCmbBox.Location = new System.Drawing.Point(149, 59);
            this.m_DomainCmbBox.Name = "m_DomainCmbBox";
            this.m_DomainCmbBox.Size = new System.Drawing.Size(190, 21);
            this.m_DomainCmbBox.TabIndex = 13;
            // 
            // m_DomainPathLbl
            // 
            this.m_DomainPathLbl.AutoSize = true;
            this.m_DomainPathLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_DomainPathLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DomainPathLbl.ForeColor = System.Drawing.Color.Black;
            this.m_DomainPathLbl.Location = new System.Drawing.Point(40, 62);
            this.m_DomainPathLbl.Name = "m_DomainPathLbl";
            this.m_DomainPathLbl.Size = new System.Drawing.Size(104, 13);
            this.m_DomainPathLbl.TabIndex = 12;
            this.m_DomainPathLbl.Text = "Domain AD Path:";
            // 
            // ManageGroupsMembersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DirectoryGate.Properties.Resources.Qgate;
            this.ClientSize = new System.Drawing.Size(364, 487);
            this.ControlBox = false;
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(this.m_DomainCmbBox);
            this.Controls.Add(this.m_DomainPathLbl);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.m_CancelBtn);
            this.Controls.Add(this.m_StartBtn);
            this.Controls.Add(this.m_GrpsTB);
            this.Controls.Add(this.m_ObjctsTB);
            this.Controls.Add(this.m_SetGrpsRB);
            this.Controls.Add(this.m_AddToGrpsRB);
            this.Controls.Add(this.m_RemoveFromGrpsRB);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageGroupsMembersForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DirectoryGate Manage Groups Members Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageGroupsMembersForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
