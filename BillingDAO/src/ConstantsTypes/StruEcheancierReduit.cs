/*
 * Holds an instalment schedule of up to twelve date and amount slots, together with bank details,
 * four summary lines, a twelve-month text and two flags, all as public fields that other code
 * reads and writes directly. Initialize always empties the twelve slots. Only when its argument is
 * true does it also reset the bank text, summary lines and flags. StruDatasCalcFacture.Initialize
 * builds a new instance and calls Initialize(false), so on that path the summary fields stay at
 * their defaults.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Instalment schedule with a fixed twelve slots, each held as a display string plus a nullable
    /// value.
    /// </summary>
    public class StruEcheancierReduit
    {
        /// <summary>
        /// The slots are separate numbered fields rather than an array, so code that walks the
        /// schedule must name each one. Adding a slot means adding its four fields and clearing
        /// them in Initialize.
        /// </summary>
        public string                   szImpEchDate1;
        /// <summary>
        /// A null date or amount marks an unused slot, while its string form is set to empty.
        /// </summary>
        public DateTime?                vImpEchDate1;
        /// <summary>
        /// The display string and the nullable amount below it are set independently. Nothing here
        /// keeps them in step, so a caller filling a slot has to write both.
        /// </summary>
        public string                   szImpEchMt1;
        public double?                  vlfImpEchMt1;
        public string                   szImpEchDate2;
        public DateTime?                vImpEchDate2;
        public string                   szImpEchMt2;
        public double?                  vlfImpEchMt2;
        public string                   szImpEchDate3;
        public DateTime?                vImpEchDate3;
        public string                   szImpEchMt3;
        public double?                  vlfImpEchMt3;
        public string                   szImpEchDate4;
        public DateTime?                vImpEchDate4;
        public string                   szImpEchMt4;
        public double?                  vlfImpEchMt4;
        public string                   szImpEchDate5;
        public DateTime?                vImpEchDate5;
        public string                   szImpEchMt5;
        public double?                  vlfImpEchMt5;
        public string                   szImpEchDate6;
        public DateTime?                vImpEchDate6;
        public string                   szImpEchMt6;
        public double?                  vlfImpEchMt6;
        public string                   szImpEchDate7;
        public DateTime?                vImpEchDate7;
        public string                   szImpEchMt7;
        public double?                  vlfImpEchMt7;
        public string                   szImpEchDate8;
        public DateTime?                vImpEchDate8;
        public string                   szImpEchMt8;
        public double?                  vlfImpEchMt8;
        public string                   szImpEchDate9;
        public DateTime?                vImpEchDate9;
        public string                   szImpEchMt9;
        public double?                  vlfImpEchMt9;
        public string                   szImpEchDate10;
        public DateTime?                vImpEchDate10;
        public string                   szImpEchMt10;
        public double?                  vlfImpEchMt10;
        public string                   szImpEchDate11;
        public DateTime?                vImpEchDate11;
        public string                   szImpEchMt11;
        public double?                  vlfImpEchMt11;
        public string                   szImpEchDate12;
        public DateTime?                vImpEchDate12;
        public string                   szImpEchMt12;
        public double?                  vlfImpEchMt12;
        
        /// <summary>
        /// These fields are cleared only by Initialize(true). On a fresh instance that has only had
        /// Initialize(false), the strings are still null, not empty.
        /// </summary>
        public string                   szInformationsBancairesEcheancier;
        public string                   szLigne01Echeancier;
        public string                   szLigne02Echeancier;
        public string                   szLigne03Echeancier;
        public string                   szLigne04Echeancier;
        /// <summary>
        /// Reset together with the bank and summary lines, and only when Initialize receives true.
        /// </summary>
        public string                   szEcheancier12Mois;
        /// <summary>
        /// Both flags start false on a new instance. Initialize(false) leaves whatever value they
        /// already hold.
        /// </summary>
        public bool                     bEcheancierReduit;
        public bool                     bExisteEcheancier;
       
        /// <summary>
        /// Clears all twelve slots every time; the argument decides whether the bank lines, summary
        /// text and flags are reset too.
        /// </summary>
        public void Initialize(bool bOnly12EltsArg)
        {
            // Strings are set to empty rather than null so they can be printed or joined without a
            // null check.
            szImpEchDate1 = "";
            szImpEchMt1 = "";
            // Setting the value to null, not a default date, is what lets readers tell an unused
            // slot from a filled one.
            vImpEchDate1 = null;
            vlfImpEchMt1 = null;

            szImpEchDate2 = "";
            szImpEchMt2 = "";
            vImpEchDate2 = null;
            vlfImpEchMt2 = null;

            szImpEchDate3 = "";
            szImpEchMt3 = "";
            vImpEchDate3 = null;
            vlfImpEchMt3 = null;

            szImpEchDate4 = "";
            szImpEchMt4 = "";
            vImpEchDate4 = null;
            vlfImpEchMt4 = null;
         
            szImpEchDate5 = "";
            szImpEchMt5 = "";
            vImpEchDate5 = null;
            vlfImpEchMt5 = null;

            szImpEchDate6 = "";
            szImpEchMt6 = "";
            vImpEchDate6 = null;
            vlfImpEchMt6 = null;

            szImpEchDate7 = "";
            szImpEchMt7 = "";
            vImpEchDate7 = null;
            vlfImpEchMt7 = null;

            szImpEchDate8 = "";
            szImpEchMt8 = "";
            vImpEchDate8 = null;
            vlfImpEchMt8 = null;

            szImpEchDate9 = "";
            szImpEchMt9 = "";
            vImpEchDate9 = null;
            vlfImpEchMt9 = null;

            szImpEchDate10 = "";
            szImpEchMt10 = "";
            vImpEchDate10 = null;
            vlfImpEchMt10 = null;

            szImpEchDate11 = "";
            szImpEchMt11 = "";
            vImpEchDate11 = null;
            vlfImpEchMt11 = null;

            // Slot twelve is the last one cleared. Any slot field left out of this sequence would
            // keep its value from the previous invoice.
            szImpEchDate12 = "";
            szImpEchMt12 = "";
            vImpEchDate12 = null;
            vlfImpEchMt12 = null;

            // When false, the bank information, summary lines and both flags keep their earlier
            // values, so a reused schedule can hold text left over from the last invoice.
            if (bOnly12EltsArg)
            {
                // With true, every summary string ends up empty rather than null, so printing code
                // can use them without a null check.
                szInformationsBancairesEcheancier = "";
                szLigne01Echeancier = "";
                szLigne02Echeancier = "";
                szLigne03Echeancier = "";
                szLigne04Echeancier = "";
                szEcheancier12Mois = "";
                // After Initialize(true) both flags are false until the caller sets them again.
                bEcheancierReduit = false;
                bExisteEcheancier = false;
            }
        }
    }
}
