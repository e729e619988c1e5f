/*
 * Describes one column of a table whose cells are fixed-size byte blocks, and converts between
 * those raw bytes and display text. The column's type, string length and item count decide how
 * many bytes each item and each cell take, and select the encoding used by GetValueBytes for one
 * item and by CellDataToStringArray for every item of a cell. Floats are stored with their 16-bit
 * halves swapped, and timers as hundredths of a second inside a 12-byte slot per item. Type should
 * be set before MinValue, MaxValue and any conversion, because those members read it.
 */
using System;
using System.Text;

namespace SdTools
{
    public class tblColumn
    {
        /// <summary>
        /// Joins item values in CellDataToString and separates the type label from its size or
        /// count in PropsAsShortString.
        /// </summary>
        private const string VALUE_SEARATOR_IN_CELL = "; ";
        /// <summary>
        /// Entry 0 is never returned by ItemDescriptions, so item n is labelled by entry n + 1.
        /// </summary>
        public string[] Descriptions;
        /// <summary>
        /// Count of items packed into one cell; the NumberOfItems setter only ever stores positive
        /// values.
        /// </summary>
        private int _numOfItems;
        private enFieldTypes _type;
        private int _tblKey;
        private int _key;
        private int _index;
        /// <summary>
        /// Byte size of a string cell; it doubles as the edit length for string columns.
        /// </summary>
        private int _strLength;
        private int _viewFormat;
        /// <summary>
        /// For timer columns the MinValue and MaxValue setters force these bounds to 0.
        /// </summary>
        private int _minValue;
        private int _maxValue;
        private bool _partOfProject;
        private bool _readOnly;

        public tblColumn()
        {
            // With an undefined type prvSizeOfType yields 0, so GetValueBytes returns null and
            // SizeInBytes is 0 until Type is set.
            Descriptions = new string[0];
            _numOfItems = 0;
            _type = enFieldTypes.eFT_NotDefined;
            _tblKey = 0;
            _index = 0;
            _strLength = 0;
            _viewFormat = 0;
            _partOfProject = false;
            _readOnly = false;
            _minValue = 0;
            _maxValue = 0;
        }

        /// <summary>
        /// Copies Descriptions into a new array so later edits to either column's array do not show
        /// in the other; other values are written straight to the fields, bypassing the setter
        /// checks.
        /// </summary>
        public tblColumn(tblColumn Column)
        {
            Descriptions = new string[Column.Descriptions.Length];
            Array.Copy(Column.Descriptions, Descriptions, Descriptions.Length);
            _numOfItems = Column.NumberOfItems;
            _type = (enFieldTypes)Column.Type;
            _tblKey = Column.TableKey;
            _index = Column.Index;
            _strLength = Column.StringLength;
            _viewFormat = Column.ViewFormat;
            _partOfProject = Column.PartOfProject;
            _readOnly = Column.ReadOnly;
            _minValue = Column.MinValue;
            _maxValue = Column.MaxValue;
        }

