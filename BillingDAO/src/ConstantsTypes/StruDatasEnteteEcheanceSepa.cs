/*
 * Groups the reference, new SEPA type and due date of one SEPA due date; Initialize sets all three
 * back to null.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruDatasEnteteEcheanceSepa
    {
        public string vszReferenceEcheanceSepa;
        public string vszTypeSEPANew;
        public DateTime? vDateEcheance;

        public void Initialize()
        {
            vszReferenceEcheanceSepa = null;
            vszTypeSEPANew = null;
            vDateEcheance = null;
        }
    }
}
