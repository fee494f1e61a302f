/*
 * Tracks one collaborator's calendar as an Old group and a New group of four fields each (record
 * number, code, label, Cao record), with the date and year values alongside. RazDatasCldOld and
 * RazDatasCldNew each set one group to null.
 */
namespace BillingDAO.ConstantsTypes
{
    using System;

    /// <summary>
    /// Description résumée de StruRecondCldOneColl.
    /// </summary>
    public class StruRecondCldOneColl
    {
        #region Membres

        public string vszCodeCollaboCld;
        public string szNomCodeCollCld;

        public int? vlNoEnregCalOld;
        public string vszCodeCalOld;
        public string vszLibelleCalOld;
        public int? vlNoEnregCaoOld;

        public int? vlNoEnregCalNew;
        public string vszCodeCalNew;
        public string vszLibelleCalNew;
        public int? vlNoEnregCaoNew;

        public DateTime? vDateDebutMonthOld;

        public DateTime? vDateDebutNew;
        public DateTime? vDateFinNew;
        public int? vlNewYear;
        public int? vlOldYear;

        public string szCodeAppliForErreur;
        public bool bWriteMessErr;

        #endregion

        public void RazDatasCldOld()
        {
	         this.vlNoEnregCalOld = null;
            this.vszCodeCalOld = null;
            this.vszLibelleCalOld = null;
            this.vlNoEnregCaoOld = null;
        }

        public void RazDatasCldNew()
        {
	         this.vlNoEnregCalNew = null;
            this.vszCodeCalNew = null;
            this.vszLibelleCalNew = null;
            this.vlNoEnregCaoNew = null;
        }

        /// <summary>
        /// Clears only the Old group and sets the application code. The New group is not reset
        /// here, so RazDatasCldNew has to be called separately to clear it.
        /// </summary>
        public void Initialize()
        {
	        this.RazDatasCldOld();
	        this.szCodeAppliForErreur = "AFF_RECOND_CLD";
        }
    }
}
