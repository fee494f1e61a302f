/*
 * Dossier, Entite or None, numbered 1 to 3.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumSetTitleToFrmChoixDossier01
    {
        Dossier = 1,
        Entite = 2,
        None = 3,
    }
}
