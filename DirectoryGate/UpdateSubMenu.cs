using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DirectoryGate
{
    public partial class UpdateSubMenu : Form
    {

        private MainForm m_Parent;
        /// <summary>
        /// Holds the one live submenu; CreateInstance returns it while it is set, so repeated menu
        /// clicks reuse one window instead of stacking copies.
        /// </summary>
        private static UpdateSubMenu m_USM;
        private String m_ProgramGlobalPath;
        /// <summary>
        /// Each flag is true while its child form is shown. While it is true, a click brings that
        /// form forward instead of calling Show again. They are internal, so other classes in the
        /// assembly can clear them.
        /// </summary>
        internal Boolean m_UUFExist;
        internal Boolean m_MngUsrGrpsExist;
        internal Boolean m_MngGrpMmbrsExist;
        internal Boolean m_MAOExist;
        private List<String> m_DomainsList;


        public UpdateSubMenu(MainForm MyParent, List<String> DomLst)
        {
            InitializeComponent();

            this.m_Parent = MyParent;
            this.m_DomainsList = DomLst;
            this.m_ProgramGlobalPath = Application.StartupPath;
            UpdateSubMenu.m_USM = this;
            this.m_UUFExist = false;
            this.m_MngUsrGrpsExist = false;
            this.m_MngGrpMmbrsExist = false;
            this.SetInitPosition();
        }

        /**********************************************************
        * SetInitPosition - This function sets the initial position
        * viewwise for the form. The form will present it self 
        * right to the main form while the x location will be
        * 0.
        **********************************************************/
        private void SetInitPosition()
        {
            // Places the submenu flush against the parent's right edge at the parent's top. For
            // example, a parent at X=100 with width 400 puts this form at X=500.
            Int32 locationX = ((m_Parent.Location.X)
                                + (m_Parent.Size.Width));
            Int32 locationY = m_Parent.Location.Y;

            this.Location = new Point(locationX, locationY);
            // Sets the outer size here, overriding the size that follows from the designer's
            // client size.
            this.Size = new System.Drawing.Size(233, 531);
        }


        /**********************************************************
        * m_UpdateUserBtn_Click - This function handles the click 
        * event for m_UpdateUserBtn button. The function will 
        * present to the user the UpdateUserDetailsForm form. 
        **********************************************************/
        private void m_UpdateUserBtn_Click(object sender, EventArgs e)
        {
            // Passes the static instance as the child's owner; the constructor has already set it
            // to this form.
            UpdateUserDetailsForm bFrm = UpdateUserDetailsForm.CreateInstance(m_USM, m_DomainsList);

            if (bFrm != null)
            {
                if (m_UUFExist == true)
                {
                    bFrm.BringToFront();
                }
                else
                {
                    if (m_UUFExist != true)
                    {
                        m_UUFExist = true;
                        bFrm.Show(this);
                    }
                }
            }
        }


        /**********************************************************
        * m_MngGrpMmbrsBtn_Click - This function handles the click 
        * event for m_MngGrpMmbrsBtn button. The function will 
        * present to the user the ManageGroupsMembersForm form. 
        **********************************************************/
        private void m_MngGrpMmbrsBtn_Click(object sender, EventArgs e)
        {
            ManageGroupsMembersForm bFrm = ManageGroupsMembersForm.CreateInstance(m_USM, m_DomainsList);

            if (bFrm != null)
            {
                if (m_MngGrpMmbrsExist == true)
                {
                    bFrm.BringToFront();
                }
                else
                {
                    if (m_MngGrpMmbrsExist != true)
                    {
                        m_MngGrpMmbrsExist = true;
                        bFrm.Show(this);
                    }
                }
            }
        }


        /**********************************************************
        * m_ExitBtn_Click - This function brings the operator back 
        * to the Main form within the application.
        **********************************************************/
        private void m_ExitBtn_Click(object sender, EventArgs e)
        {
            // The static reference is cleared before Close, so the next CreateInstance builds a
            // new submenu rather than returning a closed one.
            UpdateSubMenu.m_USM = null;
            // Lets the main form open a submenu again.
            m_Parent.m_UFExist = false;
            this.Close();
        }


        /**********************************************************
        * m_ManageAcntCntrlBtn_Click - This function handles the click 
        * event for m_MngAcntCntrlBtn button. The function will 
        * present to the user the ManageAccountOptions form. 
        **********************************************************/
        private void m_MngAcntCntrlBtn_Click(object sender, EventArgs e)
        {
            ManageAccountOptions bFrm = ManageAccountOptions.CreateInstance(m_USM, m_DomainsList);

            if (bFrm != null)
            {
                if (m_MAOExist == true)
                {
                    bFrm.BringToFront();
                }
                else
                {
                    if (m_MAOExist != true)
                    {
                        m_MAOExist = true;
                        bFrm.Show(this);
                    }
                }
            }
        }



        /************************************************************
        * CreateInstance - This function checks whether an object 
        * has been instantiated to take care of the UpdateSubMemuForm 
        * insulation from external instantiations
        ************************************************************/
        public static UpdateSubMenu CreateInstance(MainForm MyParent, List<String> DomLst)
        {
            // A new form is built only when no instance is held; the arguments are ignored while
            // one exists.
            if (UpdateSubMenu.m_USM == null)
            {
                UpdateSubMenu.m_USM = new UpdateSubMenu(MyParent, DomLst);
            }

            return UpdateSubMenu.m_USM;

        }

        private void UpdateSubMenu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Also runs when the form closes by any route other than Exit, so the static reference
            // and the parent's flag are always cleared.
            UpdateSubMenu.m_USM = null;
            m_Parent.m_UFExist = false;
        }
    }
}
