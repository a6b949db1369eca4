namespace FirmwareTool.FixtureControls {
  /// <summary>
  /// Puts a macro's values for one channel onto the DMX output of a fixture at a DMX address.
  /// </summary>
  public class ChannelControl {
    Channel _channel;
    int _address;

    public ChannelControl(Channel channel, int address) {
      _channel = channel;
      _address = address;
    }

    /// <summary>
    /// Address and Pos both count from 1, and DmxData index 0 is channel 1.
    /// </summary>
    public void SetValue(int value) {
      DMXControl.DmxData[_address + _channel.Pos - 2] = (byte)value;
    }
  }
}
