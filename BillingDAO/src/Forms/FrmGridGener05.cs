using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Missions;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    public partial class FrmGridGener05
    {
        public string gszTypeTraitement;
        public bool gbDroitsLectureSeuleFrm;
        /// <summary>
        /// Stays true for the whole of Load. While it is true, a change of chkMasquerNoLettMiss
        /// neither saves the preference nor reloads the grid, so restoring the stored state does
        /// not write it straight back.
        /// </summary>
        private bool gLoadUnLoadFrm = false;
        private CustomDataGridView dtgGrid;

        /// <summary>
        /// Object contenant les arguments des DAO
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Object contenant la référence aux classes 
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Classe pour renvoyer le requête Sql de structure QRY_SELECT_CTRL de la table TABLE_REF_GENERIQUE
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Fonctions pour les grilles
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Classe pour ré-écrire ou ajouter un enregistrement
        /// </summary>
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Classe pour gérer la grilla croisée code mission et toutes les autres fonctions
        /// </summary>
        private GestionMissionCode01 GestionMissionCode01 { get; set; }

        private ContextMenuStrip ContextMenuChkBoxGridDeverrouillerFrm = new ContextMenuStrip();

        /// <summary>
        /// All helper objects share the same arguments and class references. They are created
        /// before InitializeComponent, and the event handlers are attached here rather than in the
        /// designer.
        /// </summary>
        public FrmGridGener05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            GestionMissionCode01 = new GestionMissionCode01(myArgumentsDAO, myClassesDAO);

            InitializeComponent();
            // Replaces the icon loaded from the designer resources.
            Icon = EnumResources.copieTableSqlSvr;

            this.Load += FrmGridGener05_Load;
            chkMasquerNoLettMiss.CheckStateChanged += chkMasquerNoLettMiss_CheckStateChanged;
            cmdEnregDataGridView.MouseHover += cmdEnregDataGridView_MouseHover;
            cmdEnregDataGridView.Click += cmdEnregDataGridView_Click;
            cmdAddOneLineInDataGrid.MouseHover += cmdAddOneLineInDataGrid_MouseHover;
            cmdAddOneLineInDataGrid.Click += cmdAddOneLineInDataGrid_Click;
            cmdDelOneLineInDataGrid04.MouseHover += cmdDelOneLineInDataGrid_MouseHover;
            cmdDelOneLineInDataGrid04.Click += cmdDelOneLineInDataGrid_Click;
        }

        /// <summary>
        /// Procedure pour renseigner les controls présents sur la fenêtre si la variable utilisateur existe déjà
        /// </summary>
        /// <param name="strGridGenerFormArg">Structure de type struGridGenerForm pour l'utilisation des fonctions</param>
        private void RensCtrlChkMasquerNoLettMiss(ref StruGridGenerForm strGridGenerFormArg)
        {
            var TableDicoVal01 = new TableDicoVal();

            // The base is opened only for the lookup and closed again before the checkbox is
            // touched.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI);

            // The key is the form Name, a dash and the user id. For user 42 it is
            // "FrmGridGener05-42". The save handler builds the same key, so renaming the form or
            // the checkbox leaves earlier stored values unread.
            TableDicoVal01.vszDcvClef = Name + "-" + ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
            TableDicoVal01.vszDcvVariable = chkMasquerNoLettMiss.Name;
            ClassesDAO.RechEnregTables.bRechEnregTableDicoVal(strGridGenerFormArg.strArg, TableDicoVal01);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);

            // Setting CheckState raises CheckStateChanged. During Load the gLoadUnLoadFrm flag
            // makes that handler do nothing.
            chkMasquerNoLettMiss.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(TableDicoVal01.viDcvValeurSmallInt));
        }

        // Procedure pour ré-écrire la variable utilisateur si la coche change d'état
        private void chkMasquerNoLettMiss_CheckStateChanged(object eventSender, EventArgs eventArgs)
        {
            // Runs only for changes made after Load has finished.
            if (!gLoadUnLoadFrm)
            {
                var TableDicoVal01 = new TableDicoVal();
                var strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
                strGridGenerFormArg.Initialize();

                TransfDatasToStruGridGenerForm(ref strGridGenerFormArg);

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI);

                // Must build the same key and variable name as RensCtrlChkMasquerNoLettMiss, or
                // the value saved here is never read back.
                TableDicoVal01.vszDcvClef = Name + "-" + ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
                TableDicoVal01.vszDcvVariable = chkMasquerNoLettMiss.Name;
                TableDicoVal01.vlDcvTypeVariableNumero = 103;
                // The checkbox state is stored as a small integer, the same field the load path
                // converts back to a boolean.
                TableDicoVal01.viDcvValeurSmallInt = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMasquerNoLettMiss));

                // Update-or-add, so the first change for a user creates the record and later
                // changes overwrite it.
                ReecritAjoutEnreg01.UpdateAddEnregInTableDicoVal(ref strGridGenerFormArg.strArg, ref TableDicoVal01);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);

                // The transfer replaces the structure with a fresh one, so the reload starts from
                // defaults and the new checkbox state rather than whatever the save left in it.
                TransfDatasToStruGridGenerForm(ref strGridGenerFormArg);
                // Reloads so the hide-non-engagement-letter filter takes effect at once.
                GestionMissionCode01.LancerChargerTableauGeneriqueForGridMissionCodeForForm(ref strGridGenerFormArg);
            }
        }

        /// <summary>
        /// Procédure d'evenement du menu contextuel pour cocher ou décocher les missions et les prestations de la grille
        /// </summary>
        private void contextMenuGridDeverrouillerFrm_Click(object sender, EventArgs e)
        {
            var strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            // Read-only users get no effect from any menu item. Grid ReadOnly only blocks typing
            // in cells, not changes made through these calls.
            if (!gbDroitsLectureSeuleFrm)
            {
                TransfDatasToStruGridGenerForm(ref strGridGenerFormArg);

                // The clicked item's Name selects the action. It must match both the names set in
                // InitialiseContextMenuStripGridDeverrouillerFrm and the case labels below. The
                // name also travels in the structure, so check and uncheck share one call.
                strGridGenerFormArg.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

                switch (strGridGenerFormArg.szActionCocherDecocher)
                {
                    case "cocherLettreDeMission":
                        // Lettre de mission actions work on column 2; Toutes prestations éligibles
                        // actions on column 3.
                        strGridGenerFormArg.lNoColCocherDecocher = 2;
                        GestionMissionCode01.CocherDecocherTableauGeneriqueMultiLinesMissionCode(ref strGridGenerFormArg);
                        break;
                    case "decocherLettreDeMission":
                        strGridGenerFormArg.lNoColCocherDecocher = 2;
                        GestionMissionCode01.CocherDecocherTableauGeneriqueMultiLinesMissionCode(ref strGridGenerFormArg);
                        break;
                    case "toutCocherLettreDeMission":
                        strGridGenerFormArg.lNoColCocherDecocher = 2;
                        // The "tout" items use the header-column call for every row; the others
                        // use the multi-line call for the selected rows only.
                        GestionMissionCode01.CocherDecocherTableauGeneriqueHeaderColumnMissionCode(ref strGridGenerFormArg);
                        break;
                    case "toutDecocherLettreDeMission":
                        strGridGenerFormArg.lNoColCocherDecocher = 2;
                        GestionMissionCode01.CocherDecocherTableauGeneriqueHeaderColumnMissionCode(ref strGridGenerFormArg);
                        break;
                    case "cocherToutesPrestationsEligibles":
                        strGridGenerFormArg.lNoColCocherDecocher = 3;
                        GestionMissionCode01.CocherDecocherTableauGeneriqueMultiLinesMissionCode(ref strGridGenerFormArg);
                        break;
                    case "decocherToutesPrestationsEligibles":
                        strGridGenerFormArg.lNoColCocherDecocher = 3;
                        GestionMissionCode01.CocherDecocherTableauGeneriqueMultiLinesMissionCode(ref strGridGenerFormArg);
                        break;
                    case "toutCocherToutesPrestationsEligibles":
                        strGridGenerFormArg.lNoColCocherDecocher = 3;
                        GestionMissionCode01.CocherDecocherTableauGeneriqueHeaderColumnMissionCode(ref strGridGenerFormArg);
                        break;
                    case "toutDecocherToutesPrestationsEligibles":
                        strGridGenerFormArg.lNoColCocherDecocher = 3;
                        GestionMissionCode01.CocherDecocherTableauGeneriqueHeaderColumnMissionCode(ref strGridGenerFormArg);
                        break;
                    // An unknown item name does nothing.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Initialisation du contexte Menu de la grille LIBELLES ET CODES MISSIONS de FrmGridGener05
        /// </summary>
        private void InitialiseContextMenuStripGridDeverrouillerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Cleared first so initialising again does not duplicate the items. Each new item gets
            // its own Click subscription.
            ContextMenuChkBoxGridDeverrouillerFrm.Items.Clear();

            var ToolStripMenuItem01 = new ToolStripMenuItem();
            ToolStripMenuItem01.Name = "cocherLettreDeMission";
            ToolStripMenuItem01.Text = "Cocher les lignes sélectionnées : Lettre de mission";
            ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(ToolStripMenuItem01);
            ToolStripMenuItem01.Click += contextMenuGridDeverrouillerFrm_Click;

            ToolStripMenuItem01 = new ToolStripMenuItem();
            ToolStripMenuItem01.Name = "decocherLettreDeMission";
            ToolStripMenuItem01.Text = "Décocher les lignes sélectionnées : Lettre de mission";
            ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(ToolStripMenuItem01);
            ToolStripMenuItem01.Click += contextMenuGridDeverrouillerFrm_Click;

            ToolStripMenuItem01 = new ToolStripMenuItem();
            ToolStripMenuItem01.Name = "toutCocherLettreDeMission";
            ToolStripMenuItem01.Text = "Cocher toutes les lignes : Lettre de mission";
            ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(ToolStripMenuItem01);
            ToolStripMenuItem01.Click += contextMenuGridDeverrouillerFrm_Click;

            ToolStripMenuItem01 = new ToolStripMenuItem();
            ToolStripMenuItem01.Name = "toutDecocherLettreDeMission";
            ToolStripMenuItem01.Text = "Décocher toutes les lignes : Lettre de mission";
            ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(ToolStripMenuItem01);
            ToolStripMenuItem01.Click += contextMenuGridDeverrouillerFrm_Click;

            ToolStripMenuItem01 = new ToolStripMenuItem();
            ToolStripMenuItem01.Name = "cocherToutesPrestationsEligibles";
            ToolStripMenuItem01.Text = "Cocher les lignes sélectionnées : Toutes prestations éligibles";
            ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(ToolStripMenuItem01);
            ToolStripMenuItem01.Click += contextMenuGridDeverrouillerFrm_Click;

            ToolStripMenuItem01 = new ToolStripMenuItem();
            ToolStripMenuItem01.Name = "decocherToutesPrestationsEligibles";
            ToolStripMenuItem01.Text = "Décocher les lignes sélectionnées : Toutes prestations éligibles";
            ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(ToolStripMenuItem01);
            ToolStripMenuItem01.Click += contextMenuGridDeverrouillerFrm_Click;

            ToolStripMenuItem01 = new ToolStripMenuItem();
            ToolStripMenuItem01.Name = "toutCocherToutesPrestationsEligibles";
            ToolStripMenuItem01.Text = "Cocher toutes les lignes : Toutes prestations éligibles";
            ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(ToolStripMenuItem01);
            ToolStripMenuItem01.Click += contextMenuGridDeverrouillerFrm_Click;

            ToolStripMenuItem01 = new ToolStripMenuItem();
            ToolStripMenuItem01.Name = "toutDecocherToutesPrestationsEligibles";
            ToolStripMenuItem01.Text = "Décocher toutes les lignes : Toutes prestations éligibles";
            ContextMenuChkBoxGridDeverrouillerFrm.Items.Add(ToolStripMenuItem01);
            ToolStripMenuItem01.Click += contextMenuGridDeverrouillerFrm_Click;
        }

        /// <summary>
        /// Transfert des datas de la fenetre dans la structure du type struGridGenerForm pour l'utilisation des fonctions
        /// </summary>
        /// <param name="strGridGenerFormArg">Référence à la structure struGridGenerForm</param>
        private void TransfDatasToStruGridGenerForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // on initialise avec les datas par défaut
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            // The caller's structure is always replaced here. Any field set on it before this call
            // is lost, which is why the menu handler sets szActionCocherDecocher only afterwards.
            strGridGenerFormArg.Initialize();

            // on initialise avec les datas de l'opérateur
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            // dtgGrid is null until AddDataGridFrm has run, so Load creates the grid before the
            // first transfer.
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.lblCompteur = lblCompteur01;
            // gszTypeTraitement and gbDroitsLectureSeuleFrm are public and are read during Load,
            // so the caller must set them before the form is shown.
            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;
            // The same menu instance is kept for the life of the form and handed to every
            // structure.
            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = ContextMenuChkBoxGridDeverrouillerFrm;
            // permet de masquer les missions qui ne sont pas de type Lettre de mission
            strGridGenerFormArg.bMasquerNoLettMiss = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMasquerNoLettMiss));
        }

        /// <summary>
        /// Procédure pour afficher le datagridview (dtgGrid) sur la fenêtre FrmGridGener05
        /// </summary>
        private void AddDataGridFrm()
        {
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // s'il l'utilisateur a un droit de lecture seule alors on ne peut pas modifier les données
            if (gbDroitsLectureSeuleFrm)
            {
                // Read once when the grid is created. Changing gbDroitsLectureSeuleFrm later does
                // not change ReadOnly, although the context menu handler still checks the flag.
                dtgGrid.ReadOnly = true;
            }

            // Ajout objet à la collection
            Controls.Add(dtgGrid);
            // A control has only one parent, so this moves the grid from the form into
            // panelGridMic001, where it fills the area beside the buttons.
            panelGridMic001.Controls.Add(dtgGrid);

            // Paramètres d'affichage
            dtgGrid.Dock = DockStyle.Fill;

            // With Dock set to Fill, the panel layout decides position and size. The location,
            // margin and size below apply only if docking is removed.
            Point point01;
            point01 = new Point(2, 2);
            dtgGrid.Location = point01;

            var padding01 = new Padding();
            padding01.Bottom = 3;
            padding01.Left = 3;
            padding01.Right = 3;
            padding01.Top = 3;
            dtgGrid.Margin = padding01;

            var size01 = new Size();
            size01.Width = 700;
            size01.Height = 550;
            dtgGrid.Size = size01;

            dtgGrid.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGrid.CellLeave += dtgDataGridView_CellLeave;
            dtgGrid.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGrid.CellParsing += dtgDataGridView_CellParsing;
        }

        /// <summary>
        /// Premier evenement lors du lancement de FrmGridGener05
        /// </summary>
        private void FrmGridGener05_Load(object sender, EventArgs e)
        {
            string szTexte;

            var strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);

            // on initialise les datas par défaut
            gLoadUnLoadFrm = true;
            // From here on the flag set above keeps checkbox events silent until the end of Load.
            strGridGenerFormArg.Initialize();

            // Affichez le datagridview sur la fenêtre FrmGridGener05
            AddDataGridFrm();

            // on initialise avec les datas de l'opérateur
            TransfDatasToStruGridGenerForm(ref strGridGenerFormArg);

            // Renseigner les controls présents sur la fenêtre si la variable utilisateur existe déjà
            RensCtrlChkMasquerNoLettMiss(ref strGridGenerFormArg);

            // on initialise avec les datas de l'opérateur
            TransfDatasToStruGridGenerForm(ref strGridGenerFormArg);

            // On initialise le label avec le texte par défaut sans le compteur
            szTexte = "Pour enregistrer ";
            // Initial text only; the grid load that follows may replace it.
            szTexte = szTexte + ", il faut cliquer sur le bouton enregistrer";
            // The structure is transferred again after the checkbox is restored, so
            // bMasquerNoLettMiss holds the stored preference before the first grid load.
            lblCompteur01.Text = szTexte;

            // Initialise le contextMenuStrip02 pour cocher ou décocher les missions et les prestations
            InitialiseContextMenuStripGridDeverrouillerFrm(ref strGridGenerFormArg);

            // on remplit le tableau
            GestionMissionCode01.LancerChargerTableauGeneriqueForGridMissionCodeForForm(ref strGridGenerFormArg);

            // Le contrôle peut avoir le focus si le contrôle est visible et activé.
            if (dtgGrid.CanFocus)
            {
                // CanFocus is false while the grid is hidden or disabled, and the focus assignment
                // is then skipped.
                ActiveControl = dtgGrid;
            }

            // Only after this does a checkbox change save the preference and reload the grid.
            gLoadUnLoadFrm = false;
        }

        // Procédure pour renvoyer le texte de la bulle d'information d'edition des données du tableau modifié supprimer
        // sous forme de tooltip
        private void cmdEnregDataGridView_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleEnregistrerLignesTableau(sender, e);
        }

        // Procédure pour renvoyer le texte de la bulle d'information d'ajouter une ligne au tableau
        // sous forme de tooltip
        private void cmdAddOneLineInDataGrid_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        // Procédure pour renvoyer le texte de la bulle d'information de supprimer une ligne au tableau
        // sous forme de tooltip
        private void cmdDelOneLineInDataGrid_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        // Procédure d'evenement pour supprimer une ligne du tableau
        private void cmdDelOneLineInDataGrid_Click(object sender, EventArgs e)
        {
            var strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            // on initialise avec les datas de l'opérateur
            TransfDatasToStruGridGenerForm(ref strGridGenerFormArg);

            // s'il y a au moins une ligne dans le datagridview
            if (dtgGrid.Rows.Count > 0)
            {
                // supprimer 1 ligne du tableau dans le datagridview et dans la base active
                GestionMissionCode01.SupprimerOneLineInGridTableauMissionCode(ref strGridGenerFormArg);
            }
        }

        // Procédure d'evenement pour ajouter une ligne du dtgDataGridView
        private void cmdAddOneLineInDataGrid_Click(object sender, EventArgs e)
        {
            var strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var FrmAjoutMissionCode01 = new FrmAjoutMissionCode01(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            // on initialise avec les datas de l'opérateur
            TransfDatasToStruGridGenerForm(ref strGridGenerFormArg);

            // Modal. The grid is reloaded only when the add dialog was validated; cancelling
            // leaves it unchanged.
            FrmAjoutMissionCode01.ShowDialog();
            if (FrmAjoutMissionCode01.gbValiderResFrm)
            {
                // on remplit le tableau
                GestionMissionCode01.LancerChargerTableauGeneriqueForGridMissionCodeForForm(ref strGridGenerFormArg);
            }
        }

        // Procédure d'evenement pour enregistrer les données du dtgDataGridView et c'est enregistrées sur Sqlsvr
        private void cmdEnregDataGridView_Click(object sender, EventArgs e)
        {
            var strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            // on initialise avec les datas de l'opérateur
            TransfDatasToStruGridGenerForm(ref strGridGenerFormArg);

            // procédure qui traite les données du tableau qui va envoyer les informations sur sql svr
            GestionMissionCode01.EnregistrerCocherDecocherTableauMissionCode(ref strGridGenerFormArg);

            // on remplit le tableau
            GestionMissionCode01.LancerChargerTableauGeneriqueForGridMissionCodeForForm(ref strGridGenerFormArg);
        }

        // Procedure d'evenement lorsqu'on change la valeur de la case du datagridview qui a le focus
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        // procedure pour enregistrer les informations lorsque l'on appuie sur la key esc ou les fléches du clavier
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        // Evenement pour enregistrer les données du DataGridView et qu'elles soient enregistrées sur Sqlsvr
        // lorsque l'on clique dehors ou que l'on change de case à n'importe quel moment
        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        // Procédure pour le format d'affichage de la cellule selon le type des informations
        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        // Procédure pour la conversion des données de l'item
        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }
    }
}
