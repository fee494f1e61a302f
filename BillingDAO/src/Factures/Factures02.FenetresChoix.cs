/*
 * Handles the pick-list dialogs opened from cells of the invoice-line grid and writes what the
 * user picks back into the current line. AppelFenetresChoixForLstLigneFact01 first loads the
 * clicked row into strModifyFacture.strOneLineLigFact and then sends each column to its own
 * dialog. Each dialog reads its starting values from that shared line struct. On validation the
 * new values go into the struct, TransfertStruOneLineLigFactDataGridOnOneLineDataGrid writes the
 * struct back to the grid row, and bTesterOneLineForForLstLigneFact checks the row. Some choices
 * also spread a value to other lines, either across the grid or through an SQL update.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Tables;
using BillingDAO.Libraries;
using BillingDAO.Others;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace BillingDAO.Factures
{
    public partial class Factures02
    {
		/// <summary>
		/// Opens the account and analytic-section dialog for one line, but only when the line has a
		/// rule category code. Otherwise nothing is shown. The category decides the account-choice
		/// type passed to the form through giTypeChoixCompteVpdFrm. The form's other inputs are the
		/// line's current account, section code and label, the entity code, and whether the
		/// section-code column is visible.
		/// </summary>
		private void AppelChoixCompteSectionAnalytiqueLstLigneFact(ref StruRecondMission strRecondMissionArg, int lRowIndexArg)
		{
			new TableDossierSuppl();
			new TableExercices();
			FrmValidationDevisLM04 frmValidDevLM04 = new FrmValidationDevisLM04(ArgumentsDAO, ClassesDAO);
			int lTypeChoixCompteRetour = 0;
			bool bCodesCompteInterditsNonChoisissablesRetour = false;
			if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategorieNew) != "")
			{
				Comptes01.RechTypeChoixCompteWithCategorieRegle(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategorieNew, ref lTypeChoixCompteRetour, ref bCodesCompteInterditsNonChoisissablesRetour);
				frmValidDevLM04.gClsDatasExeCpt01 = strRecondMissionArg.strModifyMission.clsDatasExeCpt01;
				frmValidDevLM04.gszCodeCompteVpdFrm = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCompteNew;
				frmValidDevLM04.gszCodeSectionAnalytiqueVpdFrm = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiqueNew;
                frmValidDevLM04.gszLibelleSectionAnalytiqueVpdFrm = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleSectionAnalytiqueNew;
				frmValidDevLM04.gszCodeEntiteVpdFrm = strRecondMissionArg.szCodeEntiteFrm;
				frmValidDevLM04.giTypeChoixCompteVpdFrm = lTypeChoixCompteRetour;
				frmValidDevLM04.gEnumCodeSectionAnalytiqueSaisieVpdFrm = ClassesDAO.ModelesBudgets01.enumCodeSectionAnalytiqueSaisieWithBoolean(strRecondMissionArg.strModifyFacture.bColumnCodeSectAnaVisible);

				frmValidDevLM04.ShowDialog();
				if (frmValidDevLM04.gbValiderResFrm)
				{
					// The option chosen decides how far the choice reaches. With 3, the picked
					// account and section go into this line only, and the line is re-tested. With
					// 2, the same values go into this line and are then propagated over the grid.
					// With 1, nothing from the dialog is written, and the line's existing account
					// and section are propagated as they are.
					switch (frmValidDevLM04.glOptionChoisieRetour)
					{
						case 3:   //Cas Tout en même temps
							// SetRensCodeCompteNewAndPcdt is used for the account rather than a
							// direct assignment, so that the account's New and Pcdt values are
							// kept together by that helper.
							SetRensCodeCompteNewAndPcdt(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, frmValidDevLM04.gszCodeCompteRetour);
							strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiqueNew = frmValidDevLM04.gszCodeSectionAnalytiqueRetour;
							strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleSectionAnalytiqueNew = frmValidDevLM04.gszLibelleSectionAnalytiqueRetour;
							TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
                            // Ends the grid's pending edit after the row is rewritten, so that the
                            // row tested next holds the new values.
                            DataGridView01.SetEndEditToDataGridView(ref strRecondMissionArg.strModifyFacture.grdDataGridLigFact);        //Appel 28/06/2018
							//Test Ligne
							bTesterOneLineForForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, false);
							break;

						case 2:   //Cas Tous les codes compte
							SetRensCodeCompteNewAndPcdt(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, frmValidDevLM04.gszCodeCompteRetour);
							strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiqueNew = frmValidDevLM04.gszCodeSectionAnalytiqueRetour;
							strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleSectionAnalytiqueNew = frmValidDevLM04.gszLibelleSectionAnalytiqueRetour;
							TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
                            DataGridView01.SetEndEditToDataGridView(ref strRecondMissionArg.strModifyFacture.grdDataGridLigFact);        //Appel 28/06/2018
							PropagerCompteSectionAnalytiqueLigneFactureOnDataGrid(ref strRecondMissionArg);
							break;

						case 1:   //Cas Tous les codes section analytique
							PropagerCompteSectionAnalytiqueLigneFactureOnDataGrid(ref strRecondMissionArg);
							break;
					}
				}
			}
		}
		
		/// <summary>
		/// Writes the current line's statistic code into the database for every row of the same
		/// invoice that shares the line's vlNoEnregCafNew. For example, invoice 10 with caf 4
		/// updates all rows where lfaNoEnregFac = 10 and lfaNoEnregCaf = 4. An empty or null code
		/// leaves the database and the reload flag untouched.
		/// </summary>
		private void PropagerLibelleCodeStatistiqueFacturationOnDataGrid(ref StruRecondMission strRecondMissionArg)
		{
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeStatistiqueNew)) > 0)
			{
				// Flags the invoice-line table for reloading, because the update changes rows that
				// are not refreshed one by one in the grid.
				strRecondMissionArg.strModifyFacture.bRechargerTableauLignesFactures = true;
				// The connection is opened just for this single statement and closed right after
				// it runs. The exception-enum arguments are set to No for both showing a dialog
				// and ending the program.
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
				string szsql = "Update Regles Set regCodeStatistique = " + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeStatistiqueNew, false);
				szsql = szsql + " Where lfaNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
                szsql = szsql + " And lfaNoEnregCaf = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregCafNew, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szsql, strRecondMissionArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
			}
		}
		
		/// <summary>
		/// Opens the statistic-code dialog for one line. Option 2 sets the code on this line only
		/// and re-tests the line. Option 3 sets it on this line and then updates all matching
		/// database rows. Option 1 runs only the database update, using whatever code the line
		/// already holds. If the dialog is not validated, nothing changes.
		/// </summary>
		private void AppelChoixCodeStatistiqueForLstLigneFact(ref StruRecondMission strRecondMissionArg, int lRowIndexArg)
		{
			FrmValidationDevisLM05 frmValidDevLM05 = new FrmValidationDevisLM05(ArgumentsDAO, ClassesDAO);
			frmValidDevLM05.ShowDialog();
			if (frmValidDevLM05.gbValider)
			{
				switch (frmValidDevLM05.glOptionChoisie)
				{
					case 2:
                        strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeStatistiqueNew = frmValidDevLM05.gszCodeStatistiqueFrm;
                        TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
                        DataGridView01.SetEndEditToDataGridView(ref strRecondMissionArg.strModifyFacture.grdDataGridLigFact);        //Appel 28/06/2018
                        //Test Ligne
						bTesterOneLineForForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, false);
						break;

					case 3:
						strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeStatistiqueNew = frmValidDevLM05.gszCodeStatistiqueFrm;
                        TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
                        DataGridView01.SetEndEditToDataGridView(ref strRecondMissionArg.strModifyFacture.grdDataGridLigFact);        //Appel 28/06/2018
						PropagerLibelleCodeStatistiqueFacturationOnDataGrid(ref strRecondMissionArg);
						break;

					case 1:
						PropagerLibelleCodeStatistiqueFacturationOnDataGrid(ref strRecondMissionArg);
						break;
				}
			}
		}
		
		/// <summary>
		/// Handles a click on the category column through the same validation used when a cell is
		/// edited. The line is re-tested only when that validation accepts the category.
		/// </summary>
		private void AppelChoixTypeCategorieForLstLigneFact(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg, EnumEventOnCellDtg enumEventOnCellDtgArg)
		{
			if (bCellValidatedCodeCategorieForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, lColumnIndexArg, false, enumEventOnCellDtgArg))
			{
				bTesterOneLineForForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, false);
			}
		}
		
		/// <summary>
		/// Lets the user pick a line label from the stored comments of type "L" for the line's
		/// entity. A choice is required, and the form opens and closes its own database connection.
		/// The invoice data is reloaded into the struct before the form opens. Only the label of
		/// the line changes.
		/// </summary>
		private void AppelChoixLibelleForLstLigneLstLigneFact(ref StruRecondMission strRecondMissionArg, int lRowIndexArg)
		{
			FrmChoixCommentaire01 clsChoixCommentaire01 = new FrmChoixCommentaire01(ArgumentsDAO, ClassesDAO);
			ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);
			clsChoixCommentaire01.gszTypeCommentaireVpdFrm = "L";
			clsChoixCommentaire01.gvlNoEnregEntiteVpdFrm = strRecondMissionArg.strTablesMission.strDosEntite.vlDosNoEnreg;
			clsChoixCommentaire01.gbCommentaireObligatoireVpdFrm = true;
            clsChoixCommentaire01.gbOpenCloseDatabaseFrm = true;
            clsChoixCommentaire01.ShowDialog();
			if (clsChoixCommentaire01.gbValiderResFrm)
			{
				strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleLigneNew = clsChoixCommentaire01.gszLibelleCommentaireResFrm;
				TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
				//Test Ligne
				bTesterOneLineForForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, false);
			}
		}
		
		/// <summary>
		/// Lets the user reassign the line to another mission. The chooser starts on the line's
		/// entity, group and folder and on its current mic/mim/mis records. The folder is greyed so
		/// it cannot be changed, and the status filters follow the comments below. The line is
		/// updated only when the chooser reports that a mission exists.
		/// </summary>
		private void ChoixMissionLstLigneFact(ref StruRecondMission strRecondMissionArg, int lRowIndexArg)
		{
			FrmChoixMission01 clsChoixMission01 = new FrmChoixMission01(ArgumentsDAO, ClassesDAO);
			ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);
			clsChoixMission01.RazElementsForResultat();

            clsChoixMission01.gbCloseBaseADOResFrm = true;
			clsChoixMission01.clsChoixMissionVpd01Frm.gbChoixMissionObligatoireVpdFrm = true;
			clsChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm = 3;                           //Verrouillé sans restriction
			clsChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm = 1;                          //Non clôturé sauf autorisation
			clsChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm = 3;                                //Verrouillé sans restriction
			clsChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm = 3;                               //Pas de contrôle
			clsChoixMission01.clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm = 1;                                   //Transféables ou non sauf autorisation
			// Clears the current-entity filter so that the entity passed in
			// vlNoEnregEntChoixMissVpdFrm is the one that applies.
			clsChoixMission01.clsChoixMissionVpd01Frm.clsChoixMissCurrentEntiteFrm.vlNoEnregCurrentEntiteVpdFrm = null;
			clsChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregEntChoixMissVpdFrm = strRecondMissionArg.strTablesMission.strDosEntite.vlDosNoEnreg;
			clsChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregGrpChoixMissVpdFrm = strRecondMissionArg.strTablesMission.strGrp.vlGrpNoEnreg;
			clsChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm = strRecondMissionArg.strTablesMission.strDosDossier.vlDosNoEnreg;
			clsChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregMicChoixMissVpdFrm = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregMicNew;
			clsChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregMimChoixMissVpdFrm = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregMimNew;
			clsChoixMission01.clsChoixMissionVpd01Frm.vlNoEnregMisChoixMissVpdFrm = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregMisNew;
			clsChoixMission01.clsChoixMissionVpd01Frm.bGriserDossier = true;
			clsChoixMission01.ShowDialog();
			if (clsChoixMission01.clsChoixMission01Frm.gbMissionExistsResFrm)
			{
				// Copies the chosen mission's data into the line struct before it is written to
				// the row and tested.
				SetDatasNewMissionOnStruOneLineLigFact(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, ref clsChoixMission01.clsChoixMission01Frm);
				TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
				//Test Ligne
				bTesterOneLineForForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, false);
			}
		}
		
		/// <summary>
		/// Shows and edits the comment attached to one invoice line, through its code and label.
		/// The form's controls are enabled only when the user may modify the invoice. After the
		/// dialog closes, the same right is checked again before anything is written back. So if
		/// the form was opened read-only, any validation does not change the line.
		/// </summary>
		private void ChoixCommentaireLstLigneFact(ref StruRecondMission strRecondMissionArg, int lRowIndexArg)
		{
			FrmPriberelLettMiss04 frmPriberelLettMiss04 = new FrmPriberelLettMiss04(ArgumentsDAO, ClassesDAO);
			ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);
			frmPriberelLettMiss04.gEnumCommentairesFactVpdFrm = EnumCommentairesFact.CommentaireLigneFacture;
			frmPriberelLettMiss04.gbControlsEnabledVpdFrm = ClassesDAO.Factures01.bDroitModifDatasOneFacture(ref strRecondMissionArg, true);
			frmPriberelLettMiss04.gszLibelleCommentaireVpdFrm = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleCommentaireNew;
			frmPriberelLettMiss04.gszCodeCommentaireVpdFrm = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCommentaireNew;
			frmPriberelLettMiss04.gvlNoEnregDosEntiteVpdFrm = strRecondMissionArg.strTablesMission.strDosEntite.vlDosNoEnreg;
			frmPriberelLettMiss04.ShowDialog();
			if (frmPriberelLettMiss04.gbValider && ClassesDAO.Factures01.bDroitModifDatasOneFacture(ref strRecondMissionArg, true))
			{
				strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleCommentaireNew = frmPriberelLettMiss04.gszLibelleCommentaireResFrm;
				strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCommentaireNew = frmPriberelLettMiss04.gszCodeCommentaireResFrm;
				TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
				//Test Ligne
				bTesterOneLineForForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, false);
			}
		}
		
		/// <summary>
		/// Opens the invoice-modification form on the current invoice and line. The form is opened
		/// with no date range, in LigneFacture mode. If loading the invoice data with both flags
		/// set to true fails, no form is shown.
		/// </summary>
		private void AppelDetailFromNbreLigneFacture(ref StruRecondMission strRecondMissionArg)
		{
			if (ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, true, true))
			{
				FrmFactureModif02 frmFactureModif02 = new FrmFactureModif02(ArgumentsDAO, ClassesDAO);
				frmFactureModif02.gvDateDebutVpdFrm = null;
				frmFactureModif02.gvDateFinVpdFrm = null;
				frmFactureModif02.gvlNoEnregFacVpdFrm = strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm;
				frmFactureModif02.gvlNoEnregLfaVpdFrm = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregLfa;
				frmFactureModif02.gvlNoEnregDosEntiteVpdFrm = strRecondMissionArg.strTablesMission.strDosEntite.vlDosNoEnreg;
				frmFactureModif02.gvlNoEnregDosDossierVpdFrm = strRecondMissionArg.strTablesMission.strDosDossier.vlDosNoEnreg;
				frmFactureModif02.gEnumOpenFrmFactureModif02VpdFrm = EnumOpenFrmFactureModif02.LigneFacture;
				frmFactureModif02.ShowDialog();
			}
		}
		
		/// <summary>
		/// Entry point for a cell click in the invoice-line grid. The rights check runs before the
		/// row is copied into the struct. The copy is needed because every chooser works on
		/// strModifyFacture.strOneLineLigFact rather than on the grid cells.
		/// </summary>
		public void AppelFenetresChoixForLstLigneFact01(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg, EnumEventOnCellDtg enumEventOnCellDtgArg, DataGridViewCellMouseEventArgs e)
		{
			bool bDroitModifDatasLigneFacture = ClassesDAO.Factures01.bDroitModifSomeDatasOnLigneFacture(ref strRecondMissionArg);
			TransfertOneLineOnStruOneLineLigFactDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, lRowIndexArg);
			// Columns 6 to 9 and 13 do nothing. Columns 10, 11 and 12 all open the same
			// account/section dialog. Columns 2, 3, 4 and 14 open their dialog only when the user
			// has modification rights and viFacVerrouillee does not read as true. Columns 0, 1 and
			// 5 always open theirs, and column 1 checks rights inside its own handler.
			switch (lColumnIndexArg)
			{
				case 0:   //Choix Code Catégorie Règle Facturation
                    AppelChoixTypeCategorieForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, lColumnIndexArg, enumEventOnCellDtgArg);
					break;

				case 4:    //Choix Libelle
					if (bDroitModifDatasLigneFacture && !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacVerrouillee))
					{
                        AppelChoixLibelleForLstLigneLstLigneFact(ref strRecondMissionArg, lRowIndexArg);
					}
					break;

				case 5:    //Détail Nbre
					AppelDetailFromNbreLigneFacture(ref strRecondMissionArg);
					break;

				case 6:     //Choix Durée
                    break;

				case 7:     //Choix Durée
					break;

				case 8:     //Choix Durée
					break;

				case 9:     //Choix Durée
					break;

				case 10:    //"Code Compte GI1"
					AppelChoixCompteSectionAnalytiqueLstLigneFact(ref strRecondMissionArg, lRowIndexArg);
					break;

				case 11:    //"Code SA GI1"
					AppelChoixCompteSectionAnalytiqueLstLigneFact(ref strRecondMissionArg, lRowIndexArg);
					break;

				case 12:    //"Libelle SA GI1"
					AppelChoixCompteSectionAnalytiqueLstLigneFact(ref strRecondMissionArg, lRowIndexArg);
					break;

				case 13:    //Choix Durée
					break;

				case 14:    //Choix code statistique
					if (bDroitModifDatasLigneFacture && !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacVerrouillee))
					{
						AppelChoixCodeStatistiqueForLstLigneFact(ref strRecondMissionArg, lRowIndexArg);
					}
					break;

				case 1:    //Commentaire
					ChoixCommentaireLstLigneFact(ref strRecondMissionArg, lRowIndexArg);
					break;

				case 2:    //Choix mission
				case 3:    //Choix mission
					if (bDroitModifDatasLigneFacture && !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacVerrouillee))
					{
						ChoixMissionLstLigneFact(ref strRecondMissionArg, lRowIndexArg);
					}
					break;
			}
		}
		
		/// <summary>
		/// Builds a new StruCatRegleMisLfa from the current line. The ref parameter is replaced, so
		/// any instance the caller passed in is discarded. The struct carries both the New and Pcdt
		/// values of the category, account and section, so the callee can tell what the user
		/// changed. It also carries the line label as the typed category label and the mode that
		/// says which section field was typed.
		/// </summary>
		private void RensStruCatRegleMisLfaWithStruRecondMission(ref StruRecondMission strRecondMissionArg, ref StruCatRegleMisLfa strCatRegleMisLfaArg, EnumCodeSectionAnalytiqueSaisie enumCodeSectionAnalytiqueSaisieArg)
		{
			strCatRegleMisLfaArg = new StruCatRegleMisLfa(ArgumentsDAO, ClassesDAO);
			strCatRegleMisLfaArg.Initialize();
			strCatRegleMisLfaArg.strArg = strRecondMissionArg.strArg;
			strCatRegleMisLfaArg.szCatRegleNew = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategorieNew;
			strCatRegleMisLfaArg.szCatReglePcdt = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategoriePcdt;
			strCatRegleMisLfaArg.szCodeEntite = strRecondMissionArg.szCodeEntiteFrm;
			strCatRegleMisLfaArg.szLibelleCategorieSaisi = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleLigneNew;
            strCatRegleMisLfaArg.szCodeCompteSaisi = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCompteNew;
            strCatRegleMisLfaArg.szCodeComptePcdt = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeComptePcdt;
            strCatRegleMisLfaArg.szCodeSectionAnalytiqueSaisi = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiqueNew;
            strCatRegleMisLfaArg.szLibelleSectionAnalytiqueSaisi = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleSectionAnalytiqueNew;
            strCatRegleMisLfaArg.szCodeSectionAnalytiquePcdt = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiquePcdt;
            strCatRegleMisLfaArg.szLibelleSectionAnalytiquePcdt = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleSectionAnalytiquePcdt;
			strCatRegleMisLfaArg.clsDatasExeCpt01 = strRecondMissionArg.strModifyMission.clsDatasExeCpt01;
            strCatRegleMisLfaArg.enumCodeSectionAnalytiqueSaisie = enumCodeSectionAnalytiqueSaisieArg;
		}
		
		/// <summary>
		/// Rounds the line's unit price to the currency's number of decimals. This is skipped when
		/// that number is 2 and for categories counted as percentages. The line is changed only
		/// when the rounded value differs from the current one, with both compared through
		/// lfNullZero. The grid row is rewritten only if bTransfertLineOnDtgArg is true.
		/// </summary>
		private void ArrondirPrixUnitaireLigneFacture(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, bool bTransfertLineOnDtgArg)
		{
			if (2 != ClassesDAO.Library.lRenvNbreDecimalesForMonnaie() && !ClassesDAO.Missions03.bCategorieRegleFacturationPourcentage(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategorieNew))
			{
				double? vlfMoneyRenv = ClassesDAO.Library.vlfMoneyRounded(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixUnitaireNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
				if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixUnitaireNew) != ClassesDAO.CopyLibrary.lfNullZero(vlfMoneyRenv))
				{
					strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixUnitaireNew = vlfMoneyRenv;
					if (bTransfertLineOnDtgArg)
					{
						TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
					}
				}
			}
		}
		
		/// <summary>
		/// Recomputes the line after its rule category changes. The label, account, section code
		/// and label, order number and caf record all come back from ApresChgtCategorieRegleMisLfa.
		/// The struct is built with mode NonDefini, because no section field was typed here.
		/// </summary>
		private void ApresModifCodeTypeCategorieRegleFacturation(ref StruRecondMission strRecondMissionArg, int lRowIndexArg)
		{
            StruCatRegleMisLfa clsCatRegleMisLfa = new StruCatRegleMisLfa(ArgumentsDAO, ClassesDAO);
			//Toutes les renv se font à l'emplacement où se trouve le curseur
            RensStruCatRegleMisLfaWithStruRecondMission(ref strRecondMissionArg, ref clsCatRegleMisLfa, EnumCodeSectionAnalytiqueSaisie.NonDefini);
			//Différent de ApresChgtCategorieRegle de Missions01 par le résultat qui est retourné sur un "struRecondMissionArg.strModifyFacture.strOneLineLigFact"
			ClassesDAO.Missions03.ApresChgtCategorieRegleMisLfa(ref clsCatRegleMisLfa);
			strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleLigneNew = clsCatRegleMisLfa.szLibelleCategorieRetour;
			SetRensCodeCompteNewAndPcdt(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, clsCatRegleMisLfa.szCodeCompteRetour);
			strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiqueNew = clsCatRegleMisLfa.szCodeSectionAnalytiqueRetour;
			strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleSectionAnalytiqueNew = clsCatRegleMisLfa.szLibelleSectionAnalytiqueRetour;
			strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNumeroOrdreNew = clsCatRegleMisLfa.vlNumeroOrdreRetour;
			strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregCafNew = clsCatRegleMisLfa.strCaf.vlCafNoEnreg;
			// Marks the new category as the Pcdt one. The next category change is then compared
			// against this accepted value and not against the one before it.
			strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategoriePcdt = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategorieNew;
			// Rounds without writing to the grid, because the whole row is written once on the
			// next line. This avoids a second transfer of the same row.
			ArrondirPrixUnitaireLigneFacture(ref strRecondMissionArg, lRowIndexArg, false);
			TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
		}
		
		/// <summary>
		/// Validates a typed section code or label on the current line. It returns true when the
		/// entry is accepted or when the code itself was not changed. When the code was changed but
		/// Comptes01 rejects it, the code and label go back to their Pcdt values and the method
		/// returns false.
		/// </summary>
		private bool bCellValidatedSectionAnalytiqueForLstLigneFact(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg, EnumCodeSectionAnalytiqueSaisie enumCodeSectionAnalytiqueSaisieArg, EnumEventOnCellDtg enumEventOnCellDtgArg)
        //CustLstLigneFact2_CellValidating
		{
			bool bRenvBCellValidatedSectionAnalytiqueForLstLigneFact = false;
            Comptes01 comptes01 = new Comptes01(ArgumentsDAO, ClassesDAO);
			//autres automatismes dans la grille
			//Toutes les renv se font à l'emplacement où se trouve le curseur
			StruCatRegleMisLfa strCatRegleMisLfa = new StruCatRegleMisLfa(ArgumentsDAO, ClassesDAO);
			RensStruCatRegleMisLfaWithStruRecondMission(ref strRecondMissionArg, ref strCatRegleMisLfa, enumCodeSectionAnalytiqueSaisieArg);
			// Only the Libelle and CodeLibelle modes copy the typed text into the struct, through
			// the helper that handles validation by the Enter key. With any other mode, the struct
			// keeps the values taken from the line.
			switch (enumCodeSectionAnalytiqueSaisieArg)
			{
				case EnumCodeSectionAnalytiqueSaisie.Libelle:
					DataGridView01.SetValueStringSaisieOnCellValidatingGridForToucheEnter(enumEventOnCellDtgArg, ref strCatRegleMisLfa.szLibelleSectionAnalytiqueSaisi, strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleSectionAnalytiqueNew);
					break;

				case EnumCodeSectionAnalytiqueSaisie.CodeLibelle:
                    DataGridView01.SetValueStringSaisieOnCellValidatingGridForToucheEnter(enumEventOnCellDtgArg, ref strCatRegleMisLfa.szCodeSectionAnalytiqueSaisi, strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiqueNew);
					break;
			}
			comptes01.AfterCellValidatedSectionAnalytiqueOnGrid(ref strCatRegleMisLfa);
			// When the code is unchanged but the label was edited, both fields go back to their
			// Pcdt values and the row is rewritten. So a free-typed label never stands without a
			// matching code.
			if (!strCatRegleMisLfa.bModificationCodeOnCell)
			{
				if (strCatRegleMisLfa.bModificationLibelleOnCell)
				{
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiqueNew = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiquePcdt;
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleSectionAnalytiqueNew = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleSectionAnalytiquePcdt;
                    TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
                }
                bRenvBCellValidatedSectionAnalytiqueForLstLigneFact = true;
            }
			else
			{
				if (!strCatRegleMisLfa.bValiderOk)
				{
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiqueNew = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiquePcdt;
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleSectionAnalytiqueNew = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleSectionAnalytiquePcdt;
                }
                else
				{
                    bRenvBCellValidatedSectionAnalytiqueForLstLigneFact = true;
                    // An accepted section becomes the new Pcdt as well as the New value. A later
                    // rejected entry therefore falls back to this one.
                    SetRensCodeSectionAnalytiqueNewAndPcdt(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, strCatRegleMisLfa.szCodeSectionAnalytiqueRetour, strCatRegleMisLfa.szLibelleSectionAnalytiqueRetour);
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiqueNew = strCatRegleMisLfa.szCodeSectionAnalytiqueRetour;
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleSectionAnalytiqueNew = strCatRegleMisLfa.szLibelleSectionAnalytiqueRetour;
                }
                // The row is rewritten whether the code was accepted or reverted, so the grid
                // shows the values the struct now holds.
                TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
			}
            return bRenvBCellValidatedSectionAnalytiqueForLstLigneFact;
        }
    }
}
