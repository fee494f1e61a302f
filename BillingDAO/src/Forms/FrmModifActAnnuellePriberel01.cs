/*
 * Presents a window where the user narrows down missions by entity, billing group, client file,
 * mission code, millésime, mission and budget dates and time-budget management type, then picks
 * one of nine treatments and runs it with Lancer. When the form loads, six drop-down lists are
 * filled from SQL Server over a single connection. On Lancer, the screen filters are copied into a
 * filter structure, and a temporary missions table is filled from it and checked for at least one
 * row. Only then does the matching activity grid, budget operation window or mission report open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
//
using BillingCore = CalneLia.BillingCore;
using System.Data.SqlClient;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Holds no business data beyond the two DAO objects passed in; every query, filter and child
    /// window below is built from them.
    /// </summary>
    public class FrmModifActAnnuellePriberel01 : Form
    {
        #region Variables niveau classe

        /// <summary>
        /// Argument holder passed to every helper and child window; its strArg supplies the base
        /// filter values, the user id and the application code given to the report.
        /// </summary>
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Library object used for database access, conversions, messages and the missions fill
        /// routine.
        /// </summary>
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        // Gestion table Requêtes et Renseignements
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        // Filtres pour saisie
        private BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }
        // Liste déroulante
        private LibrariesBdd.ClsForDataCombo clsForDataComboEntiteMiss01, clsForDataComboGrpMiss01, clsForDataComboDosMiss01, clsForDataComboCodeLibMisMiss01, clsForDataComboMilMiss01, clsForDataComboProdActSel;

        #endregion

        #region Contrôles de l'interface

        /// <summary>
        /// Not assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button cmdAideOptImporterModeleBudget;
        internal System.Windows.Forms.Button cmdAideOptModifierDatesBudgetMission;
        internal System.Windows.Forms.RadioButton optModifierDatesBudgetMission;
        internal System.Windows.Forms.ToolStripMenuItem ParamètresToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
        internal System.Windows.Forms.GroupBox grpSelectionMissions;
        internal System.Windows.Forms.GroupBox grpTypeGestionBudgetMission;
        internal System.Windows.Forms.RadioButton optTypeGestionBudgetMissionTous;
        internal System.Windows.Forms.RadioButton optTypeGestionBudgetMissionNonRenseigne;
        internal System.Windows.Forms.RadioButton optTypeGestionBudgetMissionPRIBEREL_SANS;
        internal System.Windows.Forms.RadioButton optTypeGestionBudgetMissionPRIBEREL_GLOBAL;
        internal System.Windows.Forms.RadioButton optTypeGestionBudgetMissionPRIBEREL_DETAILLE;
        /// <summary>
        /// Masked as 00/00/0000; its Text becomes a budget start date filter only when the
        /// conversion yields a non-null value.
        /// </summary>
        internal System.Windows.Forms.MaskedTextBox txtDateDebutBudgetMiss01;
        internal System.Windows.Forms.ComboBox dbcCodeEntiteMiss01;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label26;
        internal System.Windows.Forms.MaskedTextBox txtDateFinBudgetMiss01;
        internal System.Windows.Forms.ComboBox dbcDossierClientMiss01;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox dbcCodeLibelleMissionMiss01;
        internal System.Windows.Forms.MaskedTextBox txtDateDebutMissionMiss01;
        internal System.Windows.Forms.ComboBox dbcMillesimeMiss01;
        internal System.Windows.Forms.Label Label41;
        internal System.Windows.Forms.ComboBox dbcGroupeFacturationMiss01;
        internal System.Windows.Forms.MaskedTextBox txtDateFinMissionMiss01;
        internal System.Windows.Forms.Label Label25;
        internal System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.Label Label22;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.RadioButton optImporterModeleBudget;
        internal System.Windows.Forms.GroupBox grpSelectionActivites;
        internal System.Windows.Forms.Label Label18;
        /// <summary>
        /// Bound with prdNoEnreg as value; both activity treatments convert that value to an
        /// integer for the grid window.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcCodePrdActiviteSel;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.Button cmdAideOptEditerMissionsSelect;
        internal System.Windows.Forms.GroupBox grpLancerTraitements;
        internal System.Windows.Forms.Button cmdAideOptLancerModifActToutes;
        internal System.Windows.Forms.Button cmdAideOptLancerModifActAnnuellePonctuelle;
        internal System.Windows.Forms.RadioButton optDecloturerBudget;
        internal System.Windows.Forms.RadioButton optDeverrouillerBudget;
        internal System.Windows.Forms.RadioButton optCloturerBudget;
        internal System.Windows.Forms.RadioButton optVerrouillerBudget;
        internal System.Windows.Forms.RadioButton optEditerMissionsSelect;
        internal System.Windows.Forms.RadioButton optLancerModifActToutes;
        internal System.Windows.Forms.RadioButton optLancerModifActAnnuellePonctuelle;
        /// <summary>
        /// Single entry point for all nine treatments; the checked radio button in
        /// grpLancerTraitements decides which one runs.
        /// </summary>
        internal System.Windows.Forms.Button cmdLancer;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Every helper gets the same two DAO objects, so all lists and queries share one argument
        /// context; the filter helper is built from ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.
        /// </summary>
        public FrmModifActAnnuellePriberel01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // Gestion table Requêtes et Renseignements
            this.RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            // Filtres pour saisie
            this.AppliFiltrePrcp01 = new BillingCore.Database.AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // Listes déroulantes
            this.clsForDataComboEntiteMiss01 = new LibrariesBdd.ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
            // Each drop-down gets its own ClsForDataCombo instance, and each instance is loaded
            // and bound to exactly one combo in LoadControlesForMiss01.
            this.clsForDataComboGrpMiss01 = new LibrariesBdd.ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
            this.clsForDataComboDosMiss01 = new LibrariesBdd.ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
            this.clsForDataComboCodeLibMisMiss01 = new LibrariesBdd.ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
            this.clsForDataComboMilMiss01 = new LibrariesBdd.ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
            this.clsForDataComboProdActSel = new LibrariesBdd.ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);
            //
            this.InitializeComponent();
            // Window icon is taken from EnumResources.
            this.Icon = EnumResources.copieTableSqlSvr;
            // Gestion des événements sur les objets d'interface (Form_Load et Click)
            this.Load += new System.EventHandler(FrmModifActAnnuellePriberel01_Load);
            // Handlers are attached after InitializeComponent because the buttons and menu items
            // are created there; subscribing earlier would dereference null fields and throw.
            this.cmdLancer.Click += new System.EventHandler(cmdLancer_Click);
            this.cmdAideOptLancerModifActToutes.Click += new System.EventHandler(cmdAideOptLancerModifActToutes_Click);
            this.cmdAideOptLancerModifActAnnuellePonctuelle.Click += new System.EventHandler(cmdAideOptLancerModifActAnnuellePonctuelle_Click);
            this.cmdAideOptEditerMissionsSelect.Click += new System.EventHandler(cmdAideOptEditerMissionsSelect_Click);
            this.cmdAideOptModifierDatesBudgetMission.Click += new System.EventHandler(cmdAideOptModifierDatesBudgetMission_Click);
            this.cmdAideOptImporterModeleBudget.Click += new System.EventHandler(cmdAideOptImporterModeleBudget_Click);
            this.mnuFermerToolStripMenuItem.Click += new System.EventHandler(mnuFermerToolStripMenuItem_Click);
            this.mnuChoixDesCouleursToolStripMenuItem.Click += new System.EventHandler(mnuChoixDesCouleursToolStripMenuItem_Click);
        }

        #endregion

        #region Routines et fonctions

        /// <summary>
        /// Chargement de toutes les listes déroulantes de l'interface.
        /// </summary>
        private void LoadControlesForMiss01()
        {
            // Each list is filled with LoadDatas (connection, query, table name) and then bound
            // with ConnectDbComboToDatas (combo, displayed column, value column). The value column
            // is what szRenvContenuDbComboWithSelectedValue reads back when the filters are built.
            string szSqlSelectWhereListeProduit;
            EnumCodeProduitSaisie enumCodeProduitSaisie = default(EnumCodeProduitSaisie);
            Dossiers.ClsChoixDossier03 clsChoixDossier01;
            // Used only to build the client-file query; its result elements are reset before use.
            clsChoixDossier01 = new Dossiers.ClsChoixDossier03(this.ArgumentsDAO, this.ClassesDAO);
            //
            clsChoixDossier01.RazElementsForResultat();
            // Renvoi nom du champ sélectionné sur la requête sur les renseignements produits
            szSqlSelectWhereListeProduit = RenvQrySelectCtrl01.szRenvFieldNameForSelectActiviteNomCode(this.ArgumentsDAO.strArg, EnumSaisieCodeActivite.BudgetMission, ref enumCodeProduitSaisie);
            // Création d'un SqlConnection
            SqlConnection vSqlConnection = null;
            // One connection serves all six loads below, so it stays open until the last LoadDatas
            // call and is closed only after it.
            this.ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref vSqlConnection, 3);
            // Entité
            this.clsForDataComboEntiteMiss01.LoadDatas(vSqlConnection, RenvQrySelectCtrl01.szQryCtrlEntites(false, EnumChoixDossierWithMission.Autre), "Dossiers");
            // Entities are shown by dosNomCodeDossier001 and keep dosCodeDossier as value, the
            // same column pair as the client-file list.
            this.clsForDataComboEntiteMiss01.ConnectDbComboToDatas(dbcCodeEntiteMiss01, "dosNomCodeDossier001", "dosCodeDossier");
            // Groupe
            this.clsForDataComboGrpMiss01.LoadDatas(vSqlConnection, RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, false), "Groupes");
            this.clsForDataComboGrpMiss01.ConnectDbComboToDatas(dbcGroupeFacturationMiss01, "grpLibCodeGroupe0001", "grpCodeGroupe");
            // Dossiers
            clsChoixDossier01.gEnumChoixDossierWithMissionVpdFrm = EnumChoixDossierWithMission.DossierWithMissionExist;
            // gEnumChoixDossierWithMissionVpdFrm is set just before szQryCtrlDossiers is called,
            // so the query is built with that value in place.
            this.clsForDataComboDosMiss01.LoadDatas(vSqlConnection, clsChoixDossier01.szQryCtrlDossiers(), "Dossiers");
            this.clsForDataComboDosMiss01.ConnectDbComboToDatas(dbcDossierClientMiss01, "dosNomCodeDossier001", "dosCodeDossier");
            // Caps the open client-file drop-down at 15 rows; the other lists keep the ComboBox
            // default.
            dbcDossierClientMiss01.MaxDropDownItems = 15;
            // Mission
            this.clsForDataComboCodeLibMisMiss01.LoadDatas(vSqlConnection, RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(true), "MissionCode");
            this.clsForDataComboCodeLibMisMiss01.ConnectDbComboToDatas(dbcCodeLibelleMissionMiss01, "micLibCodeMission001", "micCodeMission");
            // Millésime
            this.clsForDataComboMilMiss01.LoadDatas(vSqlConnection, RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime");
            this.clsForDataComboMilMiss01.ConnectDbComboToDatas(dbcMillesimeMiss01, "mimCodeMillesime001", "mimCodeMillesime");
            //
            this.clsForDataComboProdActSel.LoadDatas(vSqlConnection, RenvQrySelectCtrl01.szQryCtrlProduitsWithCodeCategorie("TP", false, EnumCodeProduitSaisie.Libelle, false, null), "Produits");
            // Shows the column named by szRenvFieldNameForSelectActiviteNomCode, computed at the
            // top of this method, and keeps prdNoEnreg as the value.
            this.clsForDataComboProdActSel.ConnectDbComboToDatas(dbcCodePrdActiviteSel, szSqlSelectWhereListeProduit, "prdNoEnreg");
            //
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(vSqlConnection);
        }

        /// <summary>
        /// Chargement de STRFILTREPRCP01
        /// </summary>
        /// <param name="strFiltrePrcp01Arg"></param>
        private void RensStruFiltreForMiss01Frm(ref BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg, bool bVerrClotPriberelArg)
        {
            // Resetting first means every filter left empty on screen keeps its reset value
            // instead of a value from an earlier run. When bVerrClotPriberelArg is false (the two
            // activity changes and the report), both budget status flags are set to 1. When true
            // (lock, unlock, close, reopen, date change, model import), they stay as reset.
            this.AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strFiltrePrcp01Arg);
            // On renseigne la structure
            // Code entité
            strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteMiss01);
            // Code client
            strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientMiss01);
            // bTesteIsNull tells whether a combo was filled. With a client file picked,
            // vszCodeDossier holds its dosCodeDossier value and viGrpDossier becomes 2. With
            // nothing picked, the group code keeps its reset value. Group, mission and millésime
            // follow the same pattern.
            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier)) { strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier = 2; }
            // Code groupe de facturation
            strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationMiss01);
            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation)) { strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact = 2; }
            // Mission : code et libellé
            strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeLibelleMissionMiss01);
            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission)) { strFiltrePrcp01Arg.strFiltreMissions.viGrpCodeMission = 2; }
            // Millésime
            strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcMillesimeMiss01);
            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm)) { strFiltrePrcp01Arg.strFiltreMissions.viGrpMillesime = 2; }
            // Date fin mission
            strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinMissionMiss01.Text, true));
            // Each date is read from the masked text, passed through vszRenvoieVariantChaine and
            // converted as JJMMAAAA. Only a non-null result sets the group code, here 3 rather
            // than the 2 used for combo codes.
            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateFinMissionEgale)) { strFiltrePrcp01Arg.strFiltreMissions.viGrpDateFinMission = 3; }
            // Date début mission
            strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutMissionMiss01.Text, true));
            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutMissionEgale)) { strFiltrePrcp01Arg.strFiltreMissions.viGrpDateDebutMission = 3; }
            // Date fin budget
            strFiltrePrcp01Arg.strFiltreMissions.vDateFinBudgetEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinBudgetMiss01.Text, true));
            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateFinBudgetEgale)) { strFiltrePrcp01Arg.strFiltreMissions.viGrpDateFinBudget = 3; }
            // Date début budget
            strFiltrePrcp01Arg.strFiltreMissions.vDateDebutBudgetEgale = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutBudgetMiss01.Text, true));
            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFiltrePrcp01Arg.strFiltreMissions.vDateDebutBudgetEgale)) { strFiltrePrcp01Arg.strFiltreMissions.viGrpDateDebutBudget = 3; }
            // Statut budget temps mission
            if (this.optTypeGestionBudgetMissionPRIBEREL_DETAILLE.Checked) { strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm = 1; }
            if (this.optTypeGestionBudgetMissionPRIBEREL_GLOBAL.Checked) { strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm = 2; }
            if (this.optTypeGestionBudgetMissionPRIBEREL_SANS.Checked) { strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm = 3; }
            if (this.optTypeGestionBudgetMissionNonRenseigne.Checked) { strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm = 4; }
            if (this.optTypeGestionBudgetMissionTous.Checked) { strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutTypeGestionBudgetMissionFrm = 5; }
            //
            if (!bVerrClotPriberelArg)
            {
                // Statut budget
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionVerrouBudget = 1;
                strFiltrePrcp01Arg.strFiltreMissions.viGrpStatutMissionClotureBudget = 1;
            }
        }

        /// <summary>
        /// vérifie le chargement de la table TMI à partir de l'écran de saisie
        /// </summary>
        /// <returns></returns>
        private bool bRemplitTempMissionsWithCtrlForMiss01Frm(bool bVerrClotPriberelArg)
        {
            // Builds the fill structure, loads the base filter from strArg and overlays the screen
            // filters. It then fills the temporary missions table and opens the database just long
            // enough to test whether that table got a row. Returns false, after a message, when no
            // mission matched.
            Boolean vbOk;
            ConstantsTypes.StruRemplirTmi strRemplirTmi01;
            //
            strRemplirTmi01 = new StruRemplirTmi(this.ArgumentsDAO, this.ClassesDAO);
            // Initialize runs before the filter is loaded from strArg and before the screen values
            // are written, so those writes are not followed by a reinitialisation.
            strRemplirTmi01.Initialize();
            strRemplirTmi01.RensStruFiltrePrcp01(this.ArgumentsDAO.strArg);
            // strFiltrePrcp01 is passed by ref, so the screen values land in the structure's own
            // filter, which the fill call then receives.
            RensStruFiltreForMiss01Frm(ref strRemplirTmi01.strFiltrePrcp01, bVerrClotPriberelArg);
            //
            this.ClassesDAO.Missions03.LancerRemplirTempMissionsWithStruRemplirTmi(ref strRemplirTmi01, ref strRemplirTmi01.strArg, false, true, true);
            //
            this.ArgumentsDAO.CacherFenFrmMain01();
            // Opens the base with strRemplirTmi01.strArg, which the fill call received by ref, so
            // the check uses whatever state the fill left there.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmi01.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);
            // vbOk is true when bRechEnregTempMissions finds a record in the temporary missions
            // table; the base is closed right after, before any message is shown.
            vbOk = this.ClassesDAO.RechEnregTablesTemp01.bRechEnregTempMissions(strRemplirTmi01.strArg);
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmi01.strArg.strTbaSql);
            //
            if (!vbOk) { this.ClassesDAO.CopyLibrary.DialogMess(true, "Aucune mission n'a été sélectionnée", "Sage Gestion Cabinet Experts"); }
            //
            return vbOk;
        }

        #endregion

        #region Evènements de l'Interface

        #region Lancer

        /// <summary>
        /// Lancer - déclenchement du traitement.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdLancer_Click(object sender, System.EventArgs e)
        {
            // vbOk records only that a treatment option was checked, not that it succeeded. Each
            // branch sets it even when no mission was selected, so the closing message appears
            // only when no option is checked. That is the case on first opening, since none is
            // checked by default. All nine options sit in grpLancerTraitements, so at most one
            // branch runs.
            Boolean vbOk = false;
            //
            if (optLancerModifActAnnuellePonctuelle.Checked)
            {
                // The grid window opens only after the temporary missions table has been filled
                // and found non-empty; otherwise the fill routine has already shown its message.
                if (bRemplitTempMissionsWithCtrlForMiss01Frm(false))
                {
                    FrmGridGener03 frmGridGener03;
                    frmGridGener03 = new FrmGridGener03(this.ArgumentsDAO, this.ClassesDAO);
                    frmGridGener03.gszTypeTraitement = "MODIF_ACT_ANNUELLE_PRIBEREL01";
                    // The activity combo's prdNoEnreg value is converted to an integer and given
                    // to the grid as gvlNoEnregPrd. The next branch passes the same value and
                    // differs only by gszTypeTraitement.
                    frmGridGener03.gvlNoEnregPrd = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodePrdActiviteSel), true);
                    frmGridGener03.ShowDialog();
                }
                vbOk = true;
            }
            if (optLancerModifActToutes.Checked)
            {
                if (bRemplitTempMissionsWithCtrlForMiss01Frm(false))
                {
                    FrmGridGener03 frmGridGener03;
                    frmGridGener03 = new FrmGridGener03(this.ArgumentsDAO, this.ClassesDAO);
                    frmGridGener03.gszTypeTraitement = "MODIF_ACT_ANNUELLE_PRIBEREL02";
                    frmGridGener03.gvlNoEnregPrd = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodePrdActiviteSel), true);
                    frmGridGener03.ShowDialog();
                }
                vbOk = true;
            }
            if (optEditerMissionsSelect.Checked)
            {
                // The report opens only after the temporary table has been filled with at least
                // one mission. gszChoixSortieFrm and gszTypeEtat choose its output and layout.
                if (bRemplitTempMissionsWithCtrlForMiss01Frm(false))
                {
                    Libraries.ClsReportViewer01 clsReportViewer01;
                    clsReportViewer01 = new Libraries.ClsReportViewer01(this.ArgumentsDAO, this.ClassesDAO);
                    //
                    clsReportViewer01.gszChoixSortieFrm = "E";
                    clsReportViewer01.gszTypeEtat = "ListeMissions02";
                    // The report receives the application code held in strArg.strArgConst.
                    clsReportViewer01.gvszCodeApplicationForTmi = this.ArgumentsDAO.strArg.strArgConst.vszCodeApplicationTmiFrm;
                    clsReportViewer01.OpenReportViewer();
                }
                vbOk = true;
            }
            if (optDecloturerBudget.Checked)
            {
                // The six budget operations below share FrmVerrDeverrMiss01 and differ only by
                // gszTypeTraitement. They pass true, so the budget lock and close flags stay at
                // their reset value.
                if (bRemplitTempMissionsWithCtrlForMiss01Frm(true))
                {
                    FrmVerrDeverrMiss01 frmVerrDeverrMiss01;
                    frmVerrDeverrMiss01 = new FrmVerrDeverrMiss01(this.ArgumentsDAO, this.ClassesDAO);
                    frmVerrDeverrMiss01.gszTypeTraitement = "DECLOTURER_BUDGETS01";
                    frmVerrDeverrMiss01.ShowDialog();
                }
                vbOk = true;
            }
            if (optDeverrouillerBudget.Checked)
            {
                if (bRemplitTempMissionsWithCtrlForMiss01Frm(true))
                {
                    FrmVerrDeverrMiss01 frmVerrDeverrMiss01;
                    frmVerrDeverrMiss01 = new FrmVerrDeverrMiss01(this.ArgumentsDAO, this.ClassesDAO);
                    frmVerrDeverrMiss01.gszTypeTraitement = "DEVERROUILLER_BUDGETS01";
                    frmVerrDeverrMiss01.ShowDialog();
                }
                vbOk = true;
            }
            if (optCloturerBudget.Checked)
            {
                if (bRemplitTempMissionsWithCtrlForMiss01Frm(true))
                {
                    FrmVerrDeverrMiss01 frmVerrDeverrMiss01;
                    frmVerrDeverrMiss01 = new FrmVerrDeverrMiss01(this.ArgumentsDAO, this.ClassesDAO);
                    frmVerrDeverrMiss01.gszTypeTraitement = "CLOTURER_BUDGETS01";
                    frmVerrDeverrMiss01.ShowDialog();
                }
                vbOk = true;
            }
            if (optVerrouillerBudget.Checked)
            {
                if (bRemplitTempMissionsWithCtrlForMiss01Frm(true))
                {
                    FrmVerrDeverrMiss01 frmVerrDeverrMiss01;
                    frmVerrDeverrMiss01 = new FrmVerrDeverrMiss01(this.ArgumentsDAO, this.ClassesDAO);
                    frmVerrDeverrMiss01.gszTypeTraitement = "VERROUILLER_BUDGETS01";
                    frmVerrDeverrMiss01.ShowDialog();
                }
                vbOk = true;
            }
            if (optModifierDatesBudgetMission.Checked)
            {
                if (bRemplitTempMissionsWithCtrlForMiss01Frm(true))
                {
                    FrmVerrDeverrMiss01 frmVerrDeverrMiss01;
                    frmVerrDeverrMiss01 = new FrmVerrDeverrMiss01(this.ArgumentsDAO, this.ClassesDAO);
                    frmVerrDeverrMiss01.gszTypeTraitement = "MODIF_DATES_BUDG_MISS01";
                    frmVerrDeverrMiss01.ShowDialog();
                }
                vbOk = true;
            }
            if (optImporterModeleBudget.Checked)
            {
                if (bRemplitTempMissionsWithCtrlForMiss01Frm(true))
                {
                    FrmVerrDeverrMiss01 frmVerrDeverrMiss01;
                    frmVerrDeverrMiss01 = new FrmVerrDeverrMiss01(this.ArgumentsDAO, this.ClassesDAO);
                    frmVerrDeverrMiss01.gszTypeTraitement = "IMPORT_MODEL_BUDG_MISS01";
                    frmVerrDeverrMiss01.ShowDialog();
                }
                vbOk = true;
            }
            //
            if (!vbOk)
            {
                // True pour ajouter l'appli au tout début du titre du message box
                this.ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un traitement à lancer.", "Sage Gestion Cabinet Experts");
            }
        }

        #endregion

        /// <summary>
        /// The six lists are filled once per form instance, when it first loads. Entries added to
        /// the database while the window stays open do not appear until it is reopened.
        /// </summary>
        private void FrmModifActAnnuellePriberel01_Load(object sender, System.EventArgs e)
        {
            LoadControlesForMiss01();
        }

        #region Evènements Aide

        /// <summary>
        /// Shared by all five help buttons, which show this same contextual message.
        /// </summary>
        private void AideOnMissionsFrm()
        {
            string szMessage;

            szMessage = "Les missions ayant leur budget verrouillé ou clôturé ne sont pas sélectionnées.";
            this.ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        /// <summary>
        /// Like the four help handlers below, this only forwards to AideOnMissionsFrm.
        /// </summary>
        private void cmdAideOptLancerModifActToutes_Click(object sender, EventArgs e)
        {
            AideOnMissionsFrm();
        }
        private void cmdAideOptLancerModifActAnnuellePonctuelle_Click(object sender, EventArgs e)
        {
            AideOnMissionsFrm();
        }

        private void cmdAideOptEditerMissionsSelect_Click(object sender, EventArgs e)
        {
            AideOnMissionsFrm();
        }

        private void cmdAideOptModifierDatesBudgetMission_Click(object sender, EventArgs e)
        {
            AideOnMissionsFrm();
        }

        private void cmdAideOptImporterModeleBudget_Click(object sender, EventArgs e)
        {
            AideOnMissionsFrm();
        }

        #endregion

        #region Evènements MenuStrip

        private void mnuFermerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Closes this window only; the temporary missions table is left as last filled.
            this.Close();
        }

        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The colour-choice window opens modally for the current user, whose id comes from
            // strArg.GetUserIdCoalaFrm.
            FrmChoiceColorsGrid01 clsChoiceColorsGrid01 = new FrmChoiceColorsGrid01(this.ArgumentsDAO, this.ClassesDAO);
            clsChoiceColorsGrid01.gszCodeCollaboFrm = this.ArgumentsDAO.strArg.GetUserIdCoalaFrm();
            clsChoiceColorsGrid01.ShowDialog();
        }

        #endregion

        #endregion

        #region Mise en page de l'interface

        /// <summary>
        /// Releases the designer container when disposing; since components stays null here, this
        /// reduces to the base Form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, suspends layout while positions, texts and nesting are set, then
        /// resumes it. The nesting makes two independent radio groups: the five management-type
        /// options in grpTypeGestionBudgetMission, with Tous checked, and the nine treatment
        /// options in grpLancerTraitements, none checked. The four date boxes use the mask
        /// 00/00/0000 with DateTime validation, matching the JJMMAAAA conversion in
        /// RensStruFiltreForMiss01Frm.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdAideOptImporterModeleBudget = new System.Windows.Forms.Button();
            this.cmdAideOptModifierDatesBudgetMission = new System.Windows.Forms.Button();
            this.optModifierDatesBudgetMission = new System.Windows.Forms.RadioButton();
            this.ParamètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpSelectionMissions = new System.Windows.Forms.GroupBox();
            this.grpTypeGestionBudgetMission = new System.Windows.Forms.GroupBox();
            this.optTypeGestionBudgetMissionTous = new System.Windows.Forms.RadioButton();
            this.optTypeGestionBudgetMissionNonRenseigne = new System.Windows.Forms.RadioButton();
            this.optTypeGestionBudgetMissionPRIBEREL_SANS = new System.Windows.Forms.RadioButton();
            this.optTypeGestionBudgetMissionPRIBEREL_GLOBAL = new System.Windows.Forms.RadioButton();
            this.optTypeGestionBudgetMissionPRIBEREL_DETAILLE = new System.Windows.Forms.RadioButton();
            this.txtDateDebutBudgetMiss01 = new System.Windows.Forms.MaskedTextBox();
            this.dbcCodeEntiteMiss01 = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label26 = new System.Windows.Forms.Label();
            this.txtDateFinBudgetMiss01 = new System.Windows.Forms.MaskedTextBox();
            this.dbcDossierClientMiss01 = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.dbcCodeLibelleMissionMiss01 = new System.Windows.Forms.ComboBox();
            this.txtDateDebutMissionMiss01 = new System.Windows.Forms.MaskedTextBox();
            this.dbcMillesimeMiss01 = new System.Windows.Forms.ComboBox();
            this.Label41 = new System.Windows.Forms.Label();
            this.dbcGroupeFacturationMiss01 = new System.Windows.Forms.ComboBox();
            this.txtDateFinMissionMiss01 = new System.Windows.Forms.MaskedTextBox();
            this.Label25 = new System.Windows.Forms.Label();
            this.Label21 = new System.Windows.Forms.Label();
            this.Label24 = new System.Windows.Forms.Label();
            this.Label22 = new System.Windows.Forms.Label();
            this.Label23 = new System.Windows.Forms.Label();
            this.optImporterModeleBudget = new System.Windows.Forms.RadioButton();
            this.grpSelectionActivites = new System.Windows.Forms.GroupBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.dbcCodePrdActiviteSel = new System.Windows.Forms.ComboBox();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdAideOptEditerMissionsSelect = new System.Windows.Forms.Button();
            this.grpLancerTraitements = new System.Windows.Forms.GroupBox();
            this.cmdAideOptLancerModifActToutes = new System.Windows.Forms.Button();
            this.cmdAideOptLancerModifActAnnuellePonctuelle = new System.Windows.Forms.Button();
            this.optDecloturerBudget = new System.Windows.Forms.RadioButton();
            this.optDeverrouillerBudget = new System.Windows.Forms.RadioButton();
            this.optCloturerBudget = new System.Windows.Forms.RadioButton();
            this.optVerrouillerBudget = new System.Windows.Forms.RadioButton();
            this.optEditerMissionsSelect = new System.Windows.Forms.RadioButton();
            this.optLancerModifActToutes = new System.Windows.Forms.RadioButton();
            this.optLancerModifActAnnuellePonctuelle = new System.Windows.Forms.RadioButton();
            this.cmdLancer = new System.Windows.Forms.Button();
            this.grpSelectionMissions.SuspendLayout();
            this.grpTypeGestionBudgetMission.SuspendLayout();
            this.grpSelectionActivites.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.grpLancerTraitements.SuspendLayout();
            this.SuspendLayout();
            //
            // cmdAideOptImporterModeleBudget
            //
            this.cmdAideOptImporterModeleBudget.Location = new System.Drawing.Point(403, 177);
            this.cmdAideOptImporterModeleBudget.Name = "cmdAideOptImporterModeleBudget";
            this.cmdAideOptImporterModeleBudget.Size = new System.Drawing.Size(24, 19);
            this.cmdAideOptImporterModeleBudget.TabIndex = 11;
            this.cmdAideOptImporterModeleBudget.Text = "?";
            this.cmdAideOptImporterModeleBudget.UseVisualStyleBackColor = true;
            //
            // cmdAideOptModifierDatesBudgetMission
            //
            this.cmdAideOptModifierDatesBudgetMission.Location = new System.Drawing.Point(403, 153);
            this.cmdAideOptModifierDatesBudgetMission.Name = "cmdAideOptModifierDatesBudgetMission";
            this.cmdAideOptModifierDatesBudgetMission.Size = new System.Drawing.Size(24, 19);
            this.cmdAideOptModifierDatesBudgetMission.TabIndex = 9;
            this.cmdAideOptModifierDatesBudgetMission.Text = "?";
            this.cmdAideOptModifierDatesBudgetMission.UseVisualStyleBackColor = true;
            //
            // optModifierDatesBudgetMission
            //
            this.optModifierDatesBudgetMission.AutoSize = true;
            this.optModifierDatesBudgetMission.Location = new System.Drawing.Point(11, 155);
            this.optModifierDatesBudgetMission.Name = "optModifierDatesBudgetMission";
            this.optModifierDatesBudgetMission.Size = new System.Drawing.Size(214, 17);
            this.optModifierDatesBudgetMission.TabIndex = 8;
            this.optModifierDatesBudgetMission.TabStop = true;
            this.optModifierDatesBudgetMission.Text = "Modifier les dates début et fin de budget";
            this.optModifierDatesBudgetMission.UseVisualStyleBackColor = true;
            //
            // ParamètresToolStripMenuItem
            //
            this.ParamètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChoixDesCouleursToolStripMenuItem});
            this.ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
            this.ParamètresToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.ParamètresToolStripMenuItem.Text = "Paramètres";
            //
            // mnuChoixDesCouleursToolStripMenuItem
            //
            this.mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
            this.mnuChoixDesCouleursToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
            //
            // grpSelectionMissions
            //
            this.grpSelectionMissions.Controls.Add(this.grpTypeGestionBudgetMission);
            this.grpSelectionMissions.Controls.Add(this.txtDateDebutBudgetMiss01);
            this.grpSelectionMissions.Controls.Add(this.dbcCodeEntiteMiss01);
            this.grpSelectionMissions.Controls.Add(this.Label1);
            this.grpSelectionMissions.Controls.Add(this.Label26);
            this.grpSelectionMissions.Controls.Add(this.txtDateFinBudgetMiss01);
            this.grpSelectionMissions.Controls.Add(this.dbcDossierClientMiss01);
            this.grpSelectionMissions.Controls.Add(this.Label2);
            this.grpSelectionMissions.Controls.Add(this.dbcCodeLibelleMissionMiss01);
            this.grpSelectionMissions.Controls.Add(this.txtDateDebutMissionMiss01);
            this.grpSelectionMissions.Controls.Add(this.dbcMillesimeMiss01);
            this.grpSelectionMissions.Controls.Add(this.Label41);
            this.grpSelectionMissions.Controls.Add(this.dbcGroupeFacturationMiss01);
            this.grpSelectionMissions.Controls.Add(this.txtDateFinMissionMiss01);
            this.grpSelectionMissions.Controls.Add(this.Label25);
            this.grpSelectionMissions.Controls.Add(this.Label21);
            this.grpSelectionMissions.Controls.Add(this.Label24);
            this.grpSelectionMissions.Controls.Add(this.Label22);
            this.grpSelectionMissions.Controls.Add(this.Label23);
            this.grpSelectionMissions.Location = new System.Drawing.Point(18, 44);
            this.grpSelectionMissions.Name = "grpSelectionMissions";
            this.grpSelectionMissions.Size = new System.Drawing.Size(612, 218);
            this.grpSelectionMissions.TabIndex = 15;
            this.grpSelectionMissions.TabStop = false;
            this.grpSelectionMissions.Text = "Sélection des missions";
            //
            // grpTypeGestionBudgetMission
            //
            this.grpTypeGestionBudgetMission.Controls.Add(this.optTypeGestionBudgetMissionTous);
            this.grpTypeGestionBudgetMission.Controls.Add(this.optTypeGestionBudgetMissionNonRenseigne);
            this.grpTypeGestionBudgetMission.Controls.Add(this.optTypeGestionBudgetMissionPRIBEREL_SANS);
            this.grpTypeGestionBudgetMission.Controls.Add(this.optTypeGestionBudgetMissionPRIBEREL_GLOBAL);
            this.grpTypeGestionBudgetMission.Controls.Add(this.optTypeGestionBudgetMissionPRIBEREL_DETAILLE);
            this.grpTypeGestionBudgetMission.Location = new System.Drawing.Point(340, 18);
            this.grpTypeGestionBudgetMission.Name = "grpTypeGestionBudgetMission";
            this.grpTypeGestionBudgetMission.Size = new System.Drawing.Size(257, 132);
            this.grpTypeGestionBudgetMission.TabIndex = 10;
            this.grpTypeGestionBudgetMission.TabStop = false;
            this.grpTypeGestionBudgetMission.Text = "Type de gestion de budget des temps";
            //
            // optTypeGestionBudgetMissionTous
            //
            this.optTypeGestionBudgetMissionTous.AutoSize = true;
            this.optTypeGestionBudgetMissionTous.Checked = true;
            this.optTypeGestionBudgetMissionTous.Location = new System.Drawing.Point(11, 106);
            this.optTypeGestionBudgetMissionTous.Name = "optTypeGestionBudgetMissionTous";
            this.optTypeGestionBudgetMissionTous.Size = new System.Drawing.Size(49, 17);
            this.optTypeGestionBudgetMissionTous.TabIndex = 4;
            this.optTypeGestionBudgetMissionTous.TabStop = true;
            this.optTypeGestionBudgetMissionTous.Text = "Tous";
            this.optTypeGestionBudgetMissionTous.UseVisualStyleBackColor = true;
            //
            // optTypeGestionBudgetMissionNonRenseigne
            //
            this.optTypeGestionBudgetMissionNonRenseigne.AutoSize = true;
            this.optTypeGestionBudgetMissionNonRenseigne.Location = new System.Drawing.Point(11, 84);
            this.optTypeGestionBudgetMissionNonRenseigne.Name = "optTypeGestionBudgetMissionNonRenseigne";
            this.optTypeGestionBudgetMissionNonRenseigne.Size = new System.Drawing.Size(94, 17);
            this.optTypeGestionBudgetMissionNonRenseigne.TabIndex = 3;
            this.optTypeGestionBudgetMissionNonRenseigne.Text = "Non renseigné";
            this.optTypeGestionBudgetMissionNonRenseigne.UseVisualStyleBackColor = true;
            //
            // optTypeGestionBudgetMissionPRIBEREL_SANS
            //
            this.optTypeGestionBudgetMissionPRIBEREL_SANS.AutoSize = true;
            this.optTypeGestionBudgetMissionPRIBEREL_SANS.Location = new System.Drawing.Point(11, 63);
            this.optTypeGestionBudgetMissionPRIBEREL_SANS.Name = "optTypeGestionBudgetMissionPRIBEREL_SANS";
            this.optTypeGestionBudgetMissionPRIBEREL_SANS.Size = new System.Drawing.Size(49, 17);
            this.optTypeGestionBudgetMissionPRIBEREL_SANS.TabIndex = 2;
            this.optTypeGestionBudgetMissionPRIBEREL_SANS.Text = "Sans";
            this.optTypeGestionBudgetMissionPRIBEREL_SANS.UseVisualStyleBackColor = true;
            //
            // optTypeGestionBudgetMissionPRIBEREL_GLOBAL
            //
            this.optTypeGestionBudgetMissionPRIBEREL_GLOBAL.AutoSize = true;
            this.optTypeGestionBudgetMissionPRIBEREL_GLOBAL.Location = new System.Drawing.Point(11, 41);
            this.optTypeGestionBudgetMissionPRIBEREL_GLOBAL.Name = "optTypeGestionBudgetMissionPRIBEREL_GLOBAL";
            this.optTypeGestionBudgetMissionPRIBEREL_GLOBAL.Size = new System.Drawing.Size(55, 17);
            this.optTypeGestionBudgetMissionPRIBEREL_GLOBAL.TabIndex = 1;
            this.optTypeGestionBudgetMissionPRIBEREL_GLOBAL.Text = "Global";
            this.optTypeGestionBudgetMissionPRIBEREL_GLOBAL.UseVisualStyleBackColor = true;
            //
            // optTypeGestionBudgetMissionPRIBEREL_DETAILLE
            //
            this.optTypeGestionBudgetMissionPRIBEREL_DETAILLE.AutoSize = true;
            this.optTypeGestionBudgetMissionPRIBEREL_DETAILLE.Location = new System.Drawing.Point(11, 19);
            this.optTypeGestionBudgetMissionPRIBEREL_DETAILLE.Name = "optTypeGestionBudgetMissionPRIBEREL_DETAILLE";
            this.optTypeGestionBudgetMissionPRIBEREL_DETAILLE.Size = new System.Drawing.Size(60, 17);
            this.optTypeGestionBudgetMissionPRIBEREL_DETAILLE.TabIndex = 0;
            this.optTypeGestionBudgetMissionPRIBEREL_DETAILLE.Text = "Détaillé";
            this.optTypeGestionBudgetMissionPRIBEREL_DETAILLE.UseVisualStyleBackColor = true;
            //
            // txtDateDebutBudgetMiss01
            //
            this.txtDateDebutBudgetMiss01.Location = new System.Drawing.Point(384, 164);
            this.txtDateDebutBudgetMiss01.Mask = "00/00/0000";
            this.txtDateDebutBudgetMiss01.Name = "txtDateDebutBudgetMiss01";
            this.txtDateDebutBudgetMiss01.Size = new System.Drawing.Size(70, 20);
            this.txtDateDebutBudgetMiss01.TabIndex = 14;
            this.txtDateDebutBudgetMiss01.ValidatingType = typeof(System.DateTime);
            //
            // dbcCodeEntiteMiss01
            //
            this.dbcCodeEntiteMiss01.FormattingEnabled = true;
            this.dbcCodeEntiteMiss01.Location = new System.Drawing.Point(71, 19);
            this.dbcCodeEntiteMiss01.Name = "dbcCodeEntiteMiss01";
            this.dbcCodeEntiteMiss01.Size = new System.Drawing.Size(228, 21);
            this.dbcCodeEntiteMiss01.TabIndex = 1;
            //
            // Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(268, 167);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(96, 13);
            this.Label1.TabIndex = 13;
            this.Label1.Text = "Date début budget";
            //
            // Label26
            //
            this.Label26.AutoSize = true;
            this.Label26.Location = new System.Drawing.Point(12, 22);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(34, 13);
            this.Label26.TabIndex = 0;
            this.Label26.Text = "Entité";
            //
            // txtDateFinBudgetMiss01
            //
            this.txtDateFinBudgetMiss01.Location = new System.Drawing.Point(384, 190);
            this.txtDateFinBudgetMiss01.Mask = "00/00/0000";
            this.txtDateFinBudgetMiss01.Name = "txtDateFinBudgetMiss01";
            this.txtDateFinBudgetMiss01.Size = new System.Drawing.Size(70, 20);
            this.txtDateFinBudgetMiss01.TabIndex = 18;
            this.txtDateFinBudgetMiss01.ValidatingType = typeof(System.DateTime);
            //
            // dbcDossierClientMiss01
            //
            this.dbcDossierClientMiss01.FormattingEnabled = true;
            this.dbcDossierClientMiss01.Location = new System.Drawing.Point(71, 73);
            this.dbcDossierClientMiss01.Name = "dbcDossierClientMiss01";
            this.dbcDossierClientMiss01.Size = new System.Drawing.Size(228, 21);
            this.dbcDossierClientMiss01.TabIndex = 5;
            //
            // Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(268, 193);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(80, 13);
            this.Label2.TabIndex = 17;
            this.Label2.Text = "Date fin budget";
            //
            // dbcCodeLibelleMissionMiss01
            //
            this.dbcCodeLibelleMissionMiss01.FormattingEnabled = true;
            this.dbcCodeLibelleMissionMiss01.Location = new System.Drawing.Point(71, 100);
            this.dbcCodeLibelleMissionMiss01.Name = "dbcCodeLibelleMissionMiss01";
            this.dbcCodeLibelleMissionMiss01.Size = new System.Drawing.Size(228, 21);
            this.dbcCodeLibelleMissionMiss01.TabIndex = 7;
            //
            // txtDateDebutMissionMiss01
            //
            this.txtDateDebutMissionMiss01.Location = new System.Drawing.Point(128, 164);
            this.txtDateDebutMissionMiss01.Mask = "00/00/0000";
            this.txtDateDebutMissionMiss01.Name = "txtDateDebutMissionMiss01";
            this.txtDateDebutMissionMiss01.Size = new System.Drawing.Size(70, 20);
            this.txtDateDebutMissionMiss01.TabIndex = 12;
            this.txtDateDebutMissionMiss01.ValidatingType = typeof(System.DateTime);
            //
            // dbcMillesimeMiss01
            //
            this.dbcMillesimeMiss01.FormattingEnabled = true;
            this.dbcMillesimeMiss01.Location = new System.Drawing.Point(71, 127);
            this.dbcMillesimeMiss01.Name = "dbcMillesimeMiss01";
            this.dbcMillesimeMiss01.Size = new System.Drawing.Size(108, 21);
            this.dbcMillesimeMiss01.TabIndex = 9;
            //
            // Label41
            //
            this.Label41.AutoSize = true;
            this.Label41.Location = new System.Drawing.Point(12, 167);
            this.Label41.Name = "Label41";
            this.Label41.Size = new System.Drawing.Size(97, 13);
            this.Label41.TabIndex = 11;
            this.Label41.Text = "Date début mission";
            //
            // dbcGroupeFacturationMiss01
            //
            this.dbcGroupeFacturationMiss01.FormattingEnabled = true;
            this.dbcGroupeFacturationMiss01.Location = new System.Drawing.Point(128, 46);
            this.dbcGroupeFacturationMiss01.Name = "dbcGroupeFacturationMiss01";
            this.dbcGroupeFacturationMiss01.Size = new System.Drawing.Size(171, 21);
            this.dbcGroupeFacturationMiss01.TabIndex = 3;
            //
            // txtDateFinMissionMiss01
            //
            this.txtDateFinMissionMiss01.Location = new System.Drawing.Point(128, 190);
            this.txtDateFinMissionMiss01.Mask = "00/00/0000";
            this.txtDateFinMissionMiss01.Name = "txtDateFinMissionMiss01";
            this.txtDateFinMissionMiss01.Size = new System.Drawing.Size(70, 20);
            this.txtDateFinMissionMiss01.TabIndex = 16;
            this.txtDateFinMissionMiss01.ValidatingType = typeof(System.DateTime);
            //
            // Label25
            //
            this.Label25.AutoSize = true;
            this.Label25.Location = new System.Drawing.Point(12, 76);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(42, 13);
            this.Label25.TabIndex = 4;
            this.Label25.Text = "Dossier";
            //
            // Label21
            //
            this.Label21.AutoSize = true;
            this.Label21.Location = new System.Drawing.Point(12, 193);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(81, 13);
            this.Label21.TabIndex = 15;
            this.Label21.Text = "Date fin mission";
            //
            // Label24
            //
            this.Label24.AutoSize = true;
            this.Label24.Location = new System.Drawing.Point(12, 103);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(42, 13);
            this.Label24.TabIndex = 6;
            this.Label24.Text = "Mission";
            //
            // Label22
            //
            this.Label22.AutoSize = true;
            this.Label22.Location = new System.Drawing.Point(12, 49);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(110, 13);
            this.Label22.TabIndex = 2;
            this.Label22.Text = "Groupe de facturation";
            //
            // Label23
            //
            this.Label23.AutoSize = true;
            this.Label23.Location = new System.Drawing.Point(12, 130);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(49, 13);
            this.Label23.TabIndex = 8;
            this.Label23.Text = "Millésime";
            //
            // optImporterModeleBudget
            //
            this.optImporterModeleBudget.AutoSize = true;
            this.optImporterModeleBudget.Location = new System.Drawing.Point(11, 178);
            this.optImporterModeleBudget.Name = "optImporterModeleBudget";
            this.optImporterModeleBudget.Size = new System.Drawing.Size(166, 17);
            this.optImporterModeleBudget.TabIndex = 10;
            this.optImporterModeleBudget.TabStop = true;
            this.optImporterModeleBudget.Text = "Importer un modèle de budget";
            this.optImporterModeleBudget.UseVisualStyleBackColor = true;
            //
            // grpSelectionActivites
            //
            this.grpSelectionActivites.Controls.Add(this.Label18);
            this.grpSelectionActivites.Controls.Add(this.dbcCodePrdActiviteSel);
            this.grpSelectionActivites.Location = new System.Drawing.Point(18, 277);
            this.grpSelectionActivites.Name = "grpSelectionActivites";
            this.grpSelectionActivites.Size = new System.Drawing.Size(597, 53);
            this.grpSelectionActivites.TabIndex = 16;
            this.grpSelectionActivites.TabStop = false;
            this.grpSelectionActivites.Text = "Sélection des activités *";
            //
            // Label18
            //
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(25, 22);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(42, 13);
            this.Label18.TabIndex = 0;
            this.Label18.Text = "Activité";
            //
            // dbcCodePrdActiviteSel
            //
            this.dbcCodePrdActiviteSel.FormattingEnabled = true;
            this.dbcCodePrdActiviteSel.Location = new System.Drawing.Point(144, 19);
            this.dbcCodePrdActiviteSel.Name = "dbcCodePrdActiviteSel";
            this.dbcCodePrdActiviteSel.Size = new System.Drawing.Size(421, 21);
            this.dbcCodePrdActiviteSel.TabIndex = 1;
            //
            // MenuStrip1
            //
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.ParamètresToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(642, 24);
            this.MenuStrip1.TabIndex = 19;
            this.MenuStrip1.Text = "MenuStrip1";
            //
            // FichierToolStripMenuItem
            //
            this.FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFermerToolStripMenuItem});
            this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            this.FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.FichierToolStripMenuItem.Text = "Fichier";
            //
            // mnuFermerToolStripMenuItem
            //
            this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            this.mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.mnuFermerToolStripMenuItem.Text = "Fermer";
            //
            // cmdAideOptEditerMissionsSelect
            //
            this.cmdAideOptEditerMissionsSelect.Location = new System.Drawing.Point(403, 199);
            this.cmdAideOptEditerMissionsSelect.Name = "cmdAideOptEditerMissionsSelect";
            this.cmdAideOptEditerMissionsSelect.Size = new System.Drawing.Size(24, 19);
            this.cmdAideOptEditerMissionsSelect.TabIndex = 13;
            this.cmdAideOptEditerMissionsSelect.Text = "?";
            this.cmdAideOptEditerMissionsSelect.UseVisualStyleBackColor = true;
            //
            // grpLancerTraitements
            //
            this.grpLancerTraitements.Controls.Add(this.cmdAideOptImporterModeleBudget);
            this.grpLancerTraitements.Controls.Add(this.optImporterModeleBudget);
            this.grpLancerTraitements.Controls.Add(this.cmdAideOptModifierDatesBudgetMission);
            this.grpLancerTraitements.Controls.Add(this.optModifierDatesBudgetMission);
            this.grpLancerTraitements.Controls.Add(this.cmdAideOptEditerMissionsSelect);
            this.grpLancerTraitements.Controls.Add(this.cmdAideOptLancerModifActToutes);
            this.grpLancerTraitements.Controls.Add(this.cmdAideOptLancerModifActAnnuellePonctuelle);
            this.grpLancerTraitements.Controls.Add(this.optDecloturerBudget);
            this.grpLancerTraitements.Controls.Add(this.optDeverrouillerBudget);
            this.grpLancerTraitements.Controls.Add(this.optCloturerBudget);
            this.grpLancerTraitements.Controls.Add(this.optVerrouillerBudget);
            this.grpLancerTraitements.Controls.Add(this.optEditerMissionsSelect);
            this.grpLancerTraitements.Controls.Add(this.optLancerModifActToutes);
            this.grpLancerTraitements.Controls.Add(this.optLancerModifActAnnuellePonctuelle);
            this.grpLancerTraitements.Location = new System.Drawing.Point(18, 345);
            this.grpLancerTraitements.Name = "grpLancerTraitements";
            this.grpLancerTraitements.Size = new System.Drawing.Size(444, 231);
            this.grpLancerTraitements.TabIndex = 17;
            this.grpLancerTraitements.TabStop = false;
            this.grpLancerTraitements.Text = "Lancer...";
            //
            // cmdAideOptLancerModifActToutes
            //
            this.cmdAideOptLancerModifActToutes.Location = new System.Drawing.Point(403, 38);
            this.cmdAideOptLancerModifActToutes.Name = "cmdAideOptLancerModifActToutes";
            this.cmdAideOptLancerModifActToutes.Size = new System.Drawing.Size(24, 19);
            this.cmdAideOptLancerModifActToutes.TabIndex = 3;
            this.cmdAideOptLancerModifActToutes.Text = "?";
            this.cmdAideOptLancerModifActToutes.UseVisualStyleBackColor = true;
            //
            // cmdAideOptLancerModifActAnnuellePonctuelle
            //
            this.cmdAideOptLancerModifActAnnuellePonctuelle.Location = new System.Drawing.Point(403, 15);
            this.cmdAideOptLancerModifActAnnuellePonctuelle.Name = "cmdAideOptLancerModifActAnnuellePonctuelle";
            this.cmdAideOptLancerModifActAnnuellePonctuelle.Size = new System.Drawing.Size(24, 19);
            this.cmdAideOptLancerModifActAnnuellePonctuelle.TabIndex = 1;
            this.cmdAideOptLancerModifActAnnuellePonctuelle.Text = "?";
            this.cmdAideOptLancerModifActAnnuellePonctuelle.UseVisualStyleBackColor = true;
            //
            // optDecloturerBudget
            //
            this.optDecloturerBudget.AutoSize = true;
            this.optDecloturerBudget.Location = new System.Drawing.Point(11, 132);
            this.optDecloturerBudget.Name = "optDecloturerBudget";
            this.optDecloturerBudget.Size = new System.Drawing.Size(121, 17);
            this.optDecloturerBudget.TabIndex = 7;
            this.optDecloturerBudget.TabStop = true;
            this.optDecloturerBudget.Text = "Déclôturer le budget";
            this.optDecloturerBudget.UseVisualStyleBackColor = true;
            //
            // optDeverrouillerBudget
            //
            this.optDeverrouillerBudget.AutoSize = true;
            this.optDeverrouillerBudget.Location = new System.Drawing.Point(11, 109);
            this.optDeverrouillerBudget.Name = "optDeverrouillerBudget";
            this.optDeverrouillerBudget.Size = new System.Drawing.Size(131, 17);
            this.optDeverrouillerBudget.TabIndex = 6;
            this.optDeverrouillerBudget.TabStop = true;
            this.optDeverrouillerBudget.Text = "Déverrouiller le budget";
            this.optDeverrouillerBudget.UseVisualStyleBackColor = true;
            //
            // optCloturerBudget
            //
            this.optCloturerBudget.AutoSize = true;
            this.optCloturerBudget.Location = new System.Drawing.Point(11, 86);
            this.optCloturerBudget.Name = "optCloturerBudget";
            this.optCloturerBudget.Size = new System.Drawing.Size(108, 17);
            this.optCloturerBudget.TabIndex = 5;
            this.optCloturerBudget.TabStop = true;
            this.optCloturerBudget.Text = "Clôturer le budget";
            this.optCloturerBudget.UseVisualStyleBackColor = true;
            //
            // optVerrouillerBudget
            //
            this.optVerrouillerBudget.AutoSize = true;
            this.optVerrouillerBudget.Location = new System.Drawing.Point(11, 63);
            this.optVerrouillerBudget.Name = "optVerrouillerBudget";
            this.optVerrouillerBudget.Size = new System.Drawing.Size(118, 17);
            this.optVerrouillerBudget.TabIndex = 4;
            this.optVerrouillerBudget.TabStop = true;
            this.optVerrouillerBudget.Text = "Verrouiller le budget";
            this.optVerrouillerBudget.UseVisualStyleBackColor = true;
            //
            // optEditerMissionsSelect
            //
            this.optEditerMissionsSelect.AutoSize = true;
            this.optEditerMissionsSelect.Location = new System.Drawing.Point(11, 201);
            this.optEditerMissionsSelect.Name = "optEditerMissionsSelect";
            this.optEditerMissionsSelect.Size = new System.Drawing.Size(178, 17);
            this.optEditerMissionsSelect.TabIndex = 12;
            this.optEditerMissionsSelect.TabStop = true;
            this.optEditerMissionsSelect.Text = "Editer les missions sélectionnées";
            this.optEditerMissionsSelect.UseVisualStyleBackColor = true;
            //
            // optLancerModifActToutes
            //
            this.optLancerModifActToutes.AutoSize = true;
            this.optLancerModifActToutes.Location = new System.Drawing.Point(11, 40);
            this.optLancerModifActToutes.Name = "optLancerModifActToutes";
            this.optLancerModifActToutes.Size = new System.Drawing.Size(336, 17);
            this.optLancerModifActToutes.TabIndex = 2;
            this.optLancerModifActToutes.TabStop = true;
            this.optLancerModifActToutes.Text = "Modifier toutes les activités détaillées des missions sélectionnées *";
            this.optLancerModifActToutes.UseVisualStyleBackColor = true;
            //
            // optLancerModifActAnnuellePonctuelle
            //
            this.optLancerModifActAnnuellePonctuelle.AutoSize = true;
            this.optLancerModifActAnnuellePonctuelle.Location = new System.Drawing.Point(11, 17);
            this.optLancerModifActAnnuellePonctuelle.Name = "optLancerModifActAnnuellePonctuelle";
            this.optLancerModifActAnnuellePonctuelle.Size = new System.Drawing.Size(364, 17);
            this.optLancerModifActAnnuellePonctuelle.TabIndex = 0;
            this.optLancerModifActAnnuellePonctuelle.TabStop = true;
            this.optLancerModifActAnnuellePonctuelle.Text = "Modifier les activités ponctuelles/annuelles des missions sélectionnées *";
            this.optLancerModifActAnnuellePonctuelle.UseVisualStyleBackColor = true;
            //
            // cmdLancer
            //
            this.cmdLancer.Location = new System.Drawing.Point(484, 425);
            this.cmdLancer.Name = "cmdLancer";
            this.cmdLancer.Size = new System.Drawing.Size(115, 29);
            this.cmdLancer.TabIndex = 18;
            this.cmdLancer.Text = "Lancer";
            this.cmdLancer.UseVisualStyleBackColor = true;
            //
            // FrmModifActAnnuellePriberel01
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 582);
            this.Controls.Add(this.grpSelectionMissions);
            this.Controls.Add(this.grpSelectionActivites);
            this.Controls.Add(this.MenuStrip1);
            this.Controls.Add(this.grpLancerTraitements);
            this.Controls.Add(this.cmdLancer);
            this.Name = "FrmModifActAnnuellePriberel01";
            this.Text = "Budget des temps : missions";
            this.grpSelectionMissions.ResumeLayout(false);
            this.grpSelectionMissions.PerformLayout();
            this.grpTypeGestionBudgetMission.ResumeLayout(false);
            this.grpTypeGestionBudgetMission.PerformLayout();
            this.grpSelectionActivites.ResumeLayout(false);
            this.grpSelectionActivites.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.grpLancerTraitements.ResumeLayout(false);
            this.grpLancerTraitements.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
