/*
 * Holds one alarm history record and fills it from a packed binary record. RestoreFromBinary reads
 * numeric fields at fixed offsets and four 8-byte time stamps, skips 22 bytes, then copies three
 * zero-terminated strings into 128-byte buffers. The properties return the numeric fields directly
 * and decode the string buffers through clsByteArrSrv.ByteArrToString. Each time stamp is turned
 * into text by prvConvertTimeByteArrayToString. Until RestoreFromBinary runs, the string and time
 * properties see only the zeroed buffers the object was created with.
 */
using System;
using System.Linq;

namespace SdTools
{
    class clsAlarm
    {
        /// <summary>
        /// Each numeric field is an int but is filled from the byte or two-byte width noted beside
        /// it, so after RestoreFromBinary it holds 0 to 255 or 0 to 65535.
        /// </summary>
        private int _historyVer;
        private int _groupID;         //byte
        private int _alarmID;         //WORD
        private int _priority;        //byte
        private int _Valid;           //byte
        private int _alarmSSIndex;    //WORD -alarm source system index
        private int _groupSSIndex;    //WORD -group source system index
        /// <summary>
        /// Each time stamp keeps the raw 8 bytes of the record, but only bytes 0 to 2 and 4 to 6
        /// are read when it is formatted as text.
        /// </summary>
        private byte[] _binTimeStartAlarm = new byte[8]; // LONGLONG - Time Alarm Triggered in microseconds resolution
        private byte[] _binTimeAckAlarm = new byte[8];   // LONGLONG Time Alarm Acknowledged in microseconds resolution.
        private byte[] _binTimeResetAlarm = new byte[8]; // LONGLONG Time Alarm Reset in microseconds resolution.
        private byte[] _binTimeAlarmOff = new byte[8];   // LONGLONG Time Returned off normal in microseconds resolution.
        /// <summary>
        /// Covers record offsets 42 to 63; RestoreFromBinary steps over these bytes and never
        /// writes to this array.
        /// </summary>
        private byte[] _spare2 = new byte[22];
        /// <summary>
        /// Each string buffer receives the text together with its zero terminator, so text plus
        /// terminator must fit in 128 bytes or Array.Copy throws.
        /// </summary>
        private byte[] _alarmName = new byte[128]; // ACHAR Name
        private byte[] _groupName = new byte[128]; // ACHAR 
        private byte[] _proprityStr = new byte[128]; // ACHAR 

        private const int ALARM_BIN_LENTGH = 320;
        private const int CURR_SD_VERSION = 2;
        private const int HISTORY_VERSION = 2;

        public clsAlarm() { }

        public int HistoryVer
        {
            get { return _historyVer; }
            set { _historyVer = value; }
        }

        public int GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        public int AlarmID
        {
            get { return _alarmID; }
            set { _alarmID = value; }
        }

        public int GroupPriority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        public string PriorityAsString
        {
            get
            {
                return clsByteArrSrv.ByteArrToString(_proprityStr,0,128,true);
            }
        }

        public int Valid
        {
            get { return _Valid; }
            set { _Valid = value; }
        }

        public int AlarmSSIndex
        {
            get { return _alarmSSIndex; }
            set { _alarmSSIndex = value; }
        }

        public int GroupSSIndex
        {
            get { return _groupSSIndex; }
            set { _groupSSIndex = value; }
        }

        /// <summary>
        /// The setter replaces the array, and RestoreFromBinary copies 8 bytes into whatever array
        /// is set here, so a replacement must hold at least 8 bytes.
        /// </summary>
        public byte[] BinTimeStartAlarm
        {
            get { return _binTimeStartAlarm; }
            set { _binTimeStartAlarm = value; }
        }

        public byte[] BinTimeAckAlarm
        {
            get { return _binTimeAckAlarm; }
            set { _binTimeAckAlarm = value; }
        }

        public byte[] BinTimeResetAlarm
        {
            get { return _binTimeResetAlarm; }
            set { _binTimeResetAlarm = value; }
        }

        public byte[] BinTimeAlarmOff
        {
            get { return _binTimeAlarmOff; }
            set { _binTimeAlarmOff = value; }
        }

        public string AlarmName
        {
            get { return clsByteArrSrv.ByteArrToString(_alarmName,0,128,true); }
        }

        public string TimeStartAsString
        {
            get { return prvConvertTimeByteArrayToString(_binTimeStartAlarm); }
        }

