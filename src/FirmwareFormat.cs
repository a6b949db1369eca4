using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace FirmwareTool
{
    /// <summary>
    /// Reads firmware uploader images: decodes Intel HEX, locates the firmware info block, and
    /// parses version, build date and description into a FirmwareHeader.
    /// </summary>
    public class FirmwareFormat
    {
        public const Byte CODE_START_MAN = 0x91;
        public const Byte CODE_START_MAN_H = 0x53;
        public const Byte CODE_START_MAN_L = 0x47;
        public const string COM_CHECK_STRING = "PLEASETALKWITHME";


        /// <summary>
        /// converts string to byte array
        /// </summary>
        /// <param name="s">input string</param>
        /// <returns>array of byte converted from string</returns>
        public static byte[] StringToByteArray(string s)
        {
            char[] cc = s.ToCharArray();

            byte[] res = new byte[cc.Length];

            for (int i = 0; i < cc.Length; i++)
            {
                // Only the low byte of each char is kept, so chars above 0xFF lose their high
                // byte.
                res[i] = (byte)cc[i];
            }

            return res;

        }

        /// <summary>
        /// converts from string directly to existing array,
        /// with an offset...
        /// </summary>
        /// <param name="s"></param>
        /// <param name="b"></param>
        /// <param name="offset"></param>
        public static void StringToByteArray(string s, byte[] b, int offset)
        {
            char[] cc = s.ToCharArray();

            for (int i = 0; i < cc.Length; i++)
            {
                // The destination must hold offset + s.Length bytes.
                b[i + offset] = (byte)cc[i];
            }

        }

        public static string[] GetProductTypeList()
        {
            Type t = typeof(FirmwareTool.ProductType);
            // On an enum, GetFields also returns the special instance field for the underlying
            // value; it is skipped below, together with NONE.
            System.Reflection.FieldInfo[] s = t.GetFields();

            string[] res = new string[s.Length];

            int resindex=0;

            for (int i = 0; i < s.Length; i++)
            {
                if (!s[i].IsSpecialName)
                {
                    string str = s[i].Name;
                    if (!str.Equals("NONE"))
                    {
                        // Underscores become spaces; GetProductList looks names up by type value
                        // minus one, so this order must match the type values.
                        str = str.Replace('_', ' ');
                        res[resindex] = str;
                        resindex++;
                    }
                }
                
            }

            // Trimmed to the names actually kept.
            string[] res2 = new string[resindex];

            for (int i = 0; i < res2.Length; i++)
            {
                res2[i] = res[i];
            }

            return res2;

        }

        /// <summary>
        /// convert an ascii system character to a binary
        /// </summary>
        /// <param name="HexChar">Character to be decoded</param>
        /// <returns>Byte read from char</returns>
        public static byte HexCharToByte(char HexChar)
        {

            byte returnbyte = 0x00;
            // Lower-case digits are accepted; any non-hex char, including '\r', gives 0.
            HexChar = char.ToUpperInvariant(HexChar);

            if (HexChar == '0') returnbyte = 0x0;
            if (HexChar == '1') returnbyte = 0x1;
            if (HexChar == '2') returnbyte = 0x2;
            if (HexChar == '3') returnbyte = 0x3;
            if (HexChar == '4') returnbyte = 0x4;
            if (HexChar == '5') returnbyte = 0x5;
            if (HexChar == '6') returnbyte = 0x6;
            if (HexChar == '7') returnbyte = 0x7;
            if (HexChar == '8') returnbyte = 0x8;
            if (HexChar == '9') returnbyte = 0x9;
            if (HexChar == 'A') returnbyte = 0xA;
            if (HexChar == 'B') returnbyte = 0xB;
            if (HexChar == 'C') returnbyte = 0xC;
            if (HexChar == 'D') returnbyte = 0xD;
            if (HexChar == 'E') returnbyte = 0xE;
            if (HexChar == 'F') returnbyte = 0xF;

            return returnbyte;
        }

        /// <summary>
        /// load a byte from two hex characters
        /// </summary>
        /// <param name="data">Char Array containing 2 byte</param>
        /// <returns></returns>
        static public byte HexToByte(char[] data)
        {
            return HexToByte(data, 0);
        }

        /// <summary>
        /// load a byte from two hex characters
        /// </summary>
        /// <param name="data">Char Array containing 2 byte</param>
        /// <param name="offset">Byte offset within char array</param>
        /// <returns></returns>
        static public byte HexToByte(char[] data, int offset)
        {
            // High nibble first: "3F" gives 3 * 16 + 15 = 63.
            byte a = (byte)(HexCharToByte(data[0 + offset]) * 16);
            a += HexCharToByte(data[1 + offset]);

            return a;
        }

        /// <summary>
        /// Decodes a line of a .hex file into the byte array data, and returns
        /// different control messages. In spefific code 1 as end of file.
        /// </summary>
        /// <param name="Line">Char array containt the line to decode</param>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <param name="ExSeg"></param>
        /// <returns>code 255 if end of file</returns>
        static public byte DecodeHexLine(char[] Line, byte[] data, ref int length, ref int ExSeg)
        {
            // Fixed Intel HEX positions: ':' at 0, byte count at 1, 16-bit address at 3, record
            // type at 7, data from 9.
            byte ByteCount = HexToByte(Line, 1);
            int Address = HexToByte(Line, 3) * 256;
            Address += HexToByte(Line, 5);
            byte RecordType = HexToByte(Line, 7);


            // length is raised for every record, whatever its type, to address + count + base, so
            // it ends one past the highest byte written.
            if ((Address + ByteCount + ExSeg) > length)
            {
                length = Address + ByteCount + ExSeg;
                
            }

            if (RecordType == 0)
            {

                for (int i = 0; i < ByteCount; i++)
                {
                    data[i + Address + ExSeg] = HexToByte(Line, i * 2 + 9);
                }
            }

            // Type 4 sets the upper 16 address bits: 0001 gives a base of 0x10000.
            if (RecordType == 0x4)
            {

                ExSeg = HexToByte(Line, 9) * 256;
                ExSeg += HexToByte(Line, 11);
                ExSeg = ExSeg * 65536;
            }

            // Type 2 gives a segment base times 16: 1000 gives 0x10000.
            if (RecordType == 0x2)
            {
                ExSeg = HexToByte(Line, 9) * 256;
                ExSeg += HexToByte(Line, 11);
                ExSeg = ExSeg * 16;

            }

            // Type 1 ends the file; the caller stops reading when it sees 255.
            if (RecordType == 0x1)
            {
                return 255;
            }

            return 0;
        }

        /// <summary>
        /// Loads the input file, which should be a elvabex firmwareuploader .hex,
        /// and returns a byte array with binary frimwareuploader file.
        /// 
        /// The byte array will be the exact length of the binary file.
        /// </summary>
        /// <param name="FileName">Firmwareuploader file as string</param>
        /// <returns>Firmwareuploader in a byte array with exact length</returns>
        static public byte[] LoadHexFileToBinData(string FileName)
        {
            System.IO.FileInfo HexFile = new System.IO.FileInfo(FileName);

            // The buffer is as large as the hex file itself; an address beyond it throws
            // IndexOutOfRangeException.
            byte[] buffer = new byte[HexFile.Length];

            int length = 0;

            LoadHexFileToBinData(buffer, out length, FileName);

            // Copied out to exactly the decoded length.
            byte[] data = new byte[length];

            for (int i = 0; i < data.Length; i++)
            {
                data[i] = buffer[i];
            }

            return data;
        }

        /// <summary>
        /// Loads the input file, which should be a elvabex firmwareuploader .hex,
        /// and decodes it into the byte array.
        /// 
        /// The byte length will only give the length of the actual data,
        /// so the byte array will need some more bytes in the end...
        /// </summary>
        /// <param name="data">Byte array used to store the binary firmware file in</param>
        /// <param name="length">The actual data lenght</param>
        /// <param name="FileName">Firmwareuploader file as string</param>
        static public void LoadHexFileToBinData(byte[] data, out int length, string FileName)
        {
            // 523 chars fit the longest record: 1 + 8 header chars + 255 * 2 data chars + 2
            // checksum chars = 521, plus the '\r' left in place before '\n'.
            char[] lin = new char[523];

            int hexsize;

            FileStream f = File.OpenRead(FileName);

            byte[] tmpdata = new byte[f.Length];

            hexsize = tmpdata.Length;

            f.Read(tmpdata, 0, tmpdata.Length);

            f.Dispose();

            int i = 0;
            int u;

            int ExSeg = 0;

            length = 0;

            while (i < hexsize)
            {
                u = 0;
                while (i < hexsize && tmpdata[i] != 0x0A)
                {
                    lin[u] = (char)tmpdata[i];
                    u++;
                    i++;
                }
                // Steps over the '\n'; after a last line without one, i passes hexsize and the
                // loop ends.
                i = i + 1;

                if (DecodeHexLine(lin, data, ref length, ref ExSeg) == 255)
                {
                    i = hexsize;
                }
            }
        }


        /// <summary>
        /// Returns the firmware version high/major bit
        /// </summary>
        /// <param name="data">Binary data from firmwareuploader data, with firmware info in the front</param>
        /// <returns>Firmware version high/major bit</returns>
        public static byte GetSoftVerH(byte[] data)
        {
            int offset = 0;
            // Offsets in these getters are relative to the info block start, which
            // LoadHeaderFromFirmCode shifts to index 0.
            offset += 8;

            return data[offset];
        }

        /// <summary>
        /// Returns the firmware version low/minor bit
        /// </summary>
        /// <param name="data">Binary data from firmwareuploader data, with firmware info in the front</param>
        /// <returns>Firmware version low/minor bit</returns>
        public static byte GetSoftVerL(byte[] data)
        {
            int offset = 0;
            offset += 9;

            return data[offset];
        }

        /// <summary>
        /// Return the date of complition of this firmwareuploader as string
        /// </summary>
        /// <param name="data">Binary data from firmwareuploader data, with firmware info in the front</param>
        /// <returns>Date string</returns>
        public static string GetSoftDate(byte[] data)
        {
            StringBuilder s = new StringBuilder();

            int offset = 0;
            offset += 16;

            // All 16 bytes are taken, padding included.
            for (short c = 0; c < 16; c++)
            {
                s.Append(Convert.ToChar(data[offset + c]));
            }

            return s.ToString();
        }

        /// <summary>
        /// Return the time of complition of this firmwareuploader as string
        /// </summary>
        /// <param name="data">Binary data from firmwareuploader data, with firmware info in the front</param>
        /// <returns>Date string</returns>
        public static string GetSoftTime(byte[] data)
        {
            StringBuilder s = new StringBuilder();

            int offset = 0;
            offset += 32;

            for (short c = 0; c < 16; c++)
            {
                s.Append(Convert.ToChar(data[offset + c]));
            }

            return s.ToString();
        }

        /// <summary>
        /// Get the time and date of when this firmwareware was compiled
        /// </summary>
        /// <param name="data">Binary data from firmwareuploader data, with firmware info in the front</param>
        /// <returns>Date and time</returns>
        public static DateTime GetSoftTimeDate(byte[] data)
        {

            //("Nov 20 2013 18:48:25 ")

            string StrDate = GetSoftDate(data);
            string StrTime = GetSoftTime(data);

            StringBuilder r = new StringBuilder();
            r.Append(StrTime);

            // Time text is read at fixed positions HH:MM:SS: chars 0-1, 3-4 and 6-7.
            char[] cc = r.ToString().ToCharArray();

            byte h, m, s, month, day;
            ushort year;

            r = new StringBuilder();
            r.Append(cc[0]);
            r.Append(cc[1]);
            h = (byte)Convert.ToInt16(r.ToString());

            r = new StringBuilder();
            r.Append(cc[3]);
            r.Append(cc[4]);
            m = (byte)Convert.ToInt16(r.ToString());

            r = new StringBuilder();
            r.Append(cc[6]);
            r.Append(cc[7]);
            s = (byte)Convert.ToInt16(r.ToString());

            r = new StringBuilder();
            r.Append(StrDate);

            int X = 0;

            // Date text is read as "Mmm DD YYYY": month at 0-2, day at 4-5, year at 7-10.
            cc = r.ToString().ToCharArray();

            r = new StringBuilder();
            r.Append(cc[0]);
            r.Append(cc[1]);
            r.Append(cc[2]);
            month = 99;

            if (string.Compare(r.ToString(), "Jan", true) == 0) month = 1;
            if (string.Compare(r.ToString(), "Feb", true) == 0) month = 2;
            if (string.Compare(r.ToString(), "Mar", true) == 0) month = 3;
            if (string.Compare(r.ToString(), "Apr", true) == 0) month = 4;
            if (string.Compare(r.ToString(), "May", true) == 0) month = 5;
            if (string.Compare(r.ToString(), "Jun", true) == 0) month = 6;
            if (string.Compare(r.ToString(), "Jul", true) == 0) month = 7;
            if (string.Compare(r.ToString(), "Aug", true) == 0) month = 8;
            if (string.Compare(r.ToString(), "Sep", true) == 0) month = 9;
            if (string.Compare(r.ToString(), "Oct", true) == 0) month = 10;
            // "Okt" is also accepted for October.
            if (string.Compare(r.ToString(), "Okt", true) == 0) month = 10;
            if (string.Compare(r.ToString(), "Nov", true) == 0) month = 11;
            if (string.Compare(r.ToString(), "Dec", true) == 0) month = 12;

            // An unknown month keeps 99; after the message, the DateTime constructor throws
            // ArgumentOutOfRangeException.
            if (month > 12)
            {
                MessageBox.Show("Month higher than 12", "Month higher than 12", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            while (cc[X] == ' ') X++;

            r = new StringBuilder();
            r.Append(cc[4]);
            r.Append(cc[5]);
            // Convert.ToInt16 allows leading spaces, so a space-padded day such as " 5" parses.
            day = (byte)Convert.ToInt16(r.ToString());

            while (cc[X] == ' ') X++;

            r = new StringBuilder();
            r.Append(cc[7]);
            r.Append(cc[8]);
            r.Append(cc[9]);
            r.Append(cc[10]);
            year = (ushort)Convert.ToInt16(r.ToString());

            return new DateTime(year, month, day, h, m, s);
        }

        /// <summary>
        /// Converts firmware data to Firmware info
        /// </summary>
        /// <param name="data">Binary data from firmwareuploader data, with firmware info in the front</param>
        /// <param name="firmInfo">FirmwareHeader that will be filled</param>
        public static void ConvertSoftInfoStringToFirmInfo(byte[] data, FirmwareHeader firmInfo, out string FirmDescription)
        {
            FirmDescription = "";

            int offset = 0;

            // The product list length and checksum are saved before Clear and restored when Clear
            // zeroed them, so reimporting keeps the chosen product list.
            ushort TypeCount = (firmInfo.ProductTypeListLength);
            ushort TypeCoding = firmInfo.ProductTypeListCheckSum;

            firmInfo.Clear();

            if (firmInfo.ProductTypeListLength == 0)
            {
                firmInfo.ProductTypeListLength = (TypeCount);
                firmInfo.ProductTypeListCheckSum = (TypeCoding);
            }


            firmInfo.VersionH = GetSoftVerH(data);
            firmInfo.VersionL = GetSoftVerL(data);

            offset += 10;

            // Offsets from the block start: version at 8 and 9, beta flag at 10, date at 16, time
            // at 32, 8 company bytes at 48, description at 56.
            firmInfo.IsBeta = data[offset];

            offset += 2;

            firmInfo.SetDate(GetSoftTimeDate(data));

            char[] company = new char[8];

            offset += 36;

            for (short i = 0; i < 8; i++)
            {
                company[i] = (char)data[i + offset];
            }

            char[] description = new char[1024];

            offset += 8;

            int EndOfString = 0;

            // At most 1022 bytes are read; copying stops after the first zero, which is counted
            // and then trimmed.
            for (short i = 0; i < (1022); i++)
            {
                description[i] = (char)data[i + offset];
                EndOfString++;
                if (data[i + offset] == 0)
                {
                    i = 1022;
                }
            }

            FirmDescription = new string(description, 0, EndOfString).TrimEnd('\0');

            offset += 1022;

            byte ee = data[offset];
            byte de = data[offset + 1];

        }

        /// <summary>
        /// Compares if the data of a byte array is the same as the firmware text
        /// fingerprint. SOFTINF
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static byte CompareIfSoftInfo(byte[] data, int offset)
        {
            bool IsFirmwareInfo = true;
            byte code = 255;
            // All eight bytes must match, and the last of them is zero.
            if (data[offset] != 0x53) IsFirmwareInfo = false;
            if (data[1 + offset] != 0x4F) IsFirmwareInfo = false;
            if (data[2 + offset] != 0x46) IsFirmwareInfo = false;
            if (data[3 + offset] != 0x54) IsFirmwareInfo = false;
            if (data[4 + offset] != 0x49) IsFirmwareInfo = false;
            if (data[5 + offset] != 0x4E) IsFirmwareInfo = false;
            if (data[6 + offset] != 0x46) IsFirmwareInfo = false;
            if (data[7 + offset] != 0x00) IsFirmwareInfo = false;

            if (IsFirmwareInfo)
            {
                // Byte 7 is zero on a match, so 0 means found and 255 means not found.
                code = data[7 + offset];
            }

            return code;
        }

        /// <summary>
        /// Finds the offset of the firmware fingerprint on the binary firmwareuploader file
        /// </summary>
        /// <param name="data">Binary firmwareuploader file</param>
        /// <param name="length">Length of file</param>
        /// <param name="Offset">Returns the offset in the data array as primitive type, might
        /// contain garbage if return false</param>
        /// <returns>True if firmware info was found</returns>
        public static bool FindSoftInfoOffset(byte[] data, int length, out int Offset)
        {

            int i = 0;

            Offset = 0;


            bool foundit = false;

            // The loop stops at length - 8 so the eight compared bytes stay inside length; the
            // first match wins.
            for (i = 0; i < length - 7; i++)
            {
                if (data[i] == 0x53)
                {
                    if (CompareIfSoftInfo(data, i) == 0)
                    {
                        Offset = i;
                        i = length;
                        foundit = true;
                    }
                }
            }

            if (foundit == false)
            {
                // Failure is shown to the user here as well as returned.
                MessageBox.Show("Cannot find firmware info in firmware binary", "Cannot find firmware info in firmware binary", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return foundit;
        }


        /// <summary>
        /// Loads the firmware header from "raw form".
        /// 
        /// I.e. the firmware .bin you download from the ELVABEX
        /// webpage, this will be decoded and returned to a firmware header.
        /// </summary>
        /// <param name="_data">Binary data from firmwareuploader data, with firmware info in the front</param>
        /// <param name="firmhead">FirmwareHeader to be loaded</param>
        /// <param name="FirmDescription">Firmware description for this firmware</param>
        public static void LoadHeaderFromFirmCode(byte[] _data, FirmwareHeader firmhead, out string FirmDescription)
        {
            FirmDescription = "";
            int Offset = 0;


            // Works on a copy, so moving the info block to the front leaves the caller's image
            // intact.
            byte[] data = (byte[])_data.Clone();

            // When no block is found, the header is left unchanged and the description is empty.
            if (FirmwareFormat.FindSoftInfoOffset(data, data.Length, out Offset))
            {
                // The block is shifted left by Offset in place; the last Offset bytes keep their
                // old values.
                for (int i = 0; i < data.Length - Offset; i++)
                {
                    data[i] = data[i + Offset];
                }
                FirmwareFormat.ConvertSoftInfoStringToFirmInfo(data, firmhead, out FirmDescription);
            }


        }


    }
}
