/*
 * CommentaireFacturation, Lieu or Aucun, numbered 1 to 3.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumSetColumnSaisieTemps
    {
        CommentaireFacturation = 1,
        Lieu = 2,
        Aucun = 3,
    }
}
