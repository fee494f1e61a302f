using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table ParametreGI
    /// </summary>
    public class TableParametreGI
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlJalterioNoEnreg;
        /// <summary>
        /// A parameter record holds one code with several typed value slots. Only the shown fields
        /// exist, and any of them may be null.
        /// </summary>
        public string vszJalterioCodeParametre;
        /// <summary>
        /// The typed slots are independent of each other. This class does not require exactly one
        /// of them to be filled.
        /// </summary>
        public string vszJalterioValeurChaine;
        public System.Nullable<double> vlfJalterioValeurReal;
        public System.Nullable<int> vlJalterioValeurInt;
        /// <summary>
        /// Both the Real and Numeric slots are double? here, so Numeric values pass through binary
        /// floating point.
        /// </summary>
        public System.Nullable<double> vlfJalterioValeurNumeric;
        public System.Nullable<int> viJalterioValeurSmallInt;
        public System.Nullable<System.DateTime> vJalterioValeurDateTime; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy. All fields are value types or strings.
        /// </summary>
        public TableParametreGI Clone()
        {

            // The copy keeps the same vlJalterioNoEnreg as the source.
            return (TableParametreGI)this.MemberwiseClone();
        }
        #endregion
    }
}
