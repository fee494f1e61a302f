/*
 * Has the same day-row shape as the Cld variant, but uses the vlNoEnregPtc and vlNoEnregCao record
 * numbers where that variant has vlNoEnregPta.
 */
namespace BillingDAO.ConstantsTypes
{
    using System;

    /// <summary>
    /// Description résumée de StruOneLinePlannCalendColl.
    /// </summary>
    public class StruOneLinePlannCalendColl
    {
        #region Membres

        public string vszJour;
        public DateTime? vDate;
        public int? vlTempsTrav, vlTempsNonTrav;
        public string vszLibelleModeleSemaine;
        public int? vlNoEnregPtc;
        public int? vlNoEnregPtt;
        public int? vlNoEnregCao;
        public int? vlTempsTravOld;
        public string vszCodeModeleSemaine;

        #endregion

        /// <summary>
        /// Resets all ten fields to null, so times and record numbers read as no value rather than
        /// zero until the row is filled in; vlTempsTravOld is cleared along with vlTempsTrav.
        /// </summary>
        public void Initialize()
        {
	         this.vszJour = null;
	         this.vDate = null;
	         this.vlTempsTrav = null;
	         this.vlTempsNonTrav = null;
	         this.vszLibelleModeleSemaine = null;
	         this.vlNoEnregPtc = null;
	         this.vlNoEnregPtt = null;
	         this.vlNoEnregCao = null;
            this.vlTempsTravOld = null;
	         this.vszCodeModeleSemaine = null;
        }
    }
}
