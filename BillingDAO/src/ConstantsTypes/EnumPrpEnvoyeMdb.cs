namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Which GITEMPS.MDB lines an export takes: those already sent, those not sent yet, or all.
    /// </summary>
    public enum EnumPrpEnvoyeMdb
    {
        Envoyees = 1,
        NonEnvoyees = 2,
        Toutes = 3
    }
}