        public string TimeAckAsString
        {
            get { return prvConvertTimeByteArrayToString(_binTimeAckAlarm); }
        }

        public string TimeResetAsString
        {
            get { return prvConvertTimeByteArrayToString(_binTimeResetAlarm); }
        }

        public string TimeOffAsString
        {
            get { return prvConvertTimeByteArrayToString(_binTimeAlarmOff); }
        }

        public string GroupName
        {
            get { return clsByteArrSrv.ByteArrToString(_groupName, 0, 128, true); }
        }

        public static int BinaryDataLength
        {
            get { return ALARM_BIN_LENTGH; }
        }

        /// <summary>
        /// Walks the record from offset 0 with a running index i; the comment beside each step
        /// gives the offset reached, and BitConverter reads the two-byte fields in the machine's
        /// byte order. The array must reach the third string's terminator, or an index or argument
        /// exception is thrown.
        /// </summary>
        public void RestoreFromBinary(byte[] pAlarmBinData)
        {
            int i = 0; 
            HistoryVer = pAlarmBinData[i];
            i++; // 1
            GroupID = pAlarmBinData[i];
            i += 1; // 2
            AlarmID = BitConverter.ToUInt16(pAlarmBinData, i);
            i += 2; // 4
            GroupPriority = pAlarmBinData[i];
            i += 1; // 5
            Valid = pAlarmBinData[i];
            i += 1; // 6
            AlarmSSIndex = BitConverter.ToUInt16(pAlarmBinData, i);
            i += 2; // 8
            GroupSSIndex = BitConverter.ToUInt16(pAlarmBinData, i);
            i += 2; // 10
            Array.Copy(pAlarmBinData, i, _binTimeStartAlarm, 0, 8);
            i += 8; // 18
            Array.Copy(pAlarmBinData, i, _binTimeAckAlarm, 0, 8);
            i += 8; // 26
            Array.Copy(pAlarmBinData, i, _binTimeResetAlarm, 0, 8);
            i += 8; // 34
            Array.Copy(pAlarmBinData, i, _binTimeAlarmOff, 0, 8);
            i += 8; // 42
            // Skipping the 22 spare bytes puts the first string at offset 64.
            i += 22; // // 64
            //copy strings - till zero-terminator will be reached
            int incCounter = 0;
            // Counts the bytes before the next zero; if no zero comes before the end of the array,
            // the scan runs out of range.
            for (; pAlarmBinData[i + incCounter] != 0; incCounter++) ;
            // An empty string copies nothing, so the buffer keeps whatever it held before.
            if (incCounter > 0)
            {
                Array.Copy(pAlarmBinData, i, _alarmName, 0, incCounter + 1);
            }
            // An empty string still takes its terminator.
            i = i + incCounter + 1;
            incCounter = 0;
            for (; pAlarmBinData[i + incCounter] != 0; incCounter++) ;
            if (incCounter > 0)
            {
                Array.Copy(pAlarmBinData, i, _groupName, 0, incCounter + 1);
            }
            i = i + incCounter + 1;
            incCounter = 0;
            for (; pAlarmBinData[i + incCounter] != 0; incCounter++) ;
            if (incCounter > 0)
            {
                Array.Copy(pAlarmBinData, i, _proprityStr, 0, incCounter + 1);
                i = i + incCounter + 1;
                incCounter = 0;
            }
        }

        private string prvConvertTimeByteArrayToString(byte[] p_binTime)
        {
            // Each byte is printed as two hex digits, which shows a BCD byte as its decimal
            // digits: 0x45 prints as 45. Bytes 3 and 7 are not read. For example, bytes 45 30 12
            // xx 07 03 24 give 07/03/2024 12:30:45.
            string ms = string.Format("{0:X2}", p_binTime[0]);
            string sec = string.Format("{0:X2}", p_binTime[1]);
            string min = string.Format("{0:X2}", p_binTime[2]);
            string day = string.Format("{0:X2}", p_binTime[4]);
            string month = string.Format("{0:X2}", p_binTime[5]);
            // A year byte of 0x24 becomes the text 24 and gives 2024; a byte with a hex digit
            // above 9, such as 0x1A, makes int.Parse throw FormatException.
            int year = 2000 + int.Parse(p_binTime[6].ToString("X")); // this conversion from Hex to Dec is done to interpret year byte as year less then 3000
            string yearStr = year.ToString();
            return day + "/" + month + "/" + yearStr + " " + min + ":" + sec + ":" + ms;
        }
    }
}
