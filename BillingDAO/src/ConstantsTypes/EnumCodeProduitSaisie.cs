/*
 * Same three members and numbers as EnumCodeCategorieFamilleSaisie.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumCodeProduitSaisie
    {
        Libelle = 1,
        CodeLibelle = 2,
        NonDefini = 3,
    }
}
