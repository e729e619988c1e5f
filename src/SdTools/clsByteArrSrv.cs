/*
 * Static byte-array helpers: fixed-width string fields to and from bytes, the row checksum, a
 * zip-style CRC-32, and GZip compression whose output carries the uncompressed length that
 * DecompressZip checks. The splitter uses the string reader for PLC names, CalcCheckSum for row
 * checksums and DecompressZip for table designs.
 */
using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.GZip;

namespace SdTools
{
	public class clsByteArrSrv
	{
        /// <summary>
        /// Default field width, the same 21 bytes the splitter reads PLC names with.
        /// </summary>
        private const int DEFAULT_PAD = 21;
		public static string ByteArrToString(byte[] pArr, int pStartIndx, int pLen, bool pTrimZeros)
		{
			byte[] t_Arr = null;

			// Returns an empty string instead of throwing when the field runs past the array.
			// Bytes are decoded as UTF-8, and trailing NUL characters are removed if asked.
			if ( (pArr.Length) < (pStartIndx + pLen) ) {
				return "";
			}

			t_Arr = new byte[pLen];
            Array.Copy(pArr, pStartIndx, t_Arr, 0, pLen);
            
            string t_Str = System.Text.Encoding.UTF8.GetString(t_Arr);
            if (pTrimZeros)
            {
                return t_Str.TrimEnd((char)0);
            }
            else 
            {
                return t_Str;
            }
        }
		public static byte[] StringToByteArr(string pStr)
		{
			return StringToByteArr(pStr, DEFAULT_PAD);
		}

        public static byte[] StringToByteArr(string pStr, int pLen)
        {
            byte[] t_Arr = null;
            int t_Len = pLen;

            // Pads the string to pLen characters with NUL characters, or keeps its length if it is
            // longer; for example, "AB" with the default becomes 21 characters. The byte count
            // equals the character count only for ASCII text, because UTF-8 uses more bytes for
            // other characters.
            if (pLen < pStr.Length)
            {
                t_Len = pStr.Length;
            }

            char[] t_Char = new char[t_Len];
            pStr.CopyTo(0, t_Char, 0, pStr.Length);

            t_Arr = System.Text.Encoding.UTF8.GetBytes(t_Char);

            return t_Arr;
        }

		public static int CalcCheckSum(byte[] pBuf)
		{
			int n;
			int len;
			int l = 0;
			// Folds byte pairs (first byte high) into h and adds h to l, then moves h's low byte
			// to bits 16-23 and clears the rest. An odd last byte is added to l directly. Example:
			// bytes 00 01 give h = 0x1235, so l = 4661.
			int h = 0x1234;
			
			n = 0;
			len = pBuf.Length;
			while (len >= 2)
			{
				h ^= (((int)pBuf[n+0])<<8) | ((int)pBuf[n+1]);
				n += 2;
				len -= 2;
				l += h;
				h = ((h>>16)&0x000000ff) | ((h&0x000000ff)<<16);
			}
			while(0 != len--)
				l += (int)pBuf[n++];

			return l;
		}

        /// <summary>
        /// Sets all the data in pAr to zero.
        /// </summary>
        /// <param name="pAr">Buffer to clear</param>
        public static void SetDataArrayToZEro(byte[] pAr)
        {
            if (null == pAr)
            {
                return;
            }
            int i;
            for (i = 0; i < pAr.Length; i++)
            {
                pAr[i] = 0;
            }
        }

