/*
 * Shows a ten-fader window onto a 512-channel DMX universe and streams that universe to the USB
 * dongle. Faders write into the static DmxData array at the offset chosen in numericUpDown1, and
 * changing the offset reloads the faders through a short one-shot timer. Enable starts a
 * background thread that repeatedly sends a break, a zero start byte and the 512 channels.
 * Meanwhile timer1 on the UI thread reads the thread's DMXWorking flag to drive the status label
 * and the blinking indicator panel. Disable stops the loop, waits for the thread and closes the
 * USB device.
 */
using System;
using System.Windows.Forms;
using USB;

namespace FirmwareTool {
    public partial class DMXControl : UserControl {
        Label[] channelLabel;
        Label[] valueLabel;
        public CustomFader[] trackbars;

        private ToolStripLabel _status;
        /// <summary>
        /// Static, so every instance and the PixelControl it hands the array to share one universe;
        /// index 0 is channel 1.
        /// </summary>
        public static byte[] DmxData = new byte[512];
        /// <summary>
        /// Written by the sender thread and read by timer1_Tick; false makes the next loop pass
        /// reopen the USB device.
        /// </summary>
        bool DMXWorking;
        public long SendDMXPackages = 0;
        System.Threading.Thread dmxThread;
        /// <summary>
        /// Loop condition of DMXSender; clearing it lets the thread finish its current pass and
        /// exit.
        /// </summary>
        public static bool sendDmx = true;
        public bool Enabled = false;
        int dots = 0;
        int DMXPanelColor = 0;
        System.Windows.Forms.Timer waiter;
        /// <summary>
        /// Sent instead of DmxData while blackOuted is set; the shown code never writes it, so its
        /// bytes stay zero.
        /// </summary>
        private byte[] DmxDataBlackoutData = new byte[512];
        bool blackOuted = false;
        /// <summary>
        /// Starts true so that a first tick with no working output still posts the error tooltip
        /// and status.
        /// </summary>
        bool lastWorking = true;
        public PixelControl pc;
        /// <summary>
        /// Next level for button2: 0 sets 0, 1 sets 127, any other value sets 255; starting at 1
        /// makes the first press set 127.
        /// </summary>
        byte pos = 1;

        public DMXControl(ToolStripLabel status) {
            InitializeComponent();
            _status = status;
            
            // Fader x shows channel offset + x; Pos keeps that column index for the channel
            // arithmetic.
            trackbars = new CustomFader[10];
            for (int x = 0; x < trackbars.Length; x++) {
                CustomFader cf = new CustomFader(x);
                cf.SomethingHappened += new CustomFader.MyEventHandler(cf_SomethingHappened);
                cf.Tag = x;
                cf.Left = 20 + x * cf.Width;
                cf.Top = 8;
                cf.Pos = x;

                this.groupBoxChannels.Controls.Add(cf);
                trackbars[x] = cf;
                trackbars[x].labelChannel.Text = "Ch " + (x + 1);
            }
            for (int x = 0; x < DmxData.Length; x++) {
                DmxData[x] = 0;
            }

            trackbars[0].Focus();
        }

