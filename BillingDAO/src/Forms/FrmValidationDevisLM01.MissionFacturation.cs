/*
 * Fills and maintains the mission-billing section of the quote-validation form.
 * LoadDataComboForMissionFacturation fills the group and collaborator combos and the payment
 * controls, and AfficherDatasInfoClientMissionFacturationWithDmmFrm then writes client, account,
 * VAT, email and address fields from the selected tree node. Payment settings come from one of two
 * sources: a product record (WithDmmFrm) or the mission's strMia record (WithMisFrm). Each of
 * these builds a StruRecondMission through AffecterDatasToStruRecondMissionAfterInitializeFrm.
 * That struct holds the form's default-account fields and references to its payment controls,
 * which the Missions06 routines then work through.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;
using BillingDAO.Tables;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Data.SqlClient;

namespace BillingDAO.Forms
{
    public partial class FrmValidationDevisLM01 : Form
    {

        #region 80 - Procédures évènementielles et Demandes

        /// <summary>
        /// Copies the form's state and control references into a StruRecondMission that the caller
        /// has just created and initialized, so the Missions06 routines can work on this form.
        /// Callers must call Initialize before this method, because this method only overwrites
        /// fields.
        /// </summary>
        private void AffecterDatasToStruRecondMissionAfterInitializeFrm(ref StruRecondMission strRecondMissionArg)
        {
            StruDatasValidDevis strDatasValidDevis = new StruDatasValidDevis(ArgumentsDAO, ClassesDAO);
            StruGestionDevis strGestionDevis = strRenvStruGestionDevisNodeSelected();

            #region Datas

            TransfererDatasToStruDatasValidDevis(ref strDatasValidDevis);
            // strArg must be assigned here, before the date section, because
            // vRenvDatePeriodeFinCoalaWithStruArgTrait further down reads strArg.strArgConst from
            // this struct.
            strRecondMissionArg.strArg = strDatasValidDevis.strArg;
            // Both codes are read from vszDosCodeDossier, one from the entity record and one from
            // the client dossier record of the selected node.
            strRecondMissionArg.szCodeEntiteFrm = strGestionDevis.strTablesMission.strDosEntite.vszDosCodeDossier;
            strRecondMissionArg.szCodeDossierFrm = strGestionDevis.strTablesMission.strDosDossier.vszDosCodeDossier;
            // The group combo is bound with grpCodeGroupe as its value member, so this returns the
            // selected group's code rather than its display label.
            strRecondMissionArg.szCodeGroupeFrm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcGroupeFacturationMission);

            #endregion

            #region Modify

            // No model code is passed and model choice is turned off, so the Missions06 routines
            // receive no model to choose from.
            strRecondMissionArg.strModifyMission.szCodeModeleFrm = null;
            strRecondMissionArg.strModifyMission.bAvecChoixModeleMissionFrm = false;
            strRecondMissionArg.strModifyMission.clsDatasExeCpt01 = this.gClsDatasExeCpt01;
            strRecondMissionArg.strModifyMission.szCompteVenteParDefautCompte = this.gszCompteVenteParDefautCompte;
            strRecondMissionArg.strModifyMission.szCompteVenteParDefautSectAna = this.gszCompteVenteParDefautSectAna;
            strRecondMissionArg.strModifyMission.szCompteTiersParDefautCompte = this.gszCompteTiersParDefautCompte;
            strRecondMissionArg.strModifyMission.szCompteTiersParDefautSectAna = this.gszCompteTiersParDefautSectAna;
            strRecondMissionArg.strModifyMission.szCompteAuxFDParDefautCompte = this.gszCompteAuxFDParDefautCompte;
            strRecondMissionArg.strModifyMission.szCompteAuxFDParDefautSectAna = this.gszCompteAuxFDParDefautSectAna;
            // These default-account strings are copied as they stand at this call, so
            // RensTxtCompteClientWithTableComptesFrm must run before a StruRecondMission is built
            // if the struct is to carry the newly looked-up accounts.
            strRecondMissionArg.strModifyMission.bColumnCodeSectAnaVisible = this.gbColumnCodeSectAnaVisibleFrm;

            #endregion

            #region  Date flat Structure

            // From here on the struct holds references to the form's own combos, text boxes and
            // option buttons, so the Missions06 routines can read and set them directly on this
            // form.
            strRecondMissionArg.strDateDelaiRglt.bDatasFromMission = true;
            // Period end date derived from the strArg assigned at the top of this method; it is
            // the same date RensZonesDiversesInfoClientWithDmmFrm uses for its history lookup.
            strRecondMissionArg.strDateDelaiRglt.vDatePeriodeFin = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strRecondMissionArg.strArg.strArgConst);
            strRecondMissionArg.strDateDelaiRglt.dbcInformationsBancairesMission = this.dbcInformationsBancairesMission;
            strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement = this.dbcDelaiReglement;
            strRecondMissionArg.strDateDelaiRglt.dbcModeReglement = this.dbcModeReglement;
            strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance = this.dbcTypeEcheance;
            strRecondMissionArg.strDateDelaiRglt.txtJourDateReglement = this.txtJourDateReglement;
            strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle = this.txtSemainesJoursIntervalle;
            strRecondMissionArg.strDateDelaiRglt.txtNombreEcheances = this.txtNombreEcheances;
            strRecondMissionArg.strDateDelaiRglt.txtJourFacturation = this.txtJourFacturation;
            // The invoice date and due date boxes are left null, as this struct is marked as
            // carrying mission data through bDatasFromMission.
            strRecondMissionArg.strDateDelaiRglt.txtFacDateFacture = null;
            strRecondMissionArg.strDateDelaiRglt.txtFacDateEcheance = null;
            strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant20 = this.optDateRgltMoisSuivant20;
            strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant10 = this.optDateRgltMoisSuivant10;
            strRecondMissionArg.strDateDelaiRglt.optDateRgltIndefini = this.optDateRgltIndefini;
            strRecondMissionArg.strDateDelaiRglt.optDateRgltDateDeFacture = this.optDateRgltDateDeFacture;
            strRecondMissionArg.strDateDelaiRglt.optDateRgltDeCeMois = this.optDateRgltDeCeMois;
            strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant = this.optDateRgltMoisSuivant;
            strRecondMissionArg.strDateDelaiRglt.optDateRgltFinDeMois = this.optDateRgltFinDeMois;

            #endregion

            // Called last, once strArg and every other field above have been assigned.
            strRecondMissionArg.SetCodePaysAndDecimalesForMonnaie();
        }

        /// <summary>
        /// When a different billing group is picked, looks that group up under the current entity
        /// and clears the VAT rate box if the group is flagged for invoicing without VAT.
        /// </summary>
        private void dbcGroupeFacturationMission_SelectedValueChanged(object sender, System.EventArgs e)
        {
            TableGroupes strGrpArg = new TableGroupes();
            TableGroupeAutre strGraArg = new TableGroupeAutre();
            StruDatasValidDevis strDatasValidDevisArg = new StruDatasValidDevis(ArgumentsDAO, ClassesDAO);

            // gbTestZonesRgltFrm gates the handler, so a selection change made while the flag is
            // false leaves the VAT box untouched.
            if (!gbTestZonesRgltFrm)
                return;

            StruGestionDevis strGestionDevisArg = strRenvStruGestionDevisNodeSelected();

            #region Datas

            TransfererDatasToStruDatasValidDevis(ref strDatasValidDevisArg);

            #endregion

            // Opens the BaseGI database for this lookup. It is closed again at the end of the
            // handler through strArg.strTbaSql.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

            #region Affecter les valeur saisie a Tables groupe

            // Only the group code is filled in as the search key; strGraArg is filled in by the
            // lookup.
            strGrpArg.vszGrpCodeGroupe = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcGroupeFacturationMission);

            #endregion

            #region Rechercher Tva

            // When the lookup fails, or the group is not flagged, the VAT box keeps whatever value
            // it already had.
            if (ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode(strDatasValidDevisArg.strArg, strGrpArg, strGraArg, strGestionDevisArg.strTablesMission.strDosEntite))
            {
                // viGraFactureSansTVA is an integer flag turned into a boolean; formatting a null
                // rate with 2 decimals is what blanks the VAT box.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGraArg.viGraFactureSansTVA))
                    this.txtTauxTVAMission.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(null, 2, true));
            }

            #endregion

            // Closing uses strTbaSql, which belongs to the same strArg that was passed when the
            // database was opened.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);
        }

        #endregion

        #region 90 - Procédures et Fonctions

        /// <summary>
        /// Fills the group, responsible and collaborator combos over one SQL connection, then the
        /// budget type combo, then the payment-delay controls. It must run before any code sets
        /// SelectedValue on these combos.
        /// </summary>
        private void LoadDataComboForMissionFacturation(ref StruDatasValidDevis strDatasValidDevisArg, ref TableDossiers strDosEntiteArg, ref TableCollaborateurs strColRspMissArg, ref TableCollaborateurs strColCollMissArg)
        {
            // Built first so that its control references are in place for
            // LoadControlesDelaiDateReglement at the end of the method.
            StruRecondMission strRecondMissionArg = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMissionArg.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionArg);
   
            SqlConnection SQLConnection = null;
            // The single connection opened here is shared by the three combo loads below and
            // closed once they finish.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref SQLConnection, 3);

            #region ComboBox Group

            // Only groups linked to the entity's record number are listed; the data is loaded
            // under the table name Groupes.
            clsForDataComboGrpMission.LoadDatas(SQLConnection, RenvQrySelectCtrl01.szQryCtrlGroupeFacturationWithNoEnregEntite(strDosEntiteArg.vlDosNoEnreg, false), "Groupes");
            // The display member is grpLibCodeGroupe0001 and the value member is grpCodeGroupe, so
            // SelectedValue is a group code.
            clsForDataComboGrpMission.ConnectDbComboToDatas(this.dbcGroupeFacturationMission, "grpLibCodeGroupe0001", "grpCodeGroupe");

            #endregion

            #region ComboBox Resp Mission

            // The query receives the current responsible's record number, and binding by
            // colCodeCollabo lets AffRspCollabMissionFacturationFrm select a person by code.
            clsForDataComboResponsableMission.LoadDatas(SQLConnection, RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, 1, true, strColRspMissArg.vlColNoEnreg), "Collaborateurs");
            clsForDataComboResponsableMission.ConnectDbComboToDatas(this.dbcResponsableMission, "colNomCodeCollabo0001", "colCodeCollabo");

            #endregion

            #region ComboBox Collab Mission

            clsForDataComboCollaborateurMission.LoadDatas(SQLConnection, RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, 1, true, strColCollMissArg.vlColNoEnreg), "Collaborateurs");
            clsForDataComboCollaborateurMission.ConnectDbComboToDatas(this.dbcCollaborateurMission, "colNomCodeCollabo0001", "colCodeCollabo");

            #endregion

            // Closed before the budget type combo is loaded, since that load takes no connection.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(SQLConnection);

            // This method's existing comment applies to the call below it: the payment-delay
            // controls are filled through the StruRecondMission built at the start.
            ClassesDAO.BudgetsActivites03.LoadDbcTypeBudgetMission(ref this.dbcTypeBudgetMission, true);

            // Chargement des contrôles délai / date de règlement

            ClassesDAO.Missions06.LoadControlesDelaiDateReglement(ref strRecondMissionArg);
        }

        /// <summary>
        /// Looks up the client account and the auxiliary FD account of the dossier-client link
        /// under the entity. It shows each one in its text box and keeps each as a default account
        /// for later StruRecondMission copies.
        /// </summary>
        private void RensTxtCompteClientWithTableComptesFrm(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg, ref TableDossierCompteClient strDccArg)
        {
            TableDossiers strDosEntite = new TableDossiers();
            TableComptes strCptArg = new TableComptes();

            #region RechercherGeneral

            strDosEntite.vszDosCodeDossier = strGestionDevisArg.strTablesMission.strDosEntite.vszDosCodeDossier;
            // The same TableComptes instance serves both lookups, and only its account key is
            // reset before each one.
            strCptArg.vszCptCompte = strDccArg.vszDccCompte;

            if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(strDatasValidDevisArg.strArg, strCptArg, strDosEntite))
            {
                // The tiers default pairs the found account with the link's analytic section, not
                // with a section taken from the account record.
                this.gszCompteTiersParDefautCompte = strCptArg.vszCptCompte;
                this.gszCompteTiersParDefautSectAna = strDccArg.vszDccCodeSectionAnalytique;
                this.txtCompteClientMission.Text = Comptes01.szFormateCompteCodLibForTextBoxWithTableComptes(ref strCptArg, strDccArg.vszDccCodeSectionAnalytique);
            }
            else
            {
                // When the account is not found, the tiers defaults and the text box are cleared,
                // so stale values from an earlier dossier cannot carry into the next
                // StruRecondMission.
                this.gszCompteTiersParDefautCompte = null;
                this.gszCompteTiersParDefautSectAna = null;
                this.txtCompteClientMission.Text = "";
            }

            #endregion

            #region RechercherAuxiliaire

            strDosEntite.vszDosCodeDossier = strGestionDevisArg.strTablesMission.strDosEntite.vszDosCodeDossier;
            // The second lookup uses the FD account and FD analytic section of the same
            // dossier-client link.
            strCptArg.vszCptCompte = strDccArg.vszDccCompteForFD;

            if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(strDatasValidDevisArg.strArg, strCptArg, strDosEntite))
            {
                this.txtCompteAuxiliaireFDMission.Text = Comptes01.szFormateCompteCodLibForTextBoxWithTableComptes(ref strCptArg, strDccArg.vszDccCodeSectionAnalytiqueForFD);
                this.gszCompteAuxFDParDefautCompte = strCptArg.vszCptCompte;
                this.gszCompteAuxFDParDefautSectAna = strDccArg.vszDccCodeSectionAnalytiqueForFD;
            }
            else
            {
                this.txtCompteAuxiliaireFDMission.Text = "";
                this.gszCompteAuxFDParDefautCompte = null;
                this.gszCompteAuxFDParDefautSectAna = null;
            }

            #endregion

        }

        /// <summary>
        /// Shows the owning dossier as the text from szRenvChaineWith3Chaines followed by the code
        /// in brackets; for a code D01 the text ends in (D01).
        /// </summary>
        private void AffDossierProprietaireFrm(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg, string szCodeDossierPptaireArg)
        {
            TableDossiers strDosArg = new TableDossiers();

            // The check runs on the szNullVide form of the code, so only a code with at least one
            // character triggers the lookup.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeDossierPptaireArg)) > 0)
            {
                strDosArg.vszDosCodeDossier = szCodeDossierPptaireArg;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strDatasValidDevisArg.strArg, strDosArg);
                // The name, company name and code are passed to szRenvChaineWith3Chaines, and the
                // code in brackets is always added after its result.
                this.txtDossierProprietaireMission.Text = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strDosArg.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strDosArg.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(szCodeDossierPptaireArg)) + " " + "(" + ClassesDAO.CopyLibrary.szNullVide(szCodeDossierPptaireArg) + ")";
            }
            else
            {
                this.txtDossierProprietaireMission.Text = "";
            }
        }

        /// <summary>
        /// Works like AffDossierProprietaireFrm, but looks up a collaborator by code and builds the
        /// text from the name and the code only.
        /// </summary>
        private void AffResponsableDossier(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg, string szCodeRspDossierArg)
        {
            TableCollaborateurs strCollabo = new TableCollaborateurs();

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeRspDossierArg)) > 0)
            {
                strCollabo.vszColCodeCollabo = szCodeRspDossierArg;
                ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strDatasValidDevisArg.strArg, strCollabo);
                // The display text is the result of szRenvChaineWith2Chaines, a space, and the
                // code in brackets.
                this.txtResponsableDossierMission.Text = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(strCollabo.vszColNomCollabo), ClassesDAO.CopyLibrary.szNullVide(szCodeRspDossierArg)) + " " + "(" + ClassesDAO.CopyLibrary.szNullVide(szCodeRspDossierArg) + ")";
            }
            else
            {
                this.txtResponsableDossierMission.Text = "";
            }
        }

        /// <summary>
        /// Fills the invoice email box from the dossier's mail record, looked up by the dossier's
        /// record number.
        /// </summary>
        private void AffAdresseEmail(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg, ref TableDossiers strDosArg)
        {
            TableDossierMail strDmmArg = new TableDossierMail();

            strDmmArg.vlDmaNoEnregDos = strDosArg.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierMail(strDatasValidDevisArg.strArg, strDmmArg);

            // When the mail record has no invoice address, the box falls back to the dossier's own
            // email field.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strDmmArg.vszDmaAdresseEmailFacture)) > 0)
            {
                this.txtAdresseEmailEnvoiFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(strDmmArg.vszDmaAdresseEmailFacture);
            }
            else
            {
                this.txtAdresseEmailEnvoiFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(strDosArg.vszDosEmail);
            }
        }

        /// <summary>
        /// Sets the VAT rate and the analytic-message flag for a quote-based mission, using the
        /// entity's history record for the current period.
        /// </summary>
        private void RensZonesDiversesInfoClientWithDmmFrm(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg, ref TableGroupeAutre strGraArg)
        {
            TableHistoDossier strHdoArg = new TableHistoDossier();

            #region RechercherExercice

            // The history record is looked up for the entity at the period end date derived from
            // strArgConst.
            ClassesDAO.RechEnregTables.bRechEnregTableHistoDossier(strDatasValidDevisArg.strArg, strHdoArg, strGestionDevisArg.strTablesMission.strDosEntite, ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strDatasValidDevisArg.strArg.strArgConst));

            #endregion

            // strGraArg arrives here already reset by the caller and is not looked up again in
            // this method.
            double? lfTvaTauxTVARetour = ClassesDAO.GestionDatasDevis02.lfRenvTauxTVAForAffOrCreationMissionDevisPM(ref strGraArg, ref strHdoArg);

            this.txtTauxTVAMission.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(lfTvaTauxTVARetour, 2, true));
            // gClsDatasExeCpt01 is the same field that
            // AffecterDatasToStruRecondMissionAfterInitializeFrm passes on as clsDatasExeCpt01.
            gClsDatasExeCpt01.gbAffMessComptaAnalytiqueNonFrm = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strDopEntite.viDopAffMessComptaAnalytiqueNon);
        }

        /// <summary>
        /// Mission-based version of the VAT display. It takes the rate stored on the mission record
        /// and reads the analytic flag from the strDopEntiteArg it receives.
        /// </summary>
        private void RensZonesDiversesInfoClientWithMisFrm(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg, ref TableGroupeAutre strGraArg, ref TableDossierSuppl strDopEntiteArg)
        {
            // When the group is flagged for invoicing without VAT, the rate is null and the box is
            // blanked; otherwise the mission's stored rate is used.
            double? lfTvaTauxTVARetour = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGraArg.viGraFactureSansTVA) ? (double?)null : strGestionDevisArg.strTablesMission.strMia.vlfMiaTauxTVA;

            // Any rate of 100 or more is discarded: 20 is shown, while 100 or 150 blanks the box.
            // A null rate goes through lfNullZero before the comparison.
            if (ClassesDAO.CopyLibrary.lfNullZero(lfTvaTauxTVARetour) >= 100)
            {
                lfTvaTauxTVARetour = null;
            }
            this.txtTauxTVAMission.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(lfTvaTauxTVARetour, 2, true));
            gClsDatasExeCpt01.gbAffMessComptaAnalytiqueNonFrm = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDopEntiteArg.viDopAffMessComptaAnalytiqueNon);
        }

        /// <summary>
        /// Loads payment settings for a quote-based mission from the product record referenced by
        /// the quote line. It writes them into a StruRecondMission and lets Missions06 update the
        /// form's payment labels and zones.
        /// </summary>
        private void LoadDatasModeRgltOnOneMissionFacturationWithDmmFrm(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
            TableProduits strPrdArg = new TableProduits();
            TableProduitTer strPteArg = new TableProduitTer();
            TableProduitAutre strPraArg = new TableProduitAutre();

            StruRecondMission strRecondMissionArg = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMissionArg.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionArg);

            #region RechercherProduits

            // The product is found by its record number, and the lookup also fills the linked
            // TableProduitTer and TableProduitAutre records.
            strPrdArg.vlPrdNoEnreg = strGestionDevisArg.strDdl.vlDdlNoEnregPrdModeRegltNam;
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasValidDevisArg.strArg, strPrdArg, strPteArg, strPraArg);

            #endregion

            #region InfosBancaires

            // When the product has a bank information code, its label is looked up; otherwise the
            // combo shows a fixed default label.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPteArg.vszPteRegltInformationsBancaires)) > 0)
            {
                this.dbcInformationsBancairesMission.Text = ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(ClassesDAO.CopyLibrary.szNullVide(strPteArg.vszPteRegltInformationsBancaires));
            }
            else
            {
                // The same fixed default text is used in
                // LoadDatasModeRgltOnOneMissionFacturationWithMisFrm.
                this.dbcInformationsBancairesMission.Text = "Banque Virement paye";
            }

            #endregion

            #region ParamétrageRelancesReglementsMission

            // Payment mode, delay and payment day are copied from the product's TableProduitTer
            // fields.
            strRecondMissionArg.strDateDelaiRglt.vszCodeModeReglement = ClassesDAO.CopyLibrary.szNullVide(strPteArg.vszPteRegltModeReglement);
            strRecondMissionArg.strDateDelaiRglt.vlNbreDelaiReglementNew = strPteArg.vlPteRegltDelaiReglement;
            strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSaisi = strPteArg.vlPteRegltDateReglement;

            // Each value stored in a Sql field is also written to its matching Saisi (entered)
            // field, so the stored and entered values start out equal.
            strRecondMissionArg.strDateDelaiRglt.vlJourDateRgltSql = strPteArg.vlPteRegltDateReglement;
            strRecondMissionArg.strDateDelaiRglt.viMisDeCeMoisSql = strPteArg.viPteRegltDeCeMois;
            strRecondMissionArg.strDateDelaiRglt.viEchJourDateFactureSql = strPteArg.viPteRegltEchJourDateFacture;
            strRecondMissionArg.strDateDelaiRglt.vlJourFacturationSqlNew = strPteArg.vlPteRegltJourFacturation;
            strRecondMissionArg.strDateDelaiRglt.vszCodeTypeEcheance = strPteArg.vszPteRegltTypeEcheance;
            strRecondMissionArg.strDateDelaiRglt.vlNombreEcheance = strPteArg.vlPteRegltNombreEcheance;
            strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSql = strPteArg.vlPteRegltNbreJoursMoisSemEcheance;
            strRecondMissionArg.strDateDelaiRglt.vlNbreSemJrsEcheanceSaisis = strPteArg.vlPteRegltNbreJoursMoisSemEcheance;

            #endregion

            // The payment label is computed first, and the zones are then filled from the same
            // struct.
            ClassesDAO.Missions06.RensLibelleDateReglementWithStruRecondMission(ref strRecondMissionArg);
            ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMission(ref strRecondMissionArg);
        }

        /// <summary>
        /// Mission-based version of the payment loader. It reads bank information and payment
        /// settings from the mission's strMia record instead of a product.
        /// </summary>
        private void LoadDatasModeRgltOnOneMissionFacturationWithMisFrm(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
            StruRecondMission strRecondMissionArg = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            strRecondMissionArg.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionArg);

            // The bank label is resolved from strMia's code before the record is copied into the
            // struct below.
            string szLibelleInformationsBancairesRetour = ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(strGestionDevisArg.strTablesMission.strMia.vszMiaInformationsBancaires);

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szLibelleInformationsBancairesRetour)) > 0)
            {
                this.dbcInformationsBancairesMission.Text = szLibelleInformationsBancairesRetour;
            }
            else
            {
                this.dbcInformationsBancairesMission.Text = "Banque Virement paye";
            }

            // strMia is passed by reference, so the struct is filled straight from the mission
            // record held in strGestionDevisArg.
            ClassesDAO.Missions06.CopyTableMissionAutreToStruRecondMission(ref strRecondMissionArg, ref strGestionDevisArg.strTablesMission.strMia);
            ClassesDAO.Missions06.RensLibelleDateReglementWithStruRecondMission(ref strRecondMissionArg);
            ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMission(ref strRecondMissionArg);
        }

        /// <summary>
        /// Selects the mission's responsible and collaborator in their combos by code. The combos
        /// must already be loaded, since SelectedValue is matched against colCodeCollabo.
        /// </summary>
        private void AffRspCollabMissionFacturationFrm(ref StruDatasValidDevis strDatasValidDevisArg)
        {

            #region Responsable

            // A record number that is zero, after lNullZero, counts as having no person, and the
            // combo is given an empty value.
            if (ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisArg.strColRspMiss.vlColNoEnreg) != 0)
            {
                this.dbcResponsableMission.SelectedValue = strDatasValidDevisArg.strColRspMiss.vszColCodeCollabo;
            }
            else
            {
                this.dbcResponsableMission.SelectedValue = "";
            }

            #endregion

            #region Collaborateur

            if (ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisArg.strColCollMiss.vlColNoEnreg) != 0)
            {
                this.dbcCollaborateurMission.SelectedValue = strDatasValidDevisArg.strColCollMiss.vszColCodeCollabo;
            }
            else
            {
                this.dbcCollaborateurMission.SelectedValue = "";
            }
            #endregion

        }

        /// <summary>
        /// Fills the whole client and mission panel for a quote-based mission. Mission text, dates
        /// and the budget type come first, then accounts, email, responsible, owner and VAT. The
        /// sales default and address fields are then cleared, and the people combos are set last.
        /// </summary>
        private void AfficherDatasInfoClientMissionFacturationWithDmmFrm(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
            TableDossierCompteClient strDccArg = new TableDossierCompteClient();
            TableGroupeAutre strGraArg = new TableGroupeAutre();

            // Resets the group record before it reaches RensZonesDiversesInfoClientWithDmmFrm,
            // which computes the VAT rate from it without a lookup.
            RazStructTables.RazStruTableGroupeAutre(strGraArg);

            #region Générale

            this.txtEntiteFacturationMission.Text = strGestionDevisArg.strTablesMission.strDosEntite.vszDosNomDossier;
            this.txtDossierClientMission.Text = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strGestionDevisArg.strTablesMission.strDosDossier.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strGestionDevisArg.strTablesMission.strDosDossier.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strGestionDevisArg.strTablesMission.strDosDossier.vszDosCodeDossier)) + " " + "(" + ClassesDAO.CopyLibrary.szNullVide(strGestionDevisArg.strTablesMission.strDosDossier.vszDosCodeDossier) + ")";

            this.txtCodeMissionMission.Text = strGestionDevisArg.strMicDevisLMMission.vszMicCodeMission;
            this.txtLibelleMissionMission.Text = strGestionDevisArg.strMicDevisLMMission.vszMicLibelleMission;

            this.txtCodeMillesimeMission.Text = strGestionDevisArg.strMimDevisDateLM.vszMimCodeMillesime;

            // The quote's start and end dates are formatted through szRenvoieDatePourExportCoala.
            this.txtDateDebutMission.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strDdl.vDdlDateDebutDevis);
            this.txtDateFinMission.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionDevisArg.strDdl.vDdlDateFinDevis);
            // The budget dates copy the text of the mission date boxes, so they always match the
            // mission dates as shown.
            this.txtDateDebutBudget.Text = this.txtDateDebutMission.Text;
            this.txtDateFinBudget.Text = this.txtDateFinMission.Text;

            // For a quote-based mission the budget type is set to a fixed text and the combo is
            // disabled, so the user cannot change it here.
            this.dbcTypeBudgetMission.Text = "Détaillé";
            this.dbcTypeBudgetMission.Enabled = false;

            #endregion

            #region Comptes Mission

            // The dossier-client link is found by the record numbers of both the client dossier
            // and the entity.
            strDccArg.vlDccNoEnregDosDossier = strGestionDevisArg.strTablesMission.strDosDossier.vlDosNoEnreg;
            strDccArg.vlDccNoEnregDosEntite = strGestionDevisArg.strTablesMission.strDosEntite.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierCompteClient(strDatasValidDevisArg.strArg, strDccArg);
            // Fills the client and FD account boxes and the tiers and FD default accounts from the
            // link found above.
            RensTxtCompteClientWithTableComptesFrm(ref strDatasValidDevisArg, ref strGestionDevisArg, ref strDccArg);

            #endregion

            // strDosDossier is passed by reference out of the shared StruGestionDevis, so the
            // helpers read the same dossier record used above.
            AffAdresseEmail(ref strDatasValidDevisArg, ref strGestionDevisArg, ref strGestionDevisArg.strTablesMission.strDosDossier);
            AffResponsableDossier(ref strDatasValidDevisArg, ref strGestionDevisArg, strGestionDevisArg.strTablesMission.strDosDossier.vszDosResponsableDossier);
            AffDossierProprietaireFrm(ref strDatasValidDevisArg, ref strGestionDevisArg, strGestionDevisArg.strTablesMission.strDosDossier.vszDosProprietaireDossier);
            // Sets the VAT rate and the analytic-message flag from the reset group record and the
            // current period's history.
            RensZonesDiversesInfoClientWithDmmFrm(ref strDatasValidDevisArg, ref strGestionDevisArg, ref strGraArg);

            // The integer archive flag becomes a boolean, and bChkNullFalse maps that boolean to a
            // CheckState.
            this.chkDossierArchiveOnMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionDevisArg.strTablesMission.strDosDossier.viDosArchive));

            // The sales default account and address fields have no source for a quote-based
            // mission, so they are cleared to avoid showing values left from a previous node.
            this.gszCompteVenteParDefautCompte = null;
            this.gszCompteVenteParDefautSectAna = null;
            this.txtCompteVenteParDefautMission.Text = "";
            this.txtAdresse1Mission.Text = "";
            this.txtAdresse2Mission.Text = "";
            this.txtAdresse3Mission.Text = "";
            this.txtCodePostalMission.Text = "";
            this.txtVilleMission.Text = "";
            // Done last, once the combos loaded by LoadDataComboForMissionFacturation can match
            // the codes.
            AffRspCollabMissionFacturationFrm(ref strDatasValidDevisArg);
        }

        #endregion 90 - Procédures et Fonctions
    }
}
