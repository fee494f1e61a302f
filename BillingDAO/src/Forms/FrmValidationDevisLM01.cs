/*
 * Edits the grid of time-budget activity lines for one mission. Each double-click, right-click or
 * committed cell copies the form data and the chosen row into a fresh StruDatasValidDevis.
 * BudgetsActivites00 then decides whether the row may change, and GestionDatasDevis07 writes the
 * structure back to the row. Picker dialogs supply the activity, periodicity, collaborator or day
 * dates, and buttons add, delete and save lines. gbLeaveDtgGridActPriberelFrm is set by GotFocus
 * and Leave and turns row validation off once focus has left the grid. The grids are created in
 * code by the Add...OnForm methods, so none of these grid handlers fire before that creation has
 * run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Forms;

namespace BillingDAO.Forms
{
	public partial class FrmValidationDevisLM01 : System.Windows.Forms.Form
	{
		#region Methodes
		/// <summary>
		/// Shared by the double-click and right-click handlers. Row lRowIndexArg is loaded into a
		/// new structure. If BudgetsActivites00 refuses the change, the old values go back to the
		/// row. Otherwise the column picks the dialog: 0 activity, 1 periodicity, 2 collaborator, 4
		/// day dates. Any other column index, including -1 for the row header, does nothing. Each
		/// branch writes the row back only when the dialog yields a selection.
		/// </summary>
		private void appelFenetresChoixForActPriberelOnOneLineFrm(int lRowIndexArg, int lColumnIndexArg)
		{
			// A new structure is built on each call, so nothing from an earlier row survives
			// except what TransfererDatasToStruDatasValidDevis copies from the form.
			StruDatasValidDevis strDatasValidDevisLoc = new StruDatasValidDevis(ArgumentsDAO, ClassesDAO);
			TransfererDatasToStruDatasValidDevis(ref strDatasValidDevisLoc);
			ClassesDAO.GestionDatasDevis07.TransfertOneLineOnStruActPriberelDataGrid(ref strDatasValidDevisLoc, lRowIndexArg);
			// The check runs in generic-modification mode and reports its message in a dialog box.
			// Only a true result lets a picker open.
			if (ClassesDAO.BudgetsActivites00.bModifOneEnregInBudgetsActivitesPossible(ref strDatasValidDevisLoc.strArg, null, lRowIndexArg,
				ref strDatasValidDevisLoc.strOneLineModifLigPriberelDet, EnumModifEnregInBua.ModifGenerique, EnumSortieMess.DialogBox, true))
			{
				switch (lColumnIndexArg)
				{
					case 0:
						{
							//Activité.
							var FrmChoixProdLoc = new FrmChoixProduit02(ArgumentsDAO, ClassesDAO) {
								gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.BudgetMission,
								gEnumCodeProduitSaisie = EnumCodeProduitSaisie.NonDefini,
								gszCodeCategorieVpdFrm = "TP",
								gviChoixVerrouProduitVpdFrm = 1,
								gviChoixLettMissTravMissVpdFrm = 3,
								gviChoixInterneExterneVpdFrm = 3,
								gbAvecProduitsVerrouillesVpdFrm = false,
								gbWithOnlyActivitesLettreMissionVpdFrm = false,
								gbAvecProduitIndefiniVpdFrm = false,
								gbChoixProduitObligatoireVpdFrm = true
							};
							// The picker is modal, so its result fields are read only after the
							// user closes it.
							FrmChoixProdLoc.ShowDialog();
							// Both the validate flag and a product record number are needed.
							// lNullZero turns a null number into 0, so a null choice counts as no
							// choice.
							if (FrmChoixProdLoc.gbValiderResFrm && ClassesDAO.CopyLibrary.lNullZero(FrmChoixProdLoc.gvlNoEnregProduitSelectionneResFrm) != 0)
							{
								//Ouvrir la base.
								ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisLoc.strArg);
								//Test dataset produit.
								var tblProduitsLoc = new Tables.TableProduits() { vlPrdNoEnreg = FrmChoixProdLoc.gvlNoEnregProduitSelectionneResFrm };
								// The two extra product tables are filled by the lookup, but only
								// the main product fields are copied below.
								Tables.TableProduitTer tblProduitTerLoc = new Tables.TableProduitTer();
								Tables.TableProduitAutre tblProduitAutreLoc = new Tables.TableProduitAutre();
								// The database is opened just for this lookup and closed straight
								// after, before the row is touched.
								ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasValidDevisLoc.strArg, tblProduitsLoc, tblProduitTerLoc, tblProduitAutreLoc);
								//Fermer la base.
								ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisLoc.strArg.strTbaSql);
								strDatasValidDevisLoc.strOneLineModifLigPriberelDet.szLibelleActiviteNewFrm = tblProduitsLoc.vszPrdLibelleProduit;
								strDatasValidDevisLoc.strOneLineModifLigPriberelDet.szCodeProduitNewFrm = tblProduitsLoc.vszPrdCodeProduit;
								strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vlNoEnregPrdNewFrm = tblProduitsLoc.vlPrdNoEnreg;
								ClassesDAO.GestionDatasDevis07.TransfertStruActPriberelOnOneLineDataGrid(ref strDatasValidDevisLoc, lRowIndexArg);
							}
							break;
						}

					case 1:
						{
							//Périodicité.
							var FrmPeriodiciteLoc = new FrmChoixPeriodicitePRIBEREL01(ArgumentsDAO, ClassesDAO);
							// Unlike the activity branch, only a non-zero periodicity record
							// number is tested here, with no validate flag.
							FrmPeriodiciteLoc.ShowDialog();
							if (ClassesDAO.CopyLibrary.lNullZero(FrmPeriodiciteLoc.gvlMbuNoEnregResFrm) != 0)
							{
								//Ouvrir la base.
								ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisLoc.strArg);
								//Test dataset période.
								var tblPeriodiciteLoc = new Tables.TablePeriodicite() { vlMbuNoEnreg = FrmPeriodiciteLoc.gvlMbuNoEnregResFrm };
								ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strDatasValidDevisLoc.strArg, tblPeriodiciteLoc);
								//Fermer la base.
								ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisLoc.strArg.strTbaSql);
								// The weekly flag is stored as an integer and turned into a
								// boolean. When it is set, the day-of-month is cleared to null
								// before the row is rewritten.
								if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tblPeriodiciteLoc.viMbuPeriodiciteHebdomadaire))
								{
									strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm = null;
								}
								strDatasValidDevisLoc.strOneLineModifLigPriberelDet.szLibellePeriodiciteNewFrm = tblPeriodiciteLoc.vszMbuLibellePeriodicite;
								strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vlNoEnregMbuNewFrm = tblPeriodiciteLoc.vlMbuNoEnreg;
								ClassesDAO.GestionDatasDevis07.TransfertStruActPriberelOnOneLineDataGrid(ref strDatasValidDevisLoc, lRowIndexArg);
							}
							break;
						}

					case 2:
						{
							//Collaborateur.
							var FrmCollaboLoc = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
							//Collaborateur archivé.
							FrmCollaboLoc.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = strDatasValidDevisLoc.strOneLineModifLigPriberelDet.szCodeDossierFrm;
							FrmCollaboLoc.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.BudgetTemps;
							// Settings for archived collaborators, with a choice required and no
							// undefined collaborator allowed.
							FrmCollaboLoc.gviGrpColArchiveVpdFrm = 1;
							FrmCollaboLoc.gbCollaboObligatoireVpdFrm = true;
							FrmCollaboLoc.gbAvecCollaboIndefiniVpdFrm = false;
							FrmCollaboLoc.ShowDialog();
							// A choice is detected by a non-empty collaborator code. szNullVide
							// maps null to an empty string, so a null code gives length 0 and
							// nothing is written.
							if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(FrmCollaboLoc.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
							{
								strDatasValidDevisLoc.strOneLineModifLigPriberelDet.szNomCollaborateurNewFrm = FrmCollaboLoc.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
								strDatasValidDevisLoc.strOneLineModifLigPriberelDet.szCodeCollaboNewFrm = FrmCollaboLoc.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
								strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vlNoEnregColNewFrm = FrmCollaboLoc.clsChoixCollaborateur01Frm.strCol.vlColNoEnreg;
								ClassesDAO.GestionDatasDevis07.TransfertStruActPriberelOnOneLineDataGrid(ref strDatasValidDevisLoc, lRowIndexArg);
							}
							break;
						}

					case 4:
						{
							// Column 4 works through StruClickDroitQuantieme. The periodicity
							// record, the four dates and the day are copied in,
							// quantiemePriberelOnClickDroit is called, and the ok flag and the
							// four dates are copied back.
							StruClickDroitQuantieme strClickDroitQuantiemeLoc = new StruClickDroitQuantieme();
							// Initialize runs first so that fields not set below start from the
							// structure's own defaults.
							strClickDroitQuantiemeLoc.Initialize();
							strClickDroitQuantiemeLoc.bOkTrait = strDatasValidDevisLoc.strModifLigPriberelDet.bOkTrait;
							strClickDroitQuantiemeLoc.vlNoEnregMbuNewFrm = strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vlNoEnregMbuNewFrm;
							strClickDroitQuantiemeLoc.vDateDebutPriberelNewModifFrm = strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vDateDebutPriberelNewModifFrm;
							strClickDroitQuantiemeLoc.vDateDebutBudgetNewFrm = strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vDateDebutBudgetNewFrm;
							strClickDroitQuantiemeLoc.vDateFinBudgetNewFrm = strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vDateFinBudgetNewFrm;
							strClickDroitQuantiemeLoc.vDateFinPriberelNewModifFrm = strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vDateFinPriberelNewModifFrm;
							strClickDroitQuantiemeLoc.vlQuantiemeNewFrm = strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm;
							ClassesDAO.BudgetsActivites00.quantiemePriberelOnClickDroit(ref strDatasValidDevisLoc.strArg, ref strClickDroitQuantiemeLoc);
							strDatasValidDevisLoc.strModifLigPriberelDet.bOkTrait = strClickDroitQuantiemeLoc.bOkTrait;
							strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vDateDebutPriberelNewModifFrm = strClickDroitQuantiemeLoc.vDateDebutPriberelNewModifFrm;
							strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vDateDebutBudgetNewFrm = strClickDroitQuantiemeLoc.vDateDebutBudgetNewFrm;
							strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vDateFinBudgetNewFrm = strClickDroitQuantiemeLoc.vDateFinBudgetNewFrm;
							strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vDateFinPriberelNewModifFrm = strClickDroitQuantiemeLoc.vDateFinPriberelNewModifFrm;
							if (strDatasValidDevisLoc.strModifLigPriberelDet.bOkTrait)
							{
								strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vDateDebutBudgetNewFrm = strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vDateDebutPriberelNewModifFrm;
								strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vDateFinBudgetNewFrm = strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vDateFinPriberelNewModifFrm;
								ClassesDAO.GestionDatasDevis07.TransfertStruActPriberelOnOneLineDataGrid(ref strDatasValidDevisLoc, lRowIndexArg);
							}
							break;
						}
				}

			}
			else
			{
				// A refused change restores the old values of the line and rewrites the row, so
				// the grid shows them again.
				ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruModifLigPriberelDet(ref strDatasValidDevisLoc.strOneLineModifLigPriberelDet);
				ClassesDAO.GestionDatasDevis07.TransfertStruActPriberelOnOneLineDataGrid(ref strDatasValidDevisLoc, lRowIndexArg);
			}

		}

		#endregion
		#region Evenements

		/// <summary>
		/// Header clicks give RowIndex -1 and are ignored, so a double-click on a data cell opens
		/// the same dialog as a right-click.
		/// </summary>
		private void dtgDataBudgetTempsMissionFacturation_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				appelFenetresChoixForActPriberelOnOneLineFrm(e.RowIndex, e.ColumnIndex);
			}

		}

		/// <summary>
		/// Only the right button triggers the dialogs, so a left click leaves normal cell selection
		/// and editing alone.
		/// </summary>
		private void dtgDataBudgetTempsMissionFacturation_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex >= 0 && e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				appelFenetresChoixForActPriberelOnOneLineFrm(e.RowIndex, e.ColumnIndex);
			}
		}

		/// <summary>
		/// Runs after a cell value is committed. The column-specific fixes in the switch apply only
		/// when the line reports a change and BudgetsActivites00 allows it.
		/// </summary>
		private void dtgDataBudgetTempsMissionFacturation_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			bool bOkTraitLoc = true;
			StruDatasValidDevis strDatasValidDevisLoc = new StruDatasValidDevis(ArgumentsDAO, ClassesDAO);
			// The placeholder new row is skipped before any data is transferred, so an empty new
			// row never reaches the checks.
			if (((DataGridView)sender).Rows[e.RowIndex].IsNewRow) { return; }
			TransfererDatasToStruDatasValidDevis(ref strDatasValidDevisLoc);
			ClassesDAO.GestionDatasDevis07.TransfertOneLineOnStruActPriberelDataGrid(ref strDatasValidDevisLoc, e.RowIndex);
			// An unchanged line sets bOkTraitLoc to false and skips the switch, so re-validating a
			// cell without an edit does nothing.
			if (ClassesDAO.GestionBudgets01.bLigneModifieeForModifPriberel01DataGrid(ref strDatasValidDevisLoc.strOneLineModifLigPriberelDet))
			{
				// When the change is refused, the row is reverted and the column fix is skipped.
				if (!(ClassesDAO.BudgetsActivites00.bModifOneEnregInBudgetsActivitesPossible(ref strDatasValidDevisLoc.strArg, null, e.RowIndex,
					ref strDatasValidDevisLoc.strOneLineModifLigPriberelDet, EnumModifEnregInBua.ModifGenerique, EnumSortieMess.DialogBox, true)))
				{
					ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruModifLigPriberelDet(ref strDatasValidDevisLoc.strOneLineModifLigPriberelDet);
					ClassesDAO.GestionDatasDevis07.TransfertStruActPriberelOnOneLineDataGrid(ref strDatasValidDevisLoc, e.RowIndex);
					bOkTraitLoc = false;
				}
			}
			else
			{
				bOkTraitLoc = false;
			}
			if (bOkTraitLoc)
			{
				switch (e.ColumnIndex)
				{
					// Column 3 is the hour count. A minute total that is null or 0 (lNullZero maps
					// null to 0) reverts the whole line to its old values. For example, typing 0
					// restores the earlier count and every other edited field.
					case 3:
						{
							// Nombre d'heures saisi 0.
							if (ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vlNombreMinutesNewFrm) == 0)
							{
								ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruModifLigPriberelDet(ref strDatasValidDevisLoc.strOneLineModifLigPriberelDet);
								ClassesDAO.GestionDatasDevis07.TransfertStruActPriberelOnOneLineDataGrid(ref strDatasValidDevisLoc, e.RowIndex);
							}
							break;
						}

					case 4:
						{
							if ((!ClassesDAO.CopyLibrary.bTesteIsNull(strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm)))
							{
								// The day is clamped to the last day of the assignment month. For
								// example, day 31 with an assignment month in April gives an
								// end-of-month day of 30, so the day becomes 30.
								if (strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm > ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.CopyLibrary.vRechDateFinMois(strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm)))
								{
									strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm = ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.CopyLibrary.vRechDateFinMois(strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm));
								}
								// The assignment month is rebuilt with DateSerial from its own
								// year and month and the clamped day. In the example above, that
								// is April 30 of the same year. A null day skips both steps.
								strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm), ClassesDAO.CopyLibrary.lMoisDate(strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm), ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm));
								ClassesDAO.GestionDatasDevis07.TransfertStruActPriberelOnOneLineDataGrid(ref strDatasValidDevisLoc, e.RowIndex);
							}
							break;
						}
				}
			}
		}

		/// <summary>
		/// While focus is still in the grid, a row that fails bTesterOneLineForActPriberelDataGrid
		/// cancels the row change, so the user stays on it. Once Leave has set the flag, leaving
		/// the grid skips this check.
		/// </summary>
		private void dtgDataBudgetTempsMissionFacturation_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
		{
			StruDatasValidDevis strDatasValidDevisLoc = new StruDatasValidDevis(ArgumentsDAO, ClassesDAO);
			if (!gbLeaveDtgGridActPriberelFrm)
			{
				TransfererDatasToStruDatasValidDevis(ref strDatasValidDevisLoc);

				if (!(ClassesDAO.GestionDatasDevis07.bTesterOneLineForActPriberelDataGrid(ref strDatasValidDevisLoc, args.RowIndex)))
				{
					args.Cancel = true;
					// lNoZoneInError, set by the row test, is used as the column index of the cell
					// to select, so the cursor lands on the faulty field.
					DataGridView01.SetCurrentRowAndCurrentCell(ref dtgDataBudgetTempsMissionFacturation, args.RowIndex, strDatasValidDevisLoc.strModifLigPriberelDet.lNoZoneInError, true);
				}
			}
		}

		private void cmdSauverActivitePRIBERELMission_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Shows the save tooltip for the save button.
			DataGridView01.infoBulleEnregistrerLignesTableau(sender, e);
		}

		private void cmdAjoutActivitePRIBERELMission_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Shows the add-line tooltip for the add button.
			DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
		}

		private void cmdSupprActivitePRIBERELMission_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Shows the delete-line tooltip for the delete button.
			DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
		}

		/// <summary>
		/// Needs at least one row and a current row, then a confirmation whose default answer is
		/// No. The current row must also pass the check in Suppression mode. The database delete
		/// and the grid removal happen only when the line has a non-zero Bua record number, so a
		/// line never stored stays in the grid.
		/// </summary>
		private void cmdSupprActivitePRIBERELMission_Click(System.Object sender, System.EventArgs e)
		{
			string szSqlLoc = null;
			string szMessLoc = null;
			StruDatasValidDevis strDatasValidDevisLoc = new StruDatasValidDevis(ArgumentsDAO, ClassesDAO);
			TransfererDatasToStruDatasValidDevis(ref strDatasValidDevisLoc);
			if (dtgDataBudgetTempsMissionFacturation.Rows.Count > 0 && !ClassesDAO.CopyLibrary.bTesteIsNull(dtgDataBudgetTempsMissionFacturation.CurrentRow))
			{
				szMessLoc = "Attention, cette suppression sera définitive.\r\n";
				szMessLoc = szMessLoc + "Confirmez-vous la suppression de l'activité ?";
				// bDialogMess returns true only on a yes, so pressing Enter keeps the No default
				// and leaves the row in place.
				if (ClassesDAO.Library.bDialogMess(true, szMessLoc, "Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
				{
					ClassesDAO.GestionDatasDevis07.TransfertOneLineOnStruActPriberelDataGrid(ref strDatasValidDevisLoc, dtgDataBudgetTempsMissionFacturation.CurrentRow.Index);
					if (ClassesDAO.BudgetsActivites00.bModifOneEnregInBudgetsActivitesPossible(ref strDatasValidDevisLoc.strArg, null, dtgDataBudgetTempsMissionFacturation.CurrentRow.Index,
						ref strDatasValidDevisLoc.strOneLineModifLigPriberelDet, EnumModifEnregInBua.Suppression, EnumSortieMess.DialogBox, true))
					{
						if (ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vlNoEnregBuaFrm) != 0)
						{
							//Ouvrir la base.
							ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevisLoc.strArg);
							//Supprimer l'enregistrement.
							szSqlLoc = "EXECUTE procGISupprimerBuaAndBag ";
							// The call text is built by concatenation. First comes the Bua record
							// number, then the boolean true turned into an integer by
							// iRenvIntegerWithBoolean, each formatted by szRenvNbreSQLInteger.
							szSqlLoc = szSqlLoc + ClassesDAO.Library.szRenvNbreSQLInteger(strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vlNoEnregBuaFrm, true);
							szSqlLoc = szSqlLoc + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
							// The grid row is removed only after the procedure has run and the
							// database is closed, using the index of the current row.
							ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlLoc, strDatasValidDevisLoc.strArg.strTbaSql);
							//Fermer la base.
							ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisLoc.strArg.strTbaSql);
							//Virer la ligne dans la table.
							dtgDataBudgetTempsMissionFacturation.Rows.RemoveAt(dtgDataBudgetTempsMissionFacturation.CurrentRow.Index);
						}
					}
				}
			}
			//Remettre le focus sur le datagridactbdt.
			if (dtgDataBudgetTempsMissionFacturation.CanFocus)
			{
				// Focus returns to the grid on every path, including a refused or cancelled
				// delete.
				this.ActiveControl = dtgDataBudgetTempsMissionFacturation;
			}
		}

		/// <summary>
		/// A new line is added only if the current line passes its test, or if the grid is empty,
		/// where the index is set to -1. The current line serves as a template. The new row gets
		/// the mission identity from the selected tree node, then defaults from
		/// RechVpdForNewLineForActPriberelDataGrid, and becomes the current cell at column 0.
		/// </summary>
		private void cmdAjoutActivitePRIBERELMission_Click(System.Object sender, System.EventArgs e)
		{
			StruDatasValidDevis strDatasValidDevisLoc = new StruDatasValidDevis(ArgumentsDAO, ClassesDAO);
			StruOneLineModifLigPriberelDet StruActPriberelLoc = new StruOneLineModifLigPriberelDet();
			bool bTesterOneLineLoc = false;
			int lIndexNewLineLoc = 0;
			StruGestionDevis StruGestionDevisLoc = strRenvStruGestionDevisNodeSelected();
			//Transfert des datas de la fenêtre sur struDatasValidDevisLoc.
			TransfererDatasToStruDatasValidDevis(ref strDatasValidDevisLoc);
			//Activités déjà saisies.
			if (dtgDataBudgetTempsMissionFacturation.Rows.Count > 0)
			{
				// A positive row count is taken to mean a current row exists, and its index is
				// both stored and tested.
				strDatasValidDevisLoc.strModifLigPriberelDet.lIndexCurrentRow = dtgDataBudgetTempsMissionFacturation.CurrentRow.Index;
				bTesterOneLineLoc = ClassesDAO.GestionDatasDevis07.bTesterOneLineForActPriberelDataGrid(ref strDatasValidDevisLoc, dtgDataBudgetTempsMissionFacturation.CurrentRow.Index);
			}
			else
			{
				bTesterOneLineLoc = true;
				strDatasValidDevisLoc.strModifLigPriberelDet.lIndexCurrentRow = -1;
			}
			if (bTesterOneLineLoc)
			{
				if (strDatasValidDevisLoc.strModifLigPriberelDet.lIndexCurrentRow >= 0)
				{
					ClassesDAO.GestionDatasDevis07.TransfertOneLineOnStruActPriberelDataGrid(ref strDatasValidDevisLoc, strDatasValidDevisLoc.strModifLigPriberelDet.lIndexCurrentRow);
					// The filled current line becomes the template passed to
					// RechVpdForNewLineForActPriberelDataGrid. With an empty grid, the template
					// keeps its constructed value.
					StruActPriberelLoc = strDatasValidDevisLoc.strOneLineModifLigPriberelDet;
				}
				// The work line is cleared only after the template has been taken from it.
				strDatasValidDevisLoc.strOneLineModifLigPriberelDet.Initialize();
				dtgDataBudgetTempsMissionFacturation.Rows.Add();
				// GetLastRow with no state filter gives the index of the row just added by
				// Rows.Add.
				lIndexNewLineLoc = dtgDataBudgetTempsMissionFacturation.Rows.GetLastRow(DataGridViewElementStates.None);
				strDatasValidDevisLoc.strOneLineModifLigPriberelDet.szCodeDossierFrm = StruGestionDevisLoc.strTablesMission.strDosDossier.vszDosCodeDossier;
				strDatasValidDevisLoc.strOneLineModifLigPriberelDet.szNomDossierFrm = StruGestionDevisLoc.strTablesMission.strDosDossier.vszDosNomDossier;
				strDatasValidDevisLoc.strOneLineModifLigPriberelDet.szLibelleMissionFrm = StruGestionDevisLoc.strTablesMission.strMic.vszMicLibelleMission;
				strDatasValidDevisLoc.strOneLineModifLigPriberelDet.szMillesimeMissionFrm = StruGestionDevisLoc.strTablesMission.strMim.vszMimCodeMillesime;
				strDatasValidDevisLoc.strOneLineModifLigPriberelDet.vlNoEnregMisFrm = StruGestionDevisLoc.strTablesMission.strMis.vlMisNoEnreg;
				// Defaults are looked up after the mission fields are set, so the lookup can use
				// them, and before the line is written to the new row.
				ClassesDAO.GestionDatasDevis07.RechVpdForNewLineForActPriberelDataGrid(ref strDatasValidDevisLoc, ref StruActPriberelLoc);
				ClassesDAO.GestionDatasDevis07.TransfertStruActPriberelOnOneLineDataGrid(ref strDatasValidDevisLoc, lIndexNewLineLoc);
				DataGridView01.SetCurrentRowAndCurrentCell(ref dtgDataBudgetTempsMissionFacturation, lIndexNewLineLoc, 0, true);
			}
			//Remettre le focus sur le dtgDataBudgetTempsMission.
			if (dtgDataBudgetTempsMissionFacturation.CanFocus)
			{
				this.ActiveControl = dtgDataBudgetTempsMissionFacturation;
			}
		}

		/// <summary>
		/// Saves the lines only when the current line passes its test and bMissionCreeeForDevisPM
		/// says the mission exists in billing. Otherwise a message explains the refusal. After
		/// saving, the table is reloaded from the mission record.
		/// </summary>
		private void cmdSauverActivitePRIBERELMission_Click(System.Object sender, System.EventArgs e)
		{
			StruDatasValidDevis strDatasValidDevisLoc = new StruDatasValidDevis(ArgumentsDAO, ClassesDAO);
			bool bTesterOneLineLoc = false;
			string szMessLoc = null;
			StruGestionDevis StruGestionDevisLoc = strRenvStruGestionDevisNodeSelected();
			//Transfert des datas de la fenêtre sur struDatasValidDevisLoc.
			TransfererDatasToStruDatasValidDevis(ref strDatasValidDevisLoc);
			if (dtgDataBudgetTempsMissionFacturation.Rows.Count > 0)
			{
				bTesterOneLineLoc = ClassesDAO.GestionDatasDevis07.bTesterOneLineForActPriberelDataGrid(ref strDatasValidDevisLoc, dtgDataBudgetTempsMissionFacturation.CurrentRow.Index);
			}
			else
			{
				bTesterOneLineLoc = true;
			}
			// The mission check runs only after a passing line test, so at most one refusal
			// reaches the user.
			if (bTesterOneLineLoc && !ClassesDAO.GestionDatasDevis02.bMissionCreeeForDevisPM(ref StruGestionDevisLoc.strTablesMission.strMis))
			{
				szMessLoc = "La mission n'est pas créée en facturation.\r\n";
				szMessLoc = szMessLoc + "Pour sauver les données du budget des temps\r\n";
				szMessLoc = szMessLoc + "en cliquant sur ce bouton, il faut que la mission soit créée.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMessLoc, "Gestion Cabinet Experts");
				bTesterOneLineLoc = false;
			}
			if (bTesterOneLineLoc)
			{
				// The save runs with the selected node's mission data. The reload that follows
				// makes the grid show what was stored.
				ClassesDAO.GestionDatasDevis07.EnregistrerDatasForActPriberelDataGridForForm(ref strDatasValidDevisLoc, ref StruGestionDevisLoc);
				//Recharger le tableau.
				ClassesDAO.GestionDatasDevis07.ChargerTableauHistoriqueMissionActPriberelWithMis(ref strDatasValidDevisLoc, ref StruGestionDevisLoc);
			}
			//Remettre le focus sur le dtgDataBudgetTempsMission.
			if (dtgDataBudgetTempsMissionFacturation.CanFocus)
			{
				this.ActiveControl = dtgDataBudgetTempsMissionFacturation;
			}
		}


		private void dtgDataBudgetTempsMissionFacturation_GotFocus(object sender, System.EventArgs e)
		{
			// Re-arms row validation whenever the grid gets focus.
			gbLeaveDtgGridActPriberelFrm = false;
		}

		private void dtgDataBudgetTempsMissionFacturation_Leave(object sender, System.EventArgs e)
		{
			// Stops RowValidating from blocking once focus has moved to another control, for
			// instance a button.
			gbLeaveDtgGridActPriberelFrm = true;
		}

		#endregion
		#region Fonctions

		/// <summary>
		/// Builds the budget grid. It is read-only when gbDroitsLectureSeuleFrm is set. The four
		/// shared handlers for keys, cell leave, formatting and parsing are attached, plus the
		/// click, validation and focus handlers that only this grid uses.
		/// </summary>
		private void AddDataGridViewBudgetTempsMissionFacturationOnForm()
		{
			this.dtgDataBudgetTempsMissionFacturation = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
			this.dtgDataBudgetTempsMissionFacturation.Enabled = true;
			if (gbDroitsLectureSeuleFrm)
			{
				this.dtgDataBudgetTempsMissionFacturation.ReadOnly = true;
			}
			// Adding it to the panel after the form moves the control, since a WinForms control
			// has one parent, so it ends up in the panel.
			this.Controls.Add(dtgDataBudgetTempsMissionFacturation);
			panelDataGridBudgetsTempsMission.Controls.Add(dtgDataBudgetTempsMissionFacturation);
			dtgDataBudgetTempsMissionFacturation.Location = new System.Drawing.Point(28, 25);
			dtgDataBudgetTempsMissionFacturation.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
			dtgDataBudgetTempsMissionFacturation.Size = new System.Drawing.Size(663, 330);
			dtgDataBudgetTempsMissionFacturation.PreviewKeyDown += this.dtgDataGridView_PreviewKeyDown;
			dtgDataBudgetTempsMissionFacturation.CellLeave += this.dtgDataGridView_CellLeave;
			dtgDataBudgetTempsMissionFacturation.CellFormatting += this.dtgDataGridView_CellFormatting;
			dtgDataBudgetTempsMissionFacturation.CellParsing += this.dtgDataGridView_CellParsing;
			dtgDataBudgetTempsMissionFacturation.CellMouseClick += this.dtgDataBudgetTempsMissionFacturation_CellMouseClick;
			dtgDataBudgetTempsMissionFacturation.CellValidated += this.dtgDataBudgetTempsMissionFacturation_CellValidated;
			dtgDataBudgetTempsMissionFacturation.CellMouseDoubleClick += this.dtgDataBudgetTempsMissionFacturation_CellMouseDoubleClick;
			dtgDataBudgetTempsMissionFacturation.Leave += this.dtgDataBudgetTempsMissionFacturation_Leave;
			dtgDataBudgetTempsMissionFacturation.GotFocus += this.dtgDataBudgetTempsMissionFacturation_GotFocus;
			dtgDataBudgetTempsMissionFacturation.RowValidating += this.dtgDataBudgetTempsMissionFacturation_RowValidating;
			dtgDataBudgetTempsMissionFacturation.Visible = true;
			// Dock Fill overrides the location and size set above, so the grid fills the panel.
			dtgDataBudgetTempsMissionFacturation.Dock = System.Windows.Forms.DockStyle.Fill;
		}


		/// <summary>
		/// Builds the billing-plan grid in the plan tab page, with the same read-only rule. Only
		/// the four shared handlers are attached, so clicks and validation there take no special
		/// action.
		/// </summary>
		private void AddDataGridViewPlanFacturationDevisLMMissionOnForm()
		{
			this.dtgDataPlanFacturationDevisLMMission = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
			this.dtgDataPlanFacturationDevisLMMission.Enabled = true;
			if (gbDroitsLectureSeuleFrm)
			{
				this.dtgDataPlanFacturationDevisLMMission.ReadOnly = true;
			}
			this.Controls.Add(dtgDataPlanFacturationDevisLMMission);
			tabPageMissionDevisPlanFacturation.Controls.Add(dtgDataPlanFacturationDevisLMMission);
			dtgDataPlanFacturationDevisLMMission.Location = new System.Drawing.Point(28, 25);
			dtgDataPlanFacturationDevisLMMission.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
			dtgDataPlanFacturationDevisLMMission.Size = new System.Drawing.Size(663, 330);
			dtgDataPlanFacturationDevisLMMission.PreviewKeyDown += this.dtgDataGridView_PreviewKeyDown;
			dtgDataPlanFacturationDevisLMMission.CellLeave += this.dtgDataGridView_CellLeave;
			dtgDataPlanFacturationDevisLMMission.CellFormatting += this.dtgDataGridView_CellFormatting;
			dtgDataPlanFacturationDevisLMMission.CellParsing += this.dtgDataGridView_CellParsing;
			dtgDataPlanFacturationDevisLMMission.Visible = true;
			dtgDataPlanFacturationDevisLMMission.Dock = System.Windows.Forms.DockStyle.Fill;
		}


		/// <summary>
		/// Builds the services grid in the services-and-discounts tab page, with the same read-only
		/// rule, the four shared handlers and Dock Fill.
		/// </summary>
		private void AddDataGridViewPrestationsDevisLMMissionOnForm()
		{
			this.dtgDataPrestationsDevisLMMission = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
			this.dtgDataPrestationsDevisLMMission.Enabled = true;
			if (gbDroitsLectureSeuleFrm)
			{
				this.dtgDataPrestationsDevisLMMission.ReadOnly = true;
			}
			this.Controls.Add(dtgDataPrestationsDevisLMMission);
			tabPageMissionDevisPrestationsRemises.Controls.Add(dtgDataPrestationsDevisLMMission);
			dtgDataPrestationsDevisLMMission.Location = new System.Drawing.Point(28, 25);
			dtgDataPrestationsDevisLMMission.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
			dtgDataPrestationsDevisLMMission.Size = new System.Drawing.Size(663, 330);
			dtgDataPrestationsDevisLMMission.PreviewKeyDown += this.dtgDataGridView_PreviewKeyDown;
			dtgDataPrestationsDevisLMMission.CellLeave += this.dtgDataGridView_CellLeave;
			dtgDataPrestationsDevisLMMission.CellFormatting += this.dtgDataGridView_CellFormatting;
			dtgDataPrestationsDevisLMMission.CellParsing += this.dtgDataGridView_CellParsing;
			dtgDataPrestationsDevisLMMission.Visible = true;
			dtgDataPrestationsDevisLMMission.Dock = System.Windows.Forms.DockStyle.Fill;
		}
		#endregion
	}
}
