using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    public partial class FrmRecondBudget03 : Form
    {
        // ATTRIBUTES
        private CustomDataGridView dtgGrid;

        // gStrFiltrePrcp01 : appel de la base de données + certains attributs sont utilisés au sein de la CBAO + d'autres dans la CBDD.
        private StruFiltrePrcp01 gStrFiltrePrcp01;
        // Quitter le contrôle dtgGrid. gbLeaveDtgGridFrm  Permet de savoir si la grille n'était plus active, dans le but d'éviter des erreurs
        // comme celle-ci : "Une erreur système s'est produite. Elle est probablement due à une action que vous venez d'exécuter. Essayez d'exécuter à
        // nouveau l'opération."  Ainsi, dans le cadre d'un enregitrement ou d'une reconduction de budget via un clic du bouton droit, l'évènement est
        // déclanché et vient problème sur "txt.Text" à propos de l'objet qui vient d'être désactivé, car fermeture du formulaire. Et comme la grille
        // est un objet dispatché, cela pose problème.
        private bool gbLeaveDtgGridFrm;
        /// <summary>
        /// The caller sets these public fields before the form is shown. They are copied into
        /// StruRecondPriberel on every event, never cached.
        /// </summary>
        public string gszOrigDataRecondBudgetBudget;
        public int? gvlNoEnregMisOld;
        public int? gvlNoEnregMisNew;
        public string gszCodeDossierOrModele;
        public string gszTypeGestionBudgetMissionReconduit;
        public string gszTypeTraitement;

        // Pour la gestion des créations des budgets depuis les modèles. Dimension utile pour RECOND_PRIBEREL_ONE_PRIBEREL_TEMP
        public string gszCodeModele;
        public string gszTypeGestionBudgetMissionCree;
        public int? gvlYearForCreerPriberel;
        public string gszCodeApplicationTmiForCreePriberel;

        /// <summary>
        /// One menu instance lives for the whole form. Its items are rebuilt in Load and it is
        /// handed to the grid structure on each event.
        /// </summary>
        private ContextMenuStrip contextMenuChkBoxGridDeverrouillerFrm = new ContextMenuStrip();

        // INITIALISATION DONNEES
        public FrmRecondBudget03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {

            // Objets permettant de récupérer les attributs
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Objets locaux permettant d'accéder aux méthodes
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);

            // GESTIONS DE BASE DE DONNEES
            AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            // ArgumentsDAO and ClassesDAO are assigned before this, since the helpers built above
            // use them.
            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            // Subscribed after InitializeComponent, because the menu items exist only from that
            // point.
            Load += FrmRecondBudget03_Load;
            mnuReconduireBudgets.Click += mnuReconduireBudgets_Click;
            mnuCocherToutesLesLignesToolStripMenuItem.Click += mnuCocherToutesLesLignesToolStripMenuItem_Click;
            mnuDecocherToutesLesLignesToolStripMenuItem.Click += mnuDecocherToutesLesLignesToolStripMenuItem_Click;
            mnuExporterVersExcelToolStripMenuItem.Click += mnuExporterVersExcelToolStripMenuItem_Click;
            mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
        }

        // TRANSFORMER DES DONNEES EN STRUCTURE
        private void TransfDatasToStruRecondPriberel(ref StruRecondPriberel strRecondPriberelArg)
        {

            // Initialiser la structure
            strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            // Remplir la structure avec les attributs
            strRecondPriberelArg.Initialize();
            strRecondPriberelArg.strArg = ArgumentsDAO.strArg;
            strRecondPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();
            strRecondPriberelArg.szOrigDataRecondBudgetBudget = gszOrigDataRecondBudgetBudget;
            strRecondPriberelArg.vlNoEnregMisOld = gvlNoEnregMisOld;
            strRecondPriberelArg.vlNoEnregMisNew = gvlNoEnregMisNew;
            strRecondPriberelArg.szCodeDossierOrModele = gszCodeDossierOrModele;
            strRecondPriberelArg.szTypeGestionBudgetMissionReconduit = gszTypeGestionBudgetMissionReconduit;
            strRecondPriberelArg.szTypeGestionBudgetMissionCree = gszTypeGestionBudgetMissionCree;
            strRecondPriberelArg.szCodeModeleForCreePriberel = gszCodeModele;
            strRecondPriberelArg.vlYearForCreePriberel = gvlYearForCreerPriberel;
            strRecondPriberelArg.szCodeApplicationTmiForCreePriberel = gszCodeApplicationTmiForCreePriberel;

        }

        /// <summary>
        /// Rebuilt on every event from the current form fields, so a later change to a public g*
        /// field or to dtgGrid is seen by the next handler. Like TransfDatasToStruRecondPriberel, it
        /// discards whatever the caller had set before.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {

            // Initialiser la structure
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            // Remplir la structure avec les attributs
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            // Called after strFiltrePrcp01 is assigned, since the currency and decimals are looked
            // up for the dossier or model.
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();

            // Gestion de l'affichage du tableau.
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.lblCompteur = lblCompteur01; // 'Clics droits pour obtenir les choix disponibles
            // Column holding the tick box, read by the check and uncheck routines.
            strGridGenerFormArg.lNoColCocherDecocher = 1;
            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = contextMenuChkBoxGridDeverrouillerFrm;
            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;
        }

        private void contextMenuGridDeverrouillerFrm_Click(object sender, EventArgs e)
        {

            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);

            strGridGenerFormLoc.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);

            // Set after TransfDatasToStruGridGenerFrm, because that call rebuilds the structure.
            // The item Name is the action key.
            strGridGenerFormLoc.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

            // Keys must match the Names given in InitialiseContextMenuStripGridDeverrouillerFrm. A
            // renamed item falls through the switch and the click does nothing. Both single-line
            // cases share one routine and are told apart only by szActionCocherDecocher, as are
            // the two all-lines cases.
            switch (strGridGenerFormLoc.szActionCocherDecocher)
            {
                case "cocher":
                    ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref strGridGenerFormLoc);
                    break;
                case "decocher":
                    ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref strGridGenerFormLoc);
                    break;
                case "toutCocher":
                    ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormLoc);
                    break;
                case "toutDecocher":
                    ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormLoc);
                    break;
            }

        }

        /// <summary>
        /// Cleared first so that reloading the menu does not append a second set of the four items.
        /// </summary>
        private void InitialiseContextMenuStripGridDeverrouillerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {

            // Vider de tous les items le contextmenustrip avant de le recharger.
            contextMenuChkBoxGridDeverrouillerFrm.Items.Clear();

            ToolStripMenuItem contextMenuSubMenuItem = new ToolStripMenuItem();
            contextMenuSubMenuItem.Name = "cocher";
            contextMenuSubMenuItem.Text = "Cocher les lignes sélectionnées";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(contextMenuSubMenuItem);
            contextMenuSubMenuItem.Click += contextMenuGridDeverrouillerFrm_Click;

            contextMenuSubMenuItem = new ToolStripMenuItem();
            contextMenuSubMenuItem.Name = "decocher";
            contextMenuSubMenuItem.Text = "Décocher les lignes sélectionnées";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(contextMenuSubMenuItem);
            contextMenuSubMenuItem.Click += contextMenuGridDeverrouillerFrm_Click;

            contextMenuSubMenuItem = new ToolStripMenuItem();
            contextMenuSubMenuItem.Name = "toutCocher";
            contextMenuSubMenuItem.Text = "Cocher toutes les lignes";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(contextMenuSubMenuItem);
            contextMenuSubMenuItem.Click += contextMenuGridDeverrouillerFrm_Click;

            contextMenuSubMenuItem = new ToolStripMenuItem();
            contextMenuSubMenuItem.Name = "toutDecocher";
            contextMenuSubMenuItem.Text = "Décocher toutes les lignes";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(contextMenuSubMenuItem);
            contextMenuSubMenuItem.Click += contextMenuGridDeverrouillerFrm_Click;
        }
        // INITIALISATION DONNEES

        #region UTILISATION DES DATAGRIDVIEW PURS
        private void AddDataGridFrm()
        {

            // AddDataGridFrm creates a new grid on each call and is called only from Load. A
            // second call would leave two grids wired to the same handlers.
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            Controls.Add(dtgGrid);

            // A control has a single parent. Adding the grid to the panel takes it out of the
            // form's Controls, so it ends up inside the panel only.
            panelForGrid222.Controls.Add(dtgGrid);
            // With DockStyle.Fill the panel sizes the grid, and the Location and Size below are
            // overridden by layout.
            dtgGrid.Dock = DockStyle.Fill;
            dtgGrid.Location = new Point(2, 2);
            dtgGrid.Margin = new Padding(left: 3, top: 3, right: 3, bottom: 3);
            dtgGrid.Size = new Size(700, 550);
            dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGrid.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGrid.CellLeave += dtgDataGridView_CellLeave;
            dtgGrid.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGrid.CellParsing += dtgDataGridView_CellParsing;
            dtgGrid.CellValidated += dtgViewForRecondPriberelGlob01_CellValidated;
            dtgGrid.CellMouseClick += dtgViewForRecondPriberelGlob01_CellMouseClick;
            dtgGrid.CellMouseDoubleClick += dtgViewForRecondPriberelGlob01_CellMouseDoubleClick;
            dtgGrid.RowValidating += dtgViewForRecondPriberelGlob01_RowValidating;
            dtgGrid.Leave += dtgViewForRecondPriberelGlob01_Leave;
            dtgGrid.GotFocus += dtgViewForRecondPriberelGlob01_GotFocus;
        }
        #endregion

        #region EVENEMENTS DATAGRIDVIEW

        // Quitter le contrôle dtgGrid.
        private void dtgViewForRecondPriberelGlob01_GotFocus(object sender, EventArgs e)
        {
            gbLeaveDtgGridFrm = false;
        }

        private void dtgViewForRecondPriberelGlob01_Leave(object sender, EventArgs e)
        {
            gbLeaveDtgGridFrm = true;
        }
        private void dtgViewForRecondPriberelGlob01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {

            // DECLARE
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();

            // Row checks run only while the grid holds focus. Leave sets the flag and GotFocus
            // clears it, so a row is not tested or cancelled once focus has gone to a menu or the
            // form is closing, which is the case the field's comment describes.
            if (gbLeaveDtgGridFrm == false)
            {
                // Alimenter les datas dans la structure
                TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
                TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);

                #region VALIDATION D'UNE LIGNE DIRECTEMENT APRES LE CHARGMENT DE LA GRILLE
                // Faire la validation de la ligne
                if (ClassesDAO.RecondBudgets03.bTesterOneLineForForRecondPriberelGlob(ref strGridGenerFormLoc, ref strRecondPriberelLoc, args.RowIndex) == false)
                {

                    // Annuler l'action
                    args.Cancel = true;
                    // Cancelling keeps the user on the row. The cursor then moves to the zone that
                    // bTesterOneLineForForRecondPriberelGlob reported in lNoZoneInError.
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGrid, args.RowIndex, strRecondPriberelLoc.lNoZoneInError, true);
                }
                #endregion
            }
        }
        private void dtgViewForRecondPriberelGlob01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {

            // DECLARE
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();
            // Lors d'un ajout de ligne, l'évènement est déclenché lorsque le curseur change de ligne. Donc à chaque activation de l'évènement,
            // Je teste si c'est bien une nouvelle ligne pour ne pas déclencher inutilement du code, même s'il est déjà testé avant dans les
            // méthodes ultérieures.
            if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow == true) return;

            // Alimenter les datas dans la structure
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);


            ClassesDAO.RecondBudgets03.dtgViewForRecondPriberelGlobCellValidated(ref strGridGenerFormLoc, ref strRecondPriberelLoc, e.RowIndex, e.ColumnIndex);

        }

        private void appelFenetresChoixForRecondPriberelGlob01Frm(int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {

            // DECLARE
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();

            // Alimenter les datas dans la structure
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);

            ClassesDAO.RecondBudgets03.AppelFenetresChoixForRecondPriberelGlob(ref strGridGenerFormLoc, ref strRecondPriberelLoc, lRowIndexArg, iColumnIndexArg, e);
        }
        private void dtgViewForRecondPriberelGlob01_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 on the column header. Header double-clicks are ignored, and any mouse
            // button on a data row opens the choice windows.
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForRecondPriberelGlob01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }
        private void dtgViewForRecondPriberelGlob01_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (e.RowIndex >= 0)
            {
                // On a single click only the right button opens the choice windows. Left clicks
                // keep the grid's normal selection and editing.
                if (e.Button == MouseButtons.Right)
                {
                    appelFenetresChoixForRecondPriberelGlob01Frm(e.RowIndex, e.ColumnIndex, e);
                }
            }
        }
        #endregion

        #region EVENEMENTS FORMULAIRE
        /// <summary>
        /// Order matters. The filter must be loaded before the Transf* calls copy it, and the grid
        /// must be created before TransfDatasToStruGridGenerFrm copies dtgGrid, or the structure
        /// would hold a null grid.
        /// </summary>
        private void FrmRecondBudget03_Load(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();

            // GESTIONS DE BASE DE DONNEES
            gStrFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            AddDataGridFrm();

            // Recherche de la monnaie liée au dossier code (ou modèle) + nombre de décimales appliquer pour les calculs de montants. Evite de les avoir en argument.
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);

            InitialiseContextMenuStripGridDeverrouillerFrm(ref strGridGenerFormLoc);

            // Modifier le message des actions à faire pour les traitements, selon le type traitement (ou action).
            string szMessageLoc = "Cliquer sur le menu 'Traitements' pour ";
            string szExplicationActionLoc = mnuReconduireBudgets.Text;
            string szVerbeActionLoc;
            // Any other type leaves the verb empty, so the label reads "Cliquer sur le menu
            // 'Traitements' pour  les budgets". Only the creation type renames the menu item.
            switch (strGridGenerFormLoc.szTypeTraitement)
            {
                case "RECOND_PRIBEREL_ONE_MISS":
                    szVerbeActionLoc = "reconduire";
                    break;
                case "RECOND_PRIBEREL_DOSSALLDOSS":
                    szVerbeActionLoc = "reconduire";
                    break;
                case "CREER_PRIBEREL_RAFALE_FROM_MODELE":
                    szVerbeActionLoc = "créer";
                    szExplicationActionLoc = "Créer les budgets";
                    break;
                default:
                    szVerbeActionLoc = "";
                    // J'inscrit un message à la fin de la méthode.
                    break;
            }

            szMessageLoc += szVerbeActionLoc + " les budgets";

            lblCompteur01.Text = szMessageLoc;

            mnuReconduireBudgets.Text = szExplicationActionLoc;

            // The title distinguishes carrying budgets over from creating them from a model. For
            // creation it includes gszCodeModele.
            if (ClassesDAO.RecondBudgets02.bTraitementEstRecondPriberelMissions(ref strGridGenerFormLoc, ref strRecondPriberelLoc) == true)
            {
                Text = "Reconduction des budgets globaux";
            }
            else
            {
                Text = "Création des budgets des temps - Affectation des heures - " + gszCodeModele;
            }

            // Charger la grille.
            ClassesDAO.RecondBudgets03.ChargerTableauGeneriqueForRecondPriberelGlobForForm(ref strGridGenerFormLoc, ref strRecondPriberelLoc);

            // Cleared after loading, so the first RowValidating after the grid is filled runs its
            // check whatever focus events the load raised.
            gbLeaveDtgGridFrm = false;


            // Cadrer le curseur sur la grille, car après les messages dû à ce qui a été recherché en base de données ou à l'aide des comptes
            // de secrétariat automatique, .... Besoin impératif de cadrer le bouton de commande, sinon si appui sur la touche Enter, le message suivant apparait :
            // Erreur d’exécution -2147221500 (80040204)
            // System.Runtime.InteropServices.COMException (0x80040204), in VBAccountingTools
            // DataGridView05.sbSetCurrentRowAndColumn(sender, e)
            // Devise en cours de test pour savoir d'où provient le problème.
            // Le cadrage est également au sein du formulaire FrmModeOper.
            if (dtgGrid.CanFocus == true) ActiveControl = dtgGrid;
        }
        #endregion

        #region EVENEMENTS MENUSTRIP
        /// <summary>
        /// Only the current row is tested before the carry-over or creation runs. Other rows are
        /// expected to have been tested by RowValidating as the user left them.
        /// </summary>
        private void mnuReconduireBudgets_Click(object sender, EventArgs e)
        {

            // DECLARE
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();

            // Alimenter les datas dans la structure
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);

            bool bTestOneLine;

            // With an empty grid the user gets a dialog and nothing is carried over or created.
            if(dtgGrid.Rows.Count > 0)
            {
                // Tester la bonne saisie de la ligne en cours de la grille
                bTestOneLine = ClassesDAO.RecondBudgets03.bTesterOneLineForForRecondPriberelGlob(ref strGridGenerFormLoc, ref strRecondPriberelLoc, lRowIndexArg: dtgGrid.CurrentRow.Index);
            }
            else
            {
                bTestOneLine = false;
                ClassesDAO.RecondBudgets01.DialogBoxEnregImpossibleInGridWithoutLine();
            }

            if (bTestOneLine == true)
            {
                ClassesDAO.RecondBudgets02.ReconduireBudgetMissionDetOrGlob(ref strGridGenerFormLoc, ref strRecondPriberelLoc);

                // The window closes only when the carry-over call sets bReconduire. Otherwise it
                // stays open so the user can correct lines.
                if (strRecondPriberelLoc.bReconduire == true) Close();
            }

            // Cadrer le curseur sur la grille, car après les messages dû à ce qui a été recherché en base de données ou à l'aide des comptes
            // de secrétariat automatique, .... Besoin impératif de cadrer le bouton de commande, sinon si appui sur la touche Enter, le message suivant apparait :
            // Erreur d’exécution -2147221500 (80040204)
            // System.Runtime.InteropServices.COMException (0x80040204), in VBAccountingTools
            // DataGridView05.sbSetCurrentRowAndColumn(sender, e)
            // Devise en cours de test pour savoir d'où provient le problème.
            // Le cadrage est également au sein du formulaire FrmModeOper.
            if (dtgGrid.CanFocus == true) ActiveControl = dtgGrid;
        }

        private void mnuCocherToutesLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // DECLARE
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();

            // Alimenter les datas dans la structure
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            // Must follow TransfDatasToStruGridGenerFrm, which rebuilds the structure.
            strGridGenerFormLoc.szActionCocherDecocher = "toutCocher";
            ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormLoc);
        }

        private void mnuDecocherToutesLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // DECLARE
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();

            // Alimenter les datas dans la structure
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            strGridGenerFormLoc.szActionCocherDecocher = "toutDecocher";
            ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormLoc);
        }

        private void mnuExporterVersExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // DECLARE
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();

            // Alimenter les datas dans la structure
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);

            // Exports the grid as shown, with column colouring applied.
            ClassesDAO.RecondBudgets02.ExporterVersExcelRecondPriberelDetaille(ref strGridGenerFormLoc, ref strRecondPriberelLoc, bApplyColorToCol: true);

            // Cadrer le curseur sur la grille, car après les messages dû à ce qui a été recherché en base de données ou à l'aide des comptes
            // de secrétariat automatique, .... Besoin impératif de cadrer le bouton de commande, sinon si appui sur la touche Enter, le message suivant apparait :
            // Erreur d’exécution -2147221500 (80040204)
            // System.Runtime.InteropServices.COMException (0x80040204), in VBAccountingTools
            // DataGridView05.sbSetCurrentRowAndColumn(sender, e)
            // Devise en cours de test pour savoir d'où provient le problème.
            // Le cadrage est également au sein du formulaire FrmModeOper.
            if (dtgGrid.CanFocus == true) ActiveControl = dtgGrid;
        }

        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region EVENEMENTS DATAGRIDVIEW
        /// <summary>
        /// Grid keyboard, formatting and parsing behaviour is delegated to the shared
        /// DataGridView01 handlers.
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


        // PROPERTIES
        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        // Les autres
        // *****************************************
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        #region GESTIONS BASE DE DONNEES
        private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }

        #endregion
    }
}
