namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Values of the file filter group (viGrpDossier) that TempsDuSite10 tests: one file or a
    /// range of files, numbered as the filter window stores them (2 is one file, as the report
    /// filters read it).
    /// </summary>
    public static class FiltreDossiers
    {
        public const int DossierUnique = 2;
        public const int PlageDeDossiers = 3;
    }
}