        /// <summary>
        /// Decompress zipped data
        /// </summary>
        /// <param name="pSource">Zipped data</param>
        /// <param name="oTarget">Uncompressed data</param>
        /// <returns>true, if succeeded</returns>
        public static bool DecompressZip(byte[] pSource, out byte[] oTarget)
        {
            int t_RawLength;
            oTarget = new byte[0];
            MemoryStream t_SourceStream = null;

            /* Check the SlimZip is being used */            
            uint SLIMZIP_FLAG_MASK = 0x01000000;
            // Input whose first four bytes read as 0x01000000 little-endian, that is bytes 00 00
            // 00 01, is an older format and is refused by throwing.
            if ( (pSource.Length > 4) && ( SLIMZIP_FLAG_MASK == (uint) ((pSource[3] << 8*3) | (pSource[2] << 8*2) | (pSource[1] << 8) | (pSource[0])) ) )
            {
                /* It is not supported */
                throw new Exception("Error in clsByteArrSrv.DecompressZip( Target is compressed with old archive);");
            }

            try
			{
                //Get the raw length
                int ri = pSource.Length - 4;
                // The last four bytes give the expected uncompressed size, and a zero or negative
                // size is rejected.
                byte[] raw = new byte[4];
                System.Array.Copy(pSource, ri, raw, 0, 4);

                //pSource has GZipStream style. Means, it has the uncompressed length at the end of array
                t_SourceStream = new MemoryStream(pSource);
                Array.Resize(ref pSource, ri);
                
                t_RawLength = System.BitConverter.ToInt32(raw, 0);
                if (t_RawLength <= 0)
                {
                    throw new InvalidDataException("Invalid uncompressed length.");
                }
              
                GZipInputStream o_zipStream = new GZipInputStream(t_SourceStream);
                MemoryStream t_TargetStream = new MemoryStream();
                byte[] t_Buffer = new byte[4096];
                int t_Read;
                // Reads at most the expected size in pieces of up to 4 KB and stops early if the
                // stream ends. The total must then match exactly or an exception is thrown, so
                // callers get true or an exception, never false.
                while ((t_TargetStream.Length < t_RawLength) &&
                       ((t_Read = o_zipStream.Read(t_Buffer, 0, (int)Math.Min(t_Buffer.Length, t_RawLength - t_TargetStream.Length))) > 0))
                {
                    t_TargetStream.Write(t_Buffer, 0, t_Read);
                }

                o_zipStream.Close();

                if (t_TargetStream.Length != t_RawLength)
                {
                    throw new InvalidDataException("Uncompressed data does not match the stored length.");
                }
                oTarget = t_TargetStream.ToArray();
            }
			catch (Exception e)
			{
                // Any failure is rethrown with Source set to this method.
                e.Source = "Error in clsByteArrSrv.DecompressZip(...)";
                throw e;
			}
            return true;
        }

        /// <summary>
        /// One byte per character.
        /// </summary>
        public static void StringToAsciiArray(string pStr, out byte[] oArr)
        {
            // Characters outside ASCII become '?'.
            oArr = Encoding.ASCII.GetBytes(pStr);
        }

        /// <summary>
        /// Compress data in the GZip format DecompressZip reads
        /// </summary>
        /// <param name="pSource">Data to compress</param>
        /// <param name="oTarget">Zipped data</param>
        /// <returns>true, if succeeded</returns>
        public static bool CompressZip(byte[] pSource, out byte[] oTarget)
        {
            oTarget = new byte[0];
            try
            {
                MemoryStream t_TargetStream = new MemoryStream();
                // Disposing the GZip stream writes the trailer with the size DecompressZip reads,
                // so the array is taken after the using block. MemoryStream.ToArray still works
                // once the stream is closed.
                using (GZipOutputStream o_zipStream = new GZipOutputStream(t_TargetStream))
                {
                    o_zipStream.Write(pSource, 0, pSource.Length);
                }
                oTarget = t_TargetStream.ToArray();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// CRC-32 as zip computes it
        /// </summary>
        public static int CalcCRC32xZip(byte[] pBuf)
        {
            // The unsigned CRC is cast to int, so in an unchecked context values above
            // Int32.MaxValue come back negative.
            Crc32 t_Crc = new Crc32();
            t_Crc.Update(pBuf);
            return (int)t_Crc.Value;
        }

	}//endof class
}//end namespace
