/*
 * Lets the user delete .txt log files under Resources\Logs in the startup folder whose last write
 * time is at or before a picked date. The constructor checks the folder first and sets m_Good,
 * which the caller reads to decide whether to show the form at all. After each deletion the same
 * check runs again, so emptying the folder disables the delete button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DirectoryGate
{
    public partial class DeleteLogsForm : Form
    {
        private bool m_IsGood;
        private Form m_Parent;
        private string m_ProgramGlobalPath;

        public bool m_Good
        {
            get { return this.m_IsGood; }
            set { this.m_IsGood = value; }
        }

        public DeleteLogsForm(Form MyParent)
        {
            this.InitializeComponent();
            this.m_Parent = MyParent;
            this.m_ProgramGlobalPath = Application.StartupPath;
            // Runs after InitializeComponent because it may disable m_Confirm, and an empty folder
            // shows error 2003 from here, before the form is ever displayed.
            this.CheckExistLogs();
            this.SetInitPosition();
        }

        /// <summary>
        /// this method analyze if exist previous logs 
        /// </summary>
        private void CheckExistLogs()
        {
            DirectoryInfo di = new DirectoryInfo(this.m_ProgramGlobalPath + @"\Resources\Logs\");
            // Counts every file, not only .txt files, so a folder holding only other files still
            // enables deletion.
            if (di.GetFiles().Length < 1) //there is no files in "Logs" folder
            {
                this.m_Confirm.Enabled = false;
                this.m_Good = false;
                HandleError.ShowError(2003);
                return;
            }
            this.m_Good = true;
        }


        private void SetInitPosition()
        {
            // Places this form flush against the parent's right edge, top aligned: a parent at X
            // 150 with width 254 gives X 404.
            int m_x = this.m_Parent.Location.X + this.m_Parent.Size.Width;
            int m_y = this.m_Parent.Location.Y;
            this.Location = new System.Drawing.Point(m_x, m_y);
            this.Size = new Size(382, 272);
        }

        private void ExecuteProperties(bool PropState)
        {
            this.m_Confirm.Enabled = PropState;
            this.m_ExitBtn.Enabled = PropState;
            this.UseWaitCursor = !PropState;
        }

        private void DeleteOperation()
        {
            //deleting operation
            DateTime DateDelete = this.m_DateTimePicker.Value;
            DirectoryInfo di = new DirectoryInfo(this.m_ProgramGlobalPath + @"\Resources\Logs\");
            FileInfo[] fis = di.GetFiles();
            foreach (FileInfo fi in fis)
            {
                // Both sides carry a time of day, so a file written later on the picked day is
                // kept; only the exact extensions .TXT or .txt match, not mixed case such as .Txt.
                if ((fi.LastWriteTime <= DateDelete) &&
                    ((fi.Extension.CompareTo(".TXT") == 0) || (fi.Extension.CompareTo(".txt") == 0)))
                {
                    // A log that is in use or read-only is kept and noted in the application log;
                    // the others are still deleted.
                    try { fi.Delete(); }
                    catch (Exception ex) { HandleError.InsertErrorToAppErrorList(ex.ToString()); }
                }
            }
        }


        private void m_ExitBtn_Click(object sender, EventArgs e) { this.Close(); }

        private void m_Confirm_Click(object sender, EventArgs e)
        {
            this.ExecuteProperties(false);
            this.DeleteOperation();
            this.ExecuteProperties(true);
            // Runs after ExecuteProperties(true) so it can disable m_Confirm again when no files
            // remain.
            this.CheckExistLogs();
        }



    }
}
