namespace BillingDAO.ConstantsTypes.Enums
{
    /// <summary>
    /// Names of the SQL tables the statements and reminders read, each constant holding its own name.
    /// </summary>
    public static class EnumNomTableSqlValbedor016
    {
        public const string viewTempEditRelance03 = "viewTempEditRelance03";
        public const string LignesComptables = "LignesComptables";
        public const string Journaux = "Journaux";
        public const string Dossiers = "Dossiers";
        public const string DossierCompteClient = "DossierCompteClient";
        public const string FactureEcheancier = "FactureEcheancier";
        public const string CompteExercice = "CompteExercice";
    }
}
