namespace FirmwareTool {
    partial class FixtureControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.textBoxMode = new System.Windows.Forms.TextBox();
            this.buttonAddMode = new System.Windows.Forms.Button();
            this.buttonAddChannel = new System.Windows.Forms.Button();
            this.labelAddress = new System.Windows.Forms.Label();
            this.numericUpDownAddress = new System.Windows.Forms.NumericUpDown();
            this.comboBoxMacro = new System.Windows.Forms.ComboBox();
            this.buttonStart = new System.Windows.Forms.Button();
            this.flowLayoutPanelChannels = new System.Windows.Forms.FlowLayoutPanel();
            this.timerMacro = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 13);
            this.labelName.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(70, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(140, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Location = new System.Drawing.Point(12, 41);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(34, 13);
            this.labelMode.Text = "Mode";
            // 
            // textBoxMode
            // 
            this.textBoxMode.Location = new System.Drawing.Point(70, 38);
            this.textBoxMode.Name = "textBoxMode";
            this.textBoxMode.Size = new System.Drawing.Size(140, 20);
            this.textBoxMode.TabIndex = 1;
            // 
            // buttonAddMode
            // 
            this.buttonAddMode.Location = new System.Drawing.Point(216, 36);
            this.buttonAddMode.Name = "buttonAddMode";
            this.buttonAddMode.Size = new System.Drawing.Size(85, 23);
            this.buttonAddMode.TabIndex = 2;
            this.buttonAddMode.Text = "Add mode";
            this.buttonAddMode.UseVisualStyleBackColor = true;
            this.buttonAddMode.Click += new System.EventHandler(this.buttonAddMode_Click);
            // 
            // buttonAddChannel
            // 
            this.buttonAddChannel.Location = new System.Drawing.Point(307, 36);
            this.buttonAddChannel.Name = "buttonAddChannel";
            this.buttonAddChannel.Size = new System.Drawing.Size(85, 23);
            this.buttonAddChannel.TabIndex = 3;
            this.buttonAddChannel.Text = "Add channel";
            this.buttonAddChannel.UseVisualStyleBackColor = true;
            this.buttonAddChannel.Click += new System.EventHandler(this.buttonAddChannel_Click);
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(12, 67);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(45, 13);
            this.labelAddress.Text = "Address";
            // 
            // numericUpDownAddress
            // 
            this.numericUpDownAddress.Location = new System.Drawing.Point(70, 65);
            this.numericUpDownAddress.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDownAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAddress.Name = "numericUpDownAddress";
            this.numericUpDownAddress.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownAddress.TabIndex = 4;
            this.numericUpDownAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBoxMacro
            // 
            this.comboBoxMacro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMacro.FormattingEnabled = true;
            this.comboBoxMacro.Location = new System.Drawing.Point(136, 64);
            this.comboBoxMacro.Name = "comboBoxMacro";
            this.comboBoxMacro.Size = new System.Drawing.Size(165, 21);
            this.comboBoxMacro.TabIndex = 5;
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(307, 63);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(85, 23);
            this.buttonStart.TabIndex = 6;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // flowLayoutPanelChannels
            // 
            this.flowLayoutPanelChannels.AutoScroll = true;
            this.flowLayoutPanelChannels.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelChannels.Location = new System.Drawing.Point(12, 92);
            this.flowLayoutPanelChannels.Name = "flowLayoutPanelChannels";
            this.flowLayoutPanelChannels.Size = new System.Drawing.Size(380, 220);
            this.flowLayoutPanelChannels.TabIndex = 7;
            this.flowLayoutPanelChannels.WrapContents = false;
            // 
            // timerMacro
            // 
            this.timerMacro.Interval = 20;
            this.timerMacro.Tick += new System.EventHandler(this.timerMacro_Tick);
            // 
            // FixtureControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 324);
            this.Controls.Add(this.flowLayoutPanelChannels);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.comboBoxMacro);
            this.Controls.Add(this.numericUpDownAddress);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.buttonAddChannel);
            this.Controls.Add(this.buttonAddMode);
            this.Controls.Add(this.textBoxMode);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.Name = "FixtureControl";
            this.Text = "Fixture Control";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.TextBox textBoxMode;
        private System.Windows.Forms.Button buttonAddMode;
        private System.Windows.Forms.Button buttonAddChannel;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.NumericUpDown numericUpDownAddress;
        private System.Windows.Forms.ComboBox comboBoxMacro;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelChannels;
        private System.Windows.Forms.Timer timerMacro;
    }
}
