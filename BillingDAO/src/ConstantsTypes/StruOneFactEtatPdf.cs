/*
 * Describes one invoice in a PDF run: file name, number, date, processed flag, group, millesime
 * and mission and dossier labels; Initialize resets nothing.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruOneFactEtatPdf
    {
        public string szFileName;
        public string szNoFacture;
        public DateTime? vDateFacture;
        public bool bFactureTraitee;
        public string vszCodeGroupeForPdf;
        public string vszCodeMillesime;
        public string vszLibelleMission;
        public string vszLibelleDossier;

        public void Initialize()
        {
   
        }

    }
}
