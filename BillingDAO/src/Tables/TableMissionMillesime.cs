using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table MissionMillesime
    /// </summary>
    public class TableMissionMillesime
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlMimNoEnreg;
        /// <summary>
        /// Code du Millesime.
        /// </summary>
        public string vszMimCodeMillesime;
        /// <summary>
        /// Valeur Vraie si la Mission a un Millesime de specifie.
        /// </summary>
        public System.Nullable<int> viMimLettreDeMission;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszMimGuid;
        /// <summary>
        /// Stays null until a value is assigned. Clone copies it as is.
        /// </summary>
        public System.Nullable<System.DateTime> vMimTimeStamp; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy. All fields are value types or strings, so the copy is independent.
        /// </summary>
        public TableMissionMillesime Clone()
        {

            // The key and guid are copied unchanged, so a copy saved as a new row needs fresh
            // ones.
            return (TableMissionMillesime)this.MemberwiseClone();
        }
        #endregion
    }
}
