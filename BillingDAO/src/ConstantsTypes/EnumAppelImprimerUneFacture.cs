/*
 * ConcatenerPDF (0, the default), GenererPS, or None (2).
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumAppelImprimerUneFacture
    {
        ConcatenerPDF = 0,
        GenererPS = 1,
        None = 2,
    }
}
