/*
 * Drives the editing of budget lines in a grid: a click on a cell opens the matching chooser, a
 * validated cell is checked and adjusted, and lines are added or deleted. Every edit takes the
 * same round trip. GestionBudgets01 copies the grid row into
 * strPlannCollPriberelArg.strOneLineModifLigPriberelDet, BudgetsActivites00 decides whether the
 * line may change, the structure's New fields are updated, and GestionBudgets01 copies the
 * structure back into the same row. When a change is refused, GestionBudgets03 puts the Old values
 * back before that copy, so the row shows its previous content again. Each database lookup and the
 * delete call opens the base, does its work and closes it within the same method.
 */
using System;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
namespace BillingDAO.Budgets
{
	/// <summary>
	/// Handles the budget-line grid. It opens choosers on a cell click, checks edited cells, and
	/// adds or deletes lines. Each change goes through the line structure in strPlannCollPriberelArg and
	/// is then written back into the grid row.
	/// </summary>
	public class GestionBudgets00
	{
		
		
		#region==============================ATTRIBUTES
		/// <summary>
		/// These are the shared holders received by the constructor. They are handed to every
		/// chooser form and helper built here, and ClassesDAO supplies all the library, lookup and
		/// budget-rule calls the methods make.
		/// </summary>
		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO
		{ get; set; }
		private BillingDAO.Libraries.ClassesDAO ClassesDAO
		{ get; set; }
		private BillingDAO.LibrariesBdd.RazStructTables RazStructTables
		{ get; set; }
		private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01
		{ get; set; }
		private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01
		{ get; set; }
		private BillingDAO.Libraries.DataGridView01 DataGridView01
		{ get; set; }
		#endregion
		
		
		
		#region==============================CONSTRUCTORS
		/// <summary>
		/// Stores the two shared holders first, then builds the helpers from those same instances,
		/// so every helper works with the same arguments and classes as this object.
		/// </summary>
		public GestionBudgets00(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			this.RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
			this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			this.ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
			// AddOneLineInDataGridPriberel uses DataGridView01 to place the current cell on a
			// newly added line.
			this.DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
		}
		#endregion
		
		
		
		#region==============================FUNCTIONS

