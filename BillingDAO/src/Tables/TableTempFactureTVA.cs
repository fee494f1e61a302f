/*
 * Holds one record pairing a rate with two amounts, all nullable. Clone returns an independent
 * memberwise copy.
 */
namespace BillingDAO.Tables
{
    public class TableTempFactureTVA
    {
        #region Variables membres
        public string vszTfvNoPoste;
        public string vszTfvCodeApplication;
        public int? vlTfvNoEnreg;
        public int? vlTfvIdentifiantFacture;
        public int? vlTfvNoEnregFac;
        public int? vlTfvNoEnregFav;
        /// <summary>
        /// The amount fields are not derived from the rate here. A rate of 20 with an HT of 100
        /// leaves the TVA amount null until it is set.
        /// </summary>
        public double? vlfTfvTauxTVA;
        public double? vlfTfvMontantHT;
        public double? vlfTfvMontantTVA;
        public string vszTfvRefGuidFac;
        public string vszTfvRefGuidFav;
        #endregion

        public TableTempFactureTVA Clone()
        {
            return (TableTempFactureTVA)this.MemberwiseClone();
        }
    }
}
