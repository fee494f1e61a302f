/*
 * Holds a before-and-after set of codes together with several integer choices and dates, all
 * nullable and unchecked. Clone gives an independent memberwise copy because every field is a
 * string or nullable value.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableChgtMission
    {
        #region Variables membres
        public string vszFileNameCmiXml;
        public int? vlCmiNoEnreg;
        /// <summary>
        /// The five Old code fields mirror the New fields below, one for one. The class never
        /// compares or copies between them, so a caller must fill both sides.
        /// </summary>
        public string vszCmiCodeEntiteOld;
        public string vszCmiCodeGroupeOld;
        public string vszCmiCodeDossierOld;
        public string vszCmiCodeMissionOld;
        public string vszCmiCodeMillesimeOld;
        public string vszCmiCodeEntiteNew;
        public string vszCmiCodeGroupeNew;
        public string vszCmiCodeDossierNew;
        public string vszCmiCodeMissionNew;
        public string vszCmiLibelleMissionNew;
        public string vszCmiCodeMillesimeNew;
        /// <summary>
        /// These choice fields are plain int? values, and nothing here limits them to a fixed set.
        /// Null and any integer are both accepted.
        /// </summary>
        public int? vlCmiChoixSiMissionExiste;
        public int? vlCmiChoixSiMissionExistePas;
        public int? vlCmiChoixSiChgtEntiteSiFactures;
        public int? vlCmiChoixTransfertHistorique;
        public int? vlCmiChoixTransfertBudgetsPlannings;
        public DateTime? vCmiDateChgt;
        public string vszCmiCodeCollabo;
        public int? viCmiTransfertCollabos;
        public int? viCmiSuppressionLogique;
        public int? vlCmiNoEnregAutreSite;
        public int? vlCmiNoEnregSvtAutreSite;
        public int? vlCmiNoEnregPcdtAutreSite;
        #endregion

        public TableChgtMission Clone()
        {
            return (TableChgtMission)this.MemberwiseClone();
        }
    }
}
