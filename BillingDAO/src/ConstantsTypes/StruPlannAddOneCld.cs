/*
 * Holds the inputs for adding one calendar (selected year, a Ptt record number, entered label and
 * code) and a slot for the new calendar record number. Initialize sets all five to null.
 */
namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Description résumée de StruPlannAddOneCld.
    /// </summary>
    public class StruPlannAddOneCld
    {
        #region Membres

        public int? vlYearSelectionFrm;
        public int? vlNoEnregPttFrm;
        public string szLibelleCalSaisiFrm;
        public string szCodeCal;
        public int? vlNoEnregCalNew;

        #endregion

        public void Initialize()
        {
            this.vlYearSelectionFrm = null;
	        this.vlNoEnregPttFrm = null;
	        this.szLibelleCalSaisiFrm = null;
	        this.szCodeCal = null;
	        this.vlNoEnregCalNew = null;
        }
    }
}
