using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table Regles
    /// </summary>
    public class TableRegles
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlRegNoEnreg;
        /// <summary>
        /// No d'ordre de l'enregistrement mission concerne.
        /// </summary>
        public System.Nullable<int> vlRegNoEnregMis;
        /// <summary>
        /// Reference à l'enregistrement mission concerne.
        /// </summary>
        public string vszRegRefGuidMis;
        /// <summary>
        /// Numero de regroupement dans le cas de regroupements de journaux lors des editions en masse.
        /// </summary>
        public System.Nullable<int> vlRegRegroupement;
        /// <summary>
        /// Numero d'ordre de l'intervention du Regle par rapport a d'autres Regles intervenant sur le meme rang.
        /// </summary>
        public System.Nullable<int> vlRegNumeroOrdre;
        /// <summary>
        /// Rang d'application du Regle
        /// </summary>
        public System.Nullable<int> vlRegRang;
        /// <summary>
        /// Mois de debut de l'echeance
        /// </summary>
        public System.Nullable<System.DateTime> vRegMois;
        /// <summary>
        /// No d'ordre de l'enregistrement comprenant le champ forfait concerne.
        /// </summary>
        public System.Nullable<int> vlRegNoEnregCaf;
        /// <summary>
        /// Reference à l'enregistrement comprenant le champ forfait concerne.
        /// </summary>
        public string vszRegRefGuidCaf;
        /// <summary>
        /// Code statistique du Regle a appliquer pour la comptabilite.
        /// </summary>
        public string vszRegCodeStatistique;
        /// <summary>
        /// Libelle du Regle pour la comptabilite.
        /// </summary>
        public string vszRegLibelle;
        /// <summary>
        /// Pourcentage de l'intervention du Regle.
        /// </summary>
        public System.Nullable<double> vlfRegPourcentage;
        /// <summary>
        /// Montant de l'intervention du Regle.
        /// </summary>
        public System.Nullable<double> vlfRegMontant;
        /// <summary>
        /// Numero de compte de la comptabilite du Regle.
        /// </summary>
        public string vszRegCompte;
        /// <summary>
        /// Code de la section analytique de la comptabilite du Regle.
        /// </summary>
        public string vszRegCodeSectionAnalytique;
        /// <summary>
        /// Valeur Vraie si le Regle ne doit pas etre reconduit pour le prochain processus.
        /// </summary>
        public System.Nullable<int> viRegRegleNonReconductible;
        /// <summary>
        /// Code du commentaire associe au Regle pour la comptabilite.
        /// </summary>
        public string vszRegCodeCommentaire;
        /// <summary>
        /// Determine le moment de la derniere modification de l'enregistrement, tout type de modification confondu.
        /// </summary>
        public System.Nullable<System.DateTime> vRegTimeStamp;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszRegGuid; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy of a rule, keeping its mission link, rank, order and month. To reuse the
        /// copy under another mission, change both the number and the guid of the mission link.
        /// </summary>
        public TableRegles Clone()
        {

            // Percentage and amount are double? and may each be null. The copy keeps exactly what
            // the source held.
            return (TableRegles)this.MemberwiseClone();
        }
        #endregion
    }
}
