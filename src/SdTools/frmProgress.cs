using System.Windows.Forms;

namespace SdTools
{
    /// <summary>
    /// Modal window shown while an export runs. The workers read its DialogResult to stop on
    /// Cancel.
    /// </summary>
    public partial class frmProgress : Form
    {
        public frmProgress()
        {
            InitializeComponent();
        }

        public string Caption
        {
            set { Text = value; }
        }

        public string Note
        {
            set { lblNote.Text = value; }
        }

        /// <summary>
        /// The work ended: fill the bar and close as completed.
        /// </summary>
        public void Completed()
        {
            progress.Value = progress.Maximum;
            DialogResult = DialogResult.OK;
        }
    }
}
