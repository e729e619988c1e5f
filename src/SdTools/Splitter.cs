/*
 * Splits a binary SD file of fixed 512-byte rows into separate table files. A caller sets
 * RaiseErrorFunc, opens the file through FileToProcess, sets OwnerForm, SdObjUtility, TargetPath
 * and the two event handlers, then runs ResolveLogFile, ResolveDTFile or ResolveAlarmsLogData.
 * Each of these reads the file in chunks, checks a file-type byte and parses it row by row. When a
 * table first appears, the user picks a save path and append or overwrite through dialogs, and
 * later rows of that table reuse the choice kept in _lstItems. Writing goes through clsSdObjUtil,
 * and each run ends by closing the reader and calling StopWriteSession.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace SdTools
{
    /// <summary>
    /// Holds one open file and the list of split results. An instance can be reused by setting
    /// FileToProcess again, which closes the previous stream first.
    /// </summary>
    class Splitter
    {
        /// <summary>
        /// Raised with the chosen save path and table each time the user keeps a newly found table.
        /// </summary>
        public delegate void AddFileEvent(string pFilePath, Table pTagObject);
        /// <summary>
        /// Raised after each row that is processed, so a bar set up by InitProgressBar fills as the
        /// file is read.
        /// </summary>
        public delegate void IncreaseProgressBar();

        /// <summary>
        /// The file stores these values minus one: a log file has 2 at byte 6 of its first row, a
        /// data-table file has 1, and an alarms row has 0 at the first byte after its checksum.
        /// </summary>
        private enum enFileType
        {
            eFT_Unknown = 0,
            eFT_Alarms = 1,
            eFT_DT = 2,
            eFT_LOG = 3
        }
        /// <summary>
        /// Every record in the file occupies exactly this many bytes. The row loops copy whole
        /// rows, so the data read is expected to be a multiple of it.
        /// </summary>
        private const int FILE_ROW_LENGTH = 512;
        /// <summary>
        /// Leading bytes of a data-table or alarms row that hold the stored checksum; the remaining
        /// 508 bytes are the payload.
        /// </summary>
        private const int CHKSUM_SIZE = 4;
        /// <summary>
        /// 5 * 1024 * 1024 bytes, that is 10240 rows, so a full chunk never splits a row.
        /// </summary>
        private const int READ_CHUNK_LENGTH = 5242880; //5Mb
        private const string FILE_EXTENSION = ".usd";
        private const byte BLOCK_VERSION = 100;
        /// <summary>
        /// Rows whose version byte (offset 4) matches this carry a 21-byte PLC name after the
        /// compressed fields; data-table headers accept this value or any higher one.
        /// </summary>
        private const byte BLOCK_VERSION_WITH_PLC_NAME = 101;
        /// <summary>
        /// Value required in the second payload byte of every alarms row.
        /// </summary>
        private const byte ALARMS_STRUCT_VERSION = 2;

        /// <summary>
        /// Set when a file is opened; it bounds the chunk reads and sizes the progress bar.
        /// </summary>
        private long _fileLength;
        private string _targetPath;
        private string _fileToProcess;
        /// <summary>
        /// Stream and reader over the current file, opened by FileToProcess and released by
        /// Dispose; each Resolve method also closes the reader when it finishes.
        /// </summary>
        private FileStream _oFS;
        private BinaryReader _oBR;
        /// <summary>
        /// One entry per table first seen during the current run, including tables the user chose
        /// to ignore, so later rows of the same table follow the same decision. It is also used to
        /// detect save paths already taken.
        /// </summary>
        private List<SplitItem> _lstItems;
        /// <summary>
        /// Tells the found-file dialog which kind of file is being split.
        /// </summary>
        private enWizardStyle _style;
        private clsSdObjUtil _sdObjUtil;

        /// <summary>
        /// Owner for every message box and dialog shown during a run.
        /// </summary>
        private Form _ownerFrom;
        /// <summary>
        /// Receives every error raised while opening and splitting; it must be set before
        /// FileToProcess and before any Resolve method.
        /// </summary>
        private RaiseError _raiseErrorFunc;
        public event AddFileEvent OnAddFile;
        public event IncreaseProgressBar OnIncreaseProgressBar;

        /// <summary>
        /// Checked between rows, and in the log and alarms readers also between chunks;
        /// ResolveLogFile clears it on entry.
        /// </summary>
        private bool _abort = false;
        public bool Abort
        {
            set { _abort = value; }
        }

        public RaiseError RaiseErrorFunc
        {
            set { _raiseErrorFunc = value; }
        }

        public static string FileExtension
        {
            get
            {
                return FILE_EXTENSION;
            }
        }

        /// <summary>
        /// Replaced by a new list at the start of each Resolve method and filled as tables are
        /// found.
        /// </summary>
        public List<SplitItem> Result
        {
            get
            {
                return _lstItems;
            }
        }

        /// <summary>
        /// Owner of the dialogues
        /// </summary>
        public Form OwnerForm
        {
            set
            {
                _ownerFrom = value;
            }
        }

        public bool EnableOwner
        {
            set
            {
                // Does nothing when no owner form has been set.
                if (null != _ownerFrom)
                {
                    _ownerFrom.Enabled = value;
                }
            }
        }

        public clsSdObjUtil SdObjUtility
        {
            get
            {
                return _sdObjUtil;
            }
            set
            {
                _sdObjUtil = value;
            }
        }

        /// <summary>
        /// Splits an SD log file, where every row is self-contained: a header, a compressed table
        /// design and one data row. A new table goes through the user dialogs and is then created
        /// or appended to. A table already in _lstItems has its row appended to the stored path
        /// unless the user ignored it.
        /// </summary>
        public void ResolveLogFile()
        {
            _abort = false;
            int i = 0;
            int t_ReadAmount = 0;
            bool t_DecomressOK = false;
            bool t_Ignore = false;
            bool t_FirstTime = true;
            short t_ZipSize = 0;
            short t_PacketLen = 0;
            short t_ColHeadLen = 0;
            string t_Path = "";
            byte t_Version = 0;
            _style = enWizardStyle.eWS_LogToSD;
            _lstItems = new List<SplitItem>();
            SplitItem t_SI = new SplitItem(false, false, null, null);
            byte[] t_Arr = new byte[FILE_ROW_LENGTH];
            byte[] t_ByteData = null;
            byte[] t_ContBuf = null;
            Cursor.Current = Cursors.WaitCursor;

            // Stops when the chunk reader returns 0 at end of file or when Abort is set.
            while ((!_abort) && ((t_ReadAmount = prvGetChunkFromFileStream(ref t_ContBuf)) > 0))
            {
                int t_ReadCounter = 0;
                if (t_FirstTime)
                {
                    t_FirstTime = false;
                    // Only the first chunk is checked, and its byte 6 must be 2. Otherwise an
                    // Abort error is raised and reading stops, though the reader is still closed
                    // and the write session stopped below.
                    if ((((byte)enFileType.eFT_LOG) - 1) != t_ContBuf[6])
                    {

                        Exception t_E = new Exception("Invalid File. Not a Evteria SD Log file.");
                        t_E.Source = this.GetType().ToString();
                        _raiseErrorFunc(new Error(enErrorType.eET_Abort, t_E));
                        break;
                    }
                }
                do
                {
                    // Copies the next 512-byte row; t_ReadCounter is that row's offset within the
                    // chunk.
                    Array.Copy(t_ContBuf, t_ReadCounter, t_Arr, 0, FILE_ROW_LENGTH);
                    t_ReadCounter += FILE_ROW_LENGTH;
                    Table t_Log = new Table();
                    // Row layout: version at 4, unique number at 8, row index at 12, design length
                    // at 14, and the compressed design from 16, which is the offset kept in
                    // t_ColHeadLen.
                    t_Version = t_Arr[4];
                    i = 8;//Header
                    t_Log.UniqueNumber = BitConverter.ToUInt32(t_Arr, i);
                    i += 4;
                    t_Log.RowIndex = BitConverter.ToInt16(t_Arr, i);
                    i += 2;
                    t_PacketLen = BitConverter.ToInt16(t_Arr, i);
                    i += 2;
                    t_ColHeadLen = (short)(i);
                    // A design length that is zero, negative or reaches past the row leaves the
                    // row unparsed, but it is still counted for progress.
                    if (t_PacketLen > 0 && t_PacketLen < FILE_ROW_LENGTH)
                    {
                        // Example: a 100-byte design spans 16..115, its CRC sits at 116, and i
                        // moves to 120, where the zip size is read.
                        i += t_PacketLen;
                        t_Log.DesignCRC = BitConverter.ToInt32(t_Arr, i);
                        i += 4;
                        // If the table was seen before, prvLogExist replaces t_Log with the stored
                        // table and returns its path and ignore flag.
                        if (!prvLogExist(ref t_Log, ref t_Path, ref t_Ignore))
                        {
                            t_ByteData = null;
                            int t_WithAdd = 0;
                            if (0 == t_Arr[t_ColHeadLen + t_PacketLen - 1])
                            {
                                t_WithAdd = 1;//exclude the addition zero after binary design
                            }
                            byte[] t_BinDesig = new byte[t_PacketLen - t_WithAdd];
                            Array.Copy(t_Arr, t_ColHeadLen, t_BinDesig, 0, t_PacketLen - t_WithAdd);
                            // Skips the 2-byte size, 12 more bytes and the zip block. Continuing
                            // the example, a size of 10 at 120 puts i at 144, and with a PLC name
                            // the row data starts at 165.
                            t_ZipSize = BitConverter.ToInt16(t_Arr, i);
                            i += 2 + 12 + t_ZipSize;
                            if (BLOCK_VERSION_WITH_PLC_NAME == t_Version)
                            {
                                t_Log.PlcName = clsByteArrSrv.ByteArrToString(t_Arr, i, 21, true);
                                i += 21;
                            }
                            
                            // DecompressZip throws instead of returning false, so a corrupt design
                            // raises an Abort error and this row is not stored.
                            try
                            {
                                t_DecomressOK = clsByteArrSrv.DecompressZip(t_BinDesig, out t_ByteData);
                            }
                            catch (Exception e)
                            {
                                t_DecomressOK = false;
                                _raiseErrorFunc(new Error(enErrorType.eET_Abort,e));
                            }
                            if (t_DecomressOK)
                            {
                                t_DecomressOK = t_Log.RestoreFromBinDesign(t_ByteData);
                                // A log row always holds exactly one data row.
                                t_Log.NumberOfRows = 1;
                            }
                            // The data row must end before the row boundary. Otherwise nothing is
                            // stored for this table, and its next row is treated as new again.
                            if (t_DecomressOK && ((i + t_Log.RowSizeInBytes) < FILE_ROW_LENGTH))
                            {
                                t_ByteData = new byte[t_Log.RowSizeInBytes];
                                Array.Copy(t_Arr, i, t_ByteData, 0, t_ByteData.Length);
                                t_Log.Data = t_ByteData;
                                t_SI = new SplitItem(false, false, null, t_Log);
                                // Shows the dialogs. The item is listed even when ignored, so the
                                // choice holds for this table's later rows.
                                prvGetFileFromUser(ref t_SI);
                                if (!t_SI.Ignore)
                                {
                                    if (t_SI.Append)
                                    {
                                        _sdObjUtil.AppendDataTo(t_SI.SavePath, t_Log);
                                    }
                                    else
                                    {
                                        _sdObjUtil.CreateSdObject(t_SI.SavePath, t_Log);
                                    }
                                }
                                _lstItems.Add(t_SI);
                            }
                        }
                        else if (!t_Ignore)
                        {
                            // Uses the same offsets as the new-table branch, but the design is not
                            // decompressed again, because the stored table already knows its row
                            // size.
                            t_ZipSize = BitConverter.ToInt16(t_Arr, i);
                            i += 2 + 12 + t_ZipSize;
                            if (BLOCK_VERSION_WITH_PLC_NAME == t_Version)
                            {
                                i += 21;
                            }
                            t_ByteData = new byte[t_Log.RowSizeInBytes];
                            Array.Copy(t_Arr, i, t_ByteData, 0, t_ByteData.Length);
                            t_Log.Data = t_ByteData;
                            _sdObjUtil.AppendDataTo(t_Path, t_Log);
                        }
                    }
                    // Raised for every row, including rows that were not parsed; a handler must be
                    // attached before the run.
                    this.OnIncreaseProgressBar();
                } while ((!_abort) && (t_ReadCounter < t_ReadAmount));
            }
            _oBR.Close();
            // Ends the write session on clsSdObjUtil once all rows are written.
            _sdObjUtil.StopWriteSession();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Get the chunk from the file stream
        /// </summary>
        /// <param name="pChunk">Chunk to store the read data</param>
        /// <returns>The amount of bytes read</returns>
        private int prvGetChunkFromFileStream(ref byte[] pChunk)
        {
            // Reads the smaller of the bytes left and 5 MB. The test against Int32.MaxValue keeps
            // the cast below from overflowing on files over 2 GB. Example: a 12 MB file yields 5
            // MB, 5 MB, 2 MB and then 0, which ends the callers' loops. The returned count is the
            // requested size, which equals what ReadBytes delivers while the file length stays the
            // same.
            int t_ReadAmount = 0;
            if ((_fileLength - _oFS.Seek(0, SeekOrigin.Current)) > Int32.MaxValue)
            {
                t_ReadAmount = READ_CHUNK_LENGTH;
            }
            else
            {
                t_ReadAmount = (int)(_fileLength - _oFS.Seek(0, SeekOrigin.Current));
            }
            if (t_ReadAmount > READ_CHUNK_LENGTH)
            {
                t_ReadAmount = READ_CHUNK_LENGTH;
            }
            pChunk = _oBR.ReadBytes(t_ReadAmount);
            return t_ReadAmount;
        }
        /// <summary>
        /// Split the selected DT file to smaller pieces.
        /// Add found files to result
        /// </summary>
        public void ResolveDTFile()
        {
            // A data-table file interleaves header rows, each carrying a compressed table design,
            // with data rows that each hold a checksum and 508 bytes of table data. Data rows are
            // gathered in memory into the Data of the table from the latest header. That buffer is
            // written out when the same table's header appears again and, for every kept table,
            // once more after the last row.
            int i = 0;
            int t_ReadAmount = 0;
            bool t_DecomressOK = false;
            bool t_FirstTime = true;
            bool t_CrcOK = false;
            bool t_Ignore = false;
            
            short t_ZipSize = 0;
            short t_PacketLen = 0;
            short t_ColHeadLen = 0;
            short t_NumberOfRows = 0;
            
            string t_Path = "";
            byte t_Version = 0;
            Table t_Table = null;
            _style = enWizardStyle.eWS_DTtoSD;
            _lstItems = new List<SplitItem>();
            SplitItem t_SI = new SplitItem(false, false, null, null);
            byte[] t_Arr = new byte[FILE_ROW_LENGTH];
            byte[] t_ByteData = null;
            byte[] t_ContBuf = null;
            Cursor.Current = Cursors.WaitCursor;
            while ((t_ReadAmount = prvGetChunkFromFileStream(ref t_ContBuf)) > 0)
            {
                int t_ReadCounter = 0;
                if (t_FirstTime)
                {
                    t_FirstTime = false;
                    // Byte 6 of the first chunk must be 1 for a data-table file.
                    if ((((byte)enFileType.eFT_DT) - 1) != t_ContBuf[6])
                    {
                        Exception t_E = new Exception("Invalid File. Not a Evteria SD Data Table file.");
                        t_E.Source = this.GetType().ToString();
                        _raiseErrorFunc(new Error(enErrorType.eET_Abort, t_E));
                        break;
                    }
                }
                do
                {
                    Array.Copy(t_ContBuf, t_ReadCounter, t_Arr, 0, FILE_ROW_LENGTH);
                    t_ReadCounter += FILE_ROW_LENGTH;
                    // A row counts as a header only if its fields fit and its design block
                    // decompresses; see prvIsHeaderChunk.
                    if (prvIsHeaderChunk(t_Arr))
                    {
                        t_Table = new Table();
                        // Header layout: version at 4, unique number at 8, OS version at 12,
                        // design length at 16, and the design from 18.
                        t_Version = t_Arr[4];
                        i = 8;//Header
                        t_Table.UniqueNumber = BitConverter.ToUInt32(t_Arr, i);
                        i += 4;
                        t_Table.OsVersion = BitConverter.ToUInt32(t_Arr, i);
                        i += 4;
                        t_PacketLen = BitConverter.ToInt16(t_Arr, i);
                        i += 2;
                        t_ColHeadLen = (short)(i);
                        if (t_PacketLen > 0 && t_PacketLen < FILE_ROW_LENGTH)
                        {
                            i += t_PacketLen;
                            t_Table.DesignCRC = BitConverter.ToInt32(t_Arr, i);
                            i += 4;
                            // After the design CRC come a two-byte field that is read and not
                            // kept, the row count, and the database design CRC followed by 12 more
                            // bytes, 16 bytes in all.
                            BitConverter.ToInt16(t_Arr, i);
                            i += 2;
                            t_NumberOfRows = BitConverter.ToInt16(t_Arr, i);
                            i += 2;
                            t_Table.NumberOfRows = t_NumberOfRows;
                            t_Table.DbDesighCRC = BitConverter.ToInt32(t_Arr, i);
                            i += 16;

                            // Then a two-byte field that is skipped and two length-prefixed
                            // blocks, where a zero or negative first length is taken as 8.
                            // Example: a first length of 0 advances i by 10, and a second length
                            // of 6 advances it by 8.
                            t_ZipSize = BitConverter.ToInt16(t_Arr, i);
                            i += 2;
                            t_ZipSize = BitConverter.ToInt16(t_Arr, i);
                            if (t_ZipSize <= 0)
                            {
                                t_ZipSize = 8;
                            }
                            i += (2 + t_ZipSize);
                            t_ZipSize = BitConverter.ToInt16(t_Arr, i);
                            i += (2 + t_ZipSize);
                            if (t_Version >= BLOCK_VERSION_WITH_PLC_NAME)
                            {
                                // Headers with a PLC name may have zero padding before it; the
                                // padding is skipped before the 21-byte name is read.
                                while (0 == t_Arr[i])
                                {
                                    i++;
                                }
                                t_Table.PlcName = clsByteArrSrv.ByteArrToString(t_Arr, i, 21, true);
                                i += 21;
                            }
                            // For a new table the design is restored and the user chooses where to
                            // save it.
                            if (!prvLogExist(ref t_Table, ref t_Path, ref t_Ignore))
                            {
                                t_ByteData = null;
                                int t_WithAdd = 0;
                                if (0 == t_Arr[t_ColHeadLen + t_PacketLen - 1])
                                {
                                    t_WithAdd = 1;//exclude the addition zero after binary design
                                }
                                byte[] t_BinDesig = new byte[t_PacketLen - t_WithAdd];
                                Array.Copy(t_Arr, t_ColHeadLen, t_BinDesig, 0, t_PacketLen - t_WithAdd);
                                try
                                {
                                    t_DecomressOK = clsByteArrSrv.DecompressZip(t_BinDesig, out t_ByteData);
                                }
                                catch (Exception e)
                                {
                                    t_DecomressOK = false;
                                    _raiseErrorFunc(new Error(enErrorType.eET_Abort, e));
                                }
                                if (t_DecomressOK)
                                {
                                    t_DecomressOK = t_Table.RestoreFromBinDesign(t_ByteData);
                                }

                                if (t_DecomressOK)
                                {
                                    t_SI = new SplitItem(false, false, null, t_Table);
                                    prvGetFileFromUser(ref t_SI);
                                    if (!t_SI.Ignore)
                                    {
                                        if (t_SI.Append)
                                        {
                                            _sdObjUtil.AppendDataTo(t_SI.SavePath, t_Table);
                                        }
                                        else
                                        {
                                            _sdObjUtil.CreateSdObject(t_SI.SavePath, t_Table);
                                        }
                                    }
                                    _lstItems.Add(t_SI);
                                }
                            }
                            else
                            {
                                // This is a repeated header for a known table, and prvLogExist has
                                // swapped t_Table to the stored object. The rows gathered since
                                // its previous header are written first, then the buffer is
                                // emptied and the row count is taken from this header.
                                t_DecomressOK = true;
                                if (!t_Ignore)
                                {
                                    _sdObjUtil.AppendDataTo(t_Path, t_Table);
                                }
                                t_Table.Data = new byte[0];
                                t_Table.NumberOfRows = t_NumberOfRows;
                            }
                        }

                    }
                    else if (null != t_Table) // data before any header has no table to go to
                    {
                        // Drops the 4-byte checksum and appends the remaining 508 bytes by
                        // reallocating the buffer; after three data rows a table holds 1524 bytes.
                        byte[] t_Clean = prvCheckAndRemoveChkSum(ref t_CrcOK, t_Arr); 
                        t_ByteData = new byte[t_Table.Data.Length + t_Clean.Length];
                        Array.Copy(t_Table.Data, 0, t_ByteData, 0, t_Table.Data.Length);
                        Array.Copy(t_Clean, 0, t_ByteData, t_Table.Data.Length, t_Clean.Length);
                        t_Table.Data = t_ByteData;
                    }
                    this.OnIncreaseProgressBar();
                } while ((!_abort) && (t_ReadCounter < t_ReadAmount));
            }
            _oBR.Close();
            // Writes out what each kept table gathered after its last header. SplitItem.Item is
            // the same object the data rows were appended to.
            foreach (SplitItem t_SIItem in _lstItems)
            {
                if (!t_SIItem.Ignore)
                {
                    if (t_SIItem.Item.Data.Length > 0)
                    {
                        _sdObjUtil.AppendDataTo(t_SIItem.SavePath ,t_SIItem.Item);
                    }
                }
            }
            _sdObjUtil.StopWriteSession();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Check and remove check sum 4 bytes from the data row.
        /// </summary>
        /// <param name="pChksumOK">out flag if the check sum is OK</param>
        /// <param name="pRowData">data row to check and change</param>
        /// <returns>the cleaned array</returns>
        private byte[] prvCheckAndRemoveChkSum(ref bool pChksumOK, byte[] pRowData)
        {
            // The stored value is the first four bytes read with BitConverter, and it is compared
            // with CalcCheckSum over the other 508 bytes. The payload is returned whether or not
            // they match, and the caller decides what to do with a bad row.
            int t_FileChkSum = 0;
            int t_Chksum = 0;
            byte[] t_Clean = new byte[(FILE_ROW_LENGTH-CHKSUM_SIZE)];
            Array.Copy(pRowData, CHKSUM_SIZE, t_Clean, 0, (FILE_ROW_LENGTH-CHKSUM_SIZE));
            t_FileChkSum = BitConverter.ToInt32(pRowData, 0);
            t_Chksum = clsByteArrSrv.CalcCheckSum(t_Clean);
            pChksumOK = t_FileChkSum == t_Chksum;
            return t_Clean;
        }
        /// <summary>
        /// Check discrimination between header or other
        /// </summary>
        /// <param name="pChunk">Data row</param>
        /// <returns>true - if the row is header</returns>
        private bool prvIsHeaderChunk(byte[] pChunk)
        {
            // Applies the data-table header layout and returns true only when each field read fits
            // inside the row and the design block decompresses. Bounds failures and any
            // decompression exception give false.
            int i = 8;
            bool t_Decompress = false;
            Table t_Log = new Table();
            t_Log.UniqueNumber = BitConverter.ToUInt32(pChunk, i);
            i += 4;
            t_Log.OsVersion = BitConverter.ToUInt32(pChunk, i);
            i += 4;
            short t_DataLen = BitConverter.ToInt16(pChunk, i);
            i += 2;
            //Check that the code binary is inside the chunk.
            if (t_DataLen <= 0 || (i + t_DataLen) >= pChunk.Length)
            {
                return false;
            }
            byte[] t_ByteData = null;
            //Mark this chunk as Code binary
            int t_WithAdd = 0;
            if (0 == pChunk[i + t_DataLen - 1])
            {
                t_WithAdd = 1;
            }
            byte[] t_BinDesig = new byte[t_DataLen - t_WithAdd];
            Array.Copy(pChunk, i, t_BinDesig, 0, t_DataLen - t_WithAdd);
            // Example: a design length of 480 passes the first test (18 + 480 = 498 < 512) but
            // fails the next one, since 498 + 22 exceeds 512.
            i += t_DataLen;
            //Check that the two CRCs and the name length read below are inside the chunk.
            if ((i + 22) > pChunk.Length)
            {
                return false;
            }

            t_Log.DesignCRC = BitConverter.ToInt32(pChunk, i);
            i += 4;
            t_Log.DbDesighCRC = BitConverter.ToInt32(pChunk, i);
            i += 16;

            //Check that the table name is inside the chunk.
            short t_Len = BitConverter.ToInt16(pChunk, i);
            // A negative name length is treated as 8 bytes.
            if (t_Len < 0)
            {
                t_Len = 8;
            }
            i += 2 + t_Len;
            if ((i + 2) > pChunk.Length)
            {
                return false;
            }
            // The second length only advances i. It needs no bounds check because nothing after it
            // is read.
            t_Len = BitConverter.ToInt16(pChunk, i);
            i += 2 + t_Len;
            //Check that the code binary is ok.
            try
            {
                // The result rests on this call, since DecompressZip either returns true or
                // throws.
                t_Decompress = clsByteArrSrv.DecompressZip(t_BinDesig, out t_ByteData);
            }
            catch
            {
                return false;
            }
            return t_Decompress;
        }
        public string TargetPath
        {
            get { return _targetPath; }
            set { _targetPath = value; }
        }
        public string FileToProcess
        {
            set 
            {
                // Any earlier file is closed first. If opening fails, an Abort error goes to
                // RaiseErrorFunc and _fileLength stays 0.
                Dispose();
                _fileLength = 0;
                try
                {
                    _oFS = new FileStream(value, FileMode.Open, FileAccess.Read);
                    _oBR = new BinaryReader(_oFS);
                    _fileToProcess = value;
                    _fileLength = _oFS.Length;
                }
                catch (Exception e)
                {
                    this._raiseErrorFunc(new Error(enErrorType.eET_Abort, e));
                }
            }
        }

        public void Dispose()
        {
            // Closes the stream and the reader but leaves both fields set.
            if (null != _oFS)
            {
                _oFS.Close();
                _oFS.Dispose();
            }
            if (null != _oBR)
            {
                _oBR.Close();
            }
        }

        public void InitProgressBar(ref ProgressBar pPrgBar)
        {
            // One step per 512-byte row, matching one OnIncreaseProgressBar call per row; a 5 MB
            // file gives a maximum of 10240.
            pPrgBar.Maximum = (int)(_fileLength / FILE_ROW_LENGTH);
            pPrgBar.Minimum = 0;
            pPrgBar.Value = 0;
        }

        /// <summary>
        /// Check if the <code>pLog</code> exist among those
        /// already assigned to save paths.
        /// </summary>
        /// <param name="pLog">a log to check</param>
        /// <param name="pFilePath">path if a log exist</param>
        /// <param name="pIgnore">ignore flag according to selection of previous logs</param>
        /// <returns></returns>
        private bool prvLogExist(ref Table pLog, ref string pFilePath, ref bool pIgnore)
        {
            // Scans _lstItems in order, using Table's == operator. On a match, pLog is replaced by
            // the stored table, so data gathered later goes to the object the split item holds.
            // pIgnore carries the user's earlier choice.
            foreach (SplitItem t_Item in _lstItems)
            {
                if (t_Item.Item == pLog)
                {
                    pLog = t_Item.Item;
                    pFilePath = t_Item.SavePath;
                    pIgnore = t_Item.Ignore;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// According to the log attributes show a dialog box
        /// for getting the decision about a log details
        /// </summary>
        /// <param name="pSI"></param>
        private void prvGetFileFromUser(ref SplitItem pSI)
        {
            // Repeats the dialogs until the user does one of three things: ignores the table,
            // picks overwrite or a new file, or picks append to a file that IsAppendLegal accepts.
            // It also repeats whenever prvAskForAppendIfPossible asks for a new name. Example:
            // choosing append on an unsuitable file shows a warning and starts again with the
            // found-file dialog.
            bool t_Ok = false;
            bool t_SelectNew = false;
            
            // Normal cursor while dialogs are open; the wait cursor is restored at the end for the
            // rest of the run.
            Cursor.Current = Cursors.Default;
            do
            {
                t_SelectNew = false;
                prvOnFoundNewTable(ref pSI);
                if (false == pSI.Ignore)
                {
                    prvAskForAppendIfPossible(ref pSI, ref t_SelectNew);
                }
                t_Ok = pSI.Ignore;
                if (false == t_Ok)
                {
                    t_Ok = false == pSI.Append;
                }
                if (false == t_Ok)
                {
                    if (false == _sdObjUtil.IsAppendLegal(pSI.SavePath, pSI.Item))
                    {
                        string t_Msg = "Selected file is not valid for Append operation.";
                        t_Msg += '\n';
                        t_Msg += "For saving to the selected file name choose Overwrite option.";
                        MessageBox.Show(_ownerFrom, t_Msg, "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        t_Ok = true;
                    }
                }
            } while (!t_Ok || t_SelectNew);
            
            if (!pSI.Ignore)
            {
                // Only kept tables are reported, and a handler must be attached.
                OnAddFile(pSI.SavePath, pSI.Item);
            }
            Cursor.Current = Cursors.WaitCursor;  
        }
        /// <summary>
        /// Try to check if a selected log/row/data table 
        /// can be added to an existing sd data table file.
        /// In this case show a message asking for append option.
        /// </summary>
        /// <param name="pSI">Item to save</param>
        /// <param name="pSelectNew">if pSI can't be appended for some reason
        /// this parameter will indicate that decision about the file name
        /// must be repeated</param>
        private void prvAskForAppendIfPossible(ref SplitItem pSI, ref bool pSelectNew)
        {
            // A path already taken by another table in this run is refused. A path to an existing
            // file asks the user whether to append or overwrite. Any other path is treated as a
            // new file.
            if (prvIsPathExistInList(pSI.SavePath))
            {
                pSelectNew = true;
                pSI.Append = false;
                MessageBox.Show(_ownerFrom,
                    String.Concat("A file name: '", pSI.SavePath, "', already in use.",
                    '\n', "Please enter different file name"),
                    "File name in use",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            else if (File.Exists(pSI.SavePath))
            {
                using (frmFileExistDlg t_FileExistDlg = new frmFileExistDlg())
                {
                    t_FileExistDlg.Path = pSI.SavePath;
                    t_FileExistDlg.Owner = _ownerFrom;
                    // Cancel, or an error reported by the dialog, sends the user back to choose
                    // another name.
                    if (DialogResult.OK == t_FileExistDlg.ShowDialog())
                    {
                        if (t_FileExistDlg.OnError)
                        {
                            MessageBox.Show(_ownerFrom, t_FileExistDlg.ErrorInst.Message + '\n' + "Enter different file name.",
                                "File Selection Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            pSelectNew = true;
                            pSI.Append = false;
                        }
                        else
                        {
                            pSelectNew = false;
                            pSI.Append = t_FileExistDlg.Append;
                        }
                    }
                    else
                    {
                        pSelectNew = true;
                        pSI.Append = false;
                    }
                }
            }
            else
            {
                pSI.Append = false; // a new file, also after an Append refused for another one
            }
            // Processes pending window messages after the dialogs close.
            Application.DoEvents();
        }
        /// <summary>
        /// Check if a path to save already exist in list.
        /// The item asked about is not in the list yet.
        /// </summary>
        /// <param name="pPath">Save path</param>
        /// <returns>
        /// True if a path is already in use.
        /// </returns>
        private bool prvIsPathExistInList(string pPath)
        {
            // Compares with string ==, which is ordinal and case-sensitive, so paths that differ
            // only in letter case count as different. Ignored items have a null SavePath and match
            // no real path.
            int t_Count = 0;
            foreach (SplitItem t_SI in _lstItems)
            {
                if (t_SI.SavePath == pPath)
                {
                    t_Count++;
                }
            }
            return t_Count > 0;
        }
        /// <summary>
        /// Create a dialog box, exposing attributes of found log/row/data table
        /// and allow changing the save path by pressing the "Browse" button
        /// and selecting the file. Save the dialog return code to pSI.
        /// </summary>
        /// <param name="pSI">Splitt item, where to store the save path</param>
        private void prvOnFoundNewTable(ref SplitItem pSI)
        {
            using (frmFoundFileDialog t_FoundFileDialog = new frmFoundFileDialog())
            {
                // Offers the item's own path when IsPathExist is true, otherwise
                // TargetPath\PlcName_Name.usd. For example, target D:\out, PLC P1 and table T1
                // give D:\out\P1_T1.usd.
                string t_Path = (pSI.IsPathExist ? pSI.SavePath : (_targetPath + "\\" + pSI.Item.PlcName + "_" + pSI.Item.Name + FILE_EXTENSION));

                t_FoundFileDialog.TableName = pSI.Item.Name;
                t_FoundFileDialog.PlcName = pSI.Item.PlcName;
                t_FoundFileDialog.FileExtension = FILE_EXTENSION;
                t_FoundFileDialog.PlcID = pSI.Item.UniqueNumber;
                t_FoundFileDialog.SavePath = t_Path;
                t_FoundFileDialog.Owner = _ownerFrom;
                t_FoundFileDialog.Style = _style;
                if (DialogResult.OK == t_FoundFileDialog.ShowDialog())
                {
                    pSI.Ignore = false;
                    pSI.SavePath = t_FoundFileDialog.SavePath;
                    // A path without an extension gets .usd; a path with any other extension is
                    // kept as typed.
                    if (!Path.HasExtension(pSI.SavePath))
                    {
                        pSI.SavePath = pSI.SavePath + FILE_EXTENSION;
                    }
                }
                else
                {
                    // Cancel marks the table ignored and clears its path.
                    pSI.Ignore = true;
                    pSI.SavePath = null;
                }
            }
            Application.DoEvents();
        }

        public void ResolveAlarmsLogData()
        {
            // Splits an alarms log, where every row has a checksum and carries a block of alarm
            // records for one PLC's alarms table. Rows with a bad checksum are reported as
            // skippable errors and passed over. The type and structure-version bytes are checked
            // on every row, not just the first.
            Table t_Alms = null;
            byte[] t_ContBuf = new byte[FILE_ROW_LENGTH];
            int t_ReadAmount;
            long t_TotalReadAmount = 0;

             bool t_ChksumOK = true;
             bool t_Ignore = false;
             byte t_ArrLength = 0;
             string t_Path = "";
             byte[] t_Content = null;

             _lstItems = new List<SplitItem>();
             _style = enWizardStyle.eWS_Alarms;
             SplitItem t_SI = null;
            Cursor.Current = Cursors.WaitCursor;
            while ((!_abort) && ((t_ReadAmount = prvGetChunkFromFileStream(ref t_Content)) > 0))
            {
                // The running total lets error messages give the row's number within the whole
                // file.
                t_TotalReadAmount += t_ReadAmount;
                int t_ReadCounter = 0;
                do
                {
                    Array.Copy(t_Content, t_ReadCounter, t_ContBuf, 0, FILE_ROW_LENGTH);
                    byte[] t_Clean = prvCheckAndRemoveChkSum(ref t_ChksumOK, t_ContBuf);
                    t_ReadCounter += FILE_ROW_LENGTH;
                    if (false == t_ChksumOK)
                    {
                        // The counter has already moved past this row, so the number is 1-based:
                        // the first row of the first chunk reports 1. The continue jumps to the
                        // loop condition, so this row gets no progress tick.
                        Exception t_E = new Exception("Corrupted SD file, row number " + (t_TotalReadAmount - t_ReadAmount + t_ReadCounter) / FILE_ROW_LENGTH + " - check sum failed.");
                        this._raiseErrorFunc(new Error(enErrorType.eET_Skip, t_E));
                        continue;
                    }
                    // After the checksum, byte 0 must be 0 and byte 1 must be 2. Either mismatch
                    // raises an Abort error and leaves the row loop.
                    if ((((byte)enFileType.eFT_Alarms) - 1) != t_Clean[0])
                    {
                        Exception t_E = new Exception("Invalid File. Not a Evteria SD Alarms Log file.");
                        t_E.Source = this.GetType().ToString();
                        _raiseErrorFunc(new Error(enErrorType.eET_Abort, t_E));
                        t_ChksumOK = false;
                        break;
                    }
                    if (ALARMS_STRUCT_VERSION != t_Clean[1])
                    {
                        Exception t_E = new Exception("Alarm Structure Version mismatch.");
                        t_E.Source = this.GetType().ToString();
                        _raiseErrorFunc(new Error(enErrorType.eET_Abort, t_E));
                        t_ChksumOK = false;
                        break;
                    }
                    // Payload layout: alarm count at 2 (one byte, with byte 3 skipped), unique
                    // number at 4, 20-byte PLC name at 8, and alarm records from 28.
                    int i = 2;
                    t_ArrLength = t_Clean[i];
                    i += 2;
                    t_Alms = new Table();
                    // Each alarms table gets key -2, the shared alarms table name and a design CRC
                    // of 0.
                    t_Alms.Key = -2;
                    t_Alms.Name = clsSdObjUtil.AlarmsLogTableName;
                    t_Alms.DesignCRC = 0;
                    t_Alms.UniqueNumber = BitConverter.ToUInt32(t_Clean, i);
                    i += 4;
                    t_Alms.PlcName = clsByteArrSrv.ByteArrToString(t_Clean, i, 20, true);
                    i += 20;

                    if (!prvLogExist(ref t_Alms, ref t_Path, ref t_Ignore))
                    {
                        t_Alms.NumberOfRows = t_ArrLength;
                        // The count times clsAlarm.BinaryDataLength bytes, starting at 28, must
                        // fit inside the 508-byte payload.
                        byte[] t_Data = new byte[clsAlarm.BinaryDataLength * t_Alms.NumberOfRows];
                        Array.Copy(t_Clean, i, t_Data, 0, t_Data.Length);
                        t_Alms.Data = t_Data;
                        t_SI = new SplitItem(false, false, null, t_Alms);
                        prvGetFileFromUser(ref t_SI);
                        if (!t_SI.Ignore)
                        {
                            if (t_SI.Append)
                            {
                                _sdObjUtil.AppendDataTo(t_SI.SavePath, t_Alms);
                            }
                            else
                            {
                                _sdObjUtil.CreateSdObject(t_SI.SavePath, t_Alms);
                            }
                        }
                        _lstItems.Add(t_SI);
                    }
                    else if(false == t_Ignore)
                    {
                        t_Alms.NumberOfRows = t_ArrLength;
                        byte[] t_Data = new byte[clsAlarm.BinaryDataLength * t_Alms.NumberOfRows];
                        Array.Copy(t_Clean, i, t_Data, 0, t_Data.Length);
                        t_Alms.Data = t_Data;
                        _sdObjUtil.AppendDataTo(t_Path, t_Alms);
                    }
                    this.OnIncreaseProgressBar();
                } while ((!_abort) && (t_ReadCounter < t_ReadAmount));
            }
            _oBR.Close();
            _sdObjUtil.StopWriteSession();
            Cursor.Current = Cursors.Default;
        }
    }//end of class
}//end namespace
