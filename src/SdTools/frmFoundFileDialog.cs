using System;
using System.IO;
using System.Windows.Forms;

namespace SdTools
{
    /// <summary>
    /// Tells that a table was found in the SD file and asks where to save it.
    /// OK saves, Cancel ignores the table.
    /// </summary>
    public partial class frmFoundFileDialog : Form
    {
        private string _fileExtension;

        public frmFoundFileDialog()
        {
            InitializeComponent();
        }

        public string TableName
        {
            set { lblTableNameVal.Text = value; }
        }

        public string PlcName
        {
            set { lblPlcNameVal.Text = value; }
        }

        public uint PlcID
        {
            set { lblPlcIDVal.Text = value.ToString(); }
        }

        public enWizardStyle Style
        {
            set
            {
                switch (value)
                {
                    case enWizardStyle.eWS_LogToSD:
                        lblFound.Text = "A Log was found in the SD Log file.";
                        break;
                    case enWizardStyle.eWS_DTtoSD:
                        lblFound.Text = "A Data Table was found in the SD Data Tables file.";
                        break;
                    case enWizardStyle.eWS_Alarms:
                        lblFound.Text = "An Alarms Log was found in the SD Alarms file.";
                        break;
                }
            }
        }

        public string FileExtension
        {
            set { _fileExtension = value; }
        }

        public string SavePath
        {
            get { return txtSavePath.Text; }
            set { txtSavePath.Text = value; }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog t_Dlg = new SaveFileDialog())
            {
                t_Dlg.Filter = "SD Tools files (*" + _fileExtension + ")|*" + _fileExtension;
                t_Dlg.DefaultExt = _fileExtension;
                // frmFileExistDlg asks about an existing file.
                t_Dlg.OverwritePrompt = false;
                t_Dlg.FileName = Path.GetFileName(txtSavePath.Text);
                t_Dlg.InitialDirectory = Path.GetDirectoryName(txtSavePath.Text);
                if (DialogResult.OK == t_Dlg.ShowDialog(this))
                {
                    txtSavePath.Text = t_Dlg.FileName;
                }
            }
        }
    }
}
