namespace FirmwareTool {
    partial class PixelControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.listBoxScenes = new System.Windows.Forms.ListBox();
            this.labelPixels = new System.Windows.Forms.Label();
            this.numericUpDownPixels = new System.Windows.Forms.NumericUpDown();
            this.labelOffset = new System.Windows.Forms.Label();
            this.numericUpDownOffset = new System.Windows.Forms.NumericUpDown();
            this.labelPattern = new System.Windows.Forms.Label();
            this.textBoxPattern = new System.Windows.Forms.TextBox();
            this.labelEffect = new System.Windows.Forms.Label();
            this.comboBoxEffect = new System.Windows.Forms.ComboBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.buttonGenerate = new System.Windows.Forms.Button();
            this.labelStep = new System.Windows.Forms.Label();
            this.numericUpDownStep = new System.Windows.Forms.NumericUpDown();
            this.buttonPlay = new System.Windows.Forms.Button();
            this.timerPlay = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPixels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStep)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxScenes
            // 
            this.listBoxScenes.FormattingEnabled = true;
            this.listBoxScenes.Location = new System.Drawing.Point(12, 12);
            this.listBoxScenes.Name = "listBoxScenes";
            this.listBoxScenes.Size = new System.Drawing.Size(120, 264);
            this.listBoxScenes.TabIndex = 0;
            this.listBoxScenes.SelectedIndexChanged += new System.EventHandler(this.listBoxScenes_SelectedIndexChanged);
            // 
            // labelPixels
            // 
            this.labelPixels.AutoSize = true;
            this.labelPixels.Location = new System.Drawing.Point(144, 14);
            this.labelPixels.Name = "labelPixels";
            this.labelPixels.Size = new System.Drawing.Size(34, 13);
            this.labelPixels.Text = "Pixels";
            // 
            // numericUpDownPixels
            // 
            this.numericUpDownPixels.Location = new System.Drawing.Point(204, 12);
            this.numericUpDownPixels.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDownPixels.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPixels.Name = "numericUpDownPixels";
            this.numericUpDownPixels.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownPixels.TabIndex = 1;
            this.numericUpDownPixels.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelOffset
            // 
            this.labelOffset.AutoSize = true;
            this.labelOffset.Location = new System.Drawing.Point(144, 40);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Size = new System.Drawing.Size(35, 13);
            this.labelOffset.Text = "Offset";
            // 
            // numericUpDownOffset
            // 
            this.numericUpDownOffset.Location = new System.Drawing.Point(204, 38);
            this.numericUpDownOffset.Maximum = new decimal(new int[] {
            511,
            0,
            0,
            0});
            this.numericUpDownOffset.Name = "numericUpDownOffset";
            this.numericUpDownOffset.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownOffset.TabIndex = 2;
            // 
            // labelPattern
            // 
            this.labelPattern.AutoSize = true;
            this.labelPattern.Location = new System.Drawing.Point(144, 66);
            this.labelPattern.Name = "labelPattern";
            this.labelPattern.Size = new System.Drawing.Size(41, 13);
            this.labelPattern.Text = "Pattern";
            // 
            // textBoxPattern
            // 
            this.textBoxPattern.Location = new System.Drawing.Point(204, 64);
            this.textBoxPattern.Name = "textBoxPattern";
            this.textBoxPattern.Size = new System.Drawing.Size(120, 20);
            this.textBoxPattern.TabIndex = 3;
            this.textBoxPattern.Text = "255,0,0";
            // 
            // labelEffect
            // 
            this.labelEffect.AutoSize = true;
            this.labelEffect.Location = new System.Drawing.Point(144, 93);
            this.labelEffect.Name = "labelEffect";
            this.labelEffect.Size = new System.Drawing.Size(35, 13);
            this.labelEffect.Text = "Effect";
            // 
            // comboBoxEffect
            // 
            this.comboBoxEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEffect.FormattingEnabled = true;
            this.comboBoxEffect.Items.AddRange(new object[] {
            "Static",
            "Chase",
            "Reverse",
            "Bounce"});
            this.comboBoxEffect.Location = new System.Drawing.Point(204, 90);
            this.comboBoxEffect.Name = "comboBoxEffect";
            this.comboBoxEffect.Size = new System.Drawing.Size(120, 21);
            this.comboBoxEffect.TabIndex = 4;
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Location = new System.Drawing.Point(144, 120);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(34, 13);
            this.labelMode.Text = "Mode";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Items.AddRange(new object[] {
            "Replace",
            "Append",
            "Highest"});
            this.comboBoxMode.Location = new System.Drawing.Point(204, 117);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(120, 21);
            this.comboBoxMode.TabIndex = 5;
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.Location = new System.Drawing.Point(204, 144);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new System.Drawing.Size(120, 23);
            this.buttonGenerate.TabIndex = 6;
            this.buttonGenerate.Text = "Generate";
            this.buttonGenerate.UseVisualStyleBackColor = true;
            this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
            // 
            // labelStep
            // 
            this.labelStep.AutoSize = true;
            this.labelStep.Location = new System.Drawing.Point(144, 202);
            this.labelStep.Name = "labelStep";
            this.labelStep.Size = new System.Drawing.Size(50, 13);
            this.labelStep.Text = "Step (ms)";
            // 
            // numericUpDownStep
            // 
            this.numericUpDownStep.Location = new System.Drawing.Point(204, 200);
            this.numericUpDownStep.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownStep.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownStep.Name = "numericUpDownStep";
            this.numericUpDownStep.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownStep.TabIndex = 7;
            this.numericUpDownStep.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // buttonPlay
            // 
            this.buttonPlay.Location = new System.Drawing.Point(204, 226);
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Size = new System.Drawing.Size(120, 23);
            this.buttonPlay.TabIndex = 8;
            this.buttonPlay.Text = "Play";
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // timerPlay
            // 
            this.timerPlay.Tick += new System.EventHandler(this.timerPlay_Tick);
            // 
            // PixelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 288);
            this.Controls.Add(this.buttonPlay);
            this.Controls.Add(this.numericUpDownStep);
            this.Controls.Add(this.labelStep);
            this.Controls.Add(this.buttonGenerate);
            this.Controls.Add(this.comboBoxMode);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.comboBoxEffect);
            this.Controls.Add(this.labelEffect);
            this.Controls.Add(this.textBoxPattern);
            this.Controls.Add(this.labelPattern);
            this.Controls.Add(this.numericUpDownOffset);
            this.Controls.Add(this.labelOffset);
            this.Controls.Add(this.numericUpDownPixels);
            this.Controls.Add(this.labelPixels);
            this.Controls.Add(this.listBoxScenes);
            this.Name = "PixelControl";
            this.Text = "Pixel Control";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPixels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListBox listBoxScenes;
        private System.Windows.Forms.Label labelPixels;
        private System.Windows.Forms.NumericUpDown numericUpDownPixels;
        private System.Windows.Forms.Label labelOffset;
        private System.Windows.Forms.NumericUpDown numericUpDownOffset;
        private System.Windows.Forms.Label labelPattern;
        private System.Windows.Forms.TextBox textBoxPattern;
        private System.Windows.Forms.Label labelEffect;
        private System.Windows.Forms.ComboBox comboBoxEffect;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.Button buttonGenerate;
        private System.Windows.Forms.Label labelStep;
        private System.Windows.Forms.NumericUpDown numericUpDownStep;
        private System.Windows.Forms.Button buttonPlay;
        private System.Windows.Forms.Timer timerPlay;
    }
}
