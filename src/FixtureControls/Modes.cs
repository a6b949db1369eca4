namespace FirmwareTool.FixtureControls {
  public enum Modes {
    NORMAL
  }
}