        /// <summary>
        /// Returns exactly NumberOfItems entries; when Descriptions is too short the rest stay
        /// null, e.g. Descriptions {"T","a","b"} with 3 items gives {"a","b",null}.
        /// </summary>
        public string[] ItemDescriptions
        {
            get
            {
                string[] res = new string[_numOfItems];
                for (int n = 0; n < _numOfItems; n++)
                {
                    if (Descriptions.Length > (n + 1))
                    {
                        res[n] = Descriptions[n + 1];
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// Encodes one item, parsed from pItemValue.ToString(), so pItemValue must not be null;
        /// returns null for a type of size 0, and a zero-filled array of the item size when parsing
        /// fails.
        /// </summary>
        public byte[] GetValueBytes(object pItemValue)
        {
            int itemSize = prvSizeOfType(_type);
            byte[] cellData = null;

            if (itemSize > 0)
            {
                cellData = new byte[itemSize];
                switch (_type)
                {
                    // The parsed 0–255 value is written as the whole byte, exactly as for the Byte
                    // type.
                    case enFieldTypes.eFT_Flags:
                        byte flag = 0;
                        if (byte.TryParse(pItemValue.ToString(), out flag))
                        {
                            cellData[0] = flag;
                        }
                        break;

                    case enFieldTypes.eFT_Byte:
                        byte b = 0;
                        if (byte.TryParse(pItemValue.ToString(), out b))
                        {
                            cellData[0] = b;
                        }
                        break;

                    case enFieldTypes.eFT_String:
                        string str = pItemValue.ToString();
                        // Text longer than StringLength is cut off, and shorter text leaves
                        // trailing zero bytes that the decoder treats as the end, e.g. "abc" with
                        // length 5 gives 61 62 63 00 00; each char is cast to byte, keeping only
                        // its low 8 bits.
                        int strLength = (str.Length > itemSize) ? itemSize : str.Length;
                        for (int n = 0; n < strLength; n++)
                        {
                            cellData[n] = (byte)str[n];
                        }
                        break;

                    case enFieldTypes.eFT_Float:
                        float floatValue = 0;
                        byte imTmp = 0;
                        byte imTmp2 = 0;
                        if (float.TryParse(pItemValue.ToString(), out floatValue))
                        {
                            // Swaps the two 16-bit halves of the BitConverter float bytes, putting
                            // bytes 2,3 first and 0,1 last. CellDataToStringArray undoes this
                            // through prvSwapWords, so both sides must change together.
                            cellData = BitConverter.GetBytes(floatValue);
                            imTmp = cellData[0];
                            imTmp2 = cellData[1];
                            cellData[0] = cellData[2];
                            cellData[1] = cellData[3];
                            cellData[2] = imTmp;
                            cellData[3] = imTmp2;
                        }
                        break;

                    // BitConverter writes the machine's byte order, the same order
                    // BitConverter.ToInt32 reads back in CellDataToStringArray.
                    case enFieldTypes.eFT_Long:
                        int longValue = 0;
                        if (int.TryParse(pItemValue.ToString(), out longValue))
                        {
                            cellData = BitConverter.GetBytes(longValue);
                        }
                        break;

                    case enFieldTypes.eFT_DW:
                        uint uLongValue = 0;
                        if (uint.TryParse(pItemValue.ToString(), out uLongValue))
                        {
                            cellData = BitConverter.GetBytes(uLongValue);
                        }
                        break;

                    case enFieldTypes.eFT_Unsigned_Integer:
                        ushort uIntValue = 0;
                        if (ushort.TryParse(pItemValue.ToString(), out uIntValue))
                        {
                            cellData = BitConverter.GetBytes(uIntValue);
                        }
                        break;

                    case enFieldTypes.eFT_Integer:
                        short intValue = 0;
                        if (short.TryParse(pItemValue.ToString(), out intValue))
                        {
                            cellData = BitConverter.GetBytes(intValue);
                        }
                        break;

                    case enFieldTypes.eFT_Timer:
                        // The buffer starts zeroed, so in the returned array bytes 0–1 and 6–11
                        // are zero, and only bytes 2–5 carry the value.
                        byte[] timerBytes = prvStringTimerValueTo4Bytes(pItemValue.ToString());
                        Array.Copy(timerBytes, 0, cellData, 2, 4); // First 2 bytes will be ignored and don`t change since sdtablew.exe put in it timestamp that is not part of Timer value. 2 Last bytes will be empty.
                        break;

                    default:
                        break;
                }
            }            
            return cellData;
        }

        /// <summary>
        /// A display mask per type; undefined types get an empty string.
        /// </summary>
        public string FormattingString
        {
            get
            {
                string formSt = "";
                switch (_type)
                {
                    case enFieldTypes.eFT_Flags:
                        formSt = "#b";
                        break;
                    case enFieldTypes.eFT_Byte:
                        formSt = "###";
                        break;
                    case enFieldTypes.eFT_String:
                        formSt = "String";
                        break;
                    case enFieldTypes.eFT_Float:
                        formSt = "#####.#####";
                        break;
                    case enFieldTypes.eFT_Long:
                        formSt = "###########";
                        break;
                    case enFieldTypes.eFT_DW:
                        formSt = "###########";
                        break;
                    case enFieldTypes.eFT_Unsigned_Integer:
                        formSt = "######";
                        break;
                    case enFieldTypes.eFT_Integer:
                        formSt = "######";
                        break;
                    case enFieldTypes.eFT_Timer:
                        formSt = "00:00:00.00";
                        break;
                    default:
                        break;
                }
                return formSt;
            }
        }

        /// <summary>
        /// Character count allowed when editing one item; the timer's 11 matches the "hh:mm:ss.cc"
        /// text built by prvTimerValueToString.
        /// </summary>
        public int EditLength
        {
            get
            {
                int len = 0;
                switch (_type)
                {
                    case enFieldTypes.eFT_Flags:
                        len = 1;
                        break;
                    case enFieldTypes.eFT_Byte:
                        len = 3;
                        break;
                    case enFieldTypes.eFT_String:
                        len = _strLength;
                        break;
                    case enFieldTypes.eFT_Float:
                        len = 10;
                        break;
                    case enFieldTypes.eFT_Long:
                        len = 10; //sign + 9 digits
                        break;
                    case enFieldTypes.eFT_DW:
                        len = 10; //10 digits
                        break;
                    case enFieldTypes.eFT_Unsigned_Integer:
                        len = 5; //5 digits
                        break;
                    case enFieldTypes.eFT_Integer:
                        len = 6; //sign + 5 digits
                        break;
                    case enFieldTypes.eFT_Timer:
                        len = 11;
                        break;
                    default:
                        break;
                }
                return len;
            }
        }

        /// <summary>
        /// Zero or negative values are ignored and the previous count is kept.
        /// </summary>
        public int NumberOfItems
        {
            get
            {
                return _numOfItems;
            }
            set
            {
                if (value > 0)
                {
                    _numOfItems = value;
                }
            }
        }

        public int ViewFormat
        {
            get
            {
                return _viewFormat;
            }
            set
            {
                _viewFormat = value;
            }
        }

        /// <summary>
        /// Zero or negative values are ignored, so the previous length is kept.
        /// </summary>
        public int StringLength
        {
            get
            {
                return _strLength;
            }
            set
            {
                if (value > 0)
                {
                    _strLength = value;
                }
            }
        }

        /// <summary>
        /// Flags pack one bit per item, rounded up to whole bytes: 10 items give 1 + 10/8 = 2
        /// bytes, 8 items give 1 + 1 = 2 then minus 1 = 1, and 0 items give 0; other types multiply
        /// the item count by the per-item size, e.g. 3 timers take 36 bytes.
        /// </summary>
        public int SizeInBytes
        {
            get
            {
                int size = 0;
                if (_type == enFieldTypes.eFT_Flags)
                {
                    size = 1 + (_numOfItems * prvSizeOfType(_type)) / 8;
                    if ((_numOfItems * prvSizeOfType(_type)) % 8 == 0)
                    {
                        size--;
                    }
                }
                else
                {
                    size = _numOfItems * prvSizeOfType(_type);
                }
                return size;
            }
        }

        public int TableKey
        {
            get
            {
                return _tblKey;
            }
            set
            {
                _tblKey = value;
            }
        }

        public int Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        public int MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                _minValue = value;
                // The check uses the type current at assignment, so a bound stored before Type
                // becomes Timer is kept.
                if (_type == enFieldTypes.eFT_Timer)
                {
                    _minValue = 0;
                }
            }
        }

        public int MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                _maxValue = value;
                // Same rule as MinValue: the current type decides, and a later type change does
                // not clear the stored bound.
                if (_type == enFieldTypes.eFT_Timer)
                {
                    _maxValue = 0;
                }
            }
        }

