using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table SiteGeoDossier
    /// </summary>
    public class TableSiteGeoDossier
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlSgcNoEnreg;
        /// <summary>
        /// No d'ordre de l'enregistrement dossier concerne.
        /// </summary>
        public System.Nullable<int> vlSgcNoEnregDos;
        /// <summary>
        /// Reference à l'enregistrement dossier concerne.
        /// </summary>
        public string vszSgcRefGuidDos;
        /// <summary>
        /// No d'ordre de l'enregistrement sites geographiques concerne.
        /// </summary>
        public System.Nullable<int> vlSgcNoEnregPrd;
        /// <summary>
        /// Reference à l'enregistrement sites geographiques concerne.
        /// </summary>
        public string vszSgcRefGuidPrd;
        /// <summary>
        /// Distance en Kilometre du Centre de Secours Principale pour les NAM.
        /// </summary>
        public System.Nullable<double> vlfSgcNombreKilometres;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszSgcGuid;
        /// <summary>
        /// Stays null until a value is assigned. Clone copies it unchanged.
        /// </summary>
        public System.Nullable<System.DateTime> vSgcTimeStamp; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy. The distance is a double? and stays null when unset, rather than becoming
        /// zero.
        /// </summary>
        public TableSiteGeoDossier Clone()
        {

            // The folder and site links are copied along with the key and guid, so reset the key
            // and guid before saving the copy as a new row.
            return (TableSiteGeoDossier)this.MemberwiseClone();
        }
        #endregion
    }
}
