/*
 * Shows the open entries of one client account for one accounting year in a read-only grid, and
 * offers reports and year navigation from the menu. On Load the form fills a filter structure from
 * the shared arguments, builds the grid, copies its own fields into a StruVoirCompteClient through
 * TransfererDatasToStruVoirCompteClient, and passes that structure to SetGlobalesForFormFrm.
 * SetGlobalesForFormFrm picks a search date, finds the matching exercise, writes the year bounds
 * back to the form, sets the title and asks GestionCompteClient01 to fill the grid. Every menu
 * handler rebuilds a fresh structure from the form fields, so those fields are the only state
 * carried between actions. Grid events are forwarded to DataGridView01.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.Forms
{
    public partial class FrmVoirCompteClient01
    {
        /// <summary>
        /// Created in AddDataGridViewesCompteClientOnForm during Load, so it stays null until Load
        /// has run, and every structure built before then carries a null grid.
        /// </summary>
        private BillingDAO.Libraries.CustomDataGridView dtgDataCptClient;
        /// <summary>
        /// Can be set by the caller before the form is shown. If it is still null or empty at Load,
        /// all four of these fields are overwritten with the values from the main filter.
        /// </summary>
        public string gszCodeEntiteFrm;
        public string gszCodeDossierFrm;
        public string gszCompteClientFrm;
        /// <summary>
        /// Nullable. When it holds no date, vRechDateForCompteClientFrm falls back to today's date.
        /// </summary>
        public DateTime? gvDateConsultationFrm;
        /// <summary>
        /// Start of the exercise currently shown. It is null until the first SetGlobalesForFormFrm
        /// call, which rewrites it and the end date below on every run. Year navigation counts from
        /// these two fields.
        /// </summary>
        private DateTime? gvDateDebutExoCurrent;
        private DateTime? gvDateFinExoCurrent;
        /// <summary>
        /// True shows all entries; false shows only unlettered entries. The value is copied into
        /// each structure and also selects the wording at the end of the window title.
        /// </summary>
        private bool gbAfficherAllEcritures;
        
        /// <summary>
        /// Filled once in Load from RensStruFiltrePrcp01 and then copied into every structure that
        /// TransfererDatasToStruVoirCompteClient builds.
        /// </summary>
        private StruFiltrePrcp01 gStrFiltrePrcp01;

        #region Acces to globales.
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.Others.GestionCompteClient01 GestionCompteClient01 { get; set; }
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }
        #endregion Acces to globales.
        #region Context menu.
        /// <summary>
        /// Empty strip that is handed on through each structure as its contextMenu. No items are
        /// added to it here.
        /// </summary>
        private ContextMenuStrip contextMenuPeriodiciteFrm = new ContextMenuStrip();
        #endregion Context menu.
        /// <summary>
        /// Both helper objects are built from the same arguments and classes before
        /// InitializeComponent, so the menu items exist by the time their Click events are wired
        /// below.
        /// </summary>
        public FrmVoirCompteClient01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {  
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.GestionCompteClient01 = new BillingDAO.Others.GestionCompteClient01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);

            InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;
            // Grid creation and the first data load happen in the Load handler, not in the
            // constructor.
            this.Load += this.FrmVoirCompteClient01_Load;
            this.mnuFermerToolStripMenuItem.Click += this.mnuFermerToolStripMenuItem_Click;
            this.mnuExporterVersExcelToolStripMenuItem.Click += this.mnuExporterVersExcelToolStripMenuItem_Click;
            this.mnuDateDeMiseAJourToolStripMenuItem.Click += this.mnuDateDeMiseAJourToolStripMenuItem_Click;
            this.mnuImprimerLeReleveToolStripMenuItem.Click += this.mnuImprimerLeReleveToolStripMenuItem_Click;
            this.mnuImprimerLesEnvoisParMailToolStripMenuItem.Click += this.mnuImprimerLesEnvoisParMailToolStripMenuItem_Click;
            this.mnuExercicePcdtToolStripMenuItem.Click += this.mnuExercicePcdtToolStripMenuItem_Click;
            this.mnuExerciceSvtToolStripMenuItem.Click += this.mnuExerciceSvtToolStripMenuItem_Click;
            this.mnuToutesEcrituresToolStripMenuItem.Click += this.mnuToutesEcrituresToolStripMenuItem_Click;
            this.mnuEnvoyerParMailLeReleveToolStripMenuItem.Click += this.mnuEnvoyerParMailLeReleveToolStripMenuItem_Click;
            this.mnuBalanceAgeeToolStripMenuItem.Click += this.mnuBalanceAgeeToolStripMenuItem_Click;
            this.mnuGrandLivreClientToolStripMenuItem.Click += this.mnuGrandLivreClientToolStripMenuItem_Click;
        }

        /// <summary>
        /// Handles only clicks on column 2. It reads the piece number from column 2 and the piece
        /// date from column 0 of the clicked row, and opens the piece view only when the number is
        /// non-empty and the date parses to a non-null value.
        /// </summary>
        private void appelFenetresChoixForCptClientFrm(int lRowIndexArg, int iColumnIndexArg)
        {
            if (iColumnIndexArg == 2)
            {
                var c = new ConstantsTypes.StruVoirCompteClient(this.ArgumentsDAO, this.ClassesDAO);
                // TransfererDatasToStruVoirCompteClient replaces the structure passed by ref, so
                // the piece fields must be set after this call and not before it.
                this.TransfererDatasToStruVoirCompteClient(ref c);
                c.szNoPiece = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(this.dtgDataCptClient[2, lRowIndexArg].Value, true);
                c.vDatePiece = this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(this.dtgDataCptClient[0, lRowIndexArg].Value, true));
                if (this.ClassesDAO.CopyLibrary.szNullVide(c.szNoPiece) != "" && !this.ClassesDAO.CopyLibrary.bTesteIsNull(c.vDatePiece))
                {
                    this.GestionCompteClient01.LancerVoirPieceVoirCompteClient(ref c);
                }
            }
        }
        
        private void dtgCptClient_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        { 
            //valide si le double click de la souris s'est produit sur le DataGridView et non sur l'entête.
            if (e.RowIndex >= 0)
            { this.appelFenetresChoixForCptClientFrm(e.RowIndex, e.ColumnIndex); }
        }
        
        private void dtgCptClient_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //valide si le click de la souris s'est produit sur le DataGridView et non sur l'entête.
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            { this.appelFenetresChoixForCptClientFrm(e.RowIndex, e.ColumnIndex); }
        }
        
        /// <summary>
        /// Builds the grid in code rather than in the designer and wires its events. It must run
        /// before any structure is built, because the structure keeps a reference to this grid.
        /// </summary>
        private void AddDataGridViewesCompteClientOnForm()
        {
            this.dtgDataCptClient = new BillingDAO.Libraries.CustomDataGridView(this.ArgumentsDAO, this.ClassesDAO);
            this.dtgDataCptClient.Enabled = true;
            this.dtgDataCptClient.ReadOnly = true;
            this.Controls.Add(this.dtgDataCptClient);
            // A control has only one parent, so adding the grid to the panel takes it back out of
            // the form's own collection. In the end the grid lives inside panelDataGrid.
            this.panelDataGrid.Controls.Add(this.dtgDataCptClient);

            var myPoint = new Point();
            myPoint.X = 28;
            myPoint.Y = 25;
            this.dtgDataCptClient.Location = myPoint;
            var mypadding = new Padding();
            mypadding.Bottom = 3;
            mypadding.Left = 3;
            mypadding.Right = 3;
            mypadding.Top = 3;
            this.dtgDataCptClient.Margin = mypadding;
            var mySize = new Size();
            mySize.Width = 663;
            mySize.Height = 330;
            this.dtgDataCptClient.Size = mySize;

            this.dtgDataCptClient.PreviewKeyDown += this.dtgDataGridView_PreviewKeyDown;
            this.dtgDataCptClient.CellLeave += this.dtgDataGridView_CellLeave;
            this.dtgDataCptClient.CellFormatting += this.dtgDataGridView_CellFormatting;
            this.dtgDataCptClient.CellParsing += this.dtgDataGridView_CellParsing;
            this.dtgDataCptClient.CellMouseClick += this.dtgCptClient_CellMouseClick;
            this.dtgDataCptClient.CellMouseDoubleClick += this.dtgCptClient_CellMouseDoubleClick;
            this.dtgDataCptClient.Visible = true;
            // With Dock set to Fill, the panel's client area decides the final bounds, and the
            // location and size set above no longer apply.
            this.dtgDataCptClient.Dock = DockStyle.Fill;
        }
                
        /// <summary>
        /// Always assigns a new, initialized structure through ref, so anything the caller set on
        /// the previous instance is discarded. The new structure is then filled from the arguments,
        /// the filter, the grid, the context menu and all the form fields.
        /// </summary>
        private void TransfererDatasToStruVoirCompteClient(ref BillingDAO.ConstantsTypes.StruVoirCompteClient strVoirCompteClientArg)
        {
            strVoirCompteClientArg = new BillingDAO.ConstantsTypes.StruVoirCompteClient(this.ArgumentsDAO, this.ClassesDAO);
            strVoirCompteClientArg.Initialize();
            strVoirCompteClientArg.strArg = this.ArgumentsDAO.strArg;
            strVoirCompteClientArg.strFiltrePrcp01 = this.gStrFiltrePrcp01;
            strVoirCompteClientArg.grdDataGrid = this.dtgDataCptClient;
            strVoirCompteClientArg.contextMenu = this.contextMenuPeriodiciteFrm;            
            strVoirCompteClientArg.szCodeEntiteFrm = this.gszCodeEntiteFrm;
            strVoirCompteClientArg.szCodeDossierFrm = this.gszCodeDossierFrm;
            strVoirCompteClientArg.szCompteClientFrm = this.gszCompteClientFrm;
            strVoirCompteClientArg.vDateConsultationFrm = this.gvDateConsultationFrm;
            strVoirCompteClientArg.vDateDebutExoCurrent = this.gvDateDebutExoCurrent;
            strVoirCompteClientArg.vDateFinExoCurrent = this.gvDateFinExoCurrent;
            strVoirCompteClientArg.bAfficherAllEcritures = this.gbAfficherAllEcritures;
        }
        
        /// <summary>
        /// Returns the consultation date when one is set, and today's date otherwise.
        /// </summary>
        private DateTime? vRechDateForCompteClientFrm()
        {
            DateTime? myDate;
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(this.gvDateConsultationFrm))
            { myDate = this.ClassesDAO.CopyLibrary.vDateJour(); }
            else
            { myDate = this.gvDateConsultationFrm; }
            return myDate;
        }
        
        /// <summary>
        /// Picks a search date from the given mode and looks up the exercise that contains it. When
        /// none matches, it falls back to the first or last exercise of the dossier. It then stores
        /// that exercise's bounds, looks up the account label, builds the title and reloads the
        /// grid. The database is opened here and closed again before the title is built.
        /// </summary>
        private void SetGlobalesForFormFrm(ref BillingDAO.ConstantsTypes.StruVoirCompteClient strVoirCompteClientArg, BillingDAO.ConstantsTypes.EnumDateForCpteClient enumDateForCpteClientArg)
        {
            string szLibDossier;
            string szLabEcriture;
            string szTiers;
            DateTime? drDateRechEtat;
            bool bCurrentExo;
            bool bNextExoLast = false;

            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strVoirCompteClientArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
            // Recherche du code dossier et du code entité.
            strVoirCompteClientArg.strDosEntite.vszDosCodeDossier = this.gszCodeEntiteFrm;
            // The dossier lookup fills strDosEntite, which feeds the dossier label and the
            // exercise searches that follow.
            this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strVoirCompteClientArg.strArg, strVoirCompteClientArg.strDosEntite);
            szLibDossier = this.ClassesDAO.Library.szRenvChaineWith3Chaines(this.ClassesDAO.CopyLibrary.szNullVide(strVoirCompteClientArg.strDosEntite.vszDosNomDossier), this.ClassesDAO.CopyLibrary.szNullVide(strVoirCompteClientArg.strDosEntite.vszDosRaisonSociale), this.ClassesDAO.CopyLibrary.szNullVide(this.gszCodeEntiteFrm));
            
            switch (enumDateForCpteClientArg)
            {
                // Initial load: uses the consultation date, or today when that date is unset.
                case BillingDAO.ConstantsTypes.EnumDateForCpteClient.DateConsultation:
                    drDateRechEtat = this.vRechDateForCompteClientFrm();
                    break;
                // Refreshing in place: the end of the current exercise keeps the same year on
                // screen. If no year is known yet, the consultation date or today is used.
                case BillingDAO.ConstantsTypes.EnumDateForCpteClient.DateCourante:
                    if (this.ClassesDAO.CopyLibrary.bTesteIsNull(this.gvDateFinExoCurrent))
                    { drDateRechEtat = this.vRechDateForCompteClientFrm(); }
                    else
                    { drDateRechEtat = this.gvDateFinExoCurrent; }
                    break;
                case BillingDAO.ConstantsTypes.EnumDateForCpteClient.DateExoPrecedent:
                    if (this.ClassesDAO.CopyLibrary.bTesteIsNull(this.gvDateDebutExoCurrent))
                    { drDateRechEtat = this.vRechDateForCompteClientFrm(); }
                    else
                    { drDateRechEtat = Microsoft.VisualBasic.DateAndTime.DateAdd("y", -1.0, this.gvDateDebutExoCurrent); }
                    break;
                case BillingDAO.ConstantsTypes.EnumDateForCpteClient.DateExoSuivant:
                    if (this.ClassesDAO.CopyLibrary.bTesteIsNull(this.gvDateFinExoCurrent))
                    { drDateRechEtat = this.vRechDateForCompteClientFrm(); }
                    else
                    { drDateRechEtat = Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1.0, this.gvDateFinExoCurrent); }
                    break;
                default:
                    drDateRechEtat = this.ClassesDAO.CopyLibrary.vDateJour();
                    break;
            }
            // The exercise lookup fills strExe by ref. If no exercise contains the search date,
            // the mode chooses a fallback below.
            if (this.ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strVoirCompteClientArg.strArg, ref strVoirCompteClientArg.strExe, strVoirCompteClientArg.strDosEntite, drDateRechEtat) == false)
            {
                switch (enumDateForCpteClientArg)
                {
                    case BillingDAO.ConstantsTypes.EnumDateForCpteClient.DateConsultation:
                        bNextExoLast = true;
                        break;
                    case BillingDAO.ConstantsTypes.EnumDateForCpteClient.DateCourante:
                        bNextExoLast = true;
                        break;
                    // Going back past the earliest year falls back to the first exercise. Every
                    // other listed mode falls back to the last exercise, and any unlisted mode
                    // keeps false and also takes the first exercise.
                    case BillingDAO.ConstantsTypes.EnumDateForCpteClient.DateExoPrecedent:
                        bNextExoLast = false;
                        break;
                    case BillingDAO.ConstantsTypes.EnumDateForCpteClient.DateExoSuivant:
                        bNextExoLast = true;
                        break;
                }
                if (bNextExoLast == true)
                { bCurrentExo = this.ClassesDAO.RechEnregTables.bRechEnregTableExercicesDernierExercice(strVoirCompteClientArg.strArg, strVoirCompteClientArg.strExe, strVoirCompteClientArg.strDosEntite); }
                else
                { bCurrentExo = this.ClassesDAO.RechEnregTables.bRechEnregTableExercicesPremierExercice(strVoirCompteClientArg.strArg, strVoirCompteClientArg.strExe, strVoirCompteClientArg.strDosEntite); }
            }
            else
            { bCurrentExo = true; }
            // Copied even when every lookup failed, so the form fields then take whatever strExe
            // holds.
            this.gvDateDebutExoCurrent = strVoirCompteClientArg.strExe.vExeDateDebut;
            this.gvDateFinExoCurrent = strVoirCompteClientArg.strExe.vExeDateFin;
            // Only the structure's consultation date moves to the exercise end. The form's
            // gvDateConsultationFrm field keeps its earlier value.
            strVoirCompteClientArg.vDateConsultationFrm = strVoirCompteClientArg.strExe.vExeDateFin;
            strVoirCompteClientArg.vDateDebutExoCurrent = strVoirCompteClientArg.strExe.vExeDateDebut;
            strVoirCompteClientArg.vDateFinExoCurrent = strVoirCompteClientArg.strExe.vExeDateFin;

            // Recherche du libellé du client dans la table cpt_exos.
            strVoirCompteClientArg.strCpx.vszCpxCompte = this.gszCompteClientFrm;
            // Fills strCpx, whose label is used in the title. The search uses the account code set
            // just above and the exercise that was just resolved.
            this.ClassesDAO.RechEnregTables.bRechEnregTableCompteExercice(strVoirCompteClientArg.strArg, strVoirCompteClientArg.strCpx, strVoirCompteClientArg.strExe);
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strVoirCompteClientArg.strArg.strTbaSql);
            // Désignation du client.           
            szLabEcriture = "Compte auxiliaire " + this.gszCompteClientFrm + Strings.Space(1);
            szTiers = this.ClassesDAO.CopyLibrary.szNullVide(szLibDossier) + Strings.Space(1) + "-" + Strings.Space(1);
            // A known exercise gives a title made of the dossier text, the year range, the account
            // code and label, and then the entries mode. An unknown one gives the dossier text,
            // the unknown-exercise wording and the account code.
            if (bCurrentExo)
            { 
                szTiers = szTiers + "Du " + this.ClassesDAO.Library.szRenvMMDivisionAA(strVoirCompteClientArg.strExe.vExeDateDebut) + " au " + this.ClassesDAO.Library.szRenvMMDivisionAA(strVoirCompteClientArg.strExe.vExeDateFin) + Strings.Space(1) + "-" + Strings.Space(1) + szLabEcriture + strVoirCompteClientArg.strCpx.vszCpxLibelle + Strings.Space(1) + "-" + Strings.Space(1);
                if (!strVoirCompteClientArg.bAfficherAllEcritures)
                { szTiers = szTiers + "Ecritures non lettrées"; }
                else
                { szTiers = szTiers + "Toutes les écritures"; }
            }
            else
            { szTiers = szTiers + "Exercice inconnu" + Strings.Space(1) + "-" + Strings.Space(1) + szLabEcriture; }
            this.Text = szTiers;
            // Loads the grid last, once the structure holds the resolved exercise and the updated
            // dates.
            this.GestionCompteClient01.ChargerTableauHistoriqueVoirCompteClient(ref strVoirCompteClientArg);
        }
                
        /// <summary>
        /// Order matters here. The filter must be read before the fallback values are taken from
        /// it, the grid must exist before TransfererDatasToStruVoirCompteClient stores it, and the
        /// structure must be filled before SetGlobalesForFormFrm uses it.
        /// </summary>
        private void FrmVoirCompteClient01_Load(object sender, System.EventArgs e)
        {           
            var estruVoirCompteClient = new ConstantsTypes.StruVoirCompteClient(this.ArgumentsDAO, this.ClassesDAO);
            estruVoirCompteClient.Initialize();
            estruVoirCompteClient.RensStruFiltrePrcp01(this.ArgumentsDAO.strArg);
            this.gStrFiltrePrcp01 = estruVoirCompteClient.strFiltrePrcp01;

            // Compte rendu d'écran.
            this.gbAfficherAllEcritures = true;
            // The form always opens in all-entries mode, and the menu check mark is set to match.
            this.mnuToutesEcrituresToolStripMenuItem.Checked = this.gbAfficherAllEcritures;
            // Récupération des données.
            if (this.ClassesDAO.CopyLibrary.szNullVide(this.gszCodeEntiteFrm) == "")
            {
                this.gszCodeEntiteFrm = estruVoirCompteClient.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
                this.gszCodeDossierFrm = estruVoirCompteClient.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier;
                this.gszCompteClientFrm = estruVoirCompteClient.strFiltrePrcp01.strFiltreCompteClient.szCompteClientFrm;
                this.gvDateConsultationFrm = estruVoirCompteClient.strFiltrePrcp01.strFiltreCompteClient.vDateConsultationCptClientFrm;
            }

            this.AddDataGridViewesCompteClientOnForm();
            this.TransfererDatasToStruVoirCompteClient(ref estruVoirCompteClient);
            // The first load uses the consultation date mode, so it shows the exercise that
            // contains that date, or today.
            this.SetGlobalesForFormFrm(ref estruVoirCompteClient, BillingDAO.ConstantsTypes.EnumDateForCpteClient.DateConsultation);
        }

        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        { this.Close(); }

        /// <summary>
        /// Menu actions below that do not change the year share the same pattern. They build a
        /// fresh structure from the current form fields and pass it to GestionCompteClient01.
        /// </summary>
        private void mnuExporterVersExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var estruVoirCompteClient = new ConstantsTypes.StruVoirCompteClient(this.ArgumentsDAO, this.ClassesDAO);
            this.TransfererDatasToStruVoirCompteClient(ref estruVoirCompteClient);
            this.GestionCompteClient01.LancerExportExcelVoirCompteClient(ref estruVoirCompteClient);
        }

        private void mnuDateDeMiseAJourToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var estruVoirCompteClient = new ConstantsTypes.StruVoirCompteClient(this.ArgumentsDAO, this.ClassesDAO);
            this.TransfererDatasToStruVoirCompteClient(ref estruVoirCompteClient);
            this.GestionCompteClient01.LancerDateMiseAJourExoComptableCompteClient(ref estruVoirCompteClient);
        }

        private void mnuImprimerLeReleveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var estruVoirCompteClient = new ConstantsTypes.StruVoirCompteClient(this.ArgumentsDAO, this.ClassesDAO);
            this.TransfererDatasToStruVoirCompteClient(ref estruVoirCompteClient);
            // The same statements routine is used for printing and for mail, and this flag set to
            // false selects printing. The mail handler below sets it to true.
            estruVoirCompteClient.bEnvoiParMailRelRel = false;
            this.GestionCompteClient01.LancerRelevesRelancesCompteClient(ref estruVoirCompteClient);
        }

        private void mnuImprimerLesEnvoisParMailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var estruVoirCompteClient = new ConstantsTypes.StruVoirCompteClient(this.ArgumentsDAO, this.ClassesDAO);
            this.TransfererDatasToStruVoirCompteClient(ref estruVoirCompteClient);
            this.GestionCompteClient01.LancerImprimerEnvoisMailRelRelWithStruVoirCompteClient(ref estruVoirCompteClient);
        }

        /// <summary>
        /// Navigates to the previous year. A successful lookup moves gvDateDebutExoCurrent and
        /// gvDateFinExoCurrent, so repeated clicks step back one exercise each time.
        /// </summary>
        private void mnuExercicePcdtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var estruVoirCompteClient = new ConstantsTypes.StruVoirCompteClient(this.ArgumentsDAO, this.ClassesDAO);
            this.TransfererDatasToStruVoirCompteClient(ref estruVoirCompteClient);
            this.SetGlobalesForFormFrm(ref estruVoirCompteClient, BillingDAO.ConstantsTypes.EnumDateForCpteClient.DateExoPrecedent);
        }

        private void mnuExerciceSvtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var estruVoirCompteClient = new ConstantsTypes.StruVoirCompteClient(this.ArgumentsDAO, this.ClassesDAO);
            this.TransfererDatasToStruVoirCompteClient(ref estruVoirCompteClient);
            this.SetGlobalesForFormFrm(ref estruVoirCompteClient, BillingDAO.ConstantsTypes.EnumDateForCpteClient.DateExoSuivant);
        }

        /// <summary>
        /// Because CheckOnClick is set, Checked has already been toggled when Click fires, so the
        /// field takes the new state. The same year is then reloaded through the current-date mode.
        /// </summary>
        private void mnuToutesEcrituresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var estruVoirCompteClient = new ConstantsTypes.StruVoirCompteClient(this.ArgumentsDAO, this.ClassesDAO);
            this.gbAfficherAllEcritures = this.mnuToutesEcrituresToolStripMenuItem.Checked;
            this.TransfererDatasToStruVoirCompteClient(ref estruVoirCompteClient);
            this.SetGlobalesForFormFrm(ref estruVoirCompteClient, BillingDAO.ConstantsTypes.EnumDateForCpteClient.DateCourante);
        }

        private void mnuEnvoyerParMailLeReleveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var estruVoirCompteClient = new ConstantsTypes.StruVoirCompteClient(this.ArgumentsDAO, this.ClassesDAO);
            this.TransfererDatasToStruVoirCompteClient(ref estruVoirCompteClient);
            estruVoirCompteClient.bEnvoiParMailRelRel = true;
            this.GestionCompteClient01.LancerRelevesRelancesCompteClient(ref estruVoirCompteClient);
        }

        /// <summary>
        /// Builds a fresh site structure rather than a StruVoirCompteClient. It restricts the
        /// filter to this form's entity and dossier, with no end date, and hands it to Tgi39 to
        /// fill the temporary table.
        /// </summary>
        private void mnuBalanceAgeeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var strTempsDuSite = new BillingDAO.ConstantsTypes.StruTempsDuSite(this.ArgumentsDAO, this.ClassesDAO);
            strTempsDuSite.Initialize();          
            strTempsDuSite.SetCodeAppliEleFactAndStruArg(this.ArgumentsDAO.strArg);
            strTempsDuSite.SetCodePaysAndDecimalesForMonnaie();

            strTempsDuSite.vszCodeApplicationForTpa = "BAL_AGEE_ONE_CLIENT";
            strTempsDuSite.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL = "E";
            strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm = this.gszCodeEntiteFrm;
            strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = null;
            strTempsDuSite.strFiltrePrcp01.strFiltreDossiers.viGrpDossier = 2;
            strTempsDuSite.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier = this.gszCodeDossierFrm;
            this.ClassesDAO.Tgi39.LancerRemplitTableTempBalanceAgeeWithStruTempsDuSite(ref strTempsDuSite);
        }

        /// <summary>
        /// Same filter setup as the handler above, except that the code string goes into
        /// vszCodeApplicationForTve. The structure is passed to Tgi40.
        /// </summary>
        private void mnuGrandLivreClientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var strTempsDuSite = new BillingDAO.ConstantsTypes.StruTempsDuSite(this.ArgumentsDAO, this.ClassesDAO);
            strTempsDuSite.Initialize();
            strTempsDuSite.SetCodeAppliEleFactAndStruArg(this.ArgumentsDAO.strArg);
            strTempsDuSite.SetCodePaysAndDecimalesForMonnaie();

            strTempsDuSite.vszCodeApplicationForTve = "BAL_AGEE_ONE_CLIENT";
            strTempsDuSite.strFiltrePrcp01.strRemplirTba.szChoixSortieForEtatPRIBEREL = "E";
            strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm = this.gszCodeEntiteFrm;
            strTempsDuSite.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = null;
            strTempsDuSite.strFiltrePrcp01.strFiltreDossiers.viGrpDossier = 2;
            strTempsDuSite.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier = this.gszCodeDossierFrm;
            this.ClassesDAO.Tgi40.LancerRemplitTableTempGrandLivreWithStruTempsDuSite(ref strTempsDuSite);
        }
        #region Evènements propres au Datagridview du DataGridView01.
        
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        { this.DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e); }

        /// <summary>
        /// Forwards to DataGridView01, which holds the shared grid behaviour. The grid events wired
        /// in AddDataGridViewesCompteClientOnForm reach it through these methods.
        /// </summary>
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        { this.DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e); }

        /// <summary>
        /// Départ de la cellule en modif pour tester la validité de la saisie.
        /// </summary>
        private void dtgDataGridView_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        { this.DataGridView01.dtgDataGridView_CellLeave(sender, e); }
        
        /// <summary>
        /// Cell display formatting is decided entirely by DataGridView01.
        /// </summary>
        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        { this.DataGridView01.dtgDataGridView_CellFormatting(sender, e); }

        /// <summary>
        /// Contrôle de saisie.
        /// </summary>
        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        { this.DataGridView01.dtgDataGridView_CellParsing(sender, e); }
        #endregion Evènements propres au Datagridview du DataGridView01.
    }
}
