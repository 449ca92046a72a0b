namespace SelroLor
{
    /// <summary>
    /// What the Device worker does on its next pass.
    /// </summary>
    public enum CommunicationMode
    {
        POLLING,
        AIRBLEED,
        STARTAIRBLEED,
        WRITECONFIG,
        EXECUTECMD
    }
}
