/*
 * Lets the user pick missions by entity, dossier and billing group (plus optional mission code,
 * label and millésime), then list them, view the last processing journal, or move them to another
 * billing group. Load opens one SQL connection into ObjetConnection and fills seven combo boxes
 * from it. FormClosed closes that connection and reports gbMissionsTransferees. cmdLancer_Click
 * sends the user to the chosen action. The listing path and the transfer path both go through
 * bRemplitTempMissionWithCtrlFrm, which validates the origin fields and fills the temporary
 * mission table before anything else runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace BillingDAO.Forms
{
    /// <summary>
    /// The form's only state across clicks is the open connection, the loaded combo tables and the
    /// transfer flag; each action builds its own filter structure from scratch.
    /// </summary>
    public class FrmChgtMisGrp02 : Form
    {
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Opened by reference in Load and used by every LoadDatas call there; FormClosed is the
        /// only place that closes it.
        /// </summary>
        private SqlConnection ObjetConnection;
        /// <summary>
        /// Builds the query text for the entity, group, millésime, mission code and mission label
        /// combos.
        /// </summary>
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Resets the filter structures in RensStruChgtMisFrm and bRemplitTempMissionWithCtrlFrm
        /// before this form writes its own values into them.
        /// </summary>
        private CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }

        //Créér les data combos entité, groupe facturation, dossier, mission (code, lib), millésime
        private LibrariesBdd.ClsForDataCombo clsForDataComboEntOld;
        private LibrariesBdd.ClsForDataCombo clsForDataComboGrpOld;
        /// <summary>
        /// A separate instance from clsForDataComboGrpOld even though both load the same query, so
        /// each group combo has its own loaded table.
        /// </summary>
        private LibrariesBdd.ClsForDataCombo clsForDataComboGrpNew;
        private LibrariesBdd.ClsForDataCombo clsForDataComboDosOld;
        private LibrariesBdd.ClsForDataCombo clsForDataComboCodeMisOld;
        private LibrariesBdd.ClsForDataCombo clsForDataComboLibMisOld;
        private LibrariesBdd.ClsForDataCombo clsForDataComboMilOld;

        /// <summary>
        /// False after Load and set to true only when a transfer reports bMissionsTransfereesFrm;
        /// it is never set back to false during the session, so one successful transfer makes
        /// FormClosed report true.
        /// </summary>
        private bool gbMissionsTransferees;

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button cmdQuitter;
        internal System.Windows.Forms.Label Label37;
        internal System.Windows.Forms.ComboBox dbcLibelleMissionOld;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.ComboBox dbcGroupeFacturationOld;
        internal System.Windows.Forms.RadioButton optLancerTransfertMission;
        internal System.Windows.Forms.RadioButton optLancerJournalTraitement;
        internal System.Windows.Forms.RadioButton optLancerEditerMissions;
        internal System.Windows.Forms.Button cmdLancer;
        internal System.Windows.Forms.ComboBox dbcMillesimeOld;
        internal System.Windows.Forms.ComboBox dbcCodeMissionOld;
        internal System.Windows.Forms.ComboBox dbcDossierClientOld;
        internal System.Windows.Forms.GroupBox grpStatutMission1Fact;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.ComboBox dbcCodeEntiteOld;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox dbcGroupeFacturationNew;
        internal System.Windows.Forms.Panel Panel2;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label lblTitreOrigineMission;
        internal System.Windows.Forms.Button cmdAide;
        internal System.Windows.Forms.Panel Panel1;

        /// <summary>
        /// All helpers are built before InitializeComponent, and the handlers are attached after
        /// it, because the buttons exist only once InitializeComponent has run.
        /// </summary>
        public FrmChgtMisGrp02(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            AppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            clsForDataComboEntOld = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrpOld = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrpNew = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosOld = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCodeMisOld = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboLibMisOld = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMilOld = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // Cet appel est requis par le concepteur Windows Form.
            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            this.FormClosed += this.FrmChgtMisGrp02_FormClosed;
            this.Load += this.FrmChgtMisGrp02_Load;
            cmdQuitter.Click += this.cmdQuitter_Click;
            cmdLancer.Click += this.cmdLancer_Click;
            cmdAide.Click += this.cmdAide_Click;
        }

        private void FrmChgtMisGrp02_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the connection that Load opened into ObjetConnection.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);

            // Hands strArg and the transfer flag to ContenuRepertoire01, so whoever opened this
            // form can learn whether any missions were moved.
            ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(ArgumentsDAO.strArg, gbMissionsTransferees);
        }

        private void FrmChgtMisGrp02_Load(object sender, System.EventArgs e)
        {
            //Initialisation de la classe de selection de dossier
            var objClsChoixDossier = new Dossiers.ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
            objClsChoixDossier.RazElementsForResultat();

            //Ouverture de la base de données
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection( ref ObjetConnection, 3);

            //Alimentation des comboBox
            clsForDataComboEntOld.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlEntites(false, ConstantsTypes.EnumChoixDossierWithMission.EntiteWithGroupeFacturationExist), "Dossiers");
            // The entity query reads the "Dossiers" table, so the entity combo shows
            // dosNomCodeDossier001 and yields dosCodeDossier as the selected value that the later
            // checks read.
            clsForDataComboEntOld.ConnectDbComboToDatas(dbcCodeEntiteOld, "dosNomCodeDossier001", "dosCodeDossier");

            clsForDataComboGrpOld.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, false), "Groupes");
            clsForDataComboGrpOld.ConnectDbComboToDatas(dbcGroupeFacturationOld, "grpLibCodeGroupe0001", "grpCodeGroupe");

            // Same query as the origin group, so the target list offers the same groups and
            // nothing stops picking the origin group again.
            clsForDataComboGrpNew.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, false), "Groupes");
            clsForDataComboGrpNew.ConnectDbComboToDatas(dbcGroupeFacturationNew, "grpLibCodeGroupe0001", "grpCodeGroupe");

            // The mode has to be set before szQryCtrlDossiers is called, because that call builds
            // its query from the object's current mode.
            objClsChoixDossier.gEnumChoixDossierWithMissionVpdFrm = ConstantsTypes.EnumChoixDossierWithMission.DossierWithMissionExist;
            clsForDataComboDosOld.LoadDatas(ObjetConnection, objClsChoixDossier.szQryCtrlDossiers(), "Dossiers");
            // Adds a synthetic first row after loading but before binding, so "Tous dossiers" with
            // value "*" heads the list. bTesteDataOrigineFrm asks for confirmation when "*" is
            // chosen, and bRemplitTempMissionWithCtrlFrm passes "*" on as the dossier code.
            DataRow objRow = clsForDataComboDosOld.ObjetDataTableDbCombo.NewRow();
            objRow["dosNomCodeDossier001"] = "Tous dossiers";
            objRow["dosCodeDossier"] = "*";
            clsForDataComboDosOld.ObjetDataTableDbCombo.Rows.InsertAt(objRow, 0);
            clsForDataComboDosOld.ConnectDbComboToDatas(dbcDossierClientOld, "dosNomCodeDossier001", "dosCodeDossier");
            dbcDossierClientOld.MaxDropDownItems = 15;

            clsForDataComboMilOld.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime");
            clsForDataComboMilOld.ConnectDbComboToDatas(dbcMillesimeOld, "mimCodeMillesime001", "mimCodeMillesime");

            clsForDataComboCodeMisOld.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlCodeMission(), "MissionCode");
            // Code and label combos use the same column for display and value, so the filter gets
            // exactly the text shown in the list.
            clsForDataComboCodeMisOld.ConnectDbComboToDatas(dbcCodeMissionOld, "micCodeMission", "micCodeMission");

            clsForDataComboLibMisOld.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlLibelleMission(), "MissionCode");
            clsForDataComboLibMisOld.ConnectDbComboToDatas(dbcLibelleMissionOld, "micLibelleMission", "micLibelleMission");

            // Reset here so a form that is loaded but never runs a transfer reports false on
            // close.
            gbMissionsTransferees = false;
        }

        private void cmdQuitter_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the transfer options in strWhChgtMis. The target group comes from
        /// dbcGroupeFacturationNew, the user id from strArg, and every other option is a fixed
        /// value this form never exposes. TransfererMissionFrm overrides three flags right after
        /// this call.
        /// </summary>
        private void RensStruChgtMisFrm(ref ConstantsTypes.StruChgtMis strChgtMisArg)
        {
            // The reset comes first so that only the values below, and no earlier content, reach
            // the transfer.
            AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strChgtMisArg.strFiltrePrcp01);

            // May be empty; TransfererMissionFrm rejects an empty target group before any transfer
            // starts.
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationNew);
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExisteFrm = 1;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExistePasFrm = 2;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiChgtEntiteSiFacturesFrm = 1;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertHistoriqueFrm = 1;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertBudgPlannFrm = 1;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bAjoutEnregCmiFrm = true;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bAffJournalTraitementFrm = true;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bAddEnregInTmmFrm = true;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bProVersPmdChgtMissFrm = false;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszNomSiteFrm = null;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszCodeCollaboChgtMisFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
        }

        /// <summary>
        /// Checks the three required origin fields in a fixed order (entity, dossier, billing
        /// group) and stops at the first one that fails, showing a single message that names the
        /// field and the panel title. Mission code, label and millésime are optional and not
        /// checked. Declining the "Tous dossiers" confirmation returns false with no further
        /// message. Any exception also returns false, after an error dialog.
        /// </summary>
        private bool bTesteDataOrigineFrm()
        {
            bool bResult;

            string szNomCtrlFrm, szLibMssageAAfficher;

            try
            {
                // The message suffix is taken from the origin panel title, so renaming
                // lblTitreOrigineMission changes every validation message.
                szLibMssageAAfficher = lblTitreOrigineMission.Text;
                bResult = true;

                szNomCtrlFrm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteOld);
                if (bResult == true && ClassesDAO.CopyLibrary.bTesteIsNull(szNomCtrlFrm) == true)
                {
                    bResult = false;
                    ClassesDAO.CopyLibrary.DialogMess(true, "Veuillez renseigner le champ Entité dans " + szLibMssageAAfficher, "Transfert des missions");
                }

                if (bResult == true)
                {
                    szNomCtrlFrm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientOld);
                    if (bResult == true && ClassesDAO.CopyLibrary.bTesteIsNull(szNomCtrlFrm) == true)
                    {
                        bResult = false;
                        ClassesDAO.CopyLibrary.DialogMess(true, "Veuillez renseigner le champ Dossier(s) dans " + szLibMssageAAfficher, "Transfert des missions");
                    }
                    else
                    {
                        // "*" is the value of the "Tous dossiers" row that Load inserts at index
                        // 0; any answer other than Yes cancels.
                        if (szNomCtrlFrm == "*")
                        {
                            if ( System.Windows.Forms.MessageBox.Show("Vous avez sélectionné, « Tous dossiers » , validez-vous votre choix ?", "Transfert des missions", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.Yes)
                            {
                                bResult = false;
                            }
                        }
                    }
                }

                if (bResult == true)
                {
                    szNomCtrlFrm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationOld);
                    if (bResult == true && ClassesDAO.CopyLibrary.bTesteIsNull(szNomCtrlFrm) == true)
                    {
                        bResult = false;
                        ClassesDAO.CopyLibrary.DialogMess(true, "Veuillez renseigner le champ Groupe de facturation dans " + szLibMssageAAfficher, "Transfert des missions");
                    }
                }
            }
            catch (Exception ex)
            {
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bTesteDataOrigineFrm", "");
            }

            return bResult;
        }

        /// <summary>
        /// Returns true only when validation passes, the temporary mission table has been filled
        /// from the form's filter, and at least one mission row is found there. It is called by
        /// both the listing action and the transfer action, so each one refills the table from the
        /// current selections.
        /// </summary>
        private bool bRemplitTempMissionWithCtrlFrm()
        {
            bool bResult;

            ConstantsTypes.StruRemplirTmi strRemplirTmiFrm = new ConstantsTypes.StruRemplirTmi(ArgumentsDAO, ClassesDAO);

            try
            {
                strRemplirTmiFrm.Initialize();
                // The filter is first filled from strArg and then reset before the form values
                // below are written into it.
                strRemplirTmiFrm.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

                // If validation fails, the method returns false without the "no mission" message,
                // because the only message shown is the one from bTesteDataOrigineFrm.
                bResult = false;

                if (bTesteDataOrigineFrm() == true)
                {
                    AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strRemplirTmiFrm.strFiltrePrcp01);

                    // The entity code is written with no group selector, unlike the fields below.
                    strRemplirTmiFrm.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteOld);

                    strRemplirTmiFrm.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientOld);
                    // The selector value 2 is written only when the combo gives a non-empty value,
                    // so an empty optional combo keeps the selector the reset left. For example, a
                    // blank millésime leaves viGrpMillesime untouched.
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strRemplirTmiFrm.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier) == false)
                    {
                        strRemplirTmiFrm.strFiltrePrcp01.strFiltreDossiers.viGrpDossier = 2;
                    }

                    strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationOld);
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation) == false)
                    {
                        strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact = 2;
                    }

                    strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.vszCodeMission = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeMissionOld);
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.vszCodeMission) == false)
                    {
                        strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission = 2;
                    }

                    strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.vszLibelleMission = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcLibelleMissionOld);
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.vszLibelleMission) == false)
                    {
                        strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.viGrpLibelleMission = 2;
                    }
                    
                    strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcMillesimeOld);
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm) == false)
                    {
                        strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.viGrpMillesime = 2;
                    }

                    strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionVerrou = 3; //Statut Verrou = Non sélectionné
                    strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionCloture = 3; //Statut Cloture = Non sélectionné
                    strRemplirTmiFrm.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionTransfert = 3; //Statut Transfert = Non sélectionné

                    // The structure and its strArg are both passed by ref, so the strArg used for
                    // the check below is whatever this fill call leaves in it.
                    ClassesDAO.Missions03.LancerRemplirTempMissionsWithStruRemplirTmi( ref strRemplirTmiFrm, ref strRemplirTmiFrm.strArg, false, true, true);

                    ArgumentsDAO.CacherFenFrmMain01();

                    // The open and close calls bracket bRechEnregTempMissions, which looks for
                    // rows in the freshly filled temporary table.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmiFrm.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

                    bResult = ClassesDAO.RechEnregTablesTemp01.bRechEnregTempMissions(strRemplirTmiFrm.strArg);

                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmiFrm.strArg.strTbaSql);

                    if (bResult == false)
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, "Aucune mission n'a été sélectionnée", "Transfert des missions");
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere, including in the fill call, returns false after an error
                // dialog, so no listing or transfer follows.
                bResult = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRemplitTempMissionWithCtrlFrm", "");
            }
            return bResult;
        }

        /// <summary>
        /// The report opens only when bRemplitTempMissionWithCtrlFrm succeeds, so an empty
        /// selection produces the "no mission" message and no report.
        /// </summary>
        private void EditerMissionsFrm()
        {
            if (bRemplitTempMissionWithCtrlFrm() == true)
            {
                ArgumentsDAO.CacherFenFrmMain01();

                Libraries.ClsReportViewer01 objClsReportViewerFrm = new Libraries.ClsReportViewer01(ArgumentsDAO, ClassesDAO);

                objClsReportViewerFrm.gszChoixSortieFrm = "E"; // Visualisation a l'écran du rapport
                objClsReportViewerFrm.gszTypeEtat = "ListeMissions01";
                // The application code from strArg is passed along with the report type
                // "ListeMissions01".
                objClsReportViewerFrm.gvszCodeApplicationForTmi = ArgumentsDAO.strArg.strArgConst.vszCodeApplicationTmiFrm;

                objClsReportViewerFrm.OpenReportViewer();
            }
        }

        /// <summary>
        /// Opens the journal as a modal dialog; it ignores the form's selections and does not touch
        /// the temporary table.
        /// </summary>
        private void EditerJournalFrm()
        {
            FrmRptTempJournal01 objFrmRptTempJournal01Frm = new FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);

            objFrmRptTempJournal01Frm.ShowDialog();
        }

        /// <summary>
        /// Steps run in a set order: build the transfer options, require a target group, pass the
        /// bLancerTesteDialogBoxExistenceFichiersTempsXML check, fill the temporary table, run the
        /// group change, then move errors to the journal and display it. If any step fails, the
        /// steps after it are skipped.
        /// </summary>
        private void TransfererMissionFrm()
        {
            ConstantsTypes.StruChgtMis strChgtMisFrm = new ConstantsTypes.StruChgtMis(ArgumentsDAO, ClassesDAO);

            strChgtMisFrm.Initialize();

            strChgtMisFrm.strArg = ArgumentsDAO.strArg;
            RensStruChgtMisFrm(ref strChgtMisFrm);
            // Set after RensStruChgtMisFrm so that its reset does not clear them.
            strChgtMisFrm.strFiltrePrcp01.strWhChgtMis.bSupprTempJournalTempMisModifFrm = true;
            strChgtMisFrm.strFiltrePrcp01.strWhChgtMis.bTransfertMissionSimplifieFrm = true;
            strChgtMisFrm.strFiltrePrcp01.strWhChgtMis.bAffJournalTraitementFrm = true;

            bool bOkFrm = false;
            // The only check on the target is that it is not empty; a target equal to the origin
            // group is not rejected here.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strChgtMisFrm.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm) == false)
            {
                bOkFrm = true;
            }

            if (bOkFrm == false)
            {
                string szMessageError = "Renseigner le nouveau groupe de facturation.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessageError, "Transfert des missions");
            }
            else
            {
                // When this check returns false, nothing is filled or transferred and the
                // main-window call below is skipped too.
                if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML() == true)
                {
                    //Importer les missions dans la table TempMission
                    if ( bRemplitTempMissionWithCtrlFrm() == true)
                    {
                        //Lancer le traitement de changement de mission
                        ClassesDAO.TransfertMissions02.LancerChgtGroupeFacturationMissionWithStruChgtMis( ref strChgtMisFrm);

                        // Runs only after the group change, inside the same successful-fill
                        // branch, so the journal reflects this run.
                        ClassesDAO.TransfertMissions01.TranfErrToTjoAndAffJournalWithStruChgtMis(ref strChgtMisFrm);

                        // The flag is only ever raised here; a later failed run does not lower it.
                        if (strChgtMisFrm.strFiltrePrcp01.strWhChgtMis.bMissionsTransfereesFrm == true)
                        {
                            //Missions transférées.
                            gbMissionsTransferees = true;
                        }
                    }
                    // Runs whenever the check at the top of this branch passed, even if filling
                    // the temporary table found nothing.
                    ArgumentsDAO.CacherFenFrmMain01();
                }
            }
        }

        /// <summary>
        /// The three radio buttons sit in one group box, so at most one is checked and the
        /// independent ifs run at most one action. None is checked when the form opens, which
        /// triggers the message below.
        /// </summary>
        private void cmdLancer_Click(object sender, EventArgs e)
        {
            var blnSelected = false;

            if (optLancerTransfertMission.Checked)
            {
                TransfererMissionFrm();
                blnSelected = true;
            }

            if (optLancerEditerMissions.Checked)
            {
                EditerMissionsFrm();
                blnSelected = true;
            }

            if (optLancerJournalTraitement.Checked)
            {
                EditerJournalFrm();
                blnSelected = true;
            }

            if (!blnSelected)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un traitement à lancer.", "Transfert des missions");
                return;
            }
        }

        /// <summary>
        /// Builds the help text by concatenation, with blank lines between paragraphs, and shows it
        /// through AppelFenetreAideContextuelle.
        /// </summary>
        private void cmdAide_Click(object sender, System.EventArgs e)
        {

            string szMessageError;
            szMessageError = "L'entité, le dossier et le groupe de facturation " + "sont obligatoires pour préciser les missions à transférer." + "\r\n\r\n";

            szMessageError = szMessageError + "Avant de lancer le transfert vers le nouveau groupe, il est conseillé d'éditer " + "les missions à transférer." + "\r\n\r\n";
            szMessageError = szMessageError + "Le transfert ne peut se faire, si une mission non transférée, et ayant les mêmes identifiants " + "(entité, dossier, code mission, libellé mission, millésime) existe dans le nouveau " + "groupe de facturation." + "\r\n\r\n";
            szMessageError = szMessageError + "La mission est transférée, avec les éléments de facturation, dans le nouveau groupe sans garder une mission ayant le statut " + "transférée dans l'ancien groupe de facturation." + "\r\n\r\n";
            szMessageError = szMessageError + "Tous les temps des collaborateurs doivent avoir été envoyés et importés " + "dans la facturation. " + "Il existe des options dans Outils / Utilitaires / Saisie des temps pour récupérer les temps non envoyés." + "\r\n\r\n";
            szMessageError = szMessageError + "L'envoi des transferts de mission vers les saisies des temps décentralisées se fera à la fermeture de cette fenêtre.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessageError);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The left panel holds the origin selectors, whose labels carry "*" for the three fields
        /// that bTesteDataOrigineFrm requires. The right panel holds the target group, and the
        /// group box holds the three action choices. Click and load handlers are attached in the
        /// constructor, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdQuitter = new System.Windows.Forms.Button();
            this.Label37 = new System.Windows.Forms.Label();
            this.dbcLibelleMissionOld = new System.Windows.Forms.ComboBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.dbcGroupeFacturationOld = new System.Windows.Forms.ComboBox();
            this.optLancerTransfertMission = new System.Windows.Forms.RadioButton();
            this.optLancerJournalTraitement = new System.Windows.Forms.RadioButton();
            this.optLancerEditerMissions = new System.Windows.Forms.RadioButton();
            this.cmdLancer = new System.Windows.Forms.Button();
            this.dbcMillesimeOld = new System.Windows.Forms.ComboBox();
            this.dbcCodeMissionOld = new System.Windows.Forms.ComboBox();
            this.dbcDossierClientOld = new System.Windows.Forms.ComboBox();
            this.grpStatutMission1Fact = new System.Windows.Forms.GroupBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.dbcCodeEntiteOld = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.dbcGroupeFacturationNew = new System.Windows.Forms.ComboBox();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.Label7 = new System.Windows.Forms.Label();
            this.lblTitreOrigineMission = new System.Windows.Forms.Label();
            this.cmdAide = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.grpStatutMission1Fact.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // cmdQuitter
            //
            this.cmdQuitter.Location = new System.Drawing.Point(555, 269);
            this.cmdQuitter.Name = "cmdQuitter";
            this.cmdQuitter.Size = new System.Drawing.Size(115, 29);
            this.cmdQuitter.TabIndex = 19;
            this.cmdQuitter.Text = "&Quitter";
            this.cmdQuitter.UseVisualStyleBackColor = true;
            //
            // Label37
            //
            this.Label37.AutoSize = true;
            this.Label37.Location = new System.Drawing.Point(10, 145);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(74, 13);
            this.Label37.TabIndex = 9;
            this.Label37.Text = "Libellé mission";
            //
            // dbcLibelleMissionOld
            //
            this.dbcLibelleMissionOld.FormattingEnabled = true;
            this.dbcLibelleMissionOld.Location = new System.Drawing.Point(147, 142);
            this.dbcLibelleMissionOld.Name = "dbcLibelleMissionOld";
            this.dbcLibelleMissionOld.Size = new System.Drawing.Size(170, 21);
            this.dbcLibelleMissionOld.TabIndex = 10;
            //
            // Label16
            //
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(10, 64);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(117, 13);
            this.Label16.TabIndex = 3;
            this.Label16.Text = "Groupe de facturation *";
            //
            // Label15
            //
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(10, 172);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(49, 13);
            this.Label15.TabIndex = 11;
            this.Label15.Text = "Millésime";
            //
            // Label14
            //
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(10, 118);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(69, 13);
            this.Label14.TabIndex = 7;
            this.Label14.Text = "Code mission";
            //
            // Label13
            //
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(10, 91);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(60, 13);
            this.Label13.TabIndex = 5;
            this.Label13.Text = "Dossier(s) *";
            //
            // dbcGroupeFacturationOld
            //
            this.dbcGroupeFacturationOld.FormattingEnabled = true;
            this.dbcGroupeFacturationOld.Location = new System.Drawing.Point(147, 61);
            this.dbcGroupeFacturationOld.Name = "dbcGroupeFacturationOld";
            this.dbcGroupeFacturationOld.Size = new System.Drawing.Size(170, 21);
            this.dbcGroupeFacturationOld.TabIndex = 4;
            //
            // optLancerTransfertMission
            //
            this.optLancerTransfertMission.AutoSize = true;
            this.optLancerTransfertMission.Location = new System.Drawing.Point(11, 65);
            this.optLancerTransfertMission.Name = "optLancerTransfertMission";
            this.optLancerTransfertMission.Size = new System.Drawing.Size(131, 17);
            this.optLancerTransfertMission.TabIndex = 2;
            this.optLancerTransfertMission.TabStop = true;
            this.optLancerTransfertMission.Text = "Transférer les missions";
            this.optLancerTransfertMission.UseVisualStyleBackColor = true;
            //
            // optLancerJournalTraitement
            //
            this.optLancerJournalTraitement.AutoSize = true;
            this.optLancerJournalTraitement.Location = new System.Drawing.Point(11, 42);
            this.optLancerJournalTraitement.Name = "optLancerJournalTraitement";
            this.optLancerJournalTraitement.Size = new System.Drawing.Size(213, 17);
            this.optLancerJournalTraitement.TabIndex = 1;
            this.optLancerJournalTraitement.TabStop = true;
            this.optLancerJournalTraitement.Text = "Visualiser le journal du dernier traitement";
            this.optLancerJournalTraitement.UseVisualStyleBackColor = true;
            //
            // optLancerEditerMissions
            //
            this.optLancerEditerMissions.AutoSize = true;
            this.optLancerEditerMissions.Location = new System.Drawing.Point(11, 19);
            this.optLancerEditerMissions.Name = "optLancerEditerMissions";
            this.optLancerEditerMissions.Size = new System.Drawing.Size(166, 17);
            this.optLancerEditerMissions.TabIndex = 0;
            this.optLancerEditerMissions.TabStop = true;
            this.optLancerEditerMissions.Text = "Editer les missions à transférer";
            this.optLancerEditerMissions.UseVisualStyleBackColor = true;
            //
            // cmdLancer
            //
            this.cmdLancer.Location = new System.Drawing.Point(420, 269);
            this.cmdLancer.Name = "cmdLancer";
            this.cmdLancer.Size = new System.Drawing.Size(115, 29);
            this.cmdLancer.TabIndex = 18;
            this.cmdLancer.Text = "Lancer";
            this.cmdLancer.UseVisualStyleBackColor = true;
            //
            // dbcMillesimeOld
            //
            this.dbcMillesimeOld.FormattingEnabled = true;
            this.dbcMillesimeOld.Location = new System.Drawing.Point(147, 169);
            this.dbcMillesimeOld.Name = "dbcMillesimeOld";
            this.dbcMillesimeOld.Size = new System.Drawing.Size(170, 21);
            this.dbcMillesimeOld.TabIndex = 12;
            //
            // dbcCodeMissionOld
            //
            this.dbcCodeMissionOld.FormattingEnabled = true;
            this.dbcCodeMissionOld.Location = new System.Drawing.Point(147, 115);
            this.dbcCodeMissionOld.Name = "dbcCodeMissionOld";
            this.dbcCodeMissionOld.Size = new System.Drawing.Size(170, 21);
            this.dbcCodeMissionOld.TabIndex = 8;
            //
            // dbcDossierClientOld
            //
            this.dbcDossierClientOld.FormattingEnabled = true;
            this.dbcDossierClientOld.Location = new System.Drawing.Point(147, 88);
            this.dbcDossierClientOld.Name = "dbcDossierClientOld";
            this.dbcDossierClientOld.Size = new System.Drawing.Size(170, 21);
            this.dbcDossierClientOld.TabIndex = 6;
            //
            // grpStatutMission1Fact
            //
            this.grpStatutMission1Fact.Controls.Add(this.optLancerTransfertMission);
            this.grpStatutMission1Fact.Controls.Add(this.optLancerJournalTraitement);
            this.grpStatutMission1Fact.Controls.Add(this.optLancerEditerMissions);
            this.grpStatutMission1Fact.Location = new System.Drawing.Point(380, 107);
            this.grpStatutMission1Fact.Name = "grpStatutMission1Fact";
            this.grpStatutMission1Fact.Size = new System.Drawing.Size(272, 92);
            this.grpStatutMission1Fact.TabIndex = 16;
            this.grpStatutMission1Fact.TabStop = false;
            this.grpStatutMission1Fact.Text = "Lancer...";
            //
            // Label12
            //
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(10, 37);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(41, 13);
            this.Label12.TabIndex = 1;
            this.Label12.Text = "Entité *";
            //
            // Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(377, 216);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(104, 13);
            this.Label1.TabIndex = 20;
            this.Label1.Text = "* : Champ obligatoire";
            //
            // dbcCodeEntiteOld
            //
            this.dbcCodeEntiteOld.FormattingEnabled = true;
            this.dbcCodeEntiteOld.Location = new System.Drawing.Point(147, 34);
            this.dbcCodeEntiteOld.Name = "dbcCodeEntiteOld";
            this.dbcCodeEntiteOld.Size = new System.Drawing.Size(170, 21);
            this.dbcCodeEntiteOld.TabIndex = 2;
            //
            // Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(10, 38);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(117, 13);
            this.Label2.TabIndex = 1;
            this.Label2.Text = "Groupe de facturation *";
            //
            // dbcGroupeFacturationNew
            //
            this.dbcGroupeFacturationNew.FormattingEnabled = true;
            this.dbcGroupeFacturationNew.Location = new System.Drawing.Point(147, 37);
            this.dbcGroupeFacturationNew.Name = "dbcGroupeFacturationNew";
            this.dbcGroupeFacturationNew.Size = new System.Drawing.Size(170, 21);
            this.dbcGroupeFacturationNew.TabIndex = 2;
            //
            // Panel2
            //
            this.Panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel2.Controls.Add(this.Label2);
            this.Panel2.Controls.Add(this.dbcGroupeFacturationNew);
            this.Panel2.Controls.Add(this.Label7);
            this.Panel2.Location = new System.Drawing.Point(380, 12);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(330, 76);
            this.Panel2.TabIndex = 15;
            //
            // Label7
            //
            this.Label7.AutoSize = true;
            this.Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label7.Location = new System.Drawing.Point(10, 9);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(184, 13);
            this.Label7.TabIndex = 0;
            this.Label7.Text = "Nouveau groupe de facturation";
            //
            // lblTitreOrigineMission
            //
            this.lblTitreOrigineMission.AutoSize = true;
            this.lblTitreOrigineMission.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitreOrigineMission.Location = new System.Drawing.Point(10, 9);
            this.lblTitreOrigineMission.Name = "lblTitreOrigineMission";
            this.lblTitreOrigineMission.Size = new System.Drawing.Size(204, 13);
            this.lblTitreOrigineMission.TabIndex = 0;
            this.lblTitreOrigineMission.Text = "Sélection des missions à transférer";
            //
            // cmdAide
            //
            this.cmdAide.Location = new System.Drawing.Point(282, 269);
            this.cmdAide.Name = "cmdAide";
            this.cmdAide.Size = new System.Drawing.Size(115, 29);
            this.cmdAide.TabIndex = 17;
            this.cmdAide.Text = "Aide";
            this.cmdAide.UseVisualStyleBackColor = true;
            //
            // Panel1
            //
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.Label37);
            this.Panel1.Controls.Add(this.dbcLibelleMissionOld);
            this.Panel1.Controls.Add(this.Label16);
            this.Panel1.Controls.Add(this.Label15);
            this.Panel1.Controls.Add(this.Label14);
            this.Panel1.Controls.Add(this.Label13);
            this.Panel1.Controls.Add(this.dbcGroupeFacturationOld);
            this.Panel1.Controls.Add(this.dbcMillesimeOld);
            this.Panel1.Controls.Add(this.dbcCodeMissionOld);
            this.Panel1.Controls.Add(this.dbcDossierClientOld);
            this.Panel1.Controls.Add(this.Label12);
            this.Panel1.Controls.Add(this.dbcCodeEntiteOld);
            this.Panel1.Controls.Add(this.lblTitreOrigineMission);
            this.Panel1.Location = new System.Drawing.Point(16, 12);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(330, 217);
            this.Panel1.TabIndex = 14;
            //
            // FrmChgtMisGrp02
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 310);
            this.Controls.Add(this.cmdQuitter);
            this.Controls.Add(this.cmdLancer);
            this.Controls.Add(this.grpStatutMission1Fact);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Panel2);
            this.Controls.Add(this.cmdAide);
            this.Controls.Add(this.Panel1);
            this.Name = "FrmChgtMisGrp02";
            this.Text = "Transfert de missions simplifié";
            this.grpStatutMission1Fact.ResumeLayout(false);
            this.grpStatutMission1Fact.PerformLayout();
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
