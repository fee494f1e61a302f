/*
 * Amount sign rules numbered 1 to 3; default 0 matches none.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumValidatingTxtMonetaire
    {
        MontantPositifEtNegatif = 1,
        MontantPositif = 2,
        MontantNegatif = 3
    }
}
