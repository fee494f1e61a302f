using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table Periodicite
    /// </summary>
    public class TablePeriodicite
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlMbuNoEnreg;
        /// <summary>
        /// Code de la periodicite.
        /// </summary>
        public string vszMbuCodePeriodicite;
        /// <summary>
        /// Libelle de la periodicite.
        /// </summary>
        public string vszMbuLibellePeriodicite;
        /// <summary>
        /// Periodicitee ponctuelle (sans renseigner fin et debut)
        /// </summary>
        public System.Nullable<int> viMbuPeriodicitePonctuelle;
        /// <summary>
        /// Periodicitee hebdomadaire (renseigner lundi ou dimanche)
        /// </summary>
        public System.Nullable<int> viMbuPeriodiciteHebdomadaire;
        /// <summary>
        /// Periodicitee mensuelle (renseigner 1Er jour du mois)
        /// </summary>
        public System.Nullable<int> viMbuPeriodiciteMensuelle;
        /// <summary>
        /// Periodicitee trimestrielle
        /// </summary>
        public System.Nullable<int> viMbuPeriodiciteTrimestrielle;
        /// <summary>
        /// Periodicitee semestrielle
        /// </summary>
        public System.Nullable<int> viMbuPeriodiciteSemestrielle;
        /// <summary>
        /// Periodicitee annuelle
        /// </summary>
        public System.Nullable<int> viMbuPeriodiciteAnnuelle;
        /// <summary>
        /// Periodicitee definie automatiquement (trimestrielle, semestrielle ou annuelle dans le cas ou se sont les mois civiles)
        /// </summary>
        public System.Nullable<int> viMbuPeriodiciteDefinieAutomatiquement;
        /// <summary>
        /// Valeur Vraie => Periodicitee debutant au premier mois du trimestre civile (1er Trim=Janvier 2 eme Trim=Avril 3 eme Trim=Juillet et 4 eme Trim=Ocotobre),  Valeur Fausse => Periodicitee debutant au premier mois du trimestre bien que la mission est le premier mois du trimestre fiscal et non du trimestre civil selon les indications
        /// </summary>
        public System.Nullable<int> viMbuPeriodiciteTrimestreCivilDebut;
        /// <summary>
        /// Valeur Vraie => Periodicitee finissant au premier mois du trimestre civile (1er Trim=Janvier 2 eme Trim=Avril 3 eme Trim=Juillet et 4 eme Trim=Ocotobre),  Valeur Fausse => Periodicitee finissant au premier mois du trimestre bien que la mission est le premier mois du trimestre fiscal et non du trimestre civil selon les indications
        /// </summary>
        public System.Nullable<int> viMbuPeriodiciteTrimestreCivilFin;
        /// <summary>
        /// R pour Regulieres surveillee par les systemes Priremex, R pour Periodicites définies pour allocation des montants des reglement (RA) pour le programme RRR.exe
        /// </summary>
        public System.Nullable<int> viMbuPlanFacturation;
        /// <summary>
        /// R pour Regulieres surveillee par les systemes Priremex, R pour Periodicites définies pour allocation des montants des reglement (RA) pour le programme RRR.exe
        /// </summary>
        public System.Nullable<int> viMbuBudgetsTemps;
        /// <summary>
        /// A nullable flag. null, zero and non-zero are three distinct states.
        /// </summary>
        public System.Nullable<int> viMbuVerrouille;
        /// <summary>
        /// (Par Defaut=1) Duree du Budget en Mois (peu etre superieur a la periodicite en Mois)
        /// </summary>
        public System.Nullable<int> vlMbuDureePeriodiciteMois;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszMbuGuid; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy of a periodicity. Its kind flags are copied as they are, and this class
        /// does not stop more than one of them from being set at once.
        /// </summary>
        public TablePeriodicite Clone()
        {

            // All fields are value types or strings, so the copy is independent. Its key and guid
            // match the source.
            return (TablePeriodicite)this.MemberwiseClone();
        }
        #endregion
    }
}
