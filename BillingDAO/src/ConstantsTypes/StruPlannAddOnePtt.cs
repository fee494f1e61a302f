/*
 * Holds the entered label and code for adding one Ptt, plus vlNoEnregPttNew. Initialize sets all
 * three to null, so a missing new record number reads as null.
 */
namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Description résumée de StruPlannAddOnePtt.
    /// </summary>
    public class StruPlannAddOnePtt
    {
        #region Membres

        public int? vlNoEnregPttNew;
        public string szLibellePttSaisiFrm;
        public string szCodePtt;

        #endregion

        public void Initialize()
        {
	        this.szLibellePttSaisiFrm = null;
	        this.szCodePtt = null;
	        this.vlNoEnregPttNew = null;
        }
    }
}
