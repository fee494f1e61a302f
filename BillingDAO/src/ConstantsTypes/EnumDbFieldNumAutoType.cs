namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Which base a NumAutoUser lookup reads, passed as NumAutoUser01.bRechEnregTableNumAutoUser's
    /// base number (GenInterEntites). Seul, the main base alone, is GenInterEntites.BaseGI (1), the
    /// number the other callers pass.
    /// </summary>
    public static class EnumDbFieldNumAutoType
    {
        public const int Seul = GenInterEntites.BaseGI;
    }
}
