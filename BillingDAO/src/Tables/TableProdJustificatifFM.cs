/*
 * Holds a row of auto-properties that carries two references, Pro and Img, each as an int? NoEnreg
 * and a string RefGuid. Clone copies the backing values.
 */
using System;

namespace BillingDAO.Tables
{

    public class TableProdJustificatifFM
    {

        public int? vlPrjNoEnreg { get; set; }
        public int? vlPrjNoEnregPro { get; set; }
        public string vszPrjRefGuidPro { get; set; }
        public int? vlPrjNoEnregImg { get; set; }
        public string vszPrjRefGuidImg { get; set; }
        public string vszPrjGuid { get; set; }
        public DateTime? vPrjTimeStamp { get; set; }

        public TableProdJustificatifFM Clone()
        {
            return (TableProdJustificatifFM)this.MemberwiseClone();

        }

    }

}
