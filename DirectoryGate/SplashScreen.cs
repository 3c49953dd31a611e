/*
 * Shows a borderless splash window built entirely by InitializeComponent.
 */
using System.Windows.Forms;
using DirectoryGate.Properties;

namespace DirectoryGate
{
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
        }
    }
}
