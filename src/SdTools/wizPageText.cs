using System.Collections.Generic;
using System.Windows.Forms;

namespace SdTools
{
    /// <summary>
    /// Text-only page for Welcome, Backup and Format; always valid.
    /// </summary>
    public partial class wizPageText : UserControl, itfPage
    {
        public wizPageText(enPageIndex pPage)
        {
            InitializeComponent();
            switch (pPage)
            {
                case enPageIndex.ePI_Welcome:
                    lblTitle.Text = "Welcome";
                    lblText.Text = "This wizard converts a Log, Data Tables or Alarms file from the PLC's SD card "
                        + "into SD Tools files (*" + Splitter.FileExtension + "), one for each table found in it. "
                        + "SD Tools then shows the converted files, exports them and prints them."
                        + "\n\nClick Next to continue.";
                    break;
                case enPageIndex.ePI_Backup:
                    lblTitle.Text = "Backup";
                    lblText.Text = "Before converting, copy the files of the SD card to this computer "
                        + "and keep them there as a backup."
                        + "\n\nClick Next to continue.";
                    break;
                case enPageIndex.ePI_Format:
                    lblTitle.Text = "Format the SD Card";
                    lblText.Text = "After converting, the SD card can be formatted with "
                        + "Tools > SD Card Formatter."
                        + "\n\nClick Next to select the file type.";
                    break;
            }
        }

        #region itfPage _Members

        public bool IsValidPage()
        {
            return true;
        }

        public string TargetPath
        {
            get { return null; }
            set { }
        }

        public string FileToProcess
        {
            get { return null; }
            set { }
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
        { get { return "Evteria SD Convert Wizard"; } }

        public enWizardStyle Style
        {
            get { return enWizardStyle.eWS_Undefined; }
            set { }
        }

        public void Reset()
        {
        }

        #endregion itfPage _Members
    }
}
