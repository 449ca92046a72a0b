namespace AVR109Boot
{
    /// <summary>
    /// What the bootloader needs to know of the microcontroller.
    /// </summary>
    public class ChipData
    {
        /// <summary>
        /// A flash page's size in 16-bit words.
        /// </summary>
        public int PageSize { get; set; }
    }
}
