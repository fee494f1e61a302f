/*
 * Builds the acomptes, invoice-line and annexe grids of the invoice form at run time inside their
 * panels, wires their events, and passes each user action to the business classes under
 * ClassesDAO. Almost every handler creates a fresh StruRecondMission, fills it with
 * AffecterDatasToStruRecondMissionAfterInitializeFrm, passes it by ref to a Factures01, 02, 04 or
 * 06 method, and then often hands the same struct to RechargerTableauAllGridsFrm so the form
 * redisplays the chosen grid. For the acomptes and invoice-line grids, three boolean fields per
 * grid coordinate the validation events. GotFocus and Leave toggle a leave flag, RowValidating
 * raises its own flag while it runs so CellValidated does no work in that window, and a load flag
 * suppresses both. Editing handlers are attached only when a rights check returns true at grid
 * creation.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;


namespace BillingDAO.Forms
{
    public partial class FrmFactureModif01 : System.Windows.Forms.Form
    {

		#region Acomptes

		//=======================================
		private void AddDataGridLstAcomptesFrm(ref StruRecondMission strRecondMissionArg)
		{
			// The grid is built with the same ArgumentsDAO and ClassesDAO the handlers use;
			// dtgGridAcomptes is only usable by the handlers below once this method has run.
			dtgGridAcomptes = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
			// 
			// dtgGridAcomptes
			// 
			this.Controls.Add(dtgGridAcomptes);
			// A WinForms control has a single parent, so adding the grid to the panel after the
			// form moves it there; the panel is where it ends up.
			this.panelDataGridAcomptes.Controls.Add(dtgGridAcomptes);
			// With Dock set to Fill the panel's client area decides the grid's bounds, so the
			// Location and Size set next only matter if the docking is removed.
			dtgGridAcomptes.Dock = System.Windows.Forms.DockStyle.Fill;
			dtgGridAcomptes.Location = new System.Drawing.Point(2, 2);
			dtgGridAcomptes.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
			dtgGridAcomptes.Size = new System.Drawing.Size(700, 550);
			//Evènements standards
			dtgGridAcomptes.CurrentCellDirtyStateChanged += this.dtgGrid_CurrentCellDirtyStateChanged;
			// These standard handlers are shared by all three grids, so a change to one of them
			// affects acomptes, invoice lines and annexes alike.
			dtgGridAcomptes.PreviewKeyDown += this.dtgDataGridView_PreviewKeyDown;
			dtgGridAcomptes.CellLeave += this.dtgDataGridView_CellLeave;
			dtgGridAcomptes.CellFormatting += dtgDataGridView_CellFormatting;
			// Both CellFormatting handlers run for every cell, in the order they were attached:
			// the shared formatter first, then the acomptes-specific one.
			dtgGridAcomptes.CellFormatting += dtgViewForLstAcomptes01_CellFormatting;
			dtgGridAcomptes.CellParsing += dtgDataGridView_CellParsing;
			// The right is tested once, here; without it no edit is validated or sent to
			// Factures06, and a later change of rights is not seen until the grid is rebuilt.
			if (ClassesDAO.Factures01.bDroitModifAcomptesNewOnFacture(ref strRecondMissionArg))
			{
				// CellValidated pushes one edited cell to the business layer, while RowValidating
				// checks the whole row and can keep the user on it.
				dtgGridAcomptes.CellValidated += dtgViewForLstAcomptes01_CellValidated;
				dtgGridAcomptes.RowValidating += dtgViewForLstAcomptes01_RowValidating;
				dtgGridAcomptes.Leave += dtgViewForLstAcomptes01_Leave;
				// GotFocus and Leave only maintain gbLeaveDtgGridLstAcomptesFrm, which
				// RowValidating reads to skip the row check when focus has gone elsewhere.
				dtgGridAcomptes.GotFocus += dtgViewForLstAcomptes01_GotFocus;
			}

			//=======================================
			//Evènements fenetres de choix
			if (ClassesDAO.Factures01.bDroitModifAcomptesNewOnFacture(ref strRecondMissionArg))
			{
				// Without the modification right neither click handler is attached, so right-click
				// and double-click on acomptes open nothing.
				dtgGridAcomptes.CellMouseClick += dtgViewForLstAcomptes01_CellMouseClick;
				dtgGridAcomptes.CellMouseDoubleClick += dtgViewForLstAcomptes01_CellMouseDoubleClick;
			}
		}

		//===============================================
		private void AppelFenetresChoixForLstAcomptes01Frm(int lRowIndexArg, int iColumnIndexArg, EnumEventOnCellDtg enumEventOnCellDtgArg, DataGridViewCellMouseEventArgs e)
		{
			// A new struct per call means no state is carried between choice-window calls except
			// what AffecterDatasToStruRecondMissionAfterInitializeFrm copies from the form.
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);

			// Factures06 receives the row, column, event kind and the raw mouse arguments and
			// decides which choice window, if any, fits that cell.
			ClassesDAO.Factures06.AppelFenetresChoixForLstAcomptes01(ref strRecondMissionAppui, lRowIndexArg, iColumnIndexArg, enumEventOnCellDtgArg, e);

			// Only the acomptes grid is redisplayed afterwards, using whatever the choice window
			// left in the struct.
			RechargerTableauAllGridsFrm(ref strRecondMissionAppui, EnumReaffGridsOneFacture.Acomptes);
		}
		//=======================================

		//=======================================
		private void dtgViewForLstAcomptes01_CellMouseDoubleClick(Object sender, DataGridViewCellMouseEventArgs e)
		{

			// RowIndex is -1 on the column header, so header double-clicks are ignored; the event
			// kind passed is MouseClickDroit, the same value a right click sends.
			if (e.RowIndex >= 0)
			{
				AppelFenetresChoixForLstAcomptes01Frm(e.RowIndex, e.ColumnIndex, EnumEventOnCellDtg.MouseClickDroit, e);
			}

		}
		//=======================================
		private void dtgViewForLstAcomptes01_CellMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
		{


			// Only a right click on a data row opens a choice window; left clicks keep the grid's
			// normal selection behaviour.
			if (e.RowIndex >= 0 && e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				AppelFenetresChoixForLstAcomptes01Frm(e.RowIndex, e.ColumnIndex, EnumEventOnCellDtg.MouseClickDroit, e);
			}

		}




		//Evènement On GotFocus de TabAcomptes

		//==========================================
		private void dtgViewForLstAcomptes01_GotFocus(object sender, EventArgs e)
		{
			// Focus returning to the grid re-enables the row check in RowValidating.
			gbLeaveDtgGridLstAcomptesFrm = false;
		}

		//===============================================
		private void dtgViewForLstAcomptes01_Leave(Object sender, System.EventArgs e)
		{
			// Once the grid is left, RowValidating skips its check, so moving to another control
			// does not trap the user on an incomplete row.
			gbLeaveDtgGridLstAcomptesFrm = true;
		}

		//===============================================
		private void dtgViewForLstAcomptes01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
		{
			// The flag stays up for the whole handler so that CellValidated events raised
			// meanwhile do nothing; it is cleared at the end whatever the outcome.
			gbRowValidatingDtgGridLstAcomptesFrm = true;

			// No check while the grid is being loaded or after focus has left it.
			if (!(gbLeaveDtgGridLstAcomptesFrm) && !(gbLoadDataGridLstAcomptesFrm))
			{
				StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);

				// The result is true when the row passes; on failure the struct carries the
				// failing column in strModifyFacture.lNoZoneInError.
				bool bResult01 = ClassesDAO.Factures06.bTesterOneLineForForLstAcomptes(ref strRecondMissionAppui, args.RowIndex, true);

				// The redisplay runs before the cancel decision, for a valid row as well as an
				// invalid one.
				RechargerTableauAllGridsFrm(ref strRecondMissionAppui, EnumReaffGridsOneFacture.Acomptes);

				// The row is held only when the test failed and the struct does not ask for the
				// table to be reloaded: false and false cancels, while a failed row with
				// bRechargerTableauAcomptes true is released.
				if (!(bResult01) && !strRecondMissionAppui.strModifyFacture.bRechargerTableauAcomptes)
				{
					args.Cancel = true;

					// Moves the current cell to the column reported in error on the same row, so
					// the user lands on the field to correct.
					DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridAcomptes, args.RowIndex, strRecondMissionAppui.strModifyFacture.lNoZoneInError, true);
				}
			}

			// Cleared last so that CellValidated works normally again once this row has been
			// handled.
			gbRowValidatingDtgGridLstAcomptesFrm = false;
		}


		//==============================================
		private void dtgViewForLstAcomptes01_CellValidated(Object sender, DataGridViewCellEventArgs e)
		{

			// Skipped while RowValidating runs, because that handler already checks and reloads
			// the row, and skipped during loading.
			if (!(gbRowValidatingDtgGridLstAcomptesFrm) && !(gbLoadDataGridLstAcomptesFrm))
			{
				StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

				// The blank new-row placeholder at the bottom holds no record, so nothing is sent
				// for it.
				if (dtgGridAcomptes.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}

				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);

				// Factures06 applies the change of this one cell, identified by row and column, to
				// the data held in the struct.
				ClassesDAO.Factures06.dtgViewForLstAcomptesCellValidated01(ref strRecondMissionAppui, e.RowIndex, e.ColumnIndex);

				// Redisplays the acomptes grid so values recomputed by the business layer appear
				// at once.
				RechargerTableauAllGridsFrm(ref strRecondMissionAppui, EnumReaffGridsOneFacture.Acomptes);
			}
		}


		//============================================
		private void dtgViewForLstAcomptes01_CellFormatting(Object sender, DataGridViewCellFormattingEventArgs e)
		{
			// CellFormatting fires for every visible cell on each repaint, so this struct is built
			// and filled very often.
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);
			CustomDataGridView dtgGridForFormat = (BillingDAO.Libraries.CustomDataGridView)sender;

			// Header cells (row -1) are left to the default formatting.
			if (e.RowIndex < 0)
				return;
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			//Pour gérer le petit triangle des commentaires dans le TT
			if (e.ColumnIndex == (int)GridAcomptes.COMMENTAIRE)
			{
				// The comment column copies the column's tooltip onto the cell and skips the
				// business formatting below.
				dtgGridForFormat.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridForFormat.Columns[e.ColumnIndex].ToolTipText;
				return;
			}
			// Every other data cell is formatted by Factures06 from the struct and the cell
			// position.
			ClassesDAO.Factures06.dtgViewForLstAcomptes01CellFormatting(ref strRecondMissionAppui, e.RowIndex, e.ColumnIndex);
		}

		//=================================================================
		private void cmdReafficherGridAcomptes_Click(Object sender, EventArgs e)
		{
			// Reloads the grid with LoadGridAcomptesFactureFrm, which rebuilds its content, rather
			// than going through RechargerTableauAllGridsFrm.
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			LoadGridAcomptesFactureFrm(ref strRecondMissionAppui);
		}
		//-------------------------------------------------
		private void cmdReafficherGridAcomptes_MouseHover(System.Object sender, System.EventArgs e)
		{

			// A new balloon ToolTip is created on each hover and attached to the hovered button,
			// with a 150 ms automatic delay.
			System.Windows.Forms.ToolTip InfoBulle = new System.Windows.Forms.ToolTip() { IsBalloon = true, ToolTipTitle = "Réafficher", AutomaticDelay = 150 };
			InfoBulle.SetToolTip((System.Windows.Forms.Control)sender, "Réafficher les acomptes affectés à la facture");
		}

		//=================================================================
		private void cmdExportExcelGridAcomptes_Click(Object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			// The export is done by Factures01 from the data placed in the struct; the grid itself
			// is not read here.
			ClassesDAO.Factures01.LancerExportExcelAcomptesWithStruRecondMission(ref strRecondMissionAppui);
		}
		//-------------------------------------------------
		private void cmdExportExcelGridAcomptes_MouseHover(System.Object sender, System.EventArgs e)
		{

			System.Windows.Forms.ToolTip InfoBulle = new System.Windows.Forms.ToolTip() { IsBalloon = true, ToolTipTitle = "Exporter vers Excel", AutomaticDelay = 150 };
			InfoBulle.SetToolTip((System.Windows.Forms.Control)sender, "Exporter vers Excel les acomptes affectés à la facture");
		}

		//============================================
		private void cmdAddOneLineGridAcompte_Click(Object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			// No grid reload follows here, unlike the delete buttons.
			ClassesDAO.Factures06.bAddOneLineInDataGridPriberelWithStruOneLineLstAcomptes(ref strRecondMissionAppui);
			// Recomputes which acompte controls are enabled now that a line has been added.
			SetEnableCtrlAcompteOldFrm(ref strRecondMissionAppui);
		}

		//-----------------------------------------------------------------
		private void cmdAddOneLineGridAcompte_MouseHover(System.Object sender, System.EventArgs e)
		{

			// The tooltip text and style come from the shared DataGridView01 helper, identical on
			// every grid's add button.
			DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
		}
		private void cmdDelOneLineGridAcompte_MouseHover(System.Object sender, System.EventArgs e)
		{
			DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
		}

		//===========================================
		private void cmdDelOneLineGridAcompte_Click(Object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			// Factures06 deletes the selected acompte line described by the struct.
			ClassesDAO.Factures06.SuppressionLigForFactureWithStruOneLineLstAcomptes(ref strRecondMissionAppui);

			// Reload is called with Aucun, leaving RechargerTableauAllGridsFrm to act on what the
			// deletion set in the struct rather than naming a grid.
			RechargerTableauAllGridsFrm(ref strRecondMissionAppui, EnumReaffGridsOneFacture.Aucun);
			// Control enabling is refreshed after the reload so it reflects the remaining
			// acomptes.
			SetEnableCtrlAcompteOldFrm(ref strRecondMissionAppui);
		}
		//-----------------------------------------------------------------
		private void cmdRazGridAcomptes_MouseHover(System.Object sender, System.EventArgs e)
		{

			System.Windows.Forms.ToolTip InfoBulle = new System.Windows.Forms.ToolTip() { IsBalloon = true, ToolTipTitle = "Supprimer les acomptes", AutomaticDelay = 150 };
			InfoBulle.SetToolTip((System.Windows.Forms.Control)sender, "Supprimer tous les acomptes affectés à la facture");
		}

		//=============================================
		private void cmdRazGridAcomptes_Click(Object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			// Removes every acompte attached to the invoice in one call, then follows the same
			// reload and enabling sequence as a single-line delete.
			ClassesDAO.Factures06.SuppressionRazAllLinesLstAcomptes(ref strRecondMissionAppui);

			RechargerTableauAllGridsFrm(ref strRecondMissionAppui, EnumReaffGridsOneFacture.Aucun);
			SetEnableCtrlAcompteOldFrm(ref strRecondMissionAppui);
		}

		#endregion

		#region Lignes de facture

		// Tableau "lignes facture"

		private void AddDataGridLstLignesFactFrm(ref StruRecondMission strRecondMissionArg)
		{
			// Built the same way as the acomptes grid, but placed in the invoice-lines panel.
			dtgGridLignesFact = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
			// 
			// dtgGridLignesFact
			// 
			this.Controls.Add(dtgGridLignesFact);
			this.panelDataGridLignesFactures.Controls.Add(dtgGridLignesFact);
			dtgGridLignesFact.Dock = System.Windows.Forms.DockStyle.Fill;
			dtgGridLignesFact.Location = new System.Drawing.Point(2, 2);
			dtgGridLignesFact.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
			dtgGridLignesFact.Size = new System.Drawing.Size(700, 550);
			//Evènements standards
			dtgGridLignesFact.CurrentCellDirtyStateChanged += this.dtgGrid_CurrentCellDirtyStateChanged;
			dtgGridLignesFact.PreviewKeyDown += this.dtgDataGridView_PreviewKeyDown;
			dtgGridLignesFact.CellLeave += this.dtgDataGridView_CellLeave;
			dtgGridLignesFact.CellFormatting += dtgDataGridView_CellFormatting;
			// The shared formatter runs first, then the invoice-line formatter in Factures02.
			dtgGridLignesFact.CellFormatting += dtgViewForLstLignesFact01_CellFormatting;
			dtgGridLignesFact.CellParsing += dtgDataGridView_CellParsing;
			// Editing of invoice lines depends on bDroitModifDatasOneFacture, a different right
			// from the acomptes grid; without it, edits are neither validated nor sent.
			if (ClassesDAO.Factures01.bDroitModifDatasOneFacture(ref strRecondMissionArg, true))
			{
				dtgGridLignesFact.CellValidated += dtgViewForLstLignesFact01_CellValidated;
				dtgGridLignesFact.RowValidating += dtgViewForLstLignesFact01_RowValidating;
				dtgGridLignesFact.Leave += dtgViewForLstLignesFact01_Leave;
				dtgGridLignesFact.GotFocus += dtgViewForLstLignesFact01_GotFocus;
			}
			//=======================================
			//Evènements fenetres de choix
			dtgGridLignesFact.CellMouseClick += dtgViewForLstLignesFact01_CellMouseClick;
			// Unlike the acomptes grid, both choice-window handlers are attached with no rights
			// check.
			dtgGridLignesFact.CellMouseDoubleClick += dtgViewForLstLignesFact01_CellMouseDoubleClick;
		}

		//==========================

		//============================================
		private void dtgViewForLstLignesFact01_CellFormatting(Object sender, DataGridViewCellFormattingEventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			// There is no RowIndex test here, so header cells (row -1) also reach Factures02.
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);

			ClassesDAO.Factures02.dtgViewForLstLignesFact01CellFormatting(ref strRecondMissionAppui, e.RowIndex, e.ColumnIndex);
		}

		//Evènement On GotFocus de TabLignesFactures

		//==========================================
		private void dtgViewForLstLignesFact01_GotFocus(object sender, EventArgs e)
		{
			// Focus returning re-enables the row check on invoice lines.
			gbLeaveDtgGridLstLignesFactFrm = false;
		}

		//===============================================
		private void dtgViewForLstLignesFact01_Leave(Object sender, System.EventArgs e)
		{
			// After leaving the grid the row check is skipped, so focus can move elsewhere freely.
			gbLeaveDtgGridLstLignesFactFrm = true;
		}

		//===============================================
		private void dtgViewForLstLignesFact01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
		{
			// Keeps CellValidated inactive while the invoice-line row is being checked.
			gbRowValidatingDtgGridLstLignesFactFrm = true;

			if (!(gbLeaveDtgGridLstLignesFactFrm) && !(gbLoadDataGridLstLignesFactFrm))
			{
				StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);

				// Factures02 checks the whole invoice line; on failure the struct holds the
				// failing column.
				bool bResult01 = ClassesDAO.Factures02.bTesterOneLineForForLstLigneFact(ref strRecondMissionAppui, args.RowIndex, true);

				RechargerTableauAllGridsFrm(ref strRecondMissionAppui, EnumReaffGridsOneFacture.LignesFacture);

				// Same rule as for acomptes: the row is held only when it failed and
				// bRechargerTableauLignesFactures is false.
				if (!(bResult01) && !strRecondMissionAppui.strModifyFacture.bRechargerTableauLignesFactures)
				{
					args.Cancel = true;

					// Puts the cursor back on the column in error so the line can be corrected.
					DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridLignesFact, args.RowIndex, strRecondMissionAppui.strModifyFacture.lNoZoneInError, true);
				}
			}

			gbRowValidatingDtgGridLstLignesFactFrm = false;
		}


		//==============================================
		private void dtgViewForLstLignesFact01_CellValidated(Object sender, DataGridViewCellEventArgs e)
		{

			// Skipped during row validation and grid loading, for the same reasons as the acomptes
			// grid.
			if (!(gbRowValidatingDtgGridLstLignesFactFrm) && !(gbLoadDataGridLstLignesFactFrm))
			{
				StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

				// The placeholder new row is ignored because it does not yet correspond to an
				// invoice line.
				if (dtgGridLignesFact.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}

				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);

				// Factures02 applies the single-cell change, then the invoice-line grid is
				// redisplayed.
				ClassesDAO.Factures02.dtgViewForLstLigneFactCellValidated01(ref strRecondMissionAppui, e.RowIndex, e.ColumnIndex);

				RechargerTableauAllGridsFrm(ref strRecondMissionAppui, EnumReaffGridsOneFacture.LignesFacture);
			}
		}

		//===============================================
		private void appelFenetresChoixForLstLignesFact01Frm(int lRowIndexArg, int iColumnIndexArg, EnumEventOnCellDtg enumEventOnCellDtgArg, DataGridViewCellMouseEventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);

			// Factures02 chooses the choice window for the clicked invoice-line cell; the grid is
			// reloaded afterwards.
			ClassesDAO.Factures02.AppelFenetresChoixForLstLigneFact01(ref strRecondMissionAppui, lRowIndexArg, iColumnIndexArg, enumEventOnCellDtgArg, e);

			RechargerTableauAllGridsFrm(ref strRecondMissionAppui, EnumReaffGridsOneFacture.LignesFacture);
		}
		//=======================================
		private void dtgViewForLstLignesFact01_CellMouseDoubleClick(Object sender, DataGridViewCellMouseEventArgs e)
		{

			if (e.RowIndex >= 0)
			{
				// Double-click also passes MouseClickDroit, so it reaches Factures02 exactly like
				// a right click.
				appelFenetresChoixForLstLignesFact01Frm(e.RowIndex, e.ColumnIndex, EnumEventOnCellDtg.MouseClickDroit, e);
			}

		}
		//=======================================
		private void dtgViewForLstLignesFact01_CellMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
		{
			// Right button on a data row only.
			if (e.RowIndex >= 0 && e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				appelFenetresChoixForLstLignesFact01Frm(e.RowIndex, e.ColumnIndex, EnumEventOnCellDtg.MouseClickDroit, e);
			}
		}


		//=================================================================
		private void cmdReafficherLignesFacture_Click(Object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			// Rebuilds the invoice-line grid from the struct through
			// LoadGridLignesFactureFactureFrm.
			LoadGridLignesFactureFactureFrm(ref strRecondMissionAppui);
		}
		//-------------------------------------------------
		private void cmdReafficherLignesFacture_MouseHover(System.Object sender, System.EventArgs e)
		{

			System.Windows.Forms.ToolTip InfoBulle = new System.Windows.Forms.ToolTip() { IsBalloon = true, ToolTipTitle = "Réafficher", AutomaticDelay = 150 };
			InfoBulle.SetToolTip((System.Windows.Forms.Control)sender, "Réafficher les lignes de facture");
		}

		//=================================================================
		private void cmdExportExcelLignesFacture_Click(Object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			// Invoice lines are exported by Factures01, like acomptes.
			ClassesDAO.Factures01.LancerExportExcelLignesFactureWithStruRecondMission(ref strRecondMissionAppui);
		}
		//-------------------------------------------------
		private void cmdExportExcelLignesFacture_MouseHover(System.Object sender, System.EventArgs e)
		{

			System.Windows.Forms.ToolTip InfoBulle = new System.Windows.Forms.ToolTip() { IsBalloon = true, ToolTipTitle = "Exporter vers Excel", AutomaticDelay = 150 };
			InfoBulle.SetToolTip((System.Windows.Forms.Control)sender, "Exporter vers Excel les lignes de facture");
		}

		//============================================
		private void cmdAddOneLineLignesFacture_Click(Object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			// Adding an invoice line triggers neither a reload nor a refresh of control enabling
			// here.
			ClassesDAO.Factures02.bAddOneLineInDataGridPriberelWithStruOneLineLstLigneFact(ref strRecondMissionAppui);
		}
		//-----------------------------------------------------------------
		private void cmdAddOneLineLignesFacture_MouseHover(System.Object sender, System.EventArgs e)
		{

			DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
		}
		//-----------------------------------------------------------------
		private void cmdDelOneLineLignesFacture_MouseHover(System.Object sender, System.EventArgs e)
		{

			DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
		}

		//===========================================
		private void cmdDelOneLineLignesFacture_Click(Object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			// Deletes the selected invoice line, then requests the reload with Aucun as for
			// acomptes.
			ClassesDAO.Factures02.SuppressionLigForFactureWithStruOneLineLstLigneFact(ref strRecondMissionAppui);

			RechargerTableauAllGridsFrm(ref strRecondMissionAppui, EnumReaffGridsOneFacture.Aucun);
		}
		//-----------------------------------------------------------------
		private void cmdRazLignesFactures_MouseHover(System.Object sender, System.EventArgs e)
		{

			System.Windows.Forms.ToolTip InfoBulle = new System.Windows.Forms.ToolTip() { IsBalloon = true, ToolTipTitle = "Supprimer les lignes de la facture", AutomaticDelay = 150 };
			InfoBulle.SetToolTip((System.Windows.Forms.Control)sender, "Supprimer toutes les lignes de la facture");
		}

		//=============================================
		private void cmdRazLignesFactures_Click(Object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			// Removes all lines of the invoice in a single business call.
			ClassesDAO.Factures02.SuppressionRazAllLinesLstLignesFactures(ref strRecondMissionAppui);

			RechargerTableauAllGridsFrm(ref strRecondMissionAppui, EnumReaffGridsOneFacture.Aucun);
		}

		#endregion

		#region Annexes

		// Tableau "annexes"

		private void AddDataGridAnnexesFactFrm(ref StruRecondMission strRecondMissionArg)
		{
			// Built the same way as the other two grids, in the annexes panel.
			dtgGridAnnexes = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
			// 
			// dtgGridAnnexes
			// 
			this.Controls.Add(dtgGridAnnexes);
			this.panelDataGridAnnexes.Controls.Add(dtgGridAnnexes);
			dtgGridAnnexes.Dock = System.Windows.Forms.DockStyle.Fill;
			dtgGridAnnexes.Location = new System.Drawing.Point(2, 2);
			dtgGridAnnexes.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
			dtgGridAnnexes.Size = new System.Drawing.Size(700, 550);
			//Evènements standards
			dtgGridAnnexes.CurrentCellDirtyStateChanged += this.dtgGrid_CurrentCellDirtyStateChanged;
			dtgGridAnnexes.PreviewKeyDown += this.dtgDataGridView_PreviewKeyDown;
			dtgGridAnnexes.CellLeave += this.dtgDataGridView_CellLeave;
			dtgGridAnnexes.CellFormatting += dtgDataGridView_CellFormatting;
			dtgGridAnnexes.CellFormatting += dtgViewForLstAnnexes01_CellFormatting;
			// The annexes grid gets no CellValidated, RowValidating, Leave or GotFocus handler, so
			// no per-cell or per-row business validation runs on it from this form.
			dtgGridAnnexes.CellParsing += dtgDataGridView_CellParsing;
			//=======================================
			//Evènements fenetres de choix
			dtgGridAnnexes.CellMouseClick += dtgViewForLstAnnexes01_CellMouseClick;
			// Choice windows on annexes are attached with no rights check.
			dtgGridAnnexes.CellMouseDoubleClick += dtgViewForLstAnnexes01_CellMouseDoubleClick;
		}

		//==========================

		//============================================
		private void dtgViewForLstAnnexes01_CellFormatting(Object sender, DataGridViewCellFormattingEventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);
			CustomDataGridView dtgGridForFormat = (BillingDAO.Libraries.CustomDataGridView)sender;

			// Header rows are skipped before the struct is filled.
			if (e.RowIndex < 0)
				return;
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			//Pour gérer le petit triangle des commentaires dans le TT
			if (e.ColumnIndex == (int)GridAnnexes.COMMENTAIRE)
			{
				// The comment column shows the column tooltip on each cell and gets no further
				// formatting.
				dtgGridForFormat.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridForFormat.Columns[e.ColumnIndex].ToolTipText;

				return;
			}
			// Other annexe cells are formatted by Factures04.
			ClassesDAO.Factures04.dtgViewForLstAnnexes01CellFormatting(ref strRecondMissionAppui, e.RowIndex, e.ColumnIndex);
		}


		//===============================================
		private void appelFenetresChoixForLstAnnexes01Frm(int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);

			// Unlike the other grids, no event kind is passed and no grid reload follows the
			// choice window.
			ClassesDAO.Factures04.AppelFenetresChoixForLstAnnexes01(ref strRecondMissionAppui, lRowIndexArg, iColumnIndexArg, e);
		}
		//=======================================
		private void dtgViewForLstAnnexes01_CellMouseDoubleClick(Object sender, DataGridViewCellMouseEventArgs e)
		{

			if (e.RowIndex >= 0)
			{
				// Double-click and right click are handled identically on annexes.
				appelFenetresChoixForLstAnnexes01Frm(e.RowIndex, e.ColumnIndex, e);
			}

		}
		//=======================================
		private void dtgViewForLstAnnexes01_CellMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex >= 0 && e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				appelFenetresChoixForLstAnnexes01Frm(e.RowIndex, e.ColumnIndex, e);
			}
		}


		//=================================================================
		private void cmdExportExcelAnnexes_Click(Object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			// Factures04 exports the invoice annexe.
			ClassesDAO.Factures04.LancerExportExcelAnnexeWithStruRecondMission(ref strRecondMissionAppui);
		}
		//-------------------------------------------------
		private void cmdExportExcelAnnexes_MouseHover(System.Object sender, System.EventArgs e)
		{

			System.Windows.Forms.ToolTip InfoBulle = new System.Windows.Forms.ToolTip() { IsBalloon = true, ToolTipTitle = "Exporter vers Excel", AutomaticDelay = 150 };
			InfoBulle.SetToolTip((System.Windows.Forms.Control)sender, "Exporter vers Excel l'annexe de la facture");
		}


		//-----------------------------------------------------------------
		private void cmdRazAnnexes_MouseHover(System.Object sender, System.EventArgs e)
		{

			System.Windows.Forms.ToolTip InfoBulle = new System.Windows.Forms.ToolTip() { IsBalloon = true, ToolTipTitle = "Supprimer l'annexe", AutomaticDelay = 150 };
			InfoBulle.SetToolTip((System.Windows.Forms.Control)sender, "Supprimer l'annexe de la facture");
		}

		//=============================================
		private void cmdRazAnnexes_Click(Object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			// Deletes the whole annexe, then requests the reload with Aucun.
			ClassesDAO.Factures04.SuppressionRazAllLinesLstAnnexesFacture(ref strRecondMissionAppui);

			RechargerTableauAllGridsFrm(ref strRecondMissionAppui, EnumReaffGridsOneFacture.Aucun);
		}

		//-----------------------------------------------------------------
		private void cmdReafficherAnnexes_Click(object sender, EventArgs e)
		{
			StruRecondMission strRecondMissionAppui = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionAppui);
			// Rebuilds the annexe grid through LoadGridAnnexesFactureFrm.
			LoadGridAnnexesFactureFrm(ref strRecondMissionAppui);
		}
		//-------------------------------------------------
		private void cmdReafficherAnnexes_MouseHover(System.Object sender, System.EventArgs e)
		{
			System.Windows.Forms.ToolTip InfoBulle = new System.Windows.Forms.ToolTip() { IsBalloon = true, ToolTipTitle = "Réafficher", AutomaticDelay = 150 };
			InfoBulle.SetToolTip((System.Windows.Forms.Control)sender, "Réafficher l'annexe de la facture");
		}

		#endregion
	}
}

////end of root namespace
