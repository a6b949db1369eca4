/*
 * A named list of channels; ToString shows an unnamed mode as an empty string.
 */
using System.Collections.Generic;

namespace FirmwareTool.FixtureControls {
  public class Mode {
    public string Name { get; set; }
    public List<Channel> Channels = new List<Channel>();

    public override string ToString() {
      return Name ?? "";
    }
  }
}
