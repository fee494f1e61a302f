/*
 * Holds one calendar's old and new year data, together with the error-message switch and the
 * application code.
 */
namespace BillingDAO.ConstantsTypes
{
    using System;

    /// <summary>
    /// Description résumée de StruRecondCldOneCld.
    /// </summary>
    public class StruRecondCldOneCld
    {
        #region Membres

        public int? vlNoEnregCal;
        public DateTime? vDateDebutMonthOld;

        public DateTime? vDateDebutNew;
        public DateTime? vDateFinNew;
        public int? vlNewYear;
        public int? vlOldYear;

        public int? vlNoEnregCalNewAdded;
        public int? vlNoEnregPttForComposer;

        public string vszCodeCal;
        public string vszLibelleCal;

        public string szCodeAppliForErreur;

        public bool bWriteMessErr;

        #endregion

        /// <summary>
        /// Clears only vlNoEnregCalNewAdded and sets the application code used for error messages;
        /// the dates, years and other record numbers keep their values.
        /// </summary>
        public void Initialize()
        {
	        this.vlNoEnregCalNewAdded = null;
	        this.szCodeAppliForErreur = "AFF_RECOND_CLD";
        }
    }
}
