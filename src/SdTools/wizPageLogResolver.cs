/*
 * Runs a Splitter over one log file while showing its progress, lists each file it produces in a
 * checked list, and then groups the checked files into sites. The constructor wires the Splitter's
 * progress, add-file and error callbacks. Setting FileToProcess gives the Splitter its input and
 * sets up the progress bar. OnLoadOp then runs the conversion through prvResolveFile, and Result
 * is read afterwards. The _errorRised flag is shared between the error callback and OnLoadOp, and
 * it stops any later conversion once an abort error has arrived.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SdTools
{
    public partial class wizPageLogResolver : UserControl, itfPage
    {
        #region class ListItem fr Tag

        /// <summary>
        /// Pairs an output file path with its Table, and ToString makes the path the text shown in
        /// the checked list.
        /// </summary>
        class CheckListItem
        {
            private string _filePath;
            private Table _tag;

            public CheckListItem(string pFilePath, Table pTag)
            {
                _filePath = pFilePath;
                _tag = pTag;
            }

            public Table Tag
            {
                get { return _tag; }
                set { _tag = value; }
            }

            public override string ToString()
            {
                return _filePath;
            }

            /// <summary>
            /// Equality is by file path alone, and both sides are cast to Object so the null checks
            /// do not call back into this operator.
            /// </summary>
            public static bool operator ==(CheckListItem i1, CheckListItem i2)
            {
                Object ref1 = i1;
                Object ref2 = i2;
                if (ref1 == null && ref2 == null)
                {
                    return true;
                }

                if (ref1 == null || ref2 == null)
                {
                    return false;
                }

                if (i1._filePath == i2._filePath)
                {
                    return true;
                }

                return false;
            }

            public static bool operator !=(CheckListItem i1, CheckListItem i2)
            {
                return !(i1 == i2);
            }

            public override bool Equals(Object obj)
            {
                if (obj == null)
                {
                    return false;
                }
                CheckListItem c = obj as CheckListItem;
                if ((CheckListItem)null == c)
                {
                    return false;
                }
                return (c._filePath == _filePath);
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

        }

        #endregion class ListItem fr Tag

        /// <summary>
        /// The owner form goes to the Splitter, and OnLoadOp turns it off and on again through
        /// EnableOwner.
        /// </summary>
        public wizPageLogResolver(Form pOwner)
        {
            InitializeComponent();
            _splitter = new Splitter();
            _splitter.OnIncreaseProgressBar += new SdTools.Splitter.IncreaseProgressBar(Spliter_OnIncreaseProgressBar);
            _splitter.OnAddFile += new SdTools.Splitter.AddFileEvent(Splitter_OnAddFile);
            _splitter.RaiseErrorFunc = new RaiseError(RaiseErrorCallBack);
            _splitter.OwnerForm = pOwner;
            lblNextNote.Text = "";
            _prevProgressBarValue = 0;
        }

        private Splitter _splitter;
        /// <summary>
        /// Set only by an abort error and never cleared here, so every later OnLoadOp clears the
        /// list and returns without converting.
        /// </summary>
        private bool _errorRised;
        /// <summary>
        /// The last whole percentage at which the UI was pumped, which keeps DoEvents calls down to
        /// one per percent step.
        /// </summary>
        private int _prevProgressBarValue;

        #region itfPage _Members

        public string TargetPath
        {
            get { return _splitter.TargetPath; }
            set { _splitter.TargetPath = value; }
        }

        public virtual enWizardStyle Style
        {
            get
            {
                return enWizardStyle.eWS_LogToSD;
            }
            set
            {
            }
        }

        public void Reset()
        {
        }


        /// <summary>
        /// The getter always returns null. The setter also lets the Splitter prepare the progress
        /// bar, which it receives by ref.
        /// </summary>
        public string FileToProcess
        {
            get { return null; }
            set
            {
                _splitter.FileToProcess = value;
                _splitter.InitProgressBar(ref this.prgBar);
            }
        }


        #endregion itfPage _Members

        /// <summary>
        /// Abort errors stop the Splitter and set the flag, but every error, aborting or not, is
        /// shown in a message box.
        /// </summary>
        private void RaiseErrorCallBack( Error err)
        {
            if (err.ErrorType == enErrorType.eET_Abort)
            {
                  _splitter.Abort = true;
                 _errorRised = true;
            }
            MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        #region UserControl _Members

        public bool IsValidPage()
        {
            return true;
        }

        public void OnUnloadOp()
        {
        }

        /// <summary>
        /// The list is cleared first so a repeated load never shows stale entries, even when a
        /// previous abort skips the conversion.
        /// </summary>
        public void OnLoadOp()
        {
            clbFilesToOpen.Items.Clear();
            
            if (_errorRised)
            {
                return;
            }
            // The owner form stays disabled for the whole synchronous conversion and is enabled
            // again at the end.
            _splitter.EnableOwner = false;
            clsSdObjUtil sdObjUtil = new clsSdObjUtil();
            _splitter.SdObjUtility = sdObjUtil;
            prvResolveFile(_splitter);
            string strToView = "Click Finish to exit";
            if (clbFilesToOpen.CheckedItems.Count > 0)
            {
                strToView = "Click Finish to view selected file(s)";
            }
            // An error message replaces either of the other two notes, even when some files were
            // produced.
            if (_errorRised)
            {
                strToView = "Error(s) occur during convert process, click Finish to exit the Wizard";
            }
            lblNextNote.Text = strToView;
            _splitter.EnableOwner = true;
        }

        public virtual string FormCaption
        { get { return "Evteria Convert SD Log file Wizard"; } }
        #endregion UserControl _Members

        /// <summary>
        /// The Splitter call that converts the file; the Data Tables and Alarms pages override it.
        /// </summary>
        private protected virtual void prvResolveFile(Splitter pSplitter)
        {
            pSplitter.ResolveLogFile();
        }

        /// <summary>
        /// Advances the bar one step for each Splitter event. For example, with Value 37 and
        /// Maximum 200 the percentage is 3700/200, which truncates to 18, and DoEvents runs only
        /// when that whole number changes.
        /// </summary>
        private void Spliter_OnIncreaseProgressBar()
        {
            prgBar.Value = prgBar.Value + 1;
            int inprog = (int)((float)(100) * ((float)(prgBar.Value)) / ((float)(prgBar.Maximum)));
            if (_prevProgressBarValue != inprog)
            {
                _prevProgressBarValue = inprog;
                Application.DoEvents();
            }
        }

        private void Splitter_OnAddFile(string pFilePath, Table pTagObject)
        {
                // Each produced file is added already checked, so by default all of them count
                // toward Result.
                clbFilesToOpen.Items.Add(new CheckListItem(pFilePath, pTagObject), true);
                this.Refresh();
        }

        private void Splitter_OnCursorChanged(Cursor pNewCursor)
        {
            this.Cursor = pNewCursor;
            this.Refresh();
        }

        #region Public Properties

        /// <summary>
        /// Returns null when nothing is checked. Otherwise it builds one clsSite for each distinct
        /// Tag.UniqueNumber and adds the tables in checked order. For example, checked items with
        /// numbers 5, 7 and 5 give two sites, and the first one holds two tables.
        /// </summary>
        public List<clsSite> Result
        {
            get
            {
                List<clsSite> result = null;
                if (clbFilesToOpen.CheckedItems.Count > 0)
                {
                    result = new List<clsSite>();
                    bool oldSiteFound;
                    clsSite aSite = null;
                    foreach (CheckListItem item in clbFilesToOpen.CheckedItems)
                    {
                        oldSiteFound = false;
                        // A linear search over the sites built so far, which stops at the first
                        // one whose UniqueID matches.
                        foreach (clsSite site in result)
                        {
                            oldSiteFound = (site.UniqueID == item.Tag.UniqueNumber);
                            if (oldSiteFound)
                            {
                                site.AddTable(true, item.Tag.DesignCRC, item.Tag.Name, item.ToString());
                                break;
                            }
                        }
                        if (!oldSiteFound)
                        {
                            aSite = new clsSite(item.Tag.UniqueNumber, item.Tag.PlcName);
                            aSite.AddTable(true, item.Tag.DesignCRC, item.Tag.Name, item.ToString());
                            result.Add(aSite);
                        }
                    }
                }

                return result;
            }
        }

        #endregion

    }
}
