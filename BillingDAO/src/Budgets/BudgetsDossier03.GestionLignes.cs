/*
 * Handles row-level edits on a mission's global budget grid: right-clicks on cells, deleting the
 * current row, adding a row for a chosen collaborator, and giving one collaborator to every row.
 * All four work through the strOneLineMissBudgGlob structure inside strMissionBudgetArg, which is
 * passed by ref. A grid row is copied into that structure, the structure is changed, and the
 * result is written back to the grid with TransfertStruOneLineMissBudgPriberelOnOneLineDataGrid,
 * so the read must come before any edit. Right-click, delete and bulk assignment first ask
 * BudgetsActivites00.bModifActiviteCollaboPeriodicitePossible whether the record may change, while
 * add and bulk assignment first check the current row with bTesterOneLineForMissBudgPriberelGlob.
 * Single-row actions report problems in dialog boxes, whereas the bulk pass writes them to an
 * error table and shows a report at the end.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace BillingDAO.Budgets
{
	public partial class BudgetsDossier03
	{

		/// <summary>
		/// Routes a right-click on a grid cell by column. Column 0 picks a collaborator, columns 1
		/// to 48 go to ClickDroitHeureMinute with the matching monthly minutes field, and column 49
		/// picks a periodicity. The row is always loaded into strOneLineMissBudgGlob, but nothing
		/// else happens if the permission check refuses.
		/// </summary>
		public void AppelFenetresChoixForMissBudgPriberelGlob01(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e, ref bool bLoadDataGridPriberelGlobArg)
		{
			// Result of the permission check; when false, the whole column switch is skipped.
			bool bCollaboPeriodiciteChgt;
			string szCodeCollaboNew;

			// lecture d'une ligne déjà enregistrée dans les objets strOneLineMissBudgGlob et strOneLineMissBudgDet
			TransfertOneLineOnStruOneLineMissBudgPriberelDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

			// The record number vlNoEnregBua comes from the structure loaded just above, which is
			// why the transfer must run first. ModifGenerique with no table name and dialog-box
			// output means a refusal is shown to the user on the spot.
			bCollaboPeriodiciteChgt = (ClassesDAO.BudgetsActivites00.bModifActiviteCollaboPeriodicitePossible(ref strMissionBudgetArg.strArg, null, lRowIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregBua, ConstantsTypes.EnumModifEnregInBua.ModifGenerique, ClassesDAO.Library.enumSortieMessWithDialogBoxArg(true)));
			if (bCollaboPeriodiciteChgt)
			{
				// Any column index outside 0 to 49 matches no case and leaves the row as loaded.
				switch (iColumnIndexArg)
				{
					case 49: // Groupe Activité
						// Three steps run in order on the shared structure: the periodicity
						// choice, then the follow-up on cumulative hours with the flag false, then
						// the write-back. Writing back earlier would put stale values into the
						// grid.
						AppelChoixPeriodiciteForMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg);
						ApresModifNbreHeuresCumulMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, false);
						TransfertStruOneLineMissBudgPriberelOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
						break;
					case 0:
						{
							// Appel de la fenêtre de choix du collabo
							Forms.FrmChoixCollabo01 frmFrmChoixCollabo = new Forms.FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
							ClassesDAO.BudgetsActivites00.AppelFrmChoixCollabo01WithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, ref frmFrmChoixCollabo);
							// The chosen code goes through szNullVide, and only a result longer
							// than zero characters updates the row. An empty code leaves both the
							// structure and the grid as they were.
							szCodeCollaboNew = ClassesDAO.CopyLibrary.szNullVide(frmFrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo);
							if (Strings.Len(szCodeCollaboNew) > 0)
							{
								strMissionBudgetArg.strOneLineMissBudgGlob.szNomCollaboNew = frmFrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
								strMissionBudgetArg.strOneLineMissBudgGlob.szCodeCollaboNew = frmFrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
								TransfertStruOneLineMissBudgPriberelOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);
								// The row is written to the grid before this check. The check runs
								// with EnumSortieMess.None and no error table, and its returned
								// flag is not used, so this method does not undo the new
								// collaborator whatever the result.
								bTesterOneLineForMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, null, ConstantsTypes.EnumSortieMess.None);
							}
							break;
						}
					// Columns 1 to 48 map one-to-one onto vlNbreMinMoisNew01 to
					// vlNbreMinMoisNew48. For example, a click in column 3 passes
					// vlNbreMinMoisNew03. The reload flag is passed by ref so
					// ClickDroitHeureMinute can set it for the caller.
					case 1:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew01, ref bLoadDataGridPriberelGlobArg);
						break;
					case 2:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew02, ref bLoadDataGridPriberelGlobArg);
						break;
					case 3:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew03, ref bLoadDataGridPriberelGlobArg);
						break;
					case 4:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew04, ref bLoadDataGridPriberelGlobArg);
						break;
					case 5:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew05, ref bLoadDataGridPriberelGlobArg);
						break;
					case 6:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew06, ref bLoadDataGridPriberelGlobArg);
						break;
					case 7:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew07, ref bLoadDataGridPriberelGlobArg);
						break;
					case 8:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew08, ref bLoadDataGridPriberelGlobArg);
						break;
					case 9:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew09, ref bLoadDataGridPriberelGlobArg);
						break;
					case 10:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew10, ref bLoadDataGridPriberelGlobArg);
						break;
					case 11:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew11, ref bLoadDataGridPriberelGlobArg);
						break;
					case 12:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew12, ref bLoadDataGridPriberelGlobArg);
						break;
					case 13:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew13, ref bLoadDataGridPriberelGlobArg);
						break;
					case 14:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew14, ref bLoadDataGridPriberelGlobArg);
						break;
					case 15:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew15, ref bLoadDataGridPriberelGlobArg);
						break;
					case 16:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew16, ref bLoadDataGridPriberelGlobArg);
						break;
					case 17:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew17, ref bLoadDataGridPriberelGlobArg);
						break;
					case 18:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew18, ref bLoadDataGridPriberelGlobArg);
						break;
					case 19:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew19, ref bLoadDataGridPriberelGlobArg);
						break;
					case 20:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew20, ref bLoadDataGridPriberelGlobArg);
						break;
					case 21:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew21, ref bLoadDataGridPriberelGlobArg);
						break;
					case 22:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew22, ref bLoadDataGridPriberelGlobArg);
						break;
					case 23:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew23, ref bLoadDataGridPriberelGlobArg);
						break;
					case 24:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew24, ref bLoadDataGridPriberelGlobArg);
						break;
					case 25:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew25, ref bLoadDataGridPriberelGlobArg);
						break;
					case 26:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew26, ref bLoadDataGridPriberelGlobArg);
						break;
					case 27:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew27, ref bLoadDataGridPriberelGlobArg);
						break;
					case 28:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew28, ref bLoadDataGridPriberelGlobArg);
						break;
					case 29:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew29, ref bLoadDataGridPriberelGlobArg);
						break;
					case 30:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew30, ref bLoadDataGridPriberelGlobArg);
						break;
					case 31:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew31, ref bLoadDataGridPriberelGlobArg);
						break;
					case 32:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew32, ref bLoadDataGridPriberelGlobArg);
						break;
					case 33:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew33, ref bLoadDataGridPriberelGlobArg);
						break;
					case 34:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew34, ref bLoadDataGridPriberelGlobArg);
						break;
					case 35:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew35, ref bLoadDataGridPriberelGlobArg);
						break;
					case 36:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew36, ref bLoadDataGridPriberelGlobArg);
						break;
					case 37:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew37, ref bLoadDataGridPriberelGlobArg);
						break;
					case 38:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew38, ref bLoadDataGridPriberelGlobArg);
						break;
					case 39:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew39, ref bLoadDataGridPriberelGlobArg);
						break;
					case 40:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew40, ref bLoadDataGridPriberelGlobArg);
						break;
					case 41:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew41, ref bLoadDataGridPriberelGlobArg);
						break;
					case 42:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew42, ref bLoadDataGridPriberelGlobArg);
						break;
					case 43:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew43, ref bLoadDataGridPriberelGlobArg);
						break;
					case 44:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew44, ref bLoadDataGridPriberelGlobArg);
						break;
					case 45:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew45, ref bLoadDataGridPriberelGlobArg);
						break;
					case 46:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew46, ref bLoadDataGridPriberelGlobArg);
						break;
					case 47:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew47, ref bLoadDataGridPriberelGlobArg);
						break;
					case 48:
						ClickDroitHeureMinute(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, iColumnIndexArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew48, ref bLoadDataGridPriberelGlobArg);
						break;
				}
			}
		}

		/// <summary>
		/// Deletes the grid's current row after three gates pass in turn: the user confirms, the
		/// row is loaded, and the Suppression permission check passes. The stored records are then
		/// removed through BudgetsDossier02 by their vlNoEnregBua, and only after that is the grid
		/// row removed.
		/// </summary>
		public void SuppressionLigForMissBudgPriberelGlobWithStruOneLineMissBudgGlob(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			string szMessageArg = "";
			// Starts true and carries the outcome from one gate to the next. Any gate that fails
			// stops the later steps.
			bool bTrtOk = true;
			
			// With no current row there is no prompt and nothing is deleted.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.grdDataGridPriberelGlob.CurrentRow))
			{
				szMessageArg = "Confirmez-vous la suppression de cette ligne ?";
				// Yes is the default button. Any answer other than a confirmation sets the flag to
				// false.
				if (!ClassesDAO.Library.bDialogMess(true, szMessageArg, "Fabrikam Practice Suite", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
				{
					bTrtOk = false;
				}

				if (bTrtOk)
				{
					// Loading the row here supplies the vlNoEnregBua used by both the permission
					// check and the deletion below.
					TransfertOneLineOnStruOneLineMissBudgPriberelDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridPriberelGlob.CurrentRow.Index);
					bTrtOk = ClassesDAO.BudgetsActivites00.bModifActiviteCollaboPeriodicitePossible(ref strMissionBudgetArg.strArg, null, strMissionBudgetArg.grdDataGridPriberelGlob.CurrentRow.Index, strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregBua, ConstantsTypes.EnumModifEnregInBua.Suppression, ClassesDAO.Library.enumSortieMessWithDialogBoxArg(true));
				}

				if (bTrtOk)
				{
					// The stored deletion runs first, while CurrentRow still points at the row.
					// Removing the grid row first would move CurrentRow and lose the index passed
					// to RemoveAt.
					ClassesDAO.BudgetsDossier02.SuppressionLigMissBudgWithStruOneLineMissBudgDet(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregBua, true);
					strMissionBudgetArg.grdDataGridPriberelGlob.Rows.RemoveAt(strMissionBudgetArg.grdDataGridPriberelGlob.CurrentRow.Index);
				}
			}
		}

		/// <summary>
		/// Adds a row for a collaborator picked in the chooser. On a non-empty grid the current row
		/// must pass the check first, with errors shown in dialog boxes. Returns false only when
		/// that check fails. Cancelling the chooser still returns true without adding anything.
		/// </summary>
		public bool bAddOneLineInDataGridPriberelWithStruOneLineMissBudgGlob(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			bool bTrtOk;
			int lNewLineIndex;

			// An empty grid has no current row to check, so adding goes straight on.
			if (strMissionBudgetArg.grdDataGridPriberelGlob.Rows.Count > 0)
			{
				bTrtOk = bTesterOneLineForMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridPriberelGlob.CurrentRow.Index, null, ConstantsTypes.EnumSortieMess.DialogBox);
			}
			else
			{
				bTrtOk = true;
			}

			if (bTrtOk)
			{
				// Appel de la fenêtre de choix du collabo
				Forms.FrmChoixCollabo01 frmFrmChoixCollabo = new Forms.FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
				ClassesDAO.BudgetsActivites00.AppelFrmChoixCollabo01WithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, ref frmFrmChoixCollabo);
				// A row is added only when the chooser reports a validated choice through
				// gbValiderResFrm.
				if (frmFrmChoixCollabo.gbValiderResFrm)
				{
					// Resets the shared structure so the new row does not inherit fields from
					// whichever row was loaded last.
					strMissionBudgetArg.strOneLineMissBudgGlob.Initialize();
					strMissionBudgetArg.grdDataGridPriberelGlob.Rows.Add();
					// Takes the index of the last row in the grid as the position of the row just
					// added. Everything below writes to this index.
					lNewLineIndex = strMissionBudgetArg.grdDataGridPriberelGlob.Rows.GetLastRow(DataGridViewElementStates.None);

					strMissionBudgetArg.strOneLineMissBudgGlob.szNomCollaboNew = frmFrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
					strMissionBudgetArg.strOneLineMissBudgGlob.szCodeCollaboNew = frmFrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
					// Runs after both collaborator fields are set and before the write-back, so
					// the old-values side of the structure is filled from the chosen collaborator
					// rather than from the reset state.
					SetNewValuesToOldValuesOnStruOneLineMissBudgGlob(ref strMissionBudgetArg.strOneLineMissBudgGlob);
					TransfertStruOneLineMissBudgPriberelOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lNewLineIndex);
					// Makes the new row current at column 0, so later actions that use CurrentRow,
					// such as delete or the checks in add and bulk assignment, act on it.
					DataGridView01.SetCurrentRowAndCurrentCell(ref strMissionBudgetArg.grdDataGridPriberelGlob, lNewLineIndex, 0, true);
				}
			}

			return bTrtOk;
		}

		/// <summary>
		/// Gives one chosen collaborator to every row of the grid. It requires a non-empty grid
		/// whose current row passes the check, and a validated choice in the chooser. Each row is
		/// then loaded, checked for ModifCollabor permission, updated, written back and checked
		/// again. A row that fails the second check gets its old values back. Refusals and errors
		/// go to the error table, which is turned into a report once the database is closed.
		/// </summary>
		public void AffecterCollaborToAllLinesPriberelGlobOneMission(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			// The chooser is built before any check, so it exists even when the method stops on an
			// empty grid.
			Forms.FrmChoixCollabo01 frmFrmChoixCollabo = new Forms.FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
			bool bTrtOk;
			// One table name links the permission checks, the row checks and the final report, so
			// all messages from one run end up in the same report.
			string szNomTable = "AFF_COLL_BDTGLOB";
			int lNoEnregLigne;
			
			if (strMissionBudgetArg.grdDataGridPriberelGlob.Rows.Count > 0)
			{
				bTrtOk = bTesterOneLineForMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridPriberelGlob.CurrentRow.Index, null, ConstantsTypes.EnumSortieMess.DialogBox);
			}
			else
			{
				// Unlike add, an empty grid stops this method at once, since there is nothing to
				// reassign.
				bTrtOk = false;
			}

			if (bTrtOk)
			{
				// Appel de la fenêtre de choix du collabo
				ClassesDAO.BudgetsActivites00.AppelFrmChoixCollabo01WithStruMissionBudget(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, ref frmFrmChoixCollabo);
				// If the user leaves the chooser without validating, no database is opened and no
				// row changes.
				if (! frmFrmChoixCollabo.gbValiderResFrm)
				{
					bTrtOk = false;
				}
			}

			if (bTrtOk)
			{
				// Ouverture de la base SQL
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

				// Suppression de la table d'erreur
				ClassesDAO.SupprTablesTemp01.SupprTableErreur(strMissionBudgetArg.strArg, szNomTable);

				// Goes through every row from index 0 to Count - 1. For example, a grid with 3
				// rows visits 0, 1 and 2.
				for (lNoEnregLigne = 0; lNoEnregLigne <= strMissionBudgetArg.grdDataGridPriberelGlob.Rows.Count - 1; lNoEnregLigne++)
				{
					// The index is also kept in strMissionBudgetArg, which is passed by ref to
					// every call in the loop.
					strMissionBudgetArg.lNoEnregLigne = lNoEnregLigne;
					TransfertOneLineOnStruOneLineMissBudgPriberelDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne);
					// With TableErreur output, a refusal is written to AFF_COLL_BDTGLOB instead of
					// opening a dialog, so the loop runs to the end. A refused row keeps its
					// current collaborator and is not written back.
					if (ClassesDAO.BudgetsActivites00.bModifActiviteCollaboPeriodicitePossible(ref strMissionBudgetArg.strArg, szNomTable, strMissionBudgetArg.lNoEnregLigne, strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregBua, ConstantsTypes.EnumModifEnregInBua.ModifCollabor, ConstantsTypes.EnumSortieMess.TableErreur))
					{
						strMissionBudgetArg.strOneLineMissBudgGlob.szNomCollaboNew = frmFrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
						strMissionBudgetArg.strOneLineMissBudgGlob.szCodeCollaboNew = frmFrmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
						TransfertStruOneLineMissBudgPriberelOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne);
						// The row is first written to the grid with the new collaborator and then
						// checked, with any error recorded in the same table.
						if (! bTesterOneLineForMissBudgPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne, szNomTable, ConstantsTypes.EnumSortieMess.TableErreur))
						{
							// On a failed check, the old values are put back into the structure
							// and then written to the grid, so the row shows its previous
							// collaborator again.
							RemettreOldValuesOnStruOneLineMissBudgGlob(ref strMissionBudgetArg.strOneLineMissBudgGlob);
							TransfertStruOneLineMissBudgPriberelOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne);
						}
					}
				}

				// Fermeture de la base SQL
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

				// Transfert dans la table temporaire TJO et affichage du rapport
				LibrariesBdd.TempJournal01 clsTempJournalDAO = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
				// Runs after the database is closed and only when the loop ran. It moves the
				// collected error lines into the temporary journal table and displays them as a
				// report.
				clsTempJournalDAO.TransfertErrVersTjoAndAfficheReport(strMissionBudgetArg.strArg, szNomTable, true, true);
			}
		}
	}
}