		/// <summary>
		/// Handles a click on the cell at row lRowIndexArg and column iColumnIndexArg. The row is
		/// first copied into the line structure, so the chooser starts from the current values.
		/// Columns 3, 4, 5 and 8 open a chooser; any other column does nothing once the check
		/// passes. The grid row is rewritten only when a choice is accepted, so closing a dialog
		/// without a choice leaves the row as it was.
		/// </summary>
		public void AppelFenetresChoixForModifPriberel01(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg, int lRowIndexArg, int iColumnIndexArg)
		{
			this.ClassesDAO.GestionBudgets01.TransfertOneLineOnStruModifLigPriberelDetDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lRowIndexArg);
			// This is the generic modification check on the loaded line, and it may report its
			// message in a dialog box. When it refuses, the Old values are restored and written
			// back into the row before returning, so no chooser opens for that line.
			if (ClassesDAO.BudgetsActivites00.
				bModifOneEnregInBudgetsActivitesPossible(ref strPlannCollPriberelArg.strArg,
				                                         null, lRowIndexArg,
				                                         ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet,
				                                         EnumModifEnregInBua.ModifGenerique,
				                                         EnumSortieMess.DialogBox, true) == false) {
				ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruModifLigPriberelDet(ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet);
				ClassesDAO.GestionBudgets01.TransfertStruModifLigPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lRowIndexArg);
				return;
			}
			switch (iColumnIndexArg) {
					case 3:
						{
							#region==========================SAISIE CODE PRODUIT OU LIBELLE PRODUIT 
							// Opens the product chooser set up for budget-mission input. The
							// category, numeric and boolean settings are passed to the form as
							// they stand, and a product choice is made mandatory.
							var clsChoixProduit02Frm = new BillingDAO.Forms.FrmChoixProduit02(this.ArgumentsDAO, this.ClassesDAO);
							var strPrd = new BillingDAO.Tables.TableProduits();
							var strPtr = new BillingDAO.Tables.TableProduitTer();
							var strPau = new BillingDAO.Tables.TableProduitAutre();
							clsChoixProduit02Frm.gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.BudgetMission;
							clsChoixProduit02Frm.gEnumCodeProduitSaisie = EnumCodeProduitSaisie.NonDefini;
							clsChoixProduit02Frm.gszCodeCategorieVpdFrm = "TP";
							clsChoixProduit02Frm.gviChoixVerrouProduitVpdFrm = 1;
							clsChoixProduit02Frm.gviChoixLettMissTravMissVpdFrm = 3;
							clsChoixProduit02Frm.gviChoixInterneExterneVpdFrm = 3;
							clsChoixProduit02Frm.gbAvecProduitsVerrouillesVpdFrm = false;
							clsChoixProduit02Frm.gbWithOnlyActivitesLettreMissionVpdFrm = false;
							clsChoixProduit02Frm.gbAvecProduitIndefiniVpdFrm = false;
							clsChoixProduit02Frm.gbChoixProduitObligatoireVpdFrm = true;
							clsChoixProduit02Frm.ShowDialog();
							// The choice counts only when the dialog was validated and the
							// selected record number, read through lNullZero, is not zero.
							// Otherwise neither the line nor the row changes.
							if ((clsChoixProduit02Frm.gbValiderResFrm) && (this.ClassesDAO.CopyLibrary.lNullZero(clsChoixProduit02Frm.gvlNoEnregProduitSelectionneResFrm) != 0)) {
								// The base is opened just for this lookup and closed right after
								// it, before any field is copied. strPrd is filled by record
								// number, and its label, code and record number become the line's
								// new product values.
								this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
								strPrd.vlPrdNoEnreg = clsChoixProduit02Frm.gvlNoEnregProduitSelectionneResFrm;
								this.ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strPlannCollPriberelArg.strArg, strPrd, strPtr, strPau);
								this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
								strPlannCollPriberelArg.strOneLineModifLigPriberelDet.szLibelleActiviteNewFrm = strPrd.vszPrdLibelleProduit;
								strPlannCollPriberelArg.strOneLineModifLigPriberelDet.szCodeProduitNewFrm = strPrd.vszPrdCodeProduit;
								strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlNoEnregPrdNewFrm = strPrd.vlPrdNoEnreg;
								this.ClassesDAO.GestionBudgets01.TransfertStruModifLigPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lRowIndexArg);
							}
							break;
						}
					
					#endregion
					
					case 4:
						// The periodicity chooser is offered only for the
						// MODIF_ACT_ANNUELLE_PRIBEREL02 and MODIF_ACT_ANNUELLE_PRIBEREL03
						// treatment types. For any other type, a click on column 4 does nothing.
						switch (strGridGenerFormArg.szTypeTraitement) {
								case "MODIF_ACT_ANNUELLE_PRIBEREL02":
								case "MODIF_ACT_ANNUELLE_PRIBEREL03":
									{
										#region==========================SAISIE CODE PERIODICITE OU LIBELLE PERIODICITE 
										var clsChoixPeriodicitePRIBEREL01Frm = new BillingDAO.Forms.FrmChoixPeriodicitePRIBEREL01(this.ArgumentsDAO, this.ClassesDAO);
										var strMbu = new BillingDAO.Tables.TablePeriodicite();
										clsChoixPeriodicitePRIBEREL01Frm.ShowDialog();
										// Unlike the product chooser, this branch reads no
										// validation flag: any non-zero record number returned by
										// the form is taken as the choice.
										if (this.ClassesDAO.CopyLibrary.lNullZero(clsChoixPeriodicitePRIBEREL01Frm.gvlMbuNoEnregResFrm) != 0) {
											this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
											strMbu.vlMbuNoEnreg = clsChoixPeriodicitePRIBEREL01Frm.gvlMbuNoEnregResFrm;
											this.ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strPlannCollPriberelArg.strArg, strMbu);
											this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
											// When the chosen periodicity's
											// viMbuPeriodiciteHebdomadaire converts to true,
											// vlQuantiemeNewFrm is cleared to null, so the line
											// keeps no day of month with that periodicity. The
											// label and record number are copied in either case.
											if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMbu.viMbuPeriodiciteHebdomadaire) == true) {
												strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm = null;
											}
											strPlannCollPriberelArg.strOneLineModifLigPriberelDet.szLibellePeriodiciteNewFrm = strMbu.vszMbuLibellePeriodicite;
											strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlNoEnregMbuNewFrm = strMbu.vlMbuNoEnreg;
											this.ClassesDAO.GestionBudgets01.TransfertStruModifLigPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lRowIndexArg);
										}
										break;
									}
								
								default:
									break;
							}
						break;
					
					#endregion
					
					case 5:
						{
							#region    =======Collaborateur
							// Opens the collaborator chooser, limited by the line's folder code
							// and the BudgetTemps rights setting. A collaborator is required, and
							// no undefined entry is offered.
							var clsChoixCollabo01Frm = new BillingDAO.Forms.FrmChoixCollabo01(this.ArgumentsDAO, this.ClassesDAO);
							clsChoixCollabo01Frm.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = strPlannCollPriberelArg.strOneLineModifLigPriberelDet.szCodeDossierFrm;
							clsChoixCollabo01Frm.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.BudgetTemps;
							clsChoixCollabo01Frm.gviGrpColArchiveVpdFrm = 1;
							clsChoixCollabo01Frm.gbCollaboObligatoireVpdFrm = true;
							clsChoixCollabo01Frm.gbAvecCollaboIndefiniVpdFrm = false;
							clsChoixCollabo01Frm.ShowDialog();
							// Acceptance depends only on a non-empty collaborator code, read
							// through szNullVide and then checked for a length above zero. The
							// name, code and record number are then taken from the form's strCol.
							if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(clsChoixCollabo01Frm.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0) {
								strPlannCollPriberelArg.strOneLineModifLigPriberelDet.szNomCollaborateurNewFrm = clsChoixCollabo01Frm.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
								strPlannCollPriberelArg.strOneLineModifLigPriberelDet.szCodeCollaboNewFrm = clsChoixCollabo01Frm.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
								strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlNoEnregColNewFrm = clsChoixCollabo01Frm.clsChoixCollaborateur01Frm.strCol.vlColNoEnreg;
								this.ClassesDAO.GestionBudgets01.TransfertStruModifLigPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lRowIndexArg);
							}
							break;
						}
					
					#endregion
					
					case 8:
						{
							#region=========DATES DEBUT FIN
							// quantiemePriberelOnClickDroit works on StruClickDroitQuantieme, so
							// the periodicity number, the day value and the four dates are copied
							// into a separate structure, and the results are copied back by hand
							// afterwards. bOkTrait comes from strModifLigPriberelDet, not from the
							// one-line structure.
							StruClickDroitQuantieme strClickDroitQuantieme = new StruClickDroitQuantieme();
							strClickDroitQuantieme.Initialize();
							strClickDroitQuantieme.bOkTrait = strPlannCollPriberelArg.strModifLigPriberelDet.bOkTrait;
							strClickDroitQuantieme.vlNoEnregMbuNewFrm = strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlNoEnregMbuNewFrm;
							strClickDroitQuantieme.vDateDebutPriberelNewModifFrm = strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateDebutPriberelNewModifFrm;
							strClickDroitQuantieme.vDateDebutBudgetNewFrm = strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateDebutBudgetNewFrm;
							strClickDroitQuantieme.vDateFinBudgetNewFrm = strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateFinBudgetNewFrm;
							strClickDroitQuantieme.vDateFinPriberelNewModifFrm = strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateFinPriberelNewModifFrm;
							strClickDroitQuantieme.vlQuantiemeNewFrm = strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm;
							this.ClassesDAO.BudgetsActivites00.quantiemePriberelOnClickDroit(ref strPlannCollPriberelArg.strArg, ref strClickDroitQuantieme);
							// Only the flag and the four dates are read back; the periodicity
							// number and the day value sent in are not. The dates are stored in
							// the structure even when bOkTrait comes back false, but in that case
							// the grid row is left untouched.
							strPlannCollPriberelArg.strModifLigPriberelDet.bOkTrait = strClickDroitQuantieme.bOkTrait;
							strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateDebutPriberelNewModifFrm = strClickDroitQuantieme.vDateDebutPriberelNewModifFrm;
							strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateDebutBudgetNewFrm = strClickDroitQuantieme.vDateDebutBudgetNewFrm;
							strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateFinBudgetNewFrm = strClickDroitQuantieme.vDateFinBudgetNewFrm;
							strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateFinPriberelNewModifFrm = strClickDroitQuantieme.vDateFinPriberelNewModifFrm;
							// On success, the budget start and end dates are set to the Priberel
							// start and end dates just returned, so both pairs agree before the
							// row is rewritten.
							if (strPlannCollPriberelArg.strModifLigPriberelDet.bOkTrait == true) {
								strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateDebutBudgetNewFrm = strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateDebutPriberelNewModifFrm;
								strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateFinBudgetNewFrm = strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateFinPriberelNewModifFrm;
								this.ClassesDAO.GestionBudgets01.TransfertStruModifLigPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lRowIndexArg);
							}
							break;
						}
					
					#endregion
				}
		}
		
		/// <summary>
		/// Runs after a cell of row lRowIndexArg is validated. The row is reloaded into the line
		/// structure. bOkEcrire stays true only when bLigneModifieeForModifPriberel01DataGrid
		/// reports a change and the modification check allows it. A refused line also gets its Old
		/// values back in the grid. An unchanged or refused line skips the column handling below.
		/// </summary>
		public void dtgViewForModifPriberel01CellValidated(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg, int lRowIndexArg, int iColumnIndexArg)
		{
			bool bOkEcrire = true;
			//ON RECUPERE NEW ET OLD
			this.ClassesDAO.GestionBudgets01.TransfertOneLineOnStruModifLigPriberelDetDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lRowIndexArg);
			if (ClassesDAO.GestionBudgets01.
				bLigneModifieeForModifPriberel01DataGrid(ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet) == true) {
				if (ClassesDAO.BudgetsActivites00.
					bModifOneEnregInBudgetsActivitesPossible(ref strPlannCollPriberelArg.strArg,
					                                         null,
					                                         lRowIndexArg,
					                                         ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet,
					                                         EnumModifEnregInBua.ModifGenerique,
					                                         EnumSortieMess.DialogBox, true) == false) {
					ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruModifLigPriberelDet(ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet);
					ClassesDAO.GestionBudgets01.TransfertStruModifLigPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lRowIndexArg);
					bOkEcrire = false;
				}
			} else {
				bOkEcrire = false;
			}
			// Each column branch may adjust the New values and then rewrite the row, so the grid
			// shows the adjusted values rather than what was typed.
			if (bOkEcrire == true) {
				switch (iColumnIndexArg) {
						case 6:
							{
								// A minutes value that reads as zero through lNullZero is refused.
								// The line's Old values are restored through GestionBudgets03 and
								// written back into the row.
								if (this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlNombreMinutesNewFrm) == 0) {

									ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruModifLigPriberelDet(ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet);
									this.ClassesDAO.GestionBudgets01.TransfertStruModifLigPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lRowIndexArg);
								}
								break;
							}
						
						case 12:
							//=============== Mois Affectation
							{
								// An emptied month cell reverts the month and both budget dates to
								// their Old values. Otherwise the budget period becomes the whole
								// month, from vRechDateDebMois to vRechDateFinMois of the new
								// month. A day value that is already set is replaced by the day
								// part of vMoisAffectationNewFrm, while a null day value stays
								// null.
								if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm) == true) {
									strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm = strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vMoisAffectationOldFrm;
									strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateDebutBudgetNewFrm = strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateDebutBudgetOldFrm;
									strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateFinBudgetNewFrm = strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateFinBudgetOldFrm;
								} else {
									strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateDebutBudgetNewFrm = this.ClassesDAO.CopyLibrary.vRechDateDebMois(strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm);
									strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vDateFinBudgetNewFrm = this.ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm);
									if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm) == false) {
										strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm = this.ClassesDAO.CopyLibrary.lJourDate(strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm);
									}
								}
								// The row is rewritten in both branches, so a reverted month also
								// reappears in the cell.
								this.ClassesDAO.GestionBudgets01.TransfertStruModifLigPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lRowIndexArg);
								break;
							}
						
						
						//==========COLONNE QUANTIEME NOUVEAU
						case 8:
							// A null day value is left alone, and the row is not rewritten.
							// Otherwise the day is capped at the last day of the month held in
							// vMoisAffectationNewFrm: in a 30-day month, 31 becomes 30, and 12
							// stays 12.
							if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm) == false) {
								if (strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm >  this.ClassesDAO.CopyLibrary.lJourDate( this.ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm))) {
									strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm = this.ClassesDAO.CopyLibrary.lJourDate( this.ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm));
								}
								// The month value is rebuilt from its own year and month, with the
								// day value as its day. After the cap, the month cell and the day
								// cell therefore agree: with 30 kept, the date becomes day 30 of
								// the same month. The budget start and end dates are not changed
								// in this branch.
								strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm = DateAndTime.DateSerial(this.ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm), this.ClassesDAO.CopyLibrary.lMoisDate(strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vMoisAffectationNewFrm), this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlQuantiemeNewFrm));
								this.ClassesDAO.GestionBudgets01.TransfertStruModifLigPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lRowIndexArg);
							}
							break;
						
						default:
							break;
					}
			}
		}

		/// <summary>
		/// Deletes the grid's current line, but only after a confirmation dialog whose default
		/// button is No, and only after the Suppression check allows it. An empty grid or a missing
		/// current row does nothing.
		/// </summary>
		public void DelOneLineInDataGridPriberel(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg, ref Libraries.CustomDataGridView dtgGridArg)
		{
			string szMessage;
			string szSqlTable;
			if (dtgGridArg.Rows.Count > 0) {
				if (!(ClassesDAO.CopyLibrary.bTesteIsNull(dtgGridArg.CurrentRow) == true)) {
					szMessage = "Attention, cette suppression sera définitive.\r\n";
					szMessage += "Confirmez-vous la suppression de l'activité ?";
					if (this.ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No) == true) {
						//'===========VALEUR NEW EST LA VALEUR EXISTANTE
						this.ClassesDAO.GestionBudgets01.TransfertOneLineOnStruModifLigPriberelDetDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, dtgGridArg.CurrentRow.Index);
						//'===========
						if (this.ClassesDAO.BudgetsActivites00.
							bModifOneEnregInBudgetsActivitesPossible(ref strPlannCollPriberelArg.strArg,
						                                         null,
						                                         dtgGridArg.CurrentRow.Index,
						                                         ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet,
						                                         EnumModifEnregInBua.Suppression,
						                                         EnumSortieMess.DialogBox, true) == true) {
							//'===========SELECT SUR BUA
							this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);
							// The delete runs as a stored procedure call with two arguments: the
							// line's vlNoEnregBuaFrm record number, and the integer that
							// iRenvIntegerWithBoolean makes from true. Both are formatted by
							// szRenvNbreSQLInteger, with true as its second argument for the first
							// value and false for the last.
							szSqlTable = "EXECUTE procGISupprimerBuaAndBag ";
							szSqlTable += this.ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlNoEnregBuaFrm, true);
							szSqlTable += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
							// Runs with both exception options set to Yes. The base is then
							// closed, and only after that is the current row removed from the
							// grid, so a line leaves the grid only after the procedure call has
							// returned.
							this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlTable, strPlannCollPriberelArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
							this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
							//'=============SUPPRESSION LIGNE DATAGRID
							dtgGridArg.Rows.RemoveAt(dtgGridArg.CurrentRow.Index);
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds a line for a mission picked in the mission chooser. When the grid already has rows,
		/// the current line must first pass bTesterOneLineForAffectTpsPriberel02; an empty grid
		/// skips that test. If the chooser reports no existing mission, nothing is added.
		/// </summary>
		public void AddOneLineInDataGridPriberel(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg, ref Missions.ClsChoixMissionVpd01 clsChoixMissionVpd01Arg, ref Libraries.CustomDataGridView dtgGridArg)
		{
			var clsChoixMission01Frm = new BillingDAO.Forms.FrmChoixMission01(this.ArgumentsDAO, this.ClassesDAO);
			int lNoLigneMove;
			int lPosZero;
			bool bOkAdd;
			if (dtgGridArg.Rows.Count > 0) {
				bOkAdd = this.ClassesDAO.GestionBudgets03.bTesterOneLineForAffectTpsPriberel02(ref strGridGenerFormArg, ref strPlannCollPriberelArg, dtgGridArg.CurrentRow.Index);
			} else {
				bOkAdd = true;
			}
			if (bOkAdd == true) {
				// The form's result fields are reset, and the form is given the caller's mission
				// settings object. A mission choice is made mandatory on that object, and its five
				// status filters are set to the values as given.
				clsChoixMission01Frm.RazElementsForResultat();
				clsChoixMission01Frm.gbCloseBaseADOResFrm = true;
				clsChoixMission01Frm.clsChoixMissionVpd01Frm = clsChoixMissionVpd01Arg;
				//    '=============ATTRIBUT NECESSAIRE FORM 
				clsChoixMission01Frm.clsChoixMissionVpd01Frm.gbChoixMissionObligatoireVpdFrm = true;
				clsChoixMission01Frm.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm = 3;
				clsChoixMission01Frm.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm = 3;
				clsChoixMission01Frm.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm = 1;
				clsChoixMission01Frm.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm = 1;
				clsChoixMission01Frm.clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm = 1;
				clsChoixMission01Frm.ShowDialog();
				if (clsChoixMission01Frm.clsChoixMission01Frm.gbMissionExistsResFrm == true) {
					// After a mission is chosen, the current-entity number is cleared. The record
					// numbers from the form's strDosEntite, strGrp, strDosDossier, strMic, strMim
					// and strMis are then copied into the caller's settings, so the next call
					// starts from this choice.
					clsChoixMissionVpd01Arg.clsChoixMissCurrentEntiteFrm.vlNoEnregCurrentEntiteVpdFrm = null;
					//         '===========NO ENREG RECUPERE
					clsChoixMissionVpd01Arg.vlNoEnregEntChoixMissVpdFrm = clsChoixMission01Frm.clsChoixMission01Frm.strDosEntite.vlDosNoEnreg;
					clsChoixMissionVpd01Arg.vlNoEnregGrpChoixMissVpdFrm = clsChoixMission01Frm.clsChoixMission01Frm.strGrp.vlGrpNoEnreg;
					clsChoixMissionVpd01Arg.vlNoEnregDosChoixMissVpdFrm = clsChoixMission01Frm.clsChoixMission01Frm.strDosDossier.vlDosNoEnreg;
					clsChoixMissionVpd01Arg.vlNoEnregMicChoixMissVpdFrm = clsChoixMission01Frm.clsChoixMission01Frm.strMic.vlMicNoEnreg;
					clsChoixMissionVpd01Arg.vlNoEnregMimChoixMissVpdFrm = clsChoixMission01Frm.clsChoixMission01Frm.strMim.vlMimNoEnreg;
					clsChoixMissionVpd01Arg.vlNoEnregMisChoixMissVpdFrm = clsChoixMission01Frm.clsChoixMission01Frm.strMis.vlMisNoEnreg;
					//            '===========MISSION 
					strPlannCollPriberelArg.strOneLineModifLigPriberelDet.Initialize();
					dtgGridArg.Rows.Add();
					lNoLigneMove = dtgGridArg.Rows.GetLastRow(System.Windows.Forms.DataGridViewElementStates.None);
					// The folder, mission and millesime fields come from the chosen mission.
					// RechVpdForNewLineForModifPriberel01 then fills the remaining values a new
					// line needs, before the whole structure is copied into the new row.
					strPlannCollPriberelArg.strOneLineModifLigPriberelDet.bRensWithNbreMinutesTotales = false;
					strPlannCollPriberelArg.strOneLineModifLigPriberelDet.szCodeDossierFrm = clsChoixMission01Frm.clsChoixMission01Frm.strDosDossier.vszDosCodeDossier;
					strPlannCollPriberelArg.strOneLineModifLigPriberelDet.szNomDossierFrm = clsChoixMission01Frm.clsChoixMission01Frm.strDosDossier.vszDosNomDossier;
					strPlannCollPriberelArg.strOneLineModifLigPriberelDet.szLibelleMissionFrm = clsChoixMission01Frm.clsChoixMission01Frm.strMic.vszMicLibelleMission;
					strPlannCollPriberelArg.strOneLineModifLigPriberelDet.szMillesimeMissionFrm = clsChoixMission01Frm.clsChoixMission01Frm.strMim.vszMimCodeMillesime;
					strPlannCollPriberelArg.strOneLineModifLigPriberelDet.vlNoEnregMisFrm = clsChoixMission01Frm.clsChoixMission01Frm.strMis.vlMisNoEnreg;
					//'===========RECHERCHE PARAMETRES POUR UNE NOUVELLE LIGNE
					this.ClassesDAO.GestionBudgets01.RechVpdForNewLineForModifPriberel01(ref strPlannCollPriberelArg);
					//'===========TRANFERT DE L'ENSEMBLE DES INFORMATIONS DANS LA LIGNE
					this.ClassesDAO.GestionBudgets01.TransfertStruModifLigPriberelDetOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, lNoLigneMove);
					//'=============AFFICHAGE DE LA LIGNE EN REVERSE
					switch (strGridGenerFormArg.szTypeTraitement) {
							// Picks the column to land on: 0 for MODIF_ACT_ANNUELLE_PRIBEREL01 and
							// MODIF_ACT_ANNUELLE_PRIBEREL02, 1 for MODIF_ACT_ANNUELLE_PRIBEREL03,
							// and -1 for any other type. SetCurrentRowAndCurrentCell then makes
							// the new row current with that column.
							case "MODIF_ACT_ANNUELLE_PRIBEREL01":
							case "MODIF_ACT_ANNUELLE_PRIBEREL02":
								lPosZero = 0;
								break;
							case "MODIF_ACT_ANNUELLE_PRIBEREL03":
								lPosZero = 1;
								break;
							default:
								lPosZero = -1;
								break;
						}
					DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridArg, lNoLigneMove, lPosZero, true);
				}
			}
		}
		#endregion
		
		
		
	}
}
