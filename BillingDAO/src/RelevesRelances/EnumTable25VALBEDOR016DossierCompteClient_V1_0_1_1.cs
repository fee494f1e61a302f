namespace BillingDAO.ConstantsTypes.Enums
{
    /// <summary>
    /// Field names of the SQL table DossierCompteClient, each constant holding its own name.
    /// </summary>
    public static class EnumTable25VALBEDOR016DossierCompteClient_V1_0_1_1
    {
        public const string dccNoEnregDosDossier = "dccNoEnregDosDossier";
        public const string dccNoEnregDosEntite = "dccNoEnregDosEntite";
    }
}
