/*
 * Five comment kinds numbered 1 to 5; the default 0 matches none of them.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumCommentairesFact
    {
        CommentaireFacturationProduction = 1,
        CommentaireLigneFacture = 2,
        CommentairePrelevementEcheance = 3,
        CommentairePrelevementFacture = 4,
        CommentaireLigneFactureAnnexe = 5,
    }
}
