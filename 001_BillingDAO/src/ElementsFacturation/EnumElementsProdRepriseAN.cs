namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice of a pre-billing selection criterion (the order its cases are tested in).
    /// </summary>
    public enum EnumElementsProdRepriseAN
    {
        AvecSansRepriseAN = 0,
        SansRepriseAXFM = 1,
        RepriseANFM = 2,
    }
}
