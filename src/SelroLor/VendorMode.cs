namespace SelroLor
{
    /// <summary>
    /// Which vendor a pump is programmed for; NONE while no pump is connected.
    /// </summary>
    public enum VendorMode
    {
        NONE,
        GENERIC,
        PRINSAG
    }
}
