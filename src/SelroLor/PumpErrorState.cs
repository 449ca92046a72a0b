namespace SelroLor
{
    /// <summary>
    /// The pump's error state, as the number it answers to REQ_ERRORSTATE.
    /// </summary>
    public enum PumpErrorState
    {
        ERR_NONE = 0,
        ERR_EMPTY = 1,
        ERR_INDIS = 2
    }
}
