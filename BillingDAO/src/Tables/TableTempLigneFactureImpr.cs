/*
 * Holds one print line with ids, a rank, quantities, labels, a rate and flags, all nullable. Clone
 * returns an independent memberwise copy.
 */
namespace BillingDAO.Tables
{
    public class TableTempLigneFactureImpr
    {
        #region Variables membres
        public string vszTfrNoPoste;
        public string vszTfrCodeApplication;
        public int? vlTfrNoEnreg;
        public string vszTfrCodeEntite;
        public int? vlTfrIdentifiantFacture;
        public int? vlTfrNoEnregFac;
        public int? vlTfrNoEnregLfi;
        public int? viTfrAnnexe;
        public int? vlTfrRang;
        /// <summary>
        /// The quantity, total and unit price are separate doubles. Nothing enforces total =
        /// quantity × unit price.
        /// </summary>
        public double? vlfTfrNombre;
        public double? vlfTfrMontantTotal;
        public double? vlfTfrPrixUnitaire;
        public string vszTfrLibelleLigne;
        public string vszTfrLibelleRupture;
        public double? vlfTfrTauxTVA;
        public int? viTfrSousTotal;
        public string vszTfrCodeCommmentaire;
        public string vszTfrLibelleCommmentaire;
        public string vszTfrRefGuidFac;
        public string vszTfrRefGuidLfi;
        public string vszTfrRefGuidCof;
        #endregion

        public TableTempLigneFactureImpr Clone()
        {
            return (TableTempLigneFactureImpr)this.MemberwiseClone();
        }
    }
}
