using System;
using System.Drawing;
using System.Windows.Forms;

namespace DirectoryGate
{
    partial class DeleteObjectsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        private Label m_DomainPathLbl;
        private ComboBox m_DomainCmbBox;
        private Label m_ObjctsLbl;
        private TextBox m_ObjctsTB;
        private Button m_StartBtn;
        private Button m_ExitBtn;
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_DomainPathLbl = new System.Windows.Forms.Label();
            this.m_DomainCmbBox = new System.Windows.Forms.ComboBox();
            this.m_ObjctsLbl = new System.Windows.Forms.Label();
            this.m_ObjctsTB = new System.Windows.Forms.TextBox();
            this.m_StartBtn = new System.Windows.Forms.Button();
            this.m_ExitBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_DomainPathLbl
            // 
            this.m_DomainPathLbl.AutoSize = true;
            this.m_DomainPathLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_DomainPathLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DomainPathLbl.Location = new System.Drawing.Point(30, 58);
            this.m_DomainPathLbl.Name = "m_DomainPathLbl";
            this.m_DomainPathLbl.Size = new System.Drawing.Size(100, 13);
            this.m_DomainPathLbl.TabIndex = 0;
            this.m_DomainPathLbl.Text = "Domain:";
            // 
            // m_DomainCmbBox
            // 
            this.m_DomainCmbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_DomainCmbBox.Location = new System.Drawing.Point(140, 55);
            this.m_DomainCmbBox.Name = "m_DomainCmbBox";
            this.m_DomainCmbBox.Size = new System.Drawing.Size(200, 21);
            this.m_DomainCmbBox.TabIndex = 1;
            // 
            // m_ObjctsLbl
            // 
            this.m_ObjctsLbl.AutoSize = true;
            this.m_ObjctsLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_ObjctsLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ObjctsLbl.Location = new System.Drawing.Point(30, 95);
            this.m_ObjctsLbl.Name = "m_ObjctsLbl";
            this.m_ObjctsLbl.Size = new System.Drawing.Size(300, 13);
            this.m_ObjctsLbl.TabIndex = 2;
            this.m_ObjctsLbl.Text = "Account names, separated by ';':";
            // 
            // m_ObjctsTB
            // 
            this.m_ObjctsTB.Multiline = true;
            this.m_ObjctsTB.Location = new System.Drawing.Point(30, 115);
            this.m_ObjctsTB.Name = "m_ObjctsTB";
            this.m_ObjctsTB.Size = new System.Drawing.Size(310, 100);
            this.m_ObjctsTB.TabIndex = 3;
            // 
            // m_StartBtn
            // 
            this.m_StartBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_StartBtn.Location = new System.Drawing.Point(265, 240);
            this.m_StartBtn.Name = "m_StartBtn";
            this.m_StartBtn.Size = new System.Drawing.Size(75, 23);
            this.m_StartBtn.TabIndex = 4;
            this.m_StartBtn.Text = "Start";
            this.m_StartBtn.UseVisualStyleBackColor = true;
            this.m_StartBtn.Click += new System.EventHandler(this.m_StartBtn_Click);
            // 
            // m_ExitBtn
            // 
            this.m_ExitBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ExitBtn.Location = new System.Drawing.Point(30, 240);
            this.m_ExitBtn.Name = "m_ExitBtn";
            this.m_ExitBtn.Size = new System.Drawing.Size(75, 23);
            this.m_ExitBtn.TabIndex = 5;
            this.m_ExitBtn.Text = "Exit";
            this.m_ExitBtn.UseVisualStyleBackColor = true;
            this.m_ExitBtn.Click += new System.EventHandler(this.m_ExitBtn_Click);
            // 
            // DeleteObjectsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DirectoryGate.Properties.Resources.Bridevan;
            this.ClientSize = new System.Drawing.Size(370, 290);
            this.ControlBox = false;
            this.Controls.Add(this.m_DomainPathLbl);
            this.Controls.Add(this.m_DomainCmbBox);
            this.Controls.Add(this.m_ObjctsLbl);
            this.Controls.Add(this.m_ObjctsTB);
            this.Controls.Add(this.m_StartBtn);
            this.Controls.Add(this.m_ExitBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteObjectsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DirectoryGate Delete Objects Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeleteObjectsForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
