using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table Pays
    /// </summary>
    public class TablePays
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlPayNoEnreg;
        /// <summary>
        /// All country codes are held as strings, so a numeric code such as "004" keeps its leading
        /// zeros.
        /// </summary>
        public string vszPayLibellePaysUsuel;
        public string vszPayCodePaysISO_3166_1_Alpha_2;
        public string vszPayCodePaysISO_3166_1_Alpha_3;
        public string vszPayCodePaysISO_3166_1_Alpha_4;
        /// <summary>
        /// Libelle ISO_3166_1_NomPays : Nom du pays defini sur la norme ISO_3166_1
        /// </summary>
        public string vszPayLibelleISO_3166_1_NomPays;
        /// <summary>
        /// The numeric code is a string, not an int, so leading zeros survive. Compare it as text.
        /// </summary>
        public string vszPayNumeroPaysISO_3166_1_Numerique;
        public string vszPayNomPaysFormeLongue;
        /// <summary>
        /// These two flags are int?, so null differs from zero.
        /// </summary>
        public System.Nullable<int> viPayEstIndependant;
        public System.Nullable<int> viPayEstNomPaysRetire;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszPayGuid;
        /// <summary>
        /// Stays null until a value is assigned. Clone copies it unchanged.
        /// </summary>
        public System.Nullable<System.DateTime> vPayTimeStamp; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy. All fields are value types or strings.
        /// </summary>
        public TablePays Clone()
        {

            // The key and guid are copied unchanged, so reset them before inserting the copy.
            return (TablePays)this.MemberwiseClone();
        }
        #endregion
    }
}
