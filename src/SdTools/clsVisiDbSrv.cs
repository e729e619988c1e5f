using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace SdTools
{
    public class clsVisiDbSrv : IDisposable
    {
        #region Fields

        List<Table>        _tables;                // all loaded tables

        VisiDbErrorRaise   _raiseErrorCallBack;    // event method (callback)
        VoidOwnerFunc      _showHelpFunc;          // show HTML help

        bool               _isHelpFileExist;       // is HTML help file exist                                         
        bool               _abortMission;          // if true - abort current operation                                   
        #endregion

        #region Ctors
        /// <summary>
        /// Create new object and initiate
        /// </summary>
        public clsVisiDbSrv()
        {
            this._tables              = new List<Table>();    
        }

        /// <summary>
        /// Copy Ctor - Makes copy of an instance
        /// </summary>
        public clsVisiDbSrv(clsVisiDbSrv pVisiDbSrv)
        {
            // The new list holds the same Table objects as the source, so table changes are
            // visible through both instances.
            _tables = new List<Table>(pVisiDbSrv._tables);      
            _raiseErrorCallBack = pVisiDbSrv._raiseErrorCallBack;
            _showHelpFunc = pVisiDbSrv._showHelpFunc;
            _isHelpFileExist = pVisiDbSrv._isHelpFileExist;

            // The copy starts with no pending abort, whatever state the source is in.
            _abortMission = false;
       }
        #endregion

        #region Properties
        /// <summary>
        /// Returns list of all loaded tables
        /// </summary>
        public List<Table> Tables 
        { 
            get { return _tables; }
        }

        /// <summary>
        ///  Show HTML help
        /// </summary>
        public VoidOwnerFunc ShowHelpFunc
        {
            set { _showHelpFunc = value; }
        }

        public bool IsHelpFileExist
        {
            set { _isHelpFileExist = value; }
        }
        /// <summary>
        /// Called if error encountered in method of this class
        /// </summary>
        public VisiDbErrorRaise RaiseErrorCallBack
        {
            set { _raiseErrorCallBack = value; }
        }

        /// <summary>
        /// Indicate whether error encountered  in method of this class
        /// </summary>
        public bool ErrorOccurred
        {
            // True only when an error callback asked to abort the last load or file build.
            get { return _abortMission; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Load tables from specified XML file
        /// </summary>
        /// <param name="pFilePath">File path and name to Load from</param>
        /// <param name="pShowGUI">Show GUI after loaded tables from file</param>
        public void LoadDbFromXML(string pFilePath, bool pShowGUI)
        {
            XmlTextReader xtr = new XmlTextReader(pFilePath);       
            // A null resolver stops the reader from fetching external resources referenced by the
            // XML.
            xtr.XmlResolver = null;

            // Previously loaded tables are cleared and the abort flag is reset before a new load,
            // so a failed load leaves the list empty or partly filled.
            Dispose();                                              
            try
            {
                prvBuildTables(xtr);
            }
            finally
            {
                xtr.Close();
            }

            // The dialog is shown only when loading was not aborted.
            if (!_abortMission)
                if (pShowGUI)
                {
                    using (frmVisiDbGUI frm = new frmVisiDbGUI())
                    {
                        frm.ShowHelpFunc = _showHelpFunc;        
                        frm.IsHelpFileExist = _isHelpFileExist;
                        // The form gets this instance itself, so changes made in the dialog act on
                        // these tables.
                        frm.DbSrv = this;
                        frm.ShowDialog();
                    }
                }
        }

        /// <summary>
        /// Create binary array (representing .dt file to be written to SD) 
        /// based on table content
        /// </summary>
        /// <param name="t">Table</param>
        /// <returns>DT file image</returns>
        public byte[] CreateDTFileForSD(Table t)
        {
                    
            byte[] bCBytes = new byte[508];         // intermidiate buffer (row data) used for checksum calc
            int    lDataIndex = 34;                 // current index of data as it represented in result array 
            int    lDataByteIndex = 0;              // number of first cell of current row

            // Clearing the flag first means only an error in this build can abort it.
            _abortMission = false;                  // reset abort flag

            // One header chunk plus one 512-byte chunk per 508 bytes of data, rounded up. For
            // example, 1000 data bytes give 1 + 1 = 2, and the remainder of 492 adds one more, so
            // 3 chunks and 1536 bytes in all. Empty data yields the header chunk alone.
            int numberOfChunks = 1 + t.Data.Length/508;    // first row has all table description and rest contains data
            if (t.Data.Length % 508 != 0) numberOfChunks++;// (+1 for partial last data page).

            byte[] bResult = new byte[512 * numberOfChunks];              // create result (binary array)

            byte[] aTempBytes = prvBuildDtFileHeaderChunk(t);
            // When the header build aborts, the result is returned with every byte still zero.
            if (!_abortMission)                                               // add table description to result (during CreateChunk possible abort)
            {
                Array.Copy(aTempBytes, 0, bResult, 0, aTempBytes.Length);

                // add data chunks
                for (int iChunkNumber = 1; iChunkNumber < numberOfChunks; iChunkNumber++)
                {
                    // Each data chunk has a 4-byte checksum at its start, followed by 508 data
                    // bytes.
                    lDataIndex = iChunkNumber*512;                             // cell index – add 512 bytes for each new row

                    // data index depends from current row (row = 512/row) 
                    // and amount of data in one row (508 bytes)
                    // calculate current index 
                    lDataByteIndex = (iChunkNumber - 1)*508;   
                    
                    // copy current row data into buffer
                    int lLength1 = 508 >  t.Data.Length - lDataByteIndex ? t.Data.Length-lDataByteIndex : 508;
                    // The last chunk may carry fewer than 508 bytes. Only that many are copied
                    // into the reused 508-byte buffer, and the rest of it is zeroed.
                    Array.Copy(t.Data, lDataByteIndex, bCBytes, 0, lLength1);
                    Array.Clear(bCBytes, lLength1, 508 - lLength1);

                    // calculate checksum for current row data 
                    int checkSum = clsByteArrSrv.CalcCheckSum(bCBytes);
                    aTempBytes = BitConverter.GetBytes(checkSum);
                    Array.Copy(aTempBytes, 0,
                        bResult, lDataIndex, 4);
                    lDataIndex += 4;


                    // copy current row to result array (after checksum)
                    Array.Copy(bCBytes, 0, 
                        bResult, lDataIndex, 508);
                }
            }
            return bResult;
        }
        /// <summary>
        /// Release memory used by tables
        /// </summary>
        public void Dispose()
        {
            // This empties the table list and clears the abort flag, so the instance can be loaded
            // again afterwards.
            _tables.Clear();

            _abortMission = false;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Build tables from specified (by XmlTextReader object) XML file 
        /// </summary>
        /// <param name="pXTR">contains any XML file</param>
        void prvBuildTables(XmlTextReader pXTR)
        {
            StringBuilder strTableDesc = new StringBuilder();
            Table newTable = null;

            bool isValid = false;
            byte[] binDesign;

            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(pXTR);
            }
            catch (Exception e)
            {
                prvOnErrorRaise(e, enErrorType.eET_Abort, ref _abortMission);
            }
            if (_abortMission) return;                         // if error raise

            XmlNodeList xmlTableList = xmlDoc.DocumentElement.ChildNodes; // select "Table" nodes

            if (xmlTableList.Count < 1) return;                    // if no "Table" nodes

            foreach (XmlElement xmlTable in xmlTableList)         //<<< For every "Table" node
            {
                // The binary design starts as 6 bytes: field count, table ID and row count, each a
                // little-endian Int16. Each column then appends 26 bytes, so a table with 3
                // columns ends with 6 + 78 = 84 bytes.
                binDesign = new byte[6];

                // A missing or negative count skips this table. The description text has not been
                // appended yet, so nothing needs clearing.
                short shortValue = short.Parse(prvGetNodeValue(xmlTable, "FieldsCount", "-1"));            // get <TableFields> 
                if (shortValue < 0)
                {
                    isValid = false;
                    continue;
                }

                byte[] temp = BitConverter.GetBytes(shortValue);
                Array.Copy(temp, 0, binDesign, 0, 2);

                // TABLE_ID is read as an attribute, not a child node, and must parse as a short.
                shortValue = short.Parse(xmlTable.GetAttribute("TABLE_ID"));                          // get Table.ID
                temp = BitConverter.GetBytes(shortValue);
                Array.Copy(temp, 0, binDesign, 2, 2);

                shortValue = short.Parse(prvGetNodeValue(xmlTable, "RowsCount", "-1"));                // get <RowsCount> 
                if (shortValue < 0)
                {
                    isValid = false;
                    continue;
                }
                temp = BitConverter.GetBytes(shortValue);
                Array.Copy(temp, 0, binDesign, 4, 2);

                string tableDes = prvGetNodeValue(xmlTable, "Description", "?!?");                      // get Table Description
                if (tableDes == "?!?")
                {
                    isValid = false;
                    continue;
                }

                strTableDesc.Append(tableDes);            // add table.Description to all table's description fields
                strTableDesc.Append('\0');

                                                        //<<<<<<<< All table's fields  fields

                XmlNodeList xmlTableColumnList =           // select nodes
                        xmlTable.GetElementsByTagName("Column");

                if (xmlTableColumnList.Count < 1)         // if no "Column" nodes
                {
                    isValid = false;
                    // The table description was already appended, so it is cleared before the
                    // table is skipped.
                    strTableDesc.Remove(0, strTableDesc.Length);
                    continue;
                }

                foreach (XmlElement xmlColumn in xmlTableColumnList)   //<<< For every "Column" node
                {
                    // Column record layout: bytes 0-1 stay zero, then type, size, element count,
                    // key and string length (Int16 each), read-only and part-of-project flags (1
                    // byte each), and format view, min and max (Int32 each).
                    byte[] bTempBytes = new byte[26];


                    // Column.FieldType
                    var ft = short.Parse(prvGetNodeValue(xmlColumn, "FieldType", "-1"));
                    // isValid is the pass flag for the current column. Any failed check breaks out
                    // of the column loop with it false, and the whole table is dropped below.
                    isValid = ft > 0;
                    if (!isValid)
                    {
                        break;
                    }

                    temp = BitConverter.GetBytes(ft);
                    Array.Copy(temp, 0, bTempBytes, 2, 2);

                    // Column.Size
                    shortValue = short.Parse(prvGetNodeValue(xmlColumn, "Size", "-1"));
                    isValid = shortValue > 0;
                    if (!isValid)
                    {
                        break;
                    }

                    temp = BitConverter.GetBytes(shortValue);
                    Array.Copy(temp, 0, bTempBytes, 4, 2);


                    // Column.ElementsCount
                    short ec = short.Parse(prvGetNodeValue(xmlColumn, "ElementsCount", "-1"));
                    isValid = ec > 0;
                    if (!isValid)
                    {
                        break;
                    }

                    temp = BitConverter.GetBytes(ec);
                    Array.Copy(temp, 0, bTempBytes, 6, 2);


                    // Column.Key
                    shortValue = short.Parse(prvGetNodeValue(xmlColumn, "Key", "-1"));
                    // Key and StringLength accept zero. FieldType, Size, ElementsCount and
                    // FormatView must be positive.
                    isValid = shortValue > -1;
                    if (!isValid)
                    {
                        break;
                    }

                    temp = BitConverter.GetBytes(shortValue);
                    Array.Copy(temp, 0, bTempBytes, 8, 2);

                    // Column.StringLength
                    shortValue = short.Parse(prvGetNodeValue(xmlColumn, "StringLength", "-1"));
                    isValid = shortValue > -1;
                    if (!isValid)
                    {
                        break;
                    }

                    temp = BitConverter.GetBytes(shortValue);
                    Array.Copy(temp, 0, bTempBytes, 10, 2);

                    // Column.ReadOnly, as true/false or 1/0; a missing node is 0
                    bTempBytes[12] = 0;
                    if (prvIsTrue(prvGetNodeValue(xmlColumn, "ReadOnly", "0")))
                    {
                        bTempBytes[12] = 1;
                    }

                    // Column.PartOfProject
                    bTempBytes[13] = 0;
                    if (prvIsTrue(prvGetNodeValue(xmlColumn, "PartOfProject", "0")))
                    {
                        bTempBytes[13] = 1;
                    }

                    // Column.FormatView
                    int intValue = int.Parse(prvGetNodeValue(xmlColumn, "FormatView", "-1"));
                    isValid = intValue  > 0;
                    if (!isValid)
                    {
                        break;
                    }

                    temp = BitConverter.GetBytes(intValue);
                    Array.Copy(temp, 0, bTempBytes, 14, 4);

                    // Column.MinValue
                    intValue = int.Parse(prvGetNodeValue(xmlColumn, "MinValue", "0")); 
                    temp = BitConverter.GetBytes(intValue);
                    Array.Copy(temp, 0, bTempBytes, 18, 4);

                    // Column.MaxValue
                    if (ft == (short)enFieldTypes.eFT_DW)
                    {
                        uint  uintValue = uint.Parse(prvGetNodeValue(xmlColumn, "MaxValue", "0")); 
                        temp = BitConverter.GetBytes(uintValue);
                    }
                    else
                    {
                        intValue = int.Parse(prvGetNodeValue(xmlColumn, "MaxValue", "0"));
                        temp = BitConverter.GetBytes(intValue);
                    }
                    Array.Copy(temp, 0, bTempBytes, 22, 4);

                    tableDes = prvGetNodeValue(xmlColumn, "Description", "?!?");
                    isValid = tableDes != "?!?";
                    if (!isValid)
                    {
                        break;
                    }

                    strTableDesc.Append(tableDes);
                    strTableDesc.Append('\0');

                    // Column.ElementsDescriptions

                    if (ec > 0)
                    {
                        tableDes = prvGetNodeValue(xmlColumn, "ElementsDescriptions", "?!?"); 

                        isValid = tableDes != "?!?";
                        if (!isValid)
                        {
                            break;
                        }

                        // Element descriptions are split on '\xF896'. If that yields one piece
                        // from non-empty text, 'ÿ' is tried as the separator instead.
                        string[] elementDescs = tableDes.Split('\xF896');

                        if (tableDes.Length > 0 && elementDescs.Length == 1)
                        {
                            elementDescs = tableDes.Split('ÿ');
                        }
                        
                        if (tableDes.Length == 0)
                        {
                            // An empty element description list is only accepted for a single
                            // element. It is stored as one empty string terminated with '\0'.
                            if (ec > 1)
                            {
                                isValid = false;
                                break;
                            }
                            strTableDesc.Append(tableDes);
                            strTableDesc.Append('\0');
                        }
                        else
                        {

                            // The pieces are rejoined with '\0', so every element description ends
                            // up null-terminated in the description block.
                            strTableDesc.Append(String.Join("\0", elementDescs));
                            strTableDesc.Append('\0');
                        }
                    }


                    // merge Arrays
                    byte[] bTempBytes2 = new byte[binDesign.Length + bTempBytes.Length];
                    Array.Copy(binDesign, 0, bTempBytes2, 0, binDesign.Length);
                    Array.Copy(bTempBytes, 0, bTempBytes2, binDesign.Length, bTempBytes.Length);
                    // binDesign grows by one 26-byte column record on every pass through the loop.
                    binDesign = new byte[bTempBytes2.Length];
                    Array.Copy(bTempBytes2, 0, binDesign, 0, binDesign.Length);
                    

                }                                               // >>> Loop

                // ----------------------------------
                if (isValid)
                {
                    newTable = new Table();
                    if (newTable.RestoreFromBinDesign(binDesign, strTableDesc.ToString()))
                    {
                        // Data is sized as rows times row size and starts as all zeros.
                        temp = new byte[newTable.NumberOfRows * newTable.RowSizeInBytes];
                        // ----------------------------------
                        newTable.Data = temp;
                        _tables.Add(newTable);
                    }
                }
                // The description builder is shared across tables, so it must be emptied before
                // the next table.
                strTableDesc.Remove(0, strTableDesc.Length);
            }                                                 // >>> Loop
        }

        /// <summary>
        /// Get specified node value from XML (default is returned if node not found)
        /// </summary>
        /// <param name="pStartNode">where to begin search</param>
        /// <param name="pNodeName">name of node to search</param>
        /// <param name="pDefaultValue">value to return if not found</param>
        /// <returns>value</returns>
        string prvGetNodeValue(XmlNode pStartNode, string pNodeName, string pDefaultValue)
        {
            // ".//" searches every descendant and returns the first match in document order, not
            // only direct children.
            XmlNode xmlTempNode = pStartNode.SelectSingleNode(".//" + pNodeName);
            return xmlTempNode == null ? pDefaultValue : xmlTempNode.InnerText;
        }

        /// <summary>
        /// A flag node's value: true/false or 1/0
        /// </summary>
        bool prvIsTrue(string pValue)
        {
            bool flag;
            return bool.TryParse(pValue, out flag) ? flag : pValue.Trim() == "1";
        }

        /// <summary>
        /// Raise error event 
        /// </summary>
        /// <param name="e">Exception instance</param>
        /// <param name="pErrorType">Type of error</param>
        /// <param name="pAbort">Abort(true) or skip and continue (false)</param>
        void prvOnErrorRaise(Exception e, enErrorType pErrorType, ref bool pAbort)
        {
            // Without a callback the flag is left unchanged, so errors are not turned into aborts.
            if (_raiseErrorCallBack != null)
                _raiseErrorCallBack(new Error(pErrorType, e), ref pAbort);
        }

        /// <summary>
        /// Create first row in DT image file
        /// (First 512 bytes contains table design description  and some
        /// additional information) 
        /// </summary>
        /// <param name="t">Table</param>
        /// <returns>result row</returns>
        byte[] prvBuildDtFileHeaderChunk(Table t)              
        {
            // Layout: bytes 0-3 hold the chunk checksum, then the fixed values, the design length,
            // the design, its CRC, the row count, the row size, the name length, the name and the
            // message.
            byte[] bResult = new byte[512];

            // default bytes set
            int index = 4 ;
            int lTableChecksum = 0;
            int lHeaderChecksum = 0;                             
            Int16 tableDesigsLengthCompressed;

            // some default values
            bResult[index] = 101;  
            index += 2;
            bResult[index] = 1;
            index += 2;


            // Bytes from index 8 up to 16 are set to 255.
            for (; index < 12; index++)
                bResult[index] = 255;
            for (; index < 16; index++)
                bResult[index] = 255;


            byte[] designByte = t.CreateDesign();

            byte[] compressedDesign;
            // If compression fails, the uncompressed design is stored instead. Its length and CRC
            // are then taken from the raw bytes.
            if (clsByteArrSrv.CompressZip(designByte, out compressedDesign) == false)
            {
                compressedDesign = new byte[designByte.Length];
                Array.Copy(designByte, 0, compressedDesign, 0, designByte.Length);
            }

            // The compressed length is cast to Int16. The size check below keeps real values far
            // under 512.
            tableDesigsLengthCompressed = (Int16)(compressedDesign.Length);

            string strError;
            // This reserves room for the design's 2-byte length, a pad byte after an odd design,
            // the 38 bytes of fields after it, the 19-byte message and the name. With a 300-byte
            // compressed design and a 10-character name, 16 + 300 + 60 + 10 = 386 fits, while a
            // design and name of 437 bytes or more do not.
            if ((index + tableDesigsLengthCompressed + 60 + t.Name.Length) > 512)      // +60 +TableName.Length!!!!
            {
                strError = "Table design is too big. File could not be created." + '\n'
                + "Reduce table row size and try again.";
                prvOnErrorRaise(new Exception(strError), enErrorType.eET_Abort,  ref _abortMission);
                // If the callback leaves the abort flag false, the header is still written, with a
                // design length of zero and no design bytes.
                if (_abortMission) return bResult;
                tableDesigsLengthCompressed=0;
            }


            // write "file" data length to result array
            Array.Copy(BitConverter.GetBytes((( tableDesigsLengthCompressed & 1) == 1) ? tableDesigsLengthCompressed + 1 : tableDesigsLengthCompressed), 0, bResult, index, 2);
            index += 2;


            if (tableDesigsLengthCompressed > 0)
            {
                Array.Copy(compressedDesign, 0, bResult, index, compressedDesign.Length);
                index += ((tableDesigsLengthCompressed & 1) == 1) ? (tableDesigsLengthCompressed + 1) : tableDesigsLengthCompressed;
            }


            // The CRC is taken over the compressed (or raw) design even when the length was zeroed
            // above.
            lTableChecksum = clsByteArrSrv.CalcCRC32xZip(compressedDesign);
            Array.Copy(BitConverter.GetBytes(lTableChecksum), 0, bResult, index, 4);

            index += 6;

            // NumberOfRows
            Array.Copy(BitConverter.GetBytes((Int16)t.NumberOfRows), 0, bResult, index, 2);
            index += 10;


            // NumberOfRows
            Array.Copy(BitConverter.GetBytes((Int16)t.NumberOfRows), 0, bResult, index, 2);
            index += 2;

            // RowSize  
            Array.Copy(BitConverter.GetBytes((Int16)t.RowSizeInBytes), 0, bResult, index, 2);
            index += 18;

            // Table name size &  name
            Array.Copy(BitConverter.GetBytes((Int16)t.Name.Length), 0, bResult, index, 2);
            index += 2;
            designByte = new byte[t.Name.Length];
            clsByteArrSrv.StringToAsciiArray(t.Name, out designByte);
            Array.Copy(designByte, 0, bResult, index, designByte.Length);
            index += designByte.Length;



            // create message string

			string strMessage1 = "Created by SD Tools";

            designByte = new byte[strMessage1.Length];

            clsByteArrSrv.StringToAsciiArray(strMessage1, out designByte);

            Array.Copy(designByte, 0, bResult, index, designByte.Length);

            // This is computed last, so it covers the whole 512-byte chunk, including the name and
            // message, while bytes 0-3 are still zero. Any field written after this line would not
            // be covered.
            lHeaderChecksum = clsByteArrSrv.CalcCheckSum(bResult);
            Array.Copy(BitConverter.GetBytes(lHeaderChecksum), 0, bResult, 0, 4);

            return bResult;
        }

        #endregion
    }
}
