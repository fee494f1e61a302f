namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Field kind passed to the grouping helpers (AddOneFieldOnStruTpiRupt, AddOneElementInTabFieldsRegrpForTpi): 2 is a text field, as the callers that pass the number write it.
    /// </summary>
    public enum EnumTriTpi
    {
        Tpi_Asc = 2
    }
}
