using System;
using System.Drawing;
using System.Windows.Forms;

namespace DirectoryGate
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        private StatusStrip statusStrip1;
        private Button m_UpdateFormBtn;
        private Button m_QueryFormBtn;
        private Button m_AboutBtn;
        private Button m_ExitBtn;
        private Button m_GetFieldsBtn;
        private Button m_CleanLogsBtn;
        private Button m_EditDomLstBtn;
        private Button m_DeleteFormBtn;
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.m_UpdateFormBtn = new System.Windows.Forms.Button();
            this.m_QueryFormBtn = new System.Windows.Forms.Button();
            this.m_AboutBtn = new System.Windows.Forms.Button();
            this.m_ExitBtn = new System.Windows.Forms.Button();
            this.m_GetFieldsBtn = new System.Windows.Forms.Button();
            this.m_CleanLogsBtn = new System.Windows.Forms.Button();
            this.m_EditDomLstBtn = new System.Windows.Forms.Button();
            this.m_DeleteFormBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.statusStrip1.Location = new System.Drawing.Point(0, 477);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(248, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // m_UpdateFormBtn
            // 
            this.m_UpdateFormBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_UpdateFormBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_UpdateFormBtn.ForeColor = System.Drawing.Color.Black;
            this.m_UpdateFormBtn.Location = new System.Drawing.Point(12, 269);
            this.m_UpdateFormBtn.Name = "m_UpdateFormBtn";
            this.m_UpdateFormBtn.Size = new System.Drawing.Size(160, 35);
            this.m_UpdateFormBtn.TabIndex = 3;
            this.m_UpdateFormBtn.Text = "Updates Page";
            this.m_UpdateFormBtn.UseVisualStyleBackColor = true;
            this.m_UpdateFormBtn.Click += new System.EventHandler(this.m_UpdateFormBtn_Click);
            // 
            // m_QueryFormBtn
            // 
            this.m_QueryFormBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_QueryFormBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_QueryFormBtn.ForeColor = System.Drawing.Color.Black;
            this.m_QueryFormBtn.Location = new System.Drawing.Point(12, 310);
            this.m_QueryFormBtn.Name = "m_QueryFormBtn";
            this.m_QueryFormBtn.Size = new System.Drawing.Size(160, 35);
            this.m_QueryFormBtn.TabIndex = 4;
            this.m_QueryFormBtn.Text = "Queries Page";
            this.m_QueryFormBtn.UseVisualStyleBackColor = true;
            this.m_QueryFormBtn.Click += new System.EventHandler(this.m_QueryFormBtn_Click);
            // 
            // m_AboutBtn
            // 
            this.m_AboutBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_AboutBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_AboutBtn.ForeColor = System.Drawing.Color.Black;
            this.m_AboutBtn.Location = new System.Drawing.Point(12, 351);
            this.m_AboutBtn.Name = "m_AboutBtn";
            this.m_AboutBtn.Size = new System.Drawing.Size(160, 35);
            this.m_AboutBtn.TabIndex = 5;
            this.m_AboutBtn.Text = "About...";
            this.m_AboutBtn.UseVisualStyleBackColor = true;
            this.m_AboutBtn.Click += new System.EventHandler(this.m_AboutBtn_Click);
            // 
            // m_ExitBtn
            // 
            this.m_ExitBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ExitBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ExitBtn.ForeColor = System.Drawing.Color.Black;
            this.m_ExitBtn.Location = new System.Drawing.Point(11, 392);
            this.m_ExitBtn.Name = "m_ExitBtn";
            this.m_ExitBtn.Size = new System.Drawing.Size(160, 35);
            this.m_ExitBtn.TabIndex = 6;
            this.m_ExitBtn.Text = "Exit";
            this.m_ExitBtn.UseVisualStyleBackColor = true;
            this.m_ExitBtn.Click += new System.EventHandler(this.m_ExitBtn_Click);
            // 
            // m_GetFieldsBtn
            // 
            this.m_GetFieldsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GetFieldsBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_GetFieldsBtn.ForeColor = System.Drawing.Color.Black;
            this.m_GetFieldsBtn.Location = new System.Drawing.Point(12, 187);
            this.m_GetFieldsBtn.Name = "m_GetFieldsBtn";
            this.m_GetFieldsBtn.Size = new System.Drawing.Size(160, 35);
            this.m_GetFieldsBtn.TabIndex = 2;
            this.m_GetFieldsBtn.Text = "AD Fields Retreiver";
            this.m_GetFieldsBtn.UseVisualStyleBackColor = true;
            this.m_GetFieldsBtn.Click += new System.EventHandler(this.m_GetFieldsBtn_Click);
            // 
            // m_CleanLogsBtn
            // 
            this.m_CleanLogsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_CleanLogsBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_CleanLogsBtn.ForeColor = System.Drawing.Color.Black;
            this.m_CleanLogsBtn.Location = new System.Drawing.Point(12, 105);
            this.m_CleanLogsBtn.Name = "m_CleanLogsBtn";
            this.m_CleanLogsBtn.Size = new System.Drawing.Size(160, 35);
            this.m_CleanLogsBtn.TabIndex = 1;
            this.m_CleanLogsBtn.Text = "Clean Old Logs";
            this.m_CleanLogsBtn.UseVisualStyleBackColor = true;
            this.m_CleanLogsBtn.Click += new System.EventHandler(this.m_CleanLogs_Click);
            // 
            // m_EditDomLstBtn
            // 
            this.m_EditDomLstBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_EditDomLstBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_EditDomLstBtn.ForeColor = System.Drawing.Color.Black;
            this.m_EditDomLstBtn.Location = new System.Drawing.Point(12, 146);
            this.m_EditDomLstBtn.Name = "m_EditDomLstBtn";
            this.m_EditDomLstBtn.Size = new System.Drawing.Size(160, 35);
            this.m_EditDomLstBtn.TabIndex = 7;
            this.m_EditDomLstBtn.Text = "Add - Edit Domain List";
            this.m_EditDomLstBtn.UseVisualStyleBackColor = true;
            this.m_EditDomLstBtn.Click += new System.EventHandler(this.m_EditDomLstBtn_Click);
            // 
            // m_DeleteFormBtn
            // 
            this.m_DeleteFormBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_DeleteFormBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DeleteFormBtn.ForeColor = System.Drawing.Color.Black;
            this.m_DeleteFormBtn.Location = new System.Drawing.Point(12, 228);
            this.m_DeleteFormBtn.Name = "m_DeleteFormBtn";
            this.m_DeleteFormBtn.Size = new System.Drawing.Size(160, 35);
            this.m_DeleteFormBtn.TabIndex = 8;
            this.m_DeleteFormBtn.Text = "Delete Page";
            this.m_DeleteFormBtn.UseVisualStyleBackColor = true;
            this.m_DeleteFormBtn.Click += new System.EventHandler(this.m_DeleteFormBtn_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::DirectoryGate.Properties.Resources.MainGate;
            this.ClientSize = new System.Drawing.Size(248, 499);
            this.ControlBox = false;
            this.Controls.Add(this.m_DeleteFormBtn);
            this.Controls.Add(this.m_EditDomLstBtn);
            this.Controls.Add(this.m_CleanLogsBtn);
            this.Controls.Add(this.m_GetFieldsBtn);
            this.Controls.Add(this.m_ExitBtn);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.m_AboutBtn);
            this.Controls.Add(this.m_QueryFormBtn);
            this.Controls.Add(this.m_UpdateFormBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(150, 150);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DirectoryGate Control";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.m_MainForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

      


        #endregion

    }
}
