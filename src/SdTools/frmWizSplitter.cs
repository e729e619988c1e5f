using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SdTools
{
    /// <summary>
    /// SD File Convert Wizard: one page per enPageIndex value, moved through in the order
    /// clsGlobals gives for the style chosen on the style page. Finish on a last page closes
    /// with OK and Result is that page's Result.
    /// </summary>
    public partial class frmWizSplitter : Form
    {
        private itfPage[] _pages;
        private enPageIndex _currIndex;
        private VoidOwnerFunc _showHelpFunc;

        public frmWizSplitter()
        {
            InitializeComponent();
            // In enPageIndex order: a page's index is its enPageIndex value.
            _pages = new itfPage[] {
                new wizPageText(enPageIndex.ePI_Welcome),
                new wizPageText(enPageIndex.ePI_Backup),
                new wizPageText(enPageIndex.ePI_Format),
                new wizPageStyle(),
                new wizPageFileSelector(),
                new wizPageLogResolver(this),
                new wizPageFileSelector(),
                new wizPageDTResolver(this),
                new wizPageFileSelector(),
                new wizPageAlarmsResolver(this) };
            _pages[(int)enPageIndex.ePI_LogFileSelector].Style = enWizardStyle.eWS_LogToSD;
            _pages[(int)enPageIndex.ePI_wizPageDTFileSelector].Style = enWizardStyle.eWS_DTtoSD;
            _pages[(int)enPageIndex.ePI_AlarmsFileSelector].Style = enWizardStyle.eWS_Alarms;
            foreach (itfPage t_Page in _pages)
            {
                Control t_Ctrl = (Control)t_Page;
                t_Ctrl.Dock = DockStyle.Fill;
                t_Ctrl.Visible = false;
                pnlPage.Controls.Add(t_Ctrl);
            }
            prvShowPage(enPageIndex.ePI_Welcome);
        }

        #region Properties

        public VoidOwnerFunc ShowHelpFunc
        {
            set { _showHelpFunc = value; }
        }

        public bool IsHelpFileExist
        {
            set { btnHelp.Visible = value; }
        }

        public List<clsSite> Result
        {
            get { return _pages[(int)_currIndex].Result; }
        }

        #endregion Properties

        private enWizardStyle prvStyle
        {
            get { return _pages[(int)enPageIndex.ePI_StyleSelection].Style; }
        }

        private void prvShowPage(enPageIndex pIndex)
        {
            ((Control)_pages[(int)_currIndex]).Visible = false;
            _currIndex = pIndex;
            ((Control)_pages[(int)_currIndex]).Visible = true;
            this.Text = _pages[(int)_currIndex].FormCaption;
            btnBack.Enabled = (enPageIndex.ePI_Welcome != _currIndex);
            btnNext.Text = clsGlobals.IsLastPage(prvStyle, _currIndex) ? "Finish" : "Next >";
        }

        /// <summary>
        /// Leaves the current page for the one clsGlobals gives. A resolver page gets the file
        /// page's TargetPath and FileToProcess before it loads, and loads after it shows.
        /// </summary>
        private void prvMove(bool pNext)
        {
            enPageIndex t_NextIndex = clsGlobals.GetNextPageIndex(prvStyle, _currIndex, pNext);
            if (t_NextIndex == _currIndex)
            {
                return;
            }
            itfPage t_Page = _pages[(int)_currIndex];
            itfPage t_NextPage = _pages[(int)t_NextIndex];
            t_Page.OnUnloadOp();
            if (pNext && clsGlobals.IsLastPage(prvStyle, t_NextIndex))
            {
                t_NextPage.TargetPath = t_Page.TargetPath;
                t_NextPage.FileToProcess = t_Page.FileToProcess;
            }
            prvShowPage(t_NextIndex);
            this.Refresh();
            t_NextPage.OnLoadOp();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (false == _pages[(int)_currIndex].IsValidPage())
            {
                return;
            }
            if (clsGlobals.IsLastPage(prvStyle, _currIndex))
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            prvMove(true);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            prvMove(false);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            if (null != _showHelpFunc)
            {
                _showHelpFunc(this, enHelpFileMapIndex.eHFMI_ConvertWizard);
            }
        }
    }
}
