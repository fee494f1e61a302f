/*
 * Drives the letter-of-mission form after a node is picked in the mission tree and while payment
 * terms and the detailed activities grid are edited. On selection, it rebuilds the mission-budget
 * structure from the form and shows only the tabs for the node kind: entity, folder or mission.
 * For a mission, it first works out which controls may be edited. Each payment-term control
 * rebuilds a reconduction structure and hands it to Missions06 to recompute and redisplay the
 * payment zones. The shared flag gbTestZonesRgltFrm is held false while the form writes these
 * zones itself, so those handlers skip recomputation. The activities grid is built in code, and
 * its edit events and buttons rebuild the structures from the selected node and delegate to
 * LettMiss04 or LettMiss06.
 */
using BillingDAO.ConstantsTypes;
using System;
using System.Drawing;
using System.Windows.Forms;
using VB = Microsoft.VisualBasic;
using LanvaFen.Tools;
using BillingDAO.Libraries;
using ADODB;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelLettMiss01 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Computes the enable flags in strEnableCtrlLettMiss from the mission tables. When
        /// bSetPropertyEnableArg is true, it also pushes them onto the form controls; with false,
        /// only the structure is updated, as the reload button does before refreshing the grid.
        /// Steps run in order and later ones win. A transferred mission, or a user without modify
        /// rights, ends in SetCtrlEnableToFalse, which overrides every flag computed above.
        /// </summary>
        private void SetEnableAfterSelectionMission(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bSetPropertyEnableArg = false)
        {
            // A locked letter of mission disables the annex controls. The integer field is turned
            // into a boolean by bRenvBooleanWithInteger.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaVerrouLettreDeMission))
            {
                strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlAnnexeEnable = false;
            }
            else
            {
                strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlAnnexeEnable = true;
            }

            if (bSetPropertyEnableArg == true)
            {
                // The single annex flag also drives the legal-obligation controls and the activity
                // grids, so locking the letter freezes all three groups together.
                SetEnableCtrlAnnexesFrm(strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlAnnexeEnable);
                SetEnableCtrlOlgLettMissFrm(strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlAnnexeEnable);
                SetEnableCtrlGridsActPriberelFrm(strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlAnnexeEnable);
            }

            // With an unlocked letter whose budget is managed as "PRIBEREL_GLOBAL", the detailed
            // valuation button is disabled. This only happens when the controls are being applied.
            if (strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlAnnexeEnable == true && strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission == "PRIBEREL_GLOBAL")
            {
                if (bSetPropertyEnableArg == true)
                {
                    cmdCalcValorActDet.Enabled = false;
                }
            }

            // Missions that produce billing get editable dates only if LettMiss01 grants the right
            // to change billing elements or rules. Missions without billing always keep their
            // dates editable at this step.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisProductionFacturation))
            {
                if (ClassesDAO.LettMiss01.bDroitModifDatasEltFacOrReglesOnLettMiss(ref strMissionBudgetArg))
                {
                    strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlDatesMissEnable = true;
                }
                else
                {
                    strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlDatesMissEnable = false;
                }
            }
            else
            {
                strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlDatesMissEnable = true;
            }

            if (bSetPropertyEnableArg == true)
            {
                txtDateDebutMission.Enabled = strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlDatesMissEnable;
                txtDateFinMission.Enabled = strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlDatesMissEnable;
            }

            // The three signature-related flags start enabled and are then narrowed by the signed
            // and locked state below.
            strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlDatePropoEnable = true;
            strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlDateSignEnable = true;
            strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlChkLettMissSignParClientEnable = true;

            // The cases are checked in this order. If signed by the client and a proposal date
            // exists, the proposal date freezes. Otherwise, if locked and a proposal date exists,
            // it also freezes. If neither signed nor locked, signing is not yet possible. Example:
            // signed=0 and lock=0 give proposal enabled, signature date disabled and checkbox
            // disabled.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaLettreMissionSigneeParClient))
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGestionMissDossPriberelArg.strTablesMission.strMia.vMiaDatePropositionLettreMission))
                {
                    strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlDatePropoEnable = false;
                }
            }
            else if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaVerrouLettreDeMission))
            {
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGestionMissDossPriberelArg.strTablesMission.strMia.vMiaDatePropositionLettreMission))
                {
                    strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlDatePropoEnable = false;
                }
            }
            else
            {
                strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlDateSignEnable = false;
                strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlChkLettMissSignParClientEnable = false;
            }

            if (bSetPropertyEnableArg == true)
            {
                txtDatePropositionLettMiss.Enabled = strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlDatePropoEnable;
                txtDateSignatureLettMiss.Enabled = strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlDateSignEnable;
                chkLettreMissionSigneeParClient.Enabled = strMissionBudgetArg.strEnableCtrlLettMiss.bCtrlChkLettMissSignParClientEnable;
            }

            if (bSetPropertyEnableArg == true)
            {
                // The forecast billing activity grids are enabled here without condition, but
                // SetEnableAllCtrlFrm below can still switch them off.
                SetEnableCtrlGridsFactActPrevFrm(true);
            }

            // A transferred mission is checked before the modify right, so it is fully read-only
            // even for users who have that right.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisTransferee))
            {
                strMissionBudgetArg.strEnableCtrlLettMiss.SetCtrlEnableToFalse();

                if (bSetPropertyEnableArg == true)
                {
                    SetEnableAllCtrlFrm(false);
                }
            }
            else if (bDroitModifDatasLettMissFrm(ref strMissionBudgetArg))
            {
                // The user may modify the letter, so the remaining letter controls open up. The
                // attribute controls still follow the budget lock.
                if (bSetPropertyEnableArg == true)
                {
                    SetEnableOthersCtrlLettMissFrm(true);

                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaBudgetVerrouille))
                    {
                        SetEnableCtrlAttribPriberelFrm(false);
                    }
                    else
                    {
                        SetEnableCtrlAttribPriberelFrm(true);
                    }
                }

                if (bSetPropertyEnableArg == true)
                {
                    // Folder, billing, rules and billing-element controls depend on the separate
                    // billing-modification right. This check is repeated here because the earlier
                    // call only set the date flag.
                    if (ClassesDAO.LettMiss01.bDroitModifDatasEltFacOrReglesOnLettMiss(ref strMissionBudgetArg))
                    {
                        SetEnableCtrlDossierFrm(true);
                        SetEnableOthersCtrlFacturationFrm(true);
                        SetEnableCtrlGridsReglesFrm(true);
                        SetEnableCtrlGridsEltFacFrm(true);
                    }
                    else
                    {
                        SetEnableCtrlDossierFrm(false);
                        SetEnableOthersCtrlFacturationFrm(false);
                        SetEnableCtrlGridsReglesFrm(false);
                        SetEnableCtrlGridsEltFacFrm(false);
                    }
                }
            }
            else
            {
                // Without the right to modify the letter, every flag is cleared and, when
                // applying, every control on the form is disabled.
                strMissionBudgetArg.strEnableCtrlLettMiss.SetCtrlEnableToFalse();

                if (bSetPropertyEnableArg == true)
                {
                    SetEnableAllCtrlFrm(false);
                }
            }
        }

        /// <summary>
        /// Ignored while the tree is being loaded. Otherwise the whole right-hand side of the form
        /// is rebuilt for the newly selected node.
        /// </summary>
        private void trvMissions_AfterSelect(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (gbLoadTreeViewFrm == false)
            {
                BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
                BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel;
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

                // Payment-zone recalculation is muted while the selected node's data fills the
                // controls, so the payment handlers do not fire on values being loaded. It is
                // restored at the end of this method.
                gbTestZonesRgltFrm = false;

                // Init des structures
                strGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                // The mission-budget structure is filled from the form, and the reconduction
                // structure is initialized before being filled, as every payment handler below
                // also does.
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
                strRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);

                // Every tab is hidden first, so only the tabs shown below for this node kind
                // remain visible.
                HideAllOngletsAttributsFrm();
                HideAllOngletsGridFrm();

                // A node is treated as an entity, then as a folder, and anything else as a
                // mission.
                if (strGestionMissDossPriberel.bEstEntite == true)
                {
                    AfficherTabPageAttributsFrm(ref clsTabAttributsEntite);
                    LoadDatasForOneEntiteFrm(ref strMissionBudget, ref strGestionMissDossPriberel);
                }
                else if (strGestionMissDossPriberel.bEstDossier == true)
                {
                    AfficherTabPageAttributsFrm(ref clsTabAttributsDossier);
                    LoadDatasForOneDossierFrm(ref strMissionBudget, ref strGestionMissDossPriberel);
                }
                else
                {
                    // For a mission, enable flags are computed and applied before the tabs are
                    // shown and the data is loaded.
                    SetEnableAfterSelectionMission(ref strMissionBudget, ref strGestionMissDossPriberel, true);

                    AfficherTabPageAttributsFrm(ref clsTabAttributsDetailLettMiss);
                    AfficherTabPageAttributsFrm(ref clsTabAttributsSignLettMiss);
                    AfficherTabPageAttributsFrm(ref clsTabAttributsPrepaFactBudget);
                    AfficherTabPageAttributsFrm(ref clsTabAttributsObligLegales);

                    // The payment, schedule, labels, client-info, preparation-option and valuation
                    // tabs appear only for missions that produce billing.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberel.strTablesMission.strMis.viMisProductionFacturation))
                    {
                        AfficherTabPageAttributsFrm(ref clsTabAttributsReglement);
                        AfficherTabPageAttributsFrm(ref clsTabAttributsEcheancier);
                        AfficherTabPageAttributsFrm(ref clsTabAttributsLibelles);
                        AfficherTabPageAttributsFrm(ref clsTabAttributsInfoClientI);
                        AfficherTabPageAttributsFrm(ref clsTabAttributsInfoClientII);
                        AfficherTabPageAttributsFrm(ref clsTabAttributsOptionPrepa);
                        AfficherTabPageAttributsFrm(ref clsTabAttributsValorisation);
                    }

                    // The mission data is loaded last, after the enable state and the visible tabs
                    // are settled.
                    LoadDatasForOneMissionFrm(ref strMissionBudget, ref strGestionMissDossPriberel, true);
                }

                // Recalculation of payment zones is re-enabled only once the whole load above has
                // finished.
                gbTestZonesRgltFrm = true;
            }
        }

        /// <summary>
        /// Writes a day count into the payment-day box with gbTestZonesRgltFrm held false, so any
        /// handler reacting to that write skips recomputation. The flag is left true afterwards,
        /// whatever it was before.
        /// </summary>
        private void SetTxtJourDateReglementFrm(int lNbreJours)
        {
            gbTestZonesRgltFrm = false;
            // The integer is formatted by vszFixWithInteger and then passed through szNullVide
            // before being shown.
            txtJourDateReglement.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(lNbreJours));
            gbTestZonesRgltFrm = true;
        }

        /// <summary>
        /// Each payment handler follows the same sequence. It proceeds only if
        /// bTesterDatasMissionFrm passes, then builds a fresh reconduction structure, initializes
        /// it and fills it from the form. It recomputes only when recalculation is not muted.
        /// </summary>
        private void dbcDelaiReglement_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            if (bTesterDatasMissionFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

                strRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);

                if (gbTestZonesRgltFrm == true)
                {
                    // There are three steps: fill the date and delay part of the structure, apply
                    // the rule for this particular change, then write the results back to the
                    // zones. gbTestZonesRgltFrm is passed by reference, so the last routine can
                    // read and change it while it writes.
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDelaiReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires both for the option being cleared and for the one being selected.
        /// The Checked test lets only the newly selected option trigger recomputation. The
        /// non-short-circuit &amp; gives the same result here because both operands are plain
        /// booleans.
        /// </summary>
        private void optDateRgltDateDeFacture_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (bTesterDatasMissionFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

                strRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);

                if (optDateRgltDateDeFacture.Checked == true & gbTestZonesRgltFrm == true)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
                }
            }
        }

        /// <summary>
        /// The same date-rule recomputation as the other options, run when the "this month" option
        /// becomes selected.
        /// </summary>
        private void optDateRgltDeCeMois_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (bTesterDatasMissionFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

                strRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);

                if (optDateRgltDeCeMois.Checked & gbTestZonesRgltFrm == true)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
                }
            }
        }

        /// <summary>
        /// The day box is emptied whenever this option changes state, whether it is being selected
        /// or cleared and whether or not recalculation is muted. Recomputation still runs only on
        /// selection.
        /// </summary>
        private void optDateRgltFinDeMois_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (bTesterDatasMissionFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

                strRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
                txtJourDateReglement.Text = "";

                if (optDateRgltFinDeMois.Checked == true & gbTestZonesRgltFrm == true)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
                }
            }
        }

        /// <summary>
        /// Like the end-of-month option, it clears the day box on every state change and recomputes
        /// only when selected and recalculation is not muted.
        /// </summary>
        private void optDateRgltIndefini_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (bTesterDatasMissionFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

                strRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
                txtJourDateReglement.Text = "";

                if (optDateRgltIndefini.Checked == true & gbTestZonesRgltFrm == true)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
                }
            }
        }

        /// <summary>
        /// Recomputes with the date rule when the next-month option becomes selected; the day box
        /// is left as it is.
        /// </summary>
        private void optDateRgltMoisSuivant_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (bTesterDatasMissionFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

                strRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);

                if (optDateRgltMoisSuivant.Checked == true & gbTestZonesRgltFrm == true)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
                }
            }
        }

        /// <summary>
        /// Selecting this option forces the payment day to 10 through SetTxtJourDateReglementFrm,
        /// which mutes recalculation during the write, and then recomputes with the date rule.
        /// </summary>
        private void optDateRgltMoisSuivant10_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (bTesterDatasMissionFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

                strRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);

                if (optDateRgltMoisSuivant10.Checked == true && gbTestZonesRgltFrm == true)
                {
                    SetTxtJourDateReglementFrm(10);
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
                }
            }
        }

        /// <summary>
        /// The same as the option above, but forcing the payment day to 20.
        /// </summary>
        private void optDateRgltMoisSuivant20_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (bTesterDatasMissionFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

                strRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);

                if (optDateRgltMoisSuivant20.Checked == true && gbTestZonesRgltFrm == true)
                {
                    SetTxtJourDateReglementFrm(20);
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
                }
            }
        }

        /// <summary>
        /// Leaving the payment-day box recomputes with the date rule, so a day typed by hand is
        /// handled like a date-option change.
        /// </summary>
        private void txtJourDateReglement_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bTesterDatasMissionFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

                strRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);

                if (gbTestZonesRgltFrm == true)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
                }
            }
        }

        /// <summary>
        /// Leaving the invoicing-day box uses the invoicing-day rule rather than the date rule
        /// before the zones are rewritten.
        /// </summary>
        private void txtJourFacturation_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bTesterDatasMissionFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

                strRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);

                if (gbTestZonesRgltFrm == true)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifJourFacturation(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
                }
            }
        }

        /// <summary>
        /// Lets the shared helper check the fee amount as a positive monetary value with two
        /// decimals.
        /// </summary>
        private void txtPlanFactMontantHonoraires_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            ClassesDAO.Library.OnEventValidatingTextBoxMonetaireDeuxDecimales(ref txtPlanFactMontantHonoraires, BillingDAO.ConstantsTypes.EnumValidatingTxtMonetaire.MontantPositif);
        }

        /// <summary>
        /// A change of due type only refills the date and delay structure and rewrites the zones.
        /// No change-specific rule runs in between.
        /// </summary>
        private void dbcTypeEcheance_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            if (bTesterDatasMissionFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

                strRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);

                if (gbTestZonesRgltFrm == true)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
                }
            }
        }

        //  Procedures concernant la Grid : dtgViewForDossLettMissActDet01 et les zones de titre et de total ---------------------------------------

        private void AddDataGridPriberelDetailleFrm()
        {
            // Creates the detailed activities grid at run time. Adding it to the panel after the
            // form moves it there, because a control has only one parent. With Dock set to Fill,
            // the panel sizes it, so the location and size below are only initial values.
            dtgGridActivitesPriberel = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            this.Controls.Add(dtgGridActivitesPriberel);
            panelDataGridActDet.Controls.Add(dtgGridActivitesPriberel);

            dtgGridActivitesPriberel.Dock = DockStyle.Fill;
            dtgGridActivitesPriberel.Location = new Point(2, 2);
            dtgGridActivitesPriberel.Margin = new System.Windows.Forms.Padding(3);
            dtgGridActivitesPriberel.Size = new Size(700, 550);

            // Display, parsing and error handlers are attached for every user.
            dtgGridActivitesPriberel.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;

            dtgGridActivitesPriberel.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGridActivitesPriberel.CellLeave += dtgDataGridView_CellLeave;
            dtgGridActivitesPriberel.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGridActivitesPriberel.CellParsing += dtgDataGridView_CellParsing;
            dtgGridActivitesPriberel.DataError += dtgDataGridView_DataError;

            // Editing, validation, click dialogs and focus tracking are attached only for users
            // without read-only rights. A read-only user can view the grid but none of these
            // handlers ever runs.
            if (gStrDroitsCollPriberel.bDroitsLectureSeulePriberelFrm == false)
            {
                dtgGridActivitesPriberel.CellValueChanged += dtgViewForDossLettMissActDet01_CellValueChanged;
                dtgGridActivitesPriberel.CellValidated += dtgViewForDossLettMissActDet01_CellValidated;
                dtgGridActivitesPriberel.CellMouseClick += dtgViewForDossLettMissActDet01_CellMouseClick;
                dtgGridActivitesPriberel.CellMouseDoubleClick += dtgViewForDossLettMissActDet01_CellMouseDoubleClick;
                dtgGridActivitesPriberel.RowValidating += dtgViewForDossLettMissActDet01_RowValidating;
                dtgGridActivitesPriberel.Leave += dtgViewForDossLettMissActDet01_Leave;
                dtgGridActivitesPriberel.GotFocus += dtgViewForDossLettMissActDet01_GotFocus;
            }
        }

        /// <summary>
        /// Ignored while the grid is being loaded, and for the empty new-row placeholder. Otherwise
        /// the change goes to LettMiss04 with the row and column indexes.
        /// </summary>
        private void dtgViewForDossLettMissActDet01_CellValueChanged(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (gbLoadDataGridActDetFrm == false)
            {
                if (((DataGridView)sender).Rows[e.RowIndex].IsNewRow == true)
                {
                    return;
                }

                BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel;
                BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);

                strGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, false);
                ClassesDAO.LettMiss04.dtgViewForDossLettMissActDetCellValueChanged01(ref strMissionBudget, ref strGestionMissDossPriberel, e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Entering the grid turns row validation back on; see the RowValidating handler.
        /// </summary>
        private void dtgViewForDossLettMissActDet01_GotFocus(System.Object sender, System.EventArgs e)
        {
            gbLeaveDtgGridActDetFrm = false;
        }

        /// <summary>
        /// Marks that focus has left the grid, so RowValidating skips its line check and the user
        /// is not blocked from leaving.
        /// </summary>
        private void dtgViewForDossLettMissActDet01_Leave(System.Object sender, System.EventArgs e)
        {
            gbLeaveDtgGridActDetFrm = true;
        }

        /// <summary>
        /// gbRowValidatingDtgGridActDetFrm stays true during this handler so that CellValidated
        /// events raised meanwhile skip their per-cell processing. It is cleared on the way out
        /// whatever the outcome.
        /// </summary>
        private void dtgViewForDossLettMissActDet01_RowValidating(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            gbRowValidatingDtgGridActDetFrm = true;

            if (gbLeaveDtgGridActDetFrm == false)
            {
                if (gbLoadDataGridActDetFrm == false)
                {
                    BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel;
                    BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);

                    strGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                    TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);

                    // A line that fails the LettMiss04 check cancels the row change. The current
                    // cell is then moved to the column reported in lNoZoneInError, so the user
                    // lands on the faulty zone.
                    if (ClassesDAO.LettMiss04.bTesterOneLineForForDossLettMissActDet01(ref strMissionBudget, ref strGestionMissDossPriberel, args.RowIndex, true) == false)
                    {
                        args.Cancel = true;

                        DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridActivitesPriberel, args.RowIndex, strMissionBudget.lNoZoneInError, true);
                    }
                }
            }

            gbRowValidatingDtgGridActDetFrm = false;
        }

        /// <summary>
        /// Per-cell follow-up after validation, skipped during row validation and for the new-row
        /// placeholder.
        /// </summary>
        private void dtgViewForDossLettMissActDet01_CellValidated(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (gbRowValidatingDtgGridActDetFrm == false)
            {
                if (((DataGridView)sender).Rows[e.RowIndex].IsNewRow == true)
                {
                    return;
                }

                BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel;
                BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);

                strGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
                ClassesDAO.LettMiss04.dtgViewForDossLettMissActDetCellValidated01(ref strMissionBudget, ref strGestionMissDossPriberel, e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Opens the LettMiss04 choice windows for a cell, but only while the grid itself is not
        /// read-only.
        /// </summary>
        private void appelFenetresChoixForDossLettMissActDet01Frm(int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            if (!dtgGridActivitesPriberel.ReadOnly)
            {
                BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel;
                BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);

                strGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
                ClassesDAO.LettMiss04.AppelFenetresChoixForDossLettMissActDet01(ref strMissionBudget, ref strGestionMissDossPriberel, lRowIndexArg, iColumnIndexArg, e);
            }
        }

        /// <summary>
        /// A double-click with any mouse button opens the choice windows. Negative row indexes,
        /// such as the header, are ignored.
        /// </summary>
        private void dtgViewForDossLettMissActDet01_CellMouseDoubleClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForDossLettMissActDet01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        private void dtgViewForDossLettMissActDet01_CellMouseClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // A single click opens the choice windows only with the right button and only on a
            // data row.
            if (e.RowIndex >= 0 & e.Button == MouseButtons.Right)
            {
                appelFenetresChoixForDossLettMissActDet01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        /// <summary>
        /// Adds one activity line through LettMiss04. On success, the collaborator code it returns
        /// is kept in a form field for later additions.
        /// </summary>
        private void cmdAjoutOneLineActDet_Click(System.Object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel;
            BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);

            strGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);

            if (ClassesDAO.LettMiss04.bAddOneLineInDataGridPriberelWithStruOneLineLettMissActDet(ref strMissionBudget, ref strGestionMissDossPriberel))
            {
                gvszCodeCollaboVpdForAddActivitesPriberelFrm = strMissionBudget.vszCodeCollaboVpdForActivitesPriberelAdd;
            }
        }

        /// <summary>
        /// Removes the current activity line through LettMiss04, using structures rebuilt from the
        /// selected node.
        /// </summary>
        private void cmdDelOneLineActDet_Click(System.Object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel;
            BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);

            strGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
            ClassesDAO.LettMiss04.SuppressionLigModBudgGlobalWithStruOneLineLettMissActDet(ref strMissionBudget, ref strGestionMissDossPriberel);
        }

        private void cmdAjoutOneLineActDet_MouseHover(System.Object sender, System.EventArgs e)
        {
            // The hover tooltip text comes from the shared DataGridView01 helper.
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdDelOneLineActDet_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        /// <summary>
        /// A new balloon tooltip is created on each hover and attached to the hovered button.
        /// </summary>
        private void cmdRazActDet_MouseHover(System.Object sender, System.EventArgs e)
        {
            var toolTip1 = new ToolTip()
            {
                IsBalloon = true,
                ToolTipTitle = "Supprimer les activités de la lettre de mission",
                AutomaticDelay = 150
            };

            toolTip1.SetToolTip((Control)sender, "Supprimer toutes les activités de la lettre de mission");
        }

        /// <summary>
        /// Enable flags are recomputed without touching the controls (false) before the grid
        /// reload, so the reload sees the current rights.
        /// </summary>
        private void cmdReafficherListeActDet_Click(System.Object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel;
            BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);

            strGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
            SetEnableAfterSelectionMission(ref strMissionBudget, ref strGestionMissDossPriberel, false);

            LoadGridActivitesDetailleesFrm(ref strMissionBudget, ref strGestionMissDossPriberel);
        }

        private void cmdRazActDet_Click(System.Object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel;
            BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);

            strGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
            // Deletes every activity line of the "PRIBEREL_DETAILLE" kind, then reloads the grid
            // so it shows the empty result.
            ClassesDAO.LettMiss04.SuppressionAllLinesMissBudgWithStruOneLineLettMissActDet(ref strMissionBudget, ref strGestionMissDossPriberel, "PRIBEREL_DETAILLE");

            LoadGridActivitesDetailleesFrm(ref strMissionBudget, ref strGestionMissDossPriberel);
        }

        private void cmdCalcValorActDet_MouseHover(System.Object sender, System.EventArgs e)
        {
            var toolTip1 = new ToolTip()
            {
                IsBalloon = true,
                ToolTipTitle = "Valoriser les activités de la lettre de mission",
                AutomaticDelay = 150
            };

            toolTip1.SetToolTip((Control)sender, "Valoriser toutes les activités de la lettre de mission.");
        }

        /// <summary>
        /// Values all activities of the letter through LettMiss06, passing the argument object held
        /// inside the mission-budget structure, and then reloads the grid to show the new values.
        /// </summary>
        private void cmdCalcValorActDet_Click(System.Object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberel;
            BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget = new BillingDAO.ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberel = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
            TransfererDatasToStruRecondPriberelFrm(ref strRecondPriberel, false);
            ClassesDAO.LettMiss06.ValoriserActivitesLettreMission(ref strMissionBudget.strArg, ref strMissionBudget, ref strGestionMissDossPriberel, true, true, true);
            LoadGridActivitesDetailleesFrm(ref strMissionBudget, ref strGestionMissDossPriberel);
        }
    }
}
