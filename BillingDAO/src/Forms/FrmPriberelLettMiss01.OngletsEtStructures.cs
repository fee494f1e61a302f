/*
 * Turns the state of the mission-letter form (tree selection, month combo, date boxes, check boxes
 * and form-level g* fields) into the parameter structures that the LettMiss06, VerrouFactures01
 * and related helpers work on. It also shows or hides its tab pages and builds the right-click
 * menu of the missions tree. TransfererDatasToStruMissionBudgetFrm builds the base snapshot, and
 * the two other Transferer/Affecter methods call it with the SQL lookup on before copying from it.
 * The node of the missions tree carries its data in its Tag. A right click stores the clicked node
 * in trvMissions.Tag, and contextMenuEntiteFrm_Click compares it with the selected node before
 * acting. Tab pages are shown by adding them back to their TabControl and hidden by removing them,
 * with each ClsTabControl.bSupprime flag recording which of the two states the page is in.
 */
using BillingDAO.Libraries;
using Newtonsoft.Json;
using LanvaFen.Tools;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using vb = Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelLettMiss01 : Form
    {
        /// <summary>
        /// Fills the caller's recond-mission structure in place. It takes the argument block and
        /// the end-of-month date from a fresh budget snapshot, and the entity, dossier and group
        /// codes from the selected tree node. For the payment-terms part it passes the live combo
        /// boxes, text boxes and option buttons themselves rather than their values, so the
        /// receiver reads and changes the form's own controls.
        /// </summary>
        private void AffecterDatasToStruRecondMissionAfterInitializeFrm(
            ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg
        )
        {
            // Constructed only so that the variable is definitely assigned for the ref call below,
            // which replaces it with a new instance.
            BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget =
                new BillingDAO.ConstantsTypes.StruMissionBudget(
                    ArgumentsDAO,
                    ClassesDAO
                );
            // When no tree node is selected this is a default-constructed structure, so the codes
            // copied below then come from its default tables and not from a real entity or
            // dossier.
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strNodeMissionSelected =
                this.strRenvStruMissionBudgetNodeSelected();

            // Passing true makes the snapshot also load the dossier record from SQL Server. The
            // connection is opened and closed inside the call.
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);

            strRecondMissionArg.strArg = strMissionBudget.strArg;
            // The entity and the dossier are both read through vszDosCodeDossier, from
            // strDosEntite and strDosDossier respectively, so the entity code is the dossier code
            // held in the entity's dossier record.
            strRecondMissionArg.szCodeEntiteFrm =
                strNodeMissionSelected.strTablesMission.strDosEntite.vszDosCodeDossier;
            strRecondMissionArg.szCodeDossierFrm =
                strNodeMissionSelected.strTablesMission.strDosDossier.vszDosCodeDossier;
            strRecondMissionArg.szCodeGroupeFrm =
                strNodeMissionSelected.strTablesMission.strGrp.vszGrpCodeGroupe;
            // A null model code together with a false choice flag sets up the recond run with no
            // mission model to pick.
            strRecondMissionArg.strModifyMission.szCodeModeleFrm = null;
            strRecondMissionArg.strModifyMission.bAvecChoixModeleMissionFrm = false;
            // The default sale, third-party and FD-auxiliary accounts and their analytic sections
            // are copied as they stand from the form fields. Whatever the form last loaded into
            // them is what the recond run uses.
            strRecondMissionArg.strModifyMission.clsDatasExeCpt01 = this.gClsDatasExeCpt01;
            strRecondMissionArg.strModifyMission.szCompteVenteParDefautCompte =
                this.gszCompteVenteParDefautCompte;
            strRecondMissionArg.strModifyMission.szCompteVenteParDefautSectAna =
                this.gszCompteVenteParDefautSectAna;
            strRecondMissionArg.strModifyMission.szCompteTiersParDefautCompte =
                this.gszCompteTiersParDefautCompte;
            strRecondMissionArg.strModifyMission.szCompteTiersParDefautSectAna =
                this.gszCompteTiersParDefautSectAna;
            strRecondMissionArg.strModifyMission.szCompteAuxFDParDefautCompte =
                this.gszCompteAuxFDParDefautCompte;
            strRecondMissionArg.strModifyMission.szCompteAuxFDParDefautSectAna =
                this.gszCompteAuxFDParDefautSectAna;
            strRecondMissionArg.strModifyMission.bColumnCodeSectAnaVisible =
                this.gbColumnCodeSectAnaVisibleFrm;

            // Marks the payment-term data as coming from a mission, and bounds the period with the
            // last day of the month selected in the planning combo.
            strRecondMissionArg.strDateDelaiRglt.bDatasFromMission = true;
            strRecondMissionArg.strDateDelaiRglt.vDatePeriodeFin =
                strMissionBudget.vDateFinMonthOfDbComboFrm;
            // Control references, not copies, are handed over here. If the receiver assigns values
            // to them, the change appears on this form.
            strRecondMissionArg.strDateDelaiRglt.dbcInformationsBancairesMission =
                this.dbcInformationsBancairesMission;
            strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement = this.dbcDelaiReglement;
            strRecondMissionArg.strDateDelaiRglt.dbcModeReglement = this.dbcModeReglement;
            strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance = this.dbcTypeEcheance;
            strRecondMissionArg.strDateDelaiRglt.txtJourDateReglement =
                this.txtJourDateReglement;
            strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle =
                this.txtSemainesJoursIntervalle;
            strRecondMissionArg.strDateDelaiRglt.txtNombreEcheances = this.txtNombreEcheances;
            strRecondMissionArg.strDateDelaiRglt.txtJourFacturation = this.txtJourFacturation;
            // Both invoice date boxes are explicitly null, so any code reading strDateDelaiRglt
            // must accept a missing txtFacDateFacture and txtFacDateEcheance.
            strRecondMissionArg.strDateDelaiRglt.txtFacDateFacture = null;
            strRecondMissionArg.strDateDelaiRglt.txtFacDateEcheance = null;
            strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant20 =
                this.optDateRgltMoisSuivant20;
            strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant10 =
                this.optDateRgltMoisSuivant10;
            strRecondMissionArg.strDateDelaiRglt.optDateRgltIndefini =
                this.optDateRgltIndefini;
            strRecondMissionArg.strDateDelaiRglt.optDateRgltDateDeFacture =
                this.optDateRgltDateDeFacture;
            strRecondMissionArg.strDateDelaiRglt.optDateRgltDeCeMois =
                this.optDateRgltDeCeMois;
            strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant =
                this.optDateRgltMoisSuivant;
            strRecondMissionArg.strDateDelaiRglt.optDateRgltFinDeMois =
                this.optDateRgltFinDeMois;
        }

        /// <summary>
        /// Replaces the caller's StruRecondPriberel with a new, initialised one that is filled from
        /// a fresh budget snapshot, the selected node and two check boxes. With bForLoadTreeviewArg
        /// true, the previous-mission record numbers are not set and keep the values Initialize
        /// gave them.
        /// </summary>
        private void TransfererDatasToStruRecondPriberelFrm(
            ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg,
            bool bForLoadTreeviewArg = false
        )
        {
            BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget =
                new BillingDAO.ConstantsTypes.StruMissionBudget(
                    ArgumentsDAO,
                    ClassesDAO
                );
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strNodeMissionSelected =
                this.strRenvStruMissionBudgetNodeSelected();

            // The SQL lookup is needed here because szCodeDossierForBudgetsTempsMissionsDossier
            // below reads strTablesMission.strDosDossier, which is only filled when the snapshot
            // is built with true.
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);

            // Whatever instance the caller passed is discarded, and Initialize runs before any
            // field is set, so every field not assigned below keeps its initialised value.
            strRecondPriberelArg =
                new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelArg.Initialize();

            strRecondPriberelArg.strArg = strMissionBudget.strArg;
            // strArg has to be assigned before this call because the call is given strArg as its
            // argument.
            strRecondPriberelArg.RensStruFiltrePrcp01(strRecondPriberelArg.strArg);
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();
            // Tree loading has no current mission, so only the non-tree path records the selected
            // mission's record number, both as the old mission and as the mission for the time
            // budgets.
            if (!bForLoadTreeviewArg)
            {
                strRecondPriberelArg.vlNoEnregMisOld =
                    strNodeMissionSelected.strTablesMission.strMis.vlMisNoEnreg;
                strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier =
                    strNodeMissionSelected.strTablesMission.strMis.vlMisNoEnreg;
            }
            // The year, dossier code and show-all flag are taken from the snapshot, so they follow
            // the month combo, the dossier lookup and the show-all check box at the time of the
            // call.
            strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier =
                strMissionBudget.vlYearPriberel;
            strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier =
                strMissionBudget.strTablesMission.strDosDossier.vszDosCodeDossier;
            strRecondPriberelArg.bAffAllMissionWithoutDate =
                strMissionBudget.bAffAllMissionWithoutDate;

            // The group-record counter starts at 0 and the run is flagged as mission-letter
            // processing.
            strRecondPriberelArg.viGrpEnregMissOnModWhatDatas = 0;
            strRecondPriberelArg.bTraitementLettMiss = true;
            // Each check box is read with false as the fallback and then passed through
            // bNullBoolean, the same pattern used for every check box in this file.
            // chkBudgetRecondDecalerOneYear is also read into the budget snapshot, so the two
            // copies agree.
            strRecondPriberelArg.bPriseEnComptePeriodeCongesForPriberel =
                ClassesDAO.Library.bNullBoolean(
                    ClassesDAO.Library.vbRenvCheckBoxEnBool(
                        ref this.chkPriseEnComptePeriodeConges,
                        false
                    )
                );
            strRecondPriberelArg.bBudgetRecondDecalerOneYear = ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(
                    ref this.chkBudgetRecondDecalerOneYear,
                    false
                )
            );
            strRecondPriberelArg.bLettMissDossierEstModifiable =
                strMissionBudget.bLettMissDossierEstModifiable;
        }

        /// <summary>
        /// Builds the snapshot of form state that the other methods and the LettMiss06 helpers work
        /// from, always into a brand-new instance assigned to the ref argument. With
        /// bRechDatasOnSqlArg true, it also opens the database and loads the dossier record for the
        /// dossier chosen in dbcDossier.
        /// </summary>
        private void TransfererDatasToStruMissionBudgetFrm(
            ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg,
            bool bRechDatasOnSqlArg = false
        )
        {
            // The passed-in value is ignored, so callers only need a definitely assigned variable.
            strMissionBudgetArg = new BillingDAO.ConstantsTypes.StruMissionBudget(
                ArgumentsDAO,
                ClassesDAO
            );
            strMissionBudgetArg.Initialize();

            // SetCodePaysAndDecimalesForMonnaie runs after strArg and strFiltrePrcp01 are set.
            // Keep this order if these lines move.
            strMissionBudgetArg.strArg = this.ArgumentsDAO.strArg;
            strMissionBudgetArg.strFiltrePrcp01 = this.gStrFiltrePrcp01;
            strMissionBudgetArg.SetCodePaysAndDecimalesForMonnaie();
            strMissionBudgetArg.strDroitsCollPriberel = this.gStrDroitsCollPriberel;
            strMissionBudgetArg.strCiviliteDossier = this.gStrCiviliteDossier;
            // The tree, the three context menus, the date and hours text boxes, the total labels
            // and the nine grids are stored as references, so helpers that receive the snapshot
            // can fill or read them directly.
            strMissionBudgetArg.trvTreeView = this.trvMissions;
            strMissionBudgetArg.contextMenuEntite = this.contextMenuEntite;
            strMissionBudgetArg.contextMenuDossier = this.contextMenuDossier;
            strMissionBudgetArg.contextMenuMission = this.contextMenuMission;
            strMissionBudgetArg.strTestDateDebFinMissMission.txtDateDebut =
                this.txtDateDebutMission;
            strMissionBudgetArg.strTestDateDebFinMissMission.txtDateFin =
                this.txtDateFinMission;
            strMissionBudgetArg.strTestDateDebFinMissBudget.txtDateDebut =
                this.txtDateDebutBudget;
            strMissionBudgetArg.strTestDateDebFinMissBudget.txtDateFin =
                this.txtDateFinBudget;
            strMissionBudgetArg.txtHeuresTotalesBudget = this.txtHeuresTotalesBudget;
            strMissionBudgetArg.txtDateSignatureLettMiss = this.txtDateSignatureLettMiss;
            strMissionBudgetArg.chkLettreMissionSigneeParClient =
                this.chkLettreMissionSigneeParClient;
            strMissionBudgetArg.strLettMissLstFact.lblLstFactMontantTotalHT =
                this.lblLstFactMontantTotalHT;
            strMissionBudgetArg.strLettMissLstFact.lblLstFactMontantTotalTVA =
                this.lblLstFactMontantTotalTVA;
            strMissionBudgetArg.strLettMissLstFact.lblLstFactMontantTotalTTC =
                this.lblLstFactMontantTotalTTC;
            strMissionBudgetArg.grdDataGridFactActPrev = this.dtgGridFactActPrev;
            strMissionBudgetArg.grdDataGridPriberelGlob = this.dtgGridBudgetGlobalPriberel;
            strMissionBudgetArg.grdDataGridPriberelDet = this.dtgGridActivitesPriberel;
            strMissionBudgetArg.grdDataGridObligLegales = this.dtgGridObligLegales;
            strMissionBudgetArg.grdDataGridRegles = this.dtgGridRegles;
            strMissionBudgetArg.grdDataGridValor = this.dtgGridValor;
            strMissionBudgetArg.grdDataGridEltsFact = this.dtgGridEltsFact;
            strMissionBudgetArg.grdDataGridLstFact = this.dtgGridLstFact;
            strMissionBudgetArg.grdDataGridLstMiss = this.dtgGridLstMission;
            // The dossier code comes from the selected value of the dossier combo and later drives
            // the SQL lookup.
            strMissionBudgetArg.szCodeDossierPriberel = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(
                this.dbcDossier
            );
            // The month start comes from the planning combo's text. The end-of-month date, the
            // valuation date and vlYearPriberel are all derived from it, so every later date
            // depends on this value.
            strMissionBudgetArg.vDateDebutMonthOfDbComboFrm = ClassesDAO
                .Library
                .vRenvoieDateFirstDayOfMonthWithYYYYMonth(
                    ClassesDAO.Library.szRenvContenuDbComboWithText(this.dbcMoisPlanning)
                );
            // When the combo text yields no date, the start is recomputed from vDateJour() through
            // vRechDateDebMois, so the derived dates below still have a value to work from.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.vDateDebutMonthOfDbComboFrm))
            {
                strMissionBudgetArg.vDateDebutMonthOfDbComboFrm = ClassesDAO
                    .CopyLibrary
                    .vRechDateDebMois(ClassesDAO.CopyLibrary.vDateJour());
            }
            // The valuation date is set equal to the end-of-month date rather than being computed
            // separately.
            strMissionBudgetArg.vDateFinMonthOfDbComboFrm = ClassesDAO
                .CopyLibrary
                .vRechDateFinMois(strMissionBudgetArg.vDateDebutMonthOfDbComboFrm);
            strMissionBudgetArg.vDateForValorisation =
                strMissionBudgetArg.vDateFinMonthOfDbComboFrm;
            strMissionBudgetArg.vlYearPriberel = ClassesDAO.CopyLibrary.lAnneeDate(
                strMissionBudgetArg.vDateDebutMonthOfDbComboFrm
            );
            // Display options (all missions, all invoices, margin per activity, cost price per
            // billing element) are read from their check boxes with false as the fallback.
            strMissionBudgetArg.bAffAllMissionWithoutDate = ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(
                    ref this.chkAfficherToutesLesMissions,
                    false
                )
            );
            strMissionBudgetArg.strLettMissLstFact.bAfficherAllFacturesInGridLstFact =
                ClassesDAO.Library.bNullBoolean(
                    ClassesDAO.Library.vbRenvCheckBoxEnBool(
                        ref this.chkAfficherAllFacturesInGridLstFact,
                        false
                    )
                );
            strMissionBudgetArg.bAfficherMargeLettMiss = ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(
                    ref this.chkAffichageMargePrevueParActivite,
                    false
                )
            );
            strMissionBudgetArg.bAfficherPrixRevientEltFact =
                ClassesDAO.Library.bNullBoolean(
                    ClassesDAO.Library.vbRenvCheckBoxEnBool(
                        ref this.chkAffichagePrixRevientEltFact,
                        false
                    )
                );
            // The four mission and budget date boxes are each read as text and converted through
            // vRenvoieDateWithJJMMAAAA. The text boxes themselves were stored above for later
            // checks.
            strMissionBudgetArg.strTestDateDebFinMissMission.vDateDebutForm = ClassesDAO
                .CopyLibrary
                .vRenvoieDateWithJJMMAAAA(
                    ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                        this.txtDateDebutMission.Text,
                        true
                    )
                );
            strMissionBudgetArg.strTestDateDebFinMissMission.vDateFinForm = ClassesDAO
                .CopyLibrary
                .vRenvoieDateWithJJMMAAAA(
                    ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                        this.txtDateFinMission.Text,
                        true
                    )
                );
            strMissionBudgetArg.strTestDateDebFinMissBudget.vDateDebutForm = ClassesDAO
                .CopyLibrary
                .vRenvoieDateWithJJMMAAAA(
                    ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                        this.txtDateDebutBudget.Text,
                        true
                    )
                );
            strMissionBudgetArg.strTestDateDebFinMissBudget.vDateFinForm = ClassesDAO
                .CopyLibrary
                .vRenvoieDateWithJJMMAAAA(
                    ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                        this.txtDateFinBudget.Text,
                        true
                    )
                );
            // The budget management mode is stored as the code that Missions06 returns for the
            // label shown in dbcTypeBudgetMission.
            strMissionBudgetArg.szNewCodeModeGestionBudget = ClassesDAO
                .Missions06
                .szRenvCodeModeGestionBudgetWithLibelle(
                    ClassesDAO.Library.szRenvContenuDbComboWithTextBis(
                        this.dbcTypeBudgetMission
                    )
                );
            // The total hours text is converted into a number of minutes and stored in the
            // snapshot.
            strMissionBudgetArg.vlNombreMinutesTotalesBudgetRepartition =
                ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(
                    ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                        this.txtHeuresTotalesBudget.Text,
                        true
                    ),
                    false,
                    true
                );
            strMissionBudgetArg.vDateSignatureLettreMissionParClient = ClassesDAO
                .CopyLibrary
                .vRenvoieDateWithJJMMAAAA(
                    ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                        this.txtDateSignatureLettMiss.Text,
                        true
                    )
                );
            strMissionBudgetArg.bLettreMissionSigneeParClient =
                ClassesDAO.Library.bNullBoolean(
                    ClassesDAO.Library.vbRenvCheckBoxEnBool(
                        ref this.chkLettreMissionSigneeParClient,
                        false
                    )
                );
            strMissionBudgetArg.bBudgetRecondDecalerOneYear =
                ClassesDAO.Library.bNullBoolean(
                    ClassesDAO.Library.vbRenvCheckBoxEnBool(
                        ref this.chkBudgetRecondDecalerOneYear,
                        false
                    )
                );

            // This branch is the only database access in the method. The dossier record is filled
            // in place inside strTablesMission, between an open on the GI base and a close on
            // strArg.strTbaSql.
            if (bRechDatasOnSqlArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                    strMissionBudgetArg.strArg,
                    3,
                    BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                    CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No
                );
                // The code is copied into the record before the lookup, so vszDosCodeDossier holds
                // the combo's code whatever the lookup returns. The lookup's boolean result is not
                // used.
                strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier =
                    strMissionBudgetArg.szCodeDossierPriberel;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(
                    strMissionBudgetArg.strArg,
                    strMissionBudgetArg.strTablesMission.strDosDossier
                );

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }

            // Record numbers and the collaborator code that the form kept for adding activities,
            // valuations and qualifications are copied onto the snapshot.
            strMissionBudgetArg.vlNoEnregPrdVpdForActivitesPriberelAdd =
                this.gvlNoEnregPrdVpdForAddActivitesPriberelFrm;
            strMissionBudgetArg.vlNoEnregPrdVpdForValorisationLettMissAdd =
                this.gvlNoEnregPrdVpdForAddValorisationPriberelFrm;
            strMissionBudgetArg.vlNoEnregPrdVpdForQualificationLettMissAdd =
                this.gvlNoEnregPrdVpdForAddQualificationPriberelFrm;
            strMissionBudgetArg.vszCodeCollaboVpdForActivitesPriberelAdd =
                this.gvszCodeCollaboVpdForAddActivitesPriberelFrm;
            strMissionBudgetArg.vlNoEnregMbuVpdForActivitesPriberelAdd =
                this.gvlNoEnregMbuVpdForAddActivitesPriberelFrm;
            // This check receives the whole snapshot by ref, so it runs only after the fields
            // above are set and, when requested, after the dossier lookup.
            strMissionBudgetArg.bLettMissDossierEstModifiable = ClassesDAO
                .LettMiss06
                .bDossierPeutPasserEnProductionFrm(ref strMissionBudgetArg);

            strMissionBudgetArg.clsDatasExeCpt01 = this.gClsDatasExeCpt01;

            strMissionBudgetArg.bFactActPrevActivation = this.gbFactActPrevActivationFrm;
            strMissionBudgetArg.bReglesACRABULIActivation = this.gbReglesACRABULIActivationFrm;
            strMissionBudgetArg.bColumnCodeSectAnaVisible =
                this.gbColumnCodeSectAnaVisibleFrm;
        }

        /// <summary>
        /// Shows one attribute tab page by appending it to TabControlAttribEntDossMiss if it was
        /// removed, then shows the control. TabPages.Add appends at the end, so the visible tab
        /// order is the order of these calls after HideAllOngletsAttributsFrm. For example, showing
        /// Reglement and then Entite makes Reglement the first tab.
        /// </summary>
        private void AfficherTabPageAttributsFrm(
            ref BillingDAO.Libraries.ClsTabControl clsTabControlArg
        )
        {
            // bSupprime stops the same page from being added again while it is already present,
            // and it is cleared so the next hide removes it.
            if (clsTabControlArg.bSupprime)
            {
                TabControlAttribEntDossMiss.TabPages.Add(clsTabControlArg.tabPage);
                clsTabControlArg.bSupprime = false;
            }
            TabControlAttribEntDossMiss.Visible = true;
        }

        /// <summary>
        /// Grid counterpart of AfficherTabPageAttributsFrm, working on TabControlGrids with the
        /// same append order and the same bSupprime handling.
        /// </summary>
        private void AfficherTabPageGridFrm(ref BillingDAO.Libraries.ClsTabControl clsTabControlArg)
        {
            if (clsTabControlArg.bSupprime)
            {
                TabControlGrids.TabPages.Add(clsTabControlArg.tabPage);
                clsTabControlArg.bSupprime = false;
            }
            TabControlGrids.Visible = true;
        }

        /// <summary>
        /// Hides the attribute TabControl and removes each of its thirteen known pages that is
        /// currently present, setting bSupprime so a later show call adds it back.
        /// </summary>
        private void HideAllOngletsAttributsFrm()
        {
            TabControlAttribEntDossMiss.Visible = false;
            // The flag is set before Remove. Pages already flagged as removed are skipped, so
            // calling this method twice in a row is harmless.
            if (this.clsTabAttributsDossier.bSupprime == false)
            {
                this.clsTabAttributsDossier.bSupprime = true;
                TabControlAttribEntDossMiss.TabPages.Remove(
                    this.clsTabAttributsDossier.tabPage
                );
            }
            if (this.clsTabAttributsEntite.bSupprime == false)
            {
                this.clsTabAttributsEntite.bSupprime = true;
                TabControlAttribEntDossMiss.TabPages.Remove(this.clsTabAttributsEntite.tabPage);
            }
            if (this.clsTabAttributsDetailLettMiss.bSupprime == false)
            {
                this.clsTabAttributsDetailLettMiss.bSupprime = true;
                TabControlAttribEntDossMiss.TabPages.Remove(
                    this.clsTabAttributsDetailLettMiss.tabPage
                );
            }
            if (this.clsTabAttributsSignLettMiss.bSupprime == false)
            {
                this.clsTabAttributsSignLettMiss.bSupprime = true;
                TabControlAttribEntDossMiss.TabPages.Remove(
                    this.clsTabAttributsSignLettMiss.tabPage
                );
            }
            if (this.clsTabAttributsPrepaFactBudget.bSupprime == false)
            {
                this.clsTabAttributsPrepaFactBudget.bSupprime = true;
                TabControlAttribEntDossMiss.TabPages.Remove(
                    this.clsTabAttributsPrepaFactBudget.tabPage
                );
            }
            if (this.clsTabAttributsObligLegales.bSupprime == false)
            {
                this.clsTabAttributsObligLegales.bSupprime = true;
                TabControlAttribEntDossMiss.TabPages.Remove(
                    this.clsTabAttributsObligLegales.tabPage
                );
            }
            if (this.clsTabAttributsReglement.bSupprime == false)
            {
                this.clsTabAttributsReglement.bSupprime = true;
                TabControlAttribEntDossMiss.TabPages.Remove(
                    this.clsTabAttributsReglement.tabPage
                );
            }
            if (this.clsTabAttributsEcheancier.bSupprime == false)
            {
                this.clsTabAttributsEcheancier.bSupprime = true;
                TabControlAttribEntDossMiss.TabPages.Remove(
                    this.clsTabAttributsEcheancier.tabPage
                );
            }
            if (this.clsTabAttributsLibelles.bSupprime == false)
            {
                this.clsTabAttributsLibelles.bSupprime = true;
                TabControlAttribEntDossMiss.TabPages.Remove(
                    this.clsTabAttributsLibelles.tabPage
                );
            }
            if (this.clsTabAttributsInfoClientI.bSupprime == false)
            {
                this.clsTabAttributsInfoClientI.bSupprime = true;
                TabControlAttribEntDossMiss.TabPages.Remove(
                    this.clsTabAttributsInfoClientI.tabPage
                );
            }
            if (this.clsTabAttributsInfoClientII.bSupprime == false)
            {
                this.clsTabAttributsInfoClientII.bSupprime = true;
                TabControlAttribEntDossMiss.TabPages.Remove(
                    this.clsTabAttributsInfoClientII.tabPage
                );
            }
            if (this.clsTabAttributsOptionPrepa.bSupprime == false)
            {
                this.clsTabAttributsOptionPrepa.bSupprime = true;
                TabControlAttribEntDossMiss.TabPages.Remove(
                    this.clsTabAttributsOptionPrepa.tabPage
                );
            }
            if (this.clsTabAttributsValorisation.bSupprime == false)
            {
                this.clsTabAttributsValorisation.bSupprime = true;
                TabControlAttribEntDossMiss.TabPages.Remove(
                    this.clsTabAttributsValorisation.tabPage
                );
            }
        }

        /// <summary>
        /// Same removal pattern for the eight grid pages of TabControlGrids, which is hidden first.
        /// </summary>
        private void HideAllOngletsGridFrm()
        {
            TabControlGrids.Visible = false;
            if (this.clsTabGridActDet.bSupprime == false)
            {
                this.clsTabGridActDet.bSupprime = true;
                TabControlGrids.TabPages.Remove(this.clsTabGridActDet.tabPage);
            }
            if (this.clsTabGridPriberelGlob.bSupprime == false)
            {
                this.clsTabGridPriberelGlob.bSupprime = true;
                TabControlGrids.TabPages.Remove(this.clsTabGridPriberelGlob.tabPage);
            }
            if (this.clsTabGridFactActPrev.bSupprime == false)
            {
                this.clsTabGridFactActPrev.bSupprime = true;
                TabControlGrids.TabPages.Remove(this.clsTabGridFactActPrev.tabPage);
            }
            if (this.clsTabGridObligLegales.bSupprime == false)
            {
                this.clsTabGridObligLegales.bSupprime = true;
                TabControlGrids.TabPages.Remove(this.clsTabGridObligLegales.tabPage);
            }
            if (this.clsTabGridRegles.bSupprime == false)
            {
                this.clsTabGridRegles.bSupprime = true;
                TabControlGrids.TabPages.Remove(this.clsTabGridRegles.tabPage);
            }
            if (this.clsTabGridEltFac.bSupprime == false)
            {
                this.clsTabGridEltFac.bSupprime = true;
                TabControlGrids.TabPages.Remove(this.clsTabGridEltFac.tabPage);
            }
            if (this.clsTabGridLstFact.bSupprime == false)
            {
                this.clsTabGridLstFact.bSupprime = true;
                TabControlGrids.TabPages.Remove(this.clsTabGridLstFact.tabPage);
            }
            if (this.clsTabGridLstMission.bSupprime == false)
            {
                this.clsTabGridLstMission.bSupprime = true;
                TabControlGrids.TabPages.Remove(this.clsTabGridLstMission.tabPage);
            }
        }

        /// <summary>
        /// Remembers the right-clicked node in the tree's Tag and clears the Tag on any other
        /// button. contextMenuEntiteFrm_Click acts only when this Tag is set, so a left click
        /// cancels a pending menu action.
        /// </summary>
        private void trvMissions_NodeMouseClick(
            object sender,
            TreeNodeMouseClickEventArgs e
        )
        {
            if (e.Button == MouseButtons.Right)
            {
                this.trvMissions.Tag = e.Node;
            }
            else
            {
                this.trvMissions.Tag = null;
            }
        }

        /// <summary>
        /// Returns the data attached to the tree's selected node, or a default-constructed
        /// structure when nothing is selected. The cast assumes every node's Tag holds a
        /// StruGestionMissDossPriberel.
        /// </summary>
        private BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strRenvStruMissionBudgetNodeSelected(
        )
        {
            TreeNode trvNode;
            BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strNodeMissionSelected =
                new BillingDAO.ConstantsTypes.StruGestionMissDossPriberel(
                    ArgumentsDAO,
                    ClassesDAO
                );

            trvNode = this.trvMissions.SelectedNode;

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(trvNode))
            {
                strNodeMissionSelected = (BillingDAO.ConstantsTypes.StruGestionMissDossPriberel)
                    trvNode.Tag;
            }

            return strNodeMissionSelected;
        }

        /// <summary>
        /// Shared Click handler for every item added by InitialiseContextMenuStripEntite. It
        /// dispatches on the item's Name, so a menu item's Name and its case label here must match
        /// exactly, and an unmatched name does nothing.
        /// </summary>
        private void contextMenuEntiteFrm_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a node was right-clicked, because trvMissions.Tag is set only
            // by a right click.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(this.trvMissions.Tag))
            {
                BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudget =
                    new BillingDAO.ConstantsTypes.StruMissionBudget(
                        ArgumentsDAO,
                        ClassesDAO
                    );
                BillingDAO.ConstantsTypes.StruGestionMissDossPriberel strNodeSelected,
                    strNodeNode;
                BillingDAO.ConstantsTypes.StruRecondPriberel strRecondBudget =
                    new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
                bool bReloadGridLettMiss = false;

                // In a WinForms TreeView a right click does not by itself change SelectedNode, so
                // the right-clicked node and the selected node can differ.
                strNodeNode = (BillingDAO.ConstantsTypes.StruGestionMissDossPriberel)
                    ((TreeNode)this.trvMissions.Tag).Tag;
                strNodeSelected = this.strRenvStruMissionBudgetNodeSelected();

                // When the right-clicked node is not the selected one, the user is told to select
                // the dossier or entity and nothing runs. Every action therefore works on the node
                // whose data the form is showing.
                if (strNodeSelected.bTestIfNodeDifferent(ref strNodeNode))
                {
                    ClassesDAO.CopyLibrary.DialogMess(
                        true,
                        "Sélectionner le dossier ou l'entité.",
                        "Sage Gestion Cabinet Experts"
                    );
                    return;
                }

                // Both snapshots are rebuilt on every click, the first one with the SQL dossier
                // lookup, so each action sees the current form state. The second call builds its
                // own budget snapshot internally.
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
                TransfererDatasToStruRecondPriberelFrm(ref strRecondBudget, false);

                // The sender is cast to ToolStripMenuItem, which holds for every item wired in
                // this file.
                switch (((ToolStripMenuItem)sender).Name)
                {
                    case "verrouillerFactures":
                        VerrouFactures01.LancerVerrouillerFacturesWithStruMissionBudget(
                            ref strMissionBudget,
                            ref strNodeSelected,
                            4
                        );
                        // Locking (4) and unlocking (5) differ only by that argument. The invoice
                        // grid is reloaded only when the helper sets bRechargerTableauLstFact on
                        // the snapshot passed by ref.
                        if (strMissionBudget.bRechargerTableauLstFact)
                        {
                            LoadGridLstFactFrm();
                        }
                        break;
                    case "deverrouillerFactures":
                        VerrouFactures01.LancerVerrouillerFacturesWithStruMissionBudget(
                            ref strMissionBudget,
                            ref strNodeSelected,
                            5
                        );
                        if (strMissionBudget.bRechargerTableauLstFact)
                        {
                            LoadGridLstFactFrm();
                        }
                        break;
                    // Unlike the lock cases, preparing invoices always reloads the invoice list
                    // grid.
                    case "preparerFactures":
                        ClassesDAO.FacturationAnp01.LancerOuvrirFacturerActivitesNonPrevuesOnEntiteWithStruMissionBudget(
                            ref strMissionBudget,
                            ref strNodeSelected
                        );
                        LoadGridLstFactFrm();
                        break;
                    // Only the four LettMiss06 cases that return a bool set bReloadGridLettMiss.
                    // The time-budget and production-line cases leave it false and cause no tree
                    // reload.
                    case "verrouillerLettresMissions":
                        bReloadGridLettMiss = ClassesDAO
                            .LettMiss06
                            .bVerrouillerLettresMissions(
                                ref strMissionBudget,
                                ref strRecondBudget,
                                ref strNodeSelected
                            );
                        break;
                    case "deverrouillerLettresMissions":
                        bReloadGridLettMiss = ClassesDAO
                            .LettMiss06
                            .bDeverrouillerLettresMissions(
                                ref strMissionBudget,
                                ref strRecondBudget,
                                ref strNodeSelected
                            );
                        break;
                    case "creerNouvelleMission":
                        bReloadGridLettMiss = ClassesDAO
                            .LettMiss06
                            .bLancerCreerOneLettreMission(
                                ref strMissionBudget,
                                ref strRecondBudget,
                                ref strNodeSelected,
                                false
                            );
                        break;
                    case "creerNouvelleMissionSelonModele":
                        bReloadGridLettMiss = ClassesDAO
                            .LettMiss06
                            .bLancerCreerOneLettreMission(
                                ref strMissionBudget,
                                ref strRecondBudget,
                                ref strNodeSelected,
                                true
                            );
                        break;
                    case "ouvrirBudgetTempsDossier":
                        ClassesDAO.LettMiss06.OuvrirFenetreBudgetsTemps(
                            ref strMissionBudget,
                            ref strRecondBudget,
                            ref strNodeSelected
                        );
                        break;
                    case "afficherLignesProductionDossier":
                        ClassesDAO.LettMiss06.AfficherLignesProductionDossierLettMiss(
                            ref strMissionBudget,
                            ref strRecondBudget,
                            ref strNodeSelected
                        );
                        break;
                    // Opens the client account with the entity and dossier codes of the selected
                    // node, and with the end of the month selected in the planning combo.
                    case "voirCompteClient":
                        ClassesDAO.BudgetsActivites03.LancerOuvrirVoirCompteClientWithArgs(
                            ref strMissionBudget.strArg,
                            strNodeSelected.strTablesMission.strDosEntite.vszDosCodeDossier,
                            strNodeSelected.strTablesMission.strDosDossier.vszDosCodeDossier,
                            strMissionBudget.vDateFinMonthOfDbComboFrm
                        );
                        break;
                    default:
                        break;
                }

                // The tree is rebuilt only after a mission-letter lock, unlock or creation
                // reported a change.
                if (bReloadGridLettMiss)
                {
                    LoadTreeViewAfterSelectionCollOrMonthFrm();
                }
            }
        }

        /// <summary>
        /// Rebuilds the entity context menu from scratch according to the rights checks. Every
        /// clickable item gets contextMenuEntiteFrm_Click, and each item's Name is the key that
        /// handler switches on.
        /// </summary>
        private void InitialiseContextMenuStripEntite(
            ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg
        )
        {
            ToolStripMenuItem tlsMenuItem;

            // Clearing first keeps repeated calls from adding duplicate items.
            this.contextMenuEntite.Items.Clear();

            // Lock, unlock and creation items need the right to modify mission-letter data. Each
            // group ends with a separator.
            if (this.bDroitModifDatasLettMissFrm(ref strMissionBudgetArg))
            {
                tlsMenuItem = new ToolStripMenuItem();
                tlsMenuItem.Name = "verrouillerLettresMissions";
                tlsMenuItem.Text = "Verrouiller les lettres de mission";
                this.contextMenuEntite.Items.Add(tlsMenuItem);
                tlsMenuItem.Click += new EventHandler(
                    this.contextMenuEntiteFrm_Click
                );
                tlsMenuItem = new ToolStripMenuItem();
                tlsMenuItem.Name = "deverrouillerLettresMissions";
                tlsMenuItem.Text = "Déverrouiller les lettres de mission";
                this.contextMenuEntite.Items.Add(tlsMenuItem);
                tlsMenuItem.Click += new EventHandler(
                    this.contextMenuEntiteFrm_Click
                );

                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(
                    ref this.contextMenuEntite
                );

                tlsMenuItem = new ToolStripMenuItem();
                tlsMenuItem.Name = "creerNouvelleMission";
                tlsMenuItem.Text = "Créer une nouvelle mission";
                this.contextMenuEntite.Items.Add(tlsMenuItem);
                tlsMenuItem.Click += new EventHandler(
                    this.contextMenuEntiteFrm_Click
                );
                tlsMenuItem = new ToolStripMenuItem();
                tlsMenuItem.Name = "creerNouvelleMissionSelonModele";
                tlsMenuItem.Text = "Créer une nouvelle mission selon un modèle";
                this.contextMenuEntite.Items.Add(tlsMenuItem);
                tlsMenuItem.Click += new EventHandler(
                    this.contextMenuEntiteFrm_Click
                );

                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(
                    ref this.contextMenuEntite
                );
            }

            // The time-budget item depends on bDroitsBudgets2Frm in the snapshot's filter. For
            // example, with only this right the menu is the budgets item, a separator, then the
            // client account item.
            if (strMissionBudgetArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm)
            {
                tlsMenuItem = new ToolStripMenuItem();
                tlsMenuItem.Name = "ouvrirBudgetTempsDossier";
                tlsMenuItem.Text = "Ouvrir les budgets des temps du dossier";
                this.contextMenuEntite.Items.Add(tlsMenuItem);
                tlsMenuItem.Click += new EventHandler(
                    this.contextMenuEntiteFrm_Click
                );
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(
                    ref this.contextMenuEntite
                );
            }

            // The client account item is added in every case, so the menu is never empty.
            tlsMenuItem = new ToolStripMenuItem();
            tlsMenuItem.Name = "voirCompteClient";
            tlsMenuItem.Text = "Voir le compte client";
            this.contextMenuEntite.Items.Add(tlsMenuItem);
            tlsMenuItem.Click += new EventHandler(this.contextMenuEntiteFrm_Click);

            // The billing submenu needs the right to modify billing data. Its parent item
            // "Facturation" has no Click handler and its Name matches no case, so only its
            // children trigger actions.
            if (this.bDroitModifDatasFacturationFrm(ref strMissionBudgetArg))
            {
                ContextMenuStrip01.AddToolStripSeparatorOnContextMenuStrip(
                    ref this.contextMenuEntite
                );
                ToolStripMenuItem tlsMenuMain = new ToolStripMenuItem();
                tlsMenuMain.Name = "Facturation";
                tlsMenuMain.Text = "Facturation";
                this.contextMenuEntite.Items.Add(tlsMenuMain);

                ToolStripMenuItem tlsMenuItem1 = new ToolStripMenuItem();
                tlsMenuItem1.Name = "preparerFactures";
                tlsMenuItem1.Text = "Préparer les factures";
                tlsMenuMain.DropDownItems.Add(tlsMenuItem1);
                tlsMenuItem1.Click += new EventHandler(
                    this.contextMenuEntiteFrm_Click
                );

                // Separators inside the submenu go through the ToolStripMenuItem overload, not the
                // one used for the context menu itself.
                ContextMenuStrip01.AddToolStripSeparatorOnToolStripMenuItem(
                    ref tlsMenuMain
                );

                tlsMenuItem1 = new ToolStripMenuItem();
                tlsMenuItem1.Name = "verrouillerFactures";
                tlsMenuItem1.Text = "Verrouiller les factures";
                tlsMenuMain.DropDownItems.Add(tlsMenuItem1);
                tlsMenuItem1.Click += new EventHandler(
                    this.contextMenuEntiteFrm_Click
                );
                tlsMenuItem1 = new ToolStripMenuItem();
                tlsMenuItem1.Name = "deverrouillerFactures";
                tlsMenuItem1.Text = "Déverrouiller les factures";
                tlsMenuMain.DropDownItems.Add(tlsMenuItem1);
                tlsMenuItem1.Click += new EventHandler(
                    this.contextMenuEntiteFrm_Click
                );

                ContextMenuStrip01.AddToolStripSeparatorOnToolStripMenuItem(
                    ref tlsMenuMain
                );

                tlsMenuItem1 = new ToolStripMenuItem();
                tlsMenuItem1.Name = "afficherLignesProductionDossier";
                tlsMenuItem1.Text = "Afficher les lignes de production du dossier";
                tlsMenuMain.DropDownItems.Add(tlsMenuItem1);
                tlsMenuItem1.Click += new EventHandler(
                    this.contextMenuEntiteFrm_Click
                );
            }
        }
    }
}
