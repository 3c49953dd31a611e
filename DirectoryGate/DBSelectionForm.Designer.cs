using System;
using System.Drawing;
using System.Windows.Forms;

namespace DirectoryGate
{
    partial class DBSelectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        private Label m_ServerLbl;
        private TextBox m_ServerTB;
        private Label m_DatabaseLbl;
        private TextBox m_DatabaseTB;
        private Label m_UserLbl;
        private TextBox m_UserTB;
        private Label m_PasswordLbl;
        private TextBox m_PasswordTB;
        private Button m_ConnectBtn;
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
            this.m_ServerLbl = new System.Windows.Forms.Label();
            this.m_ServerTB = new System.Windows.Forms.TextBox();
            this.m_DatabaseLbl = new System.Windows.Forms.Label();
            this.m_DatabaseTB = new System.Windows.Forms.TextBox();
            this.m_UserLbl = new System.Windows.Forms.Label();
            this.m_UserTB = new System.Windows.Forms.TextBox();
            this.m_PasswordLbl = new System.Windows.Forms.Label();
            this.m_PasswordTB = new System.Windows.Forms.TextBox();
            this.m_ConnectBtn = new System.Windows.Forms.Button();
            this.m_ExitBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_ServerLbl
            // 
            this.m_ServerLbl.AutoSize = true;
            this.m_ServerLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_ServerLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ServerLbl.Location = new System.Drawing.Point(30, 33);
            this.m_ServerLbl.Name = "m_ServerLbl";
            this.m_ServerLbl.Size = new System.Drawing.Size(80, 13);
            this.m_ServerLbl.TabIndex = 0;
            this.m_ServerLbl.Text = "Server:";
            // 
            // m_ServerTB
            // 
            this.m_ServerTB.Location = new System.Drawing.Point(120, 30);
            this.m_ServerTB.Name = "m_ServerTB";
            this.m_ServerTB.Size = new System.Drawing.Size(200, 20);
            this.m_ServerTB.TabIndex = 1;
            // 
            // m_DatabaseLbl
            // 
            this.m_DatabaseLbl.AutoSize = true;
            this.m_DatabaseLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_DatabaseLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DatabaseLbl.Location = new System.Drawing.Point(30, 68);
            this.m_DatabaseLbl.Name = "m_DatabaseLbl";
            this.m_DatabaseLbl.Size = new System.Drawing.Size(80, 13);
            this.m_DatabaseLbl.TabIndex = 2;
            this.m_DatabaseLbl.Text = "Database:";
            // 
            // m_DatabaseTB
            // 
            this.m_DatabaseTB.Location = new System.Drawing.Point(120, 65);
            this.m_DatabaseTB.Name = "m_DatabaseTB";
            this.m_DatabaseTB.Size = new System.Drawing.Size(200, 20);
            this.m_DatabaseTB.TabIndex = 3;
            this.m_DatabaseTB.Text = "DirectoryGate";
            // 
            // m_UserLbl
            // 
            this.m_UserLbl.AutoSize = true;
            this.m_UserLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_UserLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_UserLbl.Location = new System.Drawing.Point(30, 103);
            this.m_UserLbl.Name = "m_UserLbl";
            this.m_UserLbl.Size = new System.Drawing.Size(80, 13);
            this.m_UserLbl.TabIndex = 4;
            this.m_UserLbl.Text = "User Name:";
            // 
            // m_UserTB
            // 
            this.m_UserTB.Location = new System.Drawing.Point(120, 100);
            this.m_UserTB.Name = "m_UserTB";
            this.m_UserTB.Size = new System.Drawing.Size(200, 20);
            this.m_UserTB.TabIndex = 5;
            // 
            // m_PasswordLbl
            // 
            this.m_PasswordLbl.AutoSize = true;
            this.m_PasswordLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_PasswordLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_PasswordLbl.Location = new System.Drawing.Point(30, 138);
            this.m_PasswordLbl.Name = "m_PasswordLbl";
            this.m_PasswordLbl.Size = new System.Drawing.Size(80, 13);
            this.m_PasswordLbl.TabIndex = 6;
            this.m_PasswordLbl.Text = "Password:";
            // 
            // m_PasswordTB
            // 
            this.m_PasswordTB.Location = new System.Drawing.Point(120, 135);
            this.m_PasswordTB.Name = "m_PasswordTB";
            this.m_PasswordTB.PasswordChar = '*';
            this.m_PasswordTB.Size = new System.Drawing.Size(200, 20);
            this.m_PasswordTB.TabIndex = 7;
            // 
            // m_ConnectBtn
            // 
            this.m_ConnectBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ConnectBtn.Location = new System.Drawing.Point(245, 180);
            this.m_ConnectBtn.Name = "m_ConnectBtn";
            this.m_ConnectBtn.Size = new System.Drawing.Size(75, 23);
            this.m_ConnectBtn.TabIndex = 8;
            this.m_ConnectBtn.Text = "Connect";
            this.m_ConnectBtn.UseVisualStyleBackColor = true;
            this.m_ConnectBtn.Click += new System.EventHandler(this.m_ConnectBtn_Click);
            // 
            // m_ExitBtn
            // 
            this.m_ExitBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ExitBtn.Location = new System.Drawing.Point(30, 180);
            this.m_ExitBtn.Name = "m_ExitBtn";
            this.m_ExitBtn.Size = new System.Drawing.Size(75, 23);
            this.m_ExitBtn.TabIndex = 9;
            this.m_ExitBtn.Text = "Exit";
            this.m_ExitBtn.UseVisualStyleBackColor = true;
            this.m_ExitBtn.Click += new System.EventHandler(this.m_ExitBtn_Click);
            // 
            // DBSelectionForm
            // 
            this.AcceptButton = this.m_ConnectBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DirectoryGate.Properties.Resources.SGate;
            this.ClientSize = new System.Drawing.Size(350, 225);
            this.ControlBox = false;
            this.Controls.Add(this.m_ServerLbl);
            this.Controls.Add(this.m_ServerTB);
            this.Controls.Add(this.m_DatabaseLbl);
            this.Controls.Add(this.m_DatabaseTB);
            this.Controls.Add(this.m_UserLbl);
            this.Controls.Add(this.m_UserTB);
            this.Controls.Add(this.m_PasswordLbl);
            this.Controls.Add(this.m_PasswordTB);
            this.Controls.Add(this.m_ConnectBtn);
            this.Controls.Add(this.m_ExitBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DirectoryGate Database Selection Form";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