        public bool PartOfProject
        {
            get
            {
                return _partOfProject;
            }
            set
            {
                _partOfProject = value;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;
            }
        }

        /// <summary>
        /// Per-item byte size; its 0 for an undefined type is what makes GetValueBytes return null
        /// and SizeInBytes return 0.
        /// </summary>
        private int prvSizeOfType(enFieldTypes pType)
        {
            int size = 0;
            switch (pType)
            {
                case enFieldTypes.eFT_Flags:
                case enFieldTypes.eFT_Byte:
                    size = 1;
                    break;
                case enFieldTypes.eFT_String:
                    size = _strLength;
                    break;
                case enFieldTypes.eFT_Float:
                    size = 4; // TYpe float occupies 4 bytes
                    break;
                case enFieldTypes.eFT_Long:
                case enFieldTypes.eFT_DW:
                    size = 4; //Long and DW integer occupies 32 bits = 4 bytes
                    break;
                case enFieldTypes.eFT_Unsigned_Integer:
                case enFieldTypes.eFT_Integer:
                    size = 2; // Integer occupies 16 bits = 2 bytes
                    break;
                case enFieldTypes.eFT_Timer:
                    size = 12; // Timer value occupies 12 bytes in the structure.
                                // Be careful when storing this value to the cell.
                    break;
                default:
                    size = 0;
                    break;
            }
            return size;
        }

