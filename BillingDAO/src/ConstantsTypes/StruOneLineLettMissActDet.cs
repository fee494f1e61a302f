/*
 * Holds one row of values as public fields, mostly New and Old fields side by side plus a few that
 * appear once, and offers Initialize to blank them. The type is a class, not a struct, so every
 * variable holding the same instance sees the same fields and is affected by a call to Initialize
 * through any of them. Nullable numbers let a row tell an absent value (null) apart from a real
 * zero.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineLettMissActDet
    {
        public string szLibelleActiviteNew;
        public string szNomCollaboNew;
        public string szDbcCodeProduitValorisationNew;
        /// <summary>
        /// vlNbreMinutesNew and vlNbreMinutesCumulNew are stored independently; nothing here
        /// derives one from the other, so whoever fills the row must keep them consistent.
        /// </summary>
        public int? vlNbreMinutesNew;
        public int? vlNbreMinutesCumulNew;
        public double? vlfPrixRevientUnitaireNew;
        public double? vlfPrixVenteUnitaireNew;
        public double? vlfPrixRevientTotalNew;
        public double? vlfPrixVenteTotalNew;
        public double? vlfPrixMargeNew;
        /// <summary>
        /// The bool flags are not nullable, so they cannot mark a missing value; after Initialize
        /// they read false, the same as an explicit false.
        /// </summary>
        public bool bCabinetEtablissNew;
        public bool bCabinetControleNew;
        public bool bFaitClientNew;
        public int? vlQuantiemeNew;
        public string szCodeProduitActiviteNew;
        public string szDbcCodeProduitQualificationNew;
        public int? vlNoEnregMbuNew;
        public string szRefGuidMbuNew;
        public string szDbcCodePeriodiciteNew;
        public string szCodeCollaboNew;
        /// <summary>
        /// vlNoEnregMpi and szRefGuidMpi have no New or Old variant, unlike most fields around
        /// them.
        /// </summary>
        public int? vlNoEnregMpi;
        public string szRefGuidMpi;
        public int? vlNbreMinutesOld;
        public string szCodeCollaboOld;
        public string szCodeProduitActiviteOld;
        public string szCodeProduitValorisationOld;
        public string szCodeProduitQualificationOld;
        public string szCodePeriodiciteOld;
        public int? vlNoEnregMbuOld;
        public string szRefGuidMbuOld;
        public int? vlQuantiemeOld;
        public bool bCabinetEtablissOld;
        public bool bCabinetControleOld;
        public bool bFaitClientOld;
        public double? vlfPrixRevientUnitaireOld;
        public double? vlfPrixVenteUnitaireOld;
        /// <summary>
        /// A freshly created instance already holds these defaults, so the call matters when an
        /// instance is reused; fields are assigned one by one, so a field added to the class is
        /// untouched here until a line is added for it.
        /// </summary>
        public void Initialize()
        {
            szLibelleActiviteNew = null;
            szNomCollaboNew = null;
            vlNbreMinutesNew = null;
            vlNbreMinutesCumulNew = null;
            vlfPrixRevientUnitaireNew = null;
            vlfPrixVenteUnitaireNew = null;
            vlfPrixRevientTotalNew = null;
            vlfPrixVenteTotalNew = null;
            vlfPrixMargeNew = null;
            bCabinetEtablissNew = false;
            bCabinetControleNew = false;
            bFaitClientNew = false;
            vlQuantiemeNew = null;
            szCodeProduitActiviteNew = null;
            szDbcCodeProduitValorisationNew = null;
            vlNoEnregMbuNew = null;
            szRefGuidMbuNew = null;
            szDbcCodePeriodiciteNew = null;
            szCodeCollaboNew = null;
            vlNoEnregMpi = null;
            szRefGuidMpi = null;
            vlNbreMinutesOld = null;
            szCodeCollaboOld = null;
            szCodeProduitActiviteOld = null;
            szCodeProduitValorisationOld = null;
            szCodeProduitQualificationOld = null;
            szCodePeriodiciteOld = null;
            vlNoEnregMbuOld = null;
            szRefGuidMbuOld = null;
            vlQuantiemeOld = null;
            bCabinetEtablissOld = false;
            bCabinetControleOld = false;
            bFaitClientOld = false;
            vlfPrixRevientUnitaireOld = null;
            vlfPrixVenteUnitaireOld = null;
        } // Initialize
    } // StruOneLineLettMissActDet
} // BillingDAO.ConstantsTypes
