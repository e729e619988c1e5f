/*
 * Models a table as column definitions (tblColumn) plus one flat byte buffer of row data, and
 * converts the column definitions to and from a binary design block. Cell access finds bytes by
 * position: a row starts at row * RowSizeInBytes, and inside the row each column starts after the
 * summed SizeInBytes of the columns before it. CreateDesign writes a ten-byte pre-header, one
 * 26-byte record per column, and then the null-terminated name and description strings.
 * RestoreFromBinDesign reads that layout back into _columns. Until _columns is set, every
 * column-based member throws. Tables compare equal when DesignCRC and UniqueNumber match.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SdTools
{
    /*************************************************
     *          Byte-Array structure in
     *          "pv_extend_binary" format:
     * 
     * short   PureDesignLength; // length of 'pure' design as a l.e. value
     *         TableHeader
     * short   NumberOfColumns;
     * short   Key;
     * short   NumberOfRows;
     * short   _not_used;
     * array of Field:
     *     short FieldType
     *     short _not_used1;
     *     short NumberOfItems; - length: 3 default, e.g. x, y, z
     *     short Key;
     *     short StringLength;
     *     short _not_used2;
     *     bool - ReadOnly;
     *     bool - PartOfProject
     *     short   ViewFormat;
     *     short   _not_used3;
     *     int MinimumValue;
     *     int MaximumValue;
     *         Title, null-terminated
     *         FieldTitle followed by item texts, e.g. |X|Y|Z|, 
     *         each null-terminated
     * 
     * all strings has to be in ini-encoding!!!
     * 
     ************************************************/

    /// <summary>
    /// Klasse stellt eine Tabelle in der PLC dar. Die Tabelle besteht aus einigen Spalten, die mehrere Feld enthalten.
    /// Über eine Key, die die eindeutige Referenzierung einer Fromatierung der Zellinhalte erlaubt. Weiter liegt den
    /// Tabellen eine eindeutige Nummer zugrunde, die sogenannte UniqueNumber, die ebenfalls die Tabelle
    /// in der PLC eindeutig bezeichnet.
    /// </summary>
    public class Table
    {
        /// <summary>
        /// Name der Tabelle
        /// </summary>
        private string _name;

        /// <summary>
        /// The parameterless constructor sets this to "Unknown". Otherwise it changes only through
        /// PlcName or the copy constructor.
        /// </summary>
        private string _plcName;

        /// <summary>
        /// Eindeutige Tabellen-Nummer
        /// </summary>
        private UInt32 _uniqNumber;

        /// <summary>
        /// Prüf-Summe des Tabellen-Design (Aufbau und Anordnung der Tabellen im PLC-Speicher)
        /// </summary>
        private int _designCRC;

        /// <summary>
        /// Array der Tabellenspalten, enthalten die Spaltendefinition
        /// </summary>
        private tblColumn[] _columns;

        /// <summary>
        /// Anzahl der Datenzeilen der Tabelle
        /// </summary>
        protected int _numOfRows;

        /// <summary>
        /// Byte-Array, das die plattform-unabhängige Tabellen-Design Beschreibung enthält
        /// </summary>
        private byte[] _data;

        /// <summary>
        /// Eindeutige Index-Nummer, die von der Applikation bei Verwendung der Formatierungs-Tabelle generiert wird
        /// </summary>
        private int _key;

        private UInt32 _OsVersion;

        private int _dbDesignCRC;

        /// <summary>
        /// Stays -1 until RowIndex is given a non-negative value; the RowIndex setter can never put
        /// -1 back.
        /// </summary>
        protected int _position = -1;

        /// <summary>
        /// _columns and _name stay null here, so NumberOfItems, RowSizeInBytes, the header
        /// properties and CreateDesign throw until Fields is assigned or a RestoreFromBinDesign
        /// call gets past creating its column array.
        /// </summary>
        public Table()
        {
            _plcName = "Unknown";
            _data = new byte[] { };
            _position = -1;
        }

        /// <summary>
        /// Requires t's columns to be non-null, because their Length is read without a check.
        /// </summary>
        public Table(Table t)
        {
            _name = t.Name;
            _plcName = t.PlcName;
            _uniqNumber = t.UniqueNumber;
            _designCRC = t.DesignCRC;
            _key = t.Key;
            _columns = new tblColumn[t._columns.Length];
            _numOfRows = t.NumberOfRows;
            _OsVersion = t.OsVersion;
            _dbDesignCRC = t.DbDesighCRC;
            for (int i = 0; i < _columns.Length; i++)
            {
                // Each column is rebuilt through tblColumn's copy constructor, so the two tables
                // hold separate column objects.
                _columns[i] = new tblColumn(t._columns[i]);
            }
            // Gives the copy its own byte array, so SetValueOfItemInCell on one table does not
            // change the other's row data.
            _data = new byte[t.Data.Length];
            t.Data.CopyTo(_data, 0);
            // Copies the raw value, including -1, which the RowIndex setter itself would reject.
            _position = t.RowIndex;
        }

        public virtual int NumberOfRows
        {
            get { return _numOfRows; }
            // Zero and negative values are ignored, so a row count that has been set can never go
            // back to 0. RestoreFromBinDesign relies on this when it checks NumberOfRows < 1.
            set { if (value > 0) _numOfRows = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string PlcName
        {
            get { return _plcName; }
            set { _plcName = value; }
        }

        public UInt32 UniqueNumber
        {
            get { return _uniqNumber; }
            set { _uniqNumber = value; }
        }

        public int DesignCRC
        {
            get { return _designCRC; }
            set { _designCRC = value; }
        }

        public tblColumn[] Fields
        {
            get { return _columns; }
            set { _columns = value; }
        }

        public int NumberOfItems
        {
            get
            {
                int n = 0;
                // Counts items across all columns; columns with 3, 1 and 2 items give 6.
                for (int i = 0; i < _columns.Length; i++)
                {
                    n += _columns[i].NumberOfItems;
                }
                return n;
            }
        }

        /// <summary>
        /// Sammlung der Spaltenköpfe; die Anzahl der Zeichenketten in diesem Array entspricht NumberOfItems
        /// </summary>
        public string[] ColumnItemHeaders
        {
            get
            {
                string[] sa = new string[NumberOfItems];
                int idx = 0;
                string cap2 = "";
                foreach (tblColumn t in _columns)
                {
                    // A single-item column contributes only its title, Descriptions[0].
                    if (1 == t.NumberOfItems)
                    {
                        sa[idx++] = t.Descriptions[0];
                    }
                    else
                    {
                        // A multi-item column yields one header per item. Descriptions[i + 1] is
                        // item i's text, so a title "Pos" with items X, "" and Z gives "Pos (X)",
                        // "Pos (Item 1)" and "Pos (Z)".
                        for (int i = 0; i < t.NumberOfItems; i++)
                        {
                            cap2 = t.Descriptions[i + 1];
                            if (0 == cap2.Length)
                            {
                                cap2 = "Item " + i.ToString();
                            }
                            cap2 = " (" + cap2 + ")";
                            sa[idx++] = t.Descriptions[0] + cap2;
                        }
                    }
                }
                return sa;
            }
        }

        public string[] ColumnHeaders
        {
            get
            {
                // Holds one entry per column. For a title "Pos" with three items the entry is "Pos
                // (" + TypeAsString + ", 3)"; the item count is added only when it is above 1.
                string[] sa = new string[Fields.Length];
                int idx = 0;
                string cap2 = "";
                foreach (tblColumn t in _columns)
                {
                    cap2 = t.Descriptions[0] + " (" + t.TypeAsString;
                    if (1 < t.NumberOfItems)
                    {
                        cap2 += ", " + t.NumberOfItems.ToString();
                    }
                    cap2 += ")";
                    sa[idx++] = cap2;
                }
                return sa;
            }
        }


        public int Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public UInt32 OsVersion
        {
            get { return _OsVersion; }
            set { _OsVersion = value; }
        }

        public int DbDesighCRC
        {
            get { return _dbDesignCRC; }
            set { _dbDesignCRC = value; }
        }

        virtual public int RowIndex
        {
            get { return _position; }
            // Negative values are ignored.
            set { if (value > -1) _position = value; }
        }

        /// <summary>
        /// Fills one string per column, or one per item when pSeparateItems is set. When pWithIndex
        /// is set, the row number goes first and every later slot shifts by one.
        /// </summary>
        public string[] RowValuesToStringArray(
            int pRowIndex,
            bool pWithIndex,
            bool pSeparateItems)
        {
            int nbRet = pWithIndex ? 1 : 0;
            // Columns with 3 and 1 items, pWithIndex true and pSeparateItems true give 4 + 1 = 5
            // slots; with pSeparateItems false they give 2 + 1 = 3 slots.
            int nbPara = pSeparateItems ? NumberOfItems : _columns.Length;
            string[] strArray = new string[nbPara + nbRet];

            string[] ia = null;

            if (nbRet != 0)
            {
                strArray[0] = pRowIndex.ToString();
            }
            // For a row outside 0..NumberOfRows-1, every slot stays null except the optional index
            // string.
            if (pRowIndex >= 0 && pRowIndex < _numOfRows)
            {
                for (int i = 0, ii = 0; i < _columns.Length; i++)
                {
                    byte[] cellBytes = prvCellDataBytes(pRowIndex, i);
                    // ii is the output position. It moves by one for a whole-cell string and by
                    // the returned array's length for a split multi-item cell.
                    if (1 == _columns[i].NumberOfItems || !pSeparateItems)
                    {
                        strArray[ii + nbRet] = _columns[i].CellDataToString(cellBytes);
                        ii++;
                    }
                    else
                    {
                        ia = _columns[i].CellDataToStringArray(cellBytes);
                        ia.CopyTo(strArray, ii + nbRet);
                        ii += ia.Length;
                    }
                }
            }
            return strArray;
        }

        public string[] ColumnCaptions
        {
            get
            {
                int n = 0;
                for (int i = 0; i < _columns.Length; i++)
                {
                    // Allocates one slot more than the column's item count.
                    n += _columns[i].NumberOfItems + 1;
                }
                string[] sa = new string[n];
                for (int fi = 0, ci = 0; fi < _columns.Length; fi++)
                {
                    for (int f = 0; f < _columns[fi].NumberOfItems; f++)
                    {
                        // Each caption is the column title, with the item text added after a
                        // newline when that text is not empty.
                        sa[ci] = _columns[fi].Descriptions[0];
                        if (_columns[fi].Descriptions[f + 1].Length > 0)
                        {
                            sa[ci] += '\n' + _columns[fi].Descriptions[f + 1];
                        }
                        ci++;
                    }
                    // Skips the extra slot, leaving a null entry after each column's captions.
                    // Columns with 2 and 1 items give five entries, with nulls at positions 2 and
                    // 4.
                    ci++;
                }
                return sa;
            }
        }

        private string prvCellValueToString(int pRow, int pCol)
        {
            byte[] buff = prvCellDataBytes(pRow, pCol);
            return _columns[pCol].CellDataToString(buff);
        }

        /// <summary>
        /// The data is row-major with no gaps. For column sizes 4, 12 and 2 a row takes 18 bytes,
        /// so row 2, column 2 starts at 36 + 4 + 12 = 52.
        /// </summary>
        private byte[] prvCellDataBytes(int pRow, int pCol)
        {
            int bStart = pRow * RowSizeInBytes;
            int i;
            for (i = 0; i < pCol; i++)
            {
                bStart += _columns[i].SizeInBytes;
            }
            byte[] buff = new byte[_columns[pCol].SizeInBytes];

            // Array.Copy throws if the row or column lies past the end of _data.
            Array.Copy(_data, bStart, buff, 0, _columns[pCol].SizeInBytes);
            return buff;
        }

        public void SetValueOfItemInCell(
            int pRow,
            int pCol,
            int pItemIndex,
            object pItemValue)
        {
            // Every item of a column is taken to have the same width. A 12-byte column with 3
            // items gives iLength 4, and item 2 starts 8 bytes into the cell.
            int bStart = pRow * RowSizeInBytes;
            int iLength = _columns[pCol].SizeInBytes / _columns[pCol].NumberOfItems;
            byte[] valueAsBytes = null;
            for (int i = 0; i < pCol; i++)
            {
                bStart += _columns[i].SizeInBytes;
            }

            bStart += (pItemIndex * iLength);

            // For flag columns, the column's SizeInBytes bytes are copied from bStart and one bit
            // is changed. Item k is bit k % 8 of byte k / 8, so item 10 is bit 2 (mask 0x04) of
            // byte 1.
            if ((int)enFieldTypes.eFT_Flags == _columns[pCol].Type)
            {
                valueAsBytes = new byte[_columns[pCol].SizeInBytes];
                Array.Copy(_data, bStart, valueAsBytes, 0, valueAsBytes.Length);

                byte cb = valueAsBytes[pItemIndex / 8];
                byte vb = 0;
                int n = 1;
                n <<= (pItemIndex % 8);
                // A value that does not parse as a byte leaves vb at 0, so the bit is cleared
                // exactly as it is for 0.
                Byte.TryParse(pItemValue.ToString(), out vb);
                if (vb == 0)
                {
                    // Inverting the mask (0x04 becomes 0xFB after the byte cast) clears only the
                    // chosen bit.
                    n = ~n;
                    cb &= (byte)(n);
                }
                else
                {
                    cb |= (byte)n;
                }

                valueAsBytes[pItemIndex / 8] = cb;
            }
            else
            {
                // Other types get their bytes from the column itself. How far the write below
                // reaches depends on the length of that returned array.
                valueAsBytes = _columns[pCol].GetValueBytes(pItemValue);
            }

            Array.Copy(valueAsBytes, 0, _data, bStart, valueAsBytes.Length);
        }

        public object GetValueOfItemInCell(
            int pRow,
            int pCol,
            int pItemIndex)
        {
            // Copies out the whole cell and lets the column pick item pItemIndex from it. The
            // result is whatever ItemDataToString returns.
            int bStart = pRow * RowSizeInBytes;
            int i;
            for (i = 0; i < pCol; i++)
            {
                bStart += _columns[i].SizeInBytes;
            }
            byte[] cellBytes = new byte[_columns[pCol].SizeInBytes];
            Array.Copy(_data, bStart, cellBytes, 0, cellBytes.Length);
            return _columns[pCol].ItemDataToString(cellBytes, pItemIndex);
        }

        /// <summary>
        /// Computed again on every call. It is the stride between rows in _data.
        /// </summary>
        public int RowSizeInBytes
        {
            get
            {
                int i = 0;
                for (int c = 0; c < _columns.Length; c++)
                {
                    i += _columns[c].SizeInBytes;
                }
                return i;
            }
        }

        /// <summary>
        /// Byte values are written with BitConverter in the machine's byte order. The pre-header
        /// gets the design length at bytes 0-1, the column count at 2-3 and the row count at 6-7;
        /// bytes 4-5 and 8-9 stay zero.
        /// </summary>
        public byte[] CreateDesign()
        {
            byte[] design = new byte[26];
            byte[] titleBytes = null;
            byte[] buffStr = null;
            byte[] descBytes = null;

            byte[] buffColumnDesign = null;
            byte[] preHeader = null;

            // Each column takes a 26-byte record. Offsets 2-3, 10-11 and 16-17 are never written
            // and stay zero.
            buffColumnDesign = new byte[_columns.Length * 26];
            int offset = 0;
            // String space is counted as chars plus one zero terminator: first for the table name,
            // then for every description of every column.
            int buffSize = _name.Length + 1;

            preHeader = new byte[10];
            // Counts are cast to Int16, so values above 32767 do not survive.
            Array.Copy(BitConverter.GetBytes((Int16)(_columns.Length)), 0, preHeader, 2, 2);
            Array.Copy(BitConverter.GetBytes((Int16)(_numOfRows)), 0, preHeader, 6, 2);

            foreach (tblColumn t in _columns)
            {
                Array.Copy(BitConverter.GetBytes((Int16)(t.Type)), 0, buffColumnDesign, offset, 2);
                Array.Copy(BitConverter.GetBytes((Int16)(t.NumberOfItems)), 0, buffColumnDesign, offset + 4, 2);
                Array.Copy(BitConverter.GetBytes((Int16)(t.Key)), 0, buffColumnDesign, offset + 6, 2);
                Array.Copy(BitConverter.GetBytes((Int16)(t.StringLength)), 0, buffColumnDesign, offset + 8, 2);
                // ReadOnly and PartOfProject take one byte each, 1 for true and 0 for false.
                buffColumnDesign[offset + 12] = (byte)(t.ReadOnly ? 1 : 0);
                buffColumnDesign[offset + 13] = (byte)(t.PartOfProject ? 1 : 0);
                Array.Copy(BitConverter.GetBytes((Int16)(t.ViewFormat)), 0, buffColumnDesign, offset + 14, 2);
                Array.Copy(BitConverter.GetBytes(t.MinValue), 0, buffColumnDesign, offset + 18, 4);
                Array.Copy(BitConverter.GetBytes(t.MaxValue), 0, buffColumnDesign, offset + 22, 4);
                offset += 26;

                foreach (string d in t.Descriptions)
                {
                    buffSize += d.Length + 1;
                }
            }
            titleBytes = new byte[buffSize];
            offset = 0;
            // Made one byte longer than the name so the last byte, left at zero, ends the string.
            // The copy below assumes the converted bytes fit into that size.
            buffStr = new byte[_name.Length + 1];
            byte[] title = null;
            clsByteArrSrv.StringToAsciiArray(_name, out title);
            Array.Copy(title, 0, buffStr, 0, title.Length);

            Array.Copy(buffStr, 0, titleBytes, offset, buffStr.Length);
            offset += buffStr.Length;
            foreach (tblColumn t in _columns)
            {
                foreach (string d in t.Descriptions)
                {
                    buffStr = new byte[d.Length + 1];
                    clsByteArrSrv.StringToAsciiArray(d, out descBytes);
                    Array.Copy(descBytes, 0, buffStr, 0, descBytes.Length);
                    Array.Copy(buffStr, 0, titleBytes, offset, buffStr.Length);
                    offset += buffStr.Length;
                }
            }

            design = new byte[preHeader.Length + buffColumnDesign.Length + titleBytes.Length];
            // The stored length covers the pre-header without its own two bytes, plus the column
            // records. Three columns give 8 + 78 = 86, so the strings start at offset 2 + 86 = 88.
            Array.Copy(BitConverter.GetBytes((Int16)(preHeader.Length - 2 + buffColumnDesign.Length)), 0, preHeader, 0, 2);
            Array.Copy(preHeader, 0, design, 0, preHeader.Length);
            Array.Copy(buffColumnDesign, 0, design, preHeader.Length, buffColumnDesign.Length);
            Array.Copy(titleBytes, 0, design, preHeader.Length + buffColumnDesign.Length, titleBytes.Length);
            return design;
        }

        /// <summary>
        /// Reads a block in CreateDesign's layout. It returns false when parsing throws inside the
        /// try, and fields set before the failure keep their new values.
        /// </summary>
        public bool RestoreFromBinDesign(byte[] pDesign)
        {
            int index = 0;
            int bufferStart = 0;
            Int16 pureDesignLength = Int16.MinValue;
            Int16 numOfCols = 0;

            // This read is outside the try, so input shorter than two bytes throws instead of
            // returning false.
            pureDesignLength = BitConverter.ToInt16(pDesign, index);
            index += 2;
            // Skips the length prefix and the pure design to reach the strings. bufferStart is
            // then reused as the index of the next description.
            bufferStart = 2 + pureDesignLength;
            bool rslt = true;
            try
            {
                // If that region holds no zero byte, the result is null and the Name lookup below
                // throws, which makes the method return false.
                string[] Descriptions = prvBuildDescriptionsFromBytes(pDesign, bufferStart, pDesign.Length - bufferStart);
                bufferStart = 0;

                numOfCols = BitConverter.ToInt16(pDesign, index);
                index += 2;
                Key = BitConverter.ToInt16(pDesign, index);
                index += 2;
                // A row count set earlier wins over the stored one.
                if (NumberOfRows < 1)
                {
                    NumberOfRows = BitConverter.ToInt16(pDesign, index);
                }
                // Moves past the row count and the unused two bytes to the first column record at
                // offset 10.
                index += 4;
                // The first string is the table name. Each column then takes NumberOfItems + 1
                // strings in order: its title, then one text per item.
                Name = Descriptions[bufferStart++];
                _columns = new tblColumn[numOfCols];
                for (Int16 i = 0; i < numOfCols; i++)
                {
                    _columns[i] = new tblColumn();
                    _columns[i].TableKey = Key;
                    _columns[i].Index = i;
                    // Reads the fields at the same offsets within the 26-byte record that
                    // CreateDesign writes.
                    _columns[i].Type = BitConverter.ToInt16(pDesign, index);
                    _columns[i].NumberOfItems = BitConverter.ToInt16(pDesign, index + 4);
                    _columns[i].Key = BitConverter.ToInt16(pDesign, index + 6);
                    _columns[i].StringLength = BitConverter.ToInt16(pDesign, index + 8);
                    _columns[i].ReadOnly = pDesign[index + 12] == 0 ? false : true;
                    _columns[i].PartOfProject = pDesign[index + 13] == 0 ? false : true;
                    _columns[i].ViewFormat = BitConverter.ToInt16(pDesign, index + 14);
                    _columns[i].MinValue = BitConverter.ToInt32(pDesign, index + 18);
                    _columns[i].MaxValue = BitConverter.ToInt32(pDesign, index + 22);
                    index += 26;

                    string[] desc = new string[_columns[i].NumberOfItems + 1];
                    for (int j = 0; j < _columns[i].NumberOfItems + 1; j++)
                    {
                        desc[j] = Descriptions[bufferStart++];
                    }
                    _columns[i].Descriptions = desc;
                }
            }
            catch
            {
                rslt = false;
            }
            return rslt;
        }

        /// <summary>
        /// Reads a design that has no length prefix, with the strings passed separately as one
        /// '\0'-separated string. Exceptions turn into a false result, just as in the other
        /// overload.
        /// </summary>
        public bool RestoreFromBinDesign(
            byte[] pPureTblDesign,
            string pDescriptions)
        {
            int index = 0;
            int bufferStart = 0;

            bool rslt = true;
            try
            {
                // A trailing '\0' produces an empty last element, which is never consumed.
                string[] Descriptions = pDescriptions.Split(new char[] { '\0' });
                Int16 numOfCols = BitConverter.ToInt16(pPureTblDesign, index);
                index += 2;
                Key = BitConverter.ToInt16(pPureTblDesign, index);
                index += 2;
                if (NumberOfRows < 1)
                {
                    NumberOfRows = BitConverter.ToInt16(pPureTblDesign, index);
                }
                // Leaves index at 6 with no byte skipped after the row count.
                index += 2;
                Name = Descriptions[bufferStart++];
                _columns = new tblColumn[numOfCols];
                for (Int16 i = 0; i < numOfCols; i++)
                {
                    _columns[i] = new tblColumn();
                    _columns[i].TableKey = Key;
                    _columns[i].Index = i;
                    // The first column record begins at 8, two bytes past index, so type, item
                    // count, key and string length are read at index + 2 through index + 10.
                    _columns[i].Type = BitConverter.ToInt16(pPureTblDesign, index + 2);
                    _columns[i].NumberOfItems = BitConverter.ToInt16(pPureTblDesign, index + 6);
                    _columns[i].Key = BitConverter.ToInt16(pPureTblDesign, index + 8);
                    _columns[i].StringLength = BitConverter.ToInt16(pPureTblDesign, index + 10);
                    _columns[i].ReadOnly = pPureTblDesign[index + 12] == 0 ? false : true;
                    _columns[i].PartOfProject = pPureTblDesign[index + 13] == 0 ? false : true;
                    _columns[i].ViewFormat = BitConverter.ToInt16(pPureTblDesign, index + 14);
                    _columns[i].MinValue = BitConverter.ToInt32(pPureTblDesign, index + 18);
                    _columns[i].MaxValue = BitConverter.ToInt32(pPureTblDesign, index + 22);
                    index += 26;

                    string[] desc = new string[_columns[i].NumberOfItems + 1];
                    for (int j = 0; j < _columns[i].NumberOfItems + 1; j++)
                    {
                        desc[j] = Descriptions[bufferStart++];
                    }
                    _columns[i].Descriptions = desc;
                }
            }
            catch
            {
                rslt = false;
            }
            return rslt;
        }

        /// <summary>
        /// Splits the range into strings that each end at a zero byte. Bytes after the last zero
        /// are dropped, and null is returned when there is no zero byte.
        /// </summary>
        private string[] prvBuildDescriptionsFromBytes(byte[] pByteArr, int pStart, int pLength)
        {
            string[] rslt = null;
            int cntParts = 0;
            byte partValue = 0;

            // The first pass only counts terminators so the result array can be sized.
            for (int bIdx = 0; bIdx < pLength; bIdx++)
            {
                partValue = pByteArr[bIdx + pStart];

                if (0 == partValue)
                    cntParts++;
            }
            if (cntParts > 0)
            {
                rslt = new string[cntParts];
                int i = 0, j = 0;
                for (int bIdx = 0; bIdx < pLength; bIdx++)
                {
                    partValue = pByteArr[bIdx + pStart];

                    if (0 == partValue)
                    {
                        // i marks where the current string starts. Bytes 'A',0,0,'B' give "A" and
                        // "", and the trailing 'B' is dropped.
                        rslt[j++] = clsByteArrSrv.ByteArrToString(pByteArr, i + pStart, bIdx - i, false);
                        i = bIdx + 1;
                    }
                }
            }
            return rslt;
        }

        /// <summary>
        /// Requires exactly the same runtime type, then defers to ==, which compares DesignCRC and
        /// UniqueNumber.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != this.GetType())
            {
                return false;
            }

            Table lObj = obj as Table;

            return lObj == this;
        }

        public override int GetHashCode()
        {
            // Built from what == compares, so equal tables give equal codes.
            return DesignCRC ^ (int)UniqueNumber;
        }

        public static bool operator ==(Table t1, Table t2)
        {
            // The casts to object make the null checks compare references instead of calling this
            // operator again.
            Object o1 = t1;
            Object o2 = t2;
            if (o1 == null && o2 == null)
            {
                return true;
            }
            if (o1 == null || o2 == null)
            {
                return false;
            }
            // Name, columns and row data play no part. Two tables with equal DesignCRC and
            // UniqueNumber are equal even if their contents differ.
            return t1.DesignCRC == t2.DesignCRC && t1.UniqueNumber == t2.UniqueNumber;
        }

        public static bool operator !=(Table t1, Table t2)
        {
            return !(t1 == t2);
        }

        /// <summary>
        /// True as soon as one column is ReadOnly. False when there are no columns; throws when
        /// _columns is null.
        /// </summary>
        public bool HasReadOnlyField
        {
            get
            {
                foreach (tblColumn c in _columns)
                {
                    if (c.ReadOnly)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Works the same way as HasReadOnlyField, but tests each column's PartOfProject flag.
        /// </summary>
        public bool HasPartOfProjectField
        {
            get
            {
                foreach (tblColumn c in _columns)
                {
                    if (c.PartOfProject)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
