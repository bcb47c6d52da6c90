namespace TORLEZO.Uretim
{
    /// <summary>
    /// Üretim girişi tipi: karkas, yağ veya sarf.
    /// </summary>
    public enum GirisTipi
    {
        /// <summary>
        /// Values are implicit (0, 1, 2), so reordering members changes their integers.
        /// </summary>
        Karkas,
        Yag,
        Sarf
    }
}
