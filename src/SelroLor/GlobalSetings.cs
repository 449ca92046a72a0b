namespace SelroLor
{
    /// <summary>
    /// Options taken from the command line for the whole run.
    /// </summary>
    static class GlobalSetings
    {
        /// <summary>
        /// Set by the /service argument; shows the service tab.
        /// </summary>
        public static bool show_service = false;
    }
}
