/*
 * Edits one Channel inside a Mode. The two-argument constructor creates the channel, appends it to
 * the mode's channel list and fills the drop-down with every Modes value. After that, each control
 * writes straight back into the channel: the number box sets its position, the text box its name
 * and the drop-down its Modes value.
 */
using System;
using System.Windows.Forms;

namespace FirmwareTool.FixtureControls {
  public partial class ChannelView : UserControl {
    public ChannelView() {
      InitializeComponent();
    }

    Mode _mode;
    Channel _channel;
    public ChannelView(Mode mode, int i) {
      InitializeComponent();
      _mode = mode;
      _channel = new Channel();
      _channel.Pos = i;
      mode.Channels.Add(_channel);
      // The designer limits the box to 1–512, so an i outside that range makes this assignment
      // throw.
      numericUpDown.Value = _channel.Pos;
      numericUpDown.ValueChanged += new System.EventHandler(numericUpDown_ValueChanged);
      foreach(var mod in Enum.GetValues(typeof(Modes))) {
        comboBox1.Items.Add(mod);
      }
      comboBox1.SelectedIndexChanged += new System.EventHandler(comboBox1_SelectedIndexChanged);
      // The handler is attached first, so this selection also writes NORMAL into the channel.
      comboBox1.SelectedItem = Modes.NORMAL;
    }

    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
      _channel.Mode = (Modes)Enum.Parse(typeof(Modes), comboBox1.SelectedItem.ToString(), true);
    }

    private void numericUpDown_ValueChanged(object sender, EventArgs e) {
      _channel.Pos = (int)numericUpDown.Value;
    }

    private void textBox1_TextChanged(object sender, EventArgs e) {
      _channel.Name = textBox1.Text;
    }
  }
}
