/*
 * Holds one period line as a new and an old version, each with a date range and a label, plus a
 * slice number and a current-period record number.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruOneLinePeriodeFOAC
    {
        public int? vlNoTranche;
        public DateTime? vDateDebutPeriodeTarifNew;
        public DateTime? vDateFinPeriodeTarifNew;
        public string szLibelleTypePeriodeFOACNew;
        public int? vlVpeNoEnregCurrentPeriode;
        public DateTime? vDateDebutPeriodeTarifOld;
        public DateTime? vDateFinPeriodeTarifOld;
        public string szLibelleTypePeriodeFOACOld;
        /// <summary>
        /// Nulls all eight fields, so a reused instance carries nothing over from the previous
        /// line.
        /// </summary>
        public void Initialize()
        {
            vlNoTranche = default;
            vDateDebutPeriodeTarifNew = default;
            vDateFinPeriodeTarifNew = default;
            szLibelleTypePeriodeFOACNew = default;
            vlVpeNoEnregCurrentPeriode = default;
            vDateDebutPeriodeTarifOld = default;
            vDateFinPeriodeTarifOld = default;
            szLibelleTypePeriodeFOACOld = default;
        }

    }
}
