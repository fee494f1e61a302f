namespace CalneLia.BillingCore.ConstantsTypes
{
    public enum EnumTypeSortieReleveRelance
    {
        /// <summary>
        /// Values start at 1, so an unset field (0) matches no member; Initialize sets Aucun
        /// explicitly.
        /// </summary>
        Releve = 1,
        Relance = 2,
        Aucun = 3,
        ReportPdf = 4
    }
}
