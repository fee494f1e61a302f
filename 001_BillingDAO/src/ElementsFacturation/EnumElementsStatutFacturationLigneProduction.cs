namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice of a pre-billing selection criterion (the order its cases are tested in).
    /// </summary>
    public enum EnumElementsStatutFacturationLigneProduction
    {
        Facturable = 0,
        NonFacturable = 1,
    }
}
