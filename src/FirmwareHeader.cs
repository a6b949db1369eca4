/*
 * Keeps a firmware header's fields and converts them to and from their packed byte layout by
 * marshalling. ToRawData copies the object through unmanaged memory into a byte array. FromRawData
 * reads a byte block back into the fields, and Clear reuses it with a block of zeros. MakeCheckSum
 * sums the ToRawData bytes, so it belongs after every other field is set; any later change leaves
 * HeaderCheckSum out of date.
 */
using System;
using System.Runtime.InteropServices;

namespace FirmwareTool {
    /// <summary>
    /// The header of a .firm file and of an upload; its fields are written and read as raw bytes
    /// in this order, without padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class FirmwareHeader {
        public ushort HeaderCheckSum;
        public ushort PrdType;
        public byte VersionH;
        public byte VersionL;
        public byte IsBeta;
        public ushort Date_Year;
        public byte Date_Month, Date_Day, Date_Hour, Date_Min, Date_Sec;
        public ushort NOW_Date_Year;
        public byte NOW_Date_Month, NOW_Date_Day, NOW_Date_Hour, NOW_Date_Min, NOW_Date_Sec;
        public int RDM_ID_L;
        public int RDM_ID_H;
        public ushort ProductTypeListLength;
        public ushort ProductTypeListCheckSum;
        public ushort DataCoding;
        public int DataSize;
        public ushort DataCheckSum;

        public int Size {
            // Pack = 1 adds no padding, so this is the sum of the field sizes: 41 bytes.
            get { return Marshal.SizeOf(typeof(FirmwareHeader)); }
        }

        public int HeaderSize {
            get { return Size; }
        }

        public byte[] ToRawData() {
            byte[] raw = new byte[Size];
            IntPtr ptr = Marshal.AllocHGlobal(raw.Length);
            try {
                // false, because the newly allocated block holds no earlier structure to release.
                Marshal.StructureToPtr(this, ptr, false);
                Marshal.Copy(ptr, raw, 0, raw.Length);
            } finally {
                Marshal.FreeHGlobal(ptr);
            }
            return raw;
        }

        public void FromRawData(IntPtr data) {
            // data must point to at least Size readable bytes, which overwrite every field in
            // declaration order.
            Marshal.PtrToStructure(data, this);
        }

        public void Clear() {
            // Pinning keeps the zero array at a fixed address while PtrToStructure reads from it.
            GCHandle zeros = GCHandle.Alloc(new byte[Size], GCHandleType.Pinned);
            try {
                FromRawData(zeros.AddrOfPinnedObject());
            } finally {
                zeros.Free();
            }
        }

        public void SetProductType(ProductType type) {
            PrdType = (ushort)type;
        }

        public void SetDate(DateTime date) {
            Date_Year = (ushort)date.Year;
            Date_Month = (byte)date.Month;
            Date_Day = (byte)date.Day;
            Date_Hour = (byte)date.Hour;
            Date_Min = (byte)date.Minute;
            Date_Sec = (byte)date.Second;
        }

        public DateTime GetDate() {
            // A firmware without a SOFTINF block leaves the date at zero.
            if (Date_Year == 0) return DateTime.MinValue;
            // Nonzero year with an impossible month or day, such as month 0, makes this
            // constructor throw.
            return new DateTime(Date_Year, Date_Month, Date_Day, Date_Hour, Date_Min, Date_Sec);
        }

        /// <summary>
        /// HeaderCheckSum becomes the 16-bit sum of all the header's bytes after its own two.
        /// </summary>
        public void MakeCheckSum() {
            byte[] raw = ToRawData();
            ushort sum = 0;
            // The loop starts at 2 to skip HeaderCheckSum's own bytes, so the stored sum does not
            // feed into itself.
            for (int i = 2; i < raw.Length; i++) {
                // The ushort sum wraps modulo 65536, so 0xFFFF plus 1 gives 0.
                sum += raw[i];
            }
            HeaderCheckSum = sum;
        }
    }
}
