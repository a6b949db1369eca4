/*
 * Runs the DMX console and the firmware upload against the USB driver with its capture file
 * switched on, then checks the written lines. A full DMX frame is the line of 2 + 2 * 512
 * characters, "W " followed by the hex bytes. The console sends frames only while its tab is
 * shown, and a fader write touches just its own channel. A missing interface is reported in the
 * status label. An upload sends repeated start messages, the header, a "W 0001" line and the
 * firmware data in blocks of up to 512 bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using USB;
using Xunit;

namespace FirmwareTool.Tests {
    public class UsbTests {
        [Fact]
        public void DmxTabSendsTheFadersAndBlackoutSendsZeros() {
            string capture = TestSupport.NewCapture();
            using (MainForm form = new MainForm()) {
                form.Show();
                TabControl tabs = TestSupport.Find<TabControl>(form, "tabControl1");
                DMXControl dmx = tabs.TabPages[1].Controls.OfType<DMXControl>().Single();
                tabs.SelectedIndex = 1;
                dmx.trackbars[0].btMAX.PerformClick();
                // Frames keep flowing in the background, so messages are pumped until more than 30
                // lines exist and the newest frame carries the raised fader.
                TestSupport.Pump(() => TestSupport.CaptureLines(capture).Count > 30 && TestSupport.LastFrame(capture)[0] == 255);
                List<string> lines = TestSupport.CaptureLines(capture);
                int frame = lines.FindLastIndex(l => l.Length == 2 + 2 * 512);
                // Each frame is preceded by a "B" line and then a "W 00" line.
                Assert.Equal(new[] { "B", "W 00" }, lines.Skip(frame - 2).Take(2));
                Assert.Equal(255, TestSupport.LastFrame(capture)[0]);
                Assert.Equal(0, TestSupport.LastFrame(capture)[1]);

                // The first blackout click sends all 512 channels as 0, and the second brings
                // fader 0's 255 back.
                dmx.buttonBlackout.PerformClick();
                TestSupport.Pump(() => TestSupport.LastFrame(capture)[0] == 0);
                Assert.All(TestSupport.LastFrame(capture), b => Assert.Equal(0, b));
                dmx.buttonBlackout.PerformClick();
                TestSupport.Pump(() => TestSupport.LastFrame(capture)[0] == 255);
                Assert.Equal(255, TestSupport.LastFrame(capture)[0]);

                // Leaving the tab stops output: 100 ms lets a write in flight land, then the line
                // count must stay fixed for another 200 ms.
                tabs.SelectedIndex = 0;
                TestSupport.Pump(() => false, 100);
                int sent = TestSupport.CaptureLines(capture).Count;
                TestSupport.Pump(() => false, 200);
                Assert.Equal(sent, TestSupport.CaptureLines(capture).Count);
                // Re-entering the tab must restart output each time, checked three times over.
                for (int i = 0; i < 3; i++) {
                    tabs.SelectedIndex = 1;
                    TestSupport.Pump(() => TestSupport.CaptureLines(capture).Count > sent + 30);
                    Assert.True(TestSupport.CaptureLines(capture).Count > sent + 30);
                    tabs.SelectedIndex = 0;
                    sent = TestSupport.CaptureLines(capture).Count;
                }
                form.Close();
            }
        }

        [Fact]
        public void AFaderWritesOnlyItsOwnChannelWhenTheOffsetHasJustChanged() {
            using (Form host = new Form()) {
                DMXControl dmx = new DMXControl(new ToolStripLabel("Idle"));
                host.Controls.Add(dmx);
                host.Show();
                dmx.trackbars[1].btMAX.PerformClick();
                // This sets the second byte of the new fader window directly in the buffer, while
                // fader 1 still shows its old 255.
                DMXControl.DmxData[11] = 50;
                // The faders show channels 11..20 only once the refresh timer has run.
                TestSupport.Find<NumericUpDown>(dmx, "numericUpDown1").Value = 11;
                // Fader 0 now stands for index 10. Only that byte changes, so fader 1's stale 255
                // is not copied over index 11, and index 1 keeps the 255 written earlier.
                dmx.trackbars[0].btMAX.PerformClick();
                Assert.Equal(new byte[] { 255, 50 }, DMXControl.DmxData.Skip(10).Take(2));
                Assert.Equal(255, DMXControl.DmxData[1]);
            }
        }

        [Fact]
        public void WithoutAnInterfaceNothingOpensAndTheConsoleSaysSo() {
            // Clearing the capture variable unplugs the interface.
            Environment.SetEnvironmentVariable("FTD2XX_CAPTURE", null);
            Assert.Equal(SGMUSBDriver.fterrors.DEVICE_NOT_FOUND, SGMUSBDriver.OpenUSB());
            Assert.False(SGMUSBDriver.SendData(new byte[] { 1 }));

            ToolStripLabel status = new ToolStripLabel("Idle");
            DMXControl dmx = new DMXControl(status);
            dmx.Enable();
            TestSupport.Pump(() => status.Text.StartsWith("Cannot open"));
            Assert.Equal("Cannot open SGM DMX Dongle. Please reconnect it.", status.Text);
            dmx.Disable();
        }

        [Fact]
        public void UploadSendsResetsStartMessageHeaderProductsAndData() {
            string capture = TestSupport.NewCapture();
            FirmwareFile firmware = FirmwareTests.ImportedHex(true);
            Assert.True(firmware.UploadFirmwareUSB());
            Assert.True(FirmwareUpload.Uploading);
            // The upload runs in the background, and Uploading stays true until it ends; the test
            // waits up to 10 seconds.
            TestSupport.Pump(() => !FirmwareUpload.Uploading, 10000);
            Assert.False(FirmwareUpload.Uploading);
            // The 64-bit ID holds the seconds since 2011-01-01 01:01:01 above its low four bits.
            long seconds = (long)(DateTime.Now - new DateTime(2011, 1, 1, 1, 1, 1)).TotalSeconds;
            // The low half is cast to uint so its sign does not spill into the high half. The
            // shift drops the low four bits, and the seconds must fall within the last minute.
            Assert.InRange(((long)firmware.FirmHead.RDM_ID_H << 32 | (uint)firmware.FirmHead.RDM_ID_L) >> 4, seconds - 60, seconds);

            List<string> lines = TestSupport.CaptureLines(capture);
            // The start message is 915347 followed by the lowercase hex of "PLEASETALKWITHME". It
            // is sent 10 times ending in 01 and once ending in 02, each after a "BL" line, which
            // gives 22 lines.
            string command = "W 915347" + BitConverter.ToString(Encoding.ASCII.GetBytes("PLEASETALKWITHME")).Replace("-", "").ToLower();
            List<string> expected = new List<string>();
            for (int i = 0; i < 10; i++) {
                expected.AddRange(new[] { "BL", command + "01" });
            }
            expected.AddRange(new[] { "BL", command + "02" });
            Assert.Equal(expected, lines.Take(22));
            // The header follows as one write of its raw bytes.
            Assert.Equal(firmware.FirmHead.ToRawData(), TestSupport.Bytes(lines[22]));
            Assert.Equal("W 0001", lines[23]);
            // The 1200 firmware bytes go out as 512 + 512 + 176 and must match the last 1200 bytes
            // of the raw image.
            Assert.Equal(new[] { 512, 512, 176 }, lines.Skip(24).Select(l => TestSupport.Bytes(l).Length));
            byte[] raw = firmware.ToRawData();
            Assert.Equal(raw.Skip(raw.Length - 1200), lines.Skip(24).SelectMany(TestSupport.Bytes));
        }
    }
}
