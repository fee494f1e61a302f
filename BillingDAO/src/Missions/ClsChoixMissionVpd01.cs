using System;

namespace BillingDAO.Missions
{
    /// <summary>
    /// Classe utilisable pour le serveur et également pour la partie présentation.
    /// </summary>
    public class ClsChoixMissionVpd01
    {
        #region VARIABLES_DIVERSES
        // Pas de variables de résultat.

        // Variables de recherche format primaires unitaire.
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Int32? vlNoEnregEntChoixMissVpdFrm;
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Int32? vlNoEnregGrpChoixMissVpdFrm;
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Int32? vlNoEnregDosChoixMissVpdFrm;
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Int32? vlNoEnregMicChoixMissVpdFrm;
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Int32? vlNoEnregMisChoixMissVpdFrm;
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Int32? vlNoEnregMimChoixMissVpdFrm;

        // Variables de gestion.
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Boolean bGriserEntite;
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Boolean bGriserDossier;
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Boolean gbWithMissionNullVpdFrm;
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Boolean gbChoixMissionObligatoireVpdFrm;
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Int32? gviGrpStatutMissionVerrouBudgetVpdFrm;
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Int32? gviGrpStatutMissionClotureBudgetVpdFrm;
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Int32? gviGrpStatutMissionVerrouFacturationVpdFrm;
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Int32? gviGrpStatutMissionClotureFacturationVpdFrm;
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public Int32? gviGrpStatutMissionTransfertVpdFrm;
        #endregion

        #region CLASS_NEW
        /// <summary>
        /// Raz les variables vues par l'objet.
        /// </summary>
        public void RazElementsForResultat()
        {
            // Les variables en globale dans la classe (Current).
            clsChoixMissCurrentEntiteFrm.RazElementsForResultat();

            // Clearing the keys to null makes ClsChoixMission02 see "no dossier" through
            // lNullZero, which disables the lookups.
            vlNoEnregEntChoixMissVpdFrm = null;
            vlNoEnregGrpChoixMissVpdFrm = null;
            vlNoEnregDosChoixMissVpdFrm = null;
            vlNoEnregMicChoixMissVpdFrm = null;
            vlNoEnregMimChoixMissVpdFrm = null;
            vlNoEnregMisChoixMissVpdFrm = null;

            this.bGriserEntite = false;
            this.bGriserDossier = false;
            
            // By default no '<Aucune>' row is offered and choosing a mission is not mandatory.
            this.gbWithMissionNullVpdFrm = false;
            this.gbChoixMissionObligatoireVpdFrm = false;

            // Valeurs par défaut pour les variables d'interdiction.
            gviGrpStatutMissionVerrouBudgetVpdFrm = 3;
            gviGrpStatutMissionClotureBudgetVpdFrm = 3;
            gviGrpStatutMissionVerrouFacturationVpdFrm = 3;
            gviGrpStatutMissionClotureFacturationVpdFrm = 3;
            gviGrpStatutMissionTransfertVpdFrm = 3;
        }
        #endregion

        #region INSTANCIATION
        /// <summary>
        /// Déclaration des variables.
        /// </summary>
        public ClsChoixMissCurrentEntite clsChoixMissCurrentEntiteFrm = new ClsChoixMissCurrentEntite();
        #endregion
    }
}
