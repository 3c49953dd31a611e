using System;
using System.Drawing;
using System.Windows.Forms;

namespace DirectoryGate
{
    partial class AboutBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        private Label m_ProductNameLbl;
        private Label m_VersionLbl;
        private Label m_DescriptionLbl;
        private Button m_OKBtn;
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
            this.m_ProductNameLbl = new System.Windows.Forms.Label();
            this.m_VersionLbl = new System.Windows.Forms.Label();
            this.m_DescriptionLbl = new System.Windows.Forms.Label();
            this.m_OKBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_ProductNameLbl
            // 
            this.m_ProductNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ProductNameLbl.Location = new System.Drawing.Point(20, 20);
            this.m_ProductNameLbl.Name = "m_ProductNameLbl";
            this.m_ProductNameLbl.Size = new System.Drawing.Size(330, 20);
            this.m_ProductNameLbl.TabIndex = 0;
            // 
            // m_VersionLbl
            // 
            this.m_VersionLbl.Location = new System.Drawing.Point(20, 50);
            this.m_VersionLbl.Name = "m_VersionLbl";
            this.m_VersionLbl.Size = new System.Drawing.Size(330, 20);
            this.m_VersionLbl.TabIndex = 1;
            // 
            // m_DescriptionLbl
            // 
            this.m_DescriptionLbl.Location = new System.Drawing.Point(20, 80);
            this.m_DescriptionLbl.Name = "m_DescriptionLbl";
            this.m_DescriptionLbl.Size = new System.Drawing.Size(330, 60);
            this.m_DescriptionLbl.TabIndex = 2;
            // 
            // m_OKBtn
            // 
            this.m_OKBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_OKBtn.Location = new System.Drawing.Point(275, 150);
            this.m_OKBtn.Name = "m_OKBtn";
            this.m_OKBtn.Size = new System.Drawing.Size(75, 23);
            this.m_OKBtn.TabIndex = 3;
            this.m_OKBtn.Text = "OK";
            this.m_OKBtn.UseVisualStyleBackColor = true;
            this.m_OKBtn.Click += new System.EventHandler(this.m_OKBtn_Click);
            // 
            // AboutBox
            // 
            this.AcceptButton = this.m_OKBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 190);
            this.Controls.Add(this.m_ProductNameLbl);
            this.Controls.Add(this.m_VersionLbl);
            this.Controls.Add(this.m_DescriptionLbl);
            this.Controls.Add(this.m_OKBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
