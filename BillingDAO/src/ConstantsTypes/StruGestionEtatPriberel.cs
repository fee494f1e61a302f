/*
 * Defines StruDatesForEtat, the period settings that both report-state classes hold, and
 * StruGestionEtatPriberel, the display and search options of one Priberel report.
 * StruGestionEtatPriberel covers enable and value flags for the valuation controls and for five
 * Rupt options, tab visibility and data-source switches. Each Initialize resets its fields to
 * fixed defaults. StruGestionEtatPriberel.Initialize also replaces its StruDatesForEtat with a
 * new, initialized instance.
 */
using System;
using System.Windows.Forms;

namespace BillingDAO.ConstantsTypes
{
    public class StruDatesForEtat
    {
        //Mise à jour de la période à l'instant T
        public Nullable<int> viGrpMoisTrimestreAn;
        public Nullable<int> vlNoPeriodeCalcul;
        public bool bPeriodeTrimestre;
        public EnumDatesForEtatListe enumDatesForEtatListeFrm;
        /// <summary>
        /// Sets all four fields of the class, so unlike the other Initialize methods in this
        /// document it is a full reset.
        /// </summary>
        public void Initialize()
        {
            bPeriodeTrimestre = false;
            enumDatesForEtatListeFrm = EnumDatesForEtatListe.DatesImposees;
            viGrpMoisTrimestreAn = null;
            vlNoPeriodeCalcul = null;
        }
    }

    public class StruGestionEtatPriberel
    {
        /// <summary>
        /// Initialize replaces this with a new object rather than resetting the old one. Because
        /// StruDatesForEtat is a class, any other holder of the previous object keeps its old
        /// values.
        /// </summary>
        public StruDatesForEtat strDatesForEtat;
        //
        public string szCodeEtat;
        public bool bNoeudConteneur;
        public bool bDbcCollaboEnable;
        public bool bDbcRspEquipeEnable;
        public bool bButtonHelpVisible;
        public bool bDbcValorisationEnable;
        public string szModeValorisationVpd;
        public bool bChkValorisationEnable;
        public bool bChkValorisationValue;
        public bool bImpressionDetailEnable;
        public bool bImpressionDetailValue;
        /// <summary>
        /// Each of the five Rupt options has an Enable flag and a Value flag, and Initialize sets
        /// all ten to false.
        /// </summary>
        public bool bRuptMissionEnable;
        public bool bRuptActiviteEnable;
        public bool bRuptCollaboEnable;
        public bool bRuptExpertSignataireEnable;
        public bool bRuptRspDossierEnable;
        public bool bRuptMissionValue;
        public bool bRuptActiviteValue;
        public bool bRuptCollaboValue;
        public bool bRuptExpertSignataireValue;
        public bool bRuptRspDossierValue;
        public bool bOngletCatFactureVisible;
        public bool bOngletAttribut02Visible;
        public bool bOngletAfficherVisible;
        public bool bDataImprDetailExiste;
        public bool bRechInFactures;
        public bool bRechDatasInBag;
        public bool bWithoutMissionsBudgetGlobal;
        public bool bWithoutMissionsBudgetDetaille;
        public bool bWithoutMissionsBudgetSans;
        public bool bRechInProduction;
        public bool bEcartBudgReel;
        public bool bRechInBudgetsActivites;
        public bool bRuptureGrpFactAndMission;
        public bool bRensTagWithTba;
        public bool bCalcValorisationOnTba;
        public bool bCongesPayesRttSeuls;
        #region +++++++++++++++++++++++++++++ PROCEDURES ET FONCTIONS ++++++++++++++++++++++++++++++++++++
        public void Initialize()
        {
            strDatesForEtat = new StruDatesForEtat();
            strDatesForEtat.Initialize();
            //
            bNoeudConteneur = false;
            bButtonHelpVisible = false;
            //
            bDbcValorisationEnable = false;
            // Reset to the empty string rather than null, so callers can compare it or call string
            // methods on it without a null check.
            szModeValorisationVpd = "";
            bChkValorisationEnable = false;
            bChkValorisationValue = false;
            //
            bRuptMissionEnable = false;
            bRuptActiviteEnable = false;
            bRuptCollaboEnable = false;
            bRuptExpertSignataireEnable = false;
            bRuptRspDossierEnable = false;
            bRuptMissionValue = false;
            bRuptActiviteValue = false;
            bRuptCollaboValue = false;
            bRuptExpertSignataireValue = false;
            bRuptRspDossierValue = false;
            bImpressionDetailEnable = false;
            bImpressionDetailValue = false;
            bOngletCatFactureVisible = false;
            bOngletAfficherVisible = false;
            // Four flags default to true: bDataImprDetailExiste, bRechDatasInBag,
            // bRechInBudgetsActivites and bRensTagWithTba. Every other flag this method sets
            // becomes false.
            bDataImprDetailExiste = true;
            bRechInFactures = false;
            bRechDatasInBag = true;
            bWithoutMissionsBudgetGlobal = false;
            bWithoutMissionsBudgetDetaille = false;
            bWithoutMissionsBudgetSans = false;
            bRechInProduction = false;
            bEcartBudgReel = false;
            bRechInBudgetsActivites = true;
            bRuptureGrpFactAndMission = false;
            bRensTagWithTba = true;
            bCalcValorisationOnTba = false;
            bCongesPayesRttSeuls = false;

        }
        #endregion
    }
}
