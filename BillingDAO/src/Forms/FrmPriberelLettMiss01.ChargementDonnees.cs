
/*
 * Fills this form's controls from records that are already loaded, at three levels: one mission,
 * one entity and one dossier. Each loader copies fields from
 * strGestionMissDossPriberelArg.strTablesMission into text boxes, check boxes and combos,
 * converting integer flags to check states and dates to text. The mission and dossier loaders open
 * the SQL Server base with OuvrirBaseSqlServerADO before the steps that run lookups and close it
 * with CloseBaseSqlServerADO afterwards. The loaders then show and fill grid tabs through
 * AfficherTabPageGridFrm, using the tab holder fields (clsTabGrid...) and the flags
 * gbFactActPrevActivationFrm and gbLoadDataComboDbcModeValorisationSqlFrm, which are shared with
 * the rest of the form. The entity and dossier loaders end by filling both the mission list and
 * the invoice list, in an order set by a menu item.
 */
using System;
using Microsoft.VisualBasic;

using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;


using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelLettMiss01 : Form
    {

        /// <summary>
        /// Loads every mission field, then sets the three plan combos, then runs two lookups while
        /// the base is open, then fills the name and address lines. The grid tabs are rebuilt only
        /// when bReaffGridsArg is true. When it is false, the tabs keep whatever the previous load
        /// left in them.
        /// </summary>
        private void LoadDatasForOneMissionFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bReaffGridsArg)
        {
            // Every date on the form, both here and in the obligations title below, goes through
            // the same szRenvoieDatePourExportCoala formatter, so the dates all share one text
            // format.
            txtDateDebutMission.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionMissDossPriberelArg.strTablesMission.strMis.vMisDateDebut);
            txtDateFinMission.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionMissDossPriberelArg.strTablesMission.strMis.vMisDateFin);
            txtDateDebutBudget.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionMissDossPriberelArg.strTablesMission.strMia.vMiaDateDebutBudget);
            txtDateFinBudget.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionMissDossPriberelArg.strTablesMission.strMia.vMiaDateFinBudget);

            // The same vszMisTypeGestionBudgetMission string later picks the budget tabs in the
            // switch, so the combo and the visible tabs always reflect one value.
            AffDbcTypeGestionBudgetFrm(strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission);

            // The minute total goes through lNullZero before it is converted to hour-and-minute
            // text, so a null budget total is formatted as a number rather than passed on as null.
            txtHeuresTotalesBudget.Text = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNombreMinutesTotalesBudgetRepartition), true, 3);
            // Integer flags become check states in two steps: bRenvBooleanWithInteger turns the
            // stored integer into a boolean, then bChkNullFalse turns that into a CheckState.
            // Every check box below follows the same pattern.
            chkPriseEnComptePeriodeConges.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaBudgetPriseEnCompteCongesPayesAllMonth));
            chkBudgetRecondDecalerOneYear.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaBudgetRecondDecalerOneYear));

            chkAnnexeActivitesTravauxMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaAnnexeActivitesTravaux));
            chkAnnexeObligationsLegales.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaAnnexeObligationsLegales));

            txtDatePropositionLettMiss.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionMissDossPriberelArg.strTablesMission.strMia.vMiaDatePropositionLettreMission);
            chkLettreMissionSigneeParClient.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaLettreMissionSigneeParClient));
            txtDateSignatureLettMiss.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionMissDossPriberelArg.strTablesMission.strMia.vMiaDateSignatureLettreMissionParClient);

            // Each plan combo follows one rule. A stored record number selects the matching entry,
            // and a null number makes the combo reload its list instead, so the selection then
            // depends on that loader.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNoEnregCaf))
            {
                dbcPlanFactTypeRegle.SelectedValue = strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNoEnregCaf;
            }
            else
            {
                LoadDbcComboForCatRegleLettMissFrm();
            }
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNoEnregMbu))
            {
                dbcPlanFactPeriodicite.SelectedValue = strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNoEnregMbu;
            }
            else
            {
                LoadDbcComboForPeriodiciteRegleFactLettMissFrm();
            }
            // Unlike the two combos above, the valuation mode combo raises a form flag around the
            // assignment, and only in this branch. The reload in the else branch runs with the
            // flag left as it is.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNoEnregPrdModeValorisation))
            {
                // Setting SelectedValue can raise the combo's change events. The flag is true only
                // while that assignment runs, so anything that reads it during those events can
                // tell that a load is in progress and not a user choice.
                gbLoadDataComboDbcModeValorisationSqlFrm = true;
                dbcModeValorisation.SelectedValue = strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNoEnregPrdModeValorisation;
                gbLoadDataComboDbcModeValorisationSqlFrm = false;
            }
            else
            {
                LoadDataComboDbcModeValorisationSqlFrm();
            }
            // Null values are shown as empty text through szNullVide, after the number has been
            // converted to text.
            txtPlanFactNbreMoisTrimestres.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNbrePeriodicitePlanFactLettreMission));
            // The fee amount is formatted with the decimal count returned by
            // lRenvNbreDecimalesForMonnaie, so it shows the same precision as other currency
            // amounts.
            txtPlanFactMontantHonoraires.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGestionMissDossPriberelArg.strTablesMission.strMia.vlfMiaMontantHonorairesLettreMission, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));

            // The base is opened only for the two calls below and closed right after them. Any new
            // step that needs this connection must go between this line and the close.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, 0, 0);

            // Runs with the connection opened just above; it is passed both structures by ref, so
            // it may update them before the billing combo is loaded.
            AffValeurObligationCategorieForLettMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            LoadDataComboForMissionFacturation(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            // The base is closed through strMissionBudgetArg.strArg.strTbaSql, the connection held
            // in the same argument structure that the open call received.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            // The state flags below come from different records: some from strMis, others from
            // strMia. Each check box must keep reading the field from its own record.
            chkMisTransferee.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisTransferee));
            chkMisClotureeFacturation.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisCloture));
            chkMisVerrouilleeFacturation.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisVerrouillee));
            chkMisVerrouillePriberel.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaBudgetVerrouille));
            chkMisClotureePriberel.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaBudgetCloture));
            chkMisProductionFacturation.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisProductionFacturation));

            chkMiaLettreDeMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaLettreDeMission));
            chkMiaVerrouLettreDeMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaVerrouLettreDeMission));
            chkMisVisibleIndefini.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisVisibleIndefini));

            chkImprimerAnnexeFactureRARAFO.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaImprAnnexeRARAFOFacture));

            chkMisImprFactureSansDetailLignesFOAC.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaImprFactureSansDetailLignesFOAC));
            chkRenseignerPrixRevientLIMis.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaRenseignerPrixRevientLI));
            chkRenseignerPrixRevientBUMis.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaRenseignerPrixRevientBU));

            // The billing threshold is read from the dossier record, not from the mission, so
            // every mission of the same dossier shows the same value here.
            chkSeuilFacturation.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.viDosAvecSeuilFacturation));

            chkGenererAvoirAvecRegleRA.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaGenererAvoirAvecRegleRA));
            chkGenererAvoirAvecRegleRABU.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaGenererAvoirAvecRegleRABU));
            chkGenererAvoirAvecRegleRALI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaGenererAvoirAvecRegleRALI));

            chkMisLimiterFraisComplAuxFO_AC.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaLimiterFraisComplAuxFO_AC));
            chkActAdrMis.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaInclureActiviteDansAdresse));
            chkMisImprSansNbreEtTauxLigneFactureTP.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaImprSansNbreEtTauxLigneFactureTP));
            chkAvecTvaIntraMis.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaAvecTVAIntra));
            chkRefActPrevMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaRefFacActPrevMission));
            chkRefActPrevLettreMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaRefFacActPrevLettreMission));
            chkRefActPrevBudget.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaRefFacActPrevBudget));
            txtRefFacActDateActivation.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionMissDossPriberelArg.strTablesMission.strMia.vMiaRefFacActDateActivation);
            chkAjoutMissAvecBU.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisAvecBU));
            chkAjoutMissAvecLI.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisAvecLI));
            chkAjoutMissMissionJuridiqueInterne.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaMissionJuridique));

            // Names are shown as "name (code)", with Strings.Space(1) adding the single space. For
            // example, a name of "Alpha" and a code of "A01" give "Alpha (A01)".
            txtEntiteFacturation.Text = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosNomDossier + Strings.Space(1) + "(" + strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosCodeDossier + ")";
            txtGroupeFacturation.Text = strGestionMissDossPriberelArg.strTablesMission.strGrp.vszGrpLibelle + Strings.Space(1) + "(" + strGestionMissDossPriberelArg.strTablesMission.strGrp.vszGrpCodeGroupe + ")";

            txtNomDossierMission.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosNomDossier + Strings.Space(1) + "(" + strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier + ")";
            // With a label of "Audit" and a code of "AUD", the text is "Audit (AUD)". When
            // GetCoalaEnDevFrm is true, the record number is added, giving for instance "Audit
            // (AUD) (42)".
            var szMissionInfo = strGestionMissDossPriberelArg.strTablesMission.strMic.vszMicLibelleMission + " (" + strGestionMissDossPriberelArg.strTablesMission.strMic.vszMicCodeMission + ")";
            if (strMissionBudgetArg.strArg.GetCoalaEnDevFrm())
                szMissionInfo += " (" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg)) + ")";
            txtLibelleCodeMission.Text = szMissionInfo;
            txtCodeMillesime.Text = strGestionMissDossPriberelArg.strTablesMission.strMim.vszMimCodeMillesime;

            // Billing modes, accounting data for the entity and other client fields are filled by
            // three helpers. They all read the same structures, which are passed by ref, after the
            // name lines above.
            LoadDatasModeRgltOnOneMissionFacturationWithMisFrm(ref strGestionMissDossPriberelArg);

            RensDonneesEntiteForComptaFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            RensZonesDiversesInfoClientWithMisFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            // Invoice texts and the mission address go through szNullVide, so a null field clears
            // the box instead of keeping the previous mission's text.
            txtCommentaireFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMil.vszMilCommentaireFacture);
            txtTitreFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMil.vszMilTitreFacture);
            txtLibelleFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMil.vszMilLibelleFacture);
            txtPiedFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strMil.vszMilPiedFacture);
            txtAdresse1Mission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strAdr.vszAdrNomVoie);
            txtAdresse2Mission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strAdr.vszAdrAdresse2);
            txtAdresse3Mission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strAdr.vszAdrAdresse3);
            txtCodePostalMission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strAdr.vszAdrCodePostal);
            txtVilleMission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strAdr.vszAdrVille);

            // When this is false, only the fields above are refreshed and no grid is reloaded.
            if (bReaffGridsArg)
            {
                // All grid tabs are hidden first, so that only the tabs picked below are visible.
                // Without this, tabs left from the previous mission would stay on screen.
                HideAllOngletsGridFrm();

                // The budget type decides the activity tabs. PRIBEREL_GLOBAL shows the detailed
                // activities as well as the global budget, PRIBEREL_SANS shows neither, and any other
                // value falls through with no budget tab shown.
                switch (strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission)
                {
                    // The detailed type shows only the detailed activities grid, without the
                    // global budget grid.
                    case "PRIBEREL_DETAILLE":
                        AfficherTabPageGridFrm(ref clsTabGridActDet);
                        LoadGridActivitesDetailleesFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                        break;
                    case "PRIBEREL_GLOBAL":
                        AfficherTabPageGridFrm(ref clsTabGridActDet);
                        LoadGridActivitesDetailleesFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                        AfficherTabPageGridFrm(ref clsTabGridPriberelGlob);
                        LoadGridPriberelGlobFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                        break;
                    case "PRIBEREL_SANS":
                        break;
                }

                // The tab for planned billing of activities needs two things: the user right
                // bDroitsGenerationExpertFrm and the form's activation flag
                // gbFactActPrevActivationFrm. Either one alone hides it.
                if (strMissionBudgetArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm && gbFactActPrevActivationFrm)
                {
                    AfficherTabPageGridFrm(ref clsTabGridFactActPrev);
                    LoadGridFactActPrevFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                }

                // The legal obligations tab is shown on every grid reload, whatever the budget
                // type and the rights.
                AfficherTabPageGridFrm(ref clsTabGridObligLegales);
                LoadGridObligationsLegalesFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

                // The rules, billing elements and valuation grids are loaded only when the
                // mission's production-billing flag is set. LoadGridValorFrm fills its grid
                // without showing a tab of its own here.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisProductionFacturation))
                {
                    AfficherTabPageGridFrm(ref clsTabGridRegles);
                    LoadGridReglesFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

                    AfficherTabPageGridFrm(ref clsTabGridEltFac);
                    LoadGridEltFacFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);

                    LoadGridValorFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                }
                // The title gives the mission's own start and end dates, not the budget dates, so
                // it matches the period the obligations grid covers.
                var szLblTitreListeObligationsLegales = "Répartition des obligations légales (du ";
                szLblTitreListeObligationsLegales += ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionMissDossPriberelArg.strTablesMission.strMis.vMisDateDebut);
                szLblTitreListeObligationsLegales += " au ";
                szLblTitreListeObligationsLegales += ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionMissDossPriberelArg.strTablesMission.strMis.vMisDateFin);
                szLblTitreListeObligationsLegales += ")";
                lblTitreListeObligationsLegales.Text = szLblTitreListeObligationsLegales;
            }
        }

        /// <summary>
        /// Finds the signing expert in two chained lookups. The dossier's extra record gives a
        /// collaborator number, and that number then gives the collaborator. The boolean results of
        /// both lookups are ignored, and the outcome is judged only by the collaborator number read
        /// afterwards.
        /// </summary>
        private void AffExpertComptSignFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Affichage des infos de l'Expert.
            TableCollaborateurs strCollabo = new TableCollaborateurs();
            // The extra record is keyed by the dossier's own record number, which is the only
            // field set before the lookup.
            TableDossierSuppl strTblDosSuppl = new TableDossierSuppl() { vlDopNoEnregDos = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vlDosNoEnreg };
            ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithNoEnregDos(strMissionBudgetArg.strArg, strTblDosSuppl);
            // The collaborator is looked up by the number found in the extra record, so an empty
            // extra record leads straight to the empty-box branch below.
            strCollabo.vlColNoEnreg = strTblDosSuppl.vlDopNoEnregColExpertComptableSignataire;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strMissionBudgetArg.strArg, strCollabo);
            // A zero or null collaborator number after the lookup means no signing expert is set
            // (or none was found), and the box is cleared rather than left with the previous
            // file's text. The code shown in brackets is the expert's own code.
            if (ClassesDAO.CopyLibrary.lNullZero(strCollabo.vlColNoEnreg) != 0)
                txtExpComptSignDossier.Text = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(strCollabo.vszColNomCollabo), ClassesDAO.CopyLibrary.szNullVide(strCollabo.vszColCodeCollabo)) +
                                              Strings.Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(strCollabo.vszColCodeCollabo) + ")";
            else
                txtExpComptSignDossier.Text = "";
        }

        /// <summary>
        /// Finds the dossier manager by code, not by number as for the expert. The bracketed code
        /// comes from the dossier field and not from the collaborator found, so the code is still
        /// shown if the lookup finds no one.
        /// </summary>
        private void AffResponsableDossierFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Affichage des infos du Responsable du dossier.
            TableCollaborateurs strCollaborateurs = new TableCollaborateurs();
            // Strings.Len returns 0 for empty text, so a dossier with no manager code skips the
            // lookup and clears the box.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosResponsableDossier)) > 0)
            {
                strCollaborateurs.vszColCodeCollabo = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosResponsableDossier;
                ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strMissionBudgetArg.strArg, strCollaborateurs);
                txtRespDossierDossier.Text = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(strCollaborateurs.vszColNomCollabo), ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosResponsableDossier)) +
                                              Strings.Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosResponsableDossier) + ")";
            }
            else
                txtRespDossierDossier.Text = "";
        }

        /// <summary>
        /// Loads the entity view. Unlike the dossier loader, it opens no base connection, and it
        /// passes true so that the other invoice-list controls are enabled.
        /// </summary>
        private void LoadDatasForOneEntiteFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // A fresh StruRecondPriberel is built from the form's current choices and only handed
            // on to the mission list; it is not kept after this call.
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            // This must run before the lists are loaded, because the mission list reads the filled
            // StruRecondPriberel.
            TransfererDatasToStruRecondPriberelFrm(ref strRecondPriberel, false);

            var szEntiteInfo = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosNomDossier + Strings.Space(1) + "(" + strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosCodeDossier + ")";
            // The record number is added only when GetCoalaEnDevFrm is true, following the same
            // pattern as the mission and dossier names.
            if (strMissionBudgetArg.strArg.GetCoalaEnDevFrm())
                szEntiteInfo += " (" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vlDosNoEnreg)) + ")";

            txtEntiteNomDossier.Text = szEntiteInfo;
            txtEntiteRaisonSociale.Text = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosRaisonSociale;

            // Loads both lists. The true argument enables the other controls of the invoice list.
            AffTabPageAndLstMissAndLstFactFrm(ref strMissionBudgetArg, ref strRecondPriberel, ref strGestionMissDossPriberelArg, true);
        }

        /// <summary>
        /// Shows the invoice list tab and sets whether its other controls are enabled, then fills
        /// the list through LettMiss11. The tab is made visible before its data is loaded.
        /// </summary>
        private void AffTabPageAndLstFactFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bEnableOthersCtrlLstFactArg)
        {
            AfficherTabPageGridFrm(ref clsTabGridLstFact);
            SetEnableOthersCtrlLstFactFrm(ref strMissionBudgetArg, bEnableOthersCtrlLstFactArg);
            ClassesDAO.LettMiss11.ChargerTableauGeneriqueForDossLettMissLstFact(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
        }
        /// <summary>
        /// Shows the mission list tab, then fills the list through LettMiss02, which also receives
        /// the StruRecondPriberel filled from the form.
        /// </summary>
        private void AffTabPageAndLstMissFrm(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            AfficherTabPageGridFrm(ref clsTabGridLstMission);
            ClassesDAO.LettMiss02.ChargerTableauGeneriqueForDossLstLettMissForForm(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg);
        }

        /// <summary>
        /// Both lists are always loaded. Only their order changes, following the check state of a
        /// menu item.
        /// </summary>
        private void AffTabPageAndLstMissAndLstFactFrm(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bEnableOthersCtrlLstFactArg)
        {
            // When the menu item is checked, the invoice list is loaded first. Otherwise the
            // mission list comes first.
            if (mnuAfficherLstFactBeforeLstMissToolStripMenuItem.Checked)
            {
                AffTabPageAndLstFactFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, bEnableOthersCtrlLstFactArg);
                AffTabPageAndLstMissFrm(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg);
            }
            else
            {
                AffTabPageAndLstMissFrm(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg);
                AffTabPageAndLstFactFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, bEnableOthersCtrlLstFactArg);
            }
        }

        /// <summary>
        /// Loads the dossier view. The base is open while the address fields are filled and both
        /// collaborator lookups run, and it is closed before the two lists are loaded.
        /// </summary>
        private void LoadDatasForOneDossierFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruRecondPriberelFrm(ref strRecondPriberel, false);

            // Both collaborator lookups below run while this connection is open, so they must stay
            // between this line and the close.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, 0, 0);

            var szDossierInfo = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosNomDossier + Strings.Space(1) + "(" + strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier + ")";
            if (strMissionBudgetArg.strArg.GetCoalaEnDevFrm())
                szDossierInfo += " (" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vlDosNoEnreg)) + ")";
            txtNomDossierDossier.Text = szDossierInfo;

            // The company name is computed from the mission tables and strCiviliteDossier rather
            // than read from a single field, unlike the entity view, which shows
            // vszDosRaisonSociale directly.
            txtRaisonSocialeDossier.Text = ClassesDAO.DossiersCoala01.szRenvRaisonSocialeDossierWithStruTablesMission(ref strGestionMissDossPriberelArg.strTablesMission, ref strMissionBudgetArg.strCiviliteDossier);
            txtAdresse1Dossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosAdresse1;
            txtAdresse2Dossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosAdresse2;
            txtAdresse3Dossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosAdresse3;
            txtCodePostalDossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodePostal;
            txtVilleDossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosVille;
            txtTelephoneDossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosTelephone;
            txtFaxDossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosFax;
            txtEmailDossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosEmail;
            txtGroupeDossierDossier.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosGroupeDossier;

            // The manager is shown before the expert. Each helper clears its box when nothing is
            // found, so no name from a previous dossier remains.
            AffResponsableDossierFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            AffExpertComptSignFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            // The archive flag is converted with the same integer to boolean to CheckState chain
            // as the mission check boxes.
            chkDossierArchiveDossier.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.viDosArchive));

            // The connection is closed here, before the lists are loaded, so the list loaders must
            // not depend on this connection being open.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            // Passing false leaves the other invoice-list controls disabled in the dossier view,
            // unlike the entity view, which passes true.
            AffTabPageAndLstMissAndLstFactFrm(ref strMissionBudgetArg, ref strRecondPriberel, ref strGestionMissDossPriberelArg, false);
        }
    }
}
