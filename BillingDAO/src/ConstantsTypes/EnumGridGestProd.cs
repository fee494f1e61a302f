/*
 * Eleven grid identifiers numbered 1 to 11. The default 0 matches no member, so an unset field
 * selects no grid.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumGridGestProd
    {
        PeriodeTarifDegr = 1,
        PeriodeTarifVolu = 2,
        TarifsTarifsDegr = 3,
        TarifsTarifsVolu = 4,
        ActiviteAllEntAllDos = 5,
        ActiviteEntDos = 6,
        PrestationsPack = 7,
        PrestationsQualitat = 8,
        PrestationsProdRegrpt = 9,
        ProduitCategComptable = 10,
        DataHistoDos = 11,
    }
}
