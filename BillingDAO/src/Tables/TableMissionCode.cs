using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table MissionCode
    /// </summary>
    public class TableMissionCode
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlMicNoEnreg;
        /// <summary>
        /// Code de la Mission.
        /// </summary>
        public string vszMicCodeMission;
        /// <summary>
        /// Libelle de la Mission. On a 2 possiblites.
        /// </summary>
        public string vszMicLibelleMission;
        /// <summary>
        /// Valeur Vraie si la Mission est une Lettre de Mission.
        /// </summary>
        public System.Nullable<int> viMicLettreDeMission;
        /// <summary>
        /// This is an int? flag, so null is not the same as zero.
        /// </summary>
        public System.Nullable<int> viMicToutesPrestationsEligibles;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszMicGuid;
        /// <summary>
        /// Stays null until a value is assigned. Clone copies it as is.
        /// </summary>
        public System.Nullable<System.DateTime> vMicTimeStamp; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy. All fields are value types or strings, so the copy is independent of the
        /// source.
        /// </summary>
        public TableMissionCode Clone()
        {

            // The key and guid are copied too, so reset them before inserting the copy as a new
            // row.
            return (TableMissionCode)this.MemberwiseClone();
        }
        #endregion
    }
}
