using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table ModelesActivitesPrevues
    /// </summary>
    public class TableModelesActivitesPrevues
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlMapNoEnreg;
        /// <summary>
        /// No d'ordre de l'enregistrement modele de mission concerne.
        /// </summary>
        public System.Nullable<int> vlMapNoEnregMof;
        /// <summary>
        /// Reference à l'enregistrement modele de mission concerne.
        /// </summary>
        public string vszMapRefGuidMof;
        /// <summary>
        /// No d'ordre de l'enregistrement produit.
        /// </summary>
        public System.Nullable<int> vlMapNoEnregPrd;
        /// <summary>
        /// Reference à l'enregistrement produit.
        /// </summary>
        public string vszMapRefGuidPrd;
        /// <summary>
        /// Reference à l'enregistrement collaborateur du client.
        /// </summary>
        public System.Nullable<int> vlMapNoEnregCol;
        /// <summary>
        /// Reference à l'enregistrement collaborateur du client.
        /// </summary>
        public string vszMapRefGuidCol;
        /// <summary>
        /// No d'ordre de l'enregistrement du budget temporel.
        /// </summary>
        public System.Nullable<int> vlMapNoEnregMbu;
        /// <summary>
        /// Reference à l'enregistrement budget temporel.
        /// </summary>
        public string vszMapRefGuidMbu;
        /// <summary>
        /// Nombre de minutes pour realiser la tache prevue.
        /// </summary>
        public System.Nullable<int> vlMapNombreMinutes;
        /// <summary>
        /// A nullable integer. Zero and null are distinct values here.
        /// </summary>
        public System.Nullable<int> vlMapQuantieme;
        /// <summary>
        /// Type de gestion de Budget de Mission 'A' ou 'M' ou ''
        /// </summary>
        public string vszMapTypeGestionBudgetMission;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszMapGuid;
        /// <summary>
        /// Stays null until a value is assigned. Clone copies it unchanged.
        /// </summary>
        public System.Nullable<System.DateTime> vMapTimeStamp; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy. The template link (Mof number and guid) is copied too, so change both when
        /// moving the copy to another template.
        /// </summary>
        public TableModelesActivitesPrevues Clone()
        {

            // All fields are value types or strings, so the copy shares no data with the source.
            // Reset the key and guid before inserting.
            return (TableModelesActivitesPrevues)this.MemberwiseClone();
        }
        #endregion
    }
}
