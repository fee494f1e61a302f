namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Choice of a pre-billing selection option (from 1, in the order its cases are tested).
    /// </summary>
    public enum EnumElementsProdRepriseAN
    {
        AvecSansRepriseAN = 1,
        SansRepriseAXFM = 2,
        RepriseANFM = 3,
    }
}
