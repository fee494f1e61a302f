namespace BillingDAO.ConstantsTypes.Enums
{
    /// <summary>
    /// Field names of the SQL table LignesComptables, each constant holding its own name.
    /// </summary>
    public static class EnumTable07VALBEDOR016LignesComptables_V1_9_2_3
    {
        public const string ligLettrage = "ligLettrage";
        public const string ligDate = "ligDate";
        public const string ligPasRelancer = "ligPasRelancer";
    }
}
