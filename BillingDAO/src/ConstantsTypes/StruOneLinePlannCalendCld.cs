/*
 * Describes one day row of a calendar planning grid: day label, date, worked and non-worked times,
 * week-model label and code, and two record numbers.
 */
namespace BillingDAO.ConstantsTypes
{
    using System;

    /// <summary>
    /// Description résumée de StruOneLinePlannCalendCld.
    /// </summary>
    public class StruOneLinePlannCalendCld
    {
        #region Membres

        public string vszJour;
        public DateTime? vDate;
        public int? vlTempsTrav, vlTempsNonTrav;
        public string vszLibelleModeleSemaine;
        public int? vlNoEnregPta;
        public int? vlNoEnregPtt;
        public int? vlTempsTravOld;
        public string vszCodeModeleSemaine;

        #endregion

        /// <summary>
        /// Sets all nine fields to null, so nullable numbers read as no value rather than zero;
        /// vlTempsTravOld is kept apart from vlTempsTrav and is cleared with it.
        /// </summary>
        public void Initialize()
        {
	         this.vszJour = null;
	         this.vDate = null;
	         this.vlTempsTrav = null;
	         this.vlTempsNonTrav = null;
	         this.vszLibelleModeleSemaine = null;
	         this.vlNoEnregPta = null;
	         this.vlNoEnregPtt = null;
            this.vlTempsTravOld = null;
	         this.vszCodeModeleSemaine = null;
        }
    }
}
