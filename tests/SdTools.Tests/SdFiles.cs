using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SdTools;

namespace SdTools.Tests
{
    /// <summary>
    /// Builds the card's Log, Data Tables and Alarms files with the program's own classes, in the
    /// layouts Splitter reads.
    /// </summary>
    static class SdFiles
    {
        public static string NewFolder()
        {
            string t_Dir = Path.Combine(Path.GetTempPath(), "sdtests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(t_Dir);
            return t_Dir;
        }

        private static tblColumn Column(enFieldTypes pType, int pItems, int pStrLen, params string[] pDescriptions)
        {
            tblColumn t_Col = new tblColumn();
            t_Col.Type = (int)pType;
            t_Col.NumberOfItems = pItems;
            t_Col.StringLength = pStrLen;
            t_Col.Descriptions = pDescriptions;
            return t_Col;
        }

        /// <summary>
        /// A table of an Integer, a two-item Long and a String(8) column, one row per value.
        /// </summary>
        public static Table MakeTable(string pName, uint pUnique, int pDesignCRC, params short[] pValues)
        {
            Table t_Table = new Table();
            t_Table.Name = pName;
            t_Table.UniqueNumber = pUnique;
            t_Table.DesignCRC = pDesignCRC;
            t_Table.Fields = new tblColumn[] {
                Column(enFieldTypes.eFT_Integer, 1, 0, "Speed", ""),
                Column(enFieldTypes.eFT_Long, 2, 0, "Pos", "X", "Y"),
                Column(enFieldTypes.eFT_String, 1, 8, "Label", "") };
            t_Table.NumberOfRows = pValues.Length;
            t_Table.Data = new byte[t_Table.RowSizeInBytes * pValues.Length];
            for (int i = 0; i < pValues.Length; i++)
            {
                t_Table.SetValueOfItemInCell(i, 0, 0, pValues[i]);
                t_Table.SetValueOfItemInCell(i, 1, 0, pValues[i] * 10);
                t_Table.SetValueOfItemInCell(i, 1, 1, -pValues[i]);
                t_Table.SetValueOfItemInCell(i, 2, 0, "r" + pValues[i]);
            }
            return t_Table;
        }

        /// <summary>
        /// The row as clsSdObjects gives it back: id, then one text per column.
        /// </summary>
        public static string[] RowAsRead(int pId, short pValue)
        {
            return new string[] { pId.ToString(), pValue.ToString(), (pValue * 10) + "; " + (-pValue), "r" + pValue };
        }

        /// <summary>
        /// The zipped design followed by the zero byte Splitter takes for padding.
        /// </summary>
        private static byte[] PackedDesign(Table pTable)
        {
            byte[] t_Zip;
            clsByteArrSrv.CompressZip(pTable.CreateDesign(), out t_Zip);
            Array.Resize(ref t_Zip, t_Zip.Length + 1);
            return t_Zip;
        }

        private static void Put(byte[] pBlock, int pAt, byte[] pBytes)
        {
            Array.Copy(pBytes, 0, pBlock, pAt, pBytes.Length);
        }

        /// <summary>
        /// One Log block a row; version 101 carries the PLC name.
        /// </summary>
        public static byte[] LogFile(Table pTable, byte pVersion)
        {
            List<byte> t_File = new List<byte>();
            byte[] t_Design = PackedDesign(pTable);
            for (int r = 0; r < pTable.NumberOfRows; r++)
            {
                byte[] t_Block = new byte[512];
                t_Block[4] = pVersion;
                t_Block[6] = 2;
                Put(t_Block, 8, BitConverter.GetBytes(pTable.UniqueNumber));
                Put(t_Block, 12, BitConverter.GetBytes((short)-1));
                Put(t_Block, 14, BitConverter.GetBytes((short)t_Design.Length));
                Put(t_Block, 16, t_Design);
                int i = 16 + t_Design.Length;
                Put(t_Block, i, BitConverter.GetBytes(pTable.DesignCRC));
                i += 4 + 2 + 12;
                if (101 == pVersion)
                {
                    Put(t_Block, i, Encoding.ASCII.GetBytes(pTable.PlcName));
                    i += 21;
                }
                Array.Copy(pTable.Data, r * pTable.RowSizeInBytes, t_Block, i, pTable.RowSizeInBytes);
                t_File.AddRange(t_Block);
            }
            return t_File.ToArray();
        }

        /// <summary>
        /// A header block, then the rows in checksummed 508-byte data blocks.
        /// </summary>
        public static byte[] DTFile(Table pTable)
        {
            List<byte> t_File = new List<byte>();
            byte[] t_Block = new byte[512];
            byte[] t_Design = PackedDesign(pTable);
            t_Block[4] = 101;
            t_Block[6] = 1;
            Put(t_Block, 8, BitConverter.GetBytes(pTable.UniqueNumber));
            Put(t_Block, 16, BitConverter.GetBytes((short)t_Design.Length));
            Put(t_Block, 18, t_Design);
            int i = 18 + t_Design.Length;
            Put(t_Block, i, BitConverter.GetBytes(pTable.DesignCRC));
            Put(t_Block, i + 6, BitConverter.GetBytes((short)pTable.NumberOfRows));
            // two empty texts, then the PLC name
            Put(t_Block, i + 26, BitConverter.GetBytes((short)0));
            Put(t_Block, i + 36, BitConverter.GetBytes((short)0));
            Put(t_Block, i + 38, Encoding.ASCII.GetBytes(pTable.PlcName));
            t_File.AddRange(t_Block);
            for (int d = 0; d < pTable.Data.Length; d += 508)
            {
                byte[] t_Data = new byte[508];
                Array.Copy(pTable.Data, d, t_Data, 0, Math.Min(508, pTable.Data.Length - d));
                t_File.AddRange(BitConverter.GetBytes(clsByteArrSrv.CalcCheckSum(t_Data)));
                t_File.AddRange(t_Data);
            }
            return t_File.ToArray();
        }

        /// <summary>
        /// One Alarms block an alarm: id, group, times as BCD bytes, then name, group name and
        /// priority text.
        /// </summary>
        public static byte[] AlarmsFile(uint pUnique, string pPlcName, params int[] pAlarmIDs)
        {
            return pAlarmIDs.SelectMany(t_ID => AlarmBlock(pUnique, pPlcName, 2, t_ID, "Alarm" + t_ID + "\0Pumps\0High\0")).ToArray();
        }

        /// <summary>
        /// One checksummed Alarms block of structure version pVersion; pTexts holds the name, group
        /// name and priority text, each ending in a zero.
        /// </summary>
        public static byte[] AlarmBlock(uint pUnique, string pPlcName, byte pVersion, int pID, string pTexts)
        {
            byte[] t_Clean = new byte[508];
            t_Clean[1] = pVersion;
            t_Clean[2] = 1;
            Put(t_Clean, 4, BitConverter.GetBytes(pUnique));
            Put(t_Clean, 8, Encoding.ASCII.GetBytes(pPlcName));
            byte[] t_Alarm = new byte[320];
            t_Alarm[1] = 3;
            Put(t_Alarm, 2, BitConverter.GetBytes((short)pID));
            Put(t_Alarm, 10, new byte[] { 0x12, 0x34, 0x56, 0, 0x21, 0x09, 0x24 });
            Put(t_Alarm, 64, Encoding.ASCII.GetBytes(pTexts));
            Put(t_Clean, 28, t_Alarm);
            return BitConverter.GetBytes(clsByteArrSrv.CalcCheckSum(t_Clean)).Concat(t_Clean).ToArray();
        }

        /// <summary>
        /// Runs one conversion as wizPageLogResolver joins Splitter and clsSdObjUtil.
        /// </summary>
        public static List<SplitItem> Convert(string pFile, string pTarget, Action<Splitter> pResolve, Action<Form> pAnswer, List<Error> pErrors)
        {
            using (Dialogs t_Dialogs = new Dialogs(pAnswer))
            using (Form t_Owner = new Form())
            {
                Splitter t_Splitter = new Splitter();
                t_Splitter.OnIncreaseProgressBar += delegate { };
                t_Splitter.OnAddFile += delegate { };
                // as the wizard page, an error of type Abort stops the Splitter
                t_Splitter.RaiseErrorFunc = delegate (Error pErr)
                {
                    pErrors.Add(pErr);
                    if (pErr.ErrorType == enErrorType.eET_Abort)
                    {
                        t_Splitter.Abort = true;
                    }
                };
                t_Splitter.OwnerForm = t_Owner;
                t_Splitter.SdObjUtility = new clsSdObjUtil();
                t_Splitter.TargetPath = pTarget;
                t_Splitter.FileToProcess = pFile;
                pResolve(t_Splitter);
                return t_Splitter.Result;
            }
        }

        public static string Write(string pDir, string pName, byte[] pContent)
        {
            string t_Path = Path.Combine(pDir, pName);
            File.WriteAllBytes(t_Path, pContent);
            return t_Path;
        }

        /// <summary>
        /// All rows of a .usd file, read as the main window reads them.
        /// </summary>
        public static List<string[]> ReadRows(string pUsdPath)
        {
            clsSdObjects t_Reader = new clsSdObjects(pUsdPath);
            try
            {
                if (!t_Reader.InitForReadOp())
                {
                    return null;
                }
                return t_Reader.GetDataRows(0, t_Reader.NumberOfDataRows) ?? new List<string[]>();
            }
            finally
            {
                t_Reader.Dispose();
            }
        }
    }
}
