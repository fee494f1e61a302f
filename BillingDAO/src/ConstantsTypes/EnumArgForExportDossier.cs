/*
 * A Yes/No flag with Yes as 0, so an unset field reads Yes.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumArgForExportDossier
    {
        Yes = 0,
        No = 1,
    }
}