        public void LoadFile(System.IO.FileInfo fileName) {
            // Reveals the hidden pixel-control button and opens or reuses the pixel window before
            // handing it the file.
            buttonPixelControl.Enabled = true;
            buttonPixelControl.Visible = true;
            button3_Click(null, null);
            pc.LoadFile(fileName);
            pc.BringToFront();
        }
        /// <summary>
        /// Left and Right move focus between faders and scroll the offset by one at either edge;
        /// with Control they page by the ten-fader width. Returning true keeps the key from
        /// reaching the focused control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == Keys.Left) {
                int index = 0;
                foreach (CustomFader fader in trackbars) {
                    if (fader.ContainsFocus) {
                        if (index != 0) {
                            trackbars[index - 1].btMAX.Focus();
                        } else {
                            if (numericUpDown1.Value > 1) {
                                numericUpDown1.Value--;
                            }
                        }
                        return true;
                    }
                    index++;
                }
                trackbars[0].Focus();
                return true;
            }
            else if (keyData == (Keys.Left | Keys.Control)) {
                // Ctrl+Left pages back ten, so offset 7 becomes 1 rather than going below the
                // minimum.
                if (numericUpDown1.Value > trackbars.Length)
                {
                    numericUpDown1.Value -= trackbars.Length;
                }
                else
                    numericUpDown1.Value = 1;
                return true;
            }
            else if (keyData == (Keys.Right | Keys.Control))
            {
                // Offset 490 passes (490 + 20 < 512) and becomes 500; offset 495 fails and jumps
                // to 503, the last offset whose ten channels end at 512.
                if (numericUpDown1.Value + trackbars.Length + trackbars.Length < 512)
                {
                    numericUpDown1.Value += trackbars.Length;
                }
                else
                    numericUpDown1.Value = (512 - trackbars.Length) + 1;
                return true;
            }
            else if(keyData == Keys.Right) {
                int index = 0;
                foreach (CustomFader fader in trackbars) {
                    if (fader.ContainsFocus) {
                        if (index != trackbars.Length - 1) {
                            trackbars[index + 1].btMAX.Focus();
                        } else {
                            // Scrolls by one only while the window's last channel stays at or
                            // under 512, so the offset stops at 503.
                            if (numericUpDown1.Value + trackbars.Length < 513) {
                                numericUpDown1.Value++;
                            }
                        }
                        return true;
                    }
                    index++;
                }
                trackbars[trackbars.Length - 1].Focus();
                return true;
            }
            else if (keyData == Keys.N) {
                    button2_Click(null, null);
                return true;
            }
             return base.ProcessCmdKey(ref msg, keyData);
             
         }
        /// <summary>
        /// Writes the level of the fader that moved (id is its column) to its channel; index is
        /// Pos + offset - 1, always 0..511 while the offset is 1..503.
        /// </summary>
        void cf_SomethingHappened(int value, int id) {
            DmxData[trackbars[id].Pos + (int)numericUpDown1.Value - 1] = (byte)value;
        }
        /// <summary>
        /// Runs on dmxThread. Each pass copies DmxData into a fresh buffer, so UI writes made while
        /// the frame is being sent do not reach it. It then sends the break, the start byte and the
        /// 512 channel bytes, and sleeps 20 ms.
        /// </summary>
        private void DMXSender() {
            
            bool Worked = false;
            while (sendDmx) {
                SGMUSBDriver.fterrors fterror = SGMUSBDriver.fterrors.OK;
                // The device is opened only on the first pass or after a failed one; while sends
                // succeed it stays open.
                if (!DMXWorking) {
                    fterror = SGMUSBDriver.OpenUSB();
                }
                
                if (fterror == SGMUSBDriver.fterrors.OK) {
                    SendDMXPackages++;
                    byte[] sendByte = new byte[512];
                    for (int x = 0; x < 512; x++) {
                        sendByte[x] = DmxData[x];
                    }
                    SGMUSBDriver.SendDMXBreak(false);
                    System.Threading.Thread.Sleep(1);
                    byte[] dt = new byte[1];
                    // A single zero byte after the break, the DMX start code for dimmer data.
                    SGMUSBDriver.SendData(dt);
                    if (blackOuted) {
                        Worked = SGMUSBDriver.SendData(DmxDataBlackoutData);
                    } else {
                        Worked = SGMUSBDriver.SendData(sendByte);
                    }
                }
                // A failed send clears DMXWorking, which makes the next pass reopen the device and
                // turns the indicator red.
                if (!Worked) {
                    DMXWorking = false;
                } else {
                    DMXWorking = true;
                }
                System.Threading.Thread.Sleep(20);
            }
            System.Threading.Thread.CurrentThread.Abort();
        }

        public void Enable() {
            if (!Enabled) {
                DMXWorking = false;
                // Set before Start, so the new sender finds the flag true at its loop condition
                // even after a Disable cleared it.
                sendDmx = true;
                dmxThread = new System.Threading.Thread(DMXSender);
                dmxThread.Priority = System.Threading.ThreadPriority.AboveNormal;
                dmxThread.Start();
                timer1.Enabled = true;
                Enabled = true;
            }
        }
        public void Disable() {
            if (Enabled) {
                Enabled = false;
                timer1.Enabled = false;
                
                sendDmx = false;
                // Waits for DMXSender to leave its loop before the device is closed, so no send
                // runs after CloseUsb.
                dmxThread.Join();
                SGMUSBDriver.CloseUsb();
            }
            _status.Text = "Idle";
        }

        private void DMXfader_ValueChanged(object sender, EventArgs e) {
            numericUpDown1_ValueChanged(null, null);
        }

        private void timer1_Tick(object sender, EventArgs e) {
            // Tooltip and error status change only on a transition of DMXWorking, not on every 40
            // ms tick.
            if (lastWorking != DMXWorking) {
                lastWorking = DMXWorking;
                if (DMXWorking) {
                    toolTip1.SetToolTip(panelDMXData, "DMX Output enable");
                } else {
                    toolTip1.SetToolTip(panelDMXData, "DMX Output Error!" + Environment.NewLine + "Please reconnect DMX-Dongle!");
                    _status.Text = "Cannot open SGM DMX Dongle. Please reconnect it.";

                }
            }


            if (!DMXWorking) {
                panelDMXData.BackColor = System.Drawing.Color.Red;
            } else {
                // One blink cycle is 15 ticks of 40 ms. Counter values 0 to 9 show white and 10 to
                // 13 show green. At 14 the post-increment reaches 15, which resets the counter and
                // adds a status dot.
                if (DMXPanelColor++ < 10) {
                    panelDMXData.BackColor = System.Drawing.Color.White;
                } else {
                    if (DMXPanelColor < 15) {
                        panelDMXData.BackColor = System.Drawing.Color.Green;
                    } else {
                        DMXPanelColor = 0;
                        dots++;
                    }
                }
            }
            if (DMXWorking) {
                _status.Text = "Sending DMX";
                // Dots run 1, 2, 3 and then back to 1; while dots is 0 the text has none.
                if (dots > 3) {
                    dots = 1;
                }
                for (int x = 0; x < dots; x++) {
                    _status.Text = _status.Text + ".";
                }
            } 
        }


        /// <summary>
        /// Debounces offset changes: each change stops the pending one-shot timer and starts a new
        /// 1 ms one, so changes made before it fires lead to a single reload.
        /// </summary>
        public void numericUpDown1_ValueChanged(object sender, EventArgs e) {
            if (waiter != null) {
                waiter.Stop();
            }
            waiter = new System.Windows.Forms.Timer();
            waiter.Interval = 1;
            waiter.Tick += new EventHandler(waiter_Tick);
            waiter.Start();
        }

        private void waiter_Tick(object sender, EventArgs e) {
            ((System.Windows.Forms.Timer)sender).Stop();
            for (int x = 0; x < trackbars.Length; x++) {
                // Setting Value raises no fader event, so nothing is written back into DmxData.
                trackbars[x].Value = DmxData[(int)trackbars[x].Tag + (int)numericUpDown1.Value - 1];
                
                // Label shows the 1-based channel: offset 1 with Pos 0 gives Ch 1.
                trackbars[x].labelChannel.Text = "Ch " + (trackbars[x].Pos + (int)numericUpDown1.Value);
            }
        }

        public void buttonBlackout_Click_1(object sender, EventArgs e) {
            blackOuted = !blackOuted;
            if (blackOuted) {
                buttonBlackout.BackColor = System.Drawing.Color.Red;
                
            } else {
                buttonBlackout.BackColor = System.Drawing.Color.Transparent;

            }
        }

        private void button1_Click(object sender, EventArgs e) {
            FixtureControl fc = new FixtureControl();
            fc.Show(this);
        }

        /// <summary>
        /// Sets all 512 channels to one level, cycling 127, 255, 0 from the start, then reloads the
        /// visible faders; the N key calls it too.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            if (pos == 0) {
                for (int x = 0; x < 512; x++) {
                    DmxData[x] = 0;
                }
                pos = 1;
            } else if (pos == 1) {
                for (int x = 0; x < 512; x++) {
                    DmxData[x] = 127;
                }
                pos = 2;
            } else {
                for (int x = 0; x < 512; x++) {
                    DmxData[x] = 255;
                }
                pos = 0;
            }
            for (int x = 0; x < trackbars.Length; x++) {
                CustomFader cf = trackbars[x];
                cf.Value = DmxData[cf.Pos + (int)numericUpDown1.Value - 1];
            }
        }

        private void button3_Click(object sender, EventArgs e) {
            // Reuses the pixel window unless it was never made, has been closed, or Shift is held,
            // which forces a new one over the same DmxData array.
            if (pc == null || pc.IsDisposed || Form.ModifierKeys == Keys.Shift) { 
                pc = new PixelControl(DmxData, this);
            }
            pc.Show();
            pc.Focus();
        }

        private void DMXControl_Load(object sender, EventArgs e) {

        }

        private void numericUpDown1_DoubleClick(object sender, EventArgs e) {
        }

        private void labelOffset_DoubleClick(object sender, EventArgs e) {
            NumberInput ni = new NumberInput((int)numericUpDown1.Value, 503);
            int answer = ni.ShowDialogReturnAnswer();
            
            // An answer of 0 would fall below numericUpDown1's minimum of 1 and throw on
            // assignment, so it is raised to 1.
            if (answer == 0) {
                answer = 1;
            }
            numericUpDown1.Value = answer;
        }

        private void labelOffset_Click(object sender, EventArgs e) {

        }
    }
}
