namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Field kind passed to AddOneFieldOnStruTpiRupt: 1 integer, 2 text, 5 date, as the callers that pass the number write it.
    /// </summary>
    public enum EnumTypeVariable
    {
        StrTypLong = 1,
        StrTypString = 2,
        StrTypDate = 5
    }
}
