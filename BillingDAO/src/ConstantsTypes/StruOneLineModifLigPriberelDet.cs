/*
 * Carries one edited line as old/new pairs of codes, labels, minute counts, day numbers, dates and
 * record numbers, so a caller can compare the values before and after an edit. A few fields, such
 * as the folder, mission and existing record numbers, have no pair. Initialize sets every field to
 * null except bRensWithNbreMinutesTotales.
 */
#region Usings

using System;

#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineModifLigPriberelDet
    {
        /// <summary>
        /// Initialize does not reset this flag, so it keeps its value from one line to the next
        /// unless the caller clears it.
        /// </summary>
        public bool bRensWithNbreMinutesTotales;
        
        public string szCodeDossierFrm;
        public string szNomDossierFrm;
        public string szLibelleMissionFrm;
        public string szMillesimeMissionFrm;
        public string szLibelleActiviteNewFrm;
        public string szLibellePeriodiciteNewFrm;
        public string szNomCollaborateurNewFrm;
        /// <summary>
        /// The minute counts are nullable, so an empty amount stays distinct from zero minutes; the
        /// Old field on the next line holds the earlier amount.
        /// </summary>
        public int? vlNombreMinutesNewFrm;
        public int? vlNombreMinutesOldFrm;
        public int? vlQuantiemeNewFrm;
        public DateTime? vDateDebutBudgetNewFrm;
        public DateTime? vDateFinBudgetNewFrm;
        public DateTime? vMoisAffectationOldFrm;
        public DateTime? vMoisAffectationNewFrm;
        /// <summary>
        /// These record numbers and the GUID string below have no Old/New pair; they identify the
        /// line's existing rows.
        /// </summary>
        public int? vlNoEnregMisFrm;
        public int? vlNoEnregBuaFrm;
        public string szGuidBuaFrm;
        public string szCodeProduitNewFrm;
        public string szCodeCollaboNewFrm;
        public int? vlNoEnregMbuNewFrm;
        public int? vlNoEnregColNewFrm;
        public int? vlNoEnregPrdNewFrm;
        public string szCodeProduitOldFrm;
        public string szCodeCollaboOldFrm;
        public int? vlNoEnregMbuOldFrm;
        public int? vlQuantiemeOldFrm;
        public DateTime? vDateDebutBudgetOldFrm;
        public DateTime? vDateFinBudgetOldFrm;
        public string szLibelleActiviteOldFrm;
        public string szLibellePeriodiciteOldFrm;
        public string szNomCollaborateurOldFrm;
        /// <summary>
        /// Start and end dates for the modified range, with no Old counterpart.
        /// </summary>
        public DateTime? vDateDebutPriberelNewModifFrm;
        public DateTime? vDateFinPriberelNewModifFrm;
        
        /// <summary>
        /// Clears the fields so that values from a previously filled line cannot carry over into
        /// the next one; run it before filling each line.
        /// </summary>
        public void Initialize()
        {
            szCodeDossierFrm = null;
            szNomDossierFrm = null;
            szLibelleMissionFrm = null;
            szMillesimeMissionFrm = null;
            szLibelleActiviteNewFrm = null;
            szLibellePeriodiciteNewFrm = null;
            szNomCollaborateurNewFrm = null;
            vlNombreMinutesNewFrm = null;
            vlNombreMinutesOldFrm = null;
            vlQuantiemeNewFrm = null;
            vDateDebutBudgetNewFrm = null;
            vDateFinBudgetNewFrm = null;
            vMoisAffectationOldFrm = null;
            vMoisAffectationNewFrm = null;
            vlNoEnregMisFrm = null;
            vlNoEnregBuaFrm = null;
            szGuidBuaFrm = null;
            szCodeProduitNewFrm = null;
            szCodeCollaboNewFrm = null;
            vlNoEnregMbuNewFrm = null;
            vlNoEnregColNewFrm = null;
            vlNoEnregPrdNewFrm = null;
            szCodeProduitOldFrm = null;
            szCodeCollaboOldFrm = null;
            vlNoEnregMbuOldFrm = null;
            vlQuantiemeOldFrm = null;
            vDateDebutBudgetOldFrm = null;
            vDateFinBudgetOldFrm = null;
            szLibelleActiviteOldFrm = null;
            szLibellePeriodiciteOldFrm = null;
            szNomCollaborateurOldFrm = null;
            vDateDebutPriberelNewModifFrm = null;
            vDateFinPriberelNewModifFrm = null;
        }
    }
}
