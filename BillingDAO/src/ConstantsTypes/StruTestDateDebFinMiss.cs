/*
 * Groups four nullable dates with two MaskedTextBox references, so an instance keeps those form
 * controls reachable; Initialize is empty and changes nothing.
 */
namespace BillingDAO.ConstantsTypes
{
    using System;
    using System.Windows.Forms;

    public class StruTestDateDebFinMiss
    {
        public DateTime? vDateDebutForm;
        public DateTime? vDateFinForm;
        public DateTime? vDateDebutBdd;
        public DateTime? vDateFinBdd;
        public MaskedTextBox txtDateDebut;
        public MaskedTextBox txtDateFin;
        public void Initialize()
        {
        } // Initialize
    } // StruTestDateDebFinMiss
} // BillingDAO.ConstantsTypes
