/*
 * Holds one row of a collaborator's daily planning: date, folder and activity labels, start and
 * end hours, linked record numbers, budgeted, assigned and gap hours, and a done flag. The Old
 * fields keep earlier copies of the date, assigned hours and done flag for comparison.
 */
#region Usings

using System;

#endregion //Usings

namespace BillingDAO.ConstantsTypes
{
    public class StruOneLinePlannCollPriberel02
    {
        public DateTime? vDate;
        public DateTime? vDateOld;
        public string vszNomDossier;
        public string vszLibelleActivite;
        public int? vlHeureDebut;
        public int? vlHeureFin;
        public int? vlNoEnregTac;
        public int? vlNoEnregTag;
        public int? vlNoEnregCol;
        public int? vlNoEnregPrd;
        public int? vlNoEnregMis;
        public int? vlNoEnregCoaTac;
        public string vszCodeCollaboBua;
        public string vszCodeDossier;
        public int? vlNoEnregCoaTag;
        public int? vlHeuresBudgetees;

        public int? vlHeuresAffectees;
        public int? vlHeuresAffecteesOld;
        public int? vlHeuresEcart;
        public bool bActiviteFait;
        public bool bActiviteFaitOld;
        public string vszMissionMillesime;
        
        /// <summary>
        /// Does nothing, so every field keeps whatever value it already held.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
