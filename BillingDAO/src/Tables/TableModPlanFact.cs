using System;

namespace BillingDAO.Tables
{
    /// <summary>
    /// Classe de gestion de la table ModPlanFact
    /// </summary>
    public class TableModPlanFact
    {
        #region Declarations

        /// <summary>
        /// No d'ordre dans la table (Cle primaire)
        /// </summary>
        public System.Nullable<int> vlMofNoEnreg;
        /// <summary>
        /// Code du Modele de mission pour plan de facturation.
        /// </summary>
        public string vszMofCodeModele;
        /// <summary>
        /// Mode de reglement pour le calcul des dates d'echeances des factures de la Mission.
        /// </summary>
        public string vszMofModeReglement;
        /// <summary>
        /// Delai de reglement pour le calcul des dates d'echeances des factures de la Mission.
        /// </summary>
        public System.Nullable<int> vlMofDelaiReglement;
        /// <summary>
        /// The settlement value is an int?, not a date, and is kept alongside the matching field in
        /// TableMissionAutre.
        /// </summary>
        public System.Nullable<int> vlMofDateReglement;
        /// <summary>
        /// Yes/no values are int?, so null, zero and non-zero are three distinct states.
        /// </summary>
        public System.Nullable<int> viMofDeCeMois;
        public System.Nullable<int> viMofEchJourDateFacture;
        /// <summary>
        /// Jour du mois auquel la Mission est facturee a la date du premier mois de facturation 
        /// </summary>
        public System.Nullable<int> vlMofJourFacturation;
        /// <summary>
        /// Null means not set, which differs from zero instalments.
        /// </summary>
        public System.Nullable<int> vlMofNombreEcheance;
        public string vszMofTypeEcheance;
        public System.Nullable<int> vlMofNbreJoursMoisSemEcheance;
        /// <summary>
        /// The invoice texts mirror the four fields of TableMissionLibelle and are plain strings
        /// that may be null.
        /// </summary>
        public string vszMofTitreFacture;
        public string vszMofLibelleFacture;
        public string vszMofCommentaireFacture;
        public string vszMofPiedFacture;
        /// <summary>
        /// Type de gestion de Budget de Mission 'A' ou 'M' ou ''
        /// </summary>
        public string vszMofTypeGestionBudgetMission;
        /// <summary>
        /// The budget length is a whole number of months in an int?. Null means not set.
        /// </summary>
        public System.Nullable<int> vlMofDureeBudgetMois;
        public System.Nullable<int> viMofBudgetPriseEnCompteCongesPayesAllMonth;
        public System.Nullable<int> viMofBudgetRecondDecalerOneYear;
        /// <summary>
        /// Whole minutes in an int?. For example, 8 hours is stored as 480.
        /// </summary>
        public System.Nullable<int> vlMofNombreMinutesTotalesBudgetRepartition;
        public System.Nullable<int> viMofRefFacActPrevMission;
        public System.Nullable<int> viMofRefFacActPrevLettreMission;
        public System.Nullable<int> viMofRefFacActPrevBudget;
        public System.Nullable<int> viMofRefFacActPrevDevisLM;
        /// <summary>
        /// The integer number and the string guid point to the same mode record. This class does
        /// not keep them in step.
        /// </summary>
        public System.Nullable<int> vlMofNoEnregPrdModeValorisation;
        public string vszMofRefGuidPrdModeValorisation;
        /// <summary>
        /// Stays null until a value is assigned. Clone copies it unchanged.
        /// </summary>
        public System.Nullable<System.DateTime> vMofTimeStamp;
        /// <summary>
        /// Clef unique pour gestion du BackOffice NoSQL
        /// </summary>
        public string vszMofGuid; 
        #endregion

        #region Fonctions

        /// <summary>
        /// Shallow copy of a billing template. All fields are value types or strings, so the copy
        /// is independent.
        /// </summary>
        public TableModPlanFact Clone()
        {

            // The template code, key and guid are copied as they are, so set new ones before
            // saving the copy as another template.
            return (TableModPlanFact)this.MemberwiseClone();
        }
        #endregion
    }
}
