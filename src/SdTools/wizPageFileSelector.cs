using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SdTools
{
    /// <summary>
    /// Selects the SD file to convert and the folder for the converted files. One class serves
    /// the Log, Data Tables and Alarms styles; the wizard sets its Style.
    /// </summary>
    public partial class wizPageFileSelector : UserControl, itfPage
    {
        private enWizardStyle _style;
        private string _fileKind;

        public wizPageFileSelector()
        {
            InitializeComponent();
        }

        #region itfPage _Members

        /// <summary>
        /// Valid when the file and the folder both exist; otherwise a message tells which is
        /// missing.
        /// </summary>
        public bool IsValidPage()
        {
            string t_Msg = "";
            if (false == File.Exists(txtFileToProcess.Text))
            {
                t_Msg += "The " + _fileKind + " to convert does not exist: '" + txtFileToProcess.Text + "'." + '\n';
            }
            if (false == Directory.Exists(txtTargetPath.Text))
            {
                t_Msg += "The folder for the converted files does not exist: '" + txtTargetPath.Text + "'." + '\n';
            }
            if (t_Msg.Length > 0)
            {
                MessageBox.Show(this, t_Msg, FormCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        public string TargetPath
        {
            get { return txtTargetPath.Text; }
            set { txtTargetPath.Text = value; }
        }

        public string FileToProcess
        {
            get { return txtFileToProcess.Text; }
            set { txtFileToProcess.Text = value; }
        }

        public void OnLoadOp()
        {
        }

        public void OnUnloadOp()
        {
        }

        public List<clsSite> Result
        {
            get { return null; }
        }

        public string FormCaption
        { get { return "Evteria Convert SD " + _fileKind + " Wizard"; } }

        public enWizardStyle Style
        {
            get { return _style; }
            set
            {
                _style = value;
                switch (_style)
                {
                    case enWizardStyle.eWS_LogToSD:
                        _fileKind = "Log file";
                        break;
                    case enWizardStyle.eWS_DTtoSD:
                        _fileKind = "Data Tables file";
                        break;
                    case enWizardStyle.eWS_Alarms:
                        _fileKind = "Alarms file";
                        break;
                }
                lblFileToProcess.Text = "SD " + _fileKind + " to convert:";
            }
        }

        public void Reset()
        {
        }

        #endregion itfPage _Members

        private void btnBrowseFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog t_Dlg = new OpenFileDialog())
            {
                t_Dlg.Title = "Select the SD " + _fileKind;
                t_Dlg.Filter = "All files (*.*)|*.*";
                t_Dlg.FileName = txtFileToProcess.Text;
                if (DialogResult.OK == t_Dlg.ShowDialog(this))
                {
                    txtFileToProcess.Text = t_Dlg.FileName;
                }
            }
        }

        private void btnBrowseTarget_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog t_Dlg = new FolderBrowserDialog())
            {
                t_Dlg.Description = "Select the folder for the converted files";
                t_Dlg.SelectedPath = txtTargetPath.Text;
                if (DialogResult.OK == t_Dlg.ShowDialog(this))
                {
                    txtTargetPath.Text = t_Dlg.SelectedPath;
                }
            }
        }
    }
}
