/*
 * WithCode (1), WithLibelle (2) or Autre (3).
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumOrderByChoixCategorieFamille
    {
        WithCode = 1,
        WithLibelle = 2,
        Autre = 3,
    }
}
