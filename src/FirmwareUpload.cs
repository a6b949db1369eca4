using System;

namespace FirmwareTool {
    /// <summary>
    /// Sends the firmware data to the open USB device on a background thread, after
    /// FirmwareFile.UploadFirmwareUSB has sent the start message, header and product list.
    /// </summary>
    public class FirmwareUpload {
        public static bool Uploading;

        const int BlockSize = 512;

        /// <summary>
        /// Sends head.DataSize bytes of data in blocks of 512 bytes, 20 ms apart; Uploading stays
        /// true until the last block is sent.
        /// </summary>
        public static void Upload(byte[] data, FirmwareHeader head) {
            Uploading = true;
            int size = head.DataSize;
            System.Threading.Thread sender = new System.Threading.Thread(() => {
                for (int offset = 0; offset < size; offset += BlockSize) {
                    byte[] block = new byte[Math.Min(BlockSize, size - offset)];
                    Array.Copy(data, offset, block, 0, block.Length);
                    USB.SGMUSBDriver.SendData(block);
                    System.Threading.Thread.Sleep(20);
                }
                Uploading = false;
            });
            sender.IsBackground = true;
            sender.Start();
        }
    }
}
