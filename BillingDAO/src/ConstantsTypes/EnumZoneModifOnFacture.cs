/*
 * Eleven invoice field update kinds numbered 1 to 11 with no gaps; the default 0 is none of them,
 * so an unset value matches no case.
 */
namespace BillingDAO.ConstantsTypes
{
    public enum EnumZoneModifOnFacture
    {
        MajLibelleComptabilisation = 1,
        MajCommentairePrlvt = 2,
        MajChkFactureNonPrelevee = 3,
        MajImputationAvoirPrlvt = 4,
        MajTxtDateReglementPrlvt = 5,
        MajChkFacAvoir = 6,
        MajZoneAutre = 7,
        MajCoursDeviseEtrangere = 8,
        MajLibelleDeviseEtrangere = 9,
        MajLibelleAcompteOld = 10,
        MajMontantAcompteOld = 11
    }
}
