/*
 * Holds one line in layers: New values, Old values, and Pcdt values for seven members. It also
 * holds New/Old pairs of link codes, record numbers, comments and dates, plus three standalone
 * link members. Every member is a string or a nullable type. Initialize sets each one to null,
 * which is the same state a new instance already has, so the call only matters when an instance is
 * reused for another line.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineLigFact
    {
        #region Members for LigFact (New)
        /// <summary>
        /// Each member in this region has an Old counterpart of the same type in the next region.
        /// </summary>
        public string vszCodeCategorieNew;
        public string vszCodeCommentaireNew;
        public string vszLibelleMissionNew;
        public string vszCodeMillesimeNew;
        public string vszLibelleLigneNew;
        /// <summary>
        /// vlfNbreNew, vlfPrixUnitaireNew, vlfPrixTotalNew, vlfMontantEnDeviseNew and vlfTauxTVANew
        /// are stored independently. This class computes none of them from the others, so a caller
        /// must keep them consistent.
        /// </summary>
        public double? vlfNbreNew;
        public double? vlfPrixUnitaireNew;
        public double? vlfPrixTotalNew;
        public double? vlfMontantEnDeviseNew;
        public double? vlfTauxTVANew;
        public string vszCodeCompteNew;
        public string vszCodeSectionAnalytiqueNew;
        public string vszLibelleSectionAnalytiqueNew;
        /// <summary>
        /// Nullable ints, so an unset order number or rank stays distinct from 0.
        /// </summary>
        public int? vlNumeroOrdreNew;
        public string vszCodeStatistiqueNew;
        public int? vlRangNew;
        #endregion

        #region Members for LigFact (Old)
        public string vszCodeCategorieOld;
        /// <summary>
        /// Pcdt members sit beside their Old values and carry a third value. Four of the seven Pcdt
        /// members are in this region, and the other three are in the Links region.
        /// </summary>
        public string vszCodeCategoriePcdt;
        public string vszCodeCommentaireOld;
        public string vszLibelleMissionOld;
        public string vszCodeMillesimeOld;
        public string vszLibelleLigneOld;
        public double? vlfNbreOld;
        public double? vlfPrixUnitaireOld;
        public double? vlfPrixTotalOld;
        public double? vlfMontantEnDeviseOld;
        public double? vlfTauxTVAOld;
        public string vszCodeCompteOld;
        public string vszCodeComptePcdt;
        public string vszCodeSectionAnalytiqueOld;
        public string vszCodeSectionAnalytiquePcdt;
        public string vszLibelleSectionAnalytiqueOld;
        public string vszLibelleSectionAnalytiquePcdt;
        public int? vlNumeroOrdreOld;
        public string vszCodeStatistiqueOld;
        public int? vlRangOld;
        #endregion

        #region Members fields for Links
        /// <summary>
        /// Link members mostly come as New/Old pairs. vlNoEnregLfa, vszGuidLfa and viLfaGenerFactu
        /// stand alone, and vszLibelleMissionPcdt, vszCodeMillesimePcdt and vlNoEnregMisPcdt extend
        /// the Pcdt pattern.
        /// </summary>
        public string vszCodeGroupeFacturationNew;
        public string vszCodeGroupeFacturationOld;
        public string vszCodeMissionNew;
        public string vszCodeMissionOld;
        public int? vlNoEnregLfa;
        public string vszGuidLfa;
        public int? vlNoEnregMisNew;
        public int? vlNoEnregMisOld;
        public string vszLibelleMissionPcdt;
        public string vszCodeMillesimePcdt;
        public int? vlNoEnregMisPcdt;
        public int? vlNoEnregGrpNew;
        public int? vlNoEnregGrpOld;
        public int? vlNoEnregMicNew;
        public int? vlNoEnregMicOld;
        public int? vlNoEnregMimNew;
        public int? vlNoEnregMimOld;
        /// <summary>
        /// Each side carries both an int? member and a string member for Cof. This class does not
        /// keep the two consistent with each other.
        /// </summary>
        public int? vlLfaNoEnregCofNew;
        public string vszLfaRefGuidCofNew;
        public int? vlLfaNoEnregCofOld;
        public string vszLfaRefGuidCofOld;
        public string vszLibelleCommentaireNew;
        public string vszLibelleCommentaireOld;
        public int? vlNoEnregCafNew;
        public int? vlNoEnregCafOld;
        public int? viLfaGenerFactu;
        /// <summary>
        /// The four dates are nullable DateTime values, so an unset date is null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? vDateEcheanceNew;
        public DateTime? vDateEcheanceOld;
        public DateTime? vDateReglementNew;
        public DateTime? vDateReglementOld;
        #endregion

        public void Initialize()
        {
            // For Ligne Facture
            vszCodeCategorieNew = null;
            vszCodeCommentaireNew = null;
            vszLibelleMissionNew = null;
            vszCodeMillesimeNew = null;
            vszLibelleLigneNew = null;
            vlfNbreNew = null;
            vlfPrixUnitaireNew = null;
            vlfPrixTotalNew = null;
            vlfMontantEnDeviseNew = null;
            vlfTauxTVANew = null;
            vszCodeCompteNew = null;
            vszCodeSectionAnalytiqueNew = null;
            vszLibelleSectionAnalytiqueNew = null;
            vlNumeroOrdreNew = null;
            vszCodeStatistiqueNew = null;
            vlRangNew = null;

            vszCodeCategorieOld = null;
            vszCodeCategoriePcdt = null;
            vszCodeCommentaireOld = null;
            vszLibelleMissionOld = null;
            vszCodeMillesimeOld = null;
            vszLibelleLigneOld = null;
            vlfNbreOld = null;
            vlfPrixUnitaireOld = null;
            vlfPrixTotalOld = null;
            vlfMontantEnDeviseOld = null;
            vlfTauxTVAOld = null;
            vszCodeCompteOld = null;
            vszCodeComptePcdt = null;
            vszCodeSectionAnalytiqueOld = null;
            vszCodeSectionAnalytiquePcdt = null;
            vszLibelleSectionAnalytiqueOld = null;
            vszLibelleSectionAnalytiquePcdt = null;
            vlNumeroOrdreOld = null;
            vszCodeStatistiqueOld = null;
            vlRangOld = null;

            // For Links
            vszCodeGroupeFacturationNew = null;
            vszCodeGroupeFacturationOld = null;
            vszCodeMissionNew = null;
            vszCodeMissionOld = null;
            vlNoEnregLfa = null;
            vszGuidLfa = null;
            vlNoEnregMisNew = null;
            vlNoEnregMisPcdt = null;
            vlNoEnregMisOld = null;
            vszLibelleMissionPcdt = null;
            vszCodeMillesimePcdt = null;
            vlNoEnregMisPcdt = null;
            vlNoEnregGrpNew = null;
            vlNoEnregGrpOld = null;
            vlNoEnregMicNew = null;
            vlNoEnregMicOld = null;
            vlNoEnregMimNew = null;
            vlNoEnregMimOld = null;
            vlLfaNoEnregCofNew = null;
            vszLfaRefGuidCofNew = null;
            vlLfaNoEnregCofOld = null;
            vszLfaRefGuidCofOld = null;
            vszLibelleCommentaireNew = null;
            vszLibelleCommentaireOld = null;
            vlNoEnregCafNew = null;
            vlNoEnregCafOld = null;
            viLfaGenerFactu = null;
            vDateEcheanceNew = null;
            vDateEcheanceOld = null;
            vDateReglementNew = null;
            vDateReglementOld = null;
        }
    }
}
