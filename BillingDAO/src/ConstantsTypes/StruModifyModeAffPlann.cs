/*
 * Holds planning display settings as flags and optional dates. Initialize changes nothing, so a
 * reused instance keeps its values, while a fresh one starts with false flags and null dates.
 */
namespace BillingDAO.ConstantsTypes
{
    using System;

    /// <summary>
    /// Description résumée de StruModifyModeAffPlann.
    /// </summary>
    public class StruModifyModeAffPlann
    {
        #region Membres

        public bool bAffichageGlobalPlanningNew;
        public DateTime? vDateFinPeriodeRes;
        public bool bModifOnMoisCourantRes;
        public DateTime? vDateMaxCvrDateFin;

        #endregion

        public void Initialize()
        {

        }
    }
}
