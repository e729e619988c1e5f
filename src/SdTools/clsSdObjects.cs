/*
 * Stores the rows of a table or alarm log in a binary file and reads them back, using a
 * BinaryWriter and BinaryReader that share one FileStream. The file holds an identifying string, a
 * file type int and the table properties, then rows of an int id plus a length-prefixed string of
 * column values joined by a separator, and it ends with a four-byte int that holds both the row
 * count and the next row id. Writes go through InitWriteSession, AppendData and StopWriteSession;
 * the header is written only when the stream does not already start with a valid one, and each
 * append overwrites the trailer and writes it again. Reads go through InitForReadOp, which parses
 * the header and trailer and sizes a row-position map, then GetNextDataRow or GetDataRows, and
 * finally StopReadSession. prvReadProps also sets the separator, file type, header names and row
 * count as side effects that the other methods rely on.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

//-----------------------------------------------------------------------------
namespace SdTools
{
    internal class clsSdObjects : IDisposable
    {
        /// <summary>
        /// Leading string of the file; prvReadProps accepts either id, but the writers always emit
        /// FILE_ID_1.
        /// </summary>
        const string FILE_ID = "EvteriaSDobjects";
        const string FILE_ID_1 = "EvteriaSDobjects_V1";

        /// <summary>
        /// Files tagged FILE_ID split columns on the one-character separator and FILE_ID_1 files on
        /// the three-character one, so a value containing a single "|" does not break a row in
        /// newer files.
        /// </summary>
        const string COLUMN_SEPARATOR = "|";
        const string COLUMN_SEPARATOR_EX = "|~!";

        /// <summary>
        /// Matches the nine values that prvAppendAlarmsData joins into each alarm row.
        /// </summary>
        const int NUM_OF_COLS_IN_ALARM_RECORD = 9;

        private string _filePath;
        private String _columnSeparator = COLUMN_SEPARATOR;
        private string[] _colHeaderNames;
        private enWizardStyle _fileType;
        /// <summary>
        /// Set after the first append checks the header, so later appends on the same instance skip
        /// the check and never write a second header.
        /// </summary>
        private bool _bIsFileCreated;
        private bool _abort;

        private FileStream _fs;
        private BinaryWriter _bw;
        private BinaryReader _br;

        /// <summary>
        /// Taken from the trailing int of the file, which is the id the next appended row would get
        /// and therefore the number of rows.
        /// </summary>
        private int _iNumberOfDataRows;
        private long _lStoredPosition;

        /// <summary>
        /// Indexed by row id; each entry is the stream position just after that row's id (so
        /// position minus 4 is the id), and -1 means not yet located.
        /// </summary>
        private long[] _fileMap;

        private frmProgress _waitForm;
        private VisiDbErrorRaise _raiseErrorCallBack;

        /// <summary>
        /// Only records the path; no stream is opened until one of the session or read methods is
        /// called.
        /// </summary>
        public clsSdObjects(string pFileName)
        {
            _filePath = pFileName;
            _bIsFileCreated = false;
            _fileType = enWizardStyle.eWS_Undefined;

            _colHeaderNames = new string[0];
            _abort = false;
            _iNumberOfDataRows = 0;
            _fileMap = new long[0];
        }

        public bool Abort
        {
            get { return _abort; }
            set { _abort = value; }
        }

        public int NumberOfDataRows
        {
            get { return _iNumberOfDataRows; }
        }

        public VisiDbErrorRaise RaiseErrorCallBack
        {
            set { _raiseErrorCallBack = value; }
        }

        /// <summary>
        /// Bookmark and RestorePosition let a caller read ahead and then return to the same row;
        /// both need an open stream.
        /// </summary>
        public void StoreCurrPosition()
        {
            _lStoredPosition = _fs.Position;
        }

        public void RestorePosition()
        {
            _fs.Seek(_lStoredPosition, SeekOrigin.Begin);
        }

        public string[] GetNextDataRow
        {
            get
            {
                // The last four bytes are the trailer, so a position at or past Length - 4 means
                // no row is left and null is returned.
                if (_fs.Position >= (_fs.Length - 4)) { return null; }

                int iId = 0;
                string sRow = "";
                string[] sSep = new string[] { _columnSeparator };

                iId = _br.ReadInt32();
                sRow = _br.ReadString();

                // The id is put in front so element 0 lines up with the "Row # " header name; with
                // id 3 and row "a|~!b" the result is {"3","a","b"}.
                return (iId.ToString() + _columnSeparator + sRow).Split(sSep, StringSplitOptions.None);
            }
        }

        public List<string[]> GetDataRows(int pStartRow, int pCount)
        {
            // Both checks require InitForReadOp to have run, since they rely on the row count and
            // on _fileMap sized to it.
            if (pStartRow >= _iNumberOfDataRows) { return null; }
            // Clamps the count to the rows that exist: with 100 rows, start 90 and count 20 give a
            // count of 10.
            if ((pStartRow + pCount) >= _iNumberOfDataRows) { pCount = _iNumberOfDataRows - pStartRow; }

            string[] sSep = new string[] { _columnSeparator };
            int iId = 0, i = 0;
            string sRow = "";
            long lCurPos = _fs.Position;
            List<string[]> sRows = new List<string[]>(pCount);

            // if the file map is not completed, seek for the correct position of the first row/
            // update the map with the nedded rows
            if (_fileMap[pStartRow] == -1)
            {
                // Looks for the first unmapped row below pStartRow; the last mapped row before it
                // is the nearest known point to scan from.
                for (iId = 0; iId < pStartRow; iId++)
                {
                    if (_fileMap[iId] == -1) { break; }
                }

                // Moves back onto the id of that mapped row; when no earlier row is mapped the
                // scan begins at the current stream position.
                if (iId > 0) { _fs.Seek((_fileMap[iId - 1] - 4), SeekOrigin.Begin); }

                // Skips rows up to pStartRow and records their positions; the trailer holds a
                // count that is at least pStartRow, and a negative int fails the first test, so
                // either ends the loop.
                while ((iId = _br.ReadInt32()) >= 0 && iId < pStartRow)
                {
                    _fileMap[iId] = _fs.Position;
                    _br.ReadString();
                }
                // Steps back over the id that stopped the loop so the next loop reads it again as
                // the first requested row.
                _fs.Seek(-4, SeekOrigin.Current);
            }
            else { _fs.Seek((_fileMap[pStartRow] - 4), SeekOrigin.Begin); }

            // Reads rows until the id reaches pStartRow + pCount; because the count was clamped,
            // the trailer ends the loop at the end of the file.
            while ((iId = _br.ReadInt32()) >= 0 && iId < (pStartRow + pCount))
            {
                _fileMap[iId] = _fs.Position;
                sRow = iId.ToString() + _columnSeparator + _br.ReadString();
                sRows.Insert(i, sRow.Split(sSep, StringSplitOptions.None));
                i++;
            }

            // restore original position
            _fs.Seek(lCurPos, SeekOrigin.Begin);
            return sRows;
        }

        public string FilePath
        {
            get { return _filePath; }
        }

        public void InitWriteSession()
        {
            // OpenOrCreate lets the same call start a new file or append to an existing one; the
            // reader lets the append methods read the header and trailer.
            _fs = new FileStream(_filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            _bw = new BinaryWriter(_fs);
            _br = new BinaryReader(_fs);
        }

        public void StopWriteSession()
        {
            // Closes the writer and the reader that share the stream, then the stream.
            _bw.Close();
            _br.Close();
            _fs.Close();
            _fs.Dispose();
        }

        /// <summary>
        /// Used after InitForReadOp, which opens only a reader.
        /// </summary>
        public void StopReadSession()
        {
            _br.Close();
            _fs.Close();
            _fs.Dispose();
        }

        /// <summary>
        /// Closes whichever streams are still set.
        /// </summary>
        public void Dispose()
        {
            if (_br != null) { _br.Close(); }
            if (_bw != null) { _bw.Close(); }
            if (_fs != null)
            {
                _fs.Close();
                _fs.Dispose();
            }
        }

        /// <summary>
        /// Reuses the shared stream and reader fields and closes them before returning, so call it
        /// outside an open session; it also updates the fields prvReadProps sets.
        /// </summary>
        public bool IsAppendLegal(Table pTable)
        {
            bool bIsAppendLegal = true;

            try { _fs = new FileStream(_filePath, FileMode.Open, FileAccess.ReadWrite); }
            catch { bIsAppendLegal = false; }

            if (!bIsAppendLegal) { return false; }

            _br = new BinaryReader(_fs);

            Table storedTable;
            storedTable = prvReadProps();

            _br.Close();
            _fs.Close();
            _fs.Dispose();

            // Compares the props read from the file with the given table through Table's ==
            // operator; a missing file or unreadable header gives false through the earlier open
            // or a null table.
            return (pTable == storedTable);
        }

        private void prvWriteTableProps(Table pTable)
        {
            string[] sGenStrings = prvGenerateColumnNames(pTable);

            // New headers always carry FILE_ID_1, so rows appended after this use the
            // three-character separator.
            _columnSeparator = COLUMN_SEPARATOR_EX;

            // The field order here must match the order prvReadProps reads them back for non-alarm
            // files.
            _bw.Write(FILE_ID_1);
            _bw.Write((int)_fileType);
            _bw.Write(pTable.DesignCRC);
            _bw.Write(pTable.Name);
            _bw.Write(pTable.UniqueNumber);
            _bw.Write(pTable.PlcName);
            _bw.Write(pTable.DbDesighCRC);
            _bw.Write(String.Join(_columnSeparator, sGenStrings));
            // Initial trailer: zero rows, so the first appended row gets id 0.
            _bw.Write((int)0);
        }

        private void prvWriteAlarmTableProps(Table pTable)
        {
            // Alarm headers keep only the site number and PLC name; prvReadProps fills the rest
            // with fixed values.
            _columnSeparator = COLUMN_SEPARATOR_EX;

            _bw.Write(FILE_ID_1);
            _bw.Write((int)enWizardStyle.eWS_Alarms);
            _bw.Write(pTable.UniqueNumber);
            _bw.Write(pTable.PlcName);
            _bw.Write((int)0);
        }

        public bool AppendData(Table pTable)
        {
            // A Key of -2 marks alarms; otherwise RowIndex -1 selects LogToSD and any other index
            // DTtoSD, and the chosen type is what prvWriteTableProps writes in the header.
            _fileType = (pTable.Key == -2) ?
                    enWizardStyle.eWS_Alarms : ((pTable.RowIndex == -1) ? enWizardStyle.eWS_LogToSD : enWizardStyle.eWS_DTtoSD);

            switch (_fileType)
            {
                case enWizardStyle.eWS_Alarms: return prvAppendAlarmsData(pTable);
                case enWizardStyle.eWS_LogToSD:
                case enWizardStyle.eWS_DTtoSD: return prvAppendTableData(pTable);
                default: return false;
            }
        }

        public string[] ColHeaderNames
        {
            get { return _colHeaderNames; }
        }

        public bool InitForReadOp()
        {
            try
            {
                 // Opened read-only, so only StopReadSession or Dispose should close it.
                 _fs = new FileStream(_filePath, FileMode.Open, FileAccess.Read);
                _br = new BinaryReader(_fs);

                Table t_Props = prvReadProps();

                // no table is an unknown format; every row holds at least a 4 byte id and a 1 byte string length prefix
                if (null == t_Props || _iNumberOfDataRows < 0 || _iNumberOfDataRows > (_fs.Length / 5))
                {
                    throw new InvalidDataException();
                }

                // Keeps an existing map when the count is unchanged, so positions found earlier
                // survive a reopen; otherwise every entry starts as -1, not located.
                if (_fileMap.Length != _iNumberOfDataRows)
                {
                    _fileMap = new long[_iNumberOfDataRows];
                    for (int i = 0; i < _iNumberOfDataRows; i++ )
                    {
                        _fileMap[i] = -1;
                    }
                }
                return true;
            }
            catch
            {
                string sError = "Failed to open SD file, unknown file format or the file might be corrupted.";
                prvOnErrorRaise(new Error(enErrorType.eET_Abort, new System.Exception(sError)), ref _abort);
                return false;
            }
        }

        private void prvWriteFileMap()
        {
            // Starts a new array of the current row count before the worker writes the map.
            _fileMap = new long[_iNumberOfDataRows];

            System.ComponentModel.BackgroundWorker bwMapUpdater = new System.ComponentModel.BackgroundWorker();
            bwMapUpdater.WorkerReportsProgress = true;
            bwMapUpdater.WorkerSupportsCancellation = false;
            bwMapUpdater.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bwMapUpdater.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bw_ProgressChanged);
            bwMapUpdater.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_WriteFileMap);
            //
            bwMapUpdater.RunWorkerAsync();
            // Blocks this thread until bw_RunWorkerCompleted hides the form; _waitForm must be set
            // before the call.
            _waitForm.ShowDialog();
            //
            System.Threading.Thread.Sleep(200);
            _waitForm = null;
        }

        private void prvCreateFileMap()
        {
            // Each row id found by the worker fills its slot in this new array.
            _fileMap = new long[_iNumberOfDataRows];

            System.ComponentModel.BackgroundWorker bwMapUpdater = new System.ComponentModel.BackgroundWorker();
            bwMapUpdater.WorkerReportsProgress = true;
            bwMapUpdater.WorkerSupportsCancellation = false;
            bwMapUpdater.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bwMapUpdater.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bw_ProgressChanged);
            bwMapUpdater.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_CreateFileMap);
            //
            bwMapUpdater.RunWorkerAsync();
            _waitForm.ShowDialog();
            //
            System.Threading.Thread.Sleep(200);
            _waitForm = null;
        }

        private void bw_CreateFileMap(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int iId = 0;
            int iPercent = 0;
            int iPrev = 0;

            System.ComponentModel.BackgroundWorker bw = sender as System.ComponentModel.BackgroundWorker;

            // Reads exactly the number of rows from the trailer, starting at the current stream
            // position, which should be the first row.
            for (int i = 0; i < _iNumberOfDataRows; i++)
            {
                iId = _br.ReadInt32();
                _br.ReadString();
                // Stores the position after the row string has been read; ids outside the map are
                // skipped instead of throwing.
                if (iId >= 0 && iId < _fileMap.Length) { _fileMap[iId] = _fs.Position; }

                // Progress is reported only when the whole percent changes: with 400 rows, i = 4
                // gives 1 and i = 5 still gives 1, so no second report.
                iPercent = (int)((100.0 * i) / _iNumberOfDataRows);
                if (iPrev != iPercent)
                {
                    bw.ReportProgress(iPercent);
                    Application.DoEvents();
                }
                iPrev = iPercent;
            }
        }

        private void bw_WriteFileMap(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int iPrev = 0;
            int iPercent = 0;

            System.ComponentModel.BackgroundWorker bw = sender as System.ComponentModel.BackgroundWorker;

            // The map is framed by -1 markers, and each entry is written as an 8-byte long.
            _bw.Write((int)-1);
            for (int i = 0; i < _iNumberOfDataRows; i++)
            {
                _bw.Write(_fileMap[i]);

                iPercent = (int)((100.0 * i) / _iNumberOfDataRows);
                if (iPrev != iPercent)
                {
                    bw.ReportProgress(iPercent);
                    Application.DoEvents();
                }
                iPrev = iPercent;
            }
            _bw.Write((int)-1);
        }

        private void bw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                // The progress bar is set through Invoke on its own control; any exception, for
                // example after the completion handler has cleared _waitForm, is dropped.
                MethodInvoker setVal = new MethodInvoker(() => _waitForm.progress.Value = e.ProgressPercentage);
                _waitForm.progress.Invoke(setVal);
            }
            catch { }
        }

        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (_waitForm != null)
            {
                // Hiding the form ends the modal ShowDialog in the method that started the worker.
                _waitForm.Completed();
                _waitForm.Hide();
                _waitForm = null;
            }
        }

        private Table prvReadProps()
        {
            int iFileType;
            Table t = null;
            string sStoredGenString;

            bool bIsLegalFile = true;
            string[] sColNamesSep = new string[1];
            try
            {
                // On an empty or truncated file this throws, and the catch below turns it into a
                // null table, which the append methods read as "no header yet".
                string strFileID = _br.ReadString();
                
                // The id string decides which separator is used for the header names and for every
                // row read later.
                if (string.Compare(strFileID, FILE_ID, false) == 0) 
                {
                    _columnSeparator = COLUMN_SEPARATOR;
                }
                else if (string.Compare(strFileID, FILE_ID_1, false) == 0)
                {
                    _columnSeparator = COLUMN_SEPARATOR_EX;
                }
                else
                {
                    bIsLegalFile = false;
                }

                if (bIsLegalFile)
                {
                    sColNamesSep[0] = _columnSeparator;
                    //
                    // Create the Evteria SD Table instance
                    t = new Table();
                    //
                    iFileType = _br.ReadInt32();
                    // The stored type decides which header layout follows.
                    _fileType = (enWizardStyle)iFileType;

                    if (_fileType == enWizardStyle.eWS_Alarms)
                    {
                        t.UniqueNumber = _br.ReadUInt32();
                        t.PlcName = _br.ReadString();
                        t.DesignCRC = 0;
                        t.DbDesighCRC = 0;
                        t.Name = "Alarms Log";
                        // Alarm files store no column names, so the fixed list of ten names is
                        // used.
                        _colHeaderNames = this.prvGenerateAlarmLogColumnNames();
                    }
                    else
                    {
                        t.DesignCRC = _br.ReadInt32();
                        t.Name = _br.ReadString();
                        t.UniqueNumber = _br.ReadUInt32();
                        t.PlcName = _br.ReadString();
                        t.DbDesighCRC = _br.ReadInt32();
                        sStoredGenString = _br.ReadString();
                        // "Row # " is added in front because the stored names do not include the
                        // id column that each row gets when read.
                        _colHeaderNames = ("Row # " + _columnSeparator + sStoredGenString).Split(sColNamesSep, StringSplitOptions.None);
                    }

                    // Reads the trailer for the row count, then returns to just after the header
                    // so reading can carry on from the first row.
                    long lPos = _fs.Position;
                    _fs.Seek(-4, SeekOrigin.End);
                    _iNumberOfDataRows = _br.ReadInt32();
                    _fs.Seek(lPos, SeekOrigin.Begin);
                }
            }
            catch { t = null; }
            return t;
        }

        private bool prvAppendTableData(Table pTable)
        {
            string[] sStrData = null;

            // Make sure that the columns header is created only once, if there were several read / write sessions of
            // 'appended data'
            if (!_bIsFileCreated)
            {
                // On a new file this reads nothing valid and a header is written; on an existing
                // file it leaves the stream just after the header.
                Table t = prvReadProps();
                if (t == null) { prvWriteTableProps(pTable);}

                _bIsFileCreated = true;
            }

            // Write the table data
            if (pTable.Data.Length  > 0)
            {
                // New rows always go at the end of the file, whatever the current position is.
                if (_fs.Position < _fs.Length) { _fs.Seek(0, SeekOrigin.End); }

                // Reads the trailer as the next id, then steps back so the first new row
                // overwrites it.
                _fs.Seek(-4, SeekOrigin.Current);
                int iLastId = _br.ReadInt32();
                _bw.BaseStream.Seek(-4, SeekOrigin.Current);

                for(int i = 0; i < pTable.NumberOfRows; i++)
                {
                    // Ids carry on from the trailer: with trailer 5 and three rows, the ids are 5,
                    // 6 and 7.
                    _bw.Write(iLastId + i);

                    sStrData = pTable.RowValuesToStringArray(i, false, false);
                    string strBuff = String.Join(_columnSeparator, sStrData);
                    _bw.Write(strBuff);
                }

                // The new trailer, 8 in that example, is again both the row count and the next id.
                _bw.Write(pTable.NumberOfRows + iLastId);
            }

            return true;
        }

        private bool prvAppendAlarmsData(Table pAlarms)
        {
            // Each alarm takes a fixed-size slice of pAlarms.Data, so Data must hold NumberOfRows
            // * BinaryDataLength bytes or Array.Copy throws.
            byte[] single = new byte[clsAlarm.BinaryDataLength];

            // Make sure that the columns header is created only once, if there were several read / write sessions of
            // 'appended data'
            if (!_bIsFileCreated)
            {
                Table t = prvReadProps();
                if (t == null) { prvWriteAlarmTableProps(pAlarms); };

                _bIsFileCreated = true;
            }
            
            // Write the table data
            if (_fs.Position < _fs.Length) { _fs.Seek(0, SeekOrigin.End); }

            // Same trailer handling as prvAppendTableData, but alarms are written even when the
            // table has no rows, in which case only the trailer is rewritten.
            _bw.BaseStream.Seek(-4, SeekOrigin.Current);
            int iLastId = _br.ReadInt32();
            _bw.BaseStream.Seek(-4, SeekOrigin.Current);

            clsAlarm alarm = null;
            for (int i = 0; i < pAlarms.NumberOfRows; i++)
            {
                // Copies alarm i's bytes into the reused buffer before a new clsAlarm is rebuilt
                // from them.
                Array.Copy(pAlarms.Data, (i * clsAlarm.BinaryDataLength), single, 0, clsAlarm.BinaryDataLength);
                //
                alarm = new clsAlarm();
                alarm.RestoreFromBinary(single);
                
                // The nine column values below are joined in the same order as the alarm header
                // names after "Row # ".
                _bw.Write(iLastId + i);
                //
                string sAlarmStr =
                    alarm.PriorityAsString + _columnSeparator +
                    alarm.GroupID.ToString() + _columnSeparator +
                    alarm.GroupName + _columnSeparator +
                    alarm.AlarmID.ToString() + _columnSeparator +
                    alarm.AlarmName + _columnSeparator +
                    alarm.TimeStartAsString + _columnSeparator +
                    alarm.TimeAckAsString + _columnSeparator +
                    alarm.TimeResetAsString + _columnSeparator +
                    alarm.TimeOffAsString;
                //
                _bw.Write(sAlarmStr);
            }

            // Rewrites the trailer so it again equals the number of alarm rows.
            _bw.Write(pAlarms.NumberOfRows + iLastId);
            return true;
        }

        private string[] prvGenerateAlarmLogColumnNames()
        {
            // The first name is the id column that GetNextDataRow and GetDataRows put in front of
            // each row.
            return new string[] { "Row # ", "Priority", "Group ID", "Group Name", "Alarm ID", "Alarm Name", "Start Time", "Ack. Time", "Reset Time", "Time Off" };
        }

        private string[] prvGenerateColumnNames(Table pTable)
        {
            string[] sNames = new string[pTable.Fields.Length];
            for (int i = 0; i < pTable.Fields.Length; i++)
            {
                // Each name is the field's first description followed by its short props in
                // parentheses, such as "Speed (X)" when those are "Speed" and "X"; every field
                // needs at least one description.
                sNames[i] = pTable.Fields[i].Descriptions[0] + " (" + pTable.Fields[i].PropsAsShortString + ")";
            }
            return sNames;
        }

        public List<clsSite> CreateSites()
        {
            // Clears any abort left over from earlier calls.
            _abort = false;
            _fs = new FileStream(_filePath, FileMode.Open, FileAccess.Read);
            _br = new BinaryReader(_fs);

            // The file must have a valid header: an unknown id gives a null table, and the next
            // line then throws.
            Table t = prvReadProps();

            _br.Close();
            _fs.Close();
            _fs.Dispose();

            List<clsSite> sites = null;
            clsSite s = null;

            sites = new List<clsSite>();
            // Always returns one site holding the single table described by this file.
            s = new clsSite(t.UniqueNumber, t.PlcName);
            s.AddTable(true, t.DesignCRC, t.Name, _filePath);
            sites.Add(s);

            return sites;
        }

        private void prvOnErrorRaise(Error err, ref bool pAbort)
        {
            // The callback can set pAbort; InitForReadOp passes _abort, so an abort request set
            // there becomes visible through Abort.
            if (_raiseErrorCallBack != null) { _raiseErrorCallBack(err, ref pAbort); }
        }
    }
}
//-----------------------------------------------------------------------------
