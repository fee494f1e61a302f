/*
 * Holds one priced record with a start and end date and several amounts, all nullable. Clone
 * returns a separate memberwise copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableValeursProduits
    {
        #region Variables membres
        public int? vlVapNoEnreg;
        public int? vlVapNoEnregPrd;
        public string vszVapRefGuidPrd;
        /// <summary>
        /// Nothing here checks that the start date comes before the end date, and either one can be
        /// null.
        /// </summary>
        public DateTime? vVapDateDebut;
        public DateTime? vVapDateFin;
        public double? vlfVapPrixUnitaireRevient;
        public double? vlfVapPrixUnitaireVente;
        public double? vlfVapMontantForfaitFD;
        public double? vlfVapMontantForfaitPxVenteTP;
        public double? vlfVapMontantForfaitPxRevientTP;
        /// <summary>
        /// The amount and percentage are independent doubles, and neither is derived from the other
        /// here.
        /// </summary>
        public double? vlfVapMontantRemise;
        public double? vlfVapPourcentageRemise;
        public string vszVapGuid;
        public DateTime? vVapTimeStamp;
        #endregion

        public TableValeursProduits Clone()
        {
            return (TableValeursProduits)this.MemberwiseClone();
        }
    }
}
