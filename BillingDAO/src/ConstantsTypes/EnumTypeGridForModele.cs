/*
 * Grid kinds for a model, numbered 0 to 6; the default 0 is clGrdWithoutGrid, so an unset value
 * reads as it.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumTypeGridForModele
    {
        clGrdWithoutGrid = 0,
        clGrdPlanFacturation = 1,
        clGrdBudgetGlobalPriberel = 2,
        clGrdActivitesPriberel = 3,
        clGrdActivitesLettMiss = 4,
        clGrdBudgetGlobalLettMiss = 5,
        clGrdFactActPrev = 6
    }
}
