namespace BillingDAO.ConstantsTypes.Enums
{
    /// <summary>
    /// Field names of the SQL table Dossiers, each constant holding its own name.
    /// </summary>
    public static class EnumTable09VALBEDOR016Dossiers_V1_1_2
    {
        public const string dosNoEnreg = "dosNoEnreg";
        public const string dosCodeDossier = "dosCodeDossier";
    }
}
