/*
 * Edits the instalment schedule of one invoice through a WinForms grid whose rows mirror records
 * of the FactureEcheancier table. ChargerTableauGeneriqueForEcheancierFact builds the grid
 * columns, loads the invoice's instalments ordered by due date and totals them. Cell-validation,
 * right-click, add and delete handlers each copy one grid row into the shared
 * strModifyFacture.strOneLineEcheancier struct, adjust or check it, and then write it back to the
 * grid and to the database. Every save or delete recomputes the latest-dated instalment so that
 * the schedule adds up to the invoice's amount due. The hidden "Old" columns keep the last saved
 * values, and a row is saved only when they differ from the visible ones.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using ADODB;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using BillingDAO.Factures;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using BillingDAO.Others;

namespace BillingDAO.Factures {
	/// <summary>
	/// Stateless apart from the helper objects built in the constructor; all working data lives in
	/// the StruRecondMission passed by reference, so callers see every change to its
	/// strModifyFacture grid, flags and struct.
	/// </summary>
	public class Factures03 {
		ArgumentsDAO ArgumentsDAO {get;set;}
		ClassesDAO ClassesDAO {get;set;}
		RazStructTables RazStructTables {get;set;}
		RenvQrySelectCtrl01 RenvQrySelectCtrl01 {get;set;}
		ReecritAjoutEnreg01 ReecritAjoutEnreg01 {get;set;}
		DataGridView01 DataGridView01 {get;set;}

		/// <summary>
		/// Each helper gets the same ArgumentsDAO and ClassesDAO instances, so they share one
		/// context with this class.
		/// </summary>
		public Factures03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) {
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			this.RazStructTables = new RazStructTables();
			this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
			this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
		}

		/// <summary>
		/// Clears and rebuilds the 15 grid columns: indexes 0 to 6 are visible and editable, 7 to
		/// 12 hold hidden copies of the last saved values, and 13 and 14 hold the record number and
		/// GUID. The transfer methods address cells by these fixed indexes, so inserting or
		/// reordering a column here means updating them as well, along with lNoZoneInError and the
		/// column numbers tested in the cell handlers.
		/// </summary>
		private void CreeColonnesTableauGeneriqueForEcheancierFact(ref StruRecondMission strRecondMissionArg)
		{
			DataGridViewColumn colonne;
			DataGridViewCheckBoxColumn datagridviewcolumn = new DataGridViewCheckBoxColumn();
			StruColorGrid strColorGrid = new StruColorGrid();
			bool bColumnsReadOnlyImputationAvoirPrlvt;
			bool bColumnsReadOnlyDateGenerationPrelevement = true;

			strColorGrid.Initialize();
			// Fills strColorGrid with the colours used for editable zones; it must run before any
			// SetBackColorToColumnGrid call below.
			DataGridView01.RensStruColorGridWithTableCollaborateurs(strRecondMissionArg.strArg, ref strColorGrid, true);
			{
				// One right check decides whether the schedule may be edited at all;
				// bColumnsReadOnlyAllColumns is simply its negation.
				bool bAff1300_1310_IBPList = ClassesDAO.Factures01.bDroitModifEcheancierOnFacture(ref strRecondMissionArg);

				bool bColumnsReadOnlyAllColumns = bAff1300_1310_IBPList ? false : true;
				// The payment-generation date column becomes editable only when both the general
				// edit right holds and the system-user check passes; otherwise it keeps its
				// initial read-only value of true.
				if (! bColumnsReadOnlyAllColumns) {
					if (ClassesDAO.CoalaIni02.bUtilisateurSystemeOrEnDev(strRecondMissionArg.strArg)) {
						bColumnsReadOnlyDateGenerationPrelevement = false;
					}
				}
				// Imputation and the non-collected box start from the general read-only state and
				// are forced read-only if the separate imputation right is missing, so they can be
				// locked while dates and amounts stay editable.
				bColumnsReadOnlyImputationAvoirPrlvt = bColumnsReadOnlyAllColumns;
				if (! ClassesDAO.Factures01.bDroitModifDatasImputationAvoir(ref strRecondMissionArg)) {
					bColumnsReadOnlyImputationAvoirPrlvt = true;
				}

				// Rows are cleared before columns, and both must be empty so that the indexes
				// counted by iNoCol below match the columns just added.
				strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows.Clear();
				strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Clear();
				{
					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.MultiSelect = false;
					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.AllowUserToAddRows = false;
				}
				strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.AllowUserToDeleteRows = false;
				strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.AllowUserToOrderColumns = false;
				strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.AllowUserToResizeRows = false;
				strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
				{
					// Starts at -1 so that incrementing after each Add yields the index of the
					// column just added (0 for the first).
					int iNoCol = -1;

					#region "Création des colonnes + infos pour colonnes"

					#region "00"

					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add("coloDateEcheanceNew", "Date échéance");
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					colonne.Visible = true;
					// Read-only exactly when the edit right is missing; the same flag also selects
					// the back colour on the next lines.
					colonne.ReadOnly = bAff1300_1310_IBPList ? false : true;
					colonne.DefaultCellStyle.Format = "d";
					DataGridView01.SetBackColorToColumnGrid(ref colonne, strColorGrid.colorZoneEditableSeule, bAff1300_1310_IBPList ? false : true);
					colonne.Width = 100;

					#endregion

					#region "01"

					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add("coloMontantTTCNew", "Montant TTC");
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					colonne.Visible = true;
					colonne.ReadOnly = bAff1300_1310_IBPList ? false : true;
					colonne.DefaultCellStyle.Format = "c";
					DataGridView01.SetBackColorToColumnGrid(ref colonne, strColorGrid.colorZoneEditableSeule, bAff1300_1310_IBPList ? false : true);
					colonne.Width = 100;
					colonne.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					colonne.ToolTipText = ClassesDAO.Factures01.szRenvToolTipTextEcheanceMontantTTC(true);

					#endregion

					#region "02"

					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add("coloMontantTTCEnDeviseEtrangere", "Mt TTC en devise");
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					// The foreign-currency amount column is shown only for invoices entered in a
					// foreign currency, and it has no hidden "Old" copy, so change detection
					// ignores it.
					colonne.Visible = strRecondMissionArg.strModifyFacture.bFactureSaisieDeviseEtrangere;
					colonne.ReadOnly = bAff1300_1310_IBPList ? false : true;
					// The format is "0." followed by one repeated character per decimal place of
					// the invoice's foreign currency; with 2 decimals the character appears twice,
					// with 0 decimals the format is just "0.".
					colonne.DefaultCellStyle.Format = "0." + new string(Microsoft.VisualBasic.Strings.Chr(35), ClassesDAO.Factures02.GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref strRecondMissionArg, true));
					colonne.Width = 100;
					colonne.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					colonne.ToolTipText = "Montant TTC\r\nen devise étrangère.";

					#endregion

					#region "03"

					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add("coloDateReglementNew", "Date génération prlvt");
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					colonne.Visible = true;
					// Uses its own flag, which is false only when the edit right and the
					// system-user check both pass.
					colonne.ReadOnly = bColumnsReadOnlyDateGenerationPrelevement;
					colonne.DefaultCellStyle.Format = "d";
					DataGridView01.SetBackColorToColumnGrid(ref colonne, strColorGrid.colorZoneEditableSeule, bColumnsReadOnlyDateGenerationPrelevement);
					colonne.Width = 100;

					#endregion

					#region "04"

					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add("coloImputationAvoirPrlvtNew", "Imputation avoir");
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					colonne.Visible = true;
					colonne.ReadOnly = bColumnsReadOnlyImputationAvoirPrlvt;
					colonne.DefaultCellStyle.Format = "c";
					DataGridView01.SetBackColorToColumnGrid(ref colonne, strColorGrid.colorZoneEditableSeule, bColumnsReadOnlyImputationAvoirPrlvt);
					colonne.Width = 100;
					colonne.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

					colonne.ToolTipText = ClassesDAO.Factures01.szRenvToolTipTextImputationAvoirPrlvt(true, true);
					#endregion

					#region "05"

					// A fresh DataGridViewCheckBoxColumn replaces the one created at declaration
					// so that the cells hold booleans, which bReadOnDataGridViewCell later reads
					// back.
					datagridviewcolumn = new DataGridViewCheckBoxColumn();
					datagridviewcolumn.HeaderText = "Echéance non prélevée";
					datagridviewcolumn.Name = "coloChkEcheanceNonPreleveeNew";
					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add(datagridviewcolumn);
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					colonne.Visible = true;
					colonne.ReadOnly = bColumnsReadOnlyImputationAvoirPrlvt;
					colonne.Width = 100;
					DataGridView01.SetBackColorToColumnGrid(ref colonne, strColorGrid.colorZoneEditableSeule, bColumnsReadOnlyImputationAvoirPrlvt);
					colonne.ToolTipText = ClassesDAO.Factures01.szRenvToolTipTextChkEcheanceNonPrelevee(true);

					#endregion

					#region "06"

					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add("coloCommentairePrlvtNew", "Commentaire");
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					colonne.Visible = true;
					colonne.ReadOnly = bColumnsReadOnlyAllColumns;
					// This column takes the colour used for right-click zones;
					// AppelFenetresChoixForLstEcheancier01 opens the comment chooser for column 6.
					DataGridView01.SetBackColorToColumnGrid(ref colonne, strColorGrid.colorZoneWithClickDroitSeul, bColumnsReadOnlyAllColumns);
					colonne.Width = 200;
					colonne.ToolTipText = ClassesDAO.Factures01.szRenvToolTipTextEcheancierCommentairePrlvt();

					#endregion

					#region "07"

					// Hidden columns 7 to 12 hold the values as last loaded or saved;
					// bLigneModifieeForEcheancierFactDataGrid compares them with columns 0, 1, 3,
					// 4, 5 and 6 to decide whether a row needs saving.
					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add("coloDateEcheanceOld", "DateEcheanceOld");
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					colonne.Visible = false;
					colonne.ReadOnly = true;

					#endregion

					#region "08"

					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add("coloMontantTTCOld", "MontantTTCOld");
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					colonne.Visible = false;
					colonne.ReadOnly = true;

					#endregion

					#region "09"

					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add("coloDateReglementOld", "DateReglementOld");
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					colonne.Visible = false;
					colonne.ReadOnly = true;

					#endregion

					#region "10"

					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add("coloImputationAvoirPrlvtOld", "ImputationAvoirPrlvtOld");
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					colonne.Visible = false;
					colonne.ReadOnly = true;

					#endregion

					#region "11"

					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add("coloChkEcheanceNonPreleveeOld", "EcheanceNonPreleveeOld");
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					colonne.Visible = false;
					colonne.ReadOnly = true;

					#endregion

					#region "12"

					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add("coloCommentairePrlvtOld", "CommentaireOld");
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					colonne.Visible = false;
					colonne.ReadOnly = true;

					#endregion

					#region "13"

					// Record number of the FactureEcheancier row; 0 or empty marks a grid line not
					// yet inserted, which EnregOneLineForEcheancierFact treats as a creation.
					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add("coloNoEnregFae", "NoEnregFae");
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					colonne.Visible = false;
					colonne.ReadOnly = true;
						
					#endregion

					#region "14"

					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns.Add("coloGuidFae", "GuidFae");
					iNoCol = iNoCol + 1;
					colonne = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[iNoCol];
					colonne.Visible = false;
					colonne.ReadOnly = true;

					#endregion

					#endregion
				}
			}
		}

		/// <summary>
		/// Builds the tooltip of the current cell, whose row and column come from
		/// lRowIndexCurrentCell and lColumnIndexCurrentCell. With a comment such as "reporté", the
		/// tooltip becomes that comment, a blank line, then the column's generic tooltip; with no
		/// comment only the generic tooltip is set, which overwrites any earlier comment text.
		/// </summary>
		public void SetToolTipTextColEcheanceFactCommentairePrlvtNew(ref StruRecondMission strRecondMissionArg)
		{
			string szTexteToolTipCell;

			// Refreshes the shared struct from the grid first so that the comment tested below is
			// the one currently shown in the row.
			TransfertOneLineOnStruOneLineEcheancierDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, strRecondMissionArg.strModifyFacture.lRowIndexCurrentCell, true);
			if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vszCommentairePrlvtNew) != "") {
				szTexteToolTipCell = strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vszCommentairePrlvtNew + "\r\n\r\n" +
					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[strRecondMissionArg.strModifyFacture.lColumnIndexCurrentCell].ToolTipText;
				strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[strRecondMissionArg.strModifyFacture.lRowIndexCurrentCell].Cells[strRecondMissionArg.strModifyFacture.lColumnIndexCurrentCell].ToolTipText = szTexteToolTipCell;
			} else {
				strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[strRecondMissionArg.strModifyFacture.lRowIndexCurrentCell].Cells[strRecondMissionArg.strModifyFacture.lColumnIndexCurrentCell].ToolTipText = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Columns[strRecondMissionArg.strModifyFacture.lColumnIndexCurrentCell].ToolTipText;
			}
		}

		/// <summary>
		/// Opens the comment chooser as a modal dialog preset with the row's current comment and
		/// the file's record number. Only when the dialog reports validation is the chosen text
		/// written into column 6 and saved at once through bTesterOneLineForForEcheancierFact,
		/// without message boxes; cancelling leaves the row untouched.
		/// </summary>
		private void ChoixCommentaireLstEcheancier(ref StruRecondMission strRecondMissionArg, int lRowIndexArg)
		{
			BillingDAO.Forms.FrmPriberelLettMiss04 frmPriberelLettMiss04 = new BillingDAO.Forms.FrmPriberelLettMiss04(ArgumentsDAO, ClassesDAO);

			// Reloads the invoice data into strRecondMissionArg before the dialog reads the file's
			// record number from it.
			ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);
			frmPriberelLettMiss04.gEnumCommentairesFactVpdFrm = EnumCommentairesFact.CommentairePrelevementEcheance;
			frmPriberelLettMiss04.gbControlsEnabledVpdFrm = true;
			frmPriberelLettMiss04.gszLibelleCommentaireVpdFrm = strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vszCommentairePrlvtNew;
			frmPriberelLettMiss04.gszCodeCommentaireVpdFrm = null;
			frmPriberelLettMiss04.gvlNoEnregDosEntiteVpdFrm = strRecondMissionArg.strTablesMission.strDosEntite.vlDosNoEnreg;
			frmPriberelLettMiss04.ShowDialog();
			if (frmPriberelLettMiss04.gbValider) {
				strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vszCommentairePrlvtNew = frmPriberelLettMiss04.gszLibelleCommentaireResFrm;
				TransfertStruOneLineEcheancierDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, lRowIndexArg, true);
				// Passes bCellValidatedArg true and bDialogMessArg false, so a failed check
				// neither shows a message nor reverts the row.
				bTesterOneLineForForEcheancierFact(ref strRecondMissionArg, lRowIndexArg, true, false);
			}
		}

		/// <summary>
		/// Called on a mouse event in the schedule grid; it reads the clicked row into the shared
		/// struct and opens a chooser only for the comment column, index 6. Other columns do
		/// nothing, and the event arguments are not read.
		/// </summary>
		public void AppelFenetresChoixForLstEcheancier01(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg, DataGridViewCellMouseEventArgs e)
		{
			TransfertOneLineOnStruOneLineEcheancierDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, lRowIndexArg, true);
			switch (lColumnIndexArg) {
				case 6: // coloCommentairePrlvtNew
					ChoixCommentaireLstEcheancier(ref strRecondMissionArg, lRowIndexArg);
					break;
			}
		}

		/// <summary>
		/// Returns true as soon as one visible value differs from its saved copy. It checks, in
		/// order, TTC amount, due date, generation date, imputation, the non-collected box and the
		/// comment. Nulls are normalised first, so a null amount equals 0 and a null comment equals
		/// an empty one. The foreign-currency amount is not compared.
		/// </summary>
		private bool bLigneModifieeForEcheancierFactDataGrid(ref StruOneLineEcheancier strOneLineEcheancierArg)
		{
			bool bLigneModifieeForEcheancierFactDataGrid = false;
			if (! bLigneModifieeForEcheancierFactDataGrid) {
				if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineEcheancierArg.vlfMontantTTCOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineEcheancierArg.vlfMontantTTCNew)) {
					bLigneModifieeForEcheancierFactDataGrid = true;
				}
			}
			if (! bLigneModifieeForEcheancierFactDataGrid) {
				if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineEcheancierArg.vDateEcheanceOld, strOneLineEcheancierArg.vDateEcheanceNew) != 0) {
					bLigneModifieeForEcheancierFactDataGrid = true;
				}
			}
			if (! bLigneModifieeForEcheancierFactDataGrid) {
				if (ClassesDAO.CopyLibrary.iCompDateNull(strOneLineEcheancierArg.vDateReglementOld, strOneLineEcheancierArg.vDateReglementNew) != 0) {
					bLigneModifieeForEcheancierFactDataGrid = true;
				}
			}
			if (! bLigneModifieeForEcheancierFactDataGrid) {
				if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineEcheancierArg.vlfImputationAvoirPrlvtOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineEcheancierArg.vlfImputationAvoirPrlvtNew)) {
					bLigneModifieeForEcheancierFactDataGrid = true;
				}
			}
			if (! bLigneModifieeForEcheancierFactDataGrid) {
				if (ClassesDAO.Library.bNullBoolean(strOneLineEcheancierArg.bEcheanceNonPreleveeOld) != ClassesDAO.Library.bNullBoolean(strOneLineEcheancierArg.bEcheanceNonPreleveeNew)) {
					bLigneModifieeForEcheancierFactDataGrid = true;
				}
			}
			if (! bLigneModifieeForEcheancierFactDataGrid) {
				if (ClassesDAO.CopyLibrary.szNullVide(strOneLineEcheancierArg.vszCommentairePrlvtOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineEcheancierArg.vszCommentairePrlvtNew)) {
					bLigneModifieeForEcheancierFactDataGrid = true;
				}
			}
			return bLigneModifieeForEcheancierFactDataGrid;
		}

		/// <summary>
		/// Looks for another instalment of the same invoice with the same due date. It reads the
		/// date and record number from the struct held in strModifyFacture rather than from a
		/// parameter. When bOpenCloseDatabaseArg is true it opens and closes its own connection
		/// around the count query. The result is the return value of bRechCountEnregInTable; the
		/// count itself is left in lRecordCount.
		/// </summary>
		private bool bExisteDateEcheanceInFactureEcheancier(ref StruRecondMission strRecondMissionArg, bool bOpenCloseDatabaseArg)
		{
			bool bExisteDateEcheanceInFactureEcheancier;
			int lRecordCount = 0;
			string szAlias;
			string szRequete;

			if (bOpenCloseDatabaseArg) {
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
			}
			szAlias = "NbreFae001";
			szRequete = @"Select Count(*) As " + szAlias + @" From FactureEcheancier Where faeNoEnregFac = ";
			szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
			szRequete += @" And faeDateEcheance = ";
			szRequete += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vDateEcheanceNew, false);
			// Excludes the row's own record so that re-saving an instalment without moving its
			// date does not clash with itself; a new row's record number becomes 0 through
			// lNullZero here.
			szRequete += @" And faeNoEnreg <> ";
			szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlNoEnregFae), false);
			bExisteDateEcheanceInFactureEcheancier = ClassesDAO.RechEnregTables.bRechCountEnregInTable(strRecondMissionArg.strArg, szRequete, szAlias, ref lRecordCount);
			if (bOpenCloseDatabaseArg) {
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
			}
			return bExisteDateEcheanceInFactureEcheancier;
		}

		/// <summary>
		/// Returns true only when the invoice has exactly one instalment record; zero or several
		/// give false. The deletion code uses this to detect that removing the current line would
		/// empty the schedule.
		/// </summary>
		private bool bExisteOneEnregInFactureEcheancier(ref StruRecondMission strRecondMissionArg, bool bOpenCloseDatabaseArg)
		{
			bool bExisteOneEnregInFactureEcheancier = false;
			int lRecordCount = 0;
			string szAlias;
			string szRequete;

			if (bOpenCloseDatabaseArg) {
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
			}
			szAlias = "NbreFae001";
			szRequete = @"Select Count(*) As " + szAlias + @" From FactureEcheancier Where faeNoEnregFac = ";
			szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
			ClassesDAO.RechEnregTables.bRechCountEnregInTable(strRecondMissionArg.strArg, szRequete, szAlias, ref lRecordCount);
			if (lRecordCount == 1) {
				bExisteOneEnregInFactureEcheancier = true;
			}
			if (bOpenCloseDatabaseArg) {
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
			}
			return bExisteOneEnregInFactureEcheancier;
		}

		/// <summary>
		/// Runs the row checks in order and stops at the first failure, showing its message only if
		/// bDialogMessArg is true. On failure lNoZoneInError receives the grid column index of the
		/// faulty field: 0 for the due date, 4 for the imputation, 6 for the comment. The
		/// lRowIndexArg parameter is not read.
		/// </summary>
		private bool bTesterDatasEcheancierFact01(ref StruOneLineEcheancier strOneLineEcheancierArg, ref StruRecondMission strRecondMissionArg, int lRowIndexArg, bool bDialogMessArg)
		{
			bool bTesterDatasEcheancierFact01 = true;
			string szMess;

			if (bTesterDatasEcheancierFact01) {
				if (ClassesDAO.CopyLibrary.bTesteIsNull(strOneLineEcheancierArg.vDateEcheanceNew)) {
					ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Saisir une date d'échéance.", "Gestion Cabinet Experts");
					bTesterDatasEcheancierFact01 = false;
					strRecondMissionArg.strModifyFacture.lNoZoneInError = 0;
				}
			}
			if (bTesterDatasEcheancierFact01) {
				// Checks the due date for duplicates only after confirming that it is present;
				// this call opens and closes the database itself.
				if (bExisteDateEcheanceInFactureEcheancier(ref strRecondMissionArg, true)) {
					szMess = "Cette date d'échéance est déjà affectée à une autre échéance. ";
					szMess += "Modifier la date d'échéance.";
					ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMess, "Gestion Cabinet Experts");
					bTesterDatasEcheancierFact01 = false;
					strRecondMissionArg.strModifyFacture.lNoZoneInError = 0;
				}
			}
			if (bTesterDatasEcheancierFact01) {
				// The imputation is stored as a negative number, so it is negated before
				// comparing. With a TTC of 100 and an imputation of -120, 100 is less than 120 and
				// the row is rejected; with an imputation of -80 the row passes.
				if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfMontantTTCNew) < ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfImputationAvoirPrlvtNew) * -1 ) {
					szMess = "Le montant saisi dans 'Montant TTC";
					szMess += "' ne peut pas être inférieur à la valeur absolue ";
					szMess += "saisie dans 'Imputation avoir'.";
					ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMess, "Gestion Cabinet Experts");
					bTesterDatasEcheancierFact01 = false;
					strRecondMissionArg.strModifyFacture.lNoZoneInError = 4;

				}
			}
			// Any non-zero imputation needs a reason in the comment. An empty or null comment
			// fails here, whatever the sign of the amount.
			if (bTesterDatasEcheancierFact01) {
				if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfImputationAvoirPrlvtNew) != 0) {
					if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vszCommentairePrlvtNew) == "") {
						szMess = "Si un montant est saisi dans ";
						szMess += ClassesDAO.Library.szEntourerChaineWithApostrophes("Imputation avoir");
						szMess += ", il faut saisir un motif dans la zone ";
						szMess += ClassesDAO.Library.szEntourerChaineWithApostrophes("Commentaire") + ".";
						ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMess, "Gestion Cabinet Experts");
						bTesterDatasEcheancierFact01 = false;
						strRecondMissionArg.strModifyFacture.lNoZoneInError = 6;
					}
				}
			}
			if (bTesterDatasEcheancierFact01) {
				if (strRecondMissionArg.strModifyFacture.strOneLineEcheancier.bEcheanceNonPreleveeNew) {
					if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vszCommentairePrlvtNew) == "") {
						szMess = "Si la case ";
						szMess += ClassesDAO.Library.szEntourerChaineWithApostrophes("Echéance non prélevée");
						szMess += "est cochée, il faut saisir un motif dans la zone ";
						szMess += ClassesDAO.Library.szEntourerChaineWithApostrophes("Commentaire") + ".";
						ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMess, "Gestion Cabinet Experts");
						bTesterDatasEcheancierFact01 = false;
						strRecondMissionArg.strModifyFacture.lNoZoneInError = 6;
					}
				}
			}
			return bTesterDatasEcheancierFact01;
		}

		/// <summary>
		/// Writes the shared struct to FactureEcheancier. A row without a record number is first
		/// inserted to obtain its number and GUID, which are copied back into the struct; otherwise
		/// the existing record is read. In both cases every field is then overwritten and the
		/// record updated. Afterwards the latest-dated instalment is recomputed and both reload
		/// flags are raised so the caller redraws the grid and totals.
		/// </summary>
		private void EnregOneLineForEcheancierFact(ref StruRecondMission strRecondMissionArg, int lRowIndexArg)
		{
			TableFactureEcheancier tblFactureEcheancier = new TableFactureEcheancier();
			
			// Reloads the invoice so that strFac holds the record number and GUID used below to
			// link the instalment.
			ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
			if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlNoEnregFae) == 0) { // Création d'un enreg
				tblFactureEcheancier.vlFaeNoEnregFac = strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg;
				tblFactureEcheancier.vszFaeRefGuidFac = strRecondMissionArg.strModifyFacture.strFac.vszFacGuid;
				// The new record's GUID is generated here rather than taken from the grid, because
				// a new grid row has none yet.
				tblFactureEcheancier.vszFaeGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
				ReecritAjoutEnreg01.bAddRechEnregInTableFactureEcheancier(ref strRecondMissionArg.strArg, ref tblFactureEcheancier);
				strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlNoEnregFae = tblFactureEcheancier.vlFaeNoEnreg;
				strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vszGuidFae = tblFactureEcheancier.vszFaeGuid;
			} else { // Lecture enreg existant
				tblFactureEcheancier.vlFaeNoEnreg = strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlNoEnregFae;
				ClassesDAO.RechEnregTables.bRechEnregTableFactureEcheancierWithNoEnreg(strRecondMissionArg.strArg, tblFactureEcheancier);
			}
			tblFactureEcheancier.vlFaeNoEnregFac = strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg;
			tblFactureEcheancier.vszFaeRefGuidFac = strRecondMissionArg.strModifyFacture.strFac.vszFacGuid;
			tblFactureEcheancier.vFaeDateEcheance = strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vDateEcheanceNew;
			tblFactureEcheancier.vlfFaeMontantTTC = ClassesDAO.Library.vlfMoneyRounded(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfMontantTTCNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
			// The foreign-currency amount is derived from the rounded TTC amount by currency
			// conversion, so any value typed into column 2 is not what gets saved.
			tblFactureEcheancier.vlfFaeMontantTTCEnDeviseEtrangere = ClassesDAO.Factures01.vlfConvMontantEnDeviseEtrangereWithStruRecondMission(ref strRecondMissionArg, tblFactureEcheancier.vlfFaeMontantTTC, false);
			tblFactureEcheancier.vFaeDateReglement = strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vDateReglementNew;
			tblFactureEcheancier.vlfFaeImputationAvoirPrlvt = ClassesDAO.Library.vlfMoneyRounded(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfImputationAvoirPrlvtNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
			// The non-collected flag is stored as an integer;
			// TransfertOneEnregRcdOnStruOneLineEcheancier converts it back to a boolean on load.
			tblFactureEcheancier.viFaeEcheanceNonPrelevee = ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.bEcheanceNonPreleveeNew);
			tblFactureEcheancier.vszFaeCommentairePrlvt = strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vszCommentairePrlvtNew;
			ReecritAjoutEnreg01.bUpdateEnregTableFactureEcheancier(ref strRecondMissionArg.strArg, ref tblFactureEcheancier);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
			// Runs after the update and after closing the connection, so the sum of the other
			// instalments already includes this row; RecalculDerniereEcheanceOnEcheancierFacture
			// opens its own connection.
			RecalculDerniereEcheanceOnEcheancierFacture(ref strRecondMissionArg);
			strRecondMissionArg.strModifyFacture.bRechargerTableauEcheancier = true;
			strRecondMissionArg.strModifyFacture.bCalculerTotauxEcheancier = true;
		}

		/// <summary>
		/// Single entry point for saving one grid row. A row counts as changed when a visible value
		/// differs from its saved copy or when it has no record number yet, so a brand-new empty
		/// row is always checked. Unchanged rows return true without touching the database. When
		/// the checks fail and bCellValidatedArg is false, the row is put back to its saved values.
		/// When they pass, the row is saved, its new values become the saved ones and the grid row
		/// is rewritten.
		/// </summary>
		public bool bTesterOneLineForForEcheancierFact(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, bool bCellValidatedArg, bool bDialogMessArg)
		{
			bool bTesterOneLineForDataGrid = true;
			bool bLigneModifieeFound = false;

			TransfertOneLineOnStruOneLineEcheancierDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, lRowIndexArg, true);
			if (bLigneModifieeForEcheancierFactDataGrid(ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier)) {
				bLigneModifieeFound = true;
			} else if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlNoEnregFae) == 0) {
				bLigneModifieeFound = true;
			}
			if (bLigneModifieeFound) {
				bTesterOneLineForDataGrid = bTesterDatasEcheancierFact01(ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, ref strRecondMissionArg, lRowIndexArg, bDialogMessArg);
				if (! bTesterOneLineForDataGrid) {
					// Reverting happens only outside cell validation, for example when adding a
					// line, so an invalid edit made during validation stays visible for the user
					// to correct.
					if (! bCellValidatedArg) {
						RemettreOldValuesOnStruOneLineEcheancier(ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier);
						TransfertStruOneLineEcheancierDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, lRowIndexArg, true);
					}
				}
				if (bTesterOneLineForDataGrid) {
					// The connection stays open across the save and the grid rewrite, which is why
					// the rewrite passes false for bOpenCloseDatabaseArg.
					ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
					EnregOneLineForEcheancierFact(ref strRecondMissionArg, lRowIndexArg);
					// Copies new values onto old ones after a successful save, so the same row
					// does not count as changed on the next validation.
					SetNewValuesToOldValuesOnStruOneLineEcheancier(ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier);
					TransfertStruOneLineEcheancierDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, lRowIndexArg, false);
					ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
				}
			}
			return bTesterOneLineForDataGrid;
		}

		/// <summary>
		/// Undoes unsaved edits by copying each Old field back onto its New counterpart; the record
		/// number, GUID and foreign-currency amount are not changed.
		/// </summary>
		private void RemettreOldValuesOnStruOneLineEcheancier(ref StruOneLineEcheancier strOneLineEcheancierArg)
		{
			strOneLineEcheancierArg.vlfMontantTTCNew = strOneLineEcheancierArg.vlfMontantTTCOld;
			strOneLineEcheancierArg.vDateEcheanceNew = strOneLineEcheancierArg.vDateEcheanceOld;
			strOneLineEcheancierArg.vDateReglementNew = strOneLineEcheancierArg.vDateReglementOld;
			strOneLineEcheancierArg.vlfImputationAvoirPrlvtNew = strOneLineEcheancierArg.vlfImputationAvoirPrlvtOld;
			strOneLineEcheancierArg.bEcheanceNonPreleveeNew = strOneLineEcheancierArg.bEcheanceNonPreleveeOld;
			strOneLineEcheancierArg.vszCommentairePrlvtNew = strOneLineEcheancierArg.vszCommentairePrlvtOld;
		}

		/// <summary>
		/// Marks the current values as saved by copying each New field onto its Old counterpart;
		/// used after loading, after saving and for a fresh blank row.
		/// </summary>
		private void SetNewValuesToOldValuesOnStruOneLineEcheancier(ref StruOneLineEcheancier strOneLineEcheancierArg)
		{
			strOneLineEcheancierArg.vlfMontantTTCOld = strOneLineEcheancierArg.vlfMontantTTCNew;
			strOneLineEcheancierArg.vDateEcheanceOld = strOneLineEcheancierArg.vDateEcheanceNew;
			strOneLineEcheancierArg.vDateReglementOld = strOneLineEcheancierArg.vDateReglementNew;
			strOneLineEcheancierArg.vlfImputationAvoirPrlvtOld = strOneLineEcheancierArg.vlfImputationAvoirPrlvtNew;
			strOneLineEcheancierArg.bEcheanceNonPreleveeOld = strOneLineEcheancierArg.bEcheanceNonPreleveeNew;
			strOneLineEcheancierArg.vszCommentairePrlvtOld = strOneLineEcheancierArg.vszCommentairePrlvtNew;
		}

		/// <summary>
		/// Reads the current record of rcdLfa into the struct through null-aware readers, then
		/// copies new values onto old ones so that a freshly loaded row counts as unchanged. The
		/// recordset must already be positioned on a record.
		/// </summary>
		private void TransfertOneEnregRcdOnStruOneLineEcheancier(ref StruRecondMission strRecondMissionArg, ref StruOneLineEcheancier strOneLineEcheancierArg)
		{
			strOneLineEcheancierArg.vlfMontantTTCNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "faeMontantTTC");
			strOneLineEcheancierArg.vlfMontantTTCEnDeviseEtrangere = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "faeMontantTTCEnDeviseEtrangere");
			strOneLineEcheancierArg.vlfImputationAvoirPrlvtNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "faeImputationAvoirPrlvt");
			// The database stores the non-collected flag as an integer, so it is read as an
			// integer and converted to a boolean.
			strOneLineEcheancierArg.bEcheanceNonPreleveeNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "faeEcheanceNonPrelevee"));
			strOneLineEcheancierArg.vszCommentairePrlvtNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "faeCommentairePrlvt");
			strOneLineEcheancierArg.vlNoEnregFae = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "faeNoEnreg");
			strOneLineEcheancierArg.vszGuidFae = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "faeGuid");
			strOneLineEcheancierArg.vDateEcheanceNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "faeDateEcheance");
			strOneLineEcheancierArg.vDateReglementNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "faeDateReglement");
			SetNewValuesToOldValuesOnStruOneLineEcheancier(ref strOneLineEcheancierArg);
		}

		/// <summary>
		/// Selects every instalment of the invoice ordered by due date, so grid rows appear
		/// chronologically and the last row is the one RecalculDerniereEcheanceOnEcheancierFacture
		/// adjusts.
		/// </summary>
		private string szRenvQryForTableauGeneriqueMissionEcheancierFact(ref StruRecondMission strRecondMissionArg)
		{
			string strQry;
			strQry = @"Select * ";
			strQry += @"From FactureEcheancier ";
			strQry += @" Where faeNoEnregFac = ";
			strQry += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
			strQry += @" Order By faeDateEcheance";
			return strQry;
		}

		/// <summary>
		/// Reads one grid row into the struct by fixed cell index: New values from 0 to 6, Old
		/// values from 7 to 12, record number from 13 and GUID from 14. Each amount passes through
		/// decimal-separator formatting, string-to-double conversion and rounding, to the
		/// currency's decimals or, for column 2, to the foreign currency's decimals.
		/// bOpenCloseDatabaseArg only controls whether that foreign decimal lookup may open the
		/// database.
		/// </summary>
		private void TransfertOneLineOnStruOneLineEcheancierDataGrid(ref StruRecondMission strRecondMissionArg, ref StruOneLineEcheancier strOneLineEcheancierArg, int lRowIndexArg, bool bOpenCloseDatabaseArg)
		{
			strOneLineEcheancierArg.vlfMontantTTCNew = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[1].Value), true, true), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
			strOneLineEcheancierArg.vlfMontantTTCOld = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[8].Value), true, true), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
			strOneLineEcheancierArg.vlfMontantTTCEnDeviseEtrangere = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[2].Value), true, true), ClassesDAO.Factures02.GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref strRecondMissionArg, bOpenCloseDatabaseArg));
			strOneLineEcheancierArg.vlfImputationAvoirPrlvtNew = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[4].Value), true, true), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
			strOneLineEcheancierArg.vlfImputationAvoirPrlvtOld = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[10].Value), true, true), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
			strOneLineEcheancierArg.bEcheanceNonPreleveeNew = ClassesDAO.Library.bReadOnDataGridViewCell(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[5].Value);
			strOneLineEcheancierArg.bEcheanceNonPreleveeOld = ClassesDAO.Library.bReadOnDataGridViewCell(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[11].Value);
			strOneLineEcheancierArg.vszCommentairePrlvtNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[6].Value, true);
			strOneLineEcheancierArg.vszCommentairePrlvtOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[12].Value, true);
			// The record number is parsed from text as well, so an empty cell on a new row ends up
			// as 0 after lNullZero in the callers.
			strOneLineEcheancierArg.vlNoEnregFae = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[13].Value), true);
			strOneLineEcheancierArg.vszGuidFae = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[14].Value, true);
			strOneLineEcheancierArg.vDateEcheanceNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[0].Value);
			strOneLineEcheancierArg.vDateEcheanceOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[7].Value);
			strOneLineEcheancierArg.vDateReglementNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[3].Value);
			strOneLineEcheancierArg.vDateReglementOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[9].Value);
		}

		/// <summary>
		/// Writes the struct back into one grid row at the same fixed indexes that
		/// TransfertOneLineOnStruOneLineEcheancierDataGrid reads. Amounts become fixed-decimal
		/// strings, so a TTC of 1234.5 with 2 currency decimals is shown with two decimals, and
		/// dates go through szRenvoieDatePourExportCoala. Callers that already hold a connection
		/// pass false for bOpenCloseDatabaseArg.
		/// </summary>
		private void TransfertStruOneLineEcheancierDataGridOnOneLineDataGrid(ref StruRecondMission strRecondMissionArg, ref StruOneLineEcheancier strOneLineEcheancierArg, int lRowIndexArg, bool bOpenCloseDatabaseArg)
		{
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[1].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineEcheancierArg.vlfMontantTTCNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[8].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineEcheancierArg.vlfMontantTTCOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[2].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineEcheancierArg.vlfMontantTTCEnDeviseEtrangere, ClassesDAO.Factures02.GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref strRecondMissionArg, bOpenCloseDatabaseArg), true));
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[4].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineEcheancierArg.vlfImputationAvoirPrlvtNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[10].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineEcheancierArg.vlfImputationAvoirPrlvtOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[5].Value = strOneLineEcheancierArg.bEcheanceNonPreleveeNew;
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[11].Value = strOneLineEcheancierArg.bEcheanceNonPreleveeOld;
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[6].Value = strOneLineEcheancierArg.vszCommentairePrlvtNew;
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[12].Value = strOneLineEcheancierArg.vszCommentairePrlvtOld;
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[13].Value = strOneLineEcheancierArg.vlNoEnregFae;
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[14].Value = strOneLineEcheancierArg.vszGuidFae;
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[0].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLineEcheancierArg.vDateEcheanceNew);
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[7].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLineEcheancierArg.vDateEcheanceOld);
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[3].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLineEcheancierArg.vDateReglementNew);
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows[lRowIndexArg].Cells[9].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLineEcheancierArg.vDateReglementOld);
		}
		
		/// <summary>
		/// Recomputes the two total labels by reading every grid row into the shared struct;
		/// afterwards that struct and lNoEnregLigne describe the last row. The first label sums the
		/// TTC amounts. The second sums only the imputation column: rows of 300 and 200 with an
		/// imputation of -50 on the second give 500 and -50. An empty grid shows 0 in both labels.
		/// </summary>
		public void CalcAndAffMontantTotalInGridEcheancierFact(ref StruRecondMission strRecondMissionArg)
		{
			double? vlfTotalMontant = 0; //Double 
			double? vlfTotalMontantAPreleverHorsNominatif = 0; //Double 

			// Runs from 0 to Rows.Count - 1 and is skipped when the grid has no rows.
			for (int lLigneInBenRecordset = 0; lLigneInBenRecordset <= strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows.Count - 1; lLigneInBenRecordset++)
			{
				strRecondMissionArg.strModifyFacture.lNoEnregLigne = lLigneInBenRecordset;
				TransfertOneLineOnStruOneLineEcheancierDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, strRecondMissionArg.strModifyFacture.lNoEnregLigne, true);
				vlfTotalMontant = vlfTotalMontant + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfMontantTTCNew), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
				vlfTotalMontantAPreleverHorsNominatif = (vlfTotalMontantAPreleverHorsNominatif + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfImputationAvoirPrlvtNew), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie()));
			}
			strRecondMissionArg.strModifyFacture.lblTotalMontantTTCEcheancier.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(vlfTotalMontant, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
			strRecondMissionArg.strModifyFacture.lblTotalMontantAPreleverEcheancier.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(vlfTotalMontantAPreleverHorsNominatif, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
		}

		/// <summary>
		/// Full reload of the schedule: refresh the invoice data, optionally recompute the last
		/// instalment, rebuild the columns (which also empties the rows), then add one grid row per
		/// record in due-date order and recompute the totals. The recompute has to come before the
		/// query so that the loaded amounts already include it.
		/// </summary>
		public void ChargerTableauGeneriqueForEcheancierFact(ref StruRecondMission strRecondMissionArg, bool bCalcMontantDernEcheanceArg)
		{
			bool bFinRecordset;
			string strQry;

			ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);
			if (bCalcMontantDernEcheanceArg) {
				RecalculDerniereEcheanceOnEcheancierFacture(ref strRecondMissionArg);
			}
			CreeColonnesTableauGeneriqueForEcheancierFact(ref strRecondMissionArg);
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
			strQry = szRenvQryForTableauGeneriqueMissionEcheancierFact(ref strRecondMissionArg);
			// The recordset is the shared rcdLfa, which
			// TransfertOneEnregRcdOnStruOneLineEcheancier reads from, so it must stay open and
			// positioned on the current record during the loop.
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondMissionArg.strModifyFacture.rcdLfa, strQry, strRecondMissionArg.strArg);
			if (((_Recordset)strRecondMissionArg.strModifyFacture.rcdLfa).RecordCount > 0) {
				((_Recordset)strRecondMissionArg.strModifyFacture.rcdLfa).MoveFirst();
				// Walks the records until EOF; lIndiceLigne tracks the grid row just added, which
				// matches the record's position because the rows were emptied by the column
				// rebuild.
				bFinRecordset = false;
				strRecondMissionArg.strModifyFacture.lIndiceLigne = 0;
				while (! bFinRecordset) {
					if (! ((_Recordset)strRecondMissionArg.strModifyFacture.rcdLfa).EOF) {
						strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows.Add();
						// The struct is reset before each record so that no value from the
						// previous row can carry over.
						strRecondMissionArg.strModifyFacture.strOneLineEcheancier.Initialize();
						TransfertOneEnregRcdOnStruOneLineEcheancier(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier);
						TransfertStruOneLineEcheancierDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, strRecondMissionArg.strModifyFacture.lIndiceLigne, false);
						((_Recordset)strRecondMissionArg.strModifyFacture.rcdLfa).MoveNext();
						strRecondMissionArg.strModifyFacture.lIndiceLigne = strRecondMissionArg.strModifyFacture.lIndiceLigne + 1;
					} else {
						bFinRecordset = true;
					}
				}
			}
			((_Recordset)strRecondMissionArg.strModifyFacture.rcdLfa).Close();
			// The totals are computed only after the connection is closed, so each row read inside
			// them may open its own connection for the foreign decimals.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
			CalcAndAffMontantTotalInGridEcheancierFact(ref strRecondMissionArg);
		}

		/// <summary>
		/// Clears the schedule: the invoice's instalment count, type and day setting are set to
		/// null and saved, then every FactureEcheancier record of the invoice is deleted. It opens
		/// no connection itself, so callers must open one first. It raises
		/// bReafficherDatasEcheancier for the caller.
		/// </summary>
		private void SetDatasEcheancierOnFactureToNull(ref StruRecondMission strRecondMissionArg)
		{
			string szRequete;

			strRecondMissionArg.strModifyFacture.strFac.vlFacNombreEcheance = null;
			strRecondMissionArg.strModifyFacture.strFac.vszFacTypeEcheance = null;
			strRecondMissionArg.strModifyFacture.strFac.vlFacNbreJoursMoisSemEcheance = null;
			ReecritAjoutEnreg01.bUpdateEnregTableFactures(strRecondMissionArg.strArg, ref strRecondMissionArg.strModifyFacture.strFac);
			szRequete = @"DELETE FROM FactureEcheancier ";
			szRequete += @" Where faeNoEnregFac = ";
			szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strRecondMissionArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
			strRecondMissionArg.strModifyFacture.bReafficherDatasEcheancier = true;
		}

		/// <summary>
		/// Asks for confirmation with No as the default button, reloads the invoice with both
		/// options set to true, and clears the whole schedule only when both steps succeed. A
		/// failed reload aborts silently.
		/// </summary>
		public void SuppressionRazAllLinesEcheancierFacture(ref StruRecondMission strRecondMissionArg)
		{
			string szConfirmation;
			bool bConfirmationOk = true;

			szConfirmation = @"Confirmez-vous la suppression de l'échéancier de la facture ?" + "\r\n";
			if (! ClassesDAO.Library.bDialogMess(true, szConfirmation, "Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No)) {
				bConfirmationOk = false;
			}
			if (bConfirmationOk) {
				if (! ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, true, true)) {
					bConfirmationOk = false;
				}
			}
			if (bConfirmationOk) {
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
				SetDatasEcheancierOnFactureToNull(ref strRecondMissionArg);
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
				strRecondMissionArg.strModifyFacture.bRechargerTableauEcheancier = true;
			}
		}

		/// <summary>
		/// When the non-collected box is ticked, the imputation becomes the negated TTC so that the
		/// instalment nets to zero: a TTC of 250 gives an imputation of -250. With the box unticked
		/// nothing changes, including an imputation set earlier.
		/// </summary>
		private void SetMontantTTCToImputationAvoir(ref StruRecondMission strRecondMissionArg, int lRowIndexArg)
		{
			if (strRecondMissionArg.strModifyFacture.strOneLineEcheancier.bEcheanceNonPreleveeNew) {
				strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfImputationAvoirPrlvtNew = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfMontantTTCNew) * -1), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
				TransfertStruOneLineEcheancierDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, lRowIndexArg, true);
			}
		}

		/// <summary>
		/// Reacts to the end of editing a cell and does nothing if the row matches its saved
		/// values. An empty due date is put back to its old value without saving. Columns 1, 3, 4,
		/// 5 and 6 first adjust dependent fields, then save the row with bCellValidatedArg true and
		/// no messages. Columns 2 and 0 never trigger a save here.
		/// </summary>
		public void dtgViewForEcheancierFactCellValidated01(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg)
		{
			bool bTesterEnregOnDataGrid = false;
			bool bLigneModifieeFound = true;

			TransfertOneLineOnStruOneLineEcheancierDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, lRowIndexArg, true);
			if (! bLigneModifieeForEcheancierFactDataGrid(ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier)) {
				bLigneModifieeFound = false;
			}
			if (bLigneModifieeFound) {
				switch (lColumnIndexArg) {
					case 0: // coloDateEcheanceNew
						if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vDateEcheanceNew)) {
							strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vDateEcheanceNew = strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vDateEcheanceOld;
							TransfertStruOneLineEcheancierDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, lRowIndexArg, true);
						}
						break;
					case 1: // coloMontantTTCNew
						// A changed TTC re-applies the ticked non-collected box, so the imputation
						// keeps following the amount.
						SetMontantTTCToImputationAvoir(ref strRecondMissionArg, lRowIndexArg);
						bTesterEnregOnDataGrid = true; // Pour provoquer l'enreg à la sortie de la cellule
						break;
					case 3: // coloDateReglementNew
						bTesterEnregOnDataGrid = true; // Pour provoquer l'enreg à la sortie de la cellule
						break;
					case 4: // coloImputationAvoirPrlvtNew
						// Imputations are stored as negative numbers, so a positive entry is
						// negated: typing 50 gives -50.
						if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfImputationAvoirPrlvtNew) > 0) {
							strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfImputationAvoirPrlvtNew = ClassesDAO.Library.vlfMoneyRounded(-1 * strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfImputationAvoirPrlvtNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
							TransfertStruOneLineEcheancierDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, lRowIndexArg, true);
						}
						// Any change to the imputation unticks the non-collected box, since the
						// imputation no longer has to equal the full amount.
						if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfImputationAvoirPrlvtNew) != ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfImputationAvoirPrlvtOld)) {
							strRecondMissionArg.strModifyFacture.strOneLineEcheancier.bEcheanceNonPreleveeNew = false;
							TransfertStruOneLineEcheancierDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, lRowIndexArg, true);
						}
						// Caps the imputation at the TTC: with a TTC of 30 and an imputation of
						// -50, 30 is less than 50, so the imputation becomes -30.
						if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfMontantTTCNew) < ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfImputationAvoirPrlvtNew) * -1 ) {
							strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfImputationAvoirPrlvtNew = ClassesDAO.Library.vlfMoneyRounded(-1 * strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlfMontantTTCNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
							TransfertStruOneLineEcheancierDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, lRowIndexArg, true);
						}
						bTesterEnregOnDataGrid = true; // Pour provoquer l'enreg à la sortie de la cellule
						break;
					case 5: // coloChkEcheanceNonPreleveeNew
						SetMontantTTCToImputationAvoir(ref strRecondMissionArg, lRowIndexArg);
						bTesterEnregOnDataGrid = true; // Pour provoquer l'enreg à la sortie de la cellule
						break;
					case 6: // coloCommentairePrlvtNew
						bTesterEnregOnDataGrid = true; // Pour provoquer l'enreg à la sortie de la cellule
						break;
				} // switch
			}
			if (bTesterEnregOnDataGrid) {
				bTesterOneLineForForEcheancierFact(ref strRecondMissionArg, lRowIndexArg, true, false);
			}
		}

		/// <summary>
		/// Adds a blank line at the end of the grid and makes its first cell current, but only
		/// after the current row passes bTesterOneLineForForEcheancierFact with messages on and
		/// revert on failure; with an empty grid there is nothing to check. Returns false, and adds
		/// nothing, when that check fails.
		/// </summary>
		public bool bAddOneLineInDataGridPriberelWithStruOneLineLstEcheancier(ref StruRecondMission strRecondMissionArg)
		{
			int lLastRowIndex;
			bool bTesterDonneesPriberelOk;

			if (strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows.Count > 0) {
				bTesterDonneesPriberelOk = bTesterOneLineForForEcheancierFact(ref strRecondMissionArg, strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.CurrentRow.Index, false, true);
			} else {
				bTesterDonneesPriberelOk = true;
			}
			if (bTesterDonneesPriberelOk) {
				// Resets the struct and copies its values to the Old fields, so the blank row has
				// equal old and new values; it has no record number yet, so the first validation
				// will still check and insert it.
				strRecondMissionArg.strModifyFacture.strOneLineEcheancier.Initialize();
				strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows.Add();
				lLastRowIndex = strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows.GetLastRow(DataGridViewElementStates.None);
				SetNewValuesToOldValuesOnStruOneLineEcheancier(ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier);
				TransfertStruOneLineEcheancierDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, lLastRowIndex, true);
				DataGridView01.SetCurrentRowAndCurrentCell(ref strRecondMissionArg.strModifyFacture.grdDataGridEcheancier, lLastRowIndex, 0, true);
			}
			return bTesterDonneesPriberelOk;
		}

		/// <summary>
		/// Deletes one instalment after confirmation. The row is read from grdDataGridEcheancier's
		/// current row. When it is the invoice's only instalment, a second confirmation warns that
		/// the whole schedule will be cleared, and SetDatasEcheancierOnFactureToNull is used
		/// instead of a single delete.
		/// </summary>
		public void SuppressionLigForFactureWithStruOneLineEcheancier(ref StruRecondMission strRecondMissionArg)
		{
			string szConfirmation;
			string szMess;
			string szRequete;
			bool bConfirmationOk = true;
			bool bMontantEcheanceIsZero = false;

			szConfirmation = @"Confirmez-vous la suppression de cette ligne ?";
			// Nothing happens without a current row; the row is read into the struct before
			// asking, so its record number is known for the delete below.
			if (! ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.CurrentRow)) {
				TransfertOneLineOnStruOneLineEcheancierDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineEcheancier, strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.CurrentRow.Index, true);
				if (! ClassesDAO.Library.bDialogMess(true, szConfirmation, "Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes)) {
					bConfirmationOk = false;
				}
				if (bConfirmationOk) {
					if (! ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, true, true)) {
						bConfirmationOk = false;
					}
				}
				if (bConfirmationOk) {
					// A second confirmation is needed when this is the invoice's last instalment;
					// answering No cancels everything.
					if (bExisteOneEnregInFactureEcheancier(ref strRecondMissionArg, true)) {
						szMess = "La suppression de cette seule échéance mettra à nul ";
						szMess += "les données de l'échéancier de la facture.\r\n";
						szMess += szConfirmation;
						if (! ClassesDAO.Library.bDialogMess(true, szMess, "Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes)) {
							bConfirmationOk = false;
						} else {
							bMontantEcheanceIsZero = true;
						}
					}
				}
				if (bConfirmationOk) {
					ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
					// When the flag is set, the whole schedule is cleared including the invoice's
					// schedule fields; otherwise only the record with this row's number is
					// deleted.
					if (bMontantEcheanceIsZero) {
						SetDatasEcheancierOnFactureToNull(ref strRecondMissionArg);
					} else {
						szRequete = @"DELETE FROM FactureEcheancier ";
						szRequete += @" Where faeNoEnreg = ";
						szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.strOneLineEcheancier.vlNoEnregFae, false);
						ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strRecondMissionArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
					}
					ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

					// The last instalment is recomputed only when others remain, because after a
					// full clear there is no due date to adjust.
					if (! bMontantEcheanceIsZero) {
						RecalculDerniereEcheanceOnEcheancierFacture(ref strRecondMissionArg);
					}
					strRecondMissionArg.strModifyFacture.bRechargerTableauEcheancier = true;
					// The row is removed from the grid directly, and bRechargerTableauEcheancier
					// is raised so the caller can reload everything.
					strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.Rows.RemoveAt(strRecondMissionArg.strModifyFacture.grdDataGridEcheancier.CurrentRow.Index);
				}
			}
		}

		/// <summary>
		/// Fills vDateMaxEcheance with the invoice's latest due date and, when there is one, sums
		/// the TTC and foreign amounts of every instalment with a different date. All three results
		/// start as null, so an invoice without instalments leaves them null. It opens no
		/// connection itself, so the caller must hold one.
		/// </summary>
		private void RechDernDateEcheanceInFactureEcheancier(ref StruRecondMission strRecondMissionArg)
		{
			ADODB.Recordset rcdRecApp ;
			string szRqy;
			string szAlias;
			string szAliasSum1;
			string szAliasSum2;

			rcdRecApp = new ADODB.Recordset();
			strRecondMissionArg.strModifyFacture.vDateMaxEcheance = null;
			strRecondMissionArg.strModifyFacture.vlfSumMontantTTCEcheancier = null;
			strRecondMissionArg.strModifyFacture.vlfSumMontantTTCEcheancierEnDeviseEtrangere = null;
			szAlias = @"MaxDateFae001";
			szRqy = @"Select Max(faeDateEcheance) As " + szAlias + @" From FactureEcheancier Where faeNoEnregFac = ";
			szRqy += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRecApp, szRqy, strRecondMissionArg.strArg);
			if (rcdRecApp.RecordCount > 0) {
				strRecondMissionArg.strModifyFacture.vDateMaxEcheance = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdRecApp, szAlias);
			}
			rcdRecApp.Close();
			if (! ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strModifyFacture.vDateMaxEcheance)) {
				szAliasSum1 = @"SumMontantTTCFae001";
				szAliasSum2 = @"SumMontantTTCFae002";
				szRqy = @"Select Sum(faeMontantTTC) As " + szAliasSum1;
				szRqy += @", Sum(faeMontantTTCEnDeviseEtrangere) As " + szAliasSum2;
				szRqy += @" From FactureEcheancier ";
				szRqy += @" Where faeNoEnregFac = ";
				szRqy += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
				// Leaves out every instalment on the latest date; since
				// bTesterDatasEcheancierFact01 rejects duplicate due dates, that is normally just
				// the last instalment.
				szRqy += @" And faeDateEcheance <> ";
				szRqy += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strRecondMissionArg.strModifyFacture.vDateMaxEcheance, false);
				ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdRecApp, szRqy, strRecondMissionArg.strArg);
				if (rcdRecApp.RecordCount > 0) {
					// A null sum, such as when the latest instalment is the only one, becomes 0
					// through lfNullZero before rounding.
					strRecondMissionArg.strModifyFacture.vlfSumMontantTTCEcheancier = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecApp, szAliasSum1)), strRecondMissionArg.strDecimalisation.lNbreDecimalesForMonnaie);
					strRecondMissionArg.strModifyFacture.vlfSumMontantTTCEcheancierEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdRecApp, szAliasSum2)), ClassesDAO.Factures02.GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref strRecondMissionArg, false));
				}
				rcdRecApp.Close();
			}
		}

		/// <summary>
		/// Sets the latest-dated instalment to whatever the invoice still owes after all the
		/// others, in both currencies. Nothing is done when
		/// bRechMontantDuOneFactureWithStruRecondMission returns false or when the invoice has no
		/// instalments. A negative result is saved anyway and only triggers a warning.
		/// </summary>
		private void RecalculDerniereEcheanceOnEcheancierFacture(ref StruRecondMission strRecondMissionArg)
		{
			TableFactureEcheancier wTbaFae = new TableFactureEcheancier();
			if (ClassesDAO.Factures01.bRechMontantDuOneFactureWithStruRecondMission(ref strRecondMissionArg)) {
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
				RechDernDateEcheanceInFactureEcheancier(ref strRecondMissionArg);
				if (! ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strModifyFacture.vDateMaxEcheance)) {
					wTbaFae.vlFaeNoEnregFac = strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm;
					wTbaFae.vFaeDateEcheance = strRecondMissionArg.strModifyFacture.vDateMaxEcheance;
					ClassesDAO.RechEnregTables.bRechEnregTableFactureEcheancierWithDateEcheance(strRecondMissionArg.strArg, wTbaFae);
					// Example: with 1000 due and 600 on the other instalments, the last one
					// becomes 400; with 1100 on the others it becomes -100, which triggers the
					// warning below.
					wTbaFae.vlfFaeMontantTTC = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFai.vlfFaiMontantDu) - ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.vlfSumMontantTTCEcheancier), strRecondMissionArg.strDecimalisation.lNbreDecimalesForMonnaie);
					// The foreign-currency amount follows the same rule, using the foreign amount
					// due and that currency's number of decimals.
					wTbaFae.vlfFaeMontantTTCEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFid.vlfFidMontantDu) - ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.vlfSumMontantTTCEcheancierEnDeviseEtrangere), ClassesDAO.Factures02.GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref strRecondMissionArg, false));
					ReecritAjoutEnreg01.bUpdateEnregTableFactureEcheancier(ref strRecondMissionArg.strArg, ref wTbaFae);
					if (ClassesDAO.CopyLibrary.lfNullZero(wTbaFae.vlfFaeMontantTTC) < 0) {
						string szMess = "Attention ! La dernière échéance a un montant négatif.";
						ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");
					}
				}
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
			}
		}

		/// <summary>
		/// Exports the invoice's instalments to a spreadsheet by filling the export part of a reset
		/// filter structure (field list, WHERE clause, empty GROUP BY, table name and file name)
		/// and handing it to AttacherTable01. The file name is "FactureEcheancier_" followed by the
		/// invoice's record number, so invoice 1234 gives FactureEcheancier_1234 and a null number
		/// gives FactureEcheancier_0.
		/// </summary>
		public void LancerExportExcelEcheancierWithStruRecondMission(ref StruRecondMission strRecondMissionArg)
		{
			CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
			CalneLia.BillingCore.Database.AppliFiltrePrcp01 appliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			AttacherTable01 attacherTable01;
			string szListeFields;
			string szClauseWhere;
			string szPathFileName;

			strFiltrePrcp01.Initialize();
			// The filter is reset before use so that only the export settings set below apply.
			appliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strFiltrePrcp01);
			// The export omits the foreign-currency amount, the GUID and the invoice link columns.
			szListeFields = @"faeNoEnreg, faeDateEcheance, faeMontantTTC, faeDateReglement, ";
			szListeFields += @"faeImputationAvoirPrlvt, faeEcheanceNonPrelevee, ";
			szListeFields += @"faeCommentairePrlvt";
			szClauseWhere = @" Where faeNoEnregFac = ";
			szClauseWhere += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
			szPathFileName = @"FactureEcheancier_" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm));
			strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = szListeFields;
			strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szClauseWhere;
			strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
			strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "FactureEcheancier";
			strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szPathFileName;
			attacherTable01 = new AttacherTable01(ArgumentsDAO, ClassesDAO);
			attacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(strRecondMissionArg.strArg, strFiltrePrcp01, true);
		}
	}
}
