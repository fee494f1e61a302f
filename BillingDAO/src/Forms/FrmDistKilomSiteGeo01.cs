/*
 * Lets the user view and edit kilometre distances for geographic sites in a grid. On Load it reads
 * the user's billing rights, sets the help text and window title, builds a CustomDataGridView
 * inside panelGridDistKilomSiteGeo, and fills it through ClassesDAO.DistKilomSiteGeo01. Before
 * each load or validation, TransfDatasToStruDistKilomSiteGeoFrm packs ArgumentsDAO.strArg and the
 * grid into a fresh StruDistKilomSiteGeo. Three boolean flags (loading, grid left, row validating)
 * control when the validation handlers run. General grid events are passed on to the shared
 * DataGridView01 helper.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    public partial class FrmDistKilomSiteGeo01 : Form
    {
        #region "propriétés"
        //======================
        private bool gbDroitsLectureSeuleFrm = false;
        private bool gbDroitsAucunFrm = false;
        /// <summary>
        /// True only while FrmDistKilomSiteGeo01_Load runs: it is set at the start of Load and
        /// cleared at its end.
        /// </summary>
        private bool gLoadUnLoadFrm = false;

        /// <summary>
        /// Stays null until AddDataGridFrm runs during Load. Each StruDistKilomSiteGeo gets a
        /// reference to it, which is how DistKilomSiteGeo01 reads and fills the grid.
        /// </summary>
        private CustomDataGridView dtgGrid03;
        #endregion

        #region "propriétés autoimplémentées"
        /// <summary>
        /// Both are set once in the constructor and shared with the two helpers created there.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO  ClassesDAO { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        #endregion

        #region "constructeur"
        //================
        public FrmDistKilomSiteGeo01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            //----------------------------------------------
            //affectations
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Both helpers get the same ArgumentsDAO and ClassesDAO instances as the form. They
            // are created before InitializeComponent, so they exist before any event can fire.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            //----------------------------------------------

            //-----------------------
            InitializeComponent();
            //-----------------------

            //-------------------------------
            this.Icon = EnumResources.copieTableSqlSvr;
            //-------------------------------

            this.Load += new System.EventHandler(this.FrmDistKilomSiteGeo01_Load);

            cmdReafficherLignesGrid.Click += new System.EventHandler(this.cmdReafficherLignesGrid_Click);
        }
        #endregion

        #region "masquer_methodes_de_this_sans_interet"
        /// <summary>
        /// The ref parameter is replaced by a new, initialized struct, so whatever the caller
        /// passed in is discarded. The caller always gets back a struct holding only the current
        /// strArg and dtgGrid03.
        /// </summary>
        private void TransfDatasToStruDistKilomSiteGeoFrm(ref StruDistKilomSiteGeo strDistKilomSiteGeoArg)
        {
            //-------------------
            strDistKilomSiteGeoArg = new StruDistKilomSiteGeo(ArgumentsDAO, ClassesDAO);
            strDistKilomSiteGeoArg.Initialize();
            //-------------------


            //-------------------------
            strDistKilomSiteGeoArg.strArg = ArgumentsDAO.strArg;
            strDistKilomSiteGeoArg.grdDataGrid03 = dtgGrid03;
            //-------------------------
        }
        #endregion

        #region "datagridview_FrmDetailCollabExercAnterieurV01"
        /// <summary>
        /// True only while LoadGridDistKilomSiteGeoFrm fills the grid. This stops RowValidating and
        /// CellValidated from checking rows that are being loaded programmatically.
        /// </summary>
        private bool gbLoadDataGridDistKilomSiteGeoFrm = false;

        /// <summary>
        /// Set by the grid's Leave event and cleared by GotFocus. While it is true, RowValidating
        /// skips its check, so moving focus to another control is not blocked by an invalid row.
        /// </summary>
        private bool gbLeaveDtgGridDistKilomSiteGeoFrm = false;
        /// <summary>
        /// True only while the RowValidating handler runs. It stops CellValidated from also
        /// validating a cell during the same row check.
        /// </summary>
        private bool gbRowValidatingDtgGridDistKilomSiteGeoFrm = false;

        //======================================
        private void AddDataGridFrm()
        {
            //---------------
            dtgGrid03 = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            //---------------
            if (gbDroitsLectureSeuleFrm == true)
                dtgGrid03.ReadOnly = true;
            //---------------

            //---------- 
            this.Controls.Add(dtgGrid03);
            // A control has only one parent, so adding the grid to the panel moves it out of the
            // form's Controls collection. The grid ends up inside the panel, next to the button
            // strip.
            panelGridDistKilomSiteGeo.Controls.Add(dtgGrid03);
            // With Dock set to Fill, the panel's layout decides the grid's position and size. The
            // Location and Size set below only matter if Dock is changed.
            dtgGrid03.Dock = DockStyle.Fill;
            Point ptGrid = new Point();
            ptGrid.X = 2;
            ptGrid.Y = 2;
            dtgGrid03.Location = ptGrid;
            Padding ptgridMargin = new Padding();
            ptgridMargin.Bottom = 3;
            ptgridMargin.Left = 3;
            ptgridMargin.Right = 3;
            ptgridMargin.Top = 3;
            dtgGrid03.Margin = ptgridMargin;
            Size sizGrid = new Size();
            sizGrid.Width = 700;
            sizGrid.Height = 550;
            dtgGrid03.Size = sizGrid;

            //----------
            dtgGrid03.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGrid03.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGrid03.CellLeave += dtgDataGridView_CellLeave;
            dtgGrid03.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgGrid03.CellParsing += new DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);

            // A read-only user gets no row or cell validation and no focus tracking, so no changes
            // are checked or saved through this grid.
            if (gbDroitsLectureSeuleFrm == false)
            {
                dtgGrid03.CellValidated += new DataGridViewCellEventHandler(dtgViewForDistKilomSiteGeo01_CellValidated);
                dtgGrid03.RowValidating += new DataGridViewCellCancelEventHandler(dtgViewForDistKilomSiteGeo01_RowValidating);
                dtgGrid03.Leave += new EventHandler(dtgViewForDistKilomSiteGeo01_Leave);
                dtgGrid03.GotFocus += new EventHandler(dtgViewForDistKilomSiteGeo01_GotFocus);
            }
        }
        //----------------------------------------------
        private void dtgViewForDistKilomSiteGeo01_GotFocus(Object sender, EventArgs e)
        {
            gbLeaveDtgGridDistKilomSiteGeoFrm = false;
        }
        //----------------------------------------------
        private void dtgViewForDistKilomSiteGeo01_Leave(Object sender, EventArgs e)
        {
            gbLeaveDtgGridDistKilomSiteGeoFrm = true;
        }
        //----------------------------------------------------
        //event est executé aussi si on va sur une autre fiche
        private void dtgViewForDistKilomSiteGeo01_RowValidating(Object sender, DataGridViewCellCancelEventArgs args)
        {
            // Raised before the row's CellValidated can run again during this check. The flag
            // makes CellValidated skip that pass.
            gbRowValidatingDtgGridDistKilomSiteGeoFrm = true;
            //===========================
            if (gbLeaveDtgGridDistKilomSiteGeoFrm == false && gbLoadDataGridDistKilomSiteGeoFrm == false)
            {
                // This instance is replaced inside TransfDatasToStruDistKilomSiteGeoFrm, which
                // builds and initializes its own struct.
                StruDistKilomSiteGeo strDistKilomSiteGeo = new StruDistKilomSiteGeo(ArgumentsDAO, ClassesDAO);

                //---------------------	  
                TransfDatasToStruDistKilomSiteGeoFrm(ref strDistKilomSiteGeo);
                //---------------------
              
                if (ClassesDAO.DistKilomSiteGeo01.bTesterOneLineForForDistKilomSiteGeo(ref strDistKilomSiteGeo, args.RowIndex, false, true) == false)
                {
                    // Cancelling keeps the user on the invalid row. The next call then moves the
                    // current cell to the zone given by lNoZoneInError, so focus lands on the
                    // failing column.
                    args.Cancel = true;
                    //----------------
                    //routine generique
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGrid03, args.RowIndex, strDistKilomSiteGeo.lNoZoneInError, true);
                    //----------------
                }
            }
            //===========================
            gbRowValidatingDtgGridDistKilomSiteGeoFrm = false;
        }
        //----------------------------------------------	
        //========================================
        //!!!! l'event est executé aussi lors du CancelEdit
        private void dtgViewForDistKilomSiteGeo01_CellValidated(Object sender, DataGridViewCellEventArgs e)
        {
            // Skipped during a row check or a grid load, so only edits made by the user reach
            // dtgViewForDistKilomSiteGeoCellValidated01.
            if (gbRowValidatingDtgGridDistKilomSiteGeoFrm == false && gbLoadDataGridDistKilomSiteGeoFrm == false)
            {
                //--------------------
                StruDistKilomSiteGeo strDistKilomSiteGeo = new StruDistKilomSiteGeo(ArgumentsDAO, ClassesDAO);
                //--------------------

                //---------- 
                CustomDataGridView dtgGrid = (CustomDataGridView)sender;
                // The blank new-row placeholder at the bottom of the grid has no data to process,
                // so it is ignored.
                if (dtgGrid.Rows[e.RowIndex].IsNewRow == true) { return; }
                //---------- 

                TransfDatasToStruDistKilomSiteGeoFrm(ref strDistKilomSiteGeo);

                //---------------------------------
                ClassesDAO.DistKilomSiteGeo01.dtgViewForDistKilomSiteGeoCellValidated01(ref strDistKilomSiteGeo, e.RowIndex, e.ColumnIndex);
                //---------------------------------

            }
        }
        //-----------------------------------------
        #endregion

        #region "loadGridDistKilomSiteGeoFrm"
        //===========================
        private void LoadGridDistKilomSiteGeoFrm(ref StruDistKilomSiteGeo strDistKilomSiteGeoArg)
        {
            // The flag wraps the load call, so validation handlers fired while rows are added see
            // it and return without checking.
            gbLoadDataGridDistKilomSiteGeoFrm = true;

            ClassesDAO.DistKilomSiteGeo01.ChargerTableauGeneriqueForGridDistKilomSiteGeoForForm(ref strDistKilomSiteGeoArg);

            gbLoadDataGridDistKilomSiteGeoFrm = false;
        }
        #endregion

        #region "LoadCollaboAndDroitUtilisateurFrm"
        //=========================================
        private void LoadCollaboAndDroitUtilisateurFrm()
        {
            //---------------------
            StruGestCollOnLoadForm strGestCollOnLoadForm = new StruGestCollOnLoadForm();
            // Reads the user's rights for billing (EnumDroitsUser.Facturation). The read-only flag
            // set here is used by AddDataGridFrm, so this must run before the grid is built.
            strGestCollOnLoadForm.Initialize();
            ClassesDAO.CoalaIni02.LoadCollaboAndDroitUtilisateurForForm(ArgumentsDAO.strArg, ref strGestCollOnLoadForm, EnumDroitsUser.Facturation, true, true);
            gbDroitsAucunFrm = strGestCollOnLoadForm.bDroitsAucunAdmFact;
            gbDroitsLectureSeuleFrm = strGestCollOnLoadForm.bDroitsLectureSeuleAdmFact;
            //---------------------

            //------------------------------
            string szTmp = "Saisie des distances kilométriques sur les dossiers : sites géographiques";
            // The title suffix comes from the same rights lookup and is appended to the fixed
            // caption, replacing the caption set by InitializeComponent.
            szTmp += strGestCollOnLoadForm.szFinTitreFenForFact;
            this.Text = szTmp;
            //------------------------------
        }
        #endregion

        #region "action_evenement"
        //=================================
        private void FrmDistKilomSiteGeo01_Load(System.Object sender, System.EventArgs e)
        {
            // Clears every grid flag before the grid exists, so the first validation after loading
            // is not skipped because of a stale value.
            gLoadUnLoadFrm = true;
            gbLoadDataGridDistKilomSiteGeoFrm = false;

            gbLeaveDtgGridDistKilomSiteGeoFrm = false;
            gbRowValidatingDtgGridDistKilomSiteGeoFrm = false;

            //------------------------
            LoadCollaboAndDroitUtilisateurFrm();
            //------------------------

            //----------
            this.lblAideDistanceKMAllEntAllColl.Text = ClassesDAO.DistKilomDoq01.szRenvMessForLblAideDistanceKMGridSiteGeo("", false);
            //----------

            //-----------------------------------
            //tu as besoin d'enreg.LibelleDossier si saisie imageClick
            ClassesDAO.Dossiers01.RensDossierQuatreForAllDossiers(ArgumentsDAO.strArg); //besoin en cas d'imageclick
            //-----------------------------------

            //---------------------
            //AFFECTATION TABLEAU
            AddDataGridFrm();
            // This must come after AddDataGridFrm, because AfficherGridFrm passes dtgGrid03 into
            // the struct; before that, dtgGrid03 is null.
            AfficherGridFrm();
            //---------------------

            if (dtgGrid03.CanFocus == true) this.ActiveControl = dtgGrid03;

            //==============
            cmdReafficherLignesGrid.MouseHover += new System.EventHandler(this.infoBulleReafficherLignesTableauPlus);

            //=====================
            gLoadUnLoadFrm = false;

        }
        //--------------------------------
        private void AfficherGridFrm()
        {
            //------------
            StruDistKilomSiteGeo strDistKilomSiteGeo = new StruDistKilomSiteGeo(ArgumentsDAO, ClassesDAO);
            //------------

            TransfDatasToStruDistKilomSiteGeoFrm(ref strDistKilomSiteGeo);
            // Each call rebuilds the struct from the current strArg and grid, so a reload always
            // uses the latest state.
            LoadGridDistKilomSiteGeoFrm(ref strDistKilomSiteGeo);
        }
        //------------------------
        private void cmdReafficherLignesGrid_Click(System.Object sender, System.EventArgs e)
        {
            // Reloads the grid by the same path used at Load, including the loading flag that
            // keeps validation from running.
            AfficherGridFrm();
        }
        //=============================
        //=============================
        //routines generique de gestion datagridview
        //================================
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Each of these handlers only passes the event on to the shared DataGridView01 helper,
            // which holds the common grid behaviour.
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }
        //-----------------------------------
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }
        //---------------------------------------
        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }
        //--------------------------------------
        //pour pouvoir changer la couleur de la cellule courante
        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }
        //--------------------------------------
        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }
        //--------------------------------------
        private void infoBulleReafficherLignesTableauPlus(object sender, EventArgs e)
        {
            // Attached to MouseHover in Load, so the tooltip for the reload button is shown by the
            // shared helper.
            DataGridView01.infoBulleReafficherLignesTableau(sender, e);
        }
        #endregion

    }
}