        /// <summary>
        /// Any type without a label, including eFT_NotDefined, gives "Not defined".
        /// </summary>
        private string prvTypeToString(enFieldTypes pType)
        {
            string res = "Not defined";

            switch (pType)
            {
                case enFieldTypes.eFT_Flags:
                    res = "Boolean";
                    break;
                case enFieldTypes.eFT_Byte:
                    res = "Byte";
                    break;
                case enFieldTypes.eFT_String:
                    res = "String";
                    break;
                case enFieldTypes.eFT_Float:
                    res = "Float";
                    break;
                case enFieldTypes.eFT_Long:
                    res = "Long";
                    break;
                case enFieldTypes.eFT_DW:
                    res = "DW";
                    break;
                case enFieldTypes.eFT_Unsigned_Integer:
                    res = "UInteger";
                    break;
                case enFieldTypes.eFT_Integer:
                    res = "Integer";
                    break;
                case enFieldTypes.eFT_Timer:
                    res = "Timer";
                    break;
                default:
                    break;
            }
            return res;
        }

        /// <summary>
        /// String columns show their byte length, e.g. "String; 20"; other types add the item count
        /// only when it exceeds 1, e.g. "Integer; 4" but plain "Integer" for one item.
        /// </summary>
        public string PropsAsShortString
        {
            get
            {
                string res = prvTypeToString(_type);
                if (enFieldTypes.eFT_String == _type)
                {
                    res += VALUE_SEARATOR_IN_CELL + _strLength;
                }
                else if (_numOfItems > 1)
                {
                    res += VALUE_SEARATOR_IN_CELL + _numOfItems.ToString();
                }
                return res;
            }
        }

        public string TypeAsString
        {
            get
            {
                return prvTypeToString(_type);
            }
        }

        /// <summary>
        /// The int is cast to the enum without a range check, so an unknown value falls into every
        /// switch's default branch.
        /// </summary>
        public int Type
        {
            get
            {
                return (int)_type;
            }
            set
            {
                _type = (enFieldTypes)value;
            }
        }

        /// <summary>
        /// Items are joined with the separator, e.g. 3 flags in byte 0x05 give "1; 0; 1".
        /// </summary>
        public string CellDataToString(byte[] pCellData)
        {
            string[] cellData = CellDataToStringArray(pCellData);
            return string.Join(VALUE_SEARATOR_IN_CELL, cellData);
        }

        /// <summary>
        /// Decodes the whole cell and then picks one entry, so pItemIndex must be below the array
        /// length, which is 1 for string columns; an out-of-range index throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string ItemDataToString(byte[] pCellData, int pItemIndex)
        {
            string[] cellData = CellDataToStringArray(pCellData);
            return cellData[pItemIndex];
        }

