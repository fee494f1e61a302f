/*
 * Holds one row keyed by dossier, owner, mission, millesime, collaborator, product, group and
 * account, with labels. It also holds twelve double? values, Janvier through Decembre, plus a
 * total and a prior-period total. Initialize assigns nothing, leaving all null.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruRuptTsc
    {
        public string vszTscCodeDossier;
        public string vszTscCodeDossierProprietaire;
        public string vszTscCodeMission;
        public string vszTscCodeMillesime;
        public string vszTscCodeCollabo;
        public string vszTscCodeProduit;
        public string vszTscCodeGroupe;
        public string vszTscCompteClient;
        public string vszTscLibelleDossier;
        public string vszTscLibelleDossierProprietaire;
        public string vszTscLibelleMission;
        public string vszTscLibelleCollabo;
        public string vszTscLibelleProduit;
        public string vszTscLibelleGroupe;
        public double? vlfTscTempsJanvier;
        public double? vlfTscTempsFevrier;
        public double? vlfTscTempsMars;
        public double? vlfTscTempsAvril;
        public double? vlfTscTempsMai;
        public double? vlfTscTempsJuin;
        public double? vlfTscTempsJuillet;
        public double? vlfTscTempsAout;
        public double? vlfTscTempsSeptembre;
        public double? vlfTscTempsOctobre;
        public double? vlfTscTempsNovembre;
        public double? vlfTscTempsDecembre;
        /// <summary>
        /// The total is its own field, and nothing here sums the twelve values into it, so it holds
        /// only what a caller assigns.
        /// </summary>
        public double? vlfTscTempsTotal;
        public double? vlfTscTempsTotalPerPcdte;
        public void Initialize()
        {
        }
    }

}
