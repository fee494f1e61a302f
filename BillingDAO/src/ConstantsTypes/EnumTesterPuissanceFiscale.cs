/*
 * Libelle, Code or LibelleAndCode, where LibelleAndCode is its own value, 3.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumTesterPuissanceFiscale
    {
        Libelle = 1,
        Code = 2,
        LibelleAndCode = 3,
    }
}
