namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Values named by the report/upkeep code, numbered from 1 in the order the code first names them.
    /// </summary>
    public enum EnumOrigineUtilisateur
    {
        Billing = 1
    }
}
