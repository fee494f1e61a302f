/*
 * Shows the geographic sites in an editable grid and hands every load, row check, cell change, add
 * and delete to ClassesDAO.SiteGeo01. Each call gets a fresh StruSiteGeo that carries the shared
 * arguments and the grid. On Load the grid is built inside panelGridSiteGeo001, filled and
 * focused, and the three side buttons add a row, delete a row or reload. Three boolean fields say
 * whether the grid is being reloaded, has lost focus or is validating a row, and the validation
 * handlers skip their work while those flags are set. Whenever SiteGeo01 sets bRechargerGrid the
 * form refills the whole grid, and with gbDroitsLectureSeuleFrm set the grid is read-only, the
 * buttons are disabled and no validation handler is attached.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

// Utilisé par demande d'impression d'un état
using System.Data.SqlClient;
using CalneLia.BillingCore;
using CalneLia.Billing;

// Utilisé par le dossier de débiteur
using CalneLia.Core;


namespace BillingDAO.Forms
{
	public partial class FrmSiteGeo01 : Form
	{
		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
		private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

		/// <summary>
		/// Public so the caller can set it before the form loads; Load and AddDataGridFrm read it,
		/// so changing it after Load does not affect the grid that is already built.
		/// </summary>
		public bool gbDroitsLectureSeuleFrm;

		/// <summary>
		/// True only while Load runs.
		/// </summary>
		private bool gLoadUnLoadFrm;
		/// <summary>
		/// Created by AddDataGridFrm during Load, so it is null until then;
		/// TransfDatasToStruSiteGeo hands this reference to every SiteGeo01 call.
		/// </summary>
		private BillingDAO.Libraries.CustomDataGridView dtgGrid01;
		/// <summary>
		/// True while LoadGridSiteGeoFrm runs, so the RowValidating and CellValidated events raised
		/// by the refill do not start checks or a nested reload.
		/// </summary>
		private bool gbLoadDataGridSiteGeoFrm;
		/// <summary>
		/// True between the grid's Leave and its next GotFocus; while it is set, RowValidating
		/// skips the line check, so leaving the grid with an incomplete row is not blocked.
		/// </summary>
		private bool gbLeaveDtgGridSiteGeoFrm;
		/// <summary>
		/// True while dtgViewForSiteGeo01_RowValidating runs, so CellValidated events raised during
		/// row validation are ignored.
		/// </summary>
		private bool gbRowValidatingDtgGridSiteGeoFrm;

		// Constructeur
		public FrmSiteGeo01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO) 
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			// Supplies the formatting, parsing, keyboard and tooltip behaviour that the small
			// forwarding handlers at the end of the class delegate to.
			DataGridView01 = new BillingDAO.Libraries.DataGridView01(ArgumentsDAO, ClassesDAO);

			// Cet appel est requis par le concepteur.
			InitializeComponent();

			// Add any initialization after the InitializeComponent() call.
			Icon = EnumResources.copieTableSqlSvr;

			// Handlers are attached after InitializeComponent because the buttons only exist from
			// that call on.
			Load += new EventHandler(FrmSiteGeo01_Load);
			cmdReafficherLignesGrid.Click += new EventHandler(cmdReafficherLignesGrid_Click);
			cmdDelOneLineInDataGrid.Click += new EventHandler(cmdDelOneLineInDataGrid_Click);
			cmdAddOneLineInDataGrid.Click += new EventHandler(cmdAddOneLineInDataGrid_Click);

		}

		//#=======================================================================================
		//#  ___ _____          _      ___                _    
		//# | __|_   _|_ _ ___ _(_)___ | __|_ _  _ _  __ _| |_  
		//# | _|  | |/ _` / -_) V / (_-< _|| ' \| ' \/ _` |  _| 
		//# |_|   |_|\__,_\___|\_/|_/__/_| |_||_||_\__,_|\__| 
		//#  
		//#=======================================================================================
		private void TransfDatasToStruSiteGeo(ref BillingDAO.ConstantsTypes.StruSiteGeo strSiteGeoArg)
		{
			// The ref parameter is replaced by a new instance, so whatever the caller built is
			// discarded; Initialize runs before the shared arguments and the grid are copied in.
			strSiteGeoArg = new BillingDAO.ConstantsTypes.StruSiteGeo(ArgumentsDAO, ClassesDAO);
			strSiteGeoArg.Initialize();
			strSiteGeoArg.strArg = ArgumentsDAO.strArg;
			// dtgGrid01 must already exist, so this only makes sense after AddDataGridFrm;
			// SiteGeo01 reaches the grid through this field.
			strSiteGeoArg.grdDataGrid01 = dtgGrid01;
		}



		//#=======================================================================
		//#  ___     _      _____      _         _  ___     _        _          
		//# |   \ __| |_ __|_   _|_ __(_)___ _ _| |/ __|_ _(_)___ __| |_ ___ ___
		//# | |) / _` | '_ \| |/ _ \ '_ \ / -_) ' \ | (_ | '_| / -_|_-<  _/ -_|_-<
		//# |___/\__,_| .__/|_|\___/ .__/_\___|_||_|_|\___|_| |_\___/__/\__\___/__/
		//#           |_|         |_|                                            
		//#
		//# Prépare le tableau <dtgGrid01> du formulaire <FrmSiteGeo01>
		//#=======================================================================
		private void AddDataGridFrm()
		{
			// A new grid is created on each call; Load calls this once.
			dtgGrid01 = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

			if (gbDroitsLectureSeuleFrm)
			{
				dtgGrid01.ReadOnly = true;
			}

			Controls.Add(dtgGrid01);
			// Adding the grid to the panel moves it out of the form's own collection, since a
			// control has a single parent, so it ends up inside panelGridSiteGeo001 beside the
			// button strip.
			panelGridSiteGeo001.Controls.Add(dtgGrid01);
			// With Dock set to Fill, the panel's client area decides the final bounds, so the
			// Location and Size below only hold until layout runs.
			dtgGrid01.Dock = DockStyle.Fill;
			dtgGrid01.Location = new Point(2, 2);
			dtgGrid01.Margin = new Padding(3);
			dtgGrid01.Size = new Size(700, 550);

			dtgGrid01.CurrentCellDirtyStateChanged += new EventHandler(dtgGrid_CurrentCellDirtyStateChanged);           // Par défaut
			dtgGrid01.PreviewKeyDown += new PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);                 // Par défaut
			dtgGrid01.CellLeave += new DataGridViewCellEventHandler(dtgDataGridView_CellLeave);                         // Déplacé ici
			dtgGrid01.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);     // Par défaut
			dtgGrid01.CellParsing += new DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);              // Par défaut

			// Without these handlers a read-only grid never runs row or cell checks and never
			// reloads after an edit.
			if (!gbDroitsLectureSeuleFrm)
			{
				dtgGrid01.CellValidated += new DataGridViewCellEventHandler(dtgViewForSiteGeo01_CellValidated);
				dtgGrid01.RowValidating += new DataGridViewCellCancelEventHandler(dtgViewForSiteGeo01_RowValidating);
				dtgGrid01.Leave += new EventHandler(dtgViewForSiteGeo01_Leave);
				dtgGrid01.GotFocus += new EventHandler(dtgViewForSiteGeo01_GotFocus);
			}

		}

		private void dtgViewForSiteGeo01_GotFocus(object sender, EventArgs e)
		{
			// The grid has focus again, so row validation checks apply once more.
			gbLeaveDtgGridSiteGeoFrm = false;
		}

		private void dtgViewForSiteGeo01_Leave(object sender, EventArgs e)
		{
			// Marks that focus has moved away, so the RowValidating that follows does not check or
			// cancel the row.
			gbLeaveDtgGridSiteGeoFrm = true;
		}

		private void dtgViewForSiteGeo01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
		{
			gbRowValidatingDtgGridSiteGeoFrm = true;
			// Checks run only for user moves between rows inside the grid, not during a reload and
			// not after the grid has lost focus.
			if ((!gbLeaveDtgGridSiteGeoFrm) && (!gbLoadDataGridSiteGeoFrm))
			{
				BillingDAO.ConstantsTypes.StruSiteGeo strSiteGeo = new BillingDAO.ConstantsTypes.StruSiteGeo(ArgumentsDAO, ClassesDAO);
				bool bLigneRenseignee = true;

				// Replaces the instance built above with a fresh one bound to the grid.
				TransfDatasToStruSiteGeo(ref strSiteGeo);

				// Returns whether the row passes SiteGeo01's check; on failure the structure
				// carries the offending column in lNoZoneInError, and it may request a reload
				// through bRechargerGrid.
				bLigneRenseignee = ClassesDAO.SiteGeo01.bTesterOneLineForForSiteGeo(ref strSiteGeo, args.RowIndex, false, true);

				// A reload takes precedence, so the row is not cancelled even if the check failed.
				if (strSiteGeo.bRechargerGrid)
				{
					LoadGridSiteGeoFrm(ref strSiteGeo);
				}
				else if (!bLigneRenseignee)
				{
					// Cancelling keeps the user on the row, and the current cell then moves to the
					// failing field; for example row 3 with zone 2 puts the cursor on row 3,
					// column 2.
					args.Cancel = true;
					DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGrid01, args.RowIndex, strSiteGeo.lNoZoneInError, true);
				}
			}
			// Cleared after the checks so that later CellValidated events are processed again.
			gbRowValidatingDtgGridSiteGeoFrm = false;
		}

		//# Appelé par <dtgGrid01_CellValidated> du formulaire <FrmSiteGeo01>
		private void dtgViewForSiteGeo01_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			// Ne pas supprimer <gbRowValidatingDtgGridSiteGeoFrm> sinon deux exceptions
			// L'une venant de dtgGrid01.Rows.Add() et l'autre du  dtgGrid01.EndEdit() d'enssuite
			if (((!gbRowValidatingDtgGridSiteGeoFrm) && (!gbLoadDataGridSiteGeoFrm)))
			{
				BillingDAO.ConstantsTypes.StruSiteGeo strSiteGeo = new BillingDAO.ConstantsTypes.StruSiteGeo(ArgumentsDAO, ClassesDAO);

				// Une ligne vide est ajoutée et validée en fin de datagrid
				if (((BillingDAO.Libraries.CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
				{
					// The placeholder new row at the bottom holds no data yet, so it is not passed
					// to SiteGeo01.
					return;
				}

				TransfDatasToStruSiteGeo(ref strSiteGeo);
				// SiteGeo01 handles the edited cell, given by its row and column index, and sets
				// bRechargerGrid when the grid must be refilled.
				ClassesDAO.SiteGeo01.dtgViewForSiteGeoCellValidated01(ref strSiteGeo, e.RowIndex, e.ColumnIndex);

				if (strSiteGeo.bRechargerGrid)
				{
					LoadGridSiteGeoFrm(ref strSiteGeo);
				}
			}
		}

		/// <summary>
		/// Every reload goes through here so that the load flag brackets the refill, which
		/// SiteGeo01 performs on the grid carried in strSiteGeoArg.
		/// </summary>
		private void LoadGridSiteGeoFrm(ref BillingDAO.ConstantsTypes.StruSiteGeo strSiteGeoArg)
		{
			gbLoadDataGridSiteGeoFrm = true;

			ClassesDAO.SiteGeo01.ChargerTableauGeneriqueForGridSiteGeoForForm(ref strSiteGeoArg);

			gbLoadDataGridSiteGeoFrm = false;
		}

		//=======================================================================================
		//#  _         _    _ _      _  
		//# | |   ___ (_)__| (_)_ _ | |_
		//# | |__/ _ \| / _| | | ' \|  _|
		//# |____\___// \__|_|_|_||_|\__|
		//#           |__/               
		//# 
		//#=======================================================================================
		private void FrmSiteGeo01_Load(object sender, EventArgs e)
		{
			BillingDAO.ConstantsTypes.StruSiteGeo strSiteGeo = new BillingDAO.ConstantsTypes.StruSiteGeo(ArgumentsDAO, ClassesDAO);

			// Désactivation pour ne pas lancer les événements de modifications des contrôles du formulaire
			gLoadUnLoadFrm = true;
			// All three grid flags start cleared so that the first user edits are checked
			// normally.
			gbLoadDataGridSiteGeoFrm = false;
			gbLeaveDtgGridSiteGeoFrm = false;
			gbRowValidatingDtgGridSiteGeoFrm = false;

			if (gbDroitsLectureSeuleFrm)
			{
				cmdAddOneLineInDataGrid.Enabled = false;
				cmdDelOneLineInDataGrid.Enabled = false;
				cmdReafficherLignesGrid.Enabled = false;
			}

			// Ajoute le tableau <dataGridView01> qui contient les <Sites géographiques>
			AddDataGridFrm();

			// Must follow AddDataGridFrm, since TransfDatasToStruSiteGeo copies dtgGrid01 into the
			// structure used to fill it.
			TransfDatasToStruSiteGeo(ref strSiteGeo);
			LoadGridSiteGeoFrm(ref strSiteGeo);

			// Tooltip handlers are attached only after the first load.
			cmdReafficherLignesGrid.MouseHover += new EventHandler(infoBulleReafficherLignesTableauPlus);
			cmdAddOneLineInDataGrid.MouseHover += new EventHandler(infoBulleAjouterUneLigneTableauPlus);
			cmdDelOneLineInDataGrid.MouseHover += new EventHandler(infoBulleSupprimerUneLigneTableauPlus);

			// Donner le focus au premier element visible
			if (dtgGrid01.CanFocus) ActiveControl = dtgGrid01;

			// Activation pour lancer les événements de modifications des contrôles du formulaire
			gLoadUnLoadFrm = false;
		}

		private void cmdReafficherLignesGrid_Click(object sender, EventArgs e)
		{
			// Redimensionne la grille et rafraichit son contenu
			BillingDAO.ConstantsTypes.StruSiteGeo strSiteGeo = new BillingDAO.ConstantsTypes.StruSiteGeo(ArgumentsDAO, ClassesDAO);

			TransfDatasToStruSiteGeo(ref strSiteGeo);

			LoadGridSiteGeoFrm(ref strSiteGeo);
		}

		private void cmdDelOneLineInDataGrid_Click(object sender, EventArgs e)
		{
			BillingDAO.ConstantsTypes.StruSiteGeo strSiteGeo = new BillingDAO.ConstantsTypes.StruSiteGeo(ArgumentsDAO, ClassesDAO);

			TransfDatasToStruSiteGeo(ref strSiteGeo);

			// SiteGeo01 performs the deletion on the grid it receives, and the form refills only
			// when bRechargerGrid asks for it.
			ClassesDAO.SiteGeo01.SupprimerOneLineInGridTableauSiteGeo(ref strSiteGeo);

			if (strSiteGeo.bRechargerGrid)
			{
				LoadGridSiteGeoFrm(ref strSiteGeo);
			}
		}

		private void cmdAddOneLineInDataGrid_Click(object sender, EventArgs e)
		{
			BillingDAO.ConstantsTypes.StruSiteGeo strSiteGeo = new BillingDAO.ConstantsTypes.StruSiteGeo(ArgumentsDAO, ClassesDAO);

			TransfDatasToStruSiteGeo(ref strSiteGeo);

			// As with deletion, the added row is handled by SiteGeo01 and a refill happens only on
			// request.
			ClassesDAO.SiteGeo01.AddOneLineInGridTableauSiteGeo(ref strSiteGeo);

			if (strSiteGeo.bRechargerGrid)
			{
				LoadGridSiteGeoFrm(ref strSiteGeo);
			}
		}




		/// <summary>
		/// These forwarders keep the grid's shared editing, keyboard and display behaviour in
		/// DataGridView01, and each passes sender and event arguments on unchanged.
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

		/// <summary>
		/// Tooltip forwarders, attached in Load to the MouseHover of the matching button.
		/// </summary>
		private void infoBulleReafficherLignesTableauPlus(object sender, EventArgs e)
		{
			DataGridView01.infoBulleReafficherLignesTableau(sender, e);
		}

		private void infoBulleAjouterUneLigneTableauPlus(object sender, EventArgs e)
		{
			DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
		}

		private void infoBulleSupprimerUneLigneTableauPlus(object sender, EventArgs e)
		{
			DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
		}
	}
}
