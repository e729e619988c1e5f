using System.Collections.Generic;
using System.Windows.Forms;

namespace SdTools
{
    /// <summary>
    /// Chooses the kind of SD file to convert; valid only once a kind is chosen.
    /// </summary>
    public partial class wizPageStyle : UserControl, itfPage
    {
        public wizPageStyle()
        {
            InitializeComponent();
        }

        #region itfPage _Members

        public bool IsValidPage()
        {
            return enWizardStyle.eWS_Undefined != Style;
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

        /// <summary>
        /// eWS_Undefined until a file kind is chosen.
        /// </summary>
        public enWizardStyle Style
        {
            get
            {
                enWizardStyle t_Style = enWizardStyle.eWS_Undefined;
                if (rbLogFile.Checked)
                {
                    t_Style = enWizardStyle.eWS_LogToSD;
                }
                else if (rbDTFile.Checked)
                {
                    t_Style = enWizardStyle.eWS_DTtoSD;
                }
                else if (rbAlarmsFile.Checked)
                {
                    t_Style = enWizardStyle.eWS_Alarms;
                }
                return t_Style;
            }
            set { }
        }

        public void Reset()
        {
        }

        #endregion itfPage _Members
    }
}
