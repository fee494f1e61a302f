namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice read from the report filter (the numbers the filter window stores, first choice 1).
    /// </summary>
    public enum EnumDevisVpd
    {
        eBrouillons = 1,
        eValides = 2,
        eNonValides = 3,
        eGenerProvi = 4,
        eMissionAvenantNonGenerePriberel = 5,
        eBrouillonsNonValides = 6,
        eGenereContratAvec = 7,
        eGenereContratAvecEtSans = 8
    }
}
