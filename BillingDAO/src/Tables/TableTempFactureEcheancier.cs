/*
 * Holds one dated amount with links and payment markers, all nullable and unchecked. Clone returns
 * an independent memberwise copy.
 */
using System;

namespace BillingDAO.Tables
{
    public class TableTempFactureEcheancier
    {
        #region Variables membres
        public string vszTfeNoPoste;
        public string vszTfeCodeApplication;
        public int? vlTfeNoEnreg;
        public int? vlTfeIdentifiantFacture;
        public int? vlTfeNoEnregFac;
        public int? vlTfeNoEnregFae;
        public DateTime? vTfeDateEcheance;
        /// <summary>
        /// A double, so totalling many rows can drift slightly from the expected decimal sum.
        /// Nothing checks that it is positive or non-null.
        /// </summary>
        public double? vlfTfeMontantTTC;
        public DateTime? vTfeDateReglement;
        public int? viTfeEcheanceNonPrelevee;
        public string vszTfeCommentairePrlvt;
        public double? vlfTfeImputationAvoirPrlvt;
        public string vszTfeRefGuidFac;
        public string vszTfeRefGuidFae;
        #endregion

        public TableTempFactureEcheancier Clone()
        {
            return (TableTempFactureEcheancier)this.MemberwiseClone();
        }
    }
}
