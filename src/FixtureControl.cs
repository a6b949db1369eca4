using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FirmwareTool.FixtureControls;

namespace FirmwareTool {
    /// <summary>
    /// Builds a fixture from modes and channels and runs a test macro over the current mode's
    /// channels at a DMX address.
    /// </summary>
    public partial class FixtureControl : Form {
        Fixture fixture = new Fixture();
        Mode mode;
        Macro macro;

        public FixtureControl() {
            InitializeComponent();
            foreach (var type in Enum.GetValues(typeof(MacroType))) {
                comboBoxMacro.Items.Add(type);
            }
            comboBoxMacro.SelectedIndex = 0;
        }

        private void textBoxName_TextChanged(object sender, EventArgs e) {
            fixture.Name = textBoxName.Text;
        }

        private void buttonAddMode_Click(object sender, EventArgs e) {
            mode = fixture.AddMode();
            mode.Name = textBoxMode.Text;
            flowLayoutPanelChannels.Controls.Clear();
        }

        private void buttonAddChannel_Click(object sender, EventArgs e) {
            if (mode == null) {
                buttonAddMode_Click(sender, e);
            }
            flowLayoutPanelChannels.Controls.Add(new ChannelView(mode, mode.Channels.Count + 1));
        }

        private void buttonStart_Click(object sender, EventArgs e) {
            if (timerMacro.Enabled) {
                timerMacro.Stop();
                buttonStart.Text = "Start";
                return;
            }
            // A macro needs at least one channel.
            if (mode == null || mode.Channels.Count == 0) {
                return;
            }
            List<ChannelControl> controls = new List<ChannelControl>();
            foreach (Channel channel in mode.Channels) {
                controls.Add(new ChannelControl(channel, (int)numericUpDownAddress.Value));
            }
            macro = new Macro(controls, (MacroType)comboBoxMacro.SelectedItem);
            timerMacro.Start();
            buttonStart.Text = "Stop";
        }

        private void timerMacro_Tick(object sender, EventArgs e) {
            macro.Update();
        }
    }
}
