/*
 * Windows Forms dialog that edits quote and engagement-letter settings on four tabs: general
 * parameters, printing channels (filières), bookmark listings and document-to-PDF conversion. On
 * Load it first reads the user's rights and fills the channel tree, then reads each general
 * parameter by its code from the GI parameter table and fills the quote combo. Selecting a tree
 * node hides both detail tabs and shows again the one that matches the node, filled from the
 * StruGestionModeRglt stored in the node's Tag. Channel and quote-state fields are saved on each
 * control's Validating event; general and conversion settings are saved only by their buttons.
 * gbLoadTreeViewFrm is raised around every tree reload so AfterSelect ignores the selections the
 * reload itself makes.
 */
#region

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

#endregion

namespace BillingDAO.Forms
{
    /// <summary>
    /// Settings form for quotes and engagement letters; every database access goes through the
    /// ClassesDAO helpers with ArgumentsDAO.strArg as the connection context, and each save path
    /// opens the GI base, writes, and closes it again before returning.
    /// </summary>
    public class FrmParamEditionDevis01 : Form
    {
        /// <summary>
        /// Pairs the channel description tab page with a bSupprime flag recording whether the page
        /// is currently removed from tabControlOneFiliere, so HideAllOnglets and AfficherTabPageFrm
        /// never remove or add the same page twice.
        /// </summary>
        private ClsTabControl clsTabFiliere = new ClsTabControl();
        /// <summary>
        /// Same pairing as clsTabFiliere but for the quote-state tab page; the two wrappers get
        /// their pages assigned in ParamEditionDevis01LoadForFilieresFrm, so they must not be used
        /// before that method has run.
        /// </summary>
        private ClsTabControl clsTabEtatDevis = new ClsTabControl();

        /// <summary>
        /// Right-click menu handed to the tree loader through
        /// TransfererDatasToStruDatasFiliereImpressionFrm; InitialiseContextMenuStrip clears and
        /// refills it, so it always holds one delete item.
        /// </summary>
        private readonly ContextMenuStrip contextMenuFiliereFrm = new ContextMenuStrip();
        /// <summary>
        /// Loads the quote list shown in dbcListeDevisPM; it is filled once at the end of
        /// ParamEditionDevis01LoadForDatasGeneriquesFrm with its own SqlConnection.
        /// </summary>
        private ClsForDataCombo clsForDataComboFactures;

        /// <summary>
        /// True when the user's rights are read-only; read by AddDataGridViewDocumentFiliere and
        /// AddHandlerToControlsProduitFiliereNam, so it has to be set by
        /// LoadCollaboAndDroitUtilisateurFrm before either of them runs.
        /// </summary>
        private bool gbDroitsLectureSeuleFrm;
        /// <summary>
        /// True when the user has no rights at all; in that case the whole channel tab is hidden
        /// and no tree, grid or save handler is set up.
        /// </summary>
        private bool gbDroitsAucunFrm;
        /// <summary>
        /// Set to false while a node's data is being loaded in trvFilieres_AfterSelect and back to
        /// true once it is shown, and to true after the initial load.
        /// </summary>
        private bool gbTestZonesRgltFrm;
        /// <summary>
        /// Guard raised while the tree is being rebuilt; trvFilieres_AfterSelect does nothing while
        /// it is true, so selections made by the loader do not trigger a data load and tab switch.
        /// </summary>
        private bool gbLoadTreeViewFrm;
        /// <summary>
        /// Document grid of the quote-state tab; it is created in code rather than in
        /// InitializeComponent, so it stays null until AddDataGridViewDocumentFiliere runs and is
        /// never created when the user has no rights.
        /// </summary>
        private Libraries.CustomDataGridView dtgDocumentsFiliere;

        /// <summary>
        /// Shared argument object given by the caller; its strArg member is the context passed to
        /// every database call in this form.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Holds the shared grid event logic that the dtgDataGridView_* handlers forward to, and
        /// the check run before a document row is added.
        /// </summary>
        private Libraries.DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Writes product, quote-state and GI parameter records back to the database.
        /// </summary>
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        #region "Forms des menus"

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FrmParamEditionDevis01"/>.
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        public FrmParamEditionDevis01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            //Liaison des objets globaux à cette forme
            ArgumentsDAO = myArgumentsDAO;
            // Both shared objects are stored before the helpers below are built, because each
            // helper receives the same pair.
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            clsForDataComboFactures = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // Creates every designer control; all the event subscriptions below reference these
            // controls, so they must come after this call.
            InitializeComponent();

            //Ajout d'une icone à la forme
            Icon = EnumResources.copieTableSqlSvr;


            // Load fills the channel tree and then the general parameters; nothing is read from
            // the database before the form is loaded.
            Load += FrmParamEditionDevis01_Load;
            FormClosed += FrmParamEditionDevis01_FormClosed;

            // Node selection drives the right-hand detail tabs; the handler is wired here but
            // stays idle while gbLoadTreeViewFrm is true.
            trvFilieres.AfterSelect += trvFilieres_AfterSelect;

            mnuAddModeRgltToolStripMenuItem.Click += mnuAddModeRgltToolStripMenuItem_Click;
            mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;

            cmdAideTxtDelayForDateExpiration.Click += cmdAideTxtDelayForDateExpiration_Click;
            cmdAideChkCreerPriberelOnTransfFact.Click += cmdAideChkCreerPriberelOnTransfFact_Click;

            cmdAideDocumentFiliere.Click += cmdAideDocumentFiliere_Click;
            cmdAjoutDocumentFiliere.Click += cmdAjoutDocumentFiliere_Click;
            cmdSupprDocumentFiliere.Click += cmdSupprDocumentFiliere_Click;
            cmdSauverDocumentFiliere.Click += cmdSauverDocumentFiliere_Click;

            cmdEmplPathFileNameDocWordForSignets.Click += cmdEmplPathFileNameDocWordForSignets_Click;
            cmdEditerSignetsDocWord.Click += cmdEditerSignetsDocWord_Click;
            cmdEditerSignetsTous.Click += cmdEditerSignetsTous_Click;

            cmdEmplPathModelesWordDevis.Click += cmdEmplPathModelesWordDevis_Click;
            cmdEmplPathRacineDevisEdites.Click += cmdEmplPathRacineDevisEdites_Click;
            cmdEmplPathFileNameDocWordForTest.Click += cmdEmplPathFileNameDocWordForTest_Click;

            cmdEnregConversionPDF.Click += cmdEnregConversionPDF_Click;

            cmdEnregistrerDatasGener.Click += cmdEnregistrerDatasGener_Click;
            cmdTesterGenerPdfDevisPM.Click += cmdTesterGenerPdfDevisPM_Click;
            cmdTesterConversionDocToPdf.Click += cmdTesterConversionDocToPdf_Click;
        }

        #endregion

        #region "Procédures et fonctions privées spécifiques à cette forme"

        /// <summary>
        /// Either locks the channel and document controls for read-only users or subscribes the
        /// Validating save handlers; it never does both, so read-only users never reach the save
        /// methods through these fields.
        /// </summary>
        private void AddHandlerToControlsProduitFiliereNam()
        {
            //Gestion droits des 3 types de connexions : Consult, LectureSeul, Total
            //  Pour les deux premiers : on interdit tout !!!
            if (gbDroitsLectureSeuleFrm)
            {
                //Interdire toute modification : affichage
                chkPrdVerrouille.Enabled = false;
                // The label and comment boxes are disabled rather than made read-only, so they
                // cannot take focus and no Validating event can fire from them.
                txtLibelleFiliere.Enabled = false;
                txtCommentaireFiliere.Enabled = false;
                cmdAjoutDocumentFiliere.Enabled = false;
                cmdSupprDocumentFiliere.Enabled = false;
                cmdSauverDocumentFiliere.Enabled = false;
            }
            else
            {
                // Each of these controls saves the whole channel record when it loses focus; a
                // failed save cancels the event and keeps focus in the control.
                chkPrdVerrouille.Validating += controlProduitFiliereNam_Validating;
                txtLibelleFiliere.Validating += controlProduitFiliereNam_Validating;
                txtCommentaireFiliere.Validating += controlProduitFiliereNam_Validating;


                // Document pdf concaténé : informations pour rassembler les documents de la filière
                //  dans un pdf unique
                txtDfeDocPdfConcatPrefixeInFileName.Validating += controlDfeEtatDevisFiliere_Validating;
                // The quote-state fields share one handler that rewrites the whole Dfe record,
                // whichever of them was edited.
                txtDfeDocPdfConcatExtensionInFileName.Validating += controlDfeEtatDevisFiliere_Validating;
                chkDfeDocPdfConcatCreationFile.Validating += controlDfeEtatDevisFiliere_Validating;
                chkDfeDocPdfConcatNoEnregDllInFileName.Validating += controlDfeEtatDevisFiliere_Validating;
                txtCommentaireDfe.Validating += controlDfeEtatDevisFiliere_Validating;
            }
        }

        /// <summary>
        /// Double-click with any mouse button on a data row opens the document chooser; header
        /// clicks come with RowIndex -1 and are ignored.
        /// </summary>
        private void dtgDocumentsFiliere_CellMouseDoubleClick(object sender,
                                                              DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForDocumentsFiliereFrm(e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Only a right click on a data row opens the chooser; a left click keeps its normal grid
        /// behaviour of selecting or editing the cell.
        /// </summary>
        private void dtgDocumentsFiliere_CellMouseClick(object sender,
                                                        DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                appelFenetresChoixForDocumentsFiliereFrm(e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Only column 1 reacts: the chooser is opened on the models folder taken from the general
        /// tab, and the chosen document name is written into column 1 of the clicked row. Nothing
        /// happens when the models folder text is empty, or when the chooser returns an empty name,
        /// so a cancelled choice leaves the cell unchanged.
        /// </summary>
        private void appelFenetresChoixForDocumentsFiliereFrm(int lRowIndexArg, int iColumnIndexArg)
        {
            if (iColumnIndexArg == 1)
            {
                var frmChoixDocxForFiliere01 = new FrmChoixDocxForFiliere01(ArgumentsDAO, ClassesDAO);
                // The folder comes from the general tab's text box as it stands on screen, not
                // from the database, so a folder chosen but not yet saved is already used here.
                frmChoixDocxForFiliere01.gvszPathModelesDocxFrm =
                    ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathModelesWordDevis.Text, true);
                if (ClassesDAO.CopyLibrary.szNullVide(frmChoixDocxForFiliere01.gvszPathModelesDocxFrm) != "")
                {
                    frmChoixDocxForFiliere01.ShowDialog();
                    if (ClassesDAO.CopyLibrary.szNullVide(frmChoixDocxForFiliere01.gvszDocumentNameResult) != "")
                    {
                        // Only the grid cell is changed; the row is written to the database later
                        // by cmdSauverDocumentFiliere_Click.
                        dtgDocumentsFiliere[1, lRowIndexArg].Value = frmChoixDocxForFiliere01.gvszDocumentNameResult;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the channel tree through GestionDatasModeRglt01 with the controls packed in
        /// strDatasModeRgltArg; bSupprTreeViewArg is passed straight through to the loader. The
        /// detail tabs are hidden first because the previously shown node may no longer exist after
        /// the rebuild.
        /// </summary>
        private void LoadTreeViewFiliereImpressionFrm(ref StruDatasModeRglt strDatasModeRgltArg, bool bSupprTreeViewArg)
        {
            // Raised before the rebuild so that every node selection made by the loader is skipped
            // by trvFilieres_AfterSelect.
            gbLoadTreeViewFrm = true;
            tabControlOneFiliere.Visible = false;

            // Lowered only after the loader returns; from then on user clicks on nodes load their
            // data again.
            ClassesDAO.GestionDatasModeRglt01.LancerChargerTreeViewForGestionDatasModeRglt(ref strDatasModeRgltArg, bSupprTreeViewArg);

            gbLoadTreeViewFrm = false;
        }

        /// <summary>
        /// Builds the document grid in code, places it in the documents group box, and wires the
        /// shared formatting and key handlers plus the two mouse handlers that open the document
        /// chooser.
        /// </summary>
        private void AddDataGridViewDocumentFiliere()
        {
            dtgDocumentsFiliere = new Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            //Gestion droits des 3 types de connexions : Consult, LectureSeul, Total
            //  Pour les deux premiers : on interdit tout !!!
            if (gbDroitsLectureSeuleFrm)
            {
                //Interdire toute modification : affichage
                dtgDocumentsFiliere.ReadOnly = true;
            }

            // The grid is added to the form and then to the group box; a control has only one
            // parent, so the second Add leaves it inside grpDocumentsFiliere.
            Controls.Add(dtgDocumentsFiliere);
            grpDocumentsFiliere.Controls.Add(dtgDocumentsFiliere);


            // Position and size are relative to grpDocumentsFiliere, to the right of the add,
            // delete, save and help buttons stacked at x = 6.
            dtgDocumentsFiliere.Location = new Point(28, 25);
            dtgDocumentsFiliere.Margin = new Padding(3, 3, 3, 3);
            dtgDocumentsFiliere.Size = new Size(710, 275);

            //Gestion des touches entrées, suppr, ... sur controle datagridview - filtrer la touche "Entre"
            dtgDocumentsFiliere.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;

            //Format des valeurs textBox pour les nombres réels
            dtgDocumentsFiliere.CellLeave += dtgDataGridView_CellLeave;
            // Formatting and parsing go together: one turns stored values into displayed text, the
            // other turns typed text back into values, both through DataGridView01.
            dtgDocumentsFiliere.CellFormatting += dtgDataGridView_CellFormatting;
            dtgDocumentsFiliere.CellParsing += dtgDataGridView_CellParsing;
            dtgDocumentsFiliere.CellMouseClick += dtgDocumentsFiliere_CellMouseClick;
            dtgDocumentsFiliere.CellMouseDoubleClick += dtgDocumentsFiliere_CellMouseDoubleClick;
        }

        //Menu contextuel de la filière d'impression
        private void InitialiseContextMenuStrip()
        {
            // Items are cleared first so calling this again does not stack a second delete entry.
            contextMenuFiliereFrm.Items.Clear();
            var suppressionFiliere = new ToolStripMenuItem
            {
                Name = "supprimerFiliere",
                Text = "Supprimer la filière"
            };
            contextMenuFiliereFrm.Items.Add(suppressionFiliere);

            // The click handler tells items apart by Name, so the Name set above must stay
            // "supprimerFiliere".
            suppressionFiliere.Click += contextMenuFiliereFrm_Click;
        }

        //Click bouton droit de la souris sur les différents modes de règlements du TreeView
        //  afin de gérer les menus contextuels.
        private void contextMenuFiliereFrm_Click(object sender, EventArgs e)
        {
            //Structure transport des datas permettant de gérer les modes de règlements
            var strDatasModeRgltArg = new StruDatasModeRglt(ArgumentsDAO, ClassesDAO);

            // The selected node's data is read before any deletion, because the node and its Tag
            // disappear once the tree is rebuilt.
            StruGestionModeRglt strGestionModeRgltArgInner;

            //Récupération struct original à partir noeud
            strGestionModeRgltArgInner = strRenvStruGestionModeRgltNodeSelected();
            // The transport structure is filled now so the tree can be rebuilt with the same
            // controls if the deletion succeeds.
            strDatasModeRgltArg.Initialize();
            TransfererDatasToStruDatasFiliereImpressionFrm(ref strDatasModeRgltArg);

            //Supprimer filiere
            if (((ToolStripMenuItem)sender).Name == "supprimerFiliere")
            {
                var strChgtMisArg = new StruChgtMis(ArgumentsDAO, ClassesDAO);
                strChgtMisArg.Initialize();
                strChgtMisArg.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

                // Asks the product layer to show its own confirmation dialog before deleting the
                // product with the node's strPrd record number.
                strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
                strChgtMisArg.strMaintSql.strSupprOneData.vlPrdNoEnregSuppr = strGestionModeRgltArgInner.strPrd.vlPrdNoEnreg;
                // The outcome comes back in strSupprOneData.bOkSupprPrd; a refused confirmation or
                // failed deletion leaves the tree as it is.
                ClassesDAO.Produits01.LancerSuppressionOneProduitWithStruChgtMis(ref strChgtMisArg, true, true);

                //Si on a bien supprimé on recharge le traitement
                if (strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd)
                {
                    // The tree is rebuilt with bSupprTreeViewArg true after a deletion, whereas
                    // the add menu rebuilds it with false.
                    LoadTreeViewFiliereImpressionFrm(ref strDatasModeRgltArg, true);
                    trvFilieres.Refresh();
                }
            }
        }

        /// <summary>
        /// Adds the wrapped page back to tabControlOneFiliere only when bSupprime says it was
        /// removed, then shows the tab control. Calling it twice in a row therefore adds the page
        /// once.
        /// </summary>
        private void AfficherTabPageFrm(ref ClsTabControl clsTabControlArg)
        {
            if (clsTabControlArg.bSupprime)
            {
                // Added pages go to the end of the TabPages collection, so the order of the two
                // pages follows the order in which they were re-shown.
                tabControlOneFiliere.TabPages.Add(clsTabControlArg.tabPage);
                clsTabControlArg.bSupprime = false;
            }

            // The tab control is made visible even when the page was already present, undoing the
            // hiding done by the tree loader or HideAllOnglets.
            tabControlOneFiliere.Visible = true;
        }
        /// <summary>
        /// Hides the tab control and removes both detail pages, setting each bSupprime so the later
        /// AfficherTabPageFrm call knows to add its page back; pages already removed are left
        /// alone.
        /// </summary>
        private void HideAllOnglets()
        {
            tabControlOneFiliere.Visible = false;
            if (!clsTabFiliere.bSupprime)
            {
                clsTabFiliere.bSupprime = true;
                tabControlOneFiliere.TabPages.Remove(clsTabFiliere.tabPage);
            }

            if (!clsTabEtatDevis.bSupprime)
            {
                clsTabEtatDevis.bSupprime = true;
                tabControlOneFiliere.TabPages.Remove(clsTabEtatDevis.tabPage);
            }
        }

        /// <summary>
        /// Returns the StruGestionModeRglt stored in the selected node's Tag; every save, delete
        /// and selection path depends on the tree loader having stored that type in each node, and
        /// on a node being selected.
        /// </summary>
        private StruGestionModeRglt strRenvStruGestionModeRgltNodeSelected()
        {
            var strGestionModeRgltArg = new StruGestionModeRglt();

            // The instance created above is discarded; the result is always what the cast of the
            // Tag yields.
            strGestionModeRgltArg = (StruGestionModeRglt)trvFilieres.SelectedNode.Tag;

            return strGestionModeRgltArg;
        }

        //Chargement collaborateur + droits utilisateur
        //  Doit etre chargé après le handle "load" ou au plus tôt dans le handle "shown"
        //  car on affiche un message d'info si droits = aucuns
        private void LoadCollaboAndDroitUtilisateurFrm()
        {
            // Rights are read for the EnumDroitsUser.BudgetsTemps right set; the two flags copied
            // from the result decide whether the channel tab is usable and whether it is editable.
            var strGestCollOnLoadForm = new StruGestCollOnLoadForm();
            strGestCollOnLoadForm.Initialize();
            // The two trailing true arguments are passed as they stand; the preceding comment
            // notes that a message may be shown when rights are empty, which is why this runs from
            // the Load handler.
            ClassesDAO.CoalaIni02.LoadCollaboAndDroitUtilisateurForForm(ArgumentsDAO.strArg, ref strGestCollOnLoadForm, EnumDroitsUser.BudgetsTemps, true, true);
            gbDroitsAucunFrm = strGestCollOnLoadForm.bDroitsAucunAdmFact;
            gbDroitsLectureSeuleFrm = strGestCollOnLoadForm.bDroitsLectureSeuleAdmFact;

            string vszTitreCaptionFenForm = "Paramètres devis - lettre de mission";
            // The caption is the fixed title followed by the suffix returned for the user's
            // rights, e.g. the fixed text plus whatever szFinTitreFenForFact holds.
            vszTitreCaptionFenForm += strGestCollOnLoadForm.szFinTitreFenForFact;
            Text = vszTitreCaptionFenForm;
        }
        /// <summary>
        /// Packs the form's tree, document grid, context menu, read-only flag and argument context
        /// into strDatasModeRgltArg so the library loaders can fill and read these controls
        /// directly; every path that loads or saves tree data calls it first.
        /// </summary>
        private void TransfererDatasToStruDatasFiliereImpressionFrm(ref StruDatasModeRglt strDatasModeRgltArg)
        {
            strDatasModeRgltArg.strArg = ArgumentsDAO.strArg;
            strDatasModeRgltArg.trvTreeView = trvFilieres;
            // dtgDocumentsFiliere is passed as it is at call time; before
            // AddDataGridViewDocumentFiliere has run it is still null.
            strDatasModeRgltArg.grdDataGridDocumentsFiliere = dtgDocumentsFiliere;
            strDatasModeRgltArg.bDroitsLectureSeule = gbDroitsLectureSeuleFrm;
            strDatasModeRgltArg.contextMenuModeRglt = contextMenuFiliereFrm;

            //Particularité affichage des filières d'impression
            strDatasModeRgltArg.szCodeCategorie = "FILIERENAM";
        }

        //Chargement des filières d'impression dans le TreeView
        private void ParamEditionDevis01LoadForFilieresFrm()
        {
            //Structure transport des datas permettant de gérer les modes de règlements
            var strDatasModeRgltArg = new StruDatasModeRglt(ArgumentsDAO, ClassesDAO);

            //Initialisation des flags pour les tests de zones
            strDatasModeRgltArg.Initialize();
            // The guard is reset here so selections are processed once the initial tree load has
            // lowered it again.
            gbLoadTreeViewFrm = false;

            //Chargement collaborateur + droits utilisateur
            LoadCollaboAndDroitUtilisateurFrm();

            // Without any rights the tree is never loaded, so none of the node-based handlers can
            // run.
            if (!gbDroitsAucunFrm)
            {
                // Order matters: the transport structure and context menu come first, then the
                // grid is created, then the handlers, and only then is the tree loaded, which may
                // select the first node.
                TransfererDatasToStruDatasFiliereImpressionFrm(ref strDatasModeRgltArg);
                InitialiseContextMenuStrip();

                AddDataGridViewDocumentFiliere();
                AddHandlerToControlsProduitFiliereNam();

                // The wrappers receive their tab pages here, before the tree load can call
                // HideAllOnglets or AfficherTabPageFrm through a node selection.
                clsTabFiliere.tabPage = TabPageDescrOneFiliere;
                clsTabEtatDevis.tabPage = tabPageDescrEtatDevis;

                //Chargement de la tableviewliste - par défaut : premier noeud
                LoadTreeViewFiliereImpressionFrm(ref strDatasModeRgltArg, true);
            }
            else
            {
                // Hides the whole channel tab content and disables the add menu so no channel
                // action is reachable without rights.
                SplitContainer1.Visible = false;
                mnuAddModeRgltToolStripMenuItem.Enabled = false;
            }

            //Activation des controles d'interfaces graphiques
            gbTestZonesRgltFrm = true;

        }


        /// <summary>
        /// Shows and selects the channel description tab and copies the node's product and comment
        /// values into its fields. The lock checkbox is set from the integer viPrdVerrou converted
        /// to a boolean and then to a check state.
        /// </summary>
        private void LoadDatasForOneFiliereImpressionFrm(ref StruDatasModeRglt strDatasModeRgltArg,
                                                         ref StruGestionModeRglt strGestionModeRgltArg)
        {
            AfficherTabPageFrm(ref clsTabFiliere);
            tabControlOneFiliere.SelectTab(clsTabFiliere.tabPage);

            string vszCodeProduit;
            vszCodeProduit = strGestionModeRgltArg.strPrd.vszPrdCodeProduit;

            // In development mode the displayed code is extended with the record number, the
            // category code and the category record number, each separated by " / ". For example a
            // product code F01 with record 12, category code C and category record 3 shows "F01 /
            // 12 / C / 3"; otherwise only F01 is shown.
            if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
            {
                vszCodeProduit += Strings.Space(1)+ "/" + Strings.Space(1)
                                 + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGestionModeRgltArg.strPrd.vlPrdNoEnreg));
                vszCodeProduit += Strings.Space(1) + "/" + Strings.Space(1) + strGestionModeRgltArg.strCaf.vszCafCodeCategorie;
                vszCodeProduit += Strings.Space(1) + "/" + Strings.Space(1) + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGestionModeRgltArg.strCaf.vlCafNoEnreg));
            }
            // txtCodeFiliere is read-only in the designer and is never read back by the save
            // method, so the extended development text is never written to the database.
            txtCodeFiliere.Text = vszCodeProduit;

            txtLibelleFiliere.Text = strGestionModeRgltArg.strPrd.vszPrdLibelleProduit;
            txtCommentaireFiliere.Text = strGestionModeRgltArg.strPte.vszPteCommentaire;
            chkPrdVerrouille.CheckState = ClassesDAO.Library.bChkNullFalse(
                ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionModeRgltArg.strPrd.viPrdVerrou));
        }

        /// <summary>
        /// Shows and selects the quote-state tab, fills the code, label, comment and Dfe PDF naming
        /// fields from the node's data, then asks GestionDatasFiliere01 to fill the document grid
        /// for this node.
        /// </summary>
        private void LoadDatasForOneEtatDevisFrm(ref StruDatasModeRglt strDatasModeRgltArg,
                                                 ref StruGestionModeRglt strGestionModeRgltArg)
        {
            AfficherTabPageFrm(ref clsTabEtatDevis);
            tabControlOneFiliere.SelectTab(clsTabEtatDevis.tabPage);

            string vszCodeProduit;
            vszCodeProduit = strGestionModeRgltArg.strPrdEtatDevisNam.vszPrdCodeProduit;
            txtCodeEtatDevis.Text = vszCodeProduit;

            txtLibelleEtatDevis.Text = strGestionModeRgltArg.strPrdEtatDevisNam.vszPrdLibelleProduit;
            txtCommentaireEtatDevisPrd.Text = strGestionModeRgltArg.strPteEtatDevisNam.vszPteCommentaire;

            // The prefix and extension fields and the two checkboxes set here are the same
            // controls whose Validating handler rewrites the Dfe record.
            txtDfeDocPdfConcatPrefixeInFileName.Text = strGestionModeRgltArg.strDfe.vszDfeDocPdfConcatPrefixeInFileName;
            txtDfeDocPdfConcatExtensionInFileName.Text = strGestionModeRgltArg.strDfe.vszDfeDocPdfConcatExtensionInFileName;
            chkDfeDocPdfConcatCreationFile.CheckState = ClassesDAO.Library.bChkNullFalse(
                ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionModeRgltArg.strDfe.viDfeDocPdfConcatCreationFile));
            chkDfeDocPdfConcatNoEnregDllInFileName.CheckState = ClassesDAO.Library.bChkNullFalse(
                ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionModeRgltArg.strDfe.viDfeDocPdfConcatNoEnregDllInFileName));
            txtCommentaireDfe.Text = strGestionModeRgltArg.strDfe.vszDfeCommentaire;

            // The grid is filled last, after the tab is shown, through the grid reference packed
            // into strDatasModeRgltArg.
            ClassesDAO.GestionDatasFiliere01.ChargerTableauDataGridFiliereDocument(ref strDatasModeRgltArg, ref strGestionModeRgltArg);
        }
        #endregion

