using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table ModelesRegles
    /// </summary>
    public class TableModelesRegles
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlModNoEnreg;
        /// <summary>
        /// No d'ordre de l'enregistrement modele de mission concerne.
        /// </summary>
        public System.Nullable<int> vlModNoEnregMof;
        /// <summary>
        /// Reference à l'enregistrement modele de mission concerne.
        /// </summary>
        public string vszModRefGuidMof;
        /// <summary>
        /// Numero du mois de production.
        /// </summary>
        public System.Nullable<int> vlModNumeroMois;
        /// <summary>
        /// No d'ordre de l'enregistrement comprenant le champ forfait concerne.
        /// </summary>
        public System.Nullable<int> vlModNoEnregCaf;
        /// <summary>
        /// Reference à l'enregistrement comprenant le champ forfait concerne.
        /// </summary>
        public string vszModRefGuidCaf;
        /// <summary>
        /// Libelle du Regle.
        /// </summary>
        public string vszModLibelle;
        /// <summary>
        /// Pourcentage du forfait du modele de mission correspondant au regle.
        /// </summary>
        public System.Nullable<double> vlfModPourcentage;
        /// <summary>
        /// Montant en devise du Regle.
        /// </summary>
        public System.Nullable<double> vlfModMontant;
        /// <summary>
        /// Numero de regroupement (si present sur ce champ de cette table des modeles de missions et Regles) dans le cas de regroupements de journaux.
        /// </summary>
        public System.Nullable<int> vlModRegroupement;
        /// <summary>
        /// Rang d'application du Regle.
        /// </summary>
        public System.Nullable<int> vlModRang;
        /// <summary>
        /// Numero d'ordre de l'intervention du Regle par rapport a d'autres Regles intervenant sur le meme rang.
        /// </summary>
        public System.Nullable<int> vlModNumeroOrdre;
        /// <summary>
        /// Code statistique a appliquer pour la comptabilite du Regle.
        /// </summary>
        public string vszModCodeStatistique;
        /// <summary>
        /// Numero de compte de la comptabilite du Regle.
        /// </summary>
        public string vszModCompte;
        /// <summary>
        /// Code de la section analytique de la comptabilite du Regle.
        /// </summary>
        public string vszModCodeSectionAnalytique;
        /// <summary>
        /// Code Commentaire, si le Regle est utilise dans un plan d'OD.
        /// </summary>
        public string vszModCodeCommentaire;
        /// <summary>
        /// Determine le moment de la derniere modification de l'enregistrement, tout type de modification confondu.
        /// </summary>
        public System.Nullable<System.DateTime> vModTimeStamp;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszModGuid; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy of a template rule. Percentage and amount are double? and may each be null,
        /// and the copy keeps whichever of them is set.
        /// </summary>
        public TableModelesRegles Clone()
        {

            // Rang and NumeroOrdre are copied unchanged. A copy added to the same template
            // therefore takes the same rank and order as its source unless they are changed.
            return (TableModelesRegles)this.MemberwiseClone();
        }
        #endregion
    }
}
