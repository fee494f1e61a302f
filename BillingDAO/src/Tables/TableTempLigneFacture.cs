/*
 * Holds one line record with codes, quantities, prices, rates, accounts and links, all nullable.
 * Clone returns a memberwise copy that can be edited without changing the source.
 */
namespace BillingDAO.Tables
{
    public class TableTempLigneFacture
    {
        #region Variables membres
        public string vszTflNoPoste;
        public string vszTflCodeApplication;
        public int? vlTflNoEnreg;
        public int? vlTflIdentifiantFacture;
        public int? vlTflNoEnregFac;
        public int? vlTflNoEnregLfa;
        public int? vlTflRang;
        public string vszTflCodeStatistique;
        public int? vlTflNumeroOrdre;
        public string vszTflCodeEntite;
        public string vszTflCodeGroupe;
        public string vszTflCodeDossier;
        public string vszTflCodeMission;
        public string vszTflLibelleMission;
        public string vszTflCodeMillesime;
        public string vszTflCodeCategorie;
        public string vszTflLibelleLigne;
        /// <summary>
        /// The quantity, unit price and amounts are separate doubles, and none is computed here.
        /// Setting 3 and 100.0 leaves the HT amount null, and a set HT amount may differ from 3 ×
        /// 100.0.
        /// </summary>
        public double? vlfTflNombre;
        public double? vlfTflPrixUnitaire;
        public double? vlfTflMontantHT;
        public double? vlfTflTauxTVA;
        public double? vlfTflMontantTVA;
        public string vszTflCompte;
        public string vszTflSectionAnalytique;
        public string vszTflCodeCommmentaire;
        public string vszTflLibelleCommmentaire;
        public string vszTflRefGuidFac;
        public string vszTflRefGuidLfa;
        public string vszTflRefGuidCof;
        public int? viTflGenerFactu;
        public int? viTflImprAnnexe;
        public int? viTflOrigLigneTP_RAFO;
        /// <summary>
        /// A double, so conversions may not round exactly. It is stored apart from the HT amount
        /// and not derived from it.
        /// </summary>
        public double? vlfTflMontantEnDeviseEtrangere;
        #endregion

        public TableTempLigneFacture Clone()
        {
            return (TableTempLigneFacture)this.MemberwiseClone();
        }
    }
}
