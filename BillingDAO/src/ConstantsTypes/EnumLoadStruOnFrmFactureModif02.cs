/*
 * Filtre, LoadForm or Other, numbered 1 to 3.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumLoadStruOnFrmFactureModif02
    {
        Filtre = 1,
        LoadForm = 2,
        Other = 3,
    }
}
