/*
 * Shows production lines in a grid for one invoice, one invoice line or a whole dossier, depending
 * on the open mode the caller sets in the public gv fields before showing the window. Each action
 * (load, filter, print, export, client account, colour change, cell clicks) builds a fresh
 * StruGridGenerForm through TransfDatasToStruGridGenerForm and hands it to library calls that fill
 * the grid or open other windows. The window keeps the state that must survive between actions:
 * the filter, the default-date filter, two company parameters, the user rights and the title
 * suffix. The LoadForm pass in the Load handler must run first, since later passes only copy back
 * what it stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
    public partial class FrmFactureModif02 : System.Windows.Forms.Form
    {
        #region "DONNEES RECUES"
        #region Définitions des données sur variables externes en input

        /// <summary>
        /// Caller inputs, set before the window is shown. Each pass of
        /// TransfDatasToStruGridGenerForm copies them into strGrdProLfa. The two dates seed the
        /// filter only on the load pass in ProductionLignesToutes mode.
        /// </summary>
        public DateTime? gvDateDebutVpdFrm;
        public DateTime? gvDateFinVpdFrm;
        /// <summary>
        /// Invoice record number, used on load in the two invoice modes to read gStrFacFrm.
        /// </summary>
        public int? gvlNoEnregFacVpdFrm;
        public int? gvlNoEnregLfaVpdFrm;
        /// <summary>
        /// Entity and dossier numbers; the invoice filter modes force them into the filter on every
        /// pass, and ProductionLignesToutes uses them on load.
        /// </summary>
        public int? gvlNoEnregDosEntiteVpdFrm;
        public int? gvlNoEnregDosDossierVpdFrm;
        /// <summary>
        /// Open mode: LigneFacture and Facture read the invoice and give the filter mode of the
        /// same name, ProductionLignes gives ProductionLignesToutes. It also picks the help text in
        /// cmdAideProLfa_Click.
        /// </summary>
        public ConstantsTypes.EnumOpenFrmFactureModif02 gEnumOpenFrmFactureModif02VpdFrm;
        #endregion

        #region Données internes de la fenêtre
        /// <summary>
        /// Invoice record filled on load in the two invoice modes; szRenvTitreFactureFrm builds the
        /// invoice part of the title from its lock flag, state and piece number.
        /// </summary>
        private Tables.TableFactures gStrFacFrm;
        /// <summary>
        /// Filter kept across actions: saved at the end of the load pass, replaced when the filter
        /// window is validated, and copied into each rebuilt struct by the Filtre and Other passes.
        /// </summary>
        private ConstantsTypes.StruFiltreProLfa gStrFiltreProLfaFrm;
        /// <summary>
        /// Default-date filter computed once by RensStruFiltrePrcp01 on the load pass and copied
        /// into later structs, so the defaults are not recomputed.
        /// </summary>
        private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;
        /// <summary>
        /// Company parameters read once on load and copied into strGrdProLfa on every pass.
        /// </summary>
        private bool gbFactActPrevActivationFrm;
        private bool gbStockageJustificatifFMInBddSqlFrm;
        /// <summary>
        /// Checked when the grid is created; when true the grid is made read-only.
        /// </summary>
        private bool gbDroitsLectureSeuleFrm;
        /// <summary>
        /// Title suffix from the user load, appended to every title SetTitleFormFrm builds. It
        /// stays null until LoadCollaboAndDroitUtilisateurFrm runs.
        /// </summary>
        private string gszFinTitreFenForFactFrm;
        /// <summary>
        /// Grid created in the Load handler. Every rebuilt struct points to it, so library calls
        /// fill this window's grid and not another one.
        /// </summary>
        private Libraries.CustomDataGridView dtgGrid;
        /// <summary>
        /// Rights loaded once on load and copied into every later struct; bDroitAdmFact decides
        /// whether the filter button stays enabled.
        /// </summary>
        private ConstantsTypes.StruDroitsCollPriberel gStrDroitsCollPriberel;

        /// <summary>
        /// DAO objects given to the constructor and passed on to every helper, library call and
        /// child window opened from here.
        /// </summary>
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private Libraries.DataGridView01 DataGridView01 { get; set; }
        #endregion
        #endregion
        #region Events
        /// <summary>
        /// Helpers are built before InitializeComponent; handlers are attached after it because the
        /// buttons and menu items exist only then. The grid is not created here but in the Load
        /// handler.
        /// </summary>
        public FrmFactureModif02(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(ArgumentsDAO, ClassesDAO);
            InitializeComponent();
            // Replaces the icon that InitializeComponent loaded from the form resources.
            this.Icon = EnumResources.copieTableSqlSvr;
            //
            this.Load += new EventHandler(FrmFactureModif02_Load);
            //
            cmdImprimerLignesProd.MouseHover += new EventHandler(cmdImprimerLignesProd_MouseHover);
            // Each button gets a click handler and a hover handler that shows its tooltip; the
            // redisplay button gets only the hover handler here.
            cmdImprimerLignesProd.Click += new EventHandler(cmdImprimerLignesProd_Click);
            //
            cmdFiltrerDatas.Click += new EventHandler(cmdFiltrerDatas_Click);
            cmdFiltrerDatas.MouseHover += new EventHandler(cmdFiltrerDatas_MouseHover);
            //
            cmdExportExcelLignesProd.Click += new EventHandler(cmdExportExcelLignesProd_Click);
            cmdExportExcelLignesProd.MouseHover += new EventHandler(cmdExportExcelLignesProd_MouseHover);
            //
            cmdVoirCompteClient.Click += new EventHandler(cmdVoirCompteClient_Click);
            // The client account hover text depends on the current filter mode, so its handler
            // rebuilds the struct on each hover.
            cmdVoirCompteClient.MouseHover += new EventHandler(cmdVoirCompteClientSaisieProLfa_MouseHover);
            //
            cmdReafficherLignesProd.MouseHover += new EventHandler(cmdReafficherLignesProd_MouseHover);
            //
            cmdAideProLfa.Click += new EventHandler(cmdAideProLfa_Click);
            //
            mnuChoixDesCouleursToolStripMenuItem.Click += new EventHandler(mnuChoixDesCouleursToolStripMenuItem_Click);
            // Menu items call the same methods as the matching buttons, so the menu and the side
            // buttons always behave alike.
            mnuFermerToolStripMenuItem.Click += new EventHandler(mnuFermerToolStripMenuItem_Click);
            mnuExportExcelToolStripMenuItem.Click += new EventHandler(mnuExportExcelToolStripMenuItem_Click);
            mnuFiltrerDonneesToolStripMenuItem.Click += new EventHandler(mnuFiltrerDonneesToolStripMenuItem_Click);
            mnuImprimerToolStripMenuItem.Click += new EventHandler(mnuImprimerToolStripMenuItem_Click);
            mnuVoirLeCompteClientToolStripMenuItem.Click += new EventHandler(mnuVoirLeCompteClientToolStripMenuItem_Click);

        }

        private string szRenvTitreFactureFrm()
        {
            string szRenvTitreFactureFrmRet = "";
            // The lock flag is held as an integer and turned into a bool by the library before the
            // state is tested.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(gStrFacFrm.viFacVerrouillee))
            {
                switch (gStrFacFrm.vszFacEtat)
                {
                    case "I":
                        szRenvTitreFactureFrmRet = "Facture" + Strings.Space(1) + gStrFacFrm.vszFacNumeroPiece;
                        break;
                    case "C":
                        szRenvTitreFactureFrmRet = "Facture" + Strings.Space(1) + gStrFacFrm.vszFacNumeroPiece;
                        break;
                    case "H":
                        // The state word goes through szFirstCaracterLower and is joined after a
                        // single space.
                        szRenvTitreFactureFrmRet = "Prélèvement hors facture" + Strings.Space(1) + ClassesDAO.Library.szFirstCaracterLower("Verrouillé");
                        break;
                }
            }
            else
            {
                switch (gStrFacFrm.vszFacEtat)
                {
                    case "P":
                        szRenvTitreFactureFrmRet = "Facture" + Strings.Space(1) + ClassesDAO.Library.szFirstCaracterLower("Projet");
                        break;
                    case "H":
                        szRenvTitreFactureFrmRet = "Prélèvement hors facture" + Strings.Space(1) + ClassesDAO.Library.szFirstCaracterLower("Projet");
                        break;
                }
            }
            return szRenvTitreFactureFrmRet;
        }

        /// <summary>
        /// Title is the fixed prefix, then a part chosen by the filter mode, then
        /// gszFinTitreFenForFactFrm, and is set on the form. A mode that matches no case leaves
        /// only the prefix and the suffix.
        /// </summary>
        private void SetTitleFormFrm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            string szNewTitleForm = "Sage - ";
            switch (strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.enumOpenFrmFactureModif03ResFrm)
            {
                case ConstantsTypes.EnumOpenFrmFactureModif03.ProductionLignesToutes:
                    szNewTitleForm += "Lignes de production";
                    ///
                    /// On affiche le titre de la fenêtre Lignes de production avec les dates de filtre
                    ///
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.vDateDebut) == false)
                    {
                        szNewTitleForm = szNewTitleForm +  " du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.vDateDebut);
                    }
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.vDateFin) == false)
                    {
                        szNewTitleForm = szNewTitleForm + " au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.vDateFin);
                    }
                    break;
                case ConstantsTypes.EnumOpenFrmFactureModif03.Facture:
                    // In the invoice modes the invoice text is empty unless gStrFacFrm was read
                    // with a state handled by szRenvTitreFactureFrm.
                    szNewTitleForm = szNewTitleForm + "Détail des lignes de production : facture - " + szRenvTitreFactureFrm(); ;
                    break;
                case ConstantsTypes.EnumOpenFrmFactureModif03.LigneFacture:
                    szNewTitleForm = szNewTitleForm + "Détail des lignes de production : ligne de facture - " + szRenvTitreFactureFrm();
                    break;
            }
            // The suffix is set by LoadCollaboAndDroitUtilisateurFrm, so on load the title must be
            // built after that call.
            szNewTitleForm = szNewTitleForm + gszFinTitreFenForFactFrm;
            this.Text = szNewTitleForm;
        }

        /// <summary>
        /// Fills the struct's rights by reference together with a local load struct, then keeps the
        /// rights and the title suffix on the window for later passes and titles.
        /// </summary>
        private void LoadCollaboAndDroitUtilisateurFrm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            ConstantsTypes.StruGestCollOnLoadForm strGestCollOnLoadFormLoc = new ConstantsTypes.StruGestCollOnLoadForm();
            ClassesDAO.BudgetsActivites00.LoadCollaboAndDroitUtilisateurForPriberel(ref strGridGenerFormArg.strArg, ref strGridGenerFormArg.strDroitsCollPriberel, ref strGestCollOnLoadFormLoc, true);
            // Kept on the window because every later rebuild copies gStrDroitsCollPriberel into its own
            // struct; the struct given here is local to the load.
            gStrDroitsCollPriberel = strGridGenerFormArg.strDroitsCollPriberel;
            // Suffix read later by SetTitleFormFrm.
            gszFinTitreFenForFactFrm = strGestCollOnLoadFormLoc.szFinTitreFenForFact;
        }
    
        /// <summary>
        /// Replaces the struct passed by reference with a new one, so anything the caller put in it
        /// is dropped. Fills it from window state in three steps: a set-up that depends on the load
        /// mode, a copy of inputs, parameters and rights, then a forcing of the filter for the
        /// current filter mode. The LoadForm pass also computes defaults, reads the parameters,
        /// reads the invoice and saves the filter.
        /// </summary>
        private void TransfDatasToStruGridGenerForm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ConstantsTypes.EnumLoadStruOnFrmFactureModif02 enumLoadStruOnFrmFactureModif02Arg)
        {
            // Set only on the load pass in the two invoice modes; triggers the invoice read
            // further down.
            bool boolRechDatasFacture = false;
            // True only on the LoadForm pass. It enables the date seeding of
            // ProductionLignesToutes and the final save of the filter on the window.
            bool boolFiltrePassedToEnumOpenFrmFactureModif03ResFrm = false;
            strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            //
            // Le strArg existe déjà dans la fenêtre avec les bonnes valeurs
            //
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            ///
            /// Le grid et le label contenant le compteur sont propres à chaque Form
            ///
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            // dtgGrid is still null here unless AddDataGridFrm has already run, which the Load
            // handler ensures.
            strGridGenerFormArg.lblCompteur = lblCompteur01;
            //
            switch (enumLoadStruOnFrmFactureModif02Arg) {
                // The Filtre and Other cases make the same two copies from the window fields.
                case ConstantsTypes.EnumLoadStruOnFrmFactureModif02.Filtre:
                    //
                    // Le Filtre a été modifié en paramètres donc les valeurs de la fenêtre doivent prendre la valeur du filtre 
                    //
                    strGridGenerFormArg.strGrdProLfa.strFiltreProLfa = gStrFiltreProLfaFrm;
                    strGridGenerFormArg.strFiltrePrcp01 = gStrFiltrePrcp01;
                    break;
                // Load pass: the struct's filter keeps the state given by Initialize; only its
                // mode is set here, and it is saved on the window at the end.
                case ConstantsTypes.EnumLoadStruOnFrmFactureModif02.LoadForm:
                    ///
                    /// Initialisation de certaines valeurs du strFiltrePrcp01 liées principalement aux dates par défaut
                    /// Ne pas faire dans la fenêtre filtre car on à rien modifié ne pas rentrer dans des recalculs inutiles
                    ///
                    strGridGenerFormArg.RensStruFiltrePrcp01(strGridGenerFormArg.strArg);
                    // Saved so later Filtre and Other passes reuse these defaults.
                    gStrFiltrePrcp01 = strGridGenerFormArg.strFiltrePrcp01;
                    //
                    // Appel des paramètres société dans le prcp dossier
                    //
                    gbFactActPrevActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, ConstantsTypes.EnumCloseDatabase.Yes);
                    gbStockageJustificatifFMInBddSqlFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.StockageJustificatifFMInBddSqlActivation, ConstantsTypes.EnumCloseDatabase.Yes);
                    //
                    // Initialisation des variables de la fenêtre
                    //
                    gStrFiltreProLfaFrm = new ConstantsTypes.StruFiltreProLfa();
                    gStrFiltreProLfaFrm.Initialize();
                    //
                    switch (gEnumOpenFrmFactureModif02VpdFrm)
                    {
                        case ConstantsTypes.EnumOpenFrmFactureModif02.LigneFacture:
                            boolRechDatasFacture = true;
                            strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.enumOpenFrmFactureModif03ResFrm = ConstantsTypes.EnumOpenFrmFactureModif03.LigneFacture;
                            break;
                        case ConstantsTypes.EnumOpenFrmFactureModif02.Facture:
                            boolRechDatasFacture = true;
                            strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.enumOpenFrmFactureModif03ResFrm = ConstantsTypes.EnumOpenFrmFactureModif03.Facture;
                            break;
                        case ConstantsTypes.EnumOpenFrmFactureModif02.ProductionLignes:
                            // On affiche les lignes de production du dossier (par défaut le filtre est sur le dossier)
                            strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.enumOpenFrmFactureModif03ResFrm = ConstantsTypes.EnumOpenFrmFactureModif03.ProductionLignesToutes;
                            break;
                    }
                    boolFiltrePassedToEnumOpenFrmFactureModif03ResFrm = true;
                    break;
                case ConstantsTypes.EnumLoadStruOnFrmFactureModif02.Other:
                    ///
                    /// On conserve le filtre
                    ///
                    strGridGenerFormArg.strGrdProLfa.strFiltreProLfa = gStrFiltreProLfaFrm;
                    strGridGenerFormArg.strFiltrePrcp01 = gStrFiltrePrcp01;
                    break;
            }
            // Common to all three cases: parameters, caller inputs and rights are copied on every
            // pass.
            strGridGenerFormArg.strGrdProLfa.bFactActPrevActivation = gbFactActPrevActivationFrm;
            strGridGenerFormArg.strGrdProLfa.bStockageJustificatifFMInBddSql = gbStockageJustificatifFMInBddSqlFrm;
            strGridGenerFormArg.strGrdProLfa.vlNoEnregFacVpdFrm = gvlNoEnregFacVpdFrm;
            strGridGenerFormArg.strGrdProLfa.vlNoEnregLfaVpdFrm = gvlNoEnregLfaVpdFrm;
            strGridGenerFormArg.strGrdProLfa.vlNoEnregDosEntiteVpdFrm = gvlNoEnregDosEntiteVpdFrm;
            strGridGenerFormArg.strGrdProLfa.vlNoEnregDosDossierVpdFrm = gvlNoEnregDosDossierVpdFrm;
            strGridGenerFormArg.strGrdProLfa.vDateDebutVpdFrm = gvDateDebutVpdFrm;
            strGridGenerFormArg.strGrdProLfa.vDateFinVpdFrm = gvDateFinVpdFrm;
            //
            // Récupération des droits stockés sur la fenêtre
            //
            strGridGenerFormArg.strDroitsCollPriberel = gStrDroitsCollPriberel;
            //
            // Securitaire : pour tous les cas où on n'appelle pas FrmFactureModif02 en cours dans le traitement et on fait passer le filtre
            // dans strGridGenerFormArg.strGrdProLfa.strFiltreProLfa (i.e le bouton filtre non disponible)
            //
            switch (strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.enumOpenFrmFactureModif03ResFrm)
            {
                // In the two invoice modes this runs on every pass, not only on load: the filter
                // copied from the window is cleared by RazElements and pointed again at the
                // caller's entity and dossier.
                case ConstantsTypes.EnumOpenFrmFactureModif03.LigneFacture:
                    //
                    // Le filtre est réinitialisé. On ne repasse pas par le filtre : on force ici avec les valeurs de la ligne en cours
                    //
                    strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.RazElements();
                    strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.vlNoEnregEntResFrm = strGridGenerFormArg.strGrdProLfa.vlNoEnregDosEntiteVpdFrm;
                    strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.vlNoEnregDosResFrm = strGridGenerFormArg.strGrdProLfa.vlNoEnregDosDossierVpdFrm;
                    strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.enumOpenFrmFactureModif03ResFrm = ConstantsTypes.EnumOpenFrmFactureModif03.LigneFacture;
                    break;
                case ConstantsTypes.EnumOpenFrmFactureModif03.Facture:
                    //
                    // Le filtre est réinitialisé. On ne repasse pas par le filtre : on force ici avec les valeurs de la ligne en cours
                    //
                    strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.RazElements();
                    strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.vlNoEnregEntResFrm = strGridGenerFormArg.strGrdProLfa.vlNoEnregDosEntiteVpdFrm;
                    strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.vlNoEnregDosResFrm = strGridGenerFormArg.strGrdProLfa.vlNoEnregDosDossierVpdFrm;
                    strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.enumOpenFrmFactureModif03ResFrm = ConstantsTypes.EnumOpenFrmFactureModif03.Facture;
                    break;
                // Only the load pass seeds this mode from the caller's inputs; on Filtre and Other
                // passes the filter copied from the window is kept as is, so a validated filter
                // window can change the selection.
                case ConstantsTypes.EnumOpenFrmFactureModif03.ProductionLignesToutes:
                    if (boolFiltrePassedToEnumOpenFrmFactureModif03ResFrm)
                    {
                        // Facture avec tt le dossier par défaut + vlNoEnregEntResFrm et plNoEnregDosResFrm reviennent le nos des enregistrements du dossier
                        // (et non du collaborateur ou autre code filtre).
                        // Cf frmVoirProLfa : pas de paramètres de dates venant de l'extérieur donc on recherche les dates du dossier venant de "Temps",
                        // s'il n'y a pas de date on recherche les dates par défaut i.e les dates du collaborateur venant de "GI Sage Partner"
                        //
                        strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.RazElements();
                        strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.vlNoEnregEntResFrm = strGridGenerFormArg.strGrdProLfa.vlNoEnregDosEntiteVpdFrm;
                        strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.vlNoEnregDosResFrm = strGridGenerFormArg.strGrdProLfa.vlNoEnregDosDossierVpdFrm;
                        // The caller's dates become the filter dates; a null date stays null and
                        // is then left out of the title.
                        strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.vDateDebut = strGridGenerFormArg.strGrdProLfa.vDateDebutVpdFrm;
                        strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.vDateFin = strGridGenerFormArg.strGrdProLfa.vDateFinVpdFrm;
                        //
                        strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.enumOpenFrmFactureModif03ResFrm = ConstantsTypes.EnumOpenFrmFactureModif03.ProductionLignesToutes;
                    }
                    break;
            }
            //
            // On recherche les données de la facture
            //
            if (boolRechDatasFacture)
            {
                // The connection is opened only for this read and closed right after it; the
                // integer and enum arguments are passed through unchanged.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
                // The record number is put on the window's invoice record before the lookup that
                // reads it.
                gStrFacFrm.vlFacNoEnreg = gvlNoEnregFacVpdFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strGridGenerFormArg.strArg, gStrFacFrm);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            }
            ///
            /// On fait passer le filtre en fin de procédure, pour avoir le paramétrage 
            /// correctement avant dans strGridGenerFormArg.strGrdProLfa
            ///
            if (boolFiltrePassedToEnumOpenFrmFactureModif03ResFrm)
            {
                // Done last so the saved filter holds the forced entity, dossier, dates and mode;
                // later Filtre and Other passes copy this saved filter.
                strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.enumOpenFrmFactureModif02VpdFrm = gEnumOpenFrmFactureModif02VpdFrm;
                gStrFiltreProLfaFrm = strGridGenerFormArg.strGrdProLfa.strFiltreProLfa;
            }
        }


        /// <summary>
        /// Creates the grid, places it in panelGrid001 and attaches its handlers. The Load handler
        /// calls it once, before any struct is built.
        /// </summary>
        private void AddDataGridFrm()
        {
            dtgGrid = new Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);
            ///
            /// Si droits de lecture seulement on désactive les contrôles
            ///
            if (gbDroitsLectureSeuleFrm)
            {
                dtgGrid.ReadOnly = true;
            }
            //
            this.Controls.Add(dtgGrid);
            panelGrid001.Controls.Add(dtgGrid);
            // With Dock set to Fill the layout sizes the grid to the panel, so the location and
            // size set after it do not decide where the grid ends up.
            dtgGrid.Dock = DockStyle.Fill;
            dtgGrid.Location = new Point(2, 2);
            dtgGrid.Margin = new Padding(3, 3, 3, 3);
            dtgGrid.Size = new Size(700, 550);

            //
            // Ajouter des écouteurs explicites et sources des appels des événements à la fin de formules et appels (peut-être désormais inutiles
            // depuis conversion CustomDataGridView)
            //
            dtgGrid.CurrentCellDirtyStateChanged += new EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            dtgGrid.PreviewKeyDown += new PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgGrid.CellLeave += new DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            // Two CellFormatting handlers are attached; both run for each cell, in the order
            // added: the shared formatting first, then the tooltip copy.
            dtgGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgViewGridSaisieProLfa_CellFormatting);
            dtgGrid.CellParsing += new DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);
            // Click and double-click both lead to appelFenetresChoixForSaisieProLfaFrm.
            dtgGrid.CellMouseClick += dtgViewForSaisieProLfa_CellMouseClick;
            dtgGrid.CellMouseDoubleClick += dtgViewForSaisieProLfa_CellMouseDoubleClick;
        }

        /// <summary>
        /// Builds a struct with the Other pass so it carries the current filter, rights and grid,
        /// then lets Factures05 act on the clicked cell with the row, column and mouse arguments.
        /// </summary>
        private void appelFenetresChoixForSaisieProLfaFrm(int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e )
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormLoc;
            strGridGenerFormLoc = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();
            TransfDatasToStruGridGenerForm(ref strGridGenerFormLoc, ConstantsTypes.EnumLoadStruOnFrmFactureModif02.Other);
            ClassesDAO.Factures05.AppelFenetresChoixForSaisieProLfa(ref strGridGenerFormLoc, lRowIndexArg, iColumnIndexArg, e);
        }

        private void dtgViewForSaisieProLfa_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The header row has index -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForSaisieProLfaFrm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        private void dtgViewForSaisieProLfa_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a right click on a data row goes on; left clicks and header clicks do nothing
            // here.
            if (e.RowIndex >= 0  && e.Button == MouseButtons.Right)
            {
                appelFenetresChoixForSaisieProLfaFrm(e.RowIndex, e.ColumnIndex, e);
            }
        }
        
        /// <summary>
        /// Copies the column tooltip onto each data cell of columns 9, 18, 19, 21, 22 and 23, so
        /// hovering any cell shows the column's text. Other columns are left untouched. Both case
        /// groups do the same thing.
        /// </summary>
        private void dtgViewGridSaisieProLfa_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Libraries.CustomDataGridView  dtgDataGridView;
            dtgDataGridView = (Libraries.CustomDataGridView)sender;
            // Header cells come with row index -1 and are skipped.
            if (e.RowIndex < 0)
                return;

            switch (e.ColumnIndex)
            {
                case 9:
                    dtgDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgDataGridView.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 18:
                case 19:
                case 21:
                case 22:
                case 23:
                    dtgDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgDataGridView.Columns[e.ColumnIndex].ToolTipText;
                    break;
            }
        }

        /// <summary>
        /// Order matters: the grid first because the struct points to it, then the LoadForm pass,
        /// then rights and title suffix, then the title, then the grid fill.
        /// </summary>
        private void FrmFactureModif02_Load(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormLoc;
            strGridGenerFormLoc = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();
            //
            // On rajoute AddDataGridFrm ici car besoin du dtgGrid dans TransfDatasToStruGridGenerForm
            //
            AddDataGridFrm();
            TransfDatasToStruGridGenerForm(ref strGridGenerFormLoc, ConstantsTypes.EnumLoadStruOnFrmFactureModif02.LoadForm);
            LoadCollaboAndDroitUtilisateurFrm(ref strGridGenerFormLoc);
            SetTitleFormFrm(ref strGridGenerFormLoc);
            // The counter label is cleared before the fill; the same label is handed to the
            // library inside the struct.
            lblCompteur01.Text = "";
            ClassesDAO.Factures05.ChargerTableauGeneriqueForGridProLfaForForm(ref strGridGenerFormLoc);
            //
            // Si pas les droits nécessaires on ne peut pas filtrer
            //
            if (gStrDroitsCollPriberel.bDroitAdmFact == false)
            {
                cmdFiltrerDatas.Enabled = false;
            }
            //
            // Mettre le focus sur le dtgGrid 
            //
            if (dtgGrid.CanFocus)
            {
                this.ActiveControl = dtgGrid;
            }
        }
                                                     
        /// <summary>
        /// A new ToolTip is created on each hover with the title, balloon style and delay shown.
        /// </summary>
        private void cmdImprimerLignesProd_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip() { IsBalloon = true, ToolTipTitle = "Imprimer", AutomaticDelay = 150 };
            toolTip1.SetToolTip((Button)sender, "Imprimer les données des lignes facturées");
        }

        /// <summary>
        /// Opens the filter window modally with the current grid data and window filter. On
        /// validation its result replaces the window filter, and the struct is rebuilt so it
        /// carries it; then the title and grid are refreshed. When not validated, nothing on this
        /// window changes.
        /// </summary>
        private void FiltrerDatasFrm()
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormLoc;
            strGridGenerFormLoc = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            FrmFactureModif03 FrmFactureModif03Loc = new FrmFactureModif03(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();
            // This first pass supplies strGrdProLfa for the filter window.
            TransfDatasToStruGridGenerForm(ref strGridGenerFormLoc, ConstantsTypes.EnumLoadStruOnFrmFactureModif02.Filtre);
            ///
            /// Pas de struCopyFrm à transférer. Les paramètres sont uniquement dans strGrdProLfaVpdFrm
            ///
            FrmFactureModif03Loc.gStrGrdProLfaVpdFrm = strGridGenerFormLoc.strGrdProLfa;
            FrmFactureModif03Loc.gStrFiltreProLfaVpdFrm = gStrFiltreProLfaFrm;

            FrmFactureModif03Loc.ShowDialog();
            // bValiderResFrm is read from the result filter the window exposes after it closes.
            if (FrmFactureModif03Loc.gStrFiltreProLfaResFrm.bValiderResFrm)
            {
                gStrFiltreProLfaFrm = FrmFactureModif03Loc.gStrFiltreProLfaResFrm;
                // Rebuilt after the field is replaced, since the Filtre pass copies
                // gStrFiltreProLfaFrm into the struct.
                TransfDatasToStruGridGenerForm(ref strGridGenerFormLoc, ConstantsTypes.EnumLoadStruOnFrmFactureModif02.Filtre);
                SetTitleFormFrm(ref strGridGenerFormLoc);
                //
                // Importer données dans tableau facture et affichage grille de tableau via GridProLfa  
                //
                ClassesDAO.Factures05.ChargerTableauGeneriqueForGridProLfaForForm(ref strGridGenerFormLoc);
            }
        }

        private void cmdFiltrerDatas_Click(object sender, EventArgs e)
        {
            FiltrerDatasFrm();
        }

        /// <summary>
        /// Builds a struct with the current filter and passes an output code to the library: the
        /// print button and menu pass E, the export button and menu pass XL.
        /// </summary>
        private void ImprimerExportExcelLignesProdFrm(string szCodeChoixSortieArg)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormLoc;
            strGridGenerFormLoc = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();
            TransfDatasToStruGridGenerForm(ref strGridGenerFormLoc, ConstantsTypes.EnumLoadStruOnFrmFactureModif02.Other);
            ClassesDAO.ElementsFacturation02.LancerEditerEltFacWithStruGridGenerForm(ref strGridGenerFormLoc, szCodeChoixSortieArg);
        }

        private void cmdImprimerLignesProd_Click(object sender, EventArgs e)
        {
            ImprimerExportExcelLignesProdFrm("E");
        }
        
        private void cmdExportExcelLignesProd_Click(object sender, EventArgs e)
        {
            ImprimerExportExcelLignesProdFrm("XL");
        }

        /// <summary>
        /// Builds a struct with the current state and lets Factures05 open the client account for
        /// it.
        /// </summary>
        private void VoirCompteClientFrm()
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormLoc;
            strGridGenerFormLoc = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();

            TransfDatasToStruGridGenerForm(ref strGridGenerFormLoc, ConstantsTypes.EnumLoadStruOnFrmFactureModif02.Other);
            ClassesDAO.Factures05.VoirCompteClientLigneTempsWithStruOneLineOneLineProLfa(ref strGridGenerFormLoc);
        }

        private void cmdVoirCompteClient_Click(object sender, EventArgs e)
        {
            VoirCompteClientFrm();
        }

        private void cmdFiltrerDatas_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip() { IsBalloon = true, ToolTipTitle = "Filtrer", AutomaticDelay = 150 };
            toolTip1.SetToolTip((Button)sender, "Appliquer un filtre sur les données affichées");
        }

        /// <summary>
        /// The hover text for the redisplay button comes from DataGridView01.
        /// </summary>
        private void cmdReafficherLignesProd_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleReafficherLignesTableau(sender, e);
        }

        private void cmdExportExcelLignesProd_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip() { IsBalloon = true, ToolTipTitle = "Exporter vers Excel", AutomaticDelay = 150 };
            toolTip1.SetToolTip((Button)sender, "Exporter vers Excel les données des lignes facturées");
        }

        /// <summary>
        /// Rebuilds the struct to read its filter mode: the invoice modes say the account comes
        /// from the invoice, ProductionLignesToutes says it comes from the production line, and any
        /// other mode gives an empty text.
        /// </summary>
        private void cmdVoirCompteClientSaisieProLfa_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            string szLibelleToolTipLoc;
            ConstantsTypes.StruGridGenerForm strGridGenerFormLoc;
            strGridGenerFormLoc = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();
            TransfDatasToStruGridGenerForm(ref strGridGenerFormLoc, ConstantsTypes.EnumLoadStruOnFrmFactureModif02.Other);

            szLibelleToolTipLoc = "";
            toolTip1.IsBalloon = true;
            toolTip1.ToolTipTitle = "Voir le compte client";
            toolTip1.AutomaticDelay = 150;
            switch (strGridGenerFormLoc.strGrdProLfa.strFiltreProLfa.enumOpenFrmFactureModif03ResFrm) {
                case ConstantsTypes.EnumOpenFrmFactureModif03.LigneFacture:
                case ConstantsTypes.EnumOpenFrmFactureModif03.Facture:
                        szLibelleToolTipLoc = "Affiche le compte client \r\nde l'entité et du dossier de la facture.";
                        break;
                case ConstantsTypes.EnumOpenFrmFactureModif03.ProductionLignesToutes:
                        szLibelleToolTipLoc = "Affiche le compte client \r\nde l'entité et du dossier de la ligne de production.";
                        break;
            }
            toolTip1.SetToolTip((Button)sender, szLibelleToolTipLoc);
        }
    
        /// <summary>
        /// The first part of the help text follows the open mode, not the filter mode; an open mode
        /// matching no case starts empty. The part on the filter button, the rights and the
        /// right-click is appended in every mode, then shown in the contextual help window.
        /// </summary>
        private void cmdAideProLfa_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm strGridGenerFormLoc;
            strGridGenerFormLoc = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();
            TransfDatasToStruGridGenerForm(ref strGridGenerFormLoc, ConstantsTypes.EnumLoadStruOnFrmFactureModif02.Other);

            string szLibelleToolTipLoc = "";
            switch (gEnumOpenFrmFactureModif02VpdFrm)
            {
                case ConstantsTypes.EnumOpenFrmFactureModif02.LigneFacture:
                case ConstantsTypes.EnumOpenFrmFactureModif02.Facture:
                    szLibelleToolTipLoc = "Cette fenêtre affiche les lignes de production (temps, frais et débours, frais de mission,...) liées à la ligne de facture, ou les lignes de production ayant servi à calculer le montant de la ligne de facture, dans le cas d'une facturation des lignes de temps saisies (ou des bulletins de salaires, frais de mission,...). \r\n\r\nIl est possible d'afficher, via le bouton 'Filtre', les lignes de production liées à toutes les lignes de la facture et toutes les lignes de production affectées au dossier.";
                    break;
                case ConstantsTypes.EnumOpenFrmFactureModif02.ProductionLignes:
                    szLibelleToolTipLoc = "Cette fenêtre affiche les lignes de production du dossier. ";
                    break;
            }
            szLibelleToolTipLoc = szLibelleToolTipLoc + "\r\n\r\n";
            szLibelleToolTipLoc = szLibelleToolTipLoc + "Le bouton 'Filtre' permet d'élargir ou d'affiner la sélection des lignes ";
            szLibelleToolTipLoc = szLibelleToolTipLoc + "affichées. Il est, par exemple, possible d'afficher les lignes ";
            szLibelleToolTipLoc = szLibelleToolTipLoc + "de production d'un autre dossier. Ce bouton est actif si votre utilisateur ";
            // The quoted names go through szEntourerChaineWithApostrophes before being joined.
            szLibelleToolTipLoc = szLibelleToolTipLoc + ClassesDAO.Library.szEntourerChaineWithApostrophes("Sage Production Experts");
            szLibelleToolTipLoc = szLibelleToolTipLoc + " a les droits (Manager ou administrateur facturation).";
            szLibelleToolTipLoc = szLibelleToolTipLoc + "\r\n\r\n";
            szLibelleToolTipLoc = szLibelleToolTipLoc + "Un click-droit dans la colonne ";
            szLibelleToolTipLoc = szLibelleToolTipLoc + ClassesDAO.Library.szEntourerChaineWithApostrophes("Numéro facture");
            szLibelleToolTipLoc = szLibelleToolTipLoc + " affichera les données de la facture liée à la ligne de production.";

            //
            // Appel de la fenêtre d'aide
            //
            ClassesDAO.Library.AppelFenetreAideContextuelle(szLibelleToolTipLoc);
        }

        /// <summary>
        /// Opens the colour choice window modally for the current user id. Only when it is
        /// validated is the struct rebuilt with the Other pass and the grid reloaded, so the new
        /// colours show.
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmChoiceColorsGrid01 FrmChoiceColorsGrid01Loc = new FrmChoiceColorsGrid01(ArgumentsDAO, ClassesDAO);
            FrmChoiceColorsGrid01Loc.gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
            FrmChoiceColorsGrid01Loc.ShowDialog();
            if (FrmChoiceColorsGrid01Loc.gbValiderFrm == true)
            {
                ConstantsTypes.StruGridGenerForm strGridGenerFormLoc;
                strGridGenerFormLoc = new ConstantsTypes.StruGridGenerForm(ArgumentsDAO, ClassesDAO);
                strGridGenerFormLoc.Initialize();
                TransfDatasToStruGridGenerForm(ref strGridGenerFormLoc, ConstantsTypes.EnumLoadStruOnFrmFactureModif02.Other);
                //
                // Rafraîchit le grid car les couleurs ont pu être modifiées
                //
                ClassesDAO.Factures05.ChargerTableauGeneriqueForGridProLfaForForm(ref strGridGenerFormLoc);
            }
        }

        /// <summary>
        /// Closing from the menu goes through the normal form close.
        /// </summary>
        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuExportExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImprimerExportExcelLignesProdFrm("XL");
        }

        private void mnuFiltrerDonneesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FiltrerDatasFrm();
        }

        private void mnuImprimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImprimerExportExcelLignesProdFrm("E");
        }

        private void mnuVoirLeCompteClientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VoirCompteClientFrm();
        }

        /// <summary>
        /// These forwarders keep the grid behaviour in DataGridView01; each passes its sender and
        /// arguments unchanged.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }
        #endregion
    }
}
