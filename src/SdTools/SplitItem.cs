namespace SdTools
{
    /// <summary>
    /// One table found by the Splitter and the user's decision about it.
    /// </summary>
    class SplitItem
    {
        private bool _ignore;
        private bool _append;
        private string _savePath;
        private Table _item;

        public SplitItem(bool pIgnore, bool pAppend, string pSavePath, Table pItem)
        {
            _ignore = pIgnore;
            _append = pAppend;
            _savePath = pSavePath;
            _item = pItem;
        }

        public bool Ignore
        {
            get { return _ignore; }
            set { _ignore = value; }
        }

        public bool Append
        {
            get { return _append; }
            set { _append = value; }
        }

        public string SavePath
        {
            get { return _savePath; }
            set { _savePath = value; }
        }

        public Table Item
        {
            get { return _item; }
        }

        /// <summary>
        /// True once a save path has been chosen.
        /// </summary>
        public bool IsPathExist
        {
            get { return !string.IsNullOrEmpty(_savePath); }
        }
    }
}
