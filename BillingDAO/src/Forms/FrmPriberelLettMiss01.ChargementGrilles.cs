/*
 * Saves a mission's budget fields as the user edits them and fills this form's text boxes, check
 * boxes, combos and grids from a selected mission. Each edit handler builds a fresh
 * StruMissionBudget, fetches the selected node's StruGestionMissDossPriberel, copies the form's
 * values into the budget structure, passes both to a BudgetsDossier01 save method, and then
 * reloads the mission on screen. Each grid loader sets a form flag, calls one LettMiss class to
 * fill its grid, and then clears the flag. The display helpers look up dossier, account,
 * collaborator and mail records, write formatted text into controls and keep default account and
 * analytic-section codes in form fields.
 */
using ADODB;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore.Database;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	public partial class FrmPriberelLettMiss01 : Form
	{
		/// <summary>
		/// Both date boxes use this method. The transfer must come before the save so that the save
		/// sees the edited dates, and the reload comes after it so the screen shows what was saved.
		/// The two flags are tested only after the save and the reload, so they hold whatever those
		/// calls left in the structure.
		/// </summary>
		private void OnValidedDateDebutFinBudgetFrm()
		{
			StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
			StruGestionMissDossPriberel struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
			// The structure is passed by ref, so the instance filled here is the one the save
			// receives next.
			TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
			this.ClassesDAO.BudgetsDossier01.EnregistrerDateDebutFinMissionBudget(ref strMissionBudget, ref struGestionMissDossPriberel);
			ReloadOneMissionBudgetFrm(ref strMissionBudget, ref struGestionMissDossPriberel);
			// The global budget grid is reloaded only if the save moved the dates or wrote to SQL,
			// and only for missions managed in "PRIBEREL_GLOBAL" mode.
			if (strMissionBudget.bReaffDates || strMissionBudget.bUpdateOnSql)
			{
				// The third argument false makes this a binary, case-sensitive compare. A null
				// mode compares as an empty string and does not match.
				if (Operators.CompareString(struGestionMissDossPriberel.strTablesMission.strMis.vszMisTypeGestionBudgetMission, "PRIBEREL_GLOBAL", false) == 0)
				{
					LoadGridPriberelGlobFrm(ref strMissionBudget, ref struGestionMissDossPriberel);
				}
			}
		}

		/// <summary>
		/// Leaving either date box runs the same save-and-reload path.
		/// </summary>
		private void txtDateDebutBudget_Validated(object sender, EventArgs e)
		{
			OnValidedDateDebutFinBudgetFrm();
		}

		/// <summary>
		/// Same shared handler as the start-date box.
		/// </summary>
		private void txtDateFinBudget_Validated(object sender, EventArgs e)
		{
			OnValidedDateDebutFinBudgetFrm();
		}

		/// <summary>
		/// Same sequence as the date handler but with the total-hours save. No global grid reload
		/// follows, whatever the save sets.
		/// </summary>
		private void txtHeuresTotalesBudget_Validated(object sender, EventArgs e)
		{
			StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
			StruGestionMissDossPriberel struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
			TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
			this.ClassesDAO.BudgetsDossier01.EnregistrerNombreMinutesTotalesBudgetRepartitionMissionBudget(ref strMissionBudget, ref struGestionMissDossPriberel);
			ReloadOneMissionBudgetFrm(ref strMissionBudget, ref struGestionMissDossPriberel);
		}

		/// <summary>
		/// This save also needs a StruRecondPriberel filled from the form, with false as the
		/// transfer flag. The recondition values are copied after the budget values and before the
		/// save.
		/// </summary>
		private void chkPriseEnComptePeriodeConges_Validated(object sender, EventArgs e)
		{
			StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
			StruGestionMissDossPriberel struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
			StruRecondPriberel struRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
			TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
			TransfererDatasToStruRecondPriberelFrm(ref struRecondPriberel, false);
			this.ClassesDAO.BudgetsDossier01.EnregistrerPriseEnComptePeriodeCongesMissionBudget(ref strMissionBudget, ref struRecondPriberel, ref struGestionMissDossPriberel);
			ReloadOneMissionBudgetFrm(ref strMissionBudget, ref struGestionMissDossPriberel);
		}

		/// <summary>
		/// Follows the same fill order as the leave-period handler before calling the
		/// shift-one-year save.
		/// </summary>
		private void chkBudgetRecondDecalerOneYear_Validated(object sender, EventArgs e)
		{
			StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
			StruGestionMissDossPriberel struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
			StruRecondPriberel struRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
			TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
			TransfererDatasToStruRecondPriberelFrm(ref struRecondPriberel, false);
			this.ClassesDAO.BudgetsDossier01.EnregistrerChkBudgetRecondDecalerOneYearMissionBudget(ref strMissionBudget, ref struGestionMissDossPriberel);
			ReloadOneMissionBudgetFrm(ref strMissionBudget, ref struGestionMissDossPriberel);
		}

		/// <summary>
		/// Nothing happens while gbTestTypeGestionPriberelFrm is false, so the combo's value can
		/// change without starting a change of budget mode.
		/// </summary>
		private void dbcTypeBudgetMission_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.gbTestTypeGestionPriberelFrm)
			{
				StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
				StruGestionMissDossPriberel struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
				StruRecondPriberel struRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
				TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
				TransfererDatasToStruRecondPriberelFrm(ref struRecondPriberel, false);
				// Both codes go through szNullVide before a case-sensitive compare. When the
				// chosen code equals the mission's stored mode, there is nothing to change and the
				// handler returns before any save.
				if (Operators.CompareString(this.ClassesDAO.CopyLibrary.szNullVide(struGestionMissDossPriberel.strTablesMission.strMis.vszMisTypeGestionBudgetMission), this.ClassesDAO.CopyLibrary.szNullVide(strMissionBudget.szNewCodeModeGestionBudget), false) == 0)
				{
					return;
				}
				else
				{
					// If bModifTypeGestionBudgetOnMissionBudget returns false, the combo is set
					// back to the label of the mode still stored on the mission. If it returns
					// true, the mission is reloaded and then all its data is loaded again with
					// true.
					if (!this.ClassesDAO.BudgetsDossier01.bModifTypeGestionBudgetOnMissionBudget(ref strMissionBudget, ref struRecondPriberel, ref struGestionMissDossPriberel))
					{
						AffDbcTypeGestionBudgetFrm(struGestionMissDossPriberel.strTablesMission.strMis.vszMisTypeGestionBudgetMission);
					}
					else
					{
						ReloadOneMissionBudgetFrm(ref strMissionBudget, ref struGestionMissDossPriberel);
						LoadDatasForOneMissionFrm(ref strMissionBudget, ref struGestionMissDossPriberel, true);
					}
				}
			}
		}

		/// <summary>
		/// The combo shows the label found for the code. When the lookup returns an empty label,
		/// the combo's current text is left as it is.
		/// </summary>
		private void AffDbcTypeGestionBudgetFrm(string szCodeArg)
		{
			string szLibelle = this.ClassesDAO.Missions06.szRenvLibelleModeGestionBudgetWithCode(szCodeArg);
			if (szLibelle != "")
			{
				dbcTypeBudgetMission.Text = szLibelle;
			}
		}

		/// <summary>
		/// Sets the six obligation-category check boxes from the MissionCategOblig rows linked to
		/// the mission's record number, which is formatted into the SQL by szRenvNbreSQLInteger. A
		/// row whose reference code matches none of the cases is ignored. A check box with no
		/// matching row keeps its previous state.
		/// </summary>
		private void AffValeurObligationCategorieForLettMiss(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			string szRequete = "Select obcCodeReferenceCoala, mcoCategorieActivee From MissionCategOblig ";
			szRequete += " Inner Join ObligationCategorie On (obcNoEnreg = mcoNoEnregObc) ";
			szRequete += " Where mcoNoEnregMis = ";
			szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
			ADODB.Recordset recordset = new ADODB.Recordset();
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(recordset, szRequete, strMissionBudgetArg.strArg);
			// With no rows the loop is skipped, but the recordset is still closed at the end.
			if (recordset.RecordCount > 0)
			{
				recordset.MoveFirst();
				bool bFinRecordset = false;
				// Each pass reads one row and then calls MoveNext. The loop stops when EOF is
				// reached.
				while (!bFinRecordset)
				{
					if (!recordset.EOF)
					{
						// The activation flag is read as an integer and turned into a nullable
						// boolean. bChkNullFalse then turns it into the check state.
						bool? bCategorieActivee = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(recordset, "mcoCategorieActivee"));
						// The case labels are exact, case-sensitive matches on the stored
						// reference code.
						switch (ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "obcCodeReferenceCoala"))
						{
						case "Juridique":
							chkOlgJuridiques.CheckState = this.ClassesDAO.Library.bChkNullFalse(bCategorieActivee);
							break;
						case "Fiscale":
							chkOlgFiscales.CheckState = this.ClassesDAO.Library.bChkNullFalse(bCategorieActivee);
							break;
						case "SocialeSalaries":
							chkOlgSociales.CheckState = this.ClassesDAO.Library.bChkNullFalse(bCategorieActivee);
							break;
						case "SocialeTNS":
							chkOlgSocialesTNS.CheckState = this.ClassesDAO.Library.bChkNullFalse(bCategorieActivee);
							break;
						case "Memo":
							chkOlgMemoPersonnel.CheckState = this.ClassesDAO.Library.bChkNullFalse(bCategorieActivee);
							break;
						case "Comptable":
							chkOlgComptables.CheckState = this.ClassesDAO.Library.bChkNullFalse(bCategorieActivee);
							break;
						}
						recordset.MoveNext();
					}
					else
					{
						bFinRecordset = true;
					}
				}
			}
			recordset.Close();
		}

		/// <summary>
		/// The bank-information label is chosen in order: the mission's own code, then the
		/// dossier's code, then the fixed text. For example, a mission code with no label and a
		/// dossier code with a label shows the dossier's label. After that the mission's extra
		/// table is copied into the recondition structure, and the Missions06 helpers fill its
		/// payment-date label and zones.
		/// </summary>
		private void LoadDatasModeRgltOnOneMissionFacturationWithMisFrm(ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			StruRecondMission struRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
			// Initialize runs before the form's values are assigned, so the assignments are not
			// overwritten by defaults.
			struRecondMission.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
			string szLibelle = this.ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(strGestionMissDossPriberelArg.strTablesMission.strMia.vszMiaInformationsBancaires);
			if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(szLibelle)).Equals(0))
			{
				szLibelle = this.ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(strGestionMissDossPriberelArg.strTablesMission.strDodDossier.vszDodInformationsBancaires);
				if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(szLibelle)).Equals(0))
				{
					szLibelle = "Banque Virement paye";
				}
			}
			dbcInformationsBancairesMission.Text = szLibelle;
			this.ClassesDAO.Missions06.CopyTableMissionAutreToStruRecondMission(ref struRecondMission, ref strGestionMissDossPriberelArg.strTablesMission.strMia);
			this.ClassesDAO.Missions06.RensLibelleDateReglementWithStruRecondMission(ref struRecondMission);
			this.ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMission(ref struRecondMission);
		}

		/// <summary>
		/// gbLoadDataGridEltFacFrm stays true while the grid is filled. When
		/// bAppelFromCellValidatedArg is true, the Form02 variant is used; otherwise Form01 is
		/// used.
		/// </summary>
		private void LoadGridEltFacFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bAppelFromCellValidatedArg)
		{
			gbLoadDataGridEltFacFrm = true;
			if (!bAppelFromCellValidatedArg)
			{
				ClassesDAO.LettMiss08.ChargerTableauGeneriqueForDossLettMissEltFacForForm01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
			}
			else
			{
				ClassesDAO.LettMiss08.ChargerTableauGeneriqueForDossLettMissEltFacForForm02(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
			}
			gbLoadDataGridEltFacFrm = false;
		}

		/// <summary>
		/// Same pattern as the billing-elements loader, guarded by this grid's own flag.
		/// </summary>
		private void LoadGridValorFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			gbLoadDataGridValorFrm = true;
			ClassesDAO.LettMiss10.ChargerTableauGeneriqueForDossLettMissValorForForm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
			gbLoadDataGridValorFrm = false;
		}

		private void LoadGridReglesFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			gbLoadDataGridReglesFrm = true;
			ClassesDAO.LettMiss07.ChargerTableauGeneriqueForDossLettMissReglesForForm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
			gbLoadDataGridReglesFrm = false;
		}

		private void LoadGridObligationsLegalesFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			gbLoadDataGridObligLegalesFrm = true;
			ClassesDAO.LettMiss03.ChargerTableauGeneriqueForDossLstLettMissOlgForForm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
			gbLoadDataGridObligLegalesFrm = false;
		}

		/// <summary>
		/// Called after a date save that changed something, and only for missions in global mode.
		/// gbLoadDataGridPriberelGlobFrm is true while the grid is filled.
		/// </summary>
		private void LoadGridPriberelGlobFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			gbLoadDataGridPriberelGlobFrm = true;
			ClassesDAO.LettMiss05.ChargerTableauGeneriqueForDossLettMissPriberelGlobForMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
			gbLoadDataGridPriberelGlobFrm = false;
		}

		private void LoadGridActivitesDetailleesFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			gbLoadDataGridActDetFrm = true;
			ClassesDAO.LettMiss04.ChargerTableauGeneriqueForDossLettMissActDetForForm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
			gbLoadDataGridActDetFrm = false;
		}

		private void LoadGridFactActPrevFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			gbLoadDataGridFactActPrevFrm = true;
			ClassesDAO.LettMiss09.ChargerTableauGeneriqueForDossLettMissFactActPrevForForm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
			gbLoadDataGridFactActPrevFrm = false;
		}

		/// <summary>
		/// Does nothing unless bRecalculValorisation is set. Otherwise it values the billing
		/// elements from the engagement letter and then reloads their grid with false.
		/// </summary>
		private void RecalculValorisationAndLoadGridEltFacFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			if (strMissionBudgetArg.bRecalculValorisation)
			{
				ClassesDAO.BudgetsDossier01.ValorisationEltsFacturationFromLettreMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
				RechargerTableauEltFacMissionFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);
			}
		}

		/// <summary>
		/// Runs two lookups in the entity dossier's accounts: the client account, then the FD
		/// auxiliary account. A found account fills its text box and its two default fields. A
		/// missing one clears the text and sets both fields to null.
		/// </summary>
		private void RensTxtCompteClientWithTableComptesFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, ref TableDossierCompteClient strDccArg)
		{
			TableDossiers tableDossiers = new TableDossiers();
			TableComptes tableComptes = new TableComptes();

			tableDossiers.vszDosCodeDossier = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosCodeDossier;
			tableComptes.vszCptCompte = strDccArg.vszDccCompte;
			if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(strMissionBudgetArg.strArg, tableComptes, tableDossiers))
			{
				gszCompteTiersParDefautCompte = tableComptes.vszCptCompte;
				gszCompteTiersParDefautSectAna = strDccArg.vszDccCodeSectionAnalytique;
				txtCompteClientMission.Text = Comptes01.szFormateCompteCodLibForTextBoxWithTableComptes(ref tableComptes, strDccArg.vszDccCodeSectionAnalytique);
			}
			else
			{
				gszCompteTiersParDefautCompte = null;
				gszCompteTiersParDefautSectAna = null;
				txtCompteClientMission.Text = "";
			}
			// The dossier code is assigned again before the second lookup, so the second search is
			// keyed on the entity code whatever the first search did.
			tableDossiers.vszDosCodeDossier = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosCodeDossier;
			tableComptes.vszCptCompte = strDccArg.vszDccCompteForFD;
			if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(strMissionBudgetArg.strArg, tableComptes, tableDossiers))
			{
				txtCompteAuxiliaireFDMission.Text = Comptes01.szFormateCompteCodLibForTextBoxWithTableComptes(ref tableComptes, strDccArg.vszDccCodeSectionAnalytiqueForFD);
				gszCompteAuxFDParDefautCompte = tableComptes.vszCptCompte;
				gszCompteAuxFDParDefautSectAna = strDccArg.vszDccCodeSectionAnalytiqueForFD;
				// Returning here skips the clearing lines that run only when the FD account is not
				// found.
				return;
			}
			txtCompteAuxiliaireFDMission.Text = "";
			gszCompteAuxFDParDefautCompte = null;
			gszCompteAuxFDParDefautSectAna = null;
		}

		/// <summary>
		/// An empty owner code clears the box and skips the lookup. Otherwise the text is the
		/// result of szRenvChaineWith3Chaines from name, company name and code, followed by the
		/// code in brackets. For owner code D01 the text ends with " (D01)".
		/// </summary>
		private void AffDossierProprietaireOnMissionFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			TableDossiers tableDossiers = new TableDossiers();
			if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosProprietaireDossier)).Equals(0))
			{
				txtDossierProprietaireMission.Text = "";
				return;
			}
			tableDossiers.vszDosCodeDossier = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosProprietaireDossier;
			// The lookup's result is not tested. If nothing is found, the text is built from
			// whatever tableDossiers holds.
			ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strMissionBudgetArg.strArg, tableDossiers);
			txtDossierProprietaireMission.Text = this.ClassesDAO.Library.szRenvChaineWith3Chaines(this.ClassesDAO.CopyLibrary.szNullVide(tableDossiers.vszDosNomDossier), this.ClassesDAO.CopyLibrary.szNullVide(tableDossiers.vszDosRaisonSociale), this.ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosProprietaireDossier)) + Strings.Space(1) + "(" + this.ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosProprietaireDossier) + ")";
		}

		/// <summary>
		/// Same pattern as the owner display, but it uses the collaborator's name and code through
		/// szRenvChaineWith2Chaines.
		/// </summary>
		private void AffResponsableDossierOnMissionFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			TableCollaborateurs tableCollaborateurs = new TableCollaborateurs();
			if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosResponsableDossier)).Equals(0))
			{
				txtResponsableDossierMission.Text = "";
				return;
			}
			tableCollaborateurs.vszColCodeCollabo = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosResponsableDossier;
			ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strMissionBudgetArg.strArg, tableCollaborateurs);
			txtResponsableDossierMission.Text = this.ClassesDAO.Library.szRenvChaineWith2Chaines(this.ClassesDAO.CopyLibrary.szNullVide(tableCollaborateurs.vszColNomCollabo), this.ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosResponsableDossier)) + Strings.Space(1) + "(" + this.ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosResponsableDossier) + ")";
		}

		/// <summary>
		/// The invoice address comes from the dossier's mail record when that is not empty.
		/// Otherwise the dossier's general email is used. For example, an empty invoice address and
		/// a dossier email of "a@b" shows "a@b".
		/// </summary>
		private void AffAdresseEmailOnMissionFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			TableDossierMail tableDossierMail = new TableDossierMail();
			tableDossierMail.vlDmaNoEnregDos = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vlDosNoEnreg;
			ClassesDAO.RechEnregTables.bRechEnregTableDossierMail(strMissionBudgetArg.strArg, tableDossierMail);
			if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(tableDossierMail.vszDmaAdresseEmailFacture)) > 0)
			{
				txtAdresseEmailEnvoiFactureMission.Text = this.ClassesDAO.CopyLibrary.szNullVide(tableDossierMail.vszDmaAdresseEmailFacture);
			}
			else
			{
				txtAdresseEmailEnvoiFactureMission.Text = this.ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosEmail);
			}
		}

		/// <summary>
		/// The VAT rate is shown blank when the rate record marks billing without VAT. Otherwise
		/// the mission's rate is used, but any rate of 100 or more is also blanked. For example, 20
		/// shows as 20 with two decimals, and 150 shows blank.
		/// </summary>
		private void RensZonesDiversesInfoClientWithMisFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			double? lfTauxTVA;
			if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strGra.viGraFactureSansTVA))
			{
				lfTauxTVA = default(double?);
			}
			else
			{
				lfTauxTVA = strGestionMissDossPriberelArg.strTablesMission.strMia.vlfMiaTauxTVA;
			}
			// lfNullZero makes a null rate compare as zero, so a null rate passes this test and
			// stays null.
			if (this.ClassesDAO.CopyLibrary.lfNullZero(lfTauxTVA) >= 100.0)
			{
				lfTauxTVA = default(double?);
			}
			txtTauxTVAMission.Text = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(lfTauxTVA, 2, 2, true));
			// Copies the entity's setting for the analytic-accounting message into the shared
			// exercise/accounting data object.
			gClsDatasExeCpt01.gbAffMessComptaAnalytiqueNonFrm = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strDopEntite.viDopAffMessComptaAnalytiqueNon);
		}

		/// <summary>
		/// Opens the GI base, reloads the entity and dossier records into the node structure, and
		/// sets the analytic flags from the matching fiscal year. It then fills the account, owner,
		/// responsible, email, archive and default-sales-account controls, and closes the base with
		/// the same argument's connection.
		/// </summary>
		private void RensDonneesEntiteForComptaFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			TableExercices tableExercices = new TableExercices();
			TableDossierCompteClient tableDossierCompteClient = new TableDossierCompteClient();
			TableComptes tableComptes = new TableComptes();

			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, default(EnumAffDialogException), default(EnumEndPrgException));
			ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strMissionBudgetArg.strArg, strGestionMissDossPriberelArg.strTablesMission.strDosEntite);
			ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strMissionBudgetArg.strArg, strGestionMissDossPriberelArg.strTablesMission.strDosDossier);
			// The fiscal year is searched first with the mission end date, then with the start
			// date. For example, an end date past the last year but a start date inside a year
			// uses that year.
			if (!ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strMissionBudgetArg.strArg, ref tableExercices, strGestionMissDossPriberelArg.strTablesMission.strDosEntite, strGestionMissDossPriberelArg.strTablesMission.strMis.vMisDateFin))
			{
				ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strMissionBudgetArg.strArg, ref tableExercices, strGestionMissDossPriberelArg.strTablesMission.strDosEntite, strGestionMissDossPriberelArg.strTablesMission.strMis.vMisDateDebut);
			}
			// lNullZero makes a null record number count as zero, so a year not found turns off
			// both analytic flags.
			if (ClassesDAO.CopyLibrary.lNullZero(tableExercices.vlExeNoEnreg).Equals(0))
			{
				gClsDatasExeCpt01.gbComptaAnalytiqueFrm = false;
				gClsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm = false;
			}
			else
			{
				gClsDatasExeCpt01.gbComptaAnalytiqueFrm = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tableExercices.viExeComptabilisationAnalytique);
				// The section is mandatory unless the year is set to run analytic accounting
				// without control, so the stored flag is inverted.
				gClsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm = !this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tableExercices.viExeComptaAnaSansControle);
			}
			tableDossierCompteClient.vlDccNoEnregDosDossier = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vlDosNoEnreg;
			tableDossierCompteClient.vlDccNoEnregDosEntite = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vlDosNoEnreg;
			ClassesDAO.RechEnregTables.bRechEnregTableDossierCompteClient(strMissionBudgetArg.strArg, tableDossierCompteClient);
			RensTxtCompteClientWithTableComptesFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, ref tableDossierCompteClient);
			AffDossierProprietaireOnMissionFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
			AffResponsableDossierOnMissionFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
			AffAdresseEmailOnMissionFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
			chkDossierArchiveOnMission.CheckState = this.ClassesDAO.Library.bChkNullFalse(this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.viDosArchive));
			tableComptes.vszCptCompte = strGestionMissDossPriberelArg.strTablesMission.strMia.vszMiaCompteVenteDefaut;
			// The default sales account is searched in the entity dossier's accounts. If it is
			// found, the mission's account and section become the defaults; otherwise the box and
			// both fields are cleared.
			if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(strMissionBudgetArg.strArg, tableComptes, strGestionMissDossPriberelArg.strTablesMission.strDosEntite))
			{
				txtCompteVenteParDefautMission.Text = Comptes01.szFormateCompteCodLibForTextBoxWithTableComptes(ref tableComptes, strGestionMissDossPriberelArg.strTablesMission.strMia.vszMiaCodeSectionAnalytique);
				gszCompteVenteParDefautCompte = strGestionMissDossPriberelArg.strTablesMission.strMia.vszMiaCompteVenteDefaut;
				gszCompteVenteParDefautSectAna = strGestionMissDossPriberelArg.strTablesMission.strMia.vszMiaCodeSectionAnalytique;
			}
			else
			{
				txtCompteVenteParDefautMission.Text = "";
				gszCompteVenteParDefautCompte = null;
				gszCompteVenteParDefautSectAna = null;
			}
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
		}

		/// <summary>
		/// Looks up the mission's responsible and collaborator records, then loads each data combo
		/// from a collaborator query on one SQL connection and binds it with display column
		/// colNomCodeCollabo0001 and value column colCodeCollabo. The connection is closed only
		/// after both loads.
		/// </summary>
		private void LoadDataComboForMissionFacturation(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			strMissionBudgetArg.strColRspMiss.vszColCodeCollabo = strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisResponsableMission;
			ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strMissionBudgetArg.strArg, strMissionBudgetArg.strColRspMiss);
			strMissionBudgetArg.strColCollMiss.vszColCodeCollabo = strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisCollaborateurMission;
			ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strMissionBudgetArg.strArg, strMissionBudgetArg.strColCollMiss);
			SqlConnection rSqlCnxt = null;
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref rSqlCnxt, 3);
			// The query uses the record number found by the lookup above, so each lookup must run
			// before the query built from it.
			var rEnvQrySelect01Arg = RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, 1, true, strMissionBudgetArg.strColRspMiss.vlColNoEnreg, null);
			clsForDataComboResponsableMission.LoadDatas(rSqlCnxt, rEnvQrySelect01Arg, "Collaborateurs");
			clsForDataComboResponsableMission.ConnectDbComboToDatas(dbcResponsableMission, "colNomCodeCollabo0001", "colCodeCollabo", null);
			rEnvQrySelect01Arg = RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, 1, true, strMissionBudgetArg.strColCollMiss.vlColNoEnreg, null);
			clsForDataComboCollaborateurMission.LoadDatas(rSqlCnxt, rEnvQrySelect01Arg, "Collaborateurs");
			clsForDataComboCollaborateurMission.ConnectDbComboToDatas(dbcCollaborateurMission, "colNomCodeCollabo0001", "colCodeCollabo", null);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(rSqlCnxt);
		}
	}
}
