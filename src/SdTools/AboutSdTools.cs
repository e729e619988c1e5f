using System.Reflection;
using System.Windows.Forms;

namespace SdTools
{
    /// <summary>
    /// Help > About: the program's name and version.
    /// </summary>
    public partial class AboutSdTools : Form
    {
        public AboutSdTools()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
