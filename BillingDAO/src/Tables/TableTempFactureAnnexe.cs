/*
 * Holds one record of links, a category, a label and an amount, all nullable. Clone returns a
 * separate memberwise copy.
 */
namespace BillingDAO.Tables
{
    public class TableTempFactureAnnexe
    {
        #region Variables membres
        public string vszTfnNoPoste;
        public string vszTfnCodeApplication;
        public int? vlTfnNoEnreg;
        public int? vlTfnIdentifiantFacture;
        public int? vlTfnNoEnregFac;
        public int? vlTfnNoEnregLfa;
        public int? vlTfnNoEnregFaa;
        public string vszTfnCodeCategorie;
        public string vszTfnLibelle;
        /// <summary>
        /// Held as double, so sums of such amounts can carry small binary rounding errors.
        /// </summary>
        public double? vlfTfnMontantHT;
        public string vszTfnRefGuidFac;
        public string vszTfnRefGuidLfa;
        public string vszTfnRefGuidFaa;
        #endregion

        public TableTempFactureAnnexe Clone()
        {
            return (TableTempFactureAnnexe)this.MemberwiseClone();
        }
    }
}
