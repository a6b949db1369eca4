namespace FirmwareTool.FixtureControls {
  /// <summary>
  /// One channel of a fixture mode; Pos counts from 1 within the fixture's address block.
  /// </summary>
  public class Channel {
    public int Pos { get; set; }
    public string Name { get; set; }
    public Modes Mode { get; set; }
  }
}
