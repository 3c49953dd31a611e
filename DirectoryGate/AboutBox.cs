/*
 * Builds a fixed-size About dialog whose texts are all filled in the constructor from the
 * executing assembly's title, version and description attributes; the OK button, also the form's
 * accept button, closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DirectoryGate
{
    public partial class AboutBox : Form
    {
        private Form m_Parent;

        /// <summary>
        /// Shows the program's name, version and description, read from its assembly attributes.
        /// </summary>
        public AboutBox(Form MyParent)
        {
            this.InitializeComponent();
            this.m_Parent = MyParent;
            Assembly m_Assembly = Assembly.GetExecutingAssembly();
            // If the assembly has no title attribute, the lookup yields null and reading Title
            // throws, so the dialog cannot be built; the description lookup below behaves the same
            // way.
            string m_Title = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(m_Assembly, typeof(AssemblyTitleAttribute))).Title;
            this.Text = "About " + m_Title;
            this.m_ProductNameLbl.Text = m_Title;
            this.m_VersionLbl.Text = "Version " + m_Assembly.GetName().Version.ToString();
            this.m_DescriptionLbl.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(m_Assembly, typeof(AssemblyDescriptionAttribute))).Description;
        }

        private void m_OKBtn_Click(object sender, EventArgs e) { this.Close(); }
    }
}
