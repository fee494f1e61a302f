/*
 * Holds per-report display and run settings for a billing report. These cover which tabs and
 * option groups are visible, a few enable flags, launch and search switches, help-button and label
 * references, and a StruDatesForEtat for the period. Initialize first replaces the period
 * structure with a freshly initialized one. It then resets the container and help flags, most tab
 * flags and the run switches to fixed defaults. bRensTagWithTba and
 * bOptChoixDataProdPrixRevientEnable default to true, and everything else it touches becomes false
 * or null.
 */
using BillingDAO.Libraries;
using CalneLia.BillingCore.ConstantsTypes;
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruGestionEtatFactu
    {   
        /// <summary>
        /// StruDatesForEtat is declared in StruGestionEtatPriberel.cs and is also used there, but
        /// each class's Initialize creates its own separate instance.
        /// </summary>
        public StruDatesForEtat strDatesForEtat;
        /// <summary>
        /// Initialize does not touch the report code, name or category, so they keep their values
        /// across a reset.
        /// </summary>
        public string szCodeEtat;
        public string szNomEtat;
        public string szCodeCategorie;
        public bool bNoeudConteneur;
        public bool bButtonHelpVisible;
        public bool bOngletCriteresPrincipauxVisible;
        public bool bOngletDossiersVisible;
        public bool bOngletCollaborateursVisible;
        public bool bOngletMissionsVisible;
        /// <summary>
        /// Initialize never resets bOngletProductionIIVisible, bOngletValorPriberelVisible,
        /// bOngletAutreVisible or most of the bGrp fields. After the first reset, a value set for
        /// one report stays until code sets it again.
        /// </summary>
        public bool bOngletProductionIVisible;
        public bool bOngletProductionIIVisible;
        public bool bOngletFacturesIVisible;
        public bool bOngletFacturesIIVisible;
        public bool bOngletZonesLibresIVisible;
        public bool bOngletZonesLibresIIVisible;
        public bool bOngletProduitsVisible;
        public bool bOngletEvtActVisible;
        public bool bOngletOlgVisible;
        public bool bOngletContactsVisible;
        public bool bOngletValorPriberelVisible;
        public bool bOngletAutreVisible;
        public bool bGrpCategoriesProductionVisible;
        public bool bGrpStatutLigneProdEnCoursVisible;
        public bool bGrpLignesProductionRepriseANVisible;
        //
        public bool bGrpCategoriesLignesFacturesVisible;
        public bool bGrpDossierProprietaireVisible;
        public bool bGrpDossierCabinetVisible;
        public bool bGrpMontantVenteLigProdVisible;
        public bool bGrpEcartProdFactureVisible;
        public bool bGrpChoixDataProdEtatSortieVisible;
        public bool bGrpCalcPrixRevientPerfVisible;
        public bool bChkPrendreEnCompteMontantTVAPourFMVisible;
        //
        public bool bGrpDateDebFin01PrincipVisible;
        public bool bGrpDateDebFin02PrincipVisible;
        public bool bDbcCodeEntitePrincip02Visible;
        //
        public bool bChkEvtActTempsPassesVisible;
        public bool bChkEvtActBudgetsPlanningsVisible;
        //
        public bool bGrpEtatCompFactuComptaVisible;
        public bool bGrpEtatCPTAGrandLivreClientVisible;
        public bool bGrpEtatPerformancesCollaborateursVisible;
        public bool bGrpOtherDatasDossiersVisible;
        public bool bGrpEntiteCollaborateurVisible;
        //
        public bool bOptChoixDataProdPrixRevientEnable;
        //
        public bool bComparatifHonTpsFrm;
        public bool bLancerFrmPrincip01;
        public bool bSansLigneCommentaireFM;
        public bool bDossiersWithoutMissionsFrm;        
        public bool bDossiersWithoutCompteClientFrm;
        //
        public Nullable<int> viGrpDossierProductionProspectFrm;
        //
        public bool bLibelleReduitOnCodeExpComptSignNonRensFrm;
        public bool bLibelleReduitOnCodeCollabMissionNonRensFrm;
        //
        public string szNameGrpDateDebFin01Princip;
        /// <summary>
        /// Initialize creates neither the help button nor the label. Both stay null until a caller
        /// assigns them.
        /// </summary>
        public System.Windows.Forms.Button cmdAideEtat;
        public System.Windows.Forms.Label lblTexteExplicatifForDates;
        //
        public string szNameOptChoixDataProdNombreUnitesHeures;
        //
        public Nullable<int> viGrpEtatSortieFrm;
        public Nullable<int> viGrpImprimerDetailEtatPriberel;
        public Nullable<int> vlNoPeriodeTbaFrm;
        //
        public bool bImprimerDetailEtatPriberel;
        public bool bCalcValorisationFrm;
        public bool bRechInProductionFrm;
        public bool bRechInFacturesFrm;
        public bool bSupprTbaFrm;
        public bool bRemplirTbaFrm;
        public bool bRemplirTablesSqlEtatBudget;
        public bool bRensTagWithTba;

        #region +++++++++++++++++++++++++++++ PROCEDURES ET FONCTIONS ++++++++++++++++++++++++++++++++++++

        public void Initialize()
        {
            // A new StruDatesForEtat replaces any previous one, so the last report's period
            // settings are dropped. The trimester flag becomes false, the list mode becomes
            // DatesImposees and both nullable ints become null.
            strDatesForEtat = new StruDatesForEtat();
            strDatesForEtat.Initialize();

            bNoeudConteneur = false;
            bButtonHelpVisible = false;
            //
            bOngletCriteresPrincipauxVisible = false;
            bOngletDossiersVisible = false;
            bOngletCollaborateursVisible = false;
            bOngletMissionsVisible = false;            
            bOngletProductionIVisible = false;
            bOngletFacturesIVisible = false;           
            bOngletFacturesIIVisible = false;
            bOngletZonesLibresIVisible = false;
            bOngletZonesLibresIIVisible = false;
            bOngletProduitsVisible = false;
            bOngletEvtActVisible = false;
            bOngletOlgVisible = false;            
            bOngletContactsVisible = false;
            //
            bDbcCodeEntitePrincip02Visible = false;
            //
            bLancerFrmPrincip01 = false;
            bComparatifHonTpsFrm = false;
            //
            vlNoPeriodeTbaFrm = null;
            bImprimerDetailEtatPriberel = false;
            bCalcValorisationFrm = false;
            bRechInProductionFrm = false;
            bRechInFacturesFrm = false;
            bSupprTbaFrm = false;
            bRemplirTbaFrm = false;
            bRemplirTablesSqlEtatBudget = false;
            // bRensTagWithTba is the only run switch in this block that defaults to true. The
            // seven before it start false.
            bRensTagWithTba = true;
            //
            bOptChoixDataProdPrixRevientEnable = true;
            bGrpEntiteCollaborateurVisible = false;
        }
        #endregion
    }
}
