/*
 * Holds one firmware image (header, description, target product types and coded firmware bytes)
 * and moves it between hex or bin uploader files, the .firm container and a USB upload. Imports
 * parse the header and description from the raw bytes through FirmwareFormat, then
 * LoadFirmwareData codes a copy of the whole input with a tick-count key and records its size and
 * checksum in the header. SetProductList and FromRawData fill ProductTypeList, and GetProductList
 * turns it into display names cached in prdcText, which ToRawData writes into the container and
 * FromRawData reads back. UploadFirmwareUSB stamps the header with the time and an ID, sends reset
 * and start messages, the header and the product list, then hands the coded data to
 * FirmwareUpload. After each group of header changes the header checksum is rebuilt with
 * MakeCheckSum.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

using System.Windows.Forms;
using System.IO;

namespace FirmwareTool
{
    public class FirmwareFile
    {
        /// <summary>
        /// Both identifiers have 17 characters; ToRawData and FromRawData size the identifier field
        /// from the first one's length, 34 bytes as UTF-16, so the two must stay the same length.
        /// </summary>
        private const string FIRMFILEID_01 = "SGMFIRMWAREFILE01";
        private const string FIRMFILEID_02 = "SGMFIRMWAREFILE02";

        public bool DoLog;

        /// <summary>
        /// Raised with a null sender and null arguments after an import or a .firm load; it is not
        /// raised when loading throws.
        /// </summary>
        public event EventHandler FirmwareLoaded;

        public string FirmwareDescription = "";
        /// <summary>
        /// Shared header: imports, list changes and uploads each write fields into it and then
        /// recompute its checksum.
        /// </summary>
        public FirmwareHeader FirmHead = new FirmwareHeader();
        /// <summary>
        /// Product type numbers are 1-based positions in the name list from
        /// FirmwareFormat.GetProductTypeList.
        /// </summary>
        public ushort[] ProductTypeList = new ushort[0];

        /// <summary>
        /// Cached display names; set by ToRawData and by loading a version-2 .firm file, cleared by
        /// SetProductList and FromRawData.
        /// </summary>
        string[] prdcText = null;

        /// <summary>
        /// Holds coded bytes: LoadFirmwareData codes them, and FromRawData takes them from the
        /// container as stored.
        /// </summary>
        private byte[] FirmwareData = new byte[0];


        /// <summary>
        /// Path of the last imported hex or bin file; loading a .firm file resets it to empty.
        /// </summary>
        public string LoadedSourceFile = "";
        public bool LoadedSourceFileIsHex = true;


        public string[] GetProductList()
        {
            // Cached names are returned without looking at ProductTypeList, so the cache must be
            // cleared whenever the list changes.
            if (prdcText != null && prdcText.Length > 0) return prdcText;

            string[] tmpError = { "Not defined" };

            if (ProductTypeList.Length == 0) return tmpError;

            if (FirmHead.ProductTypeListLength == 0) return tmpError;

            // The same one-entry array is reused, now with the text for the all-products marker
            // checked next.
            tmpError[0] = "!! All products !!";

            // 0xffff as list length marks firmware for all products; it is only reached when
            // ProductTypeList is non-empty.
            if (FirmHead.ProductTypeListLength == 0xffff) return tmpError;

            // ProductTypeList must hold at least ProductTypeListLength entries, since the loop
            // indexes it by this count.
            string[] productNames = new string[FirmHead.ProductTypeListLength];
            string[] knownNames = FirmwareFormat.GetProductTypeList();

            bool err = false;

            for (int i = 0; i < productNames.Length; i++)
            {
                // Types are 1-based, so type 3 maps to knownNames[2]; type 0 or a number past the
                // known names takes the else branch.
                int pt = ProductTypeList[i] - 1;
                if (pt >= 0 && pt < knownNames.Length)
                {
                    productNames[i] = knownNames[pt];
                }
                else
                {
                    // For a number the enum does not define, ToString yields the number as text,
                    // so the entry still shows and reaches file names.
                    productNames[i] = ((ProductType)ProductTypeList[i]).ToString();
                    err = true;
                }

            }

            if (err)
            {
                // Shown once after the loop, however many entries were unknown.
                MessageBox.Show(
                    "Some product type specified in this format is not supported by this software, you should update this software to ensure correct uploading",
                    "Update software recommended",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation
                    );
            }

            return productNames;
        }

        public void SetProductList(System.Windows.Forms.CheckedListBox clb)
        {
            // Cached names would otherwise hide the new selection from GetProductList.
            prdcText = null;
            int count = 0;
            for (int i = 0; i < clb.Items.Count; i++)
            {
                if (clb.GetItemChecked(i)) count++;
            }

            ProductTypeList = new ushort[count];

            count = 0;

            // The list checksum starts at 22 and adds the low and high byte of each chosen type;
            // checking items 0 and 2 gives types 1 and 3 and a sum of 22 + 1 + 0 + 3 + 0 = 26.
            ushort csum = 22;


            for (int i = 0; i < clb.Items.Count; i++)
            {
                if (clb.GetItemChecked(i))
                {
                    ushort prdType = (ushort)(i + 1);

                    ProductTypeList[count] = prdType;

                    csum += (byte)prdType;
                    csum += (byte)(prdType >> 8);

                    count++;
                }
            }

            // A count of 0 stores an empty list, which GetProductList reports as not defined; this
            // method never produces the 0xffff marker.
            FirmHead.ProductTypeListLength = (ushort)count;

            FirmHead.ProductTypeListCheckSum = csum;

            // With nothing checked the header still gets a product type, X5; otherwise the first
            // checked type is used.
            if (count == 0)
            {
                FirmHead.SetProductType(ProductType.X5);
            }
            else
            {
                FirmHead.SetProductType((ProductType)ProductTypeList[0]);
            }

            // Runs after every header field above is set, so MakeCheckSum sees the final values.
            FirmHead.MakeCheckSum();
        }

        /// <summary>
        /// Loads the firmware data from an array.
        /// 
        /// CodeArray will be used on the data.
        /// </summary>
        /// <param name="data">Raw firmware data</param>
        public void LoadFirmwareData(byte[] data)
        {
            // Cloned so the coding applies only to the stored copy and the caller's array keeps
            // its raw bytes.
            FirmwareData = (byte[])data.Clone();
            // The key is the low 16 bits of the tick count, so loads at different moments code the
            // same input differently, and the key travels in the header.
            FirmHead.DataCoding = (ushort)Environment.TickCount;
            FirmwareTool.Firmware.FirmEncrypt.CodeArray(FirmwareData, FirmHead.DataCoding);
            // The checksum is taken after CodeArray, so it covers the coded bytes: a ushort seeded
            // with 0x64 that adds each byte and wraps at 65536; bytes 1 and 2 give 0x67.
            ushort cspacket = 0x0064;
            for (int i = 0; i < FirmwareData.Length; i++)
            {
                cspacket += FirmwareData[i];
            }
            FirmHead.DataSize = FirmwareData.Length;
            FirmHead.DataCheckSum = cspacket;
            // Recomputed after DataCoding, DataSize and DataCheckSum change.
            FirmHead.MakeCheckSum();

        }

        /// <summary>
        /// Imports all data from the firmware uploader binary file.
        /// 
        /// The data should have the SDC header.
        /// </summary>
        /// <param name="data">Raw binary firmware file with SDC header</param>
        public void ImportFromBinData(byte[] data)
        {
            // The header is parsed from the raw bytes before LoadFirmwareData codes its copy; the
            // whole input, not only the part after the info block, becomes the firmware data. If
            // no info block is found, FirmwareFormat shows a message and the header keeps its
            // previous values, yet the data is still loaded.
            FirmwareFormat.LoadHeaderFromFirmCode(data, this.FirmHead, out this.FirmwareDescription);
            LoadFirmwareData(data);
            if (FirmwareLoaded != null) FirmwareLoaded(null, null);
        }

        /// <summary>
        /// Opens a File dialog and then import all data from a hex file.
        /// 
        /// The data should have the SDC header.
        /// </summary>
        public void ImportFromHexFile()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Hex file|*.hex|All files|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.ImportFromHexFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// <para>Imports all data from a firmware uploader hex file.</para>
        /// The data should have the SDC header.
        /// </summary>
        /// <param name="FileName">Name of hex-file as string</param>
        public void ImportFromHexFile(string FileName)
        {
            // Hex records are decoded into a buffer sized like the hex file, then trimmed to the
            // highest address written.
            byte[] data = FirmwareFormat.LoadHexFileToBinData(FileName);

            // Set before the import so they are in place when FirmwareLoaded fires.
            this.LoadedSourceFile = FileName;
            this.LoadedSourceFileIsHex = true;

             ImportFromBinData(data);
        }

        /// <summary>
        /// Opens a File dialog and then import all data from a binary file.
        /// 
        /// The data should have the SDC header.
        /// </summary>
        public void ImportFromBinFile()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Bin file|*.bin;*.binary|All files|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.ImportFromBinFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// <para>Imports all data from a firmware uploader bin file.</para>
        /// The data should have the SDC header.
        /// </summary>
        /// <param name="FileName">Name of file as string</param>
        public void ImportFromBinFile(string FileName)
        {
            // Bin input is passed on unchanged; only the hex path needs decoding.
            byte[] data = System.IO.File.ReadAllBytes(FileName);

            this.LoadedSourceFile = FileName;
            this.LoadedSourceFileIsHex = false;

            ImportFromBinData(data);
        }

        /// <summary>
        /// <para>Sends the reset command to all elvabex-products
        /// connected through the USB port.</para>
        /// The USB port SGMUSBdriver should be initialized before you can call this method.
        /// </summary>
        public void SendResetCommand()
        {
            // 20 bytes: three start bytes, the 16-character check string at one byte per
            // character, then a command byte, here 1.
            byte[] msg = new byte[3 + FirmwareFormat.COM_CHECK_STRING.Length + 1];

            msg[0] = FirmwareFormat.CODE_START_MAN;
            msg[1] = FirmwareFormat.CODE_START_MAN_H;
            msg[2] = FirmwareFormat.CODE_START_MAN_L;

            FirmwareFormat.StringToByteArray(FirmwareFormat.COM_CHECK_STRING, msg, 3);

            msg[3 + FirmwareFormat.COM_CHECK_STRING.Length] = 1;
            USB.SGMUSBDriver.SendDMXBreak(true);
            USB.SGMUSBDriver.SendData(msg);
        }

        /// <summary>
        /// Starts upload of firmware through the USB port.
        /// </summary>
        /// <returns>False if unsuccessfull</returns>
        public bool UploadFirmwareUSB()
        {
            // The check comes before any header field is changed, so a refused upload leaves the
            // header as it was.
            if (FirmwareUpload.Uploading)
            {
                MessageBox.Show("Upload is in progress please wait for it to finish.", "USB busy", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            // Local time, stored field by field; the header keeps these stamps and the ID below
            // even if the USB port then fails to open.
            DateTime now = DateTime.Now;

            FirmHead.NOW_Date_Year = (ushort)now.Year;
            FirmHead.NOW_Date_Month = (byte)now.Month;
            FirmHead.NOW_Date_Day = (byte)now.Day;
            FirmHead.NOW_Date_Hour = (byte)now.Hour;
            FirmHead.NOW_Date_Min = (byte)now.Minute;
            FirmHead.NOW_Date_Sec = (byte)now.Second;

            DateTime origin = new DateTime(2011, 1, 1, 1, 1, 1);

            TimeSpan diff = DateTime.Now.Subtract(origin);

            // Whole seconds since a fixed origin, shifted left 4 bits across the pair: RDM_ID_L
            // takes the bottom 28 bits moved up, RDM_ID_H the bits above. For 0x10000001 seconds,
            // RDM_ID_L is 0x10 and RDM_ID_H is 1.
            ulong RDM_ID = (ulong)diff.TotalSeconds;

            FirmHead.RDM_ID_L = (int)(RDM_ID << 4);
            FirmHead.RDM_ID_H = (int)(RDM_ID >> 28);

            // The freed low 4 bits take the bottom of the tick count, so two uploads in the same
            // second can still get different IDs.
            FirmHead.RDM_ID_L |= (Environment.TickCount & 0x0000000F);

            // Date and ID changed the header, so its checksum is rebuilt before the header is
            // sent.
            FirmHead.MakeCheckSum();

            USB.SGMUSBDriver.fterrors err = USB.SGMUSBDriver.OpenUSB();
            if (err == USB.SGMUSBDriver.fterrors.OK)
            {
                // Twelve reset messages go out in bursts with 50 ms and 450 ms gaps, followed by a
                // one-second wait before the start message.
                SendResetCommand();
                System.Threading.Thread.Sleep(50);
                SendResetCommand();
                System.Threading.Thread.Sleep(450);
                SendResetCommand();
                SendResetCommand();

                System.Threading.Thread.Sleep(450);
                SendResetCommand();
                SendResetCommand();
                SendResetCommand();
                SendResetCommand();

                System.Threading.Thread.Sleep(450);
                SendResetCommand();
                SendResetCommand();
            }
            else
            {
                // Nothing is sent and FirmwareUpload is not started when the port does not open.
                return false;
            }

            System.Threading.Thread.Sleep(1000);

            // Same layout as in SendResetCommand, with command byte 2 instead of 1.
            byte[] msg = new byte[3 + FirmwareFormat.COM_CHECK_STRING.Length + 1];

            msg[0] = FirmwareFormat.CODE_START_MAN;
            msg[1] = FirmwareFormat.CODE_START_MAN_H;
            msg[2] = FirmwareFormat.CODE_START_MAN_L;

            FirmwareFormat.StringToByteArray(FirmwareFormat.COM_CHECK_STRING, msg, 3);

            msg[3 + FirmwareFormat.COM_CHECK_STRING.Length] = 2;
            USB.SGMUSBDriver.SendDMXBreak(true);
            USB.SGMUSBDriver.SendData(msg);

            // Order on the wire: start message, header, product list, then the data sent by
            // FirmwareUpload.
            USB.SGMUSBDriver.SendData(FirmHead.ToRawData());

            // No list is sent for all-products firmware; otherwise each type goes out high byte
            // first, the reverse of the .firm file order.
            if (FirmHead.ProductTypeListLength != 0xffff)
            {
                msg = new byte[this.ProductTypeList.Length * 2];

                int ii = 0;
                for (int i = 0; i < ProductTypeList.Length; i++)
                {
                    msg[ii] = (byte)(ProductTypeList[i] >> 8);
                    ii++;
                    msg[ii] = (byte)(ProductTypeList[i]);
                    ii++;
                }
                USB.SGMUSBDriver.SendData(msg);
            }

            // Receives the coded data with the header holding its key and checksum; true means the
            // upload was started, not that it finished.
            FirmwareUpload.Upload(FirmwareData, FirmHead);
            return true;
        }

        /// <summary>
        /// Copys the content of the source byte array to the destination byte array.
        /// 
        /// The destination should be the correct size.
        /// </summary>
        /// <param name="source">Source byte array.</param>
        /// <param name="destination">Destination byte array.</param>
        /// <param name="offset">Offset in destination where data should start.</param>
        public static void Copy(byte[] source, byte[] destination, int offset)
        {
            // The destination must hold offset + source.Length bytes, or an
            // IndexOutOfRangeException is thrown after some bytes are already copied.
            for (int i = 0; i < source.Length; i++)
            {
                destination[i + offset] = source[i];
            }
        }

        /// <summary>
        /// Loads a file from disk in the file format for this software,
        /// which is a .firm file.
        /// 
        /// A file browse window will first appear to ask for the file.
        /// </summary>
        public void LoadFromFile()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Firmware file|*.firm";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A .firm file is neither a hex nor a bin source, so the path is cleared;
                // LoadedSourceFileIsHex keeps its old value.
                this.LoadedSourceFile = "";
                FromRawData(System.IO.File.ReadAllBytes(openFileDialog1.FileName));
                // Raised only if FromRawData returns; a file failing CheckRange throws
                // InvalidDataException first.
                if (FirmwareLoaded != null) FirmwareLoaded(null, null);
            }
        }


        public void LoadFromFile(string file)
        {
            this.LoadedSourceFile = "";
            FromRawData(System.IO.File.ReadAllBytes(file));
            if (FirmwareLoaded != null) FirmwareLoaded(null, null);
        }

        /// <summary>
        /// Saves a file on the disk in the file format for this software,
        /// which is a .firm file.
        /// 
        /// A file browse window will first appear to ask for the file.
        /// </summary>
        public void SaveToFile()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Firmware file|*.firm";

            StringBuilder filename = new StringBuilder();

            // GetProductList may show its unsupported-product warning before the save dialog
            // appears.
            string[] itemlist = GetProductList();

            for (int i = 0; i < itemlist.Length; i++)
            {
                filename.Append(itemlist[i].Replace(' ','_') + "_");
            }

            // Names get spaces turned into underscores and one trailing underscore each; product
            // X5 with version 1.5 gives "X5__1_05__" before the date.
            filename.Append("_");
            filename.Append(FirmHead.VersionH);
            filename.Append("_");
            // Minor version padded to two digits, so 5 becomes 05 while 12 stays 12.
            if (FirmHead.VersionL < 10) filename.Append("0");
            filename.Append(FirmHead.VersionL);
            filename.Append("__");

            DateTime compdate = FirmHead.GetDate();

            // Short date and time follow the current culture; only '-', '/' and ':' are turned
            // into underscores, other separators stay.
            filename.Append(compdate.ToShortDateString().Replace('-', '_').Replace('/', '_'));
            filename.Append("__");
            filename.Append(compdate.ToShortTimeString().Replace(':', '_'));
            filename.Append("__");

            filename.Append(".firm");

            sfd.FileName = filename.ToString();

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                System.IO.File.WriteAllBytes(sfd.FileName, ToRawData());
            }

        }

        /// <summary>
        /// Converts string array to char array with \0 between each
        /// item of the input array.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public char[] StringArrayTo0CharArray(string[] s)
        {
            // Each string takes its length plus one terminator; {"ab", "c"} needs 5 chars: a, b,
            // \0, c, \0. An empty input gives an empty array.
            int len = 0;
            for (int i = 0; i < s.Length; i++)
            {
                len += s[i].Length + 1;
            }

            char[] c = new char[len];

            int cc = 0;

            for (int i = 0; i < s.Length; i++)
            {
                for (int j = 0; j < s[i].Length; j++)
                {
                    c[cc] = s[i].ToCharArray()[j];
                    cc++;
                }
                c[cc++] = '\0';
            }

            return c;
        }



        /// <summary>
        /// Creates a big array of bytes,
        /// which can be saved to a firmware file on the disk.
        /// 
        /// </summary>
        /// <returns></returns>
        public byte[] ToRawData()
        {
            // Caching makes the lengths counted below and the names written later come from one
            // array, and later GetProductList calls return these same names.
            prdcText = GetProductList();

            // Layout: 34-byte identifier, 4-byte description length, UTF-16 description, header
            // bytes, product names, two bytes per product type, then the coded data; the loop
            // below adds the name lengths.
            int length = FIRMFILEID_01.Length * 2 + 4 + FirmwareDescription.Length * 2 + FirmHead.Size + ProductTypeList.Length * 2 + FirmwareData.Length;

            for (int i = 0; i < prdcText.Length; i++)
            {
                length += (prdcText[i].Length * 2) + 2;
            }

            byte[] All_Bytes = new byte[length];

            int offset = 0;

            {
                //firmware file id
                IntPtr id_as_ptr = Marshal.StringToHGlobalUni(FIRMFILEID_02);
                // Copies just the 34 bytes of characters, leaving out the terminator
                // StringToHGlobalUni appends; the version-2 identifier is always written, so saved
                // files carry product names.
                Marshal.Copy(id_as_ptr,
                    All_Bytes,
                    0,
                    FIRMFILEID_01.Length * 2);
                Marshal.FreeHGlobal(id_as_ptr);
            }
            offset += FIRMFILEID_01.Length * 2;

            {
                //firmware info
                int infolength = FirmwareDescription.Length * 2;

                // Stores the byte count, not the character count, in native byte order via
                // WriteInt32; FromRawData reads it back with ReadInt32.
                IntPtr info_as_ptr = Marshal.AllocHGlobal(4);

                Marshal.WriteInt32(info_as_ptr, infolength);

                Marshal.Copy(info_as_ptr,
                    All_Bytes,
                    offset,
                    4);

                Marshal.FreeHGlobal(info_as_ptr);

                offset += 4;

                //firmware info
                info_as_ptr = Marshal.StringToHGlobalUni(FirmwareDescription);
                // No terminator is written; FromRawData finds the end of the description from the
                // stored length.
                Marshal.Copy(info_as_ptr,
                    All_Bytes,
                    offset,
                    FirmwareDescription.Length * 2);
                Marshal.FreeHGlobal(info_as_ptr);
            }

            offset += FirmwareDescription.Length * 2;

            //firmware head
            byte[] b = FirmHead.ToRawData();
            Copy(b, All_Bytes, offset);
            offset += b.Length;

            //product text of all products...

            for (int i = 0; i < FirmHead.ProductTypeListLength && i < prdcText.Length; i++)
            {
                // Names are written as UTF-16 low byte first, each ended by two zero bytes, at
                // most ProductTypeListLength of them, the count FromRawData reads back.
                char[] c = prdcText[i].ToCharArray();
                for (int ii = 0; ii < c.Length; ii++)
                {
                    All_Bytes[offset] = (byte)c[ii];
                    offset++;
                    All_Bytes[offset] = (byte)(c[ii] >> 8);
                    offset++;
                }
                All_Bytes[offset] = 0;
                offset++;
                All_Bytes[offset] = 0;
                offset++;
            }



            for (int i = 0; i < ProductTypeList.Length; i++)
            {
                // Types are stored low byte first, matching the reading loop in FromRawData.
                All_Bytes[offset] = (byte)ProductTypeList[i];
                offset++;
                All_Bytes[offset] = (byte)(ProductTypeList[i] >> 8);
                offset++;

            }

            //firmware data
            Copy(FirmwareData, All_Bytes, offset);
            offset += FirmwareData.Length;


            return All_Bytes;
        }

        /// <summary>
        /// Loads firmware from a big array of bytes,
        /// which were loaded from a firmware file from the disk.
        /// </summary>
        /// <param name="data"></param>
        public void FromRawData(byte[] data)
        {
            int offset = 0;

            //firmware file id

            CheckRange(data, offset, FIRMFILEID_01.Length * 2 + 4);

            // The input is copied to unmanaged memory so Marshal can read strings and integers at
            // byte offsets; the finally block frees it.
            IntPtr dataPtr = Marshal.AllocHGlobal(data.Length);
            try
            {
            Marshal.Copy(data, 0, dataPtr, data.Length);

            // First 17 UTF-16 characters; a match sets ID to 1 or 2, anything else leaves 0 and
            // the rest is parsed with the same layout.
            string fileid = Marshal.PtrToStringUni(dataPtr, FIRMFILEID_01.Length);
            offset += FIRMFILEID_01.Length * 2;

            int ID = 0;

            if (fileid.Equals(FIRMFILEID_01)) ID = 1;
            if (fileid.Equals(FIRMFILEID_02)) ID = 2;

            //firmware info

            int infolength = Marshal.ReadInt32(dataPtr, offset);
            offset += 4;

            // infolength is a byte count, so the description has infolength / 2 characters; 10
            // bytes give 5 characters.
            CheckRange(data, offset, infolength);

            FirmwareDescription = Marshal.PtrToStringUni((IntPtr)(dataPtr.ToInt64() + offset), infolength / 2);

            offset += infolength;

            //firmware header
            CheckRange(data, offset, FirmHead.HeaderSize);
            // The header's list length, read here, decides how many names and types follow.
            FirmHead.FromRawData((IntPtr)(dataPtr.ToInt64() + offset));
            offset += FirmHead.HeaderSize;
            prdcText = null;
            // Only version-2 files carry names; otherwise prdcText stays null and GetProductList
            // derives names from the type list.
            if (ID > 1)
            {
                this.prdcText = new string[this.FirmHead.ProductTypeListLength];
                // Two passes: the first measures each name by scanning to a zero character and
                // stores a placeholder of that length, the second returns to initoffset and reads
                // the characters.
                int initoffset = offset;

                for (int i = 0; i < FirmHead.ProductTypeListLength; i++)
                {
                    char c = '1';
                    int j = 0;
                    while (c != 0)
                    {
                        c = (char)data[offset];
                        offset++;
                        c |= (char)(data[offset] << 8);
                        offset++;
                        j++;
                    }

                    // j counts the terminator too, so bytes 'X',0,'5',0,0,0 give j = 3 and a
                    // two-character placeholder.
                    this.prdcText[i] = new string(' ', j - 1);

                }
                
                offset = initoffset;

                for (int i = 0; i < FirmHead.ProductTypeListLength; i++)
                {
                    string str = "";
                    for (int j = 0; j < prdcText[i].Length; j++)
                    {
                        char c = (char)data[offset];
                        offset++;
                        c |= (char)(data[offset] << 8);
                        offset++;
                        str = str.Insert(str.Length, c.ToString());
                    }
                    prdcText[i] = str;
                    // Skips the two-byte terminator after each name.
                    offset++;
                    offset++;
                }
            }

            ProductTypeList = new ushort[FirmHead.ProductTypeListLength];

            for (int i = 0; i < ProductTypeList.Length; i++)
            {
                ProductTypeList[i] = data[offset];
                offset++;
                ProductTypeList[i]
                    += (ushort)(data[offset] << 8);
                offset++;
            }

            //firmware data
            CheckRange(data, offset, FirmHead.DataSize);
            // Size comes from the header after CheckRange confirmed that many bytes remain; any
            // bytes beyond it are ignored.
            FirmwareData = new byte[FirmHead.DataSize];

            Marshal.Copy((IntPtr)(dataPtr.ToInt64() + offset),
                FirmwareData,
                0,
                FirmwareData.Length);
            }
            finally
            {
                // Freed on every exit, including a CheckRange exception.
                Marshal.FreeHGlobal(dataPtr);
            }
        }

        /// <summary>
        /// Throws InvalidDataException unless count bytes from offset lie inside data; comparing
        /// with data.Length - offset avoids adding offset and count, so large values cannot
        /// overflow int. With 100 bytes, offset 90 and count 20 fail because 20 &gt; 10.
        /// </summary>
        private static void CheckRange(byte[] data, int offset, int count)
        {
            if (offset < 0 || count < 0 || offset > data.Length || count > data.Length - offset)
            {
                throw new InvalidDataException("Firmware file is corrupt or truncated.");
            }
        }

    }
}
