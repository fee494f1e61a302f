namespace BillingDAO.Forms
{
    /// <summary>
    /// Numbered constants of the classes administration window (FrmGestionClasses01): a grid's
    /// first column (nCst0), the processing codes its menus set (nCst1 patch dev ... nCst16 file
    /// or directory to plus un, as its comments list them) and the connection type (nConst3).
    /// </summary>
    internal static class EnumTypes
    {
        public const int nCst0 = 0, nCst1 = 1, nCst2 = 2, nCst3 = 3, nCst4 = 4, nCst5 = 5, nCst6 = 6, nCst7 = 7, nCst8 = 8;
        public const int nCst9 = 9, nCst10 = 10, nCst11 = 11, nCst12 = 12, nCst13 = 13, nCst14 = 14, nCst15 = 15, nCst16 = 16;
        public const int nConst3 = 3;
    }
}
