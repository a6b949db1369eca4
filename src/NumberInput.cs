using System;
using System.Windows.Forms;

namespace FirmwareTool {
    /// <summary>
    /// Asks for a number from 0 to max, starting at the current value.
    /// </summary>
    public partial class NumberInput : Form {
        int _value;

        public NumberInput(int value, int max) {
            InitializeComponent();
            _value = value;
            numericUpDown1.Maximum = max;
            numericUpDown1.Value = value;
        }

        /// <summary>
        /// Shows the dialog; OK returns the number, Cancel returns the starting value.
        /// </summary>
        public int ShowDialogReturnAnswer() {
            if (ShowDialog() == DialogResult.OK) {
                return (int)numericUpDown1.Value;
            }
            return _value;
        }

        private void NumberInput_Shown(object sender, EventArgs e) {
            // The whole number is selected so that typing replaces it.
            numericUpDown1.Select(0, numericUpDown1.Text.Length);
        }
    }
}
