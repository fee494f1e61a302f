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
        // Added for 001's GestionCompteClient01 (the output it sets for a PDF report); 007 names it nowhere.
        ReportPdf = 4
    }
}
