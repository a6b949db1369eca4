using System;
using System.Runtime.InteropServices;

namespace USB {
    /// <summary>
    /// Drives the USB DMX interface through the FTDI D2XX library (ftd2xx.dll on Windows,
    /// libftd2xx.so elsewhere). One device is open at a time, shared by DMX output and upload.
    /// </summary>
    public class SGMUSBDriver {
        /// <summary>
        /// The D2XX FT_STATUS values.
        /// </summary>
        public enum fterrors { OK = 0, INVALID_HANDLE, DEVICE_NOT_FOUND, DEVICE_NOT_OPENED, IO_ERROR }

        [DllImport("ftd2xx")]
        static extern fterrors FT_Open(int deviceNumber, out IntPtr handle);
        [DllImport("ftd2xx")]
        static extern fterrors FT_Close(IntPtr handle);
        [DllImport("ftd2xx")]
        static extern fterrors FT_SetBaudRate(IntPtr handle, uint baudRate);
        [DllImport("ftd2xx")]
        static extern fterrors FT_SetDataCharacteristics(IntPtr handle, byte wordLength, byte stopBits, byte parity);
        [DllImport("ftd2xx")]
        static extern fterrors FT_SetBreakOn(IntPtr handle);
        [DllImport("ftd2xx")]
        static extern fterrors FT_SetBreakOff(IntPtr handle);
        [DllImport("ftd2xx")]
        static extern fterrors FT_Write(IntPtr handle, byte[] buffer, uint bytesToWrite, out uint bytesWritten);

        static IntPtr handle = IntPtr.Zero;

        /// <summary>
        /// Opens the first device with the DMX line settings: 250000 baud, 8 data bits, 2 stop
        /// bits, no parity.
        /// </summary>
        public static fterrors OpenUSB() {
            CloseUsb();
            IntPtr opened;
            fterrors status = FT_Open(0, out opened);
            if (status != fterrors.OK) {
                return status;
            }
            handle = opened;
            FT_SetBaudRate(handle, 250000);
            return FT_SetDataCharacteristics(handle, 8, 2, 0);
        }

        public static void SendDMXBreak(bool longBreak) {
            FT_SetBreakOn(handle);
            System.Threading.Thread.Sleep(longBreak ? 10 : 1);
            FT_SetBreakOff(handle);
        }

        /// <summary>
        /// True when every byte was written.
        /// </summary>
        public static bool SendData(byte[] data) {
            uint written;
            return FT_Write(handle, data, (uint)data.Length, out written) == fterrors.OK && written == data.Length;
        }

        public static void CloseUsb() {
            FT_Close(handle);
            handle = IntPtr.Zero;
        }
    }
}
