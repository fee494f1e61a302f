/*
 * Holds one record of links, a month and a price, all nullable. Clone returns a memberwise copy
 * that is separate from the source.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableValorisations
    {
        #region Variables membres
        public int? vlVaoNoEnreg;
        public int? vlVaoNoEnregMis;
        public int? vlVaoNoEnregPrd;
        public int? vlVaoNoEnregCol;
        public int? vlVaoNoEnregPrdModeValorisation;
        public string vszVaoRefGuidPrdModeValorisation;
        /// <summary>
        /// A full DateTime?, so the day and time are kept as given and not normalised to a month.
        /// </summary>
        public DateTime? vVaoMois;
        public double? vlfVaoPrixUnitaireVente;
        public string vszVaoRefGuidMis;
        public string vszVaoRefGuidPrd;
        public string vszVaoRefGuidCol;
        public string vszVaoGuid;
        public DateTime? vVaoTimeStamp;
        #endregion

        public TableValorisations Clone()
        {
            return (TableValorisations)this.MemberwiseClone();
        }
    }
}
