namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice of a pre-billing selection criterion: one value (2) or a range (3), as the filters read viGrp* (1 being all).
    /// </summary>
    public enum EnumElementProduitCriteresSelection
    {
        ProduitValeurUnique = 2,
        ProduitValeurDebFin = 3,
    }
}
