/*
 * Keeps a list of table records for one PLC, identified by a unique ID and name. Tables are added
 * with an optional CRC duplicate check and removed by file path. Dispose clears the list, and
 * Reset also zeroes the ID but keeps the PLC name.
 */
namespace SdTools
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class clsSite : IDisposable
    {
        private List<clsNameAndCRC> _nameAndCRC;
        private string _plcName;
        private uint _uniqueID;

        public clsSite(uint pUniqueID, string pPlcName)
        {
            this._uniqueID = pUniqueID;
            this._plcName = pPlcName;
            this._nameAndCRC = new List<clsNameAndCRC>();
        }

        public bool AddTable(bool bAllowDuplicate, int pDesignCRC, string pTableName, string pFilePath)
        {
            clsNameAndCRC newEntry = new clsNameAndCRC(pDesignCRC, pTableName, pFilePath);
            if (bAllowDuplicate)
            {
                this._nameAndCRC.Add(newEntry);
                return true;
            }
            // An entry counts as a duplicate when it has the same DesignCRC, whatever its name or
            // path; with CRC 5 stored, adding CRC 5 under another name returns false and adds
            // nothing.
            int index = this._nameAndCRC.FindIndex(n => newEntry.Compare(n, newEntry) == 0);
            if (index < 0)
            {
                this._nameAndCRC.Add(newEntry);
                return true;
            }
            return false;
        }

        public void Dispose()
        {
            // This only empties the list, so the instance stays usable afterwards, which Reset
            // relies on.
            this._nameAndCRC.Clear();
        }
        public void RemoveByPath(string pPath)
        {
            for (int i = 0; i < this._nameAndCRC.Count; i++)
            {
                if (this._nameAndCRC[i].FilePath == pPath)
                {
                    this._nameAndCRC.RemoveAt(i);
                    // Stepping back rechecks index i, which now holds the entry that followed the
                    // removed one; otherwise adjacent matches would be skipped.
                    i--;
                }
            }
        }
        public void Reset()
        {
            this._uniqueID = 0;
            this.Dispose();
        }

        public List<clsNameAndCRC> NameAndCRCs
        {
            get
            {
                // The live list is returned, so callers' edits change this site directly and
                // bypass AddTable's duplicate check.
                return this._nameAndCRC;
            }
        }

        public string PlcName
        {
            get
            {
                return this._plcName;
            }
        }

        public int TablesCount
        {
            get
            {
                return this._nameAndCRC.Count;
            }
        }

        public uint UniqueID
        {
            get
            {
                return this._uniqueID;
            }
        }
    }
}
