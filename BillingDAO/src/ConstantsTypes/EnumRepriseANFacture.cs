/*
 * Same layout as EnumManuelleFacture, where EnumNonDefini is 0 and the default.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumRepriseANFacture
    {
        EnumNonDefini = 0,
        GiveValueOfFieldFacRepriseAN = 1,
        FacturesSerontReprisesAN = 2,
    }
}
