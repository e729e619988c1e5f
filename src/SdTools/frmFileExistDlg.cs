using System;
using System.IO;
using System.Windows.Forms;

namespace SdTools
{
    /// <summary>
    /// The chosen file exists: append to it or overwrite it. Overwrite deletes the file on OK,
    /// since the write session keeps what a file holds.
    /// </summary>
    public partial class frmFileExistDlg : Form
    {
        private string _path;
        private Error _errorInst;

        public frmFileExistDlg()
        {
            InitializeComponent();
        }

        public string Path
        {
            set
            {
                _path = value;
                lblPath.Text = value;
            }
        }

        public bool Append
        {
            get { return rbAppend.Checked; }
        }

        public bool OnError
        {
            get { return null != _errorInst; }
        }

        public Error ErrorInst
        {
            get { return _errorInst; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _errorInst = null;
            if (rbOverwrite.Checked)
            {
                try
                {
                    File.Delete(_path);
                }
                catch (Exception t_E)
                {
                    _errorInst = new Error(enErrorType.eET_Skip, t_E);
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
