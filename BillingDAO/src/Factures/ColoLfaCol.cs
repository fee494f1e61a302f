namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Column indexes of the advances grid, in the order its columns are added.
    /// </summary>
    public enum ColoLfaCol
    {
        coloNumeroPieceAcompte = 0,
        coloLibelleAcompteLfa = 1,
        coloDateAcompte = 2,
        coloTauxTVA = 3,
        coloMontantAcompte = 4,
        coloMontantAcompteDejaDeduit = 5,
        coloMontantAcompteDeduit = 6,
        coloMontantAcompeDeduitOld = 7,
        coloMontantAcompteDeduitEnDeviseEtrangere = 8,
        coloCodeCommentaireLfa = 9,
        coloLibelleCommentaireLfa = 10,
        coloAcomptesNoEnregLfc = 11,
        coloAcomptesGuidLfc = 12,
        coloAcomptesNoEnregLfaNew = 13,
        coloAcomptesNoEnregLfaOld = 14,
        coloAcomptesGuidLfaNew = 15,
        coloAcomptesGuidLfaOld = 16,
    }
}
