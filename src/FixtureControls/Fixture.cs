/*
 * Holds a named fixture and its modes; AddMode appends a new empty Mode and returns it for filling
 * in.
 */
using System.Collections.Generic;

namespace FirmwareTool.FixtureControls {
  public class Fixture {
    public string Name { get; set; }
    public List<Mode> Modes = new List<Mode>();
    public Mode AddMode() {
      Mode mode= new Mode();
      Modes.Add(mode);
      return mode;
    }

    public override string ToString() {
      return Name;
    }
  }
}
