using System.Drawing;
using System.Windows.Forms;


namespace DirectoryGate
{
    partial class NewDomainForm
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
            this.m_Confirm = new System.Windows.Forms.Button();
            this.m_DomainPathTB = new System.Windows.Forms.TextBox();
            this.m_DomainPathLbl = new System.Windows.Forms.Label();
            this.m_ExitBtn = new System.Windows.Forms.Button();
            this.m_DefDomCB = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // m_Confirm
            // 
            this.m_Confirm.Location = new System.Drawing.Point(253, 190);
            this.m_Confirm.Name = "m_Confirm";
            this.m_Confirm.Size = new System.Drawing.Size(87, 23);
            this.m_Confirm.TabIndex = 2;
            this.m_Confirm.Text = "Add Domain";
            this.m_Confirm.UseVisualStyleBackColor = true;
            this.m_Confirm.Click += new System.EventHandler(this.m_Confirm_Click);
            // 
            // m_DomainPathTB
            // 
            this.m_DomainPathTB.Location = new System.Drawing.Point(169, 98);
            this.m_DomainPathTB.Name = "m_DomainPathTB";
            this.m_DomainPathTB.Size = new System.Drawing.Size(171, 20);
            this.m_DomainPathTB.TabIndex = 1;
            // 
            // m_DomainPathLbl
            // 
            this.m_DomainPathLbl.AutoSize = true;
            this.m_DomainPathLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_DomainPathLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DomainPathLbl.ForeColor = System.Drawing.Color.Black;
            this.m_DomainPathLbl.Location = new System.Drawing.Point(30, 101);
            this.m_DomainPathLbl.Name = "m_DomainPathLbl";
            this.m_DomainPathLbl.Size = new System.Drawing.Size(133, 13);
            this.m_DomainPathLbl.TabIndex = 4;
            this.m_DomainPathLbl.Text = "New AD Domain Path:";
            // 
            // m_ExitBtn
            // 
            this.m_ExitBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ExitBtn.ForeColor = System.Drawing.Color.Black;
            this.m_ExitBtn.Location = new System.Drawing.Point(33, 190);
            this.m_ExitBtn.Name = "m_ExitBtn";
            this.m_ExitBtn.Size = new System.Drawing.Size(75, 23);
            this.m_ExitBtn.TabIndex = 3;
            this.m_ExitBtn.Text = "Exit";
            this.m_ExitBtn.UseVisualStyleBackColor = true;
            this.m_ExitBtn.Click += new System.EventHandler(this.m_ExitBtn_Click);
            // 
            // m_DefDomCB
            // 
            this.m_DefDomCB.AutoSize = true;
            this.m_DefDomCB.BackColor = System.Drawing.Color.Transparent;
            this.m_DefDomCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.m_DefDomCB.Location = new System.Drawing.Point(33, 155);
            this.m_DefDomCB.Name = "m_DefDomCB";
            this.m_DefDomCB.Size = new System.Drawing.Size(113, 17);
            this.m_DefDomCB.TabIndex = 5;
            this.m_DefDomCB.Text = "Default Domain";
            this.m_DefDomCB.UseVisualStyleBackColor = false;
            // 
            // NewDomainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DirectoryGate.Properties.Resources.SGate;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(376, 240);
            this.ControlBox = false;
            this.Controls.Add(this.m_DefDomCB);
            this.Controls.Add(this.m_ExitBtn);
            this.Controls.Add(this.m_DomainPathLbl);
            this.Controls.Add(this.m_DomainPathTB);
            this.Controls.Add(this.m_Confirm);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewDomainForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Directory Gate New Domain";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button m_Confirm;
        private TextBox m_DomainPathTB;
        private Label m_DomainPathLbl;
        private Button m_ExitBtn;
        private CheckBox m_DefDomCB;
    }
}
