/*
 * Four members numbered 1 to 4 plus Aucun (5); 0 is unnamed.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumReaffGridsOneFacture
    {
        LignesFacture = 1,
        Echeancier = 2,
        Annexes = 3,
        Acomptes = 4,
        Aucun = 5,
    }
}