        /// <summary>
        /// pCellData must hold at least SizeInBytes bytes, or indexing and BitConverter throw; with
        /// an undefined type the result is an array of NumberOfItems nulls.
        /// </summary>
        public string[] CellDataToStringArray(byte[] pCellData)
        {
            char ch = '\0';
            StringBuilder sb = new StringBuilder();
            string[] values = null;
            float flVal = 0;
            int intVal = 0;
            uint uIntVal = 0;
            ushort sIntVal = 0;
            short vInt = 0;

            if (_type == enFieldTypes.eFT_String)
            {
                // Reads at most StringLength bytes and stops at the first zero byte; each byte
                // becomes the char with that code.
                for (int n = 0; n < _strLength; n++)
                {
                    if (pCellData[n] == 0)
                    {
                        break;// -- Null character
                    }
                    ch = (char)pCellData[n];
                    sb.Append(ch);
                }
                values = new string[1];
                values[0] = sb.ToString();
            }
            else
            {
                values = new string[_numOfItems];
                switch (_type)
                {
                    case enFieldTypes.eFT_Flags:

                        for (int n = 0; n < _numOfItems; n++)
                        {
                            // Item n is bit n % 8 of byte n / 8, lowest bit first; e.g. item 10
                            // tests mask 4 in byte 1.
                            values[n] = ((pCellData[n / 8] & (byte)Math.Pow(2, n % 8)) != 0) ? "1" : "0";
                        }
                        break;

                    case enFieldTypes.eFT_Byte:

                        for (int n = 0; n < _numOfItems; n++)
                        {
                            values[n] = pCellData[n].ToString();
                        }
                        break;

                    case enFieldTypes.eFT_Float:

                        for (int n = 0; n < _numOfItems; n++)
                        {
                            // Each float takes 4 bytes at offset 4n; prvBytesToFloat undoes the
                            // half swap made by GetValueBytes.
                            uIntVal = BitConverter.ToUInt32(pCellData, 4 * n);
                            flVal = prvBytesToFloat(uIntVal);
                            values[n] = flVal.ToString();

                        }
                        break;

                    case enFieldTypes.eFT_Long:

                        for (int n = 0; n < _numOfItems; n++)
                        {
                            // Items sit back to back at 4-byte steps, matching prvSizeOfType.
                            intVal = BitConverter.ToInt32(pCellData, 4 * n);
                            values[n] = intVal.ToString();
                        }
                        break;

                    case enFieldTypes.eFT_DW:

                        for (int n = 0; n < _numOfItems; n++)
                        {
                            uIntVal = BitConverter.ToUInt32(pCellData, 4 * n);
                            values[n] = uIntVal.ToString();
                        }
                        break;

                    case enFieldTypes.eFT_Unsigned_Integer:

                        for (int n = 0; n < _numOfItems; n++)
                        {
                            // Items sit back to back at 2-byte steps, matching prvSizeOfType.
                            sIntVal = BitConverter.ToUInt16(pCellData, 2 * n);
                            values[n] = sIntVal.ToString();
                        }
                        break;

                    case enFieldTypes.eFT_Integer:

                        for (int n = 0; n < _numOfItems; n++)
                        {
                            vInt = BitConverter.ToInt16(pCellData, 2 * n);
                            values[n] = vInt.ToString();
                        }
                        break;

                    case enFieldTypes.eFT_Timer:

                        for (int n = 0; n < _numOfItems; n++)
                        {
                            // 2 bytes of cell data(timer type) are ignoring:
                            // First 2 bytes = 2 bytes of timestamp of sdtablew.exe. They are not the part of timer value. Last 2 bytes are just empty.
                            uIntVal = BitConverter.ToUInt32(pCellData, (12 * n) + 2); 
                            // Item n starts at byte 12n, so item 1 reads its value from bytes
                            // 14–17.
                            values[n] = prvTimerValueToString(uIntVal);
                        }
                        break;

                    default:
                        break;
                }

            }
            return values;
        }

