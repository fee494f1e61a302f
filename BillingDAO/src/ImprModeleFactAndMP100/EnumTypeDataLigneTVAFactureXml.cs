namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Kind of a VAT summary line of the invoice XML.
    /// </summary>
    public enum EnumTypeDataLigneTVAFactureXml
    {
        EstTVA = 0,
        EstHT = 1,
        EstTTC = 2,
        EstAcompte = 3,
        EstMontantDu = 4,
        EstTotalHtPayer = 5,
    }
}
