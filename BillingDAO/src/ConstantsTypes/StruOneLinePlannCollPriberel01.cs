/*
 * Holds one row of a per-collaborator planning list: display labels, a minute count and day
 * number, record numbers paired with reference GUID strings for the same linked rows, Tbm-prefixed
 * fields for a state, collaborators and a report date, and the collaborator code and date range of
 * a linked record.
 */
#region Usings

using System;

#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    public class StruOneLinePlannCollPriberel01
    {
        public string vszTypeBudgetAff;
        public string vszNomDossier;
        public string vszLibelleMission;
        public string vszMillesimeMission;
        public string vszLibellePeriodicite;
        public string vszLibelleActivite;
        public string vszLibelleOrigineDonnee;
        /// <summary>
        /// Minutes and quantieme are nullable, so an unfilled cell stays distinct from zero.
        /// </summary>
        public int? vlNombreMinutes;
        public int? vlQuantieme;
        public DateTime? vDate;
        public string vszCodeProduit;
        public string vszCodeDossier;
        /// <summary>
        /// Each record number here has a matching vszRefGuid field below that names the same linked
        /// row by a second key.
        /// </summary>
        public int? vlNoEnregMis;
        public int? vlNoEnregBua;
        public int? vlNoEnregMbu;
        public int? vlNoEnregTag;
        public int? vlNoEnregPam;
        public int? vlNoEnregAnp;
        public int? vlNoEnregBag;
        public int? vlNoEnregTac;
        public int? vlNoEnregPrd;
        public string vszRefGuidMis;
        public string vszRefGuidBua;
        public string vszRefGuidMbu;
        public string vszRefGuidTag;
        public string vszRefGuidPam;
        public string vszRefGuidAnp;
        public string vszRefGuidBag;
        public string vszRefGuidTac;
        public string vszRefGuidPrd;
        public string vszTypeBudgetCode;
        public string vszTbmPamEtat;
        public string vszTbmPamCodeCollabo;
        public string vszTbmPamLibelleCollabo;
        public DateTime? vTbmPamDateReport;
        public string vszTbmPamCodeCollaboReport;
        public string vszTbmPamLibelleCollaboReport;
        public int? vlTbmPamNoEnregPam;
        public string vszTbaOrigData;

        public string vszCodeCollaboBua;
        public DateTime? vDateDebutBua;
        public DateTime? vDateFinBua;
        
        /// <summary>
        /// Empty, so calling it resets nothing: a reused instance keeps the previous row's values.
        /// </summary>
        public void Initialize()
        {
            
        }
    }
}
