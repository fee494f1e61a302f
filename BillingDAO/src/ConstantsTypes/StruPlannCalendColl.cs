/*
 * Carries calendar settings for one collaborator: month bounds, a year-display flag, a Ptt date
 * range with its message, and the linked calendar and Cao records.
 */
namespace BillingDAO.ConstantsTypes
{
    using System;

    /// <summary>
    /// Description résumée de StruPlannCalendColl.
    /// </summary>
    public class StruPlannCalendColl
    {
        #region Membres

        public string vszCodeCollaboCld;
        public DateTime? vDateDebutMonthOfDbComboFrm;
        public DateTime? vDateDebutMonthFrm;
        public DateTime? vDateFinMonthFrm;
        public bool bAfficherCalendCollOnYearFrm;

        public DateTime? vDateDebutForPttFrm;
        public DateTime? vDateFinForPttFrm;
        public string szMessForPtt;
        public int? vlNoEnregCal;
        public string vszCodeCal;
        public string vszLibelleCal;
        public int? vlNoEnregCao;
        public int? vlPtdNombreMinutesTempsAdministratif;

        #endregion

        /// <summary>
        /// Clears only the five calendar and administrative-time fields; the collaborator code,
        /// month and Ptt dates, message and flag keep their current values.
        /// </summary>
        public void Initialize()
        {
             this.vlNoEnregCal = null;
             this.vszCodeCal = null;
             this.vszLibelleCal = null;
             this.vlNoEnregCao = null;
             this.vlPtdNombreMinutesTempsAdministratif = null;
        }
    }
}
