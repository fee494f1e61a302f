/*
 * EnumNonDefini is 0, so an unset field reads as EnumNonDefini.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumManuelleFacture
    { 
        EnumNonDefini = 0,
        GiveValueOfFieldFacManuelle = 1,
        FacturesSerontManuelles = 2,
    }
}
