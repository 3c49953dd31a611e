/*
 * Lets the user pick which directory property names of one domain to use, and writes the picks
 * back into the caller's StringCollection. The constructor builds the controls and keeps the
 * domain path and the caller's collection. It then loads every property name from the database and
 * places each name in either the unselected (left) or the selected (right) list. The buttons
 * shuttle items between the two lists through the two move helpers. Done replaces the shared
 * collection's contents with the right list and closes the form.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using ActiveDirectoryDO;
using DirectoryGate.Properties;

namespace DirectoryGate
{
     public class FieldsSelectionForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button m_ClearBtn;
        private System.Windows.Forms.Button m_DoneBtn;
        private System.Windows.Forms.PictureBox m_TitlePictureBox;
        private Button m_SelectAllBtn;
        private StatusStrip statusStrip1;
        private ListBox m_UnSelectedPropertiesLB;
        private ListBox m_SelectedPropertiesLB;
        private Button m_RemoveItemBtn;
        private Button m_AddItemBtn;
        private string m_ProgramGlobalPath;
        /// <summary>
        /// Domain path passed to the database query that supplies the property names.
        /// </summary>
        private string m_ADDomainPath;
        /// <summary>
        /// The caller's own collection: its contents seed the right list, and Done overwrites them.
        /// </summary>
        private StringCollection m_SelectedElementsList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both list boxes are Sorted and allow multi-selection, so moved items land in
        /// alphabetical position, and Done reads names out in that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ClearBtn = new System.Windows.Forms.Button();
            this.m_DoneBtn = new System.Windows.Forms.Button();
            this.m_TitlePictureBox = new System.Windows.Forms.PictureBox();
            this.m_SelectAllBtn = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.m_UnSelectedPropertiesLB = new System.Windows.Forms.ListBox();
            this.m_SelectedPropertiesLB = new System.Windows.Forms.ListBox();
            this.m_RemoveItemBtn = new System.Windows.Forms.Button();
            this.m_AddItemBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_TitlePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ClearBtn
            // 
            this.m_ClearBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_ClearBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_ClearBtn.ForeColor = System.Drawing.Color.Black;
            this.m_ClearBtn.Location = new System.Drawing.Point(298, 252);
            this.m_ClearBtn.Name = "m_ClearBtn";
            this.m_ClearBtn.Size = new System.Drawing.Size(81, 23);
            this.m_ClearBtn.TabIndex = 3;
            this.m_ClearBtn.Text = "Remove All";
            this.m_ClearBtn.UseVisualStyleBackColor = true;
            this.m_ClearBtn.Click += new System.EventHandler(this.m_ClearBtn_Click);
            // 
            // m_DoneBtn
            // 
            this.m_DoneBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_DoneBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_DoneBtn.ForeColor = System.Drawing.Color.Black;
            this.m_DoneBtn.Location = new System.Drawing.Point(298, 385);
            this.m_DoneBtn.Name = "m_DoneBtn";
            this.m_DoneBtn.Size = new System.Drawing.Size(81, 23);
            this.m_DoneBtn.TabIndex = 5;
            this.m_DoneBtn.Text = "Done";
            this.m_DoneBtn.UseVisualStyleBackColor = true;
            this.m_DoneBtn.Click += new System.EventHandler(this.m_DoneBtn_Click);
            // 
            // m_TitlePictureBox
            // 
            this.m_TitlePictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TitlePictureBox.ErrorImage = null;
            this.m_TitlePictureBox.Image = global::DirectoryGate.Properties.Resources.TopGate;
            this.m_TitlePictureBox.Location = new System.Drawing.Point(0, 0);
            this.m_TitlePictureBox.Name = "m_TitlePictureBox";
            this.m_TitlePictureBox.Size = new System.Drawing.Size(673, 50);
            this.m_TitlePictureBox.TabIndex = 67;
            this.m_TitlePictureBox.TabStop = false;
            // 
            // m_SelectAllBtn
            // 
            this.m_SelectAllBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_SelectAllBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_SelectAllBtn.ForeColor = System.Drawing.Color.Black;
            this.m_SelectAllBtn.Location = new System.Drawing.Point(298, 318);
            this.m_SelectAllBtn.Name = "m_SelectAllBtn";
            this.m_SelectAllBtn.Size = new System.Drawing.Size(81, 23);
            this.m_SelectAllBtn.TabIndex = 4;
            this.m_SelectAllBtn.Text = "Select All";
            this.m_SelectAllBtn.UseVisualStyleBackColor = true;
            this.m_SelectAllBtn.Click += new System.EventHandler(this.m_SelectAllBtn_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 480);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(673, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 68;
            // 
            // m_UnSelectedPropertiesLB
            // 
            this.m_UnSelectedPropertiesLB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_UnSelectedPropertiesLB.FormattingEnabled = true;
            this.m_UnSelectedPropertiesLB.ItemHeight = 16;
            this.m_UnSelectedPropertiesLB.Location = new System.Drawing.Point(26, 89);
            this.m_UnSelectedPropertiesLB.Name = "m_UnSelectedPropertiesLB";
            this.m_UnSelectedPropertiesLB.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_UnSelectedPropertiesLB.Size = new System.Drawing.Size(245, 340);
            this.m_UnSelectedPropertiesLB.Sorted = true;
            this.m_UnSelectedPropertiesLB.TabIndex = 0;
            this.m_UnSelectedPropertiesLB.TabStop = false;
            // 
            // m_SelectedPropertiesLB
            // 
            this.m_SelectedPropertiesLB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_SelectedPropertiesLB.FormattingEnabled = true;
            this.m_SelectedPropertiesLB.ItemHeight = 16;
            this.m_SelectedPropertiesLB.Location = new System.Drawing.Point(406, 89);
            this.m_SelectedPropertiesLB.Name = "m_SelectedPropertiesLB";
            this.m_SelectedPropertiesLB.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_SelectedPropertiesLB.Size = new System.Drawing.Size(245, 340);
            this.m_SelectedPropertiesLB.Sorted = true;
            this.m_SelectedPropertiesLB.TabIndex = 0;
            this.m_SelectedPropertiesLB.TabStop = false;
            // 
            // m_RemoveItemBtn
            // 
            this.m_RemoveItemBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_RemoveItemBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_RemoveItemBtn.ForeColor = System.Drawing.Color.Black;
            this.m_RemoveItemBtn.Location = new System.Drawing.Point(298, 186);
            this.m_RemoveItemBtn.Name = "m_RemoveItemBtn";
            this.m_RemoveItemBtn.Size = new System.Drawing.Size(81, 23);
            this.m_RemoveItemBtn.TabIndex = 2;
            this.m_RemoveItemBtn.Text = "<- Remove";
            this.m_RemoveItemBtn.UseVisualStyleBackColor = true;
            this.m_RemoveItemBtn.Click += new System.EventHandler(this.m_RemoveItemBtn_Click);
            // 
            // m_AddItemBtn
            // 
            this.m_AddItemBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_AddItemBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.m_AddItemBtn.ForeColor = System.Drawing.Color.Black;
            this.m_AddItemBtn.Location = new System.Drawing.Point(298, 123);
            this.m_AddItemBtn.Name = "m_AddItemBtn";
            this.m_AddItemBtn.Size = new System.Drawing.Size(81, 23);
            this.m_AddItemBtn.TabIndex = 1;
            this.m_AddItemBtn.Text = "Add ->";
            this.m_AddItemBtn.UseVisualStyleBackColor = true;
            this.m_AddItemBtn.Click += new System.EventHandler(this.m_AddItemBtn_Click);
            // 
            // FieldsSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::DirectoryGate.Properties.Resources.FiGate;
            this.ClientSize = new System.Drawing.Size(673, 502);
            this.ControlBox = false;
            this.Controls.Add(this.m_AddItemBtn);
            this.Controls.Add(this.m_RemoveItemBtn);
            this.Controls.Add(this.m_SelectedPropertiesLB);
            this.Controls.Add(this.m_UnSelectedPropertiesLB);
            this.Controls.Add(this.m_SelectAllBtn);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.m_TitlePictureBox);
            this.Controls.Add(this.m_ClearBtn);
            this.Controls.Add(this.m_DoneBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FieldsSelectionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fields Selection Form";
            ((System.ComponentModel.ISupportInitialize)(this.m_TitlePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;

        public FieldsSelectionForm(ref StringCollection SelectedItemsLst, string DomPath)
        {
            InitializeComponent();
            m_ADDomainPath = DomPath;
            // The caller's collection is kept, not copied, so Done's clear-and-refill is what
            // hands the result back.
            m_SelectedElementsList = SelectedItemsLst;

            m_ProgramGlobalPath = Application.StartupPath;
            // Must run after InitializeComponent, because it fills list boxes that method creates.
            InitPropertiesList();
            
        }

        /// <summary>
        /// Reads the PropertyName column of every row, sorts the names, and puts each into exactly
        /// one list. Example: database names sn, cn, mail with prior selection {mail, title} give
        /// right: mail; left: cn, sn.
        /// </summary>
        private void InitPropertiesList()
        {
            bool PropertyIsSelected = false;
            List<string> PropertiesList = new List<string>();

            SqlDataReader PropReader = DirectoryGateDO.GetAllPropertiesFromDB(m_ADDomainPath);
            while (PropReader.Read())
            {
                PropertiesList.Add(PropReader["PropertyName"].ToString());
            }
            PropReader.Close();
            if (PropertiesList.Count > 0)
            {
                PropertiesList.Sort();
                foreach (string PropName in PropertiesList)
                {
                    // With an empty prior selection every name goes to the left list.
                    if (m_SelectedElementsList.Count > 0)
                    {
                        // Only names present both in the database and in the prior selection go on
                        // the right; prior names missing from the database are dropped when Done
                        // rebuilds the list.
                        if (m_SelectedElementsList.Contains(PropName))
                        {
                            m_SelectedPropertiesLB.Items.Add(PropName);
                            PropertyIsSelected = true;
                        }
                    }
                    if (!PropertyIsSelected)
                        m_UnSelectedPropertiesLB.Items.Add(PropName);

                    // Reset for each property, or every property after the first selected one
                    // would be kept out of the unselected list.
                    PropertyIsSelected = false;
                }
            }
            else
            {
                // With no properties for the domain, both lists stay empty and only the error is
                // shown.
                HandleError.ShowError(2002);
            }
        }

        /// <summary>
        /// Moves one item object from left to right; the target list's sorting places it.
        /// </summary>
        private void MoveToSelectedListBox(object Item)
        {
            m_SelectedPropertiesLB.Items.Add(Item);
            m_UnSelectedPropertiesLB.Items.Remove(Item);
        }
        /// <summary>
        /// Mirror of the helper above, moving an item from right to left.
        /// </summary>
        private void MoveToUnSelectedListBox(object Item)
        {
            m_UnSelectedPropertiesLB.Items.Add(Item);
            m_SelectedPropertiesLB.Items.Remove(Item);
        }

        private void m_DoneBtn_Click(object sender, EventArgs e)
        {
            // Clear first so removed items vanish; with nothing selected the caller gets an empty
            // collection.
            m_SelectedElementsList.Clear();
            if (m_SelectedPropertiesLB.Items.Count > 0)
            {
                // Copies names in list order, which is alphabetical because the list box is
                // sorted.
                for (int i = 0; i < m_SelectedPropertiesLB.Items.Count; i++)
                    m_SelectedElementsList.Add(m_SelectedPropertiesLB.Items[i].ToString());
            }
            Close();
        }

        private void m_ClearBtn_Click(object sender, EventArgs e)
        {
            // Always take index 0, because each move removes the item and shifts the rest down.
            while (m_SelectedPropertiesLB.Items.Count > 0)
            {
                MoveToUnSelectedListBox(m_SelectedPropertiesLB.Items[0]);
            }
        }

        private void m_AddItemBtn_Click(object sender, EventArgs e)
        {
            // Each pass moves one selected item, and removing it from this list drops it from the
            // selection, so the loop ends once every multi-selected item has moved.
            while (m_UnSelectedPropertiesLB.SelectedIndex > -1)
            {
                MoveToSelectedListBox(m_UnSelectedPropertiesLB.SelectedItem);
            }
        }

        private void m_RemoveItemBtn_Click(object sender, EventArgs e)
        {
            // Same as Add: removal clears the item's selection, so the loop stops when nothing
            // stays selected.
            while (m_SelectedPropertiesLB.SelectedIndex > -1)
            {
                MoveToUnSelectedListBox(m_SelectedPropertiesLB.SelectedItem);
            }
        }

        /// <summary>
        /// Uses index 0 on each pass for the same reason as Remove All, since every move shifts the
        /// remaining items down.
        /// </summary>
        private void m_SelectAllBtn_Click(object sender, EventArgs e)
        {
            while (m_UnSelectedPropertiesLB.Items.Count > 0)
            {
                MoveToSelectedListBox(m_UnSelectedPropertiesLB.Items[0]);
            }
        }
    }
}
