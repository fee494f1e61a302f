namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice of a pre-billing selection criterion (the order its cases are tested in).
    /// </summary>
    public enum EnumElementsDossierProdProspectDevis
    {
        DossierProduction = 0,
        Prospect = 1,
        Devis = 2,
    }
}
