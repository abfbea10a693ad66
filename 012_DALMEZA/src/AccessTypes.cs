namespace DALMEZA
{
    public enum AccessTypes
    {
        /// <summary>
        /// Frequancy Division Multiple Access
        /// </summary>
        Fdma,
        /// <summary>
        /// Time Division Multiple Access
        /// </summary>
        Tdma,
    }
}
