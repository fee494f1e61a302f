using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table ModelesBudgetActivite
    /// </summary>
    public class TableModelesBudgetActivite
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlCmbNoEnreg;
        /// <summary>
        /// No d'ordre de l'enregistrement modele de mission concerne.
        /// </summary>
        public System.Nullable<int> vlCmbNoEnregMof;
        /// <summary>
        /// Reference à l'enregistrement modele de mission concerne.
        /// </summary>
        public string vszCmbRefGuidMof;
        /// <summary>
        /// No d'ordre de l'enregistrement produit.
        /// </summary>
        public System.Nullable<int> vlCmbNoEnregPrd;
        /// <summary>
        /// Reference à l'enregistrement produit.
        /// </summary>
        public string vszCmbRefGuidPrd;
        /// <summary>
        /// Reference à l'enregistrement collaborateur du client.
        /// </summary>
        public System.Nullable<int> vlCmbNoEnregCol;
        /// <summary>
        /// Reference à l'enregistrement collaborateur du client.
        /// </summary>
        public string vszCmbRefGuidCol;
        /// <summary>
        /// No d'ordre de l'enregistrement du budget temporel.
        /// </summary>
        public System.Nullable<int> vlCmbNoEnregMbu;
        /// <summary>
        /// Reference à l'enregistrement budget temporel.
        /// </summary>
        public string vszCmbRefGuidMbu;
        /// <summary>
        /// Nombre de minutes pour realiser la tache prevue.
        /// </summary>
        public System.Nullable<int> vlCmbNombreMinutes;
        /// <summary>
        /// A nullable integer. Zero and null are distinct values here.
        /// </summary>
        public System.Nullable<int> vlCmbQuantieme;
        /// <summary>
        /// Type de gestion de Budget de Mission 'A' ou 'M' ou ''
        /// </summary>
        public string vszCmbTypeGestionBudgetMission;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszCmbGuid;
        /// <summary>
        /// Stays null until a value is assigned. Clone copies it unchanged.
        /// </summary>
        public System.Nullable<System.DateTime> vCmbTimeStamp; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy. It has the same field layout as TableModelesActivitesPrevues, so keep the
        /// two in step when adding fields.
        /// </summary>
        public TableModelesBudgetActivite Clone()
        {

            // The key, guid and template link are copied as they are. Reset the key and guid
            // before inserting the copy as a new row.
            return (TableModelesBudgetActivite)this.MemberwiseClone();
        }
        #endregion
    }
}
