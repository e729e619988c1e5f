/*
 * Holds a table's design CRC, name and file path, and compares two records only by CRC so that
 * matching designs can be detected.
 */
namespace SdTools
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class clsNameAndCRC : IComparer<clsNameAndCRC>
    {
        public int DesignCRC;
        public string FilePath;
        public string Name;

        public clsNameAndCRC(int pDesignCRC, string pTableName, string pFilePath)
        {
            this.DesignCRC = pDesignCRC;
            this.Name = pTableName;
            this.FilePath = pFilePath;
        }

        public int Compare(clsNameAndCRC t1, clsNameAndCRC t2)
        {
            // Returns 0 only for equal CRCs and 1 otherwise, so the name and path never affect the
            // result.
            if (t1.DesignCRC == t2.DesignCRC)
            {
                return 0;
            }
            return 1;
        }
    }
}
