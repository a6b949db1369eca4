using System;
using System.IO;
using System.Windows.Forms;

namespace FirmwareTool {
    public partial class MainForm : Form {
        FirmwareFile firmware = new FirmwareFile();
        DMXControl dmxControl;
        /// <summary>
        /// Set while the product boxes are checked from a loaded firmware, so that this does not
        /// write the list back.
        /// </summary>
        bool showingProducts = false;

        public MainForm() {
            InitializeComponent();
            dmxControl = new DMXControl(statusLabel);
            dmxControl.Location = new System.Drawing.Point(3, 3);
            tabPageDMX.Controls.Add(dmxControl);
            checkedListBoxProducts.Items.AddRange(FirmwareFormat.GetProductTypeList());
            firmware.FirmwareLoaded += new EventHandler(firmware_FirmwareLoaded);
            if (!Firmware.FirmEncrypt.CodeDllExist()) {
                buttonImportHex.Enabled = false;
                buttonImportBin.Enabled = false;
                statusLabel.Text = Firmware.FirmEncrypt.codecdll + " was not found, so firmware cannot be imported.";
            }
        }

        void firmware_FirmwareLoaded(object sender, EventArgs e) {
            FirmwareHeader head = firmware.FirmHead;
            textBoxInfo.Lines = new string[] {
                "Version: " + head.VersionH + "." + head.VersionL.ToString("00"),
                "Beta: " + (head.IsBeta != 0 ? "yes" : "no"),
                "Compiled: " + head.GetDate(),
                "Description: " + firmware.FirmwareDescription.TrimEnd('\0'),
                "Products: " + string.Join(", ", firmware.GetProductList())
            };
            showingProducts = true;
            for (int i = 0; i < checkedListBoxProducts.Items.Count; i++) {
                checkedListBoxProducts.SetItemChecked(i, Array.IndexOf(firmware.ProductTypeList, (ushort)(i + 1)) >= 0);
            }
            showingProducts = false;
            buttonSave.Enabled = true;
            buttonUpload.Enabled = true;
        }

        private void checkedListBoxProducts_ItemCheck(object sender, ItemCheckEventArgs e) {
            // ItemCheck comes before the box changes, so the list is read once it has.
            if (!showingProducts) {
                BeginInvoke(new MethodInvoker(delegate { firmware.SetProductList(checkedListBoxProducts); }));
            }
        }

        private void buttonImportHex_Click(object sender, EventArgs e) {
            firmware.ImportFromHexFile();
        }

        private void buttonImportBin_Click(object sender, EventArgs e) {
            firmware.ImportFromBinFile();
        }

        private void buttonOpen_Click(object sender, EventArgs e) {
            try {
                firmware.LoadFromFile();
            } catch (InvalidDataException ex) {
                MessageBox.Show(ex.Message, "Open .firm", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e) {
            firmware.SaveToFile();
        }

        private void buttonUpload_Click(object sender, EventArgs e) {
            // While an upload runs, UploadFirmwareUSB says so itself and returns false.
            bool busy = FirmwareUpload.Uploading;
            if (firmware.UploadFirmwareUSB()) {
                statusLabel.Text = "Uploading firmware";
                timerUpload.Start();
            } else if (!busy) {
                statusLabel.Text = "Cannot open the USB device. Please reconnect it.";
            }
        }

        private void timerUpload_Tick(object sender, EventArgs e) {
            if (!FirmwareUpload.Uploading) {
                timerUpload.Stop();
                statusLabel.Text = "Upload finished";
            }
        }

        private void buttonOpenPixel_Click(object sender, EventArgs e) {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Pixel file|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                dmxControl.LoadFile(new FileInfo(openFileDialog1.FileName));
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
            if (tabControl1.SelectedTab == tabPageDMX) {
                dmxControl.Enable();
            } else {
                dmxControl.Disable();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            dmxControl.Disable();
        }
    }
}
