namespace FirmwareTool {
    partial class DMXControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBoxChannels = new System.Windows.Forms.GroupBox();
            this.panelDMXData = new System.Windows.Forms.Panel();
            this.labelOffset = new System.Windows.Forms.Label();
            this.buttonBlackout = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.buttonPixelControl = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBoxChannels.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(44, 8);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            503,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(65, 20);
            this.numericUpDown1.TabIndex = 3;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown1.DoubleClick += new System.EventHandler(this.numericUpDown1_DoubleClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 40;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupBoxChannels
            // 
            this.groupBoxChannels.Controls.Add(this.panelDMXData);
            this.groupBoxChannels.Location = new System.Drawing.Point(3, 29);
            this.groupBoxChannels.Name = "groupBoxChannels";
            this.groupBoxChannels.Size = new System.Drawing.Size(524, 288);
            this.groupBoxChannels.TabIndex = 4;
            this.groupBoxChannels.TabStop = false;
            this.groupBoxChannels.Text = "Channels";
            // 
            // panelDMXData
            // 
            this.panelDMXData.BackColor = System.Drawing.Color.Red;
            this.panelDMXData.Location = new System.Drawing.Point(504, 268);
            this.panelDMXData.Name = "panelDMXData";
            this.panelDMXData.Size = new System.Drawing.Size(15, 15);
            this.panelDMXData.TabIndex = 0;
            // 
            // labelOffset
            // 
            this.labelOffset.AutoSize = true;
            this.labelOffset.Location = new System.Drawing.Point(3, 11);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Size = new System.Drawing.Size(35, 13);
            this.labelOffset.TabIndex = 5;
            this.labelOffset.Text = "Offset";
            this.labelOffset.Click += new System.EventHandler(this.labelOffset_Click);
            this.labelOffset.DoubleClick += new System.EventHandler(this.labelOffset_DoubleClick);
            // 
            // buttonBlackout
            // 
            this.buttonBlackout.Location = new System.Drawing.Point(115, 6);
            this.buttonBlackout.Name = "buttonBlackout";
            this.buttonBlackout.Size = new System.Drawing.Size(75, 23);
            this.buttonBlackout.TabIndex = 7;
            this.buttonBlackout.Text = "BLACKOUT";
            this.buttonBlackout.UseVisualStyleBackColor = true;
            this.buttonBlackout.Click += new System.EventHandler(this.buttonBlackout_Click_1);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(413, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(109, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "Fixture Control";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(196, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(85, 23);
            this.button2.TabIndex = 9;
            this.button2.Text = "All 0-127-255";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // buttonPixelControl
            // 
            this.buttonPixelControl.Location = new System.Drawing.Point(287, 6);
            this.buttonPixelControl.Name = "buttonPixelControl";
            this.buttonPixelControl.Size = new System.Drawing.Size(85, 23);
            this.buttonPixelControl.TabIndex = 10;
            this.buttonPixelControl.Text = "Pixel Control";
            this.buttonPixelControl.UseVisualStyleBackColor = true;
            this.buttonPixelControl.Visible = false;
            this.buttonPixelControl.Click += new System.EventHandler(this.button3_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // DMXControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonPixelControl);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonBlackout);
            this.Controls.Add(this.labelOffset);
            this.Controls.Add(this.groupBoxChannels);
            this.Controls.Add(this.numericUpDown1);
            this.Name = "DMXControl";
            this.Size = new System.Drawing.Size(530, 320);
            this.Load += new System.EventHandler(this.DMXControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBoxChannels.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.GroupBox groupBoxChannels;
        private System.Windows.Forms.Label labelOffset;
        private System.Windows.Forms.Panel panelDMXData;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.Button buttonPixelControl;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Button buttonBlackout;
    }
}
