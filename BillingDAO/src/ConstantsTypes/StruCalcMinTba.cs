/*
 * Carries inputs (a nullable minute count, a date pair and a record number) next to a set of
 * calculated fields: two form dates and a label. Initialize changes no field.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruCalcMinTba
    {
        public double? vlfNbreMinutes;
        public DateTime? vDateDebutBua;
        public DateTime? vDateFinBua;
        public int? vlNoEnregBua_;
        // Champs calculés
        public DateTime? vDateDebFrm;
        public DateTime? vDateFinFrm;
        public string szLibelleFrequence;

        public void Initialize()
        {
        }

    }
}
