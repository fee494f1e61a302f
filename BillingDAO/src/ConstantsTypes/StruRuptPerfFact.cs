/*
 * Holds one row keyed by mission, millesime, group, entity and dossier, with a date, owner and
 * dossier names, an origin string and category data, then hours, units and amounts. Initialize
 * does nothing, so every field starts null.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruRuptPerfFact
    {
        public string vszCodeMission;
        public string vszCodeMillesime;
        public string vszCodeGroupe;
        public string vszCodeEntite;
        public string vszCodeDossier;
        public int? vlNoEnregMis;
        public DateTime? vDate;
        public DateTime? vDateClotureDossier;
        public string vszCodeDossierProprietaire;
        public string vszNomDossierProprietaire;
        public string vszRaisonSocialeProprietaire;
        public string vszOrigLignePerf;
        public string vszCategorieJrt;
        public int? viJrtDonneeFacture;
        public string vszNomDossier;
        public string vszRaisonSocialeDossier;
        public string vszLibelleMission;
        /// <summary>
        /// Totals are double?, so accumulating with + while either side is null yields null rather
        /// than a sum.
        /// </summary>
        public double? vlfNbrHeures;
        public double? vlfNbrBU;
        public double? vlfPrixRevient;
        public double? vlfMtFacturable;
        public double? vlfMtFacture;
        public double? vlfEnCours;
        public void Initialize()
        {

        }
    }
}
