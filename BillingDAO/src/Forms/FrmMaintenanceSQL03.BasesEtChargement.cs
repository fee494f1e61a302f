/*
 * Runs a SQL Server maintenance form that edits billing data: production, invoice lines, invoice
 * headers, due dates and extra invoice lines, each with its own ADO recordset. The constructor
 * stores the shared argument and library objects, builds one query helper per data-bound combo,
 * then wires every button, combo and text-box event to its handler. On Load the form builds the
 * main filter, opens the SqlConnection and the ADO base, and fills every combo. Closing the form
 * releases the five recordsets and both connections. The production code keeps the integer
 * position glPosPro in step with the recordset cursor, and builds a SQL WHERE clause from the
 * production selection controls.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL03 : Form
    {
        #region Propriétés        

        /// <summary>
        /// The argument and library objects passed to the constructor; every helper built below
        /// receives this same pair.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Builds the SELECT queries that fill the entity, group, mission, vintage and collaborator
        /// combos in LoadDbComboOthersFrm.
        /// </summary>
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private BillingDAO.Libraries.Devise01 Devise01 { get; set; }

        /// <summary>
        /// One ADO recordset per table edited on its own tab, created with the form and closed only
        /// by CloseRecordsetsAndDatabaseFrm when the form closes.
        /// </summary>
        private Recordset gRcdPro = new RecordsetClass(); // Pour table production.
        private Recordset gRcdLfa = new RecordsetClass(); // Pour table ligne de facture.
        private Recordset gRcdFaa = new RecordsetClass(); // Pour table en-tête de facture.
        private Recordset gRcdFae = new RecordsetClass(); // Pour table échéances de facture.
        private Recordset gRcdLfi = new RecordsetClass(); // Pour table Lignes complémentaires de facture.
        #endregion

        #region Constructeur

        /// <summary>
        /// Order matters: helpers are built before InitializeComponent, currency settings are
        /// applied before the controls exist, and handlers are attached last because the controls
        /// they refer to are only created by InitializeComponent.
        /// </summary>
        public FrmMaintenanceSQL03(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // The query, reset, rewrite and currency helpers all share the constructor's argument
            // and library pair, so they work with the same connection settings.
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            Devise01 = new BillingDAO.Libraries.Devise01(myArgumentsDAO, myClassesDAO);

            // Each combo gets its own ClsForDataCombo, so the data loaded by LoadDatas for one
            // combo stays bound to that combo alone by ConnectDbComboToDatas.
            clsForDataComboEntiteProd = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrpFactProd = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDossierProd = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMissionProd = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMillesimeProd = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollaboProd = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCategorieProd = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCategorieProModif = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollaboProdModif = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDossierFacModif = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCategorieLfaModif = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCategorieFaaModif = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            //
            ArgumentsDAO.SetCodePaysAndDecimalesForMonnaie();
            //
            InitializeComponent();
            //
            Icon = EnumResources.copieTableSqlSvr;
            // Appends the server name to the title that InitializeComponent gives the form, which
            // is why this runs after it.
            this.Text += ClassesDAO.Library.szGetNomServeurWithTiret();

            // FormClosed releases the recordsets and connections, and Load opens the connection
            // and fills the combos, so these two handlers frame the form's whole database use.
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMaintenanceSQL03_FormClosed);
            this.Load += new System.EventHandler(this.FrmMaintenanceSQL03_Load);
            cmdQuitter.Click += cmdQuitter_Click;
            /*Onglet Production*/
            cmdReafficherDonneesProduction.Click += new System.EventHandler(this.cmdReafficherDonneesProduction_Click);
            cmdLancerModifProduction.Click += new System.EventHandler(this.cmdLancerModifProduction_Click);
            cmdChoixProduitModPro.Click += new System.EventHandler(this.cmdChoixProduitModPro_Click);
            cmdEnregistrerPro.Click += new System.EventHandler(this.cmdEnregistrerPro_Click);
            cmdProEnregPcdt.Click += new System.EventHandler(this.cmdProEnregPcdt_Click);
            cmdProEnregSvt.Click += new System.EventHandler(this.cmdProEnregSvt_Click);
            cmdProDebutEnreg.Click += new System.EventHandler(this.cmdProDebutEnreg_Click);
            cmdProFinEnreg.Click += new System.EventHandler(this.cmdProFinEnreg_Click);
            cmdSupprimerPro.Click += new System.EventHandler(this.cmdSupprimerPro_Click);
            dbcProCafChoixCategorie.SelectedValueChanged += new System.EventHandler(this.dbcProCafChoixCategorie_SelectedValueChanged);
            dbcProColChoixCollabo.SelectedValueChanged += new System.EventHandler(this.dbcProColChoixCollabo_SelectedValueChanged);
            cmdChoixMissionModProd.Click += cmdChoixMissionModProd_Click1;
            /*Onglet Facture*/
            txtFacImputationAvoirPrlvt.Validating += new System.ComponentModel.CancelEventHandler(this.txtFacImputationAvoirPrlvt_Validating);
            cmdChargerDatasFacture.Click += new System.EventHandler(this.cmdChargerDatasFacture_Click);
            cmdImprimerFacture.Click += new System.EventHandler(this.cmdImprimerFacture_Click);
            cmdDenumeroterFacture.Click += new System.EventHandler(this.cmdDenumeroterFacture_Click);
            cmdExtractPdfFacture.Click += new System.EventHandler(this.cmdExtractPdfFacture_Click);
            cmdEnregistrerFac.Click += new System.EventHandler(this.cmdEnregistrerFac_Click);
            dbcFacDosChoixDossier.SelectedValueChanged += new System.EventHandler(this.dbcFacDosChoixDossier_SelectedValueChanged);

            /*Onglet Ligne de Facture Automatique*/
            cmdChoixProduitSelProd.Click += new System.EventHandler(this.cmdChoixProduitSelProd_Click);
            cmdChoixGroupeFacture.Click += new System.EventHandler(this.cmdChoixGroupeFacture_Click);
            cmdSupprimerFac.Click += new System.EventHandler(this.cmdSupprimerFac_Click);
            cmdEnregistrerLfa.Click += new System.EventHandler(this.cmdEnregistrerLfa_Click);
            cmdLfaEnregPcdt.Click += new System.EventHandler(this.cmdLfaEnregPcdt_Click);
            cmdLfaEnregSvt.Click += new System.EventHandler(this.cmdLfaEnregSvt_Click);
            cmdLfaDebutEnreg.Click += new System.EventHandler(this.cmdLfaDebutEnreg_Click);
            cmdLfaFinEnreg.Click += new System.EventHandler(this.cmdLfaFinEnreg_Click);
            dbcLfaCafChoixCategorie.SelectedValueChanged += new System.EventHandler(this.dbcLfaCafChoixCategorie_SelectedValueChanged);
            cmdChoixMissionLfa.Click += new System.EventHandler(this.cmdChoixMissionLfa_Click);
            cmdSupprimerLfa.Click += new System.EventHandler(this.cmdSupprimerLfa_Click);
            cmdAjouterLfa.Click += new System.EventHandler(this.cmdAjouterLfa_Click);

            /*Onglet Entête de Facture Automatique*/
            cmdEnregistrerFaa.Click += new System.EventHandler(this.cmdEnregistrerFaa_Click);
            cmdFaaEnregPcdt.Click += new System.EventHandler(this.cmdFaaEnregPcdt_Click);
            cmdFaaEnregSvt.Click += new System.EventHandler(this.cmdFaaEnregSvt_Click);
            cmdFaaDebutEnreg.Click += new System.EventHandler(this.cmdFaaDebutEnreg_Click);
            cmdFaaFinEnreg.Click += new System.EventHandler(this.cmdFaaFinEnreg_Click);
            dbcFaaCafChoixCategorie.SelectedValueChanged += new System.EventHandler(this.dbcFaaCafChoixCategorie_SelectedValueChanged);
            cmdSupprimerFaa.Click += new System.EventHandler(this.cmdSupprimerFaa_Click);

            /*Onglet Echéance de Facture Automatique*/
            txtFaeImputationAvoirPrlvt.Validating += new System.ComponentModel.CancelEventHandler(this.txtFaeImputationAvoirPrlvt_Validating);
            cmdEnregistrerFae.Click += new System.EventHandler(this.cmdEnregistrerFae_Click);
            cmdFaeEnregPcdt.Click += new System.EventHandler(this.cmdFaeEnregPcdt_Click);
            cmdFaeEnregSvt.Click += new System.EventHandler(this.cmdFaeEnregSvt_Click);
            cmdFaeDebutEnreg.Click += new System.EventHandler(this.cmdFaeDebutEnreg_Click);
            cmdFaeFinEnreg.Click += new System.EventHandler(this.cmdFaeFinEnreg_Click);
            cmdSupprimerFae.Click += new System.EventHandler(this.cmdSupprimerFae_Click);
            dbcDelaiReglement.SelectedValueChanged += new System.EventHandler(this.dbcDelaiReglement_SelectedValueChanged);
            optDateRgltDateDeFacture.CheckedChanged += new System.EventHandler(this.optDateRgltDateDeFacture_CheckedChanged);
            optDateRgltDeCeMois.CheckedChanged += new System.EventHandler(this.optDateRgltDeCeMois_CheckedChanged);
            optDateRgltFinDeMois.CheckedChanged += new System.EventHandler(this.optDateRgltFinDeMois_CheckedChanged);
            optDateRgltIndefini.CheckedChanged += new System.EventHandler(this.optDateRgltIndefini_CheckedChanged);
            optDateRgltMoisSuivant.CheckedChanged += new System.EventHandler(this.optDateRgltMoisSuivant_CheckedChanged);
            optDateRgltMoisSuivant10.CheckedChanged += new System.EventHandler(this.optDateRgltMoisSuivant10_CheckedChanged);
            optDateRgltMoisSuivant20.CheckedChanged += new System.EventHandler(this.optDateRgltMoisSuivant20_CheckedChanged);
            txtJourDateReglement.Validating += new System.ComponentModel.CancelEventHandler(this.txtJourDateReglement_Validating);
            txtFacDateEcheance.Validating += new System.ComponentModel.CancelEventHandler(this.txtFacDateEcheance_Validating);
            txtFacDateFacture.Validating += new System.ComponentModel.CancelEventHandler(this.txtFacDateFacture_Validating);
            dbcTypeEcheance.SelectedValueChanged += new System.EventHandler(this.dbcTypeEcheance_SelectedValueChanged);
            cmdAideTxtFaeMontantTTC.Click += new System.EventHandler(this.cmdAideTxtFaeMontantTTC_Click);
            cmdAideTxtFaeImputationAvoirPrlvt.Click += new System.EventHandler(this.cmdAideTxtFaeImputationAvoirPrlvt_Click);
            cmdAideTxtFacImputationAvoirPrlvt.Click += new System.EventHandler(this.cmdAideTxtFacImputationAvoirPrlvt_Click);
            cmdAideChkFaeEcheanceNonPrelevee.Click += new System.EventHandler(this.cmdAideChkFaeEcheanceNonPrelevee_Click);
            cmdAideChkFacFactureNonPrelevee.Click += new System.EventHandler(this.cmdAideChkFacFactureNonPrelevee_Click);
            cmdAideFacture.Click += new System.EventHandler(this.cmdAideFacture_Click);

            /*Onglet Ligne de Facturation Manuelle*/
            //
            cmdChoixCommentairePrlvt.Click += new System.EventHandler(this.cmdChoixCommentairePrlvt_Click);
            cmdChoixLibelleComptabilisationFab.Click += new System.EventHandler(this.cmdChoixLibelleComptabilisationFab_Click);

            /*Onglet Entête de Facturation Manuelle*/
            //
            cmdChoixCommentaireFactureFab.Click += new System.EventHandler(this.cmdChoixCommentaireFactureFab_Click);
            cmdChoixLibelleFactureFab.Click += new System.EventHandler(this.cmdChoixLibelleFactureFab_Click);
            cmdChoixPiedFactureFab.Click += new System.EventHandler(this.cmdChoixPiedFactureFab_Click);
            cmdChoixTitreFactureFab.Click += new System.EventHandler(this.cmdChoixTitreFactureFab_Click);
            cmdChoixCommentaireFactureFli.Click += new System.EventHandler(this.cmdChoixCommentaireFactureFli_Click);
            cmdChoixLibelleFactureFli.Click += new System.EventHandler(this.cmdChoixLibelleFactureFli_Click);
            cmdChoixPiedFactureFli.Click += new System.EventHandler(this.cmdChoixPiedFactureFli_Click);
            cmdChoixTitreFactureFli.Click += new System.EventHandler(this.cmdChoixTitreFactureFli_Click);
            cmdChoixAcompteLibelle.Click += new System.EventHandler(this.cmdChoixAcompteLibelle_Click);

            /*Onglet Ligne de Facturation Manuelle détails*/
            cmdEnregistrerLfi.Click += new System.EventHandler(this.cmdEnregistrerLfi_Click);
            cmdLfiEnregPcdt.Click += new System.EventHandler(this.cmdLfiEnregPcdt_Click);
            cmdLfiEnregSvt.Click += new System.EventHandler(this.cmdLfiEnregSvt_Click);
            cmdLfiDebutEnreg.Click += new System.EventHandler(this.cmdLfiDebutEnreg_Click);
            cmdLfiFinEnreg.Click += new System.EventHandler(this.cmdLfiFinEnreg_Click);
        }

        #endregion

        #region Procédures diverses
        /// <summary>
        /// Each of the five recordsets is closed first, then the ADO base named by strTbaSql and
        /// the SqlConnection held in ObjetConnection, so no recordset is left open on a closed
        /// connection.
        /// </summary>
        private void CloseRecordsetsAndDatabaseFrm()
        {
            // Fermer les recordsets
            CloseRecordsetProFrm();
            CloseRecordsetLfaFrm();
            CloseRecordsetFaaFrm();
            CloseRecordsetLfiFrm();
            CloseRecordsetFaeFrm();
            // Fermer la base de données
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
        }

        /// <summary>
        /// Opens two connections in the GI direction: a SqlConnection returned by ref into
        /// ObjetConnection, which every combo load uses, and the ADO base described by strArg,
        /// opened with no exception dialog and with the program-end option set.
        /// </summary>
        private void OpenDatabasesFrm()
        {
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetConnection, (int)EnumSens.frn_SensGi);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, (int)EnumSens.frn_SensGi, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
        }

        /// <summary>
        /// Releases every recordset and connection, then clears the flag that Load set once the
        /// combos were filled.
        /// </summary>
        private void FrmMaintenanceSQL03_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.CloseRecordsetsAndDatabaseFrm();
            gbTestZonesRgltFrm = false;
        }

        /// <summary>
        /// Opens the databases first because every LoadDatas call reads through ObjetConnection.
        /// Each combo is filled by a LoadDatas and ConnectDbComboToDatas pair that names the
        /// display column and the value column. Selection combos take codes as their values, and
        /// the edit combos take record numbers (NoEnreg).
        /// </summary>
        private void LoadDbComboOthersFrm()
        {
            // Both chooser objects are reset before their queries are built, so no result left
            // from a prior use changes the query text.
            var ClsChoixDossier = new BillingDAO.Dossiers.ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
            var clsChoixCategorie = new BillingDAO.ProduitsCategorie.clsChoixCategorie03(ArgumentsDAO, ClassesDAO);
            ClsChoixDossier.RazElementsForResultat();
            clsChoixCategorie.RazElementsForResultat();
            this.OpenDatabasesFrm();
            // The value member dosCodeDossier is the code that
            // szRenvClauseWhereForModifProductionFrm later compares with codeEntite.
            clsForDataComboEntiteProd.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlEntites(true, ConstantsTypes.EnumChoixDossierWithMission.Autre), "Dossiers");
            clsForDataComboEntiteProd.ConnectDbComboToDatas(dbcCodeEntiteSelProd, "dosNomCodeDossier001", "dosCodeDossier");
            clsForDataComboGrpFactProd.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, false), "Groupes");
            clsForDataComboGrpFactProd.ConnectDbComboToDatas(dbcGroupeFacturationSelProd, "grpLibCodeGroupe0001", "grpCodeGroupe");
            clsForDataComboDossierProd.LoadDatas(ObjetConnection, ClsChoixDossier.szQryCtrlDossiers(), "Dossiers");
            clsForDataComboDossierProd.ConnectDbComboToDatas(dbcDossierClientSelProd, "dosNomCodeDossier001", "dosCodeDossier");
            // Shows up to 15 rows when the dossier list drops down.
            dbcDossierClientSelProd.MaxDropDownItems = 15;
            clsForDataComboMissionProd.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(true), "MissionCode");
            // This combo's value is the numeric micNoEnreg, which is why the WHERE builder
            // converts it to an integer before comparing it with misNoEnregMic.
            clsForDataComboMissionProd.ConnectDbComboToDatas(dbcCodeLibelleMissionSelProd, "micLibCodeMission001", "micNoEnreg");
            clsForDataComboMillesimeProd.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime");
            clsForDataComboMillesimeProd.ConnectDbComboToDatas(dbcMillesimeSelProd, "mimCodeMillesime001", "mimCodeMillesime");
            // Both collaborator combos use the same query, with active and inactive collaborators
            // and a null first argument; only their value columns differ (code here, colNoEnreg
            // for the edit combo).
            clsForDataComboCollaboProd.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, (int)EnumChoixCollaboActifInactif.ActifInactif, false), "Collaborateurs");
            clsForDataComboCollaboProd.ConnectDbComboToDatas(dbcCodeCollaboSelProd, "colNomCodeCollabo0001", "colCodeCollabo");

            // Onglets Production.
            clsChoixCategorie.RazElementsForResultat();
            clsChoixCategorie.gEnumOrderByChoixCategorieFamilleVpdFrm = EnumOrderByChoixCategorieFamille.WithCode;
            clsChoixCategorie.gEnumCodeCategorieFamilleSaisieVpdFrm = EnumCodeCategorieFamilleSaisie.CodeLibelle;
            clsChoixCategorie.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.ForProduction;
            clsChoixCategorie.gStrFiltrePrcp01 = gStrFiltrePrcp01;
            clsChoixCategorie.gbWithCategorieNullVpdFrm = false;
            clsChoixCategorie.gbLibelleDeBaseVpdFrm = true;
            clsChoixCategorie.gbFactActPrevActivationVpdFrm = true;
            clsChoixCategorie.gbReglesACRABULIActivationVpdFrm = true;
            // The selection combo uses cafCodeCategorie as its value, and the WHERE builder
            // compares that code with codeCategorieProduction.
            clsForDataComboCategorieProd.LoadDatas(ObjetConnection, clsChoixCategorie.szQryCtrlCategorie(), "CategorieFamille");
            clsForDataComboCategorieProd.ConnectDbComboToDatas(dbcCodeCategorieSelProd, "cafNomCodeCategorie001", "cafCodeCategorie");
            // Pour un collaborateur ET la catégorie implicite ET la catégorie utilisateur(car catégorie codeLibelle donc pas prise en compte par ClsChoixCategorie03),
            clsChoixCategorie.RazElementsForResultat();
            clsChoixCategorie.gEnumOrderByChoixCategorieFamilleVpdFrm = EnumOrderByChoixCategorieFamille.WithCode;
            clsChoixCategorie.gEnumCodeCategorieFamilleSaisieVpdFrm = EnumCodeCategorieFamilleSaisie.CodeLibelle;
            clsChoixCategorie.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.ForProduction;
            clsChoixCategorie.gStrFiltrePrcp01 = gStrFiltrePrcp01;
            clsChoixCategorie.gbWithCategorieNullVpdFrm = false;
            clsChoixCategorie.gbLibelleDeBaseVpdFrm = true;
            clsChoixCategorie.gbFactActPrevActivationVpdFrm = true;
            clsChoixCategorie.gbReglesACRABULIActivationVpdFrm = true;
            // Same query as the production selection combo above, but the edit combo is bound by
            // cafNoEnreg rather than by the category code.
            clsForDataComboCategorieProModif.LoadDatas(ObjetConnection, clsChoixCategorie.szQryCtrlCategorie(), "CategorieFamille");
            clsForDataComboCategorieProModif.ConnectDbComboToDatas(dbcProCafChoixCategorie, "cafNomCodeCategorie001", "cafNoEnreg");
            clsForDataComboCollaboProdModif.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, (int)EnumChoixCollaboActifInactif.ActifInactif, false), "Collaborateurs");
            clsForDataComboCollaboProdModif.ConnectDbComboToDatas(dbcProColChoixCollabo, "colNomCodeCollabo0001", "colNoEnreg");

            // Onglets Facture.

            // Onglet Entête de Facture Automatique.
            clsChoixCategorie.RazElementsForResultat();
            clsChoixCategorie.gEnumOrderByChoixCategorieFamilleVpdFrm = EnumOrderByChoixCategorieFamille.WithCode;
            clsChoixCategorie.gEnumCodeCategorieFamilleSaisieVpdFrm = EnumCodeCategorieFamilleSaisie.CodeLibelle;
            // The invoice-header tab takes its categories from the ForLigneFactureAutomatique
            // family.
            clsChoixCategorie.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.ForLigneFactureAutomatique;
            clsChoixCategorie.gStrFiltrePrcp01 = gStrFiltrePrcp01;
            clsChoixCategorie.gbWithCategorieNullVpdFrm = false;
            clsChoixCategorie.gbLibelleDeBaseVpdFrm = true;
            clsChoixCategorie.gbFactActPrevActivationVpdFrm = true;
            clsChoixCategorie.gbReglesACRABULIActivationVpdFrm = true;
            clsForDataComboCategorieFaaModif.LoadDatas(ObjetConnection, clsChoixCategorie.szQryCtrlCategorie(), "CategorieFamille");
            clsForDataComboCategorieFaaModif.ConnectDbComboToDatas(dbcFaaCafChoixCategorie, "cafNomCodeCategorie001", "cafNoEnreg");

            // Onglet Ligne de facture automatique.
            clsChoixCategorie.RazElementsForResultat();
            clsChoixCategorie.gEnumOrderByChoixCategorieFamilleVpdFrm = EnumOrderByChoixCategorieFamille.WithCode;
            clsChoixCategorie.gEnumCodeCategorieFamilleSaisieVpdFrm = EnumCodeCategorieFamilleSaisie.CodeLibelle;
            // The invoice-line tab takes its categories from the ForRegleMission family, not from
            // the family used for headers.
            clsChoixCategorie.gEnumChoixCategorieFamilleVpdFrm = EnumChoixCategorieFamille.ForRegleMission;
            clsChoixCategorie.gStrFiltrePrcp01 = gStrFiltrePrcp01;
            clsChoixCategorie.gbWithCategorieNullVpdFrm = false;
            clsChoixCategorie.gbLibelleDeBaseVpdFrm = true;
            clsChoixCategorie.gbFactActPrevActivationVpdFrm = true;
            clsChoixCategorie.gbReglesACRABULIActivationVpdFrm = true;
            // Like the other edit combos, this one is bound by cafNoEnreg.
            clsForDataComboCategorieLfaModif.LoadDatas(ObjetConnection, clsChoixCategorie.szQryCtrlCategorie(), "CategorieFamille");
            clsForDataComboCategorieLfaModif.ConnectDbComboToDatas(dbcLfaCafChoixCategorie, "cafNomCodeCategorie001", "cafNoEnreg");

            // Onglet Facturation Manuelle.
            clsForDataComboDossierFacModif.LoadDatas(ObjetConnection, ClsChoixDossier.szQryCtrlDossiers(), "Dossiers");
            clsForDataComboDossierFacModif.ConnectDbComboToDatas(dbcFacDosChoixDossier, "dosNomCodeDossier001", "dosNoEnreg");
            dbcFacDosChoixDossier.MaxDropDownItems = 15;
        }
        /// <summary>
        /// gStrFiltrePrcp01 must be filled before LoadDbComboOthersFrm, because every category
        /// block copies it into the chooser. gbLoadForm stays true only while the combos load.
        /// gbTestZonesRgltFrm is set true after the loads and is cleared again on close.
        /// </summary>
        private void FrmMaintenanceSQL03_Load(object sender, System.EventArgs e)
        {
            // The struct is initialized, then replaced by the value that
            // RensStruFiltrePrcp01Library returns from ArgumentsDAO.strFiltrePrcp01, which is
            // passed by ref.
            gStrFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            gStrFiltrePrcp01.Initialize();
            var cAppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            gStrFiltrePrcp01 = cAppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
            //
            gbLoadForm = true;
            // LoadDbComboOthersFrm opens the connections, so LoadDataComboForFacFrm runs with
            // ObjetConnection already open.
            LoadDbComboOthersFrm();
            LoadDataComboForFacFrm();
            gbLoadForm = false;
            gbTestZonesRgltFrm = true;

            /*Onglet Facture*/
            chkFacFactureNonPrelevee.Text = "Facture non prélevée";
            /*Onglet Echéance de Facture Automatique*/
            chkFaeEcheanceNonPrelevee.Text = "Echéance non prélevée";
            /*Onglet Entête de facture Manuelle*/
            lblFacTxtImputationAvoirPrlvt.Text = "Imputation avoir";            
            /*Onglet Entête de facture Automatique*/
            lblTxtFaeImputationAvoirPrlvt.Text = "Imputation avoir";
            /*Onglet Entête de facture manuelle détails*/
            lblTxtFaeMontantTTC.Text = "Montant TTC";
        }

        /// <summary>
        /// Close raises FormClosed, which releases the recordsets and connections, so quitting
        /// needs no cleanup of its own.
        /// </summary>
        private void cmdQuitter_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        #endregion

        #region Fonctions communes pour les recordsets de type Production
        /* EnregSvtMoveNextPro. */
        private void EnregSvtMoveNextPro()
        {
            // ADO raises an error on MoveNext when EOF is already true, so EOF is tested first.
            // glPosPro is the 1-based position that goes with the cursor. Example with 3 records
            // on the third: MoveNext reaches EOF and glPosPro becomes 4, so the cursor returns to
            // the last record and glPosPro to 3, and Next on the last record stays there.
            if (!gRcdPro.EOF)
            {
                gRcdPro.MoveNext();
                glPosPro = glPosPro + 1;
                if ((glPosPro > gRcdPro.RecordCount || (gRcdPro.EOF)))
                {
                    gRcdPro.MoveLast();
                    glPosPro = gRcdPro.RecordCount;
                }
            }
            else
            {
                // At EOF, the cursor moves back to the last record and the position is set to the
                // record count.
                gRcdPro.MoveLast();
                glPosPro = gRcdPro.RecordCount;
            }
        }

        /* EnregPcdtMovePreviousPro. */
        private void EnregPcdtMovePreviousPro()
        {
            // This mirrors EnregSvtMoveNextPro at the start of the set. Example: on record 1,
            // MovePrevious reaches BOF and glPosPro becomes 0, so the cursor returns to the first
            // record and glPosPro to 1.
            if (!gRcdPro.BOF)
            {
                gRcdPro.MovePrevious(); // Passe enreg précédent.
                glPosPro = glPosPro - 1;
                if ((glPosPro < 1 || (gRcdPro.BOF)))
                {
                    gRcdPro.MoveFirst();
                    glPosPro = 1;
                }
            }
            else
            {
                gRcdPro.MoveFirst(); // on est déjà au début.
                glPosPro = 1;
            }
        }

        /* PositionneEnregProFrm. */
        private void PositionneEnregProFrm()
        {
            // Puts the cursor back at glPosPro by walking from the first record, for example after
            // the recordset is reloaded. A count of 0, or the -1 that ADO reports when the count
            // is not available, clears the display instead of moving.
            if (gRcdPro.RecordCount > 0)
            {
                gRcdPro.MoveFirst();
                // Example with 5 records and glPosPro 3: two MoveNext calls reach record 3 and the
                // loop stops. With glPosPro 8, or 0 or less, lPosition passes 5 without a match,
                // so the cursor goes to the last record and glPosPro becomes 5.
                int lPosition = 1;
                bool bLoopExitFlag = false;
                while (!bLoopExitFlag)
                {
                    if (lPosition == glPosPro)
                    {
                        bLoopExitFlag = true;
                    }
                    else
                    {
                        lPosition = lPosition + 1;
                        if (lPosition > gRcdPro.RecordCount)
                        {
                            bLoopExitFlag = true;
                            gRcdPro.MoveLast();
                            glPosPro = gRcdPro.RecordCount;
                        }
                        else
                        {
                            gRcdPro.MoveNext();
                        }
                    }
                }

                // The current record is shown only after the cursor and glPosPro agree.
                AffEnregCourantProRecordSetFrm();
            }
            else
            {
                RazAffEnregCourantProRecordSetFrm();
            }
        }

        /// <summary>
        /// Builds the filter text for the production query from the selection controls, skipping
        /// every empty control. AjoutAndSqlWhereFrm is called before each condition to join it to
        /// any condition already added. Example: a start date and a collaborator give "proDate
        /// &gt;= &lt;date&gt;" joined to "colCodeCollabo = &lt;quoted code&gt;". With nothing
        /// filled, the result is an empty string.
        /// </summary>
        private string szRenvClauseWhereForModifProductionFrm()
        {
            string szRenvClauseWhereForModifProductionFrmRet = default;
            string szChaine;
            System.DateTime? dtVar;

            szRenvClauseWhereForModifProductionFrmRet = "";
            //
            dtVar = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutSelProd.Text, true));
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtVar))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseWhereForModifProductionFrmRet);
                // The date is written in SQL Server form by szRenvDateSQLSqlSrvr, so the text
                // typed on screen is never put into the query as-is.
                szRenvClauseWhereForModifProductionFrmRet = szRenvClauseWhereForModifProductionFrmRet + "proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(dtVar);
            }
            dtVar = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinSelProd.Text, true));
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtVar))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseWhereForModifProductionFrmRet);
                // The end date is inclusive, so together with the start date the range keeps both
                // bounds.
                szRenvClauseWhereForModifProductionFrmRet = szRenvClauseWhereForModifProductionFrmRet + "proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(dtVar);
            }
            // Combos give their selected value, which here is a code, so it is quoted by
            // szRenvChaineSQL before it is compared.
            szChaine = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteSelProd);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseWhereForModifProductionFrmRet);
                szRenvClauseWhereForModifProductionFrmRet = szRenvClauseWhereForModifProductionFrmRet + "codeEntite = " + ClassesDAO.Library.szRenvChaineSQL(szChaine);
            }

            szChaine = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationSelProd);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseWhereForModifProductionFrmRet);
                szRenvClauseWhereForModifProductionFrmRet = szRenvClauseWhereForModifProductionFrmRet + "grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(szChaine);
            }

            szChaine = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientSelProd);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseWhereForModifProductionFrmRet);
                szRenvClauseWhereForModifProductionFrmRet = szRenvClauseWhereForModifProductionFrmRet + "codeDossier = " + ClassesDAO.Library.szRenvChaineSQL(szChaine);
            }

            szChaine = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeLibelleMissionSelProd);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseWhereForModifProductionFrmRet);
                // The mission combo's value is micNoEnreg, so it is converted to an integer and
                // written as a number for misNoEnregMic.
                szRenvClauseWhereForModifProductionFrmRet = szRenvClauseWhereForModifProductionFrmRet + "misNoEnregMic = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szChaine, true, true));
            }

            szChaine = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcMillesimeSelProd);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseWhereForModifProductionFrmRet);
                // The vintage combo's value is mimCodeMillesime, a code, so it is quoted rather
                // than converted.
                szRenvClauseWhereForModifProductionFrmRet = szRenvClauseWhereForModifProductionFrmRet + "misCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(szChaine);
            }

            szChaine = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeCollaboSelProd);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseWhereForModifProductionFrmRet);
                szRenvClauseWhereForModifProductionFrmRet = szRenvClauseWhereForModifProductionFrmRet + "colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(szChaine);
            }

            szChaine = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeCategorieSelProd);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseWhereForModifProductionFrmRet);
                szRenvClauseWhereForModifProductionFrmRet = szRenvClauseWhereForModifProductionFrmRet + "codeCategorieProduction = " + ClassesDAO.Library.szRenvChaineSQL(szChaine);
            }

            // Product type, product code and record number come from free text boxes rather than
            // from combos, and each is normalized by vszRenvoieVariantChaine before the null test.
            szChaine = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeTypeProduitSelProd.Text, true);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseWhereForModifProductionFrmRet);
                szRenvClauseWhereForModifProductionFrmRet = szRenvClauseWhereForModifProductionFrmRet + "codeCategorieProduit = " + ClassesDAO.Library.szRenvChaineSQL(szChaine);
            }

            szChaine = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeProduitSelProd.Text, true);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseWhereForModifProductionFrmRet);
                szRenvClauseWhereForModifProductionFrmRet = szRenvClauseWhereForModifProductionFrmRet + "prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(szChaine);
            }

            szChaine = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregProd.Text, true);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseWhereForModifProductionFrmRet);
                // The record number is converted to an integer with different flags from those
                // used for the mission number, then written as a number for proNoEnreg.
                szRenvClauseWhereForModifProductionFrmRet = szRenvClauseWhereForModifProductionFrmRet + "proNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szChaine, true, false));
            }

            // The result has no WHERE keyword of its own; the caller adds it to the production
            // query.
            return szRenvClauseWhereForModifProductionFrmRet;
        }
        #endregion
    }
}
