using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table Missions
    /// </summary>
    public class TableMissions
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlMisNoEnreg;
        /// <summary>
        /// No d'ordre de l'enregistrement groupe concerne.
        /// </summary>
        public System.Nullable<int> vlMisNoEnregGrp;
        /// <summary>
        /// Reference à l'enregistrement groupe concerne.
        /// </summary>
        public string vszMisRefGuidGrp;
        /// <summary>
        /// No d'ordre de l'enregistrement code mission concerne.
        /// </summary>
        public System.Nullable<int> vlMisNoEnregMic;
        /// <summary>
        /// Reference à l'enregistrement code mission concerne.
        /// </summary>
        public string vszMisRefGuidMic;
        /// <summary>
        /// No d'ordre de l'enregistrement millesime concerne.
        /// </summary>
        public System.Nullable<int> vlMisNoEnregMim;
        /// <summary>
        /// Reference à l'enregistrement millesime concerne.
        /// </summary>
        public string vszMisRefGuidMim;
        /// <summary>
        /// No d'ordre de l'enregistrement dossier concerne.
        /// </summary>
        public System.Nullable<int> vlMisNoEnregDos;
        /// <summary>
        /// Reference à l'enregistrement dossier concerne.
        /// </summary>
        public string vszMisRefGuidDos;
        /// <summary>
        /// Date de debut de la mission. Si non renseignee, la mission est valable a l'infini dans le passe. 
        /// </summary>
        public System.Nullable<System.DateTime> vMisDateDebut;
        /// <summary>
        /// Date de fin de la mission. Si non renseignee, la mission est valable a l'infini dans le futur.
        /// </summary>
        public System.Nullable<System.DateTime> vMisDateFin;
        /// <summary>
        /// Valeur Vraie si la mission est verrouillee.
        /// </summary>
        public System.Nullable<int> viMisVerrouillee;
        /// <summary>
        /// Valeur Vraie si la mission est cloturee.
        /// </summary>
        public System.Nullable<int> viMisCloture;
        /// <summary>
        /// Valeur Vraie si la mission est transferee.
        /// </summary>
        public System.Nullable<int> viMisTransferee;
        /// <summary>
        /// Val Vraie => la mission sera visible dans tous les sites qui souhaitent lire les missions indefinies. 
        /// </summary>
        public System.Nullable<int> viMisVisibleIndefini;
        /// <summary>
        /// Valeur Vraie si la Mission a ete cree pour ce mois/annee qui est l mois/annee de production.
        /// </summary>
        public System.Nullable<int> viMisProductionFacturation;
        /// <summary>
        /// Valeur Vraie si cette Mission utilise le budget utilisateur.
        /// </summary>
        public System.Nullable<int> viMisAvecBU;
        /// <summary>
        /// Valeur Vraie si cette Mission utilise le budget utilisateur.
        /// </summary>
        public System.Nullable<int> viMisAvecLI;
        /// <summary>
        /// Nom du site de la mission
        /// </summary>
        public string vszMisNomSite;
        /// <summary>
        /// Nom du Responsable de Mission
        /// </summary>
        public string vszMisResponsableMission;
        /// <summary>
        /// Nom de l'Expert de Mission
        /// </summary>
        public string vszMisExpertMission;
        /// <summary>
        /// Nom du Collaborateur de Mission
        /// </summary>
        public string vszMisCollaborateurMission;
        /// <summary>
        /// Nom du Collaborateur 2 de Mission
        /// </summary>
        public string vszMisCollaborateur2Mission;
        /// <summary>
        /// Type de gestion de Budget de Mission 'A' ou 'M' ou ''
        /// </summary>
        public string vszMisTypeGestionBudgetMission;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszMisGuid;
        /// <summary>
        /// Stays null until a value is assigned. Clone copies it unchanged.
        /// </summary>
        public System.Nullable<System.DateTime> vMisTimeStamp; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy, with dates, flags and names carried over as they are. Reset the key, guid
        /// and any lock or close flags before saving the copy as a separate mission.
        /// </summary>
        public TableMissions Clone()
        {

            // All fields are value types or strings, so no data is shared between source and copy.
            return (TableMissions)this.MemberwiseClone();
        }
        #endregion
    }
}
