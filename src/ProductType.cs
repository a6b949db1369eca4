namespace FirmwareTool {
    /// <summary>
    /// The products a firmware can be meant for; an entry's value is its product type number, and
    /// FirmwareFormat lists the names of all but NONE.
    /// </summary>
    public enum ProductType {
        NONE = 0,
        X5 = 1
    }
}
