namespace CalneLia.BillingCore.ConstantsTypes
{
    public enum EnumFiltreProLfa
    {
        /// <summary>
        /// Values start at 1, so a defaulted field of this enum (0) matches no member.
        /// </summary>
        LigneFacture = 1, // Lignes facturées
        Facture = 2, // Facturées (ou alors en production mais le client a payé)
        ProductionLignes = 3, // Non facturées
        None = 4
    }
}
