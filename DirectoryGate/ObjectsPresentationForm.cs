using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DirectoryGate
{
    public partial class ObjectsPresentationForm : Form
    {
        /// <summary>
        /// Keeps the caller's list itself, so removals made here are seen by the caller.
        /// </summary>
        private List<String> m_SrcObjLst;
        /// <summary>
        /// A one-element array that serves as the result. Slot 0 is set to true on confirm and
        /// false on cancel.
        /// </summary>
        private Boolean[] m_ConfirmProcess;
        public ObjectsPresentationForm(ref List<String> ObjectsList, ref Boolean[] ConfirmProc)
        {
            InitializeComponent();
            this.m_SrcObjLst = ObjectsList;
            this.m_ConfirmProcess = ConfirmProc;
            InitListBox();
            InitTitle();
        }

        /********************************************************
        * InitListBox - This function initializes the source list 
        * and presents to the user.
        ********************************************************/
        private void InitListBox()
        {
            foreach (String srcObj in m_SrcObjLst)
            {
                m_ObjectsList.Items.Add(srcObj);
            }
        }

        /*******************************************************
        * InitTitle - This function determines title of message
        * based on the number elements found.
        *******************************************************/
        private void InitTitle()
        {
            // Counts the source list, so after removals the heading shows the remaining number.
            m_HeadLbl.Text = m_SrcObjLst.Count.ToString() + " Objects Found...";
        }



        /*******************************************************
        * m_RemoveObjBtn_Click - This function removes the selected
        * items from the list. Then sets the number of elemnts found
        * on the title.
        *******************************************************/
        private void m_RemoveObjBtn_Click(object sender, EventArgs e)
        {
            RemoveFromList();
            InitTitle();
        }


        /*******************************************************
        * m_ExitBtn_Click - This funtion prepares things to close
        * the form, and sets false so no process will take place.
        ******************************************************/
        private void m_ExitBtn_Click(object sender, EventArgs e)
        {
            SetConfirm(false);
        }


        /******************************************************
        * m_ConfirmLstBtn_Click - This function sets this form to
        * be closed and sets updated objects to be sent to process
        ******************************************************/
        private void m_ConfirmLstBtn_Click(object sender, EventArgs e)
        {
            SetConfirm(true);
        }

        /*****************************************************
        * SetConfirm - This function sets this form to be closed
        *****************************************************/
        private void SetConfirm(Boolean StartProcess)
        {
            m_ConfirmProcess[0] = StartProcess;
            this.Close();
        }


        /***************************************************
        * RemoveFromList - This function removes the selected
        * items from the source objects list.
        ***************************************************/
        private void RemoveFromList()
        {
            // Removes one selected entry per pass. SelectedIndex drops to -1 once no selection
            // remains, which ends the loop.
            while (m_ObjectsList.SelectedIndex > -1)
            {
                // The list box is sorted, so its order differs from the source list. Removal
                // therefore goes by value, and List.Remove drops only the first equal string.
                this.m_SrcObjLst.Remove(m_ObjectsList.SelectedItem.ToString());
                m_ObjectsList.Items.Remove(m_ObjectsList.SelectedItem);
            }
        }
    }
}
