using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table SectionsAnalytiques
    /// </summary>
    public class TableSectionsAnalytiques
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlSeaNoEnreg;
        /// <summary>
        /// No d'ordre de l'enregistrement dossier concerne.
        /// </summary>
        public System.Nullable<int> vlSeaNoEnregDos;
        /// <summary>
        /// Reference à l'enregistrement dossier concerne.
        /// </summary>
        public string vszSeaRefGuidDos;
        /// <summary>
        /// Code de la Section Analytique.
        /// </summary>
        public string vszSeaCodeSection;
        /// <summary>
        /// Libelle de la Section Analytique.
        /// </summary>
        public string vszSeaLibelleSection;
        /// <summary>
        /// Code de la section Analytique Mere.
        /// </summary>
        public string vszSeaCodeSectionMere;
        /// <summary>
        /// Stays null until a value is assigned. Clone copies it unchanged.
        /// </summary>
        public System.Nullable<System.DateTime> vSeaTimeStamp;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszSeaGuid; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy. The parent section is held only as a code string, so the copy points at
        /// the same parent.
        /// </summary>
        public TableSectionsAnalytiques Clone()
        {

            // The key and guid are copied unchanged, so reset them before inserting.
            return (TableSectionsAnalytiques)this.MemberwiseClone();
        }
        #endregion
    }
}