        /// <summary>
        /// Turns hundredths of a second into "hh:mm:ss.cc", clamping at 35999999 ("09:59:59.99");
        /// e.g. 372550 gives h = 1, remainder 12550 gives m = 2, 550 gives s = 5 and 50 hundredths,
        /// so "01:02:05.50".
        /// </summary>
        private string prvTimerValueToString(uint pTimerValue)
        {
            uint m10 = 0, s = 0, m = 0, h = 0;
            if (pTimerValue >= 36000000)
            {
                pTimerValue = 36000000 - 1;
            }
            h = pTimerValue / 360000;
            m = (pTimerValue % 360000) / 6000;
            s = (pTimerValue % 6000) / 100;
            m10 = pTimerValue % 100;
            return string.Format("{0:00}:{1:00}:{2:00}.{3:00}", h, m, s, m10);
        }

        /// <summary>
        /// Reads two-digit fields at fixed positions from the right end, so separators are never
        /// checked, only skipped by position; a field that fails to parse adds 0, and characters
        /// before the last 11 are ignored.
        /// </summary>
        private byte[] prvStringTimerValueTo4Bytes(string pTimerValue)
        {
            uint valInHundredths = 0;
            uint value = 0;
            string subStr = "";
            //Pad pTimerValue with leading "0" chars
            pTimerValue = "00000000000" + pTimerValue;
            int len = pTimerValue.Length;
            //Get 2 digits of 1/100 sec:
            subStr = pTimerValue.Substring(len - 2, 2); //11 - 2 = 9, from 9th char, to 2 chars
            if (uint.TryParse(subStr, out value))
            {
                valInHundredths = value;
            }
            //Get 2 digits of seconds:
            subStr = pTimerValue.Substring(len - 5, 2); //11 - 5 = 6, from 6th char, to 2 chars
            if (uint.TryParse(subStr, out value))
            {
                valInHundredths += value * 100;// 1 sec = 100 . (1/100) sec 
            }
            //Get 2 digits of minutes:
            subStr = pTimerValue.Substring(len - 8, 2); //11 - 8 = 3, from 3rd char, to 2 chars
            if (uint.TryParse(subStr, out value))
            {
                valInHundredths += value * 6000; // 1 min = 60 sec = 6000 .(1/100) sec ( 100*60=6000)
            }
            //Get hours:
            subStr = pTimerValue.Substring(len - 11, 2); //11 - 11 = 0, from 0th char, to 2 chars (2 digits of hours).
            if (uint.TryParse(subStr, out value))
            {
                valInHundredths += value * 360000; // 1 hour = 60 min = 60 * 6000 = 360000 .(1/100) sec ( 100*60*60=360000)
            }
            // Hours take two digits, so up to 99 hours can be parsed; this clamp keeps the value
            // at or below the display limit used by prvTimerValueToString.
            if (valInHundredths >= 36000000) // Timer value can`t be greater then 10 hours which is 36 000 000 in (1/100) sec.
            {
                valInHundredths = 36000000 - 1;
            }
            // Machine byte order, matching BitConverter.ToUInt32 in CellDataToStringArray.
            return BitConverter.GetBytes(valInHundredths);
        }

        /// <summary>
        /// Swaps the halves back and then reinterprets the same 4 bytes as a float.
        /// </summary>
        private float prvBytesToFloat(uint pValue)
        {
            prvSwapWords(ref pValue);
            return BitConverter.ToSingle(BitConverter.GetBytes(pValue), 0);
        }

        /// <summary>
        /// Exchanges bytes 0–1 with bytes 2–3, e.g. 11 22 33 44 becomes 33 44 11 22; applying it
        /// twice restores the input.
        /// </summary>
        private void prvSwapWords(ref uint pValue)
        {
            byte[] cellData = new byte[4];
            byte[] val = BitConverter.GetBytes(pValue);
            cellData[0] = val[2];
            cellData[1] = val[3];
            cellData[2] = val[0];
            cellData[3] = val[1];
            pValue = BitConverter.ToUInt32(cellData, 0);
        }
    }
}
