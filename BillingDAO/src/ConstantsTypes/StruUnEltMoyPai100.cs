/*
 * Holds one line's fields: a label, nullable credit and debit amounts, two account strings, a
 * piece number and a nullable date, plus several codes and references as strings. Initialize is
 * empty, so the nullable fields start null.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruUnEltMoyPai100
    {
        public string						vszLibelleLigne;
        public double?						vlfMontantCredit;
        public double?						vlfMontantDebit;
        
        public string						vszCompteAuxiliaire;
        public string						vszCompteGeneral;

        public string						vszNumeroPiece;
        public DateTime?					vDatePiece;

        public string						vszMonnaie;
        public string						vszCodeJournal;
        public string						vszNoEnregistrementMP100;
        
        public string						vszCodeLettrage;
       
        public string						vszReferencePiece;
       
        public string						vszReferenceTire;

        public void Initialize()
        {
        }
    }
}
