namespace FirmwareTool.FixtureControls {
  public enum MacroType {
    SINE, FADETOFROM, FADETOFROMALL, STATICMAX, STATICMIN, FADEUP, FADEDOWN
  }
}
