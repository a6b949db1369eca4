namespace FirmwareTool {
    partial class MainForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageFirmware = new System.Windows.Forms.TabPage();
            this.buttonImportHex = new System.Windows.Forms.Button();
            this.buttonImportBin = new System.Windows.Forms.Button();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonUpload = new System.Windows.Forms.Button();
            this.checkedListBoxProducts = new System.Windows.Forms.CheckedListBox();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.tabPageDMX = new System.Windows.Forms.TabPage();
            this.buttonOpenPixel = new System.Windows.Forms.Button();
            this.timerUpload = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageFirmware.SuspendLayout();
            this.tabPageDMX.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 398);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(554, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(26, 17);
            this.statusLabel.Text = "Idle";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageFirmware);
            this.tabControl1.Controls.Add(this.tabPageDMX);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(554, 398);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageFirmware
            // 
            this.tabPageFirmware.Controls.Add(this.buttonImportHex);
            this.tabPageFirmware.Controls.Add(this.buttonImportBin);
            this.tabPageFirmware.Controls.Add(this.buttonOpen);
            this.tabPageFirmware.Controls.Add(this.buttonSave);
            this.tabPageFirmware.Controls.Add(this.buttonUpload);
            this.tabPageFirmware.Controls.Add(this.checkedListBoxProducts);
            this.tabPageFirmware.Controls.Add(this.textBoxInfo);
            this.tabPageFirmware.Location = new System.Drawing.Point(4, 22);
            this.tabPageFirmware.Name = "tabPageFirmware";
            this.tabPageFirmware.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFirmware.Size = new System.Drawing.Size(546, 372);
            this.tabPageFirmware.TabIndex = 0;
            this.tabPageFirmware.Text = "Firmware";
            this.tabPageFirmware.UseVisualStyleBackColor = true;
            // 
            // buttonImportHex
            // 
            this.buttonImportHex.Location = new System.Drawing.Point(6, 6);
            this.buttonImportHex.Name = "buttonImportHex";
            this.buttonImportHex.Size = new System.Drawing.Size(100, 23);
            this.buttonImportHex.TabIndex = 0;
            this.buttonImportHex.Text = "Import hex...";
            this.buttonImportHex.UseVisualStyleBackColor = true;
            this.buttonImportHex.Click += new System.EventHandler(this.buttonImportHex_Click);
            // 
            // buttonImportBin
            // 
            this.buttonImportBin.Location = new System.Drawing.Point(112, 6);
            this.buttonImportBin.Name = "buttonImportBin";
            this.buttonImportBin.Size = new System.Drawing.Size(100, 23);
            this.buttonImportBin.TabIndex = 1;
            this.buttonImportBin.Text = "Import bin...";
            this.buttonImportBin.UseVisualStyleBackColor = true;
            this.buttonImportBin.Click += new System.EventHandler(this.buttonImportBin_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(218, 6);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(100, 23);
            this.buttonOpen.TabIndex = 2;
            this.buttonOpen.Text = "Open .firm...";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new System.Drawing.Point(324, 6);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 23);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "Save .firm...";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonUpload
            // 
            this.buttonUpload.Enabled = false;
            this.buttonUpload.Location = new System.Drawing.Point(430, 6);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(100, 23);
            this.buttonUpload.TabIndex = 4;
            this.buttonUpload.Text = "Upload";
            this.buttonUpload.UseVisualStyleBackColor = true;
            this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
            // 
            // checkedListBoxProducts
            // 
            this.checkedListBoxProducts.CheckOnClick = true;
            this.checkedListBoxProducts.FormattingEnabled = true;
            this.checkedListBoxProducts.Location = new System.Drawing.Point(6, 35);
            this.checkedListBoxProducts.Name = "checkedListBoxProducts";
            this.checkedListBoxProducts.Size = new System.Drawing.Size(150, 319);
            this.checkedListBoxProducts.TabIndex = 5;
            this.checkedListBoxProducts.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxProducts_ItemCheck);
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.Location = new System.Drawing.Point(162, 35);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInfo.Size = new System.Drawing.Size(368, 319);
            this.textBoxInfo.TabIndex = 6;
            // 
            // tabPageDMX
            // 
            this.tabPageDMX.Controls.Add(this.buttonOpenPixel);
            this.tabPageDMX.Location = new System.Drawing.Point(4, 22);
            this.tabPageDMX.Name = "tabPageDMX";
            this.tabPageDMX.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDMX.Size = new System.Drawing.Size(546, 372);
            this.tabPageDMX.TabIndex = 1;
            this.tabPageDMX.Text = "DMX";
            this.tabPageDMX.UseVisualStyleBackColor = true;
            // 
            // buttonOpenPixel
            // 
            this.buttonOpenPixel.Location = new System.Drawing.Point(6, 329);
            this.buttonOpenPixel.Name = "buttonOpenPixel";
            this.buttonOpenPixel.Size = new System.Drawing.Size(110, 23);
            this.buttonOpenPixel.TabIndex = 0;
            this.buttonOpenPixel.Text = "Open pixel file...";
            this.buttonOpenPixel.UseVisualStyleBackColor = true;
            this.buttonOpenPixel.Click += new System.EventHandler(this.buttonOpenPixel_Click);
            // 
            // timerUpload
            // 
            this.timerUpload.Interval = 200;
            this.timerUpload.Tick += new System.EventHandler(this.timerUpload_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 420);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "MainForm";
            this.Text = "FirmwareTool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageFirmware.ResumeLayout(false);
            this.tabPageFirmware.PerformLayout();
            this.tabPageDMX.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageFirmware;
        private System.Windows.Forms.Button buttonImportHex;
        private System.Windows.Forms.Button buttonImportBin;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonUpload;
        private System.Windows.Forms.CheckedListBox checkedListBoxProducts;
        private System.Windows.Forms.TextBox textBoxInfo;
        private System.Windows.Forms.TabPage tabPageDMX;
        private System.Windows.Forms.Button buttonOpenPixel;
        private System.Windows.Forms.Timer timerUpload;
    }
}
