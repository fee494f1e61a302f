/*
 * Libelle or CodeLibelle, with NonDefini as 3 rather than 0.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumCodeCategorieFamilleSaisie
    {
        Libelle = 1,
        CodeLibelle = 2,
        NonDefini = 3,
    }
}
