namespace DirectoryGate
{
    partial class SplashScreen
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox m_SplashPicture;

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
            this.m_SplashPicture = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_SplashPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_SplashPicture
            // 
            this.m_SplashPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplashPicture.ErrorImage = null;
            this.m_SplashPicture.Image = global::DirectoryGate.Properties.Resources.logo;
            this.m_SplashPicture.Location = new System.Drawing.Point(0, 0);
            this.m_SplashPicture.Name = "m_SplashPicture";
            this.m_SplashPicture.Size = new System.Drawing.Size(423, 183);
            this.m_SplashPicture.TabIndex = 0;
            this.m_SplashPicture.TabStop = false;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 183);
            this.ControlBox = false;
            this.Controls.Add(this.m_SplashPicture);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            ((System.ComponentModel.ISupportInitialize)(this.m_SplashPicture)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
