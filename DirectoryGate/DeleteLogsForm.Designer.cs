using System;
using System.Drawing;
using System.Windows.Forms;

namespace DirectoryGate
{
    partial class DeleteLogsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        private Button m_ExitBtn;
        private Button m_Confirm;
        private DateTimePicker m_DateTimePicker;
        private Label m_DateLbl;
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
            this.m_ExitBtn = new System.Windows.Forms.Button();
            this.m_Confirm = new System.Windows.Forms.Button();
            this.m_DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.m_DateLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_ExitBtn
            // 
            this.m_ExitBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ExitBtn.ForeColor = System.Drawing.Color.Black;
            this.m_ExitBtn.Location = new System.Drawing.Point(52, 185);
            this.m_ExitBtn.Name = "m_ExitBtn";
            this.m_ExitBtn.Size = new System.Drawing.Size(75, 23);
            this.m_ExitBtn.TabIndex = 5;
            this.m_ExitBtn.Text = "Exit";
            this.m_ExitBtn.UseVisualStyleBackColor = true;
            this.m_ExitBtn.Click += new System.EventHandler(this.m_ExitBtn_Click);
            // 
            // m_Confirm
            // 
            this.m_Confirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_Confirm.Location = new System.Drawing.Point(242, 185);
            this.m_Confirm.Name = "m_Confirm";
            this.m_Confirm.Size = new System.Drawing.Size(87, 23);
            this.m_Confirm.TabIndex = 4;
            this.m_Confirm.Text = "Delete Logs";
            this.m_Confirm.UseVisualStyleBackColor = true;
            this.m_Confirm.Click += new System.EventHandler(this.m_Confirm_Click);
            // 
            // m_DateTimePicker
            // 
            this.m_DateTimePicker.Location = new System.Drawing.Point(133, 109);
            this.m_DateTimePicker.Name = "m_DateTimePicker";
            this.m_DateTimePicker.Size = new System.Drawing.Size(196, 20);
            this.m_DateTimePicker.TabIndex = 6;
            // 
            // m_DateLbl
            // 
            this.m_DateLbl.AutoSize = true;
            this.m_DateLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_DateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DateLbl.ForeColor = System.Drawing.Color.Black;
            this.m_DateLbl.Location = new System.Drawing.Point(49, 113);
            this.m_DateLbl.Name = "m_DateLbl";
            this.m_DateLbl.Size = new System.Drawing.Size(78, 13);
            this.m_DateLbl.TabIndex = 7;
            this.m_DateLbl.Text = "Select Date:";
            // 
            // DeleteLogsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DirectoryGate.Properties.Resources.SGate;
            this.ClientSize = new System.Drawing.Size(376, 240);
            this.ControlBox = false;
            this.Controls.Add(this.m_DateLbl);
            this.Controls.Add(this.m_DateTimePicker);
            this.Controls.Add(this.m_ExitBtn);
            this.Controls.Add(this.m_Confirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteLogsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DirectoryGate Delete Old Logs Form";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
