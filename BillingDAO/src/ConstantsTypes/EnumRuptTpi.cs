namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Field kind passed to AddOneFieldOnStruTpiRupt: 2 is a text field, as the callers that pass the number write it.
    /// </summary>
    public enum EnumRuptTpi
    {
        RuptTpiASC = 2
    }
}
