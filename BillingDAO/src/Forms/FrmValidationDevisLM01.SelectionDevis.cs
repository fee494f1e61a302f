/*
 * Fills the validation form's panels when a node of the trvDevis tree is selected. The main work
 * is the billing-mission ("mission de facturation") panel. trvDevis_AfterSelect hides every tab
 * and lowers three form flags. It resolves the selected node into a StruGestionDevis, then shows
 * the entity, quote-dossier or mission tab pages according to that node's flags. For a mission, it
 * picks one of two fill paths. The Dmm path runs when bMissionCreeeForDevisPM returns false, and
 * the Mis path reads the stored mission tables. Both paths open the SQL Server base, read related
 * records, set the analytic-accounting flags held in gClsDatasExeCpt01, fill the controls, close
 * the base and then load the history grids.
 */
using BillingDAO.Forms;
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;
using static BillingDAO.Others.Comptes01;

namespace BillingDAO.Forms
{
    public partial class FrmValidationDevisLM01 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Creation path. The panel is built from the Dmm data of a mission not yet created, so
        /// nearly every invoice option is reset rather than read. The base is opened and closed
        /// twice: once for the collaborator lookups and combos, and once for the exercise lookup,
        /// payment modes, client info and rights-based hiding.
        /// </summary>
        private void AfficherDatasMissionFacturationWithDmmFrm(ref BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref BillingDAO.ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            BillingDAO.Tables.TableExercices strExe = new BillingDAO.Tables.TableExercices();
            System.Nullable<DateTime> vDatePeriodeFin;
            cmdCreerMissionFacturation.Text = "Créer la mission";
            // The create button is shown only when
            // bMissionValideeAndSigneeAndNonInvalideeForDevisPM returns true for the Ddl record.
            // Otherwise the user can see the panel but has no way to create the mission from it.
            if (!ClassesDAO.GestionDatasDevis02.bMissionValideeAndSigneeAndNonInvalideeForDevisPM(ref strGestionDevisArg.strDdl))
            {
                cmdCreerMissionFacturation.Visible = false;
            }
            else
            {
                cmdCreerMissionFacturation.Visible = true;
            };
            // The base must be open before the two collaborator lookups and the combo load below.
            // It is closed again right after the combos are loaded.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            // The responsible and the collaborator are looked up by the record numbers stored on
            // the Dmm record. The Mis path looks them up by code instead. Both collaborator
            // structures are then passed to LoadDataComboForMissionFacturation.
            strDatasValidDevisArg.strColRspMiss.vlColNoEnreg = strGestionDevisArg.strDmm.vlDmmNoEnregColResponsable;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasValidDevisArg.strArg, strDatasValidDevisArg.strColRspMiss);
            strDatasValidDevisArg.strColCollMiss.vlColNoEnreg = strGestionDevisArg.strDmm.vlDmmNoEnregColCollaborateur;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strDatasValidDevisArg.strArg, strDatasValidDevisArg.strColCollMiss);
            LoadDataComboForMissionFacturation(ref strDatasValidDevisArg, ref strGestionDevisArg.strTablesMission.strDosEntite, ref strDatasValidDevisArg.strColRspMiss, ref strDatasValidDevisArg.strColCollMiss);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);
            // The period-end date is computed from strArgConst between the two open/close cycles.
            // It is then used to find the exercise row of the billing entity (strDosEntite) for
            // that one date.
            vDatePeriodeFin = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strDatasValidDevisArg.strArg.strArgConst);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            // When an exercise is found, analytic accounting follows
            // viExeComptabilisationAnalytique. The section is mandatory only when
            // viExeComptaAnaSansControle does not convert to true, because the line negates that
            // value. For example, if bRenvBooleanWithInteger gives true for the "without control"
            // value, gbSectionAnalytiqueObligatoireFrm becomes false.
            if (ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strDatasValidDevisArg.strArg, ref strExe, strGestionDevisArg.strTablesMission.strDosEntite, vDatePeriodeFin))
            {
                gClsDatasExeCpt01.gbComptaAnalytiqueFrm = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strExe.viExeComptabilisationAnalytique);
                gClsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm = !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strExe.viExeComptaAnaSansControle);
            }
            else
            {
                // With no exercise for the date, both analytic flags are forced off. No analytic
                // section is then required on this mission.
                gClsDatasExeCpt01.gbComptaAnalytiqueFrm = false;
                gClsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm = false;
            };
            // The payment-mode fields are loaded before the client-info block. Both run while the
            // second connection is still open.
            LoadDatasModeRgltOnOneMissionFacturationWithDmmFrm(ref strDatasValidDevisArg, ref strGestionDevisArg);
            AfficherDatasInfoClientMissionFacturationWithDmmFrm(ref strDatasValidDevisArg, ref strGestionDevisArg);
            // These controls are also filled by the Mis path. They are cleared here so text from a
            // previously selected existing mission does not carry over into a creation.
            txtCommentaireFactureMission.Text = "";
            txtTitreFactureMission.Text = "";
            txtLibelleFactureMission.Text = "";
            txtPiedFactureMission.Text = "";
            // Each option box is reset through bChkNullFalse(false). Only two boxes take a derived
            // value: chkActAdrMis comes from the client dossier's
            // viDopAvecActiviteDansAdresseFacture, and chkAvecTvaIntraMis comes from
            // bVpdForMiaAvecTVAIntraForCreationMissionDevisPM.
            chkMisVisibleIndefini.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkImprimerAnnexeFactureRARAFO.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkMisImprFactureSansDetailLignesFOAC.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkRenseignerPrixRevientLIMis.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkRenseignerPrixRevientBUMis.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkSeuilFacturation.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkGenererAvoirAvecRegleRA.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkGenererAvoirAvecRegleRABU.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkGenererAvoirAvecRegleRALI.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkMisLimiterFraisComplAuxFO_AC.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkActAdrMis.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strDopDossier.viDopAvecActiviteDansAdresseFacture))));
            chkMisImprSansNbreEtTauxLigneFactureTP.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkAvecTvaIntraMis.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.GestionDatasDevis02.bVpdForMiaAvecTVAIntraForCreationMissionDevisPM())));
            chkRefActPrevMission.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkRefActPrevLettreMission.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkRefActPrevBudget.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkMissionVerrouillee.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkMissionCloturee.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkMissionTransferee.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            chkMissionProductionFacturation.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            // The group combo stays editable when creating. The Mis path sets SelectedValue from
            // the stored grouping and disables it.
            dbcGroupeFacturationMission.Enabled = true;
            // Without the bDroitsBudgets2Frm right, the budget dates, their labels and the budget
            // time tab page are hidden.
            if (!(strDatasValidDevisArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm))
            {
                txtDateDebutBudget.Visible = false;
                txtDateFinBudget.Visible = false;
                lblDateDebutBudget.Visible = false;
                lblDateFinBudget.Visible = false;
                tabPageBudgetsTempsMission.Visible = false;
            };
            // The second connection is closed before the two history tables are loaded from the
            // Dmm data.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);
            ClassesDAO.GestionDatasDevis06.ChargerTableauHistoriqueReglesFactuWithDmm(ref strDatasValidDevisArg, ref strGestionDevisArg);
            ClassesDAO.GestionDatasDevis07.ChargerTableauHistoriqueMissionActPriberelWithDmm(ref strDatasValidDevisArg, ref strGestionDevisArg);
            return;
        }
        /// <summary>
        /// Client-information block for an existing mission. It reads the dossier and entity
        /// records in strDevisOneMission, so it must run after
        /// RechDatasMissionFacturationEntGrpDosWithMisFrm has filled them. It is called while the
        /// base opened by AfficherDatasMissionFacturationWithMisFrm is still open.
        /// </summary>
        private void AfficherDatasInfoClientMissionFacturationWithMisFrm(ref BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref BillingDAO.ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            BillingDAO.Tables.TableDossierCompteClient strDcc = new BillingDAO.Tables.TableDossierCompteClient();
            BillingDAO.Tables.TableDossiers strDosEntite = new BillingDAO.Tables.TableDossiers();
            BillingDAO.Tables.TableComptes strCptVenteDef = new BillingDAO.Tables.TableComptes();
            // ON RENSEIGNE LES ZONES CONCERNANT L'ADRESSE E-MAIL DES ZONES DIVERSES, RESPONSABLE DOSSIER ET PROPRIETAIRE DOSSIER
            strDcc.vlDccNoEnregDosDossier = strDatasValidDevisArg.strDevisOneMission.strDosDossier.vlDosNoEnreg;
            strDcc.vlDccNoEnregDosEntite = strDatasValidDevisArg.strDevisOneMission.strDosEntite.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierCompteClient(strDatasValidDevisArg.strArg, strDcc);
            RensTxtCompteClientWithTableComptesFrm(ref strDatasValidDevisArg, ref strGestionDevisArg, ref strDcc);
            // The e-mail, responsible and owner fields all come from the client dossier
            // (strDosDossier). The miscellaneous zones come from the grouping record and the
            // entity's supplementary record.
            AffAdresseEmail(ref strDatasValidDevisArg, ref strGestionDevisArg, ref strDatasValidDevisArg.strDevisOneMission.strDosDossier);
            AffResponsableDossier(ref strDatasValidDevisArg, ref strGestionDevisArg, strDatasValidDevisArg.strDevisOneMission.strDosDossier.vszDosResponsableDossier);
            AffDossierProprietaireFrm(ref strDatasValidDevisArg, ref strGestionDevisArg, strDatasValidDevisArg.strDevisOneMission.strDosDossier.vszDosProprietaireDossier);
            RensZonesDiversesInfoClientWithMisFrm(ref strDatasValidDevisArg, ref strGestionDevisArg, ref strDatasValidDevisArg.strDevisOneMission.strGra, ref strDatasValidDevisArg.strDevisOneMission.strDopEntite);
            // ON RENSEIGNE LES ZONES DIVERSES, COMPTE VENTE PAR DEFAUT ADRESSE 1, 2, 3 , LE CODE POSTAL ET LA VILLE
            strDosEntite.vszDosCodeDossier = strDatasValidDevisArg.strDevisOneMission.strDosEntite.vszDosCodeDossier;
            strCptVenteDef.vszCptCompte = strGestionDevisArg.strTablesMission.strMia.vszMiaCompteVenteDefaut;
            // If the default sales account exists, the text box shows it formatted with the
            // mission's analytic section. The two form fields keep the raw account and section for
            // later use. If it does not exist, the box is emptied and both fields set to null, so
            // no stale account survives.
            if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(strDatasValidDevisArg.strArg, strCptVenteDef, strDosEntite))
            {
                txtCompteVenteParDefautMission.Text = Comptes01.szFormateCompteCodLibForTextBoxWithTableComptes(ref strCptVenteDef, strGestionDevisArg.strTablesMission.strMia.vszMiaCodeSectionAnalytique);
                gszCompteVenteParDefautCompte = strGestionDevisArg.strTablesMission.strMia.vszMiaCompteVenteDefaut;
                gszCompteVenteParDefautSectAna = strGestionDevisArg.strTablesMission.strMia.vszMiaCodeSectionAnalytique;
            }
            else
            {
                txtCompteVenteParDefautMission.Text = "";
                gszCompteVenteParDefautCompte = null;
                gszCompteVenteParDefautSectAna = null;
            };
            // Each address part of the mission's Adr record goes through szNullVide before
            // display, so the text boxes get a string even when the column is null.
            txtAdresse1Mission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionDevisArg.strTablesMission.strAdr.vszAdrNomVoie);
            txtAdresse2Mission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionDevisArg.strTablesMission.strAdr.vszAdrAdresse2);
            txtAdresse3Mission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionDevisArg.strTablesMission.strAdr.vszAdrAdresse3);
            txtCodePostalMission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionDevisArg.strTablesMission.strAdr.vszAdrCodePostal);
            txtVilleMission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionDevisArg.strTablesMission.strAdr.vszAdrVille);
            AffRspCollabMissionFacturationFrm(ref strDatasValidDevisArg);
            // The archive box reflects the client dossier's viDosArchive flag, converted to a
            // boolean and then to a check state.
            chkDossierArchiveOnMission.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasValidDevisArg.strDevisOneMission.strDosDossier.viDosArchive))));
            return;
        }
        /// <summary>
        /// Loads the records an existing mission points to, in a fixed order. First the grouping is
        /// loaded from the mission's group number. Its vlGrpNoEnregDos then gives the billing
        /// entity. The entity's suppl, quatre and autre records are read keyed on the entity just
        /// loaded, so reordering these calls would read them for the wrong dossier. The client
        /// dossier and its three companion records follow, from the mission's own dossier number.
        /// The lookup results are not checked.
        /// </summary>
        private void RechDatasMissionFacturationEntGrpDosWithMisFrm(ref BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref BillingDAO.ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            // R/ LES DONNEES DE la table GROUPEMENT
            strDatasValidDevisArg.strDevisOneMission.strGrp.vlGrpNoEnreg = strGestionDevisArg.strTablesMission.strMis.vlMisNoEnregGrp;
            ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg (strDatasValidDevisArg.strArg, strDatasValidDevisArg.strDevisOneMission.strGrp, strDatasValidDevisArg.strDevisOneMission.strGra);
            // R/ LES DONNEES DE LA TABLE DossierS + DOSSIERSUPPL + DOSSIERQUATRE + DOSSIERAUTRE = ENTITE DE FACTURATION
            strDatasValidDevisArg.strDevisOneMission.strDosEntite.vlDosNoEnreg = strDatasValidDevisArg.strDevisOneMission.strGrp.vlGrpNoEnregDos;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strDatasValidDevisArg.strArg, strDatasValidDevisArg.strDevisOneMission.strDosEntite);
            ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithCode(strDatasValidDevisArg.strArg, strDatasValidDevisArg.strDevisOneMission.strDopEntite, strDatasValidDevisArg.strDevisOneMission.strDosEntite);
            ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithCode(strDatasValidDevisArg.strArg, strDatasValidDevisArg.strDevisOneMission.strDoqEntite, strDatasValidDevisArg.strDevisOneMission.strDosEntite);
            ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithCode(strDatasValidDevisArg.strArg, strDatasValidDevisArg.strDevisOneMission.strDodEntite, strDatasValidDevisArg.strDevisOneMission.strDosEntite);
            // R/ LES DONNEES DE la table DossierS + DOSSIERSUPPL + DOSSIERQUATRE + DOSSIERAUTRE = DOSSIER CLIENT
            strDatasValidDevisArg.strDevisOneMission.strDosDossier.vlDosNoEnreg = strGestionDevisArg.strTablesMission.strMis.vlMisNoEnregDos;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strDatasValidDevisArg.strArg, strDatasValidDevisArg.strDevisOneMission.strDosDossier);
            ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithCode(strDatasValidDevisArg.strArg, strDatasValidDevisArg.strDevisOneMission.strDopDossier, strDatasValidDevisArg.strDevisOneMission.strDosDossier);
            ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithCode(strDatasValidDevisArg.strArg, strDatasValidDevisArg.strDevisOneMission.strDoqDossier, strDatasValidDevisArg.strDevisOneMission.strDosDossier);
            ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithCode(strDatasValidDevisArg.strArg, strDatasValidDevisArg.strDevisOneMission.strDodDossier, strDatasValidDevisArg.strDevisOneMission.strDosDossier);
            return;
        }
        /// <summary>
        /// Path for a mission that already exists. The button becomes "save" and is always visible.
        /// A single connection stays open from the record loads until just before the history
        /// grids. All values are read from the stored mission tables (Mis, Mia, Mic, Mim, Mil) and
        /// the records loaded for it.
        /// </summary>
        private void AfficherDatasMissionFacturationWithMisFrm(ref BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref BillingDAO.ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            // R/ on autorise la sauvegarde de l'enreg. en assemblant les 3 zones ( Entité de fact + groupement + dosDossier)
            cmdCreerMissionFacturation.Text = "Sauver la mission";
            cmdCreerMissionFacturation.Visible = true;
            // The period-end date is computed before the base is opened. It is used below to find
            // the entity's exercise.
            var vDatePeriodeFin = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strDatasValidDevisArg.strArg.strArgConst);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            // This load must come first. The combo loading, the exercise lookup and the entity and
            // dossier labels below all read strDosEntite and strDosDossier, which it fills.
            RechDatasMissionFacturationEntGrpDosWithMisFrm(ref strDatasValidDevisArg, ref strGestionDevisArg);
            // Unlike the Dmm path, the responsible and the collaborator are found by their
            // collaborator codes stored on the mission.
            strDatasValidDevisArg.strColRspMiss.vszColCodeCollabo = strGestionDevisArg.strTablesMission.strMis.vszMisResponsableMission;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strDatasValidDevisArg.strArg, strDatasValidDevisArg.strColRspMiss);
            strDatasValidDevisArg.strColCollMiss.vszColCodeCollabo = strGestionDevisArg.strTablesMission.strMis.vszMisCollaborateurMission;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strDatasValidDevisArg.strArg, strDatasValidDevisArg.strColCollMiss);
            LoadDataComboForMissionFacturation(ref strDatasValidDevisArg, ref strDatasValidDevisArg.strDevisOneMission.strDosEntite, ref strDatasValidDevisArg.strColRspMiss, ref strDatasValidDevisArg.strColCollMiss);
            // The exercise found for the entity and date is kept in strDevisOneMission.strExe
            // instead of a local. The analytic flags are derived the same way as in the creation
            // path.
            if (ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strDatasValidDevisArg.strArg, ref strDatasValidDevisArg.strDevisOneMission.strExe, strDatasValidDevisArg.strDevisOneMission.strDosEntite, vDatePeriodeFin))
            {
                gClsDatasExeCpt01.gbComptaAnalytiqueFrm = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasValidDevisArg.strDevisOneMission.strExe.viExeComptabilisationAnalytique);
                gClsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm = !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasValidDevisArg.strDevisOneMission.strExe.viExeComptaAnaSansControle);
            }
            else
            {
                gClsDatasExeCpt01.gbComptaAnalytiqueFrm = false;
                gClsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm = false;
            };
            txtEntiteFacturationMission.Text = strDatasValidDevisArg.strDevisOneMission.strDosEntite.vszDosNomDossier;
            // The client label is whatever szRenvChaineWith3Chaines returns for the name, company
            // name and code (each passed through szNullVide), followed by a space and the code in
            // parentheses. For example, a dossier coded C001 ends with " (C001)".
            txtDossierClientMission.Text = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strDevisOneMission.strDosDossier.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strDevisOneMission.strDosDossier.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strDevisOneMission.strDosDossier.vszDosCodeDossier)) + Strings.Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strDevisOneMission.strDosDossier.vszDosCodeDossier) + ")";
            // R/ on charge la combo du Groupe comme dans la table
            dbcGroupeFacturationMission.SelectedValue = strDatasValidDevisArg.strDevisOneMission.strGrp.vszGrpCodeGroupe;
            dbcGroupeFacturationMission.Enabled = false;
            txtCodeMissionMission.Text = strGestionDevisArg.strTablesMission.strMic.vszMicCodeMission;
            txtLibelleMissionMission.Text = strGestionDevisArg.strTablesMission.strMic.vszMicLibelleMission;
            txtCodeMillesimeMission.Text = strGestionDevisArg.strTablesMission.strMim.vszMimCodeMillesime;
            // The mission and budget dates are shown through szRenvoieDatePourExportCoala, which
            // turns the stored nullable dates into text.
            txtDateDebutMission.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strTablesMission.strMis.vMisDateDebut);
            txtDateFinMission.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strTablesMission.strMis.vMisDateFin);
            txtDateDebutBudget.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strTablesMission.strMia.vMiaDateDebutBudget);
            txtDateFinBudget.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strTablesMission.strMia.vMiaDateFinBudget);
            // The combo is matched on the label returned for the stored budget-management code.
            // Its values must therefore be labels for this selection to succeed. The combo is then
            // locked like the group.
            dbcTypeBudgetMission.SelectedValue = ClassesDAO.Missions06.szRenvLibelleModeGestionBudgetWithCode(strGestionDevisArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission);
            dbcTypeBudgetMission.Enabled = false;
            chkAjoutMissAvecBU.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMis.viMisAvecBU))));
            chkAjoutMissAvecLI.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMis.viMisAvecLI))));
            chkAjoutMissMissionJuridiqueInterne.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaMissionJuridique))));
            // Client info and payment modes are loaded here, after the records from the earlier
            // load and before the connection is closed.
            AfficherDatasInfoClientMissionFacturationWithMisFrm(ref strDatasValidDevisArg, ref strGestionDevisArg);
            LoadDatasModeRgltOnOneMissionFacturationWithMisFrm(ref strDatasValidDevisArg, ref strGestionDevisArg);
            // The invoice texts come from the mission's Mil record. Most option boxes come from
            // Mia or Mis. chkSeuilFacturation is the exception: it reads the client dossier's
            // viDosAvecSeuilFacturation instead of a mission column.
            txtCommentaireFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionDevisArg.strTablesMission.strMil.vszMilCommentaireFacture);
            txtTitreFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionDevisArg.strTablesMission.strMil.vszMilTitreFacture);
            txtLibelleFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionDevisArg.strTablesMission.strMil.vszMilLibelleFacture);
            txtPiedFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(strGestionDevisArg.strTablesMission.strMil.vszMilPiedFacture);
            chkMisVisibleIndefini.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMis.viMisVisibleIndefini))));
            chkImprimerAnnexeFactureRARAFO.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaImprAnnexeRARAFOFacture))));
            chkMisImprFactureSansDetailLignesFOAC.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaImprFactureSansDetailLignesFOAC))));
            chkRenseignerPrixRevientLIMis.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaRenseignerPrixRevientLI))));
            chkRenseignerPrixRevientBUMis.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaRenseignerPrixRevientBU))));
            chkSeuilFacturation.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDatasValidDevisArg.strDevisOneMission.strDosDossier.viDosAvecSeuilFacturation))));
            chkGenererAvoirAvecRegleRA.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaGenererAvoirAvecRegleRA))));
            chkGenererAvoirAvecRegleRABU.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaGenererAvoirAvecRegleRABU))));
            chkGenererAvoirAvecRegleRALI.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaGenererAvoirAvecRegleRALI))));
            chkMisLimiterFraisComplAuxFO_AC.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaLimiterFraisComplAuxFO_AC))));
            chkActAdrMis.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaInclureActiviteDansAdresse))));
            chkMisImprSansNbreEtTauxLigneFactureTP.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaImprSansNbreEtTauxLigneFactureTP))));
            chkAvecTvaIntraMis.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaAvecTVAIntra))));
            chkRefActPrevMission.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaRefFacActPrevMission))));
            chkRefActPrevLettreMission.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaRefFacActPrevLettreMission))));
            chkRefActPrevBudget.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMia.viMiaRefFacActPrevBudget))));
            // The activation date of the forecast-activity references is filled only on this path.
            // The creation path does not touch this box.
            txtRefFacActDateActivation.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strTablesMission.strMia.vMiaRefFacActDateActivation);
            chkMissionVerrouillee.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMis.viMisVerrouillee))));
            chkMissionCloturee.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMis.viMisCloture))));
            chkMissionTransferee.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMis.viMisTransferee))));
            chkMissionProductionFacturation.CheckState = ClassesDAO.Library.bChkNullFalse((Convert.ToBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strMis.viMisProductionFacturation))));
            // The same rights-based hiding of the budget zones as in the creation path. It is done
            // while the connection is still open.
            if (!(strDatasValidDevisArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm))
            {
                txtDateDebutBudget.Visible = false;
                txtDateFinBudget.Visible = false;
                lblDateDebutBudget.Visible = false;
                lblDateFinBudget.Visible = false;
                tabPageBudgetsTempsMission.Visible = false;
            };
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);
            // The billing-rules history is always read from the mission. The activity history is
            // read from the Dmm data when bTesteIsNull reports no creation date in PRIBEREL on the
            // Dmm record, and from the mission otherwise.
            ClassesDAO.GestionDatasDevis06.ChargerTableauHistoriqueReglesFactuWithMis(ref strDatasValidDevisArg, ref strGestionDevisArg);
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strGestionDevisArg.strDmm.vDmmDateCreationMissionInPRIBEREL))
            {
                ClassesDAO.GestionDatasDevis07.ChargerTableauHistoriqueMissionActPriberelWithDmm(ref strDatasValidDevisArg, ref strGestionDevisArg);
            }
            else
            {
                ClassesDAO.GestionDatasDevis07.ChargerTableauHistoriqueMissionActPriberelWithMis(ref strDatasValidDevisArg, ref strGestionDevisArg);
            };
            return;
        }

        /// <summary>
        /// Runs on each tree selection with a new StruDatasValidDevis built from ArgumentsDAO and
        /// ClassesDAO. All tabs are hidden first, so only the pages matching the new node remain
        /// visible afterwards.
        /// </summary>
        private void trvDevis_AfterSelect(object sender, TreeViewEventArgs e)
        {
            BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg = new BillingDAO.ConstantsTypes.StruDatasValidDevis(ArgumentsDAO, ClassesDAO);

            // On masques les onglets et on initialise les variables
            HideAllOnglets();

            // The three flags are lowered for the duration of the refresh and raised again at the
            // end of the method. They are raised whether or not a node was read.
            gbTestZonesRgltFrm = false;
            gbLeaveDtgGridActPriberelFrm = true;
            gbLeaveDtgGridReglesFrm = true;

            // On évite de rentrer dans la lecture de la Base TREEVIEW
            if (gbTrvAfterSelectFrm)
            {
                // The selected node is converted into a StruGestionDevis. The form's current data
                // is then copied into the fresh argument structure before any panel is filled.
                BillingDAO.ConstantsTypes.StruGestionDevis strArgAStru = strRenvStruGestionDevisNodeSelected();
                TransfererDatasToStruDatasValidDevis(ref strDatasValidDevisArg);

                // On regarde si c'est un entite. si oui on affiche les zones visible de l'entité
                if (strArgAStru.bEstEntite)
                {
                    AfficherTabPageFrm(ref clsTabEntite);
                    onglet01.SelectTab(clsTabEntite.tabPage);
                    AfficherDatasEntiteFrm(ref strDatasValidDevisArg, ref strArgAStru);
                };
                // On regarde si c'est un dossier devis. si oui on affiche les zones visible du dossier devis
                if (strArgAStru.bEstDossierDevis)
                {
                    AfficherTabPageFrm(ref clsTabDossierDevis);
                    onglet01.SelectTab(clsTabDossierDevis.tabPage);
                    AfficherDatasDossierDevisFrm(ref strDatasValidDevisArg, ref strArgAStru);
                };

                // On regarde si c'est un mission. si oui on affiche les zones visible de la Mission Devis
                if (strArgAStru.bEstMission)
                {
                    // For a mission, both the quote-mission and billing-mission pages are shown,
                    // and the quote-mission page is selected. The billing panel is filled from Dmm
                    // data when bMissionCreeeForDevisPM returns false for the Mis record, and from
                    // the stored mission otherwise.
                    AfficherTabPageFrm(ref clsTabMissionDevis);
                    AfficherTabPageFrm(ref clsTabMissionFacturation);
                    onglet01.SelectTab(clsTabMissionDevis.tabPage);
                    AfficherDatasMissionDevisFrm(ref strDatasValidDevisArg, ref strArgAStru);
                    if (!ClassesDAO.GestionDatasDevis02.bMissionCreeeForDevisPM (ref strArgAStru.strTablesMission.strMis))
                    {
                        // On affiche les zones de la mission de facturation
                        AfficherDatasMissionFacturationWithDmmFrm(ref strDatasValidDevisArg, ref strArgAStru);
                    }
                    else
                    {
                        // On affiche les zones de la mission de facturation
                        AfficherDatasMissionFacturationWithMisFrm(ref strDatasValidDevisArg, ref strArgAStru);
                    }
                };
            }; // FIN DEBUT/FIN TEST GBTRVAFTERSELECTFRM

            gbTestZonesRgltFrm = true;
            gbLeaveDtgGridActPriberelFrm = false;
            gbLeaveDtgGridReglesFrm = false;
            return;
        }
        /// <summary>
        /// Writes a day count into txtJourDateReglement. The count goes through vszFixWithInteger
        /// and szNullVide, with gbTestZonesRgltFrm held false during the assignment. The flag is
        /// set back to true afterwards, whatever its value was before the call.
        /// </summary>
        private void SetTxtJourDateReglementFrm(int lNbreJours)
        {
            gbTestZonesRgltFrm = false;
            txtJourDateReglement.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(lNbreJours));
            gbTestZonesRgltFrm = true;
        }
    }
}
