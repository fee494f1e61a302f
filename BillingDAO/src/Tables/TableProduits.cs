using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table Produits
    /// </summary>
    public class TableProduits
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlPrdNoEnreg;
        /// <summary>
        /// Code du produit.
        /// </summary>
        public string vszPrdCodeProduit;
        /// <summary>
        /// No d'ordre de l'enregistrement Code et montant du forfait concerne.
        /// </summary>
        public System.Nullable<int> vlPrdNoEnregCaf;
        /// <summary>
        /// Reference à l'enregistrement Code et montant du forfait concerne.
        /// </summary>
        public string vszPrdRefGuidCaf;
        /// <summary>
        /// Libelle du produit.
        /// </summary>
        public string vszPrdLibelleProduit;
        /// <summary>
        /// Valeur Vraie si le produit n'est pas facturable.
        /// </summary>
        public System.Nullable<int> viPrdNonFacturable;
        /// <summary>
        /// Taux de la Taxe de la Valeur Ajoutee du produit.
        /// </summary>
        public System.Nullable<double> vlfPrdTauxTva;
        /// <summary>
        /// The account and section codes are plain strings with no format check in this class.
        /// </summary>
        public string vszPrdCompte;
        public string vszPrdCodeSectionAnalytique;
        /// <summary>
        /// No d'ordre de l'enregistrement de la categorie du produit.
        /// </summary>
        public System.Nullable<int> vlPrdNoEnregFam;
        /// <summary>
        /// Couleur du produit.
        /// </summary>
        public System.Nullable<int> vlPrdCouleurProduit;
        /// <summary>
        /// Valeur Vraie si les ecritures du COMPTA_PRODUITS sont assujetties au controle TVA mais PAS à  à la fACTUSATION.
        /// </summary>
        public System.Nullable<int> viPrdFacturationSansTVA;
        /// <summary>
        /// The flags in this group are int?, so null differs from zero.
        /// </summary>
        public System.Nullable<int> viPrdVerrou;
        public System.Nullable<int> viPrdTypeExterne;
        public System.Nullable<int> viPrdLettreDeMission;
        public System.Nullable<int> viPrdArchiveInvisible;
        /// <summary>
        /// Valeur Vraie si l'enregistrement doit etre pris en compte dans l'Espace Expert Internet.
        /// </summary>
        public System.Nullable<int> viPrdActiviteEspaceExpert;
        /// <summary>
        /// Valeur Vraie si l'enregistrement doit etre pris en compte dans l'Espace Expert Internet.
        /// </summary>
        public System.Nullable<int> viPrdEvenementEspaceExpert;
        /// <summary>
        /// Invisible public Internet Espace Expert.
        /// </summary>
        public System.Nullable<int> viPrdVerrouilleEspaceExpert;
        /// <summary>
        /// Valeur Vraie si le produit est associe au motif d'absence Jour Ferie.
        /// </summary>
        public System.Nullable<int> viPrdMotifAbsenceJourFerie;
        /// <summary>
        /// Valeur Vraie si le produit est associe au motif d'absence Conge Paye.
        /// </summary>
        public System.Nullable<int> viPrdMotifAbsenceCongePaye;
        /// <summary>
        /// Valeur Vraie si le produit est associe au motif d'absence RTT (Reduction du Temps de Travail).
        /// </summary>
        public System.Nullable<int> viPrdMotifAbsenceRTT;
        /// <summary>
        /// Valeur Vraie si le produit est associe au motif d'absence (Autre Absence, temps partiel, Maladie, etc...).
        /// </summary>
        public System.Nullable<int> viPrdMotifAbsence;
        /// <summary>
        /// Valeur Vraie si le produit est associe au motif d'absence d'une demie journee (un apres-midi d'absence prevue ou une matinee d'absence prevue, un jour, etc...). Sinon, le produit est associe a une journee complete d'absence (un, deux, trois jours consecutifs d'absence, etc...).
        /// </summary>
        public System.Nullable<int> viPrdMotifAbsenceDemiJournee;
        /// <summary>
        /// Valeur Vraie si le produit est associe a une journee complete d'absence  autre que les RTT et conge paye.
        /// </summary>
        public System.Nullable<int> viPrdMotifAbsenceJournee;
        /// <summary>
        /// Valeur Vraie si l'absence associee au produit doit figurer dans la liste des indisponibilites.
        /// </summary>
        public System.Nullable<int> viPrdMotifAbsenceAfficherListe;
        /// <summary>
        /// A plain string. It may be null.
        /// </summary>
        public string vszPrdCodePayeCoala;
        /// <summary>
        /// Valeur vraie => le compte auxiliaire de FD doit être routé sur la bonne BU Ateliers ou sans BU pour FB
        /// </summary>
        public System.Nullable<int> viPrdFDAvecCompteAuxiliaire;
        /// <summary>
        /// Stays null until a value is assigned. Clone copies it unchanged.
        /// </summary>
        public System.Nullable<System.DateTime> vPrdTimeStamp;
        /// <summary>
        /// Reference à l'enregistrement de la categorie du produit.
        /// </summary>
        public string vszPrdRefGuidFam;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszPrdGuid;
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy of a product. All fields are value types or strings, so editing the copy
        /// leaves the source unchanged.
        /// </summary>
        public TableProduits Clone()
        {

            // The product code, key and guid are copied unchanged. A copy saved as a new product
            // needs new ones.
            return (TableProduits)this.MemberwiseClone();
        }
        #endregion
    }
}
