using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace FirmwareTool.Tests {
    /// <summary>
    /// Pumps window messages, points the USB interface stand-in at a capture file and reads it,
    /// and builds firmware files with a SOFTINF block.
    /// </summary>
    static class TestSupport {
        public static void Pump(Func<bool> until, int timeoutMs = 3000) {
            Stopwatch sw = Stopwatch.StartNew();
            while (!until() && sw.ElapsedMilliseconds < timeoutMs) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Runs action, closing each message box that it shows; returns the boxes' captions.
        /// </summary>
        public static List<string> Dismissing(Action action) {
            List<string> captions = new List<string>();
            using (Timer timer = new Timer { Interval = 50 }) {
                timer.Tick += delegate {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) {
                        captions.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }

        public static T Find<T>(Control parent, string name) where T : Control {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Plugs in the interface: from now on it writes to a new, empty capture file.
        /// </summary>
        public static string NewCapture() {
            string path = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("FTD2XX_CAPTURE", path);
            return path;
        }

        public static List<string> CaptureLines(string path) {
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) {
                return reader.ReadToEnd().Split('\n').Where(l => l.Length > 0).ToList();
            }
        }

        public static byte[] Bytes(string writeLine) {
            string hex = writeLine.Substring(2);
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }

        /// <summary>
        /// The channel bytes of the newest whole DMX frame in the capture.
        /// </summary>
        public static byte[] LastFrame(string path) {
            return Bytes(CaptureLines(path).Last(l => l.Length == 2 + 2 * 512));
        }

        /// <summary>
        /// 1200 bytes of firmware with a SOFTINF block at offset 64: version 2.05, beta,
        /// compiled Nov 20 2013 18:48:25, description "Test firmware".
        /// </summary>
        public static byte[] FirmwareBin() {
            byte[] data = Enumerable.Range(0, 1200).Select(i => (byte)(i * 7 + 3)).ToArray();
            Array.Clear(data, 64, 1100);
            Encoding.ASCII.GetBytes("SOFTINF").CopyTo(data, 64);
            data[64 + 8] = 2;
            data[64 + 9] = 5;
            data[64 + 10] = 1;
            Encoding.ASCII.GetBytes("Nov 20 2013").CopyTo(data, 64 + 16);
            Encoding.ASCII.GetBytes("18:48:25").CopyTo(data, 64 + 32);
            Encoding.ASCII.GetBytes("Test firmware").CopyTo(data, 64 + 56);
            return data;
        }

        /// <summary>
        /// The same bytes as an Intel hex file: 16 data bytes a record, CRLF lines.
        /// </summary>
        public static string FirmwareHexFile(byte[] data) {
            StringBuilder hex = new StringBuilder();
            for (int a = 0; a < data.Length; a += 16) {
                byte[] rec = new byte[] { (byte)Math.Min(16, data.Length - a), (byte)(a >> 8), (byte)a, 0 }
                    .Concat(data.Skip(a).Take(16)).ToArray();
                hex.Append(":" + BitConverter.ToString(rec).Replace("-", "") + ((byte)-rec.Sum(b => (int)b)).ToString("X2") + "\r\n");
            }
            hex.Append(":00000001FF\r\n");
            string path = Path.GetTempFileName();
            File.WriteAllText(path, hex.ToString());
            return path;
        }
    }
}