        #region "Interventions sur les controles de l'interface graphique"

        // Click bouton gauche ou droit de la souris sur les différents modes de règlements du TreeView
        //  afin de charger les datas de la fiche et du dataGridview.
        private void trvFilieres_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Skips selections made while the tree is being rebuilt; only selections outside a
            // reload load node data.
            if (!gbLoadTreeViewFrm) //Test pour permettre click souris  tout en étant dans un handle de méthode
            {
                var strDatasModeRgltArg = new StruDatasModeRglt(ArgumentsDAO, ClassesDAO);
                StruGestionModeRglt strGestionModeRgltArg;

                // Lowered while the node is loaded and raised again at the end.
                gbTestZonesRgltFrm = false;
                strGestionModeRgltArg = strRenvStruGestionModeRgltNodeSelected();

                //Structure transport des datas permettant de gérer les modes de règlements
                strDatasModeRgltArg.Initialize();
                TransfererDatasToStruDatasFiliereImpressionFrm(ref strDatasModeRgltArg);
                // Both detail pages are removed first so only the page matching the node type is
                // added back.
                HideAllOnglets();
                // A node whose strPrdEtatDevisNam record number is zero (or null, through
                // lNullZero) is a channel node; any other value marks a quote-state node under a
                // channel.
                if (ClassesDAO.CopyLibrary.lNullZero(strGestionModeRgltArg.strPrdEtatDevisNam.vlPrdNoEnreg)==0)
                {
                    LoadDatasForOneFiliereImpressionFrm(ref strDatasModeRgltArg, ref strGestionModeRgltArg);
                }
                else
                {
                    LoadDatasForOneEtatDevisFrm(ref strDatasModeRgltArg, ref strGestionModeRgltArg);
                }
                gbTestZonesRgltFrm = true;
            }
        }

        //Menu Fichier-->Fermer
        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the form runs FormClosed, which clears the two status flags.
            Close();
        }

        //Menu Traitements-->Ajout d'une filière d'impression
        private void mnuAddModeRgltToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Structure transport des datas permettant de gérer les modes de règlements
            var strDatasModeRgltArg = new StruDatasModeRglt(ArgumentsDAO, ClassesDAO);
            // The add form is opened for the FILIERENAM category with no family and no dossier,
            // and without per-entity data.
            var frmAjoutProduit01 = new FrmAjoutProduit01(ArgumentsDAO, ClassesDAO);

            strDatasModeRgltArg.Initialize();
            // The transport structure is filled before the dialog so the tree can be rebuilt with
            // it right after.
            TransfererDatasToStruDatasFiliereImpressionFrm(ref strDatasModeRgltArg);

            frmAjoutProduit01.gszCodeCategorieProduit = "FILIERENAM";
            frmAjoutProduit01.gszCodeFamilleProduit = null;
            frmAjoutProduit01.gszCodeDossier = null;

            frmAjoutProduit01.gbVpfDatasForEntite = false;

            frmAjoutProduit01.ShowDialog();
            // The tree is rebuilt only when the add form reports a validated entry; cancelling
            // leaves the tree untouched.
            if (frmAjoutProduit01.gbValiderResFrm)
            {
                LoadTreeViewFiliereImpressionFrm(ref strDatasModeRgltArg, false);
                trvFilieres.Refresh();
            }
        }

        //Mise à jour d'un enregistrment modes de règlements en fonction des zones de 
        //  la fiche colonne de droite et appel procédure pour rafraichir l'affichage des datas.
        // Retour booleen pour gérer dans fonction appelante la rollbackTrans
        private bool bEnregistrerOneProductFiliereNamFrm()
        {
            //Structure transport des datas permettant de gérer les modes de règlements
            var strDatasModeRgltArg = new StruDatasModeRglt(ArgumentsDAO, ClassesDAO);
            // Saves the channel fields for the selected node: it opens the GI base, rereads the
            // product, comment and strPra records by number, overwrites label, comment and lock
            // from the controls, writes them back, then rereads and redisplays. It returns false
            // only when the label is empty.
            StruGestionModeRglt strGestionModeRgltArg;

            string vszMessErr;
            bool vbRetour = true;

            strGestionModeRgltArg = strRenvStruGestionModeRgltNodeSelected();
            strDatasModeRgltArg.Initialize();
            TransfererDatasToStruDatasFiliereImpressionFrm(ref strDatasModeRgltArg);

            // The base is opened here and closed at the end of the method; the error branch does
            // not return early, so the close is always reached.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasModeRgltArg.strArg, 3, EnumBaseOpened.BaseGI);
            // The records are reread before the edit so the update starts from the stored values
            // and only the three fields taken from the controls change.
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasModeRgltArg.strArg, strGestionModeRgltArg.strPrd, strGestionModeRgltArg.strPte, strGestionModeRgltArg.strPra);

            strGestionModeRgltArg.strPrd.vszPrdLibelleProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLibelleFiliere.Text, true);
            strGestionModeRgltArg.strPte.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireFiliere.Text, true);
            strGestionModeRgltArg.strPrd.viPrdVerrou = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrdVerrouille, false));

            // An empty label blocks the update; the message is shown and false is returned, which
            // makes the Validating handler keep focus in the control.
            if (Strings.Len(strGestionModeRgltArg.strPrd.vszPrdLibelleProduit) != 0)
            {
                // The comment record is linked to the product by both record number and GUID
                // before the update.
                strGestionModeRgltArg.strPte.vlPteNoEnregPrd = strGestionModeRgltArg.strPrd.vlPrdNoEnreg;
                strGestionModeRgltArg.strPte.vszPteRefGuidPrd = strGestionModeRgltArg.strPrd.vszPrdGuid;
                ReecritAjoutEnreg01.bUpdateEnregTableProduits(ref strDatasModeRgltArg.strArg, ref strGestionModeRgltArg.strPrd,
                                                              ref strGestionModeRgltArg.strPte, ref strGestionModeRgltArg.strPra);
            }
            else
            {
                vszMessErr = "Le libellé doit être renseigné.";
                ClassesDAO.CopyLibrary.DialogMess(true, vszMessErr, "Sage Gestion Cabinet Experts");
                vbRetour = false;
            }

            // Rereading after the update, or after a refused update, and then redisplaying makes
            // the fields show what the database now holds.
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasModeRgltArg.strArg, strGestionModeRgltArg.strPrd, strGestionModeRgltArg.strPte, strGestionModeRgltArg.strPra);

            LoadDatasForOneFiliereImpressionFrm(ref strDatasModeRgltArg, ref strGestionModeRgltArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasModeRgltArg.strArg.strTbaSql);

            return vbRetour;
        }
        /// <summary>
        /// Saves the quote-state Dfe record for the selected node: reread by number, overwrite
        /// prefix, extension, the two checkboxes and the comment from the controls, update, reread
        /// and redisplay. It returns false when the reread gives a zero record number.
        /// </summary>
        private bool bEnregistrerDfeEtatDevisFiliereFrm()
        {
            //Structure transport des datas permettant de gérer les modes de règlements
            var strDatasModeRgltArg = new StruDatasModeRglt(ArgumentsDAO, ClassesDAO);
            StruGestionModeRglt strGestionModeRgltArg;

            string vszMessErr;
            bool vbRetour = true;

            strGestionModeRgltArg = strRenvStruGestionModeRgltNodeSelected();
            strDatasModeRgltArg.Initialize();
            TransfererDatasToStruDatasFiliereImpressionFrm(ref strDatasModeRgltArg);

            // Opened here and closed after the redisplay at the end; both branches reach the
            // close.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasModeRgltArg.strArg, 3, EnumBaseOpened.BaseGI);

            ClassesDAO.RechEnregTables.bRechEnregTableDevisFiliereEtatDevis(strDatasModeRgltArg.strArg, strGestionModeRgltArg.strDfe);

            //Document pdf concaténé : informations pour rassembler les documents de la filière dans un pdf unique
            strGestionModeRgltArg.strDfe.vszDfeDocPdfConcatPrefixeInFileName =
                                        ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDfeDocPdfConcatPrefixeInFileName.Text, true);
            strGestionModeRgltArg.strDfe.vszDfeDocPdfConcatExtensionInFileName =
                                        ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDfeDocPdfConcatExtensionInFileName.Text, true);
            // Checkbox states are stored as integers through iRenvIntegerWithBoolean, the reverse
            // of the bRenvBooleanWithInteger conversion used when loading.
            strGestionModeRgltArg.strDfe.viDfeDocPdfConcatCreationFile =
                ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkDfeDocPdfConcatCreationFile, false));
            strGestionModeRgltArg.strDfe.viDfeDocPdfConcatNoEnregDllInFileName =
                ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkDfeDocPdfConcatNoEnregDllInFileName, false));
            strGestionModeRgltArg.strDfe.vszDfeCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireDfe.Text, true);

            // A zero or null record number after the reread is taken as a record that no longer
            // exists; the error message is shown and nothing is written.
            if (ClassesDAO.CopyLibrary.lNullZero(strGestionModeRgltArg.strDfe.vlDfeNoEnreg) != 0)
            {
                ReecritAjoutEnreg01.bUpdateEnregInTableDevisFiliereEtatDevis(ref strDatasModeRgltArg.strArg, ref strGestionModeRgltArg.strDfe);
            }
            else
            {
                vszMessErr = "Erreur SQL\r\nL'enregistrement n'existe plus en base de données.";
                ClassesDAO.CopyLibrary.DialogMess(true, vszMessErr, "Sage Gestion Cabinet Experts");
                vbRetour = false;
            }

            ClassesDAO.RechEnregTables.bRechEnregTableDevisFiliereEtatDevis(strDatasModeRgltArg.strArg, strGestionModeRgltArg.strDfe);

            // The redisplay also refills the document grid, so unsaved grid edits are replaced by
            // the stored rows whenever a Dfe field is validated.
            LoadDatasForOneEtatDevisFrm(ref strDatasModeRgltArg, ref strGestionModeRgltArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasModeRgltArg.strArg.strTbaSql);

            return vbRetour;
        }

        /// <summary>
        /// Cancelling Validating keeps focus in the edited control, so the user cannot leave a
        /// channel field until the save succeeds, for instance until the label is filled in.
        /// </summary>
        private void controlProduitFiliereNam_Validating(object sender, CancelEventArgs e)
        {
            if (!bEnregistrerOneProductFiliereNamFrm())
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }
        /// <summary>
        /// Same rule for the quote-state fields: a save that finds no record keeps focus in the
        /// control.
        /// </summary>
        private void controlDfeEtatDevisFiliere_Validating(object sender, CancelEventArgs e)
        {
            if (!bEnregistrerDfeEtatDevisFiliereFrm())
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }


        //Aide contextuelle sur les zones de saisies
        private void cmdAideTxtDelayForDateExpiration_Click(object sender, EventArgs e)
        {
            // The help text repeats the on-screen label so it stays in step with the designer
            // text.
            string vszMessInfo = lblTxtDelayForDateExpiration.Text + "\r\n\r\n";
            vszMessInfo += "Lors de la création du devis, la date d'expiration de celui-ci ";
            vszMessInfo += "sera égale à : date de création du devis incrémentée de la valeur de ";
            vszMessInfo += "'" + lblTxtDelayForDateExpiration.Text + "'.\r\n\r\n";
            vszMessInfo += "Si vous ne voulez pas que la date d'expiration soit calculée, le contenu de ";
            vszMessInfo += "la zone '" + lblTxtDelayForDateExpiration.Text + "' doit être nul (zéro jour).";
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessInfo);
        }

        /// <summary>
        /// The help text depends on the checkbox's current state, not on the stored value, so it
        /// describes an unsaved change too.
        /// </summary>
        private void cmdAideChkCreerPriberelOnTransfFact_Click(object sender, EventArgs e)
        {
            string vszMessInfo = chkCreerPriberelOnTransfFact.Text + "\r\n\r\n";
            vszMessInfo += "Lors du transfert des devis en facturation, ";
            vszMessInfo += "et de la création de la mission en facturation, ";
            vszMessInfo += "le budget des temps ";
            // Checked gives the text saying the budget will be created without confirmation;
            // unchecked gives the text saying it will not be and confirmation is asked.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCreerPriberelOnTransfFact, false) == true)
            {
                vszMessInfo += "sera créé (pas de demande de confirmation";
            }
            else
            {
                vszMessInfo += "ne sera pas créé (demande de confirmation";
            }
            vszMessInfo += " lors de la création";
            vszMessInfo += ").";
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessInfo);
        }

        //Documents liés à une filière d'impression et un état du devis
        private void cmdAideDocumentFiliere_Click(object sender, EventArgs e)
        {
            // Static help explaining how the channel's documents are chosen, ordered for the
            // single PDF, and how the printed file name is built from the dossier code,
            // extensions, year and optional record number.
            string vszMessInfo = "Documents liés à une filière d'impression.\r\n\r\n";
            vszMessInfo += "Le devis - lettre de mission doit être lié à une filière d'impression. \r\n";
            vszMessInfo += "Lors de l'impression du projet de devis / devis de présentation / lettre de mission, ";
            vszMessInfo += "ce sont les documents de la filière d'impression du devis qui seront édités. ";
            vszMessInfo += "Pour que le document soit pris en compte, il faut que la case ";
            vszMessInfo += "'Edition document' soit cochée.";

            vszMessInfo += "\r\n\r\n";
            vszMessInfo += "Lors de l'édition du devis, si la filière d'impression comprend plusieurs documents, ";
            vszMessInfo += "ceux-ci seront concaténés en un seul fichier PDF. La colonne ";
            vszMessInfo += "'No ordre'" + Strings.Space(1);
            vszMessInfo += "sert à définir l'ordre dans lequel ceux-ci seront concaténés (et donc l'ordre ";
            vszMessInfo += "d'impression des documents). ";
            vszMessInfo += "Il est conseillé de mettre le document principal en première position.";

            vszMessInfo += "\r\n\r\n";
            vszMessInfo += "Définition du nom du fichier imprimé : \r\n";
            vszMessInfo += "+ Code du dossier\r\n";
            vszMessInfo += "+ Si la '1ère extension' est définie, ajout d'un '_' ";
            vszMessInfo += "puis de la 1ère extension\r\n";
            vszMessInfo += "+ Si la '2ème extension' est définie, ajout d'un '_' ";
            vszMessInfo += "puis de la 2ème extension\r\n";
            vszMessInfo += "+ Ajout d'un '_' puis du millésime du devis\r\n";
            vszMessInfo += "+ Si la case 'No Enreg' est cochée, ";
            vszMessInfo += "ajout d'un '.' puis du numéro d'enregistrement du devis\r\n";
            vszMessInfo += "+ Extension du fichier PDF '.Pdf'.";

            vszMessInfo += "\r\n\r\n";  
            vszMessInfo += "Exemple de nom de fichier généré : 'infosa_ext1_ext2_2012.123.pdf'"; 
            
            ClassesDAO.Library.AppelFenetreAideContextuelle(vszMessInfo);
        }
        /// <summary>
        /// A row is added only when DataGridView01.bAjouterLigneOnTableauDataGridView, called with
        /// 0, allows it; the new last row then gets its sequence number from GestionCodeProduit01.
        /// </summary>
        private void cmdAjoutDocumentFiliere_Click(object sender, EventArgs e)
        {
            if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref dtgDocumentsFiliere, 0))
            {
                dtgDocumentsFiliere.Rows.Add();
                ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref dtgDocumentsFiliere);
            }
        }
        /// <summary>
        /// Removes the current row only from the grid; the database changes only when the save
        /// button is used.
        /// </summary>
        private void cmdSupprDocumentFiliere_Click(object sender, EventArgs e)
        {
            if (dtgDocumentsFiliere.Rows.Count > 0)
            {
                // CurrentRow can be null even when rows exist, for example when no cell is
                // current, so the null check comes before using its Index.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtgDocumentsFiliere.CurrentRow))
                {
                    dtgDocumentsFiliere.Rows.RemoveAt(dtgDocumentsFiliere.CurrentRow.Index);
                }
            }
        }
        /// <summary>
        /// Writes the grid rows for the selected node through GestionDatasFiliere01, then reloads
        /// the grid from the database only when the save reports bTableauSauvegarde.
        /// </summary>
        private void cmdSauverDocumentFiliere_Click(object sender, EventArgs e)
        {
            //Structure transport des datas permettant de gérer les modes de règlements
            var strDatasModeRgltArg = new StruDatasModeRglt(ArgumentsDAO, ClassesDAO);
            StruGestionModeRglt strGestionModeRgltArg;
            
            strGestionModeRgltArg = strRenvStruGestionModeRgltNodeSelected();
            strDatasModeRgltArg.Initialize();
            TransfererDatasToStruDatasFiliereImpressionFrm(ref strDatasModeRgltArg);
            ClassesDAO.GestionDatasFiliere01.EnregistrerDatasTableauFiliereDocument(ref strDatasModeRgltArg, ref strGestionModeRgltArg);
            if (strDatasModeRgltArg.bTableauSauvegarde)
            {
                ClassesDAO.GestionDatasFiliere01.ChargerTableauDataGridFiliereDocument(ref strDatasModeRgltArg, ref strGestionModeRgltArg);
            }
        }

        private void cmdEmplPathFileNameDocWordForSignets_Click(object sender, EventArgs e)
        {
            // The file dialog starts in the models folder shown on the general tab and filters on
            // doc and docx; an empty result from a cancelled dialog leaves the path box unchanged.
            string vszOpenFilename;
            string vszCurDir = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathModelesWordDevis.Text, false);
            string vszDefaultExt = "";
            
            vszOpenFilename = ClassesDAO.Library.szGetCSharpOpenFilename(lblPathFileNameDocWord.Text, vszCurDir, vszDefaultExt, "Microsoft Word",
                                                     "doc|docx", false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszOpenFilename)) != 0)
            {
                txtPathFileNameDocWordForSignets.Text = vszOpenFilename;
            }
        }
        /// <summary>
        /// Lists the bookmarks of the chosen document through DevisWord05; output type 1 for the
        /// screen option, 5 for the Excel option. Nothing happens when no document path is set.
        /// </summary>
        private void cmdEditerSignetsDocWord_Click(object sender, EventArgs e)
        {
            var strDatasDevisForWord = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            strDatasDevisForWord.Initialize();
            strDatasDevisForWord.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            strDatasDevisForWord.bLettreMissionNew = true;

            string vszMessInfo;
            string vszFileNameDocWord = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameDocWordForSignets.Text, true);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszFileNameDocWord)) != 0)
            {
                // bOk is set to true before the call so any false value afterwards comes from the
                // listing itself and triggers the error message.
                strDatasDevisForWord.strErrConvertPdf.bOk = true;
                if (optEtatEcranSignetDocWord.Checked)
                {
                    strDatasDevisForWord.iTypeEditionSignetsDocWord = 1;
                }
                if (optFileExcelSignetDocWord.Checked)
                {
                    strDatasDevisForWord.iTypeEditionSignetsDocWord = 5;
                }

                strDatasDevisForWord.szPathFileNameDocumentDocDevisPresentation = vszFileNameDocWord;
                ClassesDAO.DevisWord05.LancerListerSignetsOnOneDocumentWord(ref strDatasDevisForWord);
                if (!strDatasDevisForWord.strErrConvertPdf.bOk)
                {
                    vszMessInfo = "Une erreur est survenue lors du traitement.";
                    ClassesDAO.CopyLibrary.DialogMess(true, vszMessInfo, "Sage Gestion Cabinet Experts");
                }
            }
        }
        /// <summary>
        /// Lists all bookmarks the application manages; output type 2 for the screen option, 5 for
        /// the Excel option, with no document path needed.
        /// </summary>
        private void cmdEditerSignetsTous_Click(object sender, EventArgs e)
        {
            var strDatasDevisForWord = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            strDatasDevisForWord.Initialize();
            strDatasDevisForWord.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            strDatasDevisForWord.bLettreMissionNew = true;

            // The two options sit in one group box, so at most one is checked; with neither
            // checked the type stays as Initialize left it.
            if (optEtatEcranSignetTous.Checked)
            {
                strDatasDevisForWord.iTypeEditionSignetsDocWord = 2;
            }
            if (optFileExcelSignetTous.Checked)
            {
                strDatasDevisForWord.iTypeEditionSignetsDocWord = 5;
            }
            ClassesDAO.DevisWord05.LancerEditerSignetsApplicationDevisPM(ref strDatasDevisForWord);
        }

        //Répertoire des modèles de devis ou lettre de mission
        private void cmdEmplPathModelesWordDevis_Click(object sender, EventArgs e)
        {
            // The group box caption is used as the folder dialog title; an empty result keeps the
            // previous folder.
            string vszPathDirectoryRetour = ClassesDAO.Library.szGetCSharpDirectory(grpPathModeleWordDevis.Text, "");
            if (ClassesDAO.CopyLibrary.szNullVide(vszPathDirectoryRetour) != "")
            {
                txtPathModelesWordDevis.Text = vszPathDirectoryRetour;
            }
        }
        private void cmdEmplPathRacineDevisEdites_Click(object sender, EventArgs e)
        {
            // The label text is used as the dialog title; the root folder box is read-only, so
            // this button is the only way to change it.
            string vszPathDirectoryRetour = ClassesDAO.Library.szGetCSharpDirectory(lblPathRacineDevisEdites.Text, "");
            if (ClassesDAO.CopyLibrary.szNullVide(vszPathDirectoryRetour) != "")
            {
                txtPathRacineDevisEdites.Text = vszPathDirectoryRetour;
            }
        }

        /// <summary>
        /// Unlike the bookmark file chooser, this dialog starts from an empty folder rather than
        /// the models folder.
        /// </summary>
        private void cmdEmplPathFileNameDocWordForTest_Click(object sender, EventArgs e)
        {
            string vszOpenFilename;
            string vszCurDir = "";
            string vszDefaultExt = "";
            
            vszOpenFilename = ClassesDAO.Library.szGetCSharpOpenFilename(lblPathFileNameDocWord.Text, vszCurDir, vszDefaultExt, "Microsoft Word",
                                                     "doc|docx", false);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszOpenFilename)) != 0)
            {
                txtPathFileNameDocWordForTest.Text = vszOpenFilename;
            }
        }
        /// <summary>
        /// Reads each general setting from the GI parameter table by its code, reusing one
        /// TableParametreGI object, into the general tab's controls and the conversion tab's
        /// options, then loads the quote list into dbcListeDevisPM over a separate SqlConnection.
        /// </summary>
        private void ParamEditionDevis01LoadForDatasGeneriquesFrm()
        {
            // Déclaration des variables
            var tableParamGi = new Tables.TableParametreGI();

            // The ADO base stays open for all parameter reads and is closed before the
            // SqlConnection used for the quote list is opened.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);

            //Gestion configuration
            // Lecture de la table des paramètres
            tableParamGi.vszJalterioCodeParametre = "DevisPM.RADICAL_CODE_DOSSIER_NEW";
            // Each read sets the parameter code and then reads the value field that matches its
            // type: text, integer or small integer.
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, tableParamGi);
            txtRadicalCodeNewDossier.Text = tableParamGi.vszJalterioValeurChaine;

            // Lecture de la table des paramètres
            tableParamGi.vszJalterioCodeParametre = "DevisPM.PATH_MODELES_WORD";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, tableParamGi);
            txtPathModelesWordDevis.Text = tableParamGi.vszJalterioValeurChaine;

            // Lecture de la table des paramètres
            tableParamGi.vszJalterioCodeParametre = "DevisPM.PATH_STOCKAGE_PRESENTATION_DEVIS";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, tableParamGi);
            txtPathRacineDevisEdites.Text = tableParamGi.vszJalterioValeurChaine;

            // Lecture de la table des paramètres
            tableParamGi.vszJalterioCodeParametre = "DevisPM.SUB_PATH_IN_FOLDER_DOSSIER_PRESENTATION_DEVIS";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, tableParamGi);
            txtSubFolderForDevis.Text = tableParamGi.vszJalterioValeurChaine;

            // Lecture de la table des paramètres
            tableParamGi.vszJalterioCodeParametre = "DevisPM.SUB_PATH_IN_FOLDER_DOSSIER_PRESENTATION_LM";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, tableParamGi);
            txtSubFolderForLM.Text = tableParamGi.vszJalterioValeurChaine;

            // Lecture de la table des paramètres
            tableParamGi.vszJalterioCodeParametre = "DevisPM.DELAY_DATE_EXPIRATION";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, tableParamGi);
            // The integer delay is shown with width 3 through szCompleteJMASMH, matching the
            // three-digit mask of txtDelayForDateExpiration; a null value becomes 0 through
            // lNullZero.
            txtDelayForDateExpiration.Text = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(tableParamGi.vlJalterioValeurInt)), 3);

            // Lecture de la table des paramètres
            tableParamGi.vszJalterioCodeParametre = "DevisPM.CREER_PRIBEREL_ON_CREATION_MISSION";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, tableParamGi);
            // The small integer is turned into a boolean and then a check state, the reverse of
            // the boolean save in cmdEnregistrerDatasGener_Click.
            chkCreerPriberelOnTransfFact.CheckState = ClassesDAO.Library.bChkNullFalse(
                    ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tableParamGi.viJalterioValeurSmallInt));

            // Lecture de la table des paramètres
            tableParamGi.vszJalterioCodeParametre = "DevisPM.PRINTER_NAME_PDFCREATOR";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, tableParamGi);
            txtPrinterNamePDFCreator.Text = tableParamGi.vszJalterioValeurChaine;
 
            // Lecture de la table des paramètres
            tableParamGi.vszJalterioCodeParametre = "DevisPM.CHOIX_CONVERTER_PDF";
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(ArgumentsDAO.strArg, tableParamGi);
            // Sets exactly one converter option from the stored text; any other value, including
            // an empty one, checks the third option, so the designer default is always replaced.
            switch (tableParamGi.vszJalterioValeurChaine)
            {
                case "ABCPdf":
                    optConversionDocToPdfABCPdf.Checked = true;
                    optConversionDocToPdfPDFCreator.Checked = false;
                    optConversionDocToPdfMicrosoftWord.Checked = false;
                    break;
                case "MicrosoftWord":
                    optConversionDocToPdfABCPdf.Checked = false;
                    optConversionDocToPdfPDFCreator.Checked = false;
                    optConversionDocToPdfMicrosoftWord.Checked = true;
                    break;
                case "PDFCreator":
                    optConversionDocToPdfABCPdf.Checked = false;
                    optConversionDocToPdfPDFCreator.Checked = true;
                    optConversionDocToPdfMicrosoftWord.Checked = false;
                    break;
                default:
                    optConversionDocToPdfABCPdf.Checked = false;
                    optConversionDocToPdfPDFCreator.Checked = false;
                    optConversionDocToPdfMicrosoftWord.Checked = true;
                    break;
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

            // A separate connection is opened for the combo load and closed right after the combo
            // is bound.
            SqlConnection vcnADODB_LectureSql = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref vcnADODB_LectureSql, 3);
            // The list comes from the query built by RenvQrySelectCtrl01 under the name
            // DevisDateLM; the combo shows ddlEntiteDossierLibelleNumero and uses ddlNoEnreg as
            // value, which is what the PDF test reads back.
            clsForDataComboFactures.LoadDatas(vcnADODB_LectureSql, RenvQrySelectCtrl01.szQryCtrlForDevisPM(), "DevisDateLM");
            clsForDataComboFactures.ConnectDbComboToDatas(dbcListeDevisPM, "ddlEntiteDossierLibelleNumero", "ddlNoEnreg");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(vcnADODB_LectureSql);
        }

        /// <summary>
        /// Channels are loaded first because that path reads the user's rights and sets the
        /// caption; the general tab is loaded whatever those rights are.
        /// </summary>
        private void FrmParamEditionDevis01_Load(object sender, EventArgs e)
        {
            ParamEditionDevis01LoadForFilieresFrm();
            ParamEditionDevis01LoadForDatasGeneriquesFrm();
        }

        /// <summary>
        /// Clears the reload guard and status flag when the form closes.
        /// </summary>
        private void FrmParamEditionDevis01_FormClosed(object sender, FormClosedEventArgs e)
        {
            gbLoadTreeViewFrm = false;
            gbTestZonesRgltFrm = false;
        }

        /// <summary>
        /// Always writes the printer name, then writes the converter text for each checked option;
        /// with the options in one group box at most one is checked, and with none checked the
        /// stored choice is left unchanged.
        /// </summary>
        private void cmdEnregConversionPDF_Click(object sender, EventArgs e)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, 
                                                                  "DevisPM.PRINTER_NAME_PDFCREATOR", 
                                                                  txtPrinterNamePDFCreator.Text);
            if (optConversionDocToPdfABCPdf.Checked == true)
            {
                ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg,
                                                                      "DevisPM.CHOIX_CONVERTER_PDF", 
                                                                      "ABCPdf");
            }
            if (optConversionDocToPdfMicrosoftWord.Checked == true)
            {
                ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg,
                                                                      "DevisPM.CHOIX_CONVERTER_PDF",
                                                                      "MicrosoftWord");
            }
            if (optConversionDocToPdfPDFCreator.Checked == true)
            {
                ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg,
                                                                      "DevisPM.CHOIX_CONVERTER_PDF",
                                                                      "PDFCreator");
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
        }

        /// <summary>
        /// Saves the general tab: the radical, the three folder settings, the expiry delay and the
        /// budget checkbox, each under its own parameter code, inside one open and close of the GI
        /// base.
        /// </summary>
        private void cmdEnregistrerDatasGener_Click(object sender, EventArgs e)
        {
            string vszMess;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);

            // The radical is lowercased before the length check, so what is stored and shown again
            // is always lowercase.
            string vszRadicalNewCodeDossier = Strings.LCase(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtRadicalCodeNewDossier.Text, false));
            // Longer input is cut to three characters after a message: ABCD becomes abcd, then
            // abc, and the text box is updated to match.
            if (Strings.Len(vszRadicalNewCodeDossier) > 3)
            {
                vszMess = "Le radical du code dossier ne peut avoir plus de 3 caractères :\r\n";
                vszMess += "il sera tronqué.";
                ClassesDAO.CopyLibrary.DialogMess(true, vszMess, "Sage Gestion Cabinet Experts");
                vszRadicalNewCodeDossier = Strings.Left(vszRadicalNewCodeDossier, 3);
            }
            txtRadicalCodeNewDossier.Text = vszRadicalNewCodeDossier;
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "DevisPM.RADICAL_CODE_DOSSIER_NEW", vszRadicalNewCodeDossier);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "DevisPM.PATH_MODELES_WORD", txtPathModelesWordDevis.Text);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "DevisPM.PATH_STOCKAGE_PRESENTATION_DEVIS", txtPathRacineDevisEdites.Text);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "DevisPM.SUB_PATH_IN_FOLDER_DOSSIER_PRESENTATION_DEVIS", txtSubFolderForDevis.Text);
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueChaine(ArgumentsDAO.strArg, "DevisPM.SUB_PATH_IN_FOLDER_DOSSIER_PRESENTATION_LM", txtSubFolderForLM.Text);
            // The masked delay text is converted to an integer with vlRenvoieIntegerWithString
            // before being written with the integer update.
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueInteger(ArgumentsDAO.strArg, "DevisPM.DELAY_DATE_EXPIRATION", 
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDelayForDateExpiration.Text, true), true, true));
            ReecritAjoutEnreg01.UpdateEnregParametreGIValueBoolean(ArgumentsDAO.strArg,
                                        "DevisPM.CREER_PRIBEREL_ON_CREATION_MISSION", ClassesDAO.Library.bNullBoolean(
                                        ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCreerPriberelOnTransfFact, false)));
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
        }

        /// <summary>
        /// Builds the PDF of the quote chosen in dbcListeDevisPM into a temporary file and opens
        /// it; with no quote selected the value converts to zero and nothing is done.
        /// </summary>
        private void cmdTesterGenerPdfDevisPM_Click(object sender, EventArgs e)
        {
            var strDatasDevisForWord = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            strDatasDevisForWord.Initialize();
            strDatasDevisForWord.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            strDatasDevisForWord.bLettreMissionNew = true;

            var vszPathForTemporaryFiles = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles();
            vszPathForTemporaryFiles = ClassesDAO.CopyLibrary.szRajouteAntiBarre(vszPathForTemporaryFiles);
            // The temporary file lives in the local temporary-files folder, with a name made by
            // szRenvFileTempoPdf for "DevisPM".
            vszPathForTemporaryFiles += ClassesDAO.CopyLibraries.szRenvFileTempoPdf("DevisPM");

            strDatasDevisForWord.strFiltrePrcp01.strFiltreDevisLM.szCodeApplicationForEditionDevisPresentation = "EDITER_DEVISPM";
            strDatasDevisForWord.strFiltrePrcp01.strFiltreDevisLM.szPathFileNamePdfForRetour = vszPathForTemporaryFiles;
            strDatasDevisForWord.strFiltrePrcp01.strFiltreDevisLM.vlNoEnregDdlFrm =
                ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcListeDevisPM), true, false);
            if (ClassesDAO.CopyLibrary.lNullZero(strDatasDevisForWord.strFiltrePrcp01.strFiltreDevisLM.vlNoEnregDdlFrm) != 0)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasDevisForWord.strArg, 3, EnumBaseOpened.BaseGI);

                //Set numéro d'enregistrement du devis
                strDatasDevisForWord.strDdl.vlDdlNoEnreg = strDatasDevisForWord.strFiltrePrcp01.strFiltreDevisLM.vlNoEnregDdlFrm;
                // The quote record is read by number to choose which document type to produce.
                ClassesDAO.RechEnregTables.bRechEnregTableDevisDateLMWithNoEnreg(strDatasDevisForWord.strArg, strDatasDevisForWord.strDdl);
                // No validation date gives DevisProjet; a validation date but no signature date
                // gives DevisPresentation; both dates give LettreMission.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisForWord.strDdl.vDdlDateValidation))
                {
                    strDatasDevisForWord.strFiltrePrcp01.strFiltreDevisLM.szTypeEditionDevisOrLettreMission = "DevisProjet";
                }
                else if (ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisForWord.strDdl.vDdlDateSignature))
                {
                    strDatasDevisForWord.strFiltrePrcp01.strFiltreDevisLM.szTypeEditionDevisOrLettreMission = "DevisPresentation";
                }
                else
                {
                    strDatasDevisForWord.strFiltrePrcp01.strFiltreDevisLM.szTypeEditionDevisOrLettreMission = "LettreMission";
                }
                // The stored channel documents are used rather than temporary ones, so the test
                // matches a normal print.
                strDatasDevisForWord.strFiltrePrcp01.strFiltreDevisLM.bUtiliserTempDevisDocumentFiliereForImpr = false;

                ClassesDAO.DevisWord01.LancerGenererDevisPresentationWithWordAndStruDatasDevisWord(ref strDatasDevisForWord, false, true);

                // The result file is checked and opened from the temporary path built above; the
                // base opened for this test is not closed here.
                ClassesDAO.DevisWord03.TestAndOpenFilePdfWithStruDatasDevisWord(ref strDatasDevisForWord, vszPathForTemporaryFiles);
            }

        }
        
        /// <summary>
        /// Converts the chosen document to a PDF in the same folder with the converter chosen on
        /// the conversion tab, using the options shown rather than the saved ones, then opens the
        /// result.
        /// </summary>
        private void cmdTesterConversionDocToPdf_Click(object sender, EventArgs e)
        {
            string vszMessInfo, vszPathDestinationPdfOrDoc,
                vszFileNameDestinationPdfOrDoc;

            var strDatasDevisForWord = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            strDatasDevisForWord.Initialize();
            strDatasDevisForWord.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            strDatasDevisForWord.bLettreMissionNew = true;

            string vszPathFileNameDocWordForTest = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPathFileNameDocWordForTest.Text, true);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszPathFileNameDocWordForTest)) != 0)
            {
                vszPathDestinationPdfOrDoc = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(vszPathFileNameDocWordForTest);
                vszFileNameDestinationPdfOrDoc = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(vszPathFileNameDocWordForTest);

                strDatasDevisForWord.strErrConvertPdf.bOk = true;
                strDatasDevisForWord.szPathDestinationPdfOrDoc = vszPathDestinationPdfOrDoc;
                // The PDF name is the source name without its extension plus .pdf: if
                // szExtraitFileNameWithoutExtensionWithFileName returns modele for modele.docx,
                // the target is modele.pdf in the source folder.
                strDatasDevisForWord.szFileNameDestinationPdf = ClassesDAO.CopyLibrary.szExtraitFileNameWithoutExtensionWithFileName(vszFileNameDestinationPdfOrDoc) + ".pdf";
                strDatasDevisForWord.szFileNameDestinationDoc = vszFileNameDestinationPdfOrDoc;
                strDatasDevisForWord.szPathFileNameDocumentDocDevisPresentation = vszPathFileNameDocWordForTest;
                strDatasDevisForWord.szPathFileNameDocumentPdfDevisPresentation =
                    ClassesDAO.CopyLibrary.szRajouteAntiBarre(vszPathDestinationPdfOrDoc) + strDatasDevisForWord.szFileNameDestinationPdf;
                // The printer name is taken from the text box as shown, so an unsaved printer name
                // is tested too.
                strDatasDevisForWord.szNamePrinterPDFCreator =ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPrinterNamePDFCreator.Text,true);

                bool vbRetour = false;
                // vbRetour records whether any converter ran; with no option checked the user is
                // told to choose one and the PDF is not opened.
                if (optConversionDocToPdfABCPdf.Checked == true)
                {
                    strDatasDevisForWord.szChoixConverterPdf = "ABCPdf";
                    ClassesDAO.DevisWord01.ConvertDocWordToPdfPresentationDevisWithABCPdf(ref strDatasDevisForWord);
                    vbRetour = true;
                }
                if (optConversionDocToPdfPDFCreator.Checked == true)
                {
                    strDatasDevisForWord.szChoixConverterPdf = "PDFCreator";
                    ClassesDAO.DevisWord01.ConvertDocWordToPdfPresentationDevisWithPDFCreator(ref strDatasDevisForWord);
                    vbRetour = true;
                }
                if (optConversionDocToPdfMicrosoftWord.Checked == true)
                {
                    strDatasDevisForWord.szChoixConverterPdf = "MicrosoftWord";
                    ClassesDAO.DevisWord01.ConvertDocWordToPdfPresentationDevisWithMicrosoftWord(ref strDatasDevisForWord);
                    vbRetour = true;
                }
                if (!vbRetour)
                {
                    vszMessInfo = "Sélectionner une option dans " + grpChoixModeConversion.Text;
                    ClassesDAO.CopyLibrary.DialogMess(true, vszMessInfo, "Sage Gestion Cabinet Experts");
                    return;
                }

                // Opens the PDF at szPathFileNameDocumentPdfDevisPresentation, the full path built
                // before the conversion.
                ClassesDAO.DevisWord03.TestAndOpenFilePdfWithStruDatasDevisWord(ref strDatasDevisForWord, strDatasDevisForWord.szPathFileNameDocumentPdfDevisPresentation);

            }
        
        }
        #endregion

        #region "Gestion des évènements sur les datagrids"

        //dtgGrid.CurrentCellDirtyStateChanged handler
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Forwards to the shared grid logic in DataGridView01; the same holds for the other
            // handlers in this region.
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        //Gestion des touches entrées, suppr, ... sur controle datagridview - filtrer la touche "Entre"
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Wired only on the document grid, in AddDataGridViewDocumentFiliere.
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        //Les 2 procédures suivantes permettent de gérer le format pour les nombres réels
        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Used with CellParsing so displayed values and stored values stay in step for the
            // shared number formats.
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }
        #endregion

        #region "Code généré par le concepteur"

        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Read-only in the designer; only the browse button next to it fills it, and the document
        /// chooser and bookmark file dialog read it.
        /// </summary>
        public TextBox txtPathModelesWordDevis;
        public Button cmdEmplPathModelesWordDevis;
        internal GroupBox grpPathModeleWordDevis;
        internal GroupBox grpEmplacementDevisEdites;
        public TextBox txtPathRacineDevisEdites;
        public Button cmdEmplPathRacineDevisEdites;
        internal Label lblPathRacineDevisEdites;
        internal Label Label4;
        internal Label Label3;
        public TextBox txtSubFolderForLM;
        internal Label Label2;
        public TextBox txtSubFolderForDevis;
        internal GroupBox grpTestConversionWordToPdf;
        internal Label lblPathFileNameDocWord;
        public TextBox txtPathFileNameDocWordForTest;
        public Button cmdEmplPathFileNameDocWordForTest;
        internal Button cmdTesterConversionDocToPdf;
        internal Button cmdEnregistrerDatasGener;
        internal TabControl tabControl;
        internal TabPage tabPageDatasGeneriques;
        internal TabPage tabPageFilieres01;
        /// <summary>
        /// Built with its group boxes in InitializeComponent; neither it nor its controls are read
        /// or wired by the code of this form.
        /// </summary>
        internal SplitContainer splitContainerModeles;
        internal GroupBox grpModeleGroupeChoixImage;
        public Button cmdSupprFileFactureImageModGroupe;
        internal PictureBox pictureBoxImageFactureModGroupe;
        public Label lblFileImageModeleGroupe;
        public TextBox txtFileNameFactureImageModGroupe;
        public Button cmdEmplacementFileFactureImageModGroupe;
        internal GroupBox grpModeleGroupeChoixModeles;
        internal Label lblModeleFactureImpFactAnnexeGroupe;
        internal ComboBox dbcModeleFactureImpFactAnnexeGroupe;
        internal Label lblModeleFactureImpFactEcheancierGroupe;
        internal ComboBox dbcModeleFactureImpFactEcheancierGroupe;
        internal Label lblModeleFactureImpFactDocPrincipGroupe;
        internal ComboBox dbcModeleFactureImpFactDocPrincipGroupe;
        internal SplitContainer SplitContainer1;
        /// <summary>
        /// Each node's Tag must hold a StruGestionModeRglt, because every selection, save and
        /// delete path casts the Tag to that type.
        /// </summary>
        internal TreeView trvFilieres;
        internal GroupBox grpDocumentsFiliere;
        internal Button cmdSauverDocumentFiliere;
        internal Button cmdAjoutDocumentFiliere;
        internal Button cmdSupprDocumentFiliere;
        public TextBox txtLibelleFiliere;
        public Label Label6;
        public TextBox txtCodeFiliere;
        public Label Label1;
        internal CheckBox chkPrdVerrouille;
        public Label Label7;
        public TextBox txtCommentaireFiliere;
        internal MenuStrip MenuStrip1;
        internal ToolStripMenuItem FichierToolStripMenuItem;
        internal ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal ToolStripMenuItem TraitementsToolStripMenuItem;
        internal ToolStripMenuItem mnuAddModeRgltToolStripMenuItem;
        internal Button cmdAideDocumentFiliere;
        internal TabPage tabPageSignets;
        internal GroupBox GroupBox1;
        internal Button cmdEditerSignetsDocWord;
        internal Label Label8;
        public TextBox txtPathFileNameDocWordForSignets;
        public Button cmdEmplPathFileNameDocWordForSignets;
        internal Label Label9;
        internal GroupBox GroupBox2;
        internal Button cmdEditerSignetsTous;
        internal Label Label10;
        internal GroupBox grpEditerSignetsDocWord;
        internal RadioButton optFileExcelSignetDocWord;
        internal RadioButton optEtatEcranSignetDocWord;
        internal GroupBox grpEditerSignetsTous;
        internal RadioButton optFileExcelSignetTous;
        internal RadioButton optEtatEcranSignetTous;
        internal Label Label11;
        internal GroupBox GroupBox3;
        internal Button cmdTesterGenerPdfDevisPM;
        internal Label Label12;
        /// <summary>
        /// Filled by clsForDataComboFactures on load; its selected value is the ddlNoEnreg record
        /// number used by the PDF test.
        /// </summary>
        internal ComboBox dbcListeDevisPM;
        /// <summary>
        /// Holds the two detail pages that HideAllOnglets removes and AfficherTabPageFrm adds back
        /// one at a time.
        /// </summary>
        internal TabControl tabControlOneFiliere;
        internal TabPage TabPageDescrOneFiliere;
        internal TabPage tabPageDescrEtatDevis;
        public TextBox txtLibelleEtatDevis;
        public Label Label13;
        public Label Label14;
        public Label Label15;
        public TextBox txtCodeEtatDevis;
        internal CheckBox chkDfeDocPdfConcatNoEnregDllInFileName;
        public TextBox txtCommentaireDfe;
        internal GroupBox grpDatasForDefEtatDevisFiliere;
        public Label Label18;
        public TextBox txtDfeDocPdfConcatPrefixeInFileName;
        public Label Label17;
        public TextBox txtDfeDocPdfConcatExtensionInFileName;
        internal CheckBox chkDfeDocPdfConcatCreationFile;
        public TextBox txtCommentaireEtatDevisPrd;
        public Label Label16;
        internal GroupBox GroupBox4;
        internal Label Label19;
        /// <summary>
        /// Saved lowercased and cut to three characters by cmdEnregistrerDatasGener_Click.
        /// </summary>
        public TextBox txtRadicalCodeNewDossier;
        internal TabPage TabConversionPDF;
        internal GroupBox grpParamConversionWordToPdf;
        internal GroupBox grpChoixModeConversion;
        /// <summary>
        /// The three converter options share grpChoixModeConversion, so checking one clears the
        /// others; load and save map each to its stored text.
        /// </summary>
        internal RadioButton optConversionDocToPdfMicrosoftWord;
        internal RadioButton optConversionDocToPdfPDFCreator;
        internal RadioButton optConversionDocToPdfABCPdf;
        internal Label Label5;
        public TextBox txtPrinterNamePDFCreator;
        internal Button cmdEnregConversionPDF;
        internal GroupBox grpDelaiForDateExpiration;
        internal Label lblTxtDelayForDateExpiration;
        /// <summary>
        /// Mask "999" set in InitializeComponent limits the delay to three digits, the width also
        /// used when it is shown on load.
        /// </summary>
        internal MaskedTextBox txtDelayForDateExpiration;
        internal Button cmdAideTxtDelayForDateExpiration;
        internal GroupBox grpCreerPriberelOnTransfertFacturation;
        internal Button cmdAideChkCreerPriberelOnTransfFact;
        /// <summary>
        /// Its text is used as the heading of its help message, and its state chooses that
        /// message's wording.
        /// </summary>
        internal CheckBox chkCreerPriberelOnTransfFact;

        /// <summary>
        /// Disposes the designer components when the form is disposed, then lets the base Form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: four tabs inside tabControl, the channel tab split between
        /// trvFilieres and tabControlOneFiliere. The path boxes and code boxes are read-only so
        /// only the browse buttons and loaders change them; the document grid is added later in
        /// code, not here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmParamEditionDevis01));
            txtPathModelesWordDevis = new TextBox();
            cmdEmplPathModelesWordDevis = new Button();
            grpPathModeleWordDevis = new GroupBox();
            Label9 = new Label();
            grpEmplacementDevisEdites = new GroupBox();
            Label4 = new Label();
            Label3 = new Label();
            txtSubFolderForLM = new TextBox();
            Label2 = new Label();
            txtSubFolderForDevis = new TextBox();
            lblPathRacineDevisEdites = new Label();
            txtPathRacineDevisEdites = new TextBox();
            cmdEmplPathRacineDevisEdites = new Button();
            grpTestConversionWordToPdf = new GroupBox();
            cmdTesterConversionDocToPdf = new Button();
            lblPathFileNameDocWord = new Label();
            txtPathFileNameDocWordForTest = new TextBox();
            cmdEmplPathFileNameDocWordForTest = new Button();
            cmdEnregistrerDatasGener = new Button();
            tabControl = new TabControl();
            tabPageDatasGeneriques = new TabPage();
            grpCreerPriberelOnTransfertFacturation = new GroupBox();
            chkCreerPriberelOnTransfFact = new CheckBox();
            cmdAideChkCreerPriberelOnTransfFact = new Button();
            grpDelaiForDateExpiration = new GroupBox();
            cmdAideTxtDelayForDateExpiration = new Button();
            txtDelayForDateExpiration = new MaskedTextBox();
            lblTxtDelayForDateExpiration = new Label();
            GroupBox4 = new GroupBox();
            Label19 = new Label();
            txtRadicalCodeNewDossier = new TextBox();
            GroupBox3 = new GroupBox();
            dbcListeDevisPM = new ComboBox();
            cmdTesterGenerPdfDevisPM = new Button();
            Label12 = new Label();
            tabPageFilieres01 = new TabPage();
            SplitContainer1 = new SplitContainer();
            trvFilieres = new TreeView();
            tabControlOneFiliere = new TabControl();
            TabPageDescrOneFiliere = new TabPage();
            txtLibelleFiliere = new TextBox();
            Label1 = new Label();
            Label6 = new Label();
            Label7 = new Label();
            txtCodeFiliere = new TextBox();
            chkPrdVerrouille = new CheckBox();
            txtCommentaireFiliere = new TextBox();
            tabPageDescrEtatDevis = new TabPage();
            txtCommentaireEtatDevisPrd = new TextBox();
            Label16 = new Label();
            grpDocumentsFiliere = new GroupBox();
            cmdAideDocumentFiliere = new Button();
            cmdSauverDocumentFiliere = new Button();
            cmdAjoutDocumentFiliere = new Button();
            cmdSupprDocumentFiliere = new Button();
            grpDatasForDefEtatDevisFiliere = new GroupBox();
            Label18 = new Label();
            txtDfeDocPdfConcatPrefixeInFileName = new TextBox();
            Label17 = new Label();
            txtDfeDocPdfConcatExtensionInFileName = new TextBox();
            chkDfeDocPdfConcatCreationFile = new CheckBox();
            Label15 = new Label();
            chkDfeDocPdfConcatNoEnregDllInFileName = new CheckBox();
            txtCommentaireDfe = new TextBox();
            txtLibelleEtatDevis = new TextBox();
            Label13 = new Label();
            Label14 = new Label();
            txtCodeEtatDevis = new TextBox();
            tabPageSignets = new TabPage();
            GroupBox2 = new GroupBox();
            grpEditerSignetsTous = new GroupBox();
            optFileExcelSignetTous = new RadioButton();
            optEtatEcranSignetTous = new RadioButton();
            cmdEditerSignetsTous = new Button();
            Label10 = new Label();
            GroupBox1 = new GroupBox();
            Label11 = new Label();
            grpEditerSignetsDocWord = new GroupBox();
            optFileExcelSignetDocWord = new RadioButton();
            optEtatEcranSignetDocWord = new RadioButton();
            cmdEditerSignetsDocWord = new Button();
            Label8 = new Label();
            txtPathFileNameDocWordForSignets = new TextBox();
            cmdEmplPathFileNameDocWordForSignets = new Button();
            TabConversionPDF = new TabPage();
            cmdEnregConversionPDF = new Button();
            grpParamConversionWordToPdf = new GroupBox();
            grpChoixModeConversion = new GroupBox();
            optConversionDocToPdfMicrosoftWord = new RadioButton();
            optConversionDocToPdfPDFCreator = new RadioButton();
            optConversionDocToPdfABCPdf = new RadioButton();
            Label5 = new Label();
            txtPrinterNamePDFCreator = new TextBox();
            splitContainerModeles = new SplitContainer();
            grpModeleGroupeChoixImage = new GroupBox();
            cmdSupprFileFactureImageModGroupe = new Button();
            pictureBoxImageFactureModGroupe = new PictureBox();
            lblFileImageModeleGroupe = new Label();
            txtFileNameFactureImageModGroupe = new TextBox();
            cmdEmplacementFileFactureImageModGroupe = new Button();
            grpModeleGroupeChoixModeles = new GroupBox();
            lblModeleFactureImpFactAnnexeGroupe = new Label();
            dbcModeleFactureImpFactAnnexeGroupe = new ComboBox();
            lblModeleFactureImpFactEcheancierGroupe = new Label();
            dbcModeleFactureImpFactEcheancierGroupe = new ComboBox();
            lblModeleFactureImpFactDocPrincipGroupe = new Label();
            dbcModeleFactureImpFactDocPrincipGroupe = new ComboBox();
            MenuStrip1 = new MenuStrip();
            FichierToolStripMenuItem = new ToolStripMenuItem();
            mnuFermerToolStripMenuItem = new ToolStripMenuItem();
            TraitementsToolStripMenuItem = new ToolStripMenuItem();
            mnuAddModeRgltToolStripMenuItem = new ToolStripMenuItem();
            grpPathModeleWordDevis.SuspendLayout();
            grpEmplacementDevisEdites.SuspendLayout();
            grpTestConversionWordToPdf.SuspendLayout();
            tabControl.SuspendLayout();
            tabPageDatasGeneriques.SuspendLayout();
            grpCreerPriberelOnTransfertFacturation.SuspendLayout();
            grpDelaiForDateExpiration.SuspendLayout();
            GroupBox4.SuspendLayout();
            GroupBox3.SuspendLayout();
            tabPageFilieres01.SuspendLayout();
            SplitContainer1.Panel1.SuspendLayout();
            SplitContainer1.Panel2.SuspendLayout();
            SplitContainer1.SuspendLayout();
            tabControlOneFiliere.SuspendLayout();
            TabPageDescrOneFiliere.SuspendLayout();
            tabPageDescrEtatDevis.SuspendLayout();
            grpDocumentsFiliere.SuspendLayout();
            grpDatasForDefEtatDevisFiliere.SuspendLayout();
            tabPageSignets.SuspendLayout();
            GroupBox2.SuspendLayout();
            grpEditerSignetsTous.SuspendLayout();
            GroupBox1.SuspendLayout();
            grpEditerSignetsDocWord.SuspendLayout();
            TabConversionPDF.SuspendLayout();
            grpParamConversionWordToPdf.SuspendLayout();
            grpChoixModeConversion.SuspendLayout();
            splitContainerModeles.Panel1.SuspendLayout();
            splitContainerModeles.Panel2.SuspendLayout();
            splitContainerModeles.SuspendLayout();
            grpModeleGroupeChoixImage.SuspendLayout();
            ((ISupportInitialize)pictureBoxImageFactureModGroupe).BeginInit();
            grpModeleGroupeChoixModeles.SuspendLayout();
            MenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // txtPathModelesWordDevis
            // 
            txtPathModelesWordDevis.AcceptsReturn = true;
            txtPathModelesWordDevis.BackColor = SystemColors.Window;
            txtPathModelesWordDevis.Cursor = Cursors.IBeam;
            txtPathModelesWordDevis.ForeColor = SystemColors.WindowText;
            txtPathModelesWordDevis.Location = new Point(259, 19);
            txtPathModelesWordDevis.MaxLength = 0;
            txtPathModelesWordDevis.Name = "txtPathModelesWordDevis";
            txtPathModelesWordDevis.ReadOnly = true;
            txtPathModelesWordDevis.RightToLeft = RightToLeft.No;
            txtPathModelesWordDevis.Size = new Size(409, 20);
            txtPathModelesWordDevis.TabIndex = 1;
            // 
            // cmdEmplPathModelesWordDevis
            // 
            cmdEmplPathModelesWordDevis.BackColor = SystemColors.Control;
            cmdEmplPathModelesWordDevis.Cursor = Cursors.Default;
            cmdEmplPathModelesWordDevis.ForeColor = SystemColors.ControlText;
            cmdEmplPathModelesWordDevis.Location = new Point(675, 19);
            cmdEmplPathModelesWordDevis.Name = "cmdEmplPathModelesWordDevis";
            cmdEmplPathModelesWordDevis.RightToLeft = RightToLeft.No;
            cmdEmplPathModelesWordDevis.Size = new Size(24, 19);
            cmdEmplPathModelesWordDevis.TabIndex = 2;
            cmdEmplPathModelesWordDevis.Text = "...";
            cmdEmplPathModelesWordDevis.UseVisualStyleBackColor = false;
            // 
            // grpPathModeleWordDevis
            // 
            grpPathModeleWordDevis.Controls.Add(Label9);
            grpPathModeleWordDevis.Controls.Add(txtPathModelesWordDevis);
            grpPathModeleWordDevis.Controls.Add(cmdEmplPathModelesWordDevis);
            grpPathModeleWordDevis.Location = new Point(15, 83);
            grpPathModeleWordDevis.Name = "grpPathModeleWordDevis";
            grpPathModeleWordDevis.Size = new Size(705, 51);
            grpPathModeleWordDevis.TabIndex = 1;
            grpPathModeleWordDevis.TabStop = false;
            grpPathModeleWordDevis.Text = "Répertoire des modèles Word de devis";
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Location = new Point(15, 19);
            Label9.Name = "Label9";
            Label9.Size = new Size(118, 13);
            Label9.TabIndex = 0;
            Label9.Text = "Répertoire des modèles";
            // 
            // grpEmplacementDevisEdites
            // 
            grpEmplacementDevisEdites.Controls.Add(Label4);
            grpEmplacementDevisEdites.Controls.Add(Label3);
            grpEmplacementDevisEdites.Controls.Add(txtSubFolderForLM);
            grpEmplacementDevisEdites.Controls.Add(Label2);
            grpEmplacementDevisEdites.Controls.Add(txtSubFolderForDevis);
            grpEmplacementDevisEdites.Controls.Add(lblPathRacineDevisEdites);
            grpEmplacementDevisEdites.Controls.Add(txtPathRacineDevisEdites);
            grpEmplacementDevisEdites.Controls.Add(cmdEmplPathRacineDevisEdites);
            grpEmplacementDevisEdites.Location = new Point(15, 150);
            grpEmplacementDevisEdites.Name = "grpEmplacementDevisEdites";
            grpEmplacementDevisEdites.Size = new Size(705, 132);
            grpEmplacementDevisEdites.TabIndex = 0;
            grpEmplacementDevisEdites.TabStop = false;
            grpEmplacementDevisEdites.Text = "Emplacement des devis / lettres de mission édités";
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.BorderStyle = BorderStyle.FixedSingle;
            Label4.Location = new Point(15, 100);
            Label4.Name = "Label4";
            Label4.Size = new Size(156, 15);
            Label4.TabIndex = 7;
            Label4.Text = "(1) dans le répertoire du dossier";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new Point(15, 74);
            Label3.Name = "Label3";
            Label3.Size = new Size(219, 13);
            Label3.TabIndex = 5;
            Label3.Text = "Sous répertoire pour les lettres de mission  (1)";
            // 
            // txtSubFolderForLM
            // 
            txtSubFolderForLM.AcceptsReturn = true;
            txtSubFolderForLM.BackColor = SystemColors.Window;
            txtSubFolderForLM.Cursor = Cursors.IBeam;
            txtSubFolderForLM.ForeColor = SystemColors.WindowText;
            txtSubFolderForLM.Location = new Point(259, 71);
            txtSubFolderForLM.MaxLength = 0;
            txtSubFolderForLM.Name = "txtSubFolderForLM";
            txtSubFolderForLM.RightToLeft = RightToLeft.No;
            txtSubFolderForLM.Size = new Size(409, 20);
            txtSubFolderForLM.TabIndex = 6;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(15, 48);
            Label2.Name = "Label2";
            Label2.Size = new Size(161, 13);
            Label2.TabIndex = 3;
            Label2.Text = "Sous répertoire pour les devis (1)";
            // 
            // txtSubFolderForDevis
            // 
            txtSubFolderForDevis.AcceptsReturn = true;
            txtSubFolderForDevis.BackColor = SystemColors.Window;
            txtSubFolderForDevis.Cursor = Cursors.IBeam;
            txtSubFolderForDevis.ForeColor = SystemColors.WindowText;
            txtSubFolderForDevis.Location = new Point(259, 45);
            txtSubFolderForDevis.MaxLength = 0;
            txtSubFolderForDevis.Name = "txtSubFolderForDevis";
            txtSubFolderForDevis.RightToLeft = RightToLeft.No;
            txtSubFolderForDevis.Size = new Size(409, 20);
            txtSubFolderForDevis.TabIndex = 4;
            // 
            // lblPathRacineDevisEdites
            // 
            lblPathRacineDevisEdites.AutoSize = true;
            lblPathRacineDevisEdites.Location = new Point(15, 22);
            lblPathRacineDevisEdites.Name = "lblPathRacineDevisEdites";
            lblPathRacineDevisEdites.Size = new Size(88, 13);
            lblPathRacineDevisEdites.TabIndex = 0;
            lblPathRacineDevisEdites.Text = "Répertoire racine";
            // 
            // txtPathRacineDevisEdites
            // 
            txtPathRacineDevisEdites.AcceptsReturn = true;
            txtPathRacineDevisEdites.BackColor = SystemColors.Window;
            txtPathRacineDevisEdites.Cursor = Cursors.IBeam;
            txtPathRacineDevisEdites.ForeColor = SystemColors.WindowText;
            txtPathRacineDevisEdites.Location = new Point(259, 19);
            txtPathRacineDevisEdites.MaxLength = 0;
            txtPathRacineDevisEdites.Name = "txtPathRacineDevisEdites";
            txtPathRacineDevisEdites.ReadOnly = true;
            txtPathRacineDevisEdites.RightToLeft = RightToLeft.No;
            txtPathRacineDevisEdites.Size = new Size(409, 20);
            txtPathRacineDevisEdites.TabIndex = 1;
            // 
            // cmdEmplPathRacineDevisEdites
            // 
            cmdEmplPathRacineDevisEdites.BackColor = SystemColors.Control;
            cmdEmplPathRacineDevisEdites.Cursor = Cursors.Default;
            cmdEmplPathRacineDevisEdites.ForeColor = SystemColors.ControlText;
            cmdEmplPathRacineDevisEdites.Location = new Point(675, 19);
            cmdEmplPathRacineDevisEdites.Name = "cmdEmplPathRacineDevisEdites";
            cmdEmplPathRacineDevisEdites.RightToLeft = RightToLeft.No;
            cmdEmplPathRacineDevisEdites.Size = new Size(24, 19);
            cmdEmplPathRacineDevisEdites.TabIndex = 2;
            cmdEmplPathRacineDevisEdites.Text = "...";
            cmdEmplPathRacineDevisEdites.UseVisualStyleBackColor = false;
            // 
            // grpTestConversionWordToPdf
            // 
            grpTestConversionWordToPdf.Controls.Add(cmdTesterConversionDocToPdf);
            grpTestConversionWordToPdf.Controls.Add(lblPathFileNameDocWord);
            grpTestConversionWordToPdf.Controls.Add(txtPathFileNameDocWordForTest);
            grpTestConversionWordToPdf.Controls.Add(cmdEmplPathFileNameDocWordForTest);
            grpTestConversionWordToPdf.Location = new Point(15, 423);
            grpTestConversionWordToPdf.Name = "grpTestConversionWordToPdf";
            grpTestConversionWordToPdf.Size = new Size(705, 54);
            grpTestConversionWordToPdf.TabIndex = 0;
            grpTestConversionWordToPdf.TabStop = false;
            grpTestConversionWordToPdf.Text = "Tester la conversion d'un document Word en Pdf";
            // 
            // cmdTesterConversionDocToPdf
            // 
            cmdTesterConversionDocToPdf.Location = new Point(584, 14);
            cmdTesterConversionDocToPdf.Name = "cmdTesterConversionDocToPdf";
            cmdTesterConversionDocToPdf.Size = new Size(103, 29);
            cmdTesterConversionDocToPdf.TabIndex = 3;
            cmdTesterConversionDocToPdf.Text = "Tester";
            cmdTesterConversionDocToPdf.UseVisualStyleBackColor = true;
            // 
            // lblPathFileNameDocWord
            // 
            lblPathFileNameDocWord.AutoSize = true;
            lblPathFileNameDocWord.Location = new Point(15, 22);
            lblPathFileNameDocWord.Name = "lblPathFileNameDocWord";
            lblPathFileNameDocWord.Size = new Size(85, 13);
            lblPathFileNameDocWord.TabIndex = 0;
            lblPathFileNameDocWord.Text = "Document Word";
            // 
            // txtPathFileNameDocWordForTest
            // 
            txtPathFileNameDocWordForTest.AcceptsReturn = true;
            txtPathFileNameDocWordForTest.BackColor = SystemColors.Window;
            txtPathFileNameDocWordForTest.Cursor = Cursors.IBeam;
            txtPathFileNameDocWordForTest.ForeColor = SystemColors.WindowText;
            txtPathFileNameDocWordForTest.Location = new Point(106, 19);
            txtPathFileNameDocWordForTest.MaxLength = 0;
            txtPathFileNameDocWordForTest.Name = "txtPathFileNameDocWordForTest";
            txtPathFileNameDocWordForTest.ReadOnly = true;
            txtPathFileNameDocWordForTest.RightToLeft = RightToLeft.No;
            txtPathFileNameDocWordForTest.Size = new Size(430, 20);
            txtPathFileNameDocWordForTest.TabIndex = 1;
            // 
            // cmdEmplPathFileNameDocWordForTest
            // 
            cmdEmplPathFileNameDocWordForTest.BackColor = SystemColors.Control;
            cmdEmplPathFileNameDocWordForTest.Cursor = Cursors.Default;
            cmdEmplPathFileNameDocWordForTest.ForeColor = SystemColors.ControlText;
            cmdEmplPathFileNameDocWordForTest.Location = new Point(542, 19);
            cmdEmplPathFileNameDocWordForTest.Name = "cmdEmplPathFileNameDocWordForTest";
            cmdEmplPathFileNameDocWordForTest.RightToLeft = RightToLeft.No;
            cmdEmplPathFileNameDocWordForTest.Size = new Size(24, 19);
            cmdEmplPathFileNameDocWordForTest.TabIndex = 2;
            cmdEmplPathFileNameDocWordForTest.Text = "...";
            cmdEmplPathFileNameDocWordForTest.UseVisualStyleBackColor = false;
            // 
            // cmdEnregistrerDatasGener
            // 
            cmdEnregistrerDatasGener.Location = new Point(791, 459);
            cmdEnregistrerDatasGener.Name = "cmdEnregistrerDatasGener";
            cmdEnregistrerDatasGener.Size = new Size(103, 29);
            cmdEnregistrerDatasGener.TabIndex = 6;
            cmdEnregistrerDatasGener.Text = "Enregistrer";
            cmdEnregistrerDatasGener.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPageDatasGeneriques);
            tabControl.Controls.Add(tabPageFilieres01);
            tabControl.Controls.Add(tabPageSignets);
            tabControl.Controls.Add(TabConversionPDF);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new Point(0, 24);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(982, 599);
            tabControl.TabIndex = 1;
            // 
            // tabPageDatasGeneriques
            // 
            tabPageDatasGeneriques.Controls.Add(grpCreerPriberelOnTransfertFacturation);
            tabPageDatasGeneriques.Controls.Add(grpDelaiForDateExpiration);
            tabPageDatasGeneriques.Controls.Add(GroupBox4);
            tabPageDatasGeneriques.Controls.Add(GroupBox3);
            tabPageDatasGeneriques.Controls.Add(grpPathModeleWordDevis);
            tabPageDatasGeneriques.Controls.Add(grpEmplacementDevisEdites);
            tabPageDatasGeneriques.Controls.Add(cmdEnregistrerDatasGener);
            tabPageDatasGeneriques.Controls.Add(grpTestConversionWordToPdf);
            tabPageDatasGeneriques.Location = new Point(4, 22);
            tabPageDatasGeneriques.Name = "tabPageDatasGeneriques";
            tabPageDatasGeneriques.Padding = new Padding(3);
            tabPageDatasGeneriques.Size = new Size(974, 573);
            tabPageDatasGeneriques.TabIndex = 0;
            tabPageDatasGeneriques.Text = "Données principales";
            tabPageDatasGeneriques.UseVisualStyleBackColor = true;
            // 
            // grpCreerPriberelOnTransfertFacturation
            // 
            grpCreerPriberelOnTransfertFacturation.Controls.Add(chkCreerPriberelOnTransfFact);
            grpCreerPriberelOnTransfertFacturation.Controls.Add(cmdAideChkCreerPriberelOnTransfFact);
            grpCreerPriberelOnTransfertFacturation.Location = new Point(15, 362);
            grpCreerPriberelOnTransfertFacturation.Name = "grpCreerPriberelOnTransfertFacturation";
            grpCreerPriberelOnTransfertFacturation.Size = new Size(705, 46);
            grpCreerPriberelOnTransfertFacturation.TabIndex = 8;
            grpCreerPriberelOnTransfertFacturation.TabStop = false;
            grpCreerPriberelOnTransfertFacturation.Text = "Transfert des devis en facturation";
            // 
            // chkCreerPriberelOnTransfFact
            // 
            chkCreerPriberelOnTransfFact.AutoSize = true;
            chkCreerPriberelOnTransfFact.Location = new Point(18, 19);
            chkCreerPriberelOnTransfFact.Name = "chkCreerPriberelOnTransfFact";
            chkCreerPriberelOnTransfFact.Size = new Size(298, 17);
            chkCreerPriberelOnTransfFact.TabIndex = 147;
            chkCreerPriberelOnTransfFact.Text = "Créer le budget des temps lors de la création de la mission";
            chkCreerPriberelOnTransfFact.UseVisualStyleBackColor = true;
            // 
            // cmdAideChkCreerPriberelOnTransfFact
            // 
            cmdAideChkCreerPriberelOnTransfFact.Location = new Point(385, 18);
            cmdAideChkCreerPriberelOnTransfFact.Name = "cmdAideChkCreerPriberelOnTransfFact";
            cmdAideChkCreerPriberelOnTransfFact.Size = new Size(19, 19);
            cmdAideChkCreerPriberelOnTransfFact.TabIndex = 146;
            cmdAideChkCreerPriberelOnTransfFact.Text = "?";
            cmdAideChkCreerPriberelOnTransfFact.UseVisualStyleBackColor = true;
            // 
            // grpDelaiForDateExpiration
            // 
            grpDelaiForDateExpiration.Controls.Add(cmdAideTxtDelayForDateExpiration);
            grpDelaiForDateExpiration.Controls.Add(txtDelayForDateExpiration);
            grpDelaiForDateExpiration.Controls.Add(lblTxtDelayForDateExpiration);
            grpDelaiForDateExpiration.Location = new Point(15, 298);
            grpDelaiForDateExpiration.Name = "grpDelaiForDateExpiration";
            grpDelaiForDateExpiration.Size = new Size(705, 46);
            grpDelaiForDateExpiration.TabIndex = 7;
            grpDelaiForDateExpiration.TabStop = false;
            grpDelaiForDateExpiration.Text = "Délai pour la date d'expiration";
            // 
            // cmdAideTxtDelayForDateExpiration
            // 
            cmdAideTxtDelayForDateExpiration.Location = new Point(343, 14);
            cmdAideTxtDelayForDateExpiration.Name = "cmdAideTxtDelayForDateExpiration";
            cmdAideTxtDelayForDateExpiration.Size = new Size(19, 19);
            cmdAideTxtDelayForDateExpiration.TabIndex = 146;
            cmdAideTxtDelayForDateExpiration.Text = "?";
            cmdAideTxtDelayForDateExpiration.UseVisualStyleBackColor = true;
            // 
            // txtDelayForDateExpiration
            // 
            txtDelayForDateExpiration.Location = new Point(279, 16);
            txtDelayForDateExpiration.Mask = "999";
            txtDelayForDateExpiration.Name = "txtDelayForDateExpiration";
            txtDelayForDateExpiration.Size = new Size(37, 20);
            txtDelayForDateExpiration.TabIndex = 20;
            // 
            // lblTxtDelayForDateExpiration
            // 
            lblTxtDelayForDateExpiration.AutoSize = true;
            lblTxtDelayForDateExpiration.Location = new Point(15, 19);
            lblTxtDelayForDateExpiration.Name = "lblTxtDelayForDateExpiration";
            lblTxtDelayForDateExpiration.Size = new Size(247, 13);
            lblTxtDelayForDateExpiration.TabIndex = 0;
            lblTxtDelayForDateExpiration.Text = "Nombre de jours après la date de création du devis";
            // 
            // GroupBox4
            // 
            GroupBox4.Controls.Add(Label19);
            GroupBox4.Controls.Add(txtRadicalCodeNewDossier);
            GroupBox4.Location = new Point(15, 21);
            GroupBox4.Name = "GroupBox4";
            GroupBox4.Size = new Size(705, 46);
            GroupBox4.TabIndex = 0;
            GroupBox4.TabStop = false;
            GroupBox4.Text = "Création des prospects : radical du code dossier";
            // 
            // Label19
            // 
            Label19.AutoSize = true;
            Label19.Location = new Point(15, 19);
            Label19.Name = "Label19";
            Label19.Size = new Size(253, 13);
            Label19.TabIndex = 0;
            Label19.Text = "Radical (trois caractères alphanumériques maximum)";
            // 
            // txtRadicalCodeNewDossier
            // 
            txtRadicalCodeNewDossier.AcceptsReturn = true;
            txtRadicalCodeNewDossier.BackColor = SystemColors.Window;
            txtRadicalCodeNewDossier.Cursor = Cursors.IBeam;
            txtRadicalCodeNewDossier.ForeColor = SystemColors.WindowText;
            txtRadicalCodeNewDossier.Location = new Point(305, 16);
            txtRadicalCodeNewDossier.MaxLength = 0;
            txtRadicalCodeNewDossier.Name = "txtRadicalCodeNewDossier";
            txtRadicalCodeNewDossier.RightToLeft = RightToLeft.No;
            txtRadicalCodeNewDossier.Size = new Size(69, 20);
            txtRadicalCodeNewDossier.TabIndex = 1;
            // 
            // GroupBox3
            // 
            GroupBox3.Controls.Add(dbcListeDevisPM);
            GroupBox3.Controls.Add(cmdTesterGenerPdfDevisPM);
            GroupBox3.Controls.Add(Label12);
            GroupBox3.Location = new Point(15, 493);
            GroupBox3.Name = "GroupBox3";
            GroupBox3.Size = new Size(705, 54);
            GroupBox3.TabIndex = 5;
            GroupBox3.TabStop = false;
            GroupBox3.Text = "Tester la génération d'un PDF à partir d'un devis";
            // 
            // dbcListeDevisPM
            // 
            dbcListeDevisPM.FormattingEnabled = true;
            dbcListeDevisPM.Location = new Point(106, 19);
            dbcListeDevisPM.Name = "dbcListeDevisPM";
            dbcListeDevisPM.Size = new Size(430, 21);
            dbcListeDevisPM.TabIndex = 1;
            // 
            // cmdTesterGenerPdfDevisPM
            // 
            cmdTesterGenerPdfDevisPM.Location = new Point(584, 14);
            cmdTesterGenerPdfDevisPM.Name = "cmdTesterGenerPdfDevisPM";
            cmdTesterGenerPdfDevisPM.Size = new Size(103, 29);
            cmdTesterGenerPdfDevisPM.TabIndex = 2;
            cmdTesterGenerPdfDevisPM.Text = "Tester";
            cmdTesterGenerPdfDevisPM.UseVisualStyleBackColor = true;
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.Location = new Point(15, 22);
            Label12.Name = "Label12";
            Label12.Size = new Size(34, 13);
            Label12.TabIndex = 0;
            Label12.Text = "Devis";
            // 
            // tabPageFilieres01
            // 
            tabPageFilieres01.Controls.Add(SplitContainer1);
            tabPageFilieres01.Location = new Point(4, 22);
            tabPageFilieres01.Name = "tabPageFilieres01";
            tabPageFilieres01.Padding = new Padding(3);
            tabPageFilieres01.Size = new Size(974, 573);
            tabPageFilieres01.TabIndex = 1;
            tabPageFilieres01.Text = "Filières d'impression";
            tabPageFilieres01.UseVisualStyleBackColor = true;
            // 
            // SplitContainer1
            // 
            SplitContainer1.Dock = DockStyle.Fill;
            SplitContainer1.Location = new Point(3, 3);
            SplitContainer1.Name = "SplitContainer1";
            SplitContainer1.Panel1.Controls.Add(trvFilieres);
            SplitContainer1.Panel2.Controls.Add(tabControlOneFiliere);
            SplitContainer1.Size = new Size(968, 567);
            SplitContainer1.SplitterDistance = 200;
            SplitContainer1.TabIndex = 0;
            // 
            // trvFilieres
            // 
            trvFilieres.Dock = DockStyle.Fill;
            trvFilieres.Location = new Point(0, 0);
            trvFilieres.Name = "trvFilieres";
            trvFilieres.Size = new Size(200, 567);
            trvFilieres.TabIndex = 1;
            // 
            // tabControlOneFiliere
            // 
            tabControlOneFiliere.Controls.Add(TabPageDescrOneFiliere);
            tabControlOneFiliere.Controls.Add(tabPageDescrEtatDevis);
            tabControlOneFiliere.Dock = DockStyle.Fill;
            tabControlOneFiliere.Location = new Point(0, 0);
            tabControlOneFiliere.Name = "tabControlOneFiliere";
            tabControlOneFiliere.SelectedIndex = 0;
            tabControlOneFiliere.Size = new Size(764, 567);
            tabControlOneFiliere.TabIndex = 83;
            // 
            // TabPageDescrOneFiliere
            // 
            TabPageDescrOneFiliere.Controls.Add(txtLibelleFiliere);
            TabPageDescrOneFiliere.Controls.Add(Label1);
            TabPageDescrOneFiliere.Controls.Add(Label6);
            TabPageDescrOneFiliere.Controls.Add(Label7);
            TabPageDescrOneFiliere.Controls.Add(txtCodeFiliere);
            TabPageDescrOneFiliere.Controls.Add(chkPrdVerrouille);
            TabPageDescrOneFiliere.Controls.Add(txtCommentaireFiliere);
            TabPageDescrOneFiliere.Location = new Point(4, 22);
            TabPageDescrOneFiliere.Name = "TabPageDescrOneFiliere";
            TabPageDescrOneFiliere.Padding = new Padding(3);
            TabPageDescrOneFiliere.Size = new Size(756, 541);
            TabPageDescrOneFiliere.TabIndex = 0;
            TabPageDescrOneFiliere.Text = "Filière d'impression";
            TabPageDescrOneFiliere.UseVisualStyleBackColor = true;
            // 
            // txtLibelleFiliere
            // 
            txtLibelleFiliere.AcceptsReturn = true;
            txtLibelleFiliere.BackColor = SystemColors.Window;
            txtLibelleFiliere.Cursor = Cursors.IBeam;
            txtLibelleFiliere.ForeColor = SystemColors.WindowText;
            txtLibelleFiliere.Location = new Point(110, 45);
            txtLibelleFiliere.MaxLength = 0;
            txtLibelleFiliere.Name = "txtLibelleFiliere";
            txtLibelleFiliere.RightToLeft = RightToLeft.No;
            txtLibelleFiliere.Size = new Size(261, 20);
            txtLibelleFiliere.TabIndex = 76;
            // 
            // Label1
            // 
            Label1.BackColor = SystemColors.Control;
            Label1.Cursor = Cursors.Default;
            Label1.ForeColor = SystemColors.ControlText;
            Label1.Location = new Point(16, 19);
            Label1.Name = "Label1";
            Label1.RightToLeft = RightToLeft.No;
            Label1.Size = new Size(75, 20);
            Label1.TabIndex = 75;
            Label1.Text = "Code";
            // 
            // Label6
            // 
            Label6.BackColor = SystemColors.Control;
            Label6.Cursor = Cursors.Default;
            Label6.ForeColor = SystemColors.ControlText;
            Label6.Location = new Point(16, 45);
            Label6.Name = "Label6";
            Label6.RightToLeft = RightToLeft.No;
            Label6.Size = new Size(75, 20);
            Label6.TabIndex = 77;
            Label6.Text = "Libellé";
            // 
            // Label7
            // 
            Label7.BackColor = SystemColors.Control;
            Label7.Cursor = Cursors.Default;
            Label7.ForeColor = SystemColors.ControlText;
            Label7.Location = new Point(16, 76);
            Label7.Name = "Label7";
            Label7.RightToLeft = RightToLeft.No;
            Label7.Size = new Size(88, 20);
            Label7.TabIndex = 81;
            Label7.Text = "Commentaire";
            // 
            // txtCodeFiliere
            // 
            txtCodeFiliere.AcceptsReturn = true;
            txtCodeFiliere.BackColor = SystemColors.Window;
            txtCodeFiliere.Cursor = Cursors.IBeam;
            txtCodeFiliere.ForeColor = SystemColors.WindowText;
            txtCodeFiliere.Location = new Point(110, 19);
            txtCodeFiliere.MaxLength = 0;
            txtCodeFiliere.Name = "txtCodeFiliere";
            txtCodeFiliere.ReadOnly = true;
            txtCodeFiliere.RightToLeft = RightToLeft.No;
            txtCodeFiliere.Size = new Size(261, 20);
            txtCodeFiliere.TabIndex = 74;
            // 
            // chkPrdVerrouille
            // 
            chkPrdVerrouille.AutoSize = true;
            chkPrdVerrouille.Location = new Point(445, 50);
            chkPrdVerrouille.Name = "chkPrdVerrouille";
            chkPrdVerrouille.Size = new Size(75, 17);
            chkPrdVerrouille.TabIndex = 79;
            chkPrdVerrouille.Text = "Verrouillée";
            chkPrdVerrouille.UseVisualStyleBackColor = true;
            // 
            // txtCommentaireFiliere
            // 
            txtCommentaireFiliere.AcceptsReturn = true;
            txtCommentaireFiliere.BackColor = SystemColors.Window;
            txtCommentaireFiliere.Cursor = Cursors.IBeam;
            txtCommentaireFiliere.ForeColor = SystemColors.WindowText;
            txtCommentaireFiliere.Location = new Point(110, 73);
            txtCommentaireFiliere.MaxLength = 0;
            txtCommentaireFiliere.Multiline = true;
            txtCommentaireFiliere.Name = "txtCommentaireFiliere";
            txtCommentaireFiliere.RightToLeft = RightToLeft.No;
            txtCommentaireFiliere.Size = new Size(499, 72);
            txtCommentaireFiliere.TabIndex = 80;
            // 
            // tabPageDescrEtatDevis
            // 
            tabPageDescrEtatDevis.Controls.Add(txtCommentaireEtatDevisPrd);
            tabPageDescrEtatDevis.Controls.Add(Label16);
            tabPageDescrEtatDevis.Controls.Add(grpDocumentsFiliere);
            tabPageDescrEtatDevis.Controls.Add(grpDatasForDefEtatDevisFiliere);
            tabPageDescrEtatDevis.Controls.Add(txtLibelleEtatDevis);
            tabPageDescrEtatDevis.Controls.Add(Label13);
            tabPageDescrEtatDevis.Controls.Add(Label14);
            tabPageDescrEtatDevis.Controls.Add(txtCodeEtatDevis);
            tabPageDescrEtatDevis.Location = new Point(4, 22);
            tabPageDescrEtatDevis.Name = "tabPageDescrEtatDevis";
            tabPageDescrEtatDevis.Padding = new Padding(3);
            tabPageDescrEtatDevis.Size = new Size(756, 541);
            tabPageDescrEtatDevis.TabIndex = 1;
            tabPageDescrEtatDevis.Text = "Filière / Etat du devis";
            tabPageDescrEtatDevis.UseVisualStyleBackColor = true;
            // 
            // txtCommentaireEtatDevisPrd
            // 
            txtCommentaireEtatDevisPrd.AcceptsReturn = true;
            txtCommentaireEtatDevisPrd.BackColor = SystemColors.Window;
            txtCommentaireEtatDevisPrd.Cursor = Cursors.IBeam;
            txtCommentaireEtatDevisPrd.ForeColor = SystemColors.WindowText;
            txtCommentaireEtatDevisPrd.Location = new Point(111, 39);
            txtCommentaireEtatDevisPrd.MaxLength = 0;
            txtCommentaireEtatDevisPrd.Name = "txtCommentaireEtatDevisPrd";
            txtCommentaireEtatDevisPrd.ReadOnly = true;
            txtCommentaireEtatDevisPrd.RightToLeft = RightToLeft.No;
            txtCommentaireEtatDevisPrd.Size = new Size(499, 20);
            txtCommentaireEtatDevisPrd.TabIndex = 90;
            // 
            // Label16
            // 
            Label16.BackColor = SystemColors.Control;
            Label16.Cursor = Cursors.Default;
            Label16.ForeColor = SystemColors.ControlText;
            Label16.Location = new Point(17, 39);
            Label16.Name = "Label16";
            Label16.RightToLeft = RightToLeft.No;
            Label16.Size = new Size(75, 20);
            Label16.TabIndex = 91;
            Label16.Text = "Commentaire";
            // 
            // grpDocumentsFiliere
            // 
            grpDocumentsFiliere.Controls.Add(cmdAideDocumentFiliere);
            grpDocumentsFiliere.Controls.Add(cmdSauverDocumentFiliere);
            grpDocumentsFiliere.Controls.Add(cmdAjoutDocumentFiliere);
            grpDocumentsFiliere.Controls.Add(cmdSupprDocumentFiliere);
            grpDocumentsFiliere.Location = new Point(10, 221);
            grpDocumentsFiliere.Name = "grpDocumentsFiliere";
            grpDocumentsFiliere.Size = new Size(743, 308);
            grpDocumentsFiliere.TabIndex = 24;
            grpDocumentsFiliere.TabStop = false;
            grpDocumentsFiliere.Text = "Documents relatifs à la filière et à l'état du devis";
            // 
            // cmdAideDocumentFiliere
            // 
            cmdAideDocumentFiliere.Location = new Point(6, 94);
            cmdAideDocumentFiliere.Name = "cmdAideDocumentFiliere";
            cmdAideDocumentFiliere.Size = new Size(19, 19);
            cmdAideDocumentFiliere.TabIndex = 145;
            cmdAideDocumentFiliere.Text = "?";
            cmdAideDocumentFiliere.UseVisualStyleBackColor = true;
            // 
            // cmdSauverDocumentFiliere
            // 
            cmdSauverDocumentFiliere.Image = EnumResources.save;
            cmdSauverDocumentFiliere.Location = new Point(6, 69);
            cmdSauverDocumentFiliere.Margin = new Padding(0, 0, 3, 3);
            cmdSauverDocumentFiliere.Name = "cmdSauverDocumentFiliere";
            cmdSauverDocumentFiliere.RightToLeft = RightToLeft.No;
            cmdSauverDocumentFiliere.Size = new Size(19, 19);
            cmdSauverDocumentFiliere.TabIndex = 31;
            cmdSauverDocumentFiliere.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutDocumentFiliere
            // 
            cmdAjoutDocumentFiliere.Image = EnumResources.Ajouter;
            cmdAjoutDocumentFiliere.Location = new Point(6, 25);
            cmdAjoutDocumentFiliere.Margin = new Padding(0, 0, 3, 3);
            cmdAjoutDocumentFiliere.Name = "cmdAjoutDocumentFiliere";
            cmdAjoutDocumentFiliere.RightToLeft = RightToLeft.No;
            cmdAjoutDocumentFiliere.Size = new Size(19, 19);
            cmdAjoutDocumentFiliere.TabIndex = 30;
            cmdAjoutDocumentFiliere.UseVisualStyleBackColor = true;
            // 
            // cmdSupprDocumentFiliere
            // 
            cmdSupprDocumentFiliere.Image = EnumResources.Supprimer;
            cmdSupprDocumentFiliere.Location = new Point(6, 47);
            cmdSupprDocumentFiliere.Margin = new Padding(0, 0, 3, 3);
            cmdSupprDocumentFiliere.Name = "cmdSupprDocumentFiliere";
            cmdSupprDocumentFiliere.RightToLeft = RightToLeft.No;
            cmdSupprDocumentFiliere.Size = new Size(19, 19);
            cmdSupprDocumentFiliere.TabIndex = 29;
            cmdSupprDocumentFiliere.UseVisualStyleBackColor = true;
            // 
            // grpDatasForDefEtatDevisFiliere
            // 
            grpDatasForDefEtatDevisFiliere.Controls.Add(Label18);
            grpDatasForDefEtatDevisFiliere.Controls.Add(txtDfeDocPdfConcatPrefixeInFileName);
            grpDatasForDefEtatDevisFiliere.Controls.Add(Label17);
            grpDatasForDefEtatDevisFiliere.Controls.Add(txtDfeDocPdfConcatExtensionInFileName);
            grpDatasForDefEtatDevisFiliere.Controls.Add(chkDfeDocPdfConcatCreationFile);
            grpDatasForDefEtatDevisFiliere.Controls.Add(Label15);
            grpDatasForDefEtatDevisFiliere.Controls.Add(chkDfeDocPdfConcatNoEnregDllInFileName);
            grpDatasForDefEtatDevisFiliere.Controls.Add(txtCommentaireDfe);
            grpDatasForDefEtatDevisFiliere.Location = new Point(10, 70);
            grpDatasForDefEtatDevisFiliere.Name = "grpDatasForDefEtatDevisFiliere";
            grpDatasForDefEtatDevisFiliere.Size = new Size(743, 145);
            grpDatasForDefEtatDevisFiliere.TabIndex = 89;
            grpDatasForDefEtatDevisFiliere.TabStop = false;
            grpDatasForDefEtatDevisFiliere.Text = "Fichier PDF édité et rassemblant tous les documents de la filière d'impression";
            // 
            // Label18
            // 
            Label18.BackColor = SystemColors.Control;
            Label18.Cursor = Cursors.Default;
            Label18.ForeColor = SystemColors.ControlText;
            Label18.Location = new Point(310, 43);
            Label18.Name = "Label18";
            Label18.RightToLeft = RightToLeft.No;
            Label18.Size = new Size(105, 20);
            Label18.TabIndex = 91;
            Label18.Text = "2ème extension";
            // 
            // txtDfeDocPdfConcatPrefixeInFileName
            // 
            txtDfeDocPdfConcatPrefixeInFileName.AcceptsReturn = true;
            txtDfeDocPdfConcatPrefixeInFileName.BackColor = SystemColors.Window;
            txtDfeDocPdfConcatPrefixeInFileName.Cursor = Cursors.IBeam;
            txtDfeDocPdfConcatPrefixeInFileName.ForeColor = SystemColors.WindowText;
            txtDfeDocPdfConcatPrefixeInFileName.Location = new Point(430, 40);
            txtDfeDocPdfConcatPrefixeInFileName.MaxLength = 0;
            txtDfeDocPdfConcatPrefixeInFileName.Name = "txtDfeDocPdfConcatPrefixeInFileName";
            txtDfeDocPdfConcatPrefixeInFileName.RightToLeft = RightToLeft.No;
            txtDfeDocPdfConcatPrefixeInFileName.Size = new Size(111, 20);
            txtDfeDocPdfConcatPrefixeInFileName.TabIndex = 90;
            // 
            // Label17
            // 
            Label17.BackColor = SystemColors.Control;
            Label17.Cursor = Cursors.Default;
            Label17.ForeColor = SystemColors.ControlText;
            Label17.Location = new Point(15, 43);
            Label17.Name = "Label17";
            Label17.RightToLeft = RightToLeft.No;
            Label17.Size = new Size(89, 20);
            Label17.TabIndex = 89;
            Label17.Text = "1ère extension";
            // 
            // txtDfeDocPdfConcatExtensionInFileName
            // 
            txtDfeDocPdfConcatExtensionInFileName.AcceptsReturn = true;
            txtDfeDocPdfConcatExtensionInFileName.BackColor = SystemColors.Window;
            txtDfeDocPdfConcatExtensionInFileName.Cursor = Cursors.IBeam;
            txtDfeDocPdfConcatExtensionInFileName.ForeColor = SystemColors.WindowText;
            txtDfeDocPdfConcatExtensionInFileName.Location = new Point(110, 40);
            txtDfeDocPdfConcatExtensionInFileName.MaxLength = 0;
            txtDfeDocPdfConcatExtensionInFileName.Name = "txtDfeDocPdfConcatExtensionInFileName";
            txtDfeDocPdfConcatExtensionInFileName.RightToLeft = RightToLeft.No;
            txtDfeDocPdfConcatExtensionInFileName.Size = new Size(111, 20);
            txtDfeDocPdfConcatExtensionInFileName.TabIndex = 88;
            // 
            // chkDfeDocPdfConcatCreationFile
            // 
            chkDfeDocPdfConcatCreationFile.AutoSize = true;
            chkDfeDocPdfConcatCreationFile.Location = new Point(274, 19);
            chkDfeDocPdfConcatCreationFile.Name = "chkDfeDocPdfConcatCreationFile";
            chkDfeDocPdfConcatCreationFile.Size = new Size(335, 17);
            chkDfeDocPdfConcatCreationFile.TabIndex = 87;
            chkDfeDocPdfConcatCreationFile.Text = "Enregistrement du document PDF dans l'arborescence de la GED";
            chkDfeDocPdfConcatCreationFile.UseVisualStyleBackColor = true;
            // 
            // Label15
            // 
            Label15.BackColor = SystemColors.Control;
            Label15.Cursor = Cursors.Default;
            Label15.ForeColor = SystemColors.ControlText;
            Label15.Location = new Point(16, 69);
            Label15.Name = "Label15";
            Label15.RightToLeft = RightToLeft.No;
            Label15.Size = new Size(88, 20);
            Label15.TabIndex = 88;
            Label15.Text = "Commentaire";
            // 
            // chkDfeDocPdfConcatNoEnregDllInFileName
            // 
            chkDfeDocPdfConcatNoEnregDllInFileName.AutoSize = true;
            chkDfeDocPdfConcatNoEnregDllInFileName.Location = new Point(15, 19);
            chkDfeDocPdfConcatNoEnregDllInFileName.Name = "chkDfeDocPdfConcatNoEnregDllInFileName";
            chkDfeDocPdfConcatNoEnregDllInFileName.Size = new Size(165, 17);
            chkDfeDocPdfConcatNoEnregDllInFileName.TabIndex = 86;
            chkDfeDocPdfConcatNoEnregDllInFileName.Text = "No enreg dans nom de fichier";
            chkDfeDocPdfConcatNoEnregDllInFileName.UseVisualStyleBackColor = true;
            // 
            // txtCommentaireDfe
            // 
            txtCommentaireDfe.AcceptsReturn = true;
            txtCommentaireDfe.BackColor = SystemColors.Window;
            txtCommentaireDfe.Cursor = Cursors.IBeam;
            txtCommentaireDfe.ForeColor = SystemColors.WindowText;
            txtCommentaireDfe.Location = new Point(110, 66);
            txtCommentaireDfe.MaxLength = 0;
            txtCommentaireDfe.Multiline = true;
            txtCommentaireDfe.Name = "txtCommentaireDfe";
            txtCommentaireDfe.RightToLeft = RightToLeft.No;
            txtCommentaireDfe.Size = new Size(499, 72);
            txtCommentaireDfe.TabIndex = 87;
            // 
            // txtLibelleEtatDevis
            // 
            txtLibelleEtatDevis.AcceptsReturn = true;
            txtLibelleEtatDevis.BackColor = SystemColors.Window;
            txtLibelleEtatDevis.Cursor = Cursors.IBeam;
            txtLibelleEtatDevis.ForeColor = SystemColors.WindowText;
            txtLibelleEtatDevis.Location = new Point(349, 13);
            txtLibelleEtatDevis.MaxLength = 0;
            txtLibelleEtatDevis.Name = "txtLibelleEtatDevis";
            txtLibelleEtatDevis.ReadOnly = true;
            txtLibelleEtatDevis.RightToLeft = RightToLeft.No;
            txtLibelleEtatDevis.Size = new Size(261, 20);
            txtLibelleEtatDevis.TabIndex = 84;
            // 
            // Label13
            // 
            Label13.BackColor = SystemColors.Control;
            Label13.Cursor = Cursors.Default;
            Label13.ForeColor = SystemColors.ControlText;
            Label13.Location = new Point(17, 13);
            Label13.Name = "Label13";
            Label13.RightToLeft = RightToLeft.No;
            Label13.Size = new Size(75, 20);
            Label13.TabIndex = 83;
            Label13.Text = "Code";
            // 
            // Label14
            // 
            Label14.BackColor = SystemColors.Control;
            Label14.Cursor = Cursors.Default;
            Label14.ForeColor = SystemColors.ControlText;
            Label14.Location = new Point(262, 13);
            Label14.Name = "Label14";
            Label14.RightToLeft = RightToLeft.No;
            Label14.Size = new Size(75, 20);
            Label14.TabIndex = 85;
            Label14.Text = "Libellé";
            // 
            // txtCodeEtatDevis
            // 
            txtCodeEtatDevis.AcceptsReturn = true;
            txtCodeEtatDevis.BackColor = SystemColors.Window;
            txtCodeEtatDevis.Cursor = Cursors.IBeam;
            txtCodeEtatDevis.ForeColor = SystemColors.WindowText;
            txtCodeEtatDevis.Location = new Point(111, 13);
            txtCodeEtatDevis.MaxLength = 0;
            txtCodeEtatDevis.Name = "txtCodeEtatDevis";
            txtCodeEtatDevis.ReadOnly = true;
            txtCodeEtatDevis.RightToLeft = RightToLeft.No;
            txtCodeEtatDevis.Size = new Size(111, 20);
            txtCodeEtatDevis.TabIndex = 82;
            // 
            // tabPageSignets
            // 
            tabPageSignets.Controls.Add(GroupBox2);
            tabPageSignets.Controls.Add(GroupBox1);
            tabPageSignets.Location = new Point(4, 22);
            tabPageSignets.Name = "tabPageSignets";
            tabPageSignets.Padding = new Padding(3);
            tabPageSignets.Size = new Size(974, 573);
            tabPageSignets.TabIndex = 2;
            tabPageSignets.Text = "Signets";
            tabPageSignets.UseVisualStyleBackColor = true;
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(grpEditerSignetsTous);
            GroupBox2.Controls.Add(cmdEditerSignetsTous);
            GroupBox2.Controls.Add(Label10);
            GroupBox2.Location = new Point(21, 217);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new Size(696, 190);
            GroupBox2.TabIndex = 3;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Editer les signets Word : devis - lettre de mission";
            // 
            // grpEditerSignetsTous
            // 
            grpEditerSignetsTous.Controls.Add(optFileExcelSignetTous);
            grpEditerSignetsTous.Controls.Add(optEtatEcranSignetTous);
            grpEditerSignetsTous.Location = new Point(106, 102);
            grpEditerSignetsTous.Name = "grpEditerSignetsTous";
            grpEditerSignetsTous.Size = new Size(166, 70);
            grpEditerSignetsTous.TabIndex = 5;
            grpEditerSignetsTous.TabStop = false;
            grpEditerSignetsTous.Text = "Edition...";
            // 
            // optFileExcelSignetTous
            // 
            optFileExcelSignetTous.AutoSize = true;
            optFileExcelSignetTous.Location = new Point(11, 42);
            optFileExcelSignetTous.Name = "optFileExcelSignetTous";
            optFileExcelSignetTous.Size = new Size(85, 17);
            optFileExcelSignetTous.TabIndex = 1;
            optFileExcelSignetTous.Text = "Fichier Excel";
            optFileExcelSignetTous.UseVisualStyleBackColor = true;
            // 
            // optEtatEcranSignetTous
            // 
            optEtatEcranSignetTous.AutoSize = true;
            optEtatEcranSignetTous.Checked = true;
            optEtatEcranSignetTous.Location = new Point(11, 19);
            optEtatEcranSignetTous.Name = "optEtatEcranSignetTous";
            optEtatEcranSignetTous.Size = new Size(53, 17);
            optEtatEcranSignetTous.TabIndex = 0;
            optEtatEcranSignetTous.TabStop = true;
            optEtatEcranSignetTous.Text = "Ecran";
            optEtatEcranSignetTous.UseVisualStyleBackColor = true;
            // 
            // cmdEditerSignetsTous
            // 
            cmdEditerSignetsTous.Location = new Point(309, 121);
            cmdEditerSignetsTous.Name = "cmdEditerSignetsTous";
            cmdEditerSignetsTous.Size = new Size(103, 29);
            cmdEditerSignetsTous.TabIndex = 3;
            cmdEditerSignetsTous.Text = "Editer";
            cmdEditerSignetsTous.UseVisualStyleBackColor = true;
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.BorderStyle = BorderStyle.FixedSingle;
            Label10.Location = new Point(15, 22);
            Label10.Name = "Label10";
            Label10.Size = new Size(477, 54);
            Label10.TabIndex = 0;
            Label10.Text = resources.GetString("Label10.Text");
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(Label11);
            GroupBox1.Controls.Add(grpEditerSignetsDocWord);
            GroupBox1.Controls.Add(cmdEditerSignetsDocWord);
            GroupBox1.Controls.Add(Label8);
            GroupBox1.Controls.Add(txtPathFileNameDocWordForSignets);
            GroupBox1.Controls.Add(cmdEmplPathFileNameDocWordForSignets);
            GroupBox1.Location = new Point(21, 21);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(696, 162);
            GroupBox1.TabIndex = 2;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Lister les signets d'un document Word";
            // 
            // Label11
            // 
            Label11.AutoSize = true;
            Label11.BorderStyle = BorderStyle.FixedSingle;
            Label11.Location = new Point(18, 134);
            Label11.Name = "Label11";
            Label11.Size = new Size(503, 15);
            Label11.TabIndex = 5;
            Label11.Text = "Editer les signets d'un document Word permet de rechercher ceux qui ne sont pas gérés par l'application.";
            // 
            // grpEditerSignetsDocWord
            // 
            grpEditerSignetsDocWord.Controls.Add(optFileExcelSignetDocWord);
            grpEditerSignetsDocWord.Controls.Add(optEtatEcranSignetDocWord);
            grpEditerSignetsDocWord.Location = new Point(106, 55);
            grpEditerSignetsDocWord.Name = "grpEditerSignetsDocWord";
            grpEditerSignetsDocWord.Size = new Size(166, 70);
            grpEditerSignetsDocWord.TabIndex = 4;
            grpEditerSignetsDocWord.TabStop = false;
            grpEditerSignetsDocWord.Text = "Edition...";
            // 
            // optFileExcelSignetDocWord
            // 
            optFileExcelSignetDocWord.AutoSize = true;
            optFileExcelSignetDocWord.Location = new Point(11, 42);
            optFileExcelSignetDocWord.Name = "optFileExcelSignetDocWord";
            optFileExcelSignetDocWord.Size = new Size(85, 17);
            optFileExcelSignetDocWord.TabIndex = 1;
            optFileExcelSignetDocWord.Text = "Fichier Excel";
            optFileExcelSignetDocWord.UseVisualStyleBackColor = true;
            // 
            // optEtatEcranSignetDocWord
            // 
            optEtatEcranSignetDocWord.AutoSize = true;
            optEtatEcranSignetDocWord.Checked = true;
            optEtatEcranSignetDocWord.Location = new Point(11, 19);
            optEtatEcranSignetDocWord.Name = "optEtatEcranSignetDocWord";
            optEtatEcranSignetDocWord.Size = new Size(53, 17);
            optEtatEcranSignetDocWord.TabIndex = 0;
            optEtatEcranSignetDocWord.TabStop = true;
            optEtatEcranSignetDocWord.Text = "Ecran";
            optEtatEcranSignetDocWord.UseVisualStyleBackColor = true;
            // 
            // cmdEditerSignetsDocWord
            // 
            cmdEditerSignetsDocWord.Location = new Point(309, 74);
            cmdEditerSignetsDocWord.Name = "cmdEditerSignetsDocWord";
            cmdEditerSignetsDocWord.Size = new Size(103, 29);
            cmdEditerSignetsDocWord.TabIndex = 3;
            cmdEditerSignetsDocWord.Text = "Editer";
            cmdEditerSignetsDocWord.UseVisualStyleBackColor = true;
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.Location = new Point(15, 22);
            Label8.Name = "Label8";
            Label8.Size = new Size(85, 13);
            Label8.TabIndex = 0;
            Label8.Text = "Document Word";
            // 
            // txtPathFileNameDocWordForSignets
            // 
            txtPathFileNameDocWordForSignets.AcceptsReturn = true;
            txtPathFileNameDocWordForSignets.BackColor = SystemColors.Window;
            txtPathFileNameDocWordForSignets.Cursor = Cursors.IBeam;
            txtPathFileNameDocWordForSignets.ForeColor = SystemColors.WindowText;
            txtPathFileNameDocWordForSignets.Location = new Point(106, 19);
            txtPathFileNameDocWordForSignets.MaxLength = 0;
            txtPathFileNameDocWordForSignets.Name = "txtPathFileNameDocWordForSignets";
            txtPathFileNameDocWordForSignets.ReadOnly = true;
            txtPathFileNameDocWordForSignets.RightToLeft = RightToLeft.No;
            txtPathFileNameDocWordForSignets.Size = new Size(528, 20);
            txtPathFileNameDocWordForSignets.TabIndex = 1;
            // 
            // cmdEmplPathFileNameDocWordForSignets
            // 
            cmdEmplPathFileNameDocWordForSignets.BackColor = SystemColors.Control;
            cmdEmplPathFileNameDocWordForSignets.Cursor = Cursors.Default;
            cmdEmplPathFileNameDocWordForSignets.ForeColor = SystemColors.ControlText;
            cmdEmplPathFileNameDocWordForSignets.Location = new Point(640, 20);
            cmdEmplPathFileNameDocWordForSignets.Name = "cmdEmplPathFileNameDocWordForSignets";
            cmdEmplPathFileNameDocWordForSignets.RightToLeft = RightToLeft.No;
            cmdEmplPathFileNameDocWordForSignets.Size = new Size(24, 19);
            cmdEmplPathFileNameDocWordForSignets.TabIndex = 2;
            cmdEmplPathFileNameDocWordForSignets.Text = "...";
            cmdEmplPathFileNameDocWordForSignets.UseVisualStyleBackColor = false;
            // 
            // TabConversionPDF
            // 
            TabConversionPDF.Controls.Add(cmdEnregConversionPDF);
            TabConversionPDF.Controls.Add(grpParamConversionWordToPdf);
            TabConversionPDF.Location = new Point(4, 22);
            TabConversionPDF.Name = "TabConversionPDF";
            TabConversionPDF.Padding = new Padding(3);
            TabConversionPDF.Size = new Size(974, 573);
            TabConversionPDF.TabIndex = 3;
            TabConversionPDF.Text = "Conversion PDF";
            TabConversionPDF.UseVisualStyleBackColor = true;
            // 
            // cmdEnregConversionPDF
            // 
            cmdEnregConversionPDF.Location = new Point(777, 110);
            cmdEnregConversionPDF.Name = "cmdEnregConversionPDF";
            cmdEnregConversionPDF.Size = new Size(103, 29);
            cmdEnregConversionPDF.TabIndex = 7;
            cmdEnregConversionPDF.Text = "Enregistrer";
            cmdEnregConversionPDF.UseVisualStyleBackColor = true;
            // 
            // grpParamConversionWordToPdf
            // 
            grpParamConversionWordToPdf.Controls.Add(grpChoixModeConversion);
            grpParamConversionWordToPdf.Controls.Add(Label5);
            grpParamConversionWordToPdf.Controls.Add(txtPrinterNamePDFCreator);
            grpParamConversionWordToPdf.Location = new Point(24, 15);
            grpParamConversionWordToPdf.Name = "grpParamConversionWordToPdf";
            grpParamConversionWordToPdf.Size = new Size(705, 164);
            grpParamConversionWordToPdf.TabIndex = 4;
            grpParamConversionWordToPdf.TabStop = false;
            grpParamConversionWordToPdf.Text = "Conversion des fichiers Word en Pdf";
            // 
            // grpChoixModeConversion
            // 
            grpChoixModeConversion.Controls.Add(optConversionDocToPdfMicrosoftWord);
            grpChoixModeConversion.Controls.Add(optConversionDocToPdfPDFCreator);
            grpChoixModeConversion.Controls.Add(optConversionDocToPdfABCPdf);
            grpChoixModeConversion.Location = new Point(18, 19);
            grpChoixModeConversion.Name = "grpChoixModeConversion";
            grpChoixModeConversion.Size = new Size(340, 89);
            grpChoixModeConversion.TabIndex = 0;
            grpChoixModeConversion.TabStop = false;
            grpChoixModeConversion.Text = "Mode de conversion des fichiers Word en Pdf";
            // 
            // optConversionDocToPdfMicrosoftWord
            // 
            optConversionDocToPdfMicrosoftWord.AutoSize = true;
            optConversionDocToPdfMicrosoftWord.Location = new Point(11, 65);
            optConversionDocToPdfMicrosoftWord.Name = "optConversionDocToPdfMicrosoftWord";
            optConversionDocToPdfMicrosoftWord.Size = new Size(124, 17);
            optConversionDocToPdfMicrosoftWord.TabIndex = 2;
            optConversionDocToPdfMicrosoftWord.TabStop = true;
            optConversionDocToPdfMicrosoftWord.Text = "Microsoft Word 2010";
            optConversionDocToPdfMicrosoftWord.UseVisualStyleBackColor = true;
            // 
            // optConversionDocToPdfPDFCreator
            // 
            optConversionDocToPdfPDFCreator.AutoSize = true;
            optConversionDocToPdfPDFCreator.Location = new Point(11, 42);
            optConversionDocToPdfPDFCreator.Name = "optConversionDocToPdfPDFCreator";
            optConversionDocToPdfPDFCreator.Size = new Size(80, 17);
            optConversionDocToPdfPDFCreator.TabIndex = 1;
            optConversionDocToPdfPDFCreator.Text = "PDFCreator";
            optConversionDocToPdfPDFCreator.UseVisualStyleBackColor = true;
            // 
            // optConversionDocToPdfABCPdf
            // 
            optConversionDocToPdfABCPdf.AutoSize = true;
            optConversionDocToPdfABCPdf.Checked = true;
            optConversionDocToPdfABCPdf.Location = new Point(11, 19);
            optConversionDocToPdfABCPdf.Name = "optConversionDocToPdfABCPdf";
            optConversionDocToPdfABCPdf.Size = new Size(268, 17);
            optConversionDocToPdfABCPdf.TabIndex = 0;
            optConversionDocToPdfABCPdf.TabStop = true;
            optConversionDocToPdfABCPdf.Text = "Outil interne de \"Lettre de mission - devis\" : ABCPdf";
            optConversionDocToPdfABCPdf.UseVisualStyleBackColor = true;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new Point(15, 132);
            Label5.Name = "Label5";
            Label5.Size = new Size(169, 13);
            Label5.TabIndex = 1;
            Label5.Text = "Nom de l'imprimante \"PDFCreator\"";
            // 
            // txtPrinterNamePDFCreator
            // 
            txtPrinterNamePDFCreator.AcceptsReturn = true;
            txtPrinterNamePDFCreator.BackColor = SystemColors.Window;
            txtPrinterNamePDFCreator.Cursor = Cursors.IBeam;
            txtPrinterNamePDFCreator.ForeColor = SystemColors.WindowText;
            txtPrinterNamePDFCreator.Location = new Point(240, 129);
            txtPrinterNamePDFCreator.MaxLength = 0;
            txtPrinterNamePDFCreator.Name = "txtPrinterNamePDFCreator";
            txtPrinterNamePDFCreator.RightToLeft = RightToLeft.No;
            txtPrinterNamePDFCreator.Size = new Size(328, 20);
            txtPrinterNamePDFCreator.TabIndex = 2;
            // 
            // splitContainerModeles
            // 
            splitContainerModeles.Dock = DockStyle.Fill;
            splitContainerModeles.Location = new Point(3, 3);
            splitContainerModeles.Name = "splitContainerModeles";
            splitContainerModeles.Panel2.Controls.Add(grpModeleGroupeChoixImage);
            splitContainerModeles.Panel2.Controls.Add(grpModeleGroupeChoixModeles);
            splitContainerModeles.Size = new Size(886, 483);
            splitContainerModeles.SplitterDistance = 188;
            splitContainerModeles.TabIndex = 0;
            // 
            // grpModeleGroupeChoixImage
            // 
            grpModeleGroupeChoixImage.Controls.Add(cmdSupprFileFactureImageModGroupe);
            grpModeleGroupeChoixImage.Controls.Add(pictureBoxImageFactureModGroupe);
            grpModeleGroupeChoixImage.Controls.Add(lblFileImageModeleGroupe);
            grpModeleGroupeChoixImage.Controls.Add(txtFileNameFactureImageModGroupe);
            grpModeleGroupeChoixImage.Controls.Add(cmdEmplacementFileFactureImageModGroupe);
            grpModeleGroupeChoixImage.Location = new Point(16, 162);
            grpModeleGroupeChoixImage.Name = "grpModeleGroupeChoixImage";
            grpModeleGroupeChoixImage.Size = new Size(638, 248);
            grpModeleGroupeChoixImage.TabIndex = 90;
            grpModeleGroupeChoixImage.TabStop = false;
            grpModeleGroupeChoixImage.Text = "Fichier image pour le(s) modèle(s)";
            // 
            // cmdSupprFileFactureImageModGroupe
            // 
            cmdSupprFileFactureImageModGroupe.BackColor = SystemColors.Control;
            cmdSupprFileFactureImageModGroupe.Cursor = Cursors.Default;
            cmdSupprFileFactureImageModGroupe.ForeColor = SystemColors.ControlText;
            cmdSupprFileFactureImageModGroupe.Image = EnumResources.SupprCroixRouge;
            cmdSupprFileFactureImageModGroupe.Location = new Point(597, 19);
            cmdSupprFileFactureImageModGroupe.Name = "cmdSupprFileFactureImageModGroupe";
            cmdSupprFileFactureImageModGroupe.RightToLeft = RightToLeft.No;
            cmdSupprFileFactureImageModGroupe.Size = new Size(24, 19);
            cmdSupprFileFactureImageModGroupe.TabIndex = 89;
            cmdSupprFileFactureImageModGroupe.UseVisualStyleBackColor = false;
            // 
            // pictureBoxImageFactureModGroupe
            // 
            pictureBoxImageFactureModGroupe.Location = new Point(310, 45);
            pictureBoxImageFactureModGroupe.Name = "pictureBoxImageFactureModGroupe";
            pictureBoxImageFactureModGroupe.Size = new Size(307, 190);
            pictureBoxImageFactureModGroupe.TabIndex = 87;
            pictureBoxImageFactureModGroupe.TabStop = false;
            // 
            // lblFileImageModeleGroupe
            // 
            lblFileImageModeleGroupe.BackColor = SystemColors.Control;
            lblFileImageModeleGroupe.Cursor = Cursors.Default;
            lblFileImageModeleGroupe.ForeColor = SystemColors.ControlText;
            lblFileImageModeleGroupe.Location = new Point(6, 73);
            lblFileImageModeleGroupe.Name = "lblFileImageModeleGroupe";
            lblFileImageModeleGroupe.RightToLeft = RightToLeft.No;
            lblFileImageModeleGroupe.Size = new Size(298, 151);
            lblFileImageModeleGroupe.TabIndex = 86;
            lblFileImageModeleGroupe.Text = "Le fichier image est stocké dans la base de données SQL.";
            // 
            // txtFileNameFactureImageModGroupe
            // 
            txtFileNameFactureImageModGroupe.AcceptsReturn = true;
            txtFileNameFactureImageModGroupe.BackColor = SystemColors.Window;
            txtFileNameFactureImageModGroupe.Cursor = Cursors.IBeam;
            txtFileNameFactureImageModGroupe.ForeColor = SystemColors.WindowText;
            txtFileNameFactureImageModGroupe.Location = new Point(11, 19);
            txtFileNameFactureImageModGroupe.MaxLength = 0;
            txtFileNameFactureImageModGroupe.Name = "txtFileNameFactureImageModGroupe";
            txtFileNameFactureImageModGroupe.RightToLeft = RightToLeft.No;
            txtFileNameFactureImageModGroupe.Size = new Size(550, 20);
            txtFileNameFactureImageModGroupe.TabIndex = 84;
            // 
            // cmdEmplacementFileFactureImageModGroupe
            // 
            cmdEmplacementFileFactureImageModGroupe.BackColor = SystemColors.Control;
            cmdEmplacementFileFactureImageModGroupe.Cursor = Cursors.Default;
            cmdEmplacementFileFactureImageModGroupe.ForeColor = SystemColors.ControlText;
            cmdEmplacementFileFactureImageModGroupe.Location = new Point(567, 20);
            cmdEmplacementFileFactureImageModGroupe.Name = "cmdEmplacementFileFactureImageModGroupe";
            cmdEmplacementFileFactureImageModGroupe.RightToLeft = RightToLeft.No;
            cmdEmplacementFileFactureImageModGroupe.Size = new Size(24, 19);
            cmdEmplacementFileFactureImageModGroupe.TabIndex = 83;
            cmdEmplacementFileFactureImageModGroupe.Text = "...";
            cmdEmplacementFileFactureImageModGroupe.UseVisualStyleBackColor = false;
            // 
            // grpModeleGroupeChoixModeles
            // 
            grpModeleGroupeChoixModeles.Controls.Add(lblModeleFactureImpFactAnnexeGroupe);
            grpModeleGroupeChoixModeles.Controls.Add(dbcModeleFactureImpFactAnnexeGroupe);
            grpModeleGroupeChoixModeles.Controls.Add(lblModeleFactureImpFactEcheancierGroupe);
            grpModeleGroupeChoixModeles.Controls.Add(dbcModeleFactureImpFactEcheancierGroupe);
            grpModeleGroupeChoixModeles.Controls.Add(lblModeleFactureImpFactDocPrincipGroupe);
            grpModeleGroupeChoixModeles.Controls.Add(dbcModeleFactureImpFactDocPrincipGroupe);
            grpModeleGroupeChoixModeles.Location = new Point(16, 13);
            grpModeleGroupeChoixModeles.Name = "grpModeleGroupeChoixModeles";
            grpModeleGroupeChoixModeles.Size = new Size(638, 115);
            grpModeleGroupeChoixModeles.TabIndex = 89;
            grpModeleGroupeChoixModeles.TabStop = false;
            grpModeleGroupeChoixModeles.Text = "Modélisation de la facture : choix du modèle par défaut pour l'impression des factures de l'entité courante";
            // 
            // lblModeleFactureImpFactAnnexeGroupe
            // 
            lblModeleFactureImpFactAnnexeGroupe.AutoSize = true;
            lblModeleFactureImpFactAnnexeGroupe.Location = new Point(21, 76);
            lblModeleFactureImpFactAnnexeGroupe.Name = "lblModeleFactureImpFactAnnexeGroupe";
            lblModeleFactureImpFactAnnexeGroupe.Size = new Size(43, 13);
            lblModeleFactureImpFactAnnexeGroupe.TabIndex = 36;
            lblModeleFactureImpFactAnnexeGroupe.Text = "Annexe";
            // 
            // dbcModeleFactureImpFactAnnexeGroupe
            // 
            dbcModeleFactureImpFactAnnexeGroupe.DropDownStyle = ComboBoxStyle.DropDownList;
            dbcModeleFactureImpFactAnnexeGroupe.FormattingEnabled = true;
            dbcModeleFactureImpFactAnnexeGroupe.Location = new Point(184, 73);
            dbcModeleFactureImpFactAnnexeGroupe.Name = "dbcModeleFactureImpFactAnnexeGroupe";
            dbcModeleFactureImpFactAnnexeGroupe.Size = new Size(413, 21);
            dbcModeleFactureImpFactAnnexeGroupe.TabIndex = 35;
            // 
            // lblModeleFactureImpFactEcheancierGroupe
            // 
            lblModeleFactureImpFactEcheancierGroupe.AutoSize = true;
            lblModeleFactureImpFactEcheancierGroupe.Location = new Point(21, 49);
            lblModeleFactureImpFactEcheancierGroupe.Name = "lblModeleFactureImpFactEcheancierGroupe";
            lblModeleFactureImpFactEcheancierGroupe.Size = new Size(61, 13);
            lblModeleFactureImpFactEcheancierGroupe.TabIndex = 34;
            lblModeleFactureImpFactEcheancierGroupe.Text = "Echeancier";
            // 
            // dbcModeleFactureImpFactEcheancierGroupe
            // 
            dbcModeleFactureImpFactEcheancierGroupe.DropDownStyle = ComboBoxStyle.DropDownList;
            dbcModeleFactureImpFactEcheancierGroupe.FormattingEnabled = true;
            dbcModeleFactureImpFactEcheancierGroupe.Location = new Point(184, 46);
            dbcModeleFactureImpFactEcheancierGroupe.Name = "dbcModeleFactureImpFactEcheancierGroupe";
            dbcModeleFactureImpFactEcheancierGroupe.Size = new Size(413, 21);
            dbcModeleFactureImpFactEcheancierGroupe.TabIndex = 33;
            // 
            // lblModeleFactureImpFactDocPrincipGroupe
            // 
            lblModeleFactureImpFactDocPrincipGroupe.AutoSize = true;
            lblModeleFactureImpFactDocPrincipGroupe.Location = new Point(21, 22);
            lblModeleFactureImpFactDocPrincipGroupe.Name = "lblModeleFactureImpFactDocPrincipGroupe";
            lblModeleFactureImpFactDocPrincipGroupe.Size = new Size(98, 13);
            lblModeleFactureImpFactDocPrincipGroupe.TabIndex = 32;
            lblModeleFactureImpFactDocPrincipGroupe.Text = "Document principal";
            // 
            // dbcModeleFactureImpFactDocPrincipGroupe
            // 
            dbcModeleFactureImpFactDocPrincipGroupe.DropDownStyle = ComboBoxStyle.DropDownList;
            dbcModeleFactureImpFactDocPrincipGroupe.FormattingEnabled = true;
            dbcModeleFactureImpFactDocPrincipGroupe.Location = new Point(184, 19);
            dbcModeleFactureImpFactDocPrincipGroupe.Name = "dbcModeleFactureImpFactDocPrincipGroupe";
            dbcModeleFactureImpFactDocPrincipGroupe.Size = new Size(413, 21);
            dbcModeleFactureImpFactDocPrincipGroupe.TabIndex = 14;
            // 
            // MenuStrip1
            // 
            MenuStrip1.Items.AddRange(new ToolStripItem[] { FichierToolStripMenuItem, TraitementsToolStripMenuItem });
            MenuStrip1.Location = new Point(0, 0);
            MenuStrip1.Name = "MenuStrip1";
            MenuStrip1.Size = new Size(982, 24);
            MenuStrip1.TabIndex = 0;
            MenuStrip1.Text = "MenuStrip1";
            // 
            // FichierToolStripMenuItem
            // 
            FichierToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuFermerToolStripMenuItem });
            FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            FichierToolStripMenuItem.Size = new Size(50, 20);
            FichierToolStripMenuItem.Text = "Fichier";
            // 
            // mnuFermerToolStripMenuItem
            // 
            mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            mnuFermerToolStripMenuItem.Size = new Size(119, 22);
            mnuFermerToolStripMenuItem.Text = "Fermer";
            // 
            // TraitementsToolStripMenuItem
            // 
            TraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuAddModeRgltToolStripMenuItem });
            TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            TraitementsToolStripMenuItem.Size = new Size(76, 20);
            TraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuAddModeRgltToolStripMenuItem
            // 
            mnuAddModeRgltToolStripMenuItem.Name = "mnuAddModeRgltToolStripMenuItem";
            mnuAddModeRgltToolStripMenuItem.Size = new Size(232, 22);
            mnuAddModeRgltToolStripMenuItem.Text = "Ajouter une filière d'impression";
            // 
            // FrmParamEditionDevis01
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(982, 623);
            Controls.Add(tabControl);
            Controls.Add(MenuStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmParamEditionDevis01";
            Text = "Paramètres : devis - lettre de mission";
            grpPathModeleWordDevis.ResumeLayout(false);
            grpPathModeleWordDevis.PerformLayout();
            grpEmplacementDevisEdites.ResumeLayout(false);
            grpEmplacementDevisEdites.PerformLayout();
            grpTestConversionWordToPdf.ResumeLayout(false);
            grpTestConversionWordToPdf.PerformLayout();
            tabControl.ResumeLayout(false);
            tabPageDatasGeneriques.ResumeLayout(false);
            grpCreerPriberelOnTransfertFacturation.ResumeLayout(false);
            grpCreerPriberelOnTransfertFacturation.PerformLayout();
            grpDelaiForDateExpiration.ResumeLayout(false);
            grpDelaiForDateExpiration.PerformLayout();
            GroupBox4.ResumeLayout(false);
            GroupBox4.PerformLayout();
            GroupBox3.ResumeLayout(false);
            GroupBox3.PerformLayout();
            tabPageFilieres01.ResumeLayout(false);
            SplitContainer1.Panel1.ResumeLayout(false);
            SplitContainer1.Panel2.ResumeLayout(false);
            SplitContainer1.ResumeLayout(false);
            tabControlOneFiliere.ResumeLayout(false);
            TabPageDescrOneFiliere.ResumeLayout(false);
            TabPageDescrOneFiliere.PerformLayout();
            tabPageDescrEtatDevis.ResumeLayout(false);
            tabPageDescrEtatDevis.PerformLayout();
            grpDocumentsFiliere.ResumeLayout(false);
            grpDatasForDefEtatDevisFiliere.ResumeLayout(false);
            grpDatasForDefEtatDevisFiliere.PerformLayout();
            tabPageSignets.ResumeLayout(false);
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            grpEditerSignetsTous.ResumeLayout(false);
            grpEditerSignetsTous.PerformLayout();
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            grpEditerSignetsDocWord.ResumeLayout(false);
            grpEditerSignetsDocWord.PerformLayout();
            TabConversionPDF.ResumeLayout(false);
            grpParamConversionWordToPdf.ResumeLayout(false);
            grpParamConversionWordToPdf.PerformLayout();
            grpChoixModeConversion.ResumeLayout(false);
            grpChoixModeConversion.PerformLayout();
            splitContainerModeles.Panel1.ResumeLayout(false);
            splitContainerModeles.Panel2.ResumeLayout(false);
            splitContainerModeles.ResumeLayout(false);
            grpModeleGroupeChoixImage.ResumeLayout(false);
            grpModeleGroupeChoixImage.PerformLayout();
            ((ISupportInitialize)pictureBoxImageFactureModGroupe).EndInit();
            grpModeleGroupeChoixModeles.ResumeLayout(false);
            grpModeleGroupeChoixModeles.PerformLayout();
            MenuStrip1.ResumeLayout(false);
            MenuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
