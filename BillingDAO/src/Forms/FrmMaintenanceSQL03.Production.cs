/*
 * Runs the production tab of the maintenance form. It loads rows of viewProduction501 into the
 * shared ADO recordset gRcdPro and lets the user move through them with first, previous, next and
 * last buttons. It also saves the edited current row. A save runs three steps in order: an SQL
 * command built by ClsUpdateProduction01 and sent to SQL Server, then a direct rewrite of the
 * production record plus a billing comment line, then a requery and repositioning. glPosPro is
 * kept as the 1-based row index beside the recordset's own cursor. A modal product chooser is
 * seeded from the text boxes and writes back into them only when the user confirms.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using BillingDAO;

namespace BillingDAO.Forms
{
	public partial class FrmMaintenanceSQL03 : Form
	{
		//================================================================
		//''' <summary>
		//'''  sub AfficherModifProduction (bSetTabPageProductionArg)
		//'''     Modif. du 01/04/2014 --> le TabItemProduction01 est un
		//'''     controle Office 2000 'office.tabstrip'; du coup la methode
		//'''     'Set Tabstrip1.Selected = TabItemProduction02' ne fonctionne
		//'''      plus (! problem), d'ou l'utilisation d'une variable
		//'''     booleenne : bSetTabPageProductionArg
		//''' </summary>
		//''' <param name="bSetTabPageProductionArg"></param>
		private void AfficherModifProduction(bool bSetTabPageProductionArg)
		{
			// The query is built in three pieces: the fixed select, an optional where clause, and
			// a fixed sort order.
			string szReqClauPro = null;
			string szWhere = null;
			string szOrderBy = null;

			// The shared recordset is closed before it is reopened with the new filter. Every
			// other handler tests that gRcdPro is open and only then touches its data.
			CloseRecordsetProFrm();

			// The filter comes from szRenvClauseWhereForModifProductionFrm. If it is empty, no
			// Where keyword is added and the whole view is loaded.
			szWhere = szRenvClauseWhereForModifProductionFrm();

			szReqClauPro = "Select * From " + "viewProduction501 ";
			// Strings.Len gives 0 for a null string as well as an empty one, so both skip the
			// Where. For a filter "x = 1" the text becomes "Select * From viewProduction501  Where
			// x = 1" before the order clause is appended.
			if (Strings.Len(szWhere) > 0)
			{
				szReqClauPro = szReqClauPro + Strings.Space(1) + "Where" + Strings.Space(1) + szWhere;
			}

			// The leading space separates the clause from the view name or the filter. The
			// trailing comma continues into the next line. This sort order is the order the
			// navigation buttons walk through.
			szOrderBy = " Order By proDate, colCodeCollabo, nomDossier, ";
			// proNoEnreg comes last, so rows that are equal on every other key are still ordered
			// by record number.
			szOrderBy = szOrderBy + "micLibelleMission, misCodeMillesime, codeCategorieProduction, proNoEnreg";
			szReqClauPro = szReqClauPro + szOrderBy;

			// The recordset is reopened into the same gRcdPro object, so every handler below sees
			// the new rows.
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(gRcdPro, szReqClauPro, ArgumentsDAO.strArg);

			// ADO sets both EOF and BOF only when the recordset has no rows. This test therefore
			// means "at least one row".
			if (gRcdPro.EOF == false || gRcdPro.BOF == false)
			{
				gRcdPro.MoveFirst();
				// glPosPro is moved in step with the cursor, so it starts at 1 for the first row.
				glPosPro = 1;
				AffEnregCourantProRecordSetFrm();
			}
			else
			{
				// With no rows, the edit boxes are cleared so no values from the previous filter
				// stay on screen.
				RazAffEnregCourantProRecordSetFrm();
			}
			// Only the launch button passes true and switches to the edit page. The refresh button
			// reloads while leaving the current page visible.
			if (bSetTabPageProductionArg)
			{
				// tabstrip Selected --> Voir remarque ci-dessus (mod. du 01/04/2014)
				TabControl1.SelectTab(tabPageProduction02);
			}
		}

		/// <summary>
		/// Reruns the current filter, for instance after edits made elsewhere, without changing the
		/// selected tab.
		/// </summary>
		private void cmdReafficherDonneesProduction_Click(System.Object sender, EventArgs e)
		{
			AfficherModifProduction(false);
		}

		/// <summary>
		/// Runs the filter and then brings the production edit page to the front.
		/// </summary>
		private void cmdLancerModifProduction_Click(System.Object sender, System.EventArgs e)
		{
			AfficherModifProduction(true);
		}

		/// <summary>
		/// ADO raises an error when Close is called on a recordset that is not open, so the state
		/// is tested first. This lets the method be called before the first load.
		/// </summary>
		private void CloseRecordsetProFrm()
		{
			if (gRcdPro.State == (int)ADODB.ObjectStateEnum.adStateOpen)
			{
				gRcdPro.Close();
			}
		}

		/// <summary>
		/// Lets the user replace the product and product category of the current production row
		/// through a modal chooser.
		/// </summary>
		private void cmdChoixProduitModPro_Click(System.Object sender, System.EventArgs e)
		{
			ProduitsCategorie.ClsFrmChoixProduit01 frmChoixProduit01 = null;

			// With no open recordset there is no current row to edit, and the button does nothing.
			if (gRcdPro.State == (int)ADODB.ObjectStateEnum.adStateOpen)
			{
				// The chooser shares the form's argument and class containers, so it works on the
				// same database settings.
				frmChoixProduit01 = new ProduitsCategorie.ClsFrmChoixProduit01(ArgumentsDAO, ClassesDAO);

				{
					var withBlock = frmChoixProduit01;
					// The dialog's result state is reset before it is seeded with the values
					// below.
					withBlock.RazElementsForResultat();
					withBlock.gEnumSaisieColumnCodeActiviteVpdFrm = ConstantsTypes.EnumSaisieCodeActivite.Other;
					withBlock.gbCategorieProductionVpdFrm = true;
					withBlock.gbLibelleCategorieFamilleDeBaseVpdFrm = true;
					withBlock.gviChoixLettreMissionVpdFrm = 3;
					withBlock.gviChoixVerrouProduitVpdFrm = 3;
					// The current category and product text boxes seed the chooser, so it opens on
					// the product already on the row.
					withBlock.clsChoixProduit01Frm.strCafPrd.vszCafCodeCategorie = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrdCodeTypeProduit.Text, true);
					withBlock.clsChoixProduit01Frm.strCafPrd.vszCafLibelleCategorie = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrdLibelleTypeProduit.Text, true);
					withBlock.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrdCodeProduit.Text, true);
					withBlock.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrdLibelleProduit.Text, true);
					withBlock.gvlNoEnregCafVpdFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrdNoEnregCaf.Text, true), true, true);
					withBlock.gvlNoEnregPrdVpdFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregPrd.Text, true), true, true);
					withBlock.clsChoixProduit01Frm.strCafPrd.vlCafNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrdNoEnregCaf.Text, true), true, true);
					withBlock.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregPrd.Text, true), true, true);
					withBlock.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdGuid = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProRefGuidPrd.Text, true);
					withBlock.gbWithProduitNullVpdFrm = false;
					withBlock.gbChoixProduitObligatoireVpdFrm = true;
					// ShowDialog blocks until the chooser closes, so the result flag below is
					// final when it is read.
					withBlock.ShowDialog();
					// Only a confirmed choice overwrites the boxes. A cancel leaves the row's
					// values untouched, and nothing is saved until the save button is pressed.
					if (withBlock.gbOkChoixProdResFrm == true)
					{
						txtProPrdCodeTypeProduit.Text = ClassesDAO.CopyLibrary.szNullVide(withBlock.clsChoixProduit01Frm.strCafPrd.vszCafCodeCategorie);
						txtProPrdLibelleTypeProduit.Text = ClassesDAO.CopyLibrary.szNullVide(withBlock.clsChoixProduit01Frm.strCafPrd.vszCafLibelleCategorie);
						txtProPrdCodeProduit.Text = ClassesDAO.CopyLibrary.szNullVide(withBlock.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdCodeProduit);
						txtProPrdLibelleProduit.Text = ClassesDAO.CopyLibrary.szNullVide(withBlock.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit);
						// Record numbers come back as integers and are turned into text with
						// vszFixWithInteger before they are assigned to Text.
						txtProNoEnregPrd.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(withBlock.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg));
						txtProRefGuidPrd.Text = ClassesDAO.CopyLibrary.szNullVide(withBlock.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdGuid);
						txtProPrdNoEnregCaf.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(withBlock.clsChoixProduit01Frm.strCafPrd.vlCafNoEnreg));
					}
				}
			}
		}

		/// <summary>
		/// Refreshes the view after a save or a delete, so the boxes show what is now stored rather
		/// than what was typed.
		/// </summary>
		private void AfterUpdateEnregProOrSupprEnregPro()
		{
			// il faut faire confiance aux données de la ligne en cours
			if (gRcdPro.State == (int)ADODB.ObjectStateEnum.adStateOpen)
			{
				// Requery re-runs the same select and filter, so stored changes, including any
				// that alter the sort keys, are read back.
				gRcdPro.Requery();

				if (gRcdPro.EOF == false || gRcdPro.BOF == false)
				{
					// After the requery, PositionneEnregProFrm chooses the row to show. It is
					// called only when the refreshed set still has rows.
					PositionneEnregProFrm();
				}
				else
				{
					// The save or delete may have left the filter with no matching rows. In that
					// case the display is cleared.
					RazAffEnregCourantProRecordSetFrm();
				}
			}
			else
			{
				// With a closed recordset there is nothing to refresh, and the boxes are cleared.
				RazAffEnregCourantProRecordSetFrm();
			}
		}

		/// <summary>
		/// The save order matters. The SQL command runs first, then the direct record rewrite, then
		/// the requery that reloads the display. Each of the first two steps checks txtProNoEnreg
		/// itself and does nothing when it gives 0. The requery still runs in that case.
		/// </summary>
		private void cmdEnregistrerPro_Click(System.Object sender, System.EventArgs e)
		{
			if (gRcdPro.State == (int)ADODB.ObjectStateEnum.adStateOpen)
			{
				UpdateProductionWithTSQLFrm();
				EnregistrerProductionFrm();
				AfterUpdateEnregProOrSupprEnregPro();
			}
		}

		/// <summary>
		/// Steps back one row. The move itself and any glPosPro update are done by
		/// EnregPcdtMovePreviousPro, and the row is then shown. All four navigation handlers share
		/// the same open and non-empty guards.
		/// </summary>
		private void cmdProEnregPcdt_Click(System.Object sender, System.EventArgs e)
		{
			if (gRcdPro.State == (int)ADODB.ObjectStateEnum.adStateOpen)
			{
				if (gRcdPro.EOF == false || gRcdPro.BOF == false)
				{
					EnregPcdtMovePreviousPro();
					AffEnregCourantProRecordSetFrm();
				}
				else
				{
					RazAffEnregCourantProRecordSetFrm();
				}
			}
			else
			{
				RazAffEnregCourantProRecordSetFrm();
			}
		}

		/// <summary>
		/// Steps forward one row through EnregSvtMoveNextPro, with the same guards as the
		/// previous-row button.
		/// </summary>
		private void cmdProEnregSvt_Click(System.Object sender, System.EventArgs e)
		{
			if (gRcdPro.State == (int)ADODB.ObjectStateEnum.adStateOpen)
			{
				if (gRcdPro.EOF == false || gRcdPro.BOF == false)
				{
					EnregSvtMoveNextPro();
					AffEnregCourantProRecordSetFrm();
				}
				else
				{
					RazAffEnregCourantProRecordSetFrm();
				}
			}
			else
			{
				RazAffEnregCourantProRecordSetFrm();
			}
		}

		/// <summary>
		/// Jumps to the first row in the sort order of the load query and resets glPosPro to 1 with
		/// it.
		/// </summary>
		private void cmdProDebutEnreg_Click(System.Object sender, System.EventArgs e)
		{
			if (gRcdPro.State == (int)ADODB.ObjectStateEnum.adStateOpen)
			{
				if (gRcdPro.EOF == false || gRcdPro.BOF == false)
				{
					gRcdPro.MoveFirst();
					glPosPro = 1;
					AffEnregCourantProRecordSetFrm();
				}
				else
				{
					RazAffEnregCourantProRecordSetFrm();
				}
			}
			else
			{
				RazAffEnregCourantProRecordSetFrm();
			}
		}

		/// <summary>
		/// Jumps to the last row. glPosPro takes the recordset's row count, which is the 1-based
		/// index of that row.
		/// </summary>
		private void cmdProFinEnreg_Click(System.Object sender, System.EventArgs e)
		{
			if (gRcdPro.State == (int)ADODB.ObjectStateEnum.adStateOpen)
			{
				if (gRcdPro.EOF == false || gRcdPro.BOF == false)
				{
					gRcdPro.MoveLast();
					glPosPro = gRcdPro.RecordCount;
					AffEnregCourantProRecordSetFrm();
				}
				else
				{
					RazAffEnregCourantProRecordSetFrm();
				}
			}
			else
			{
				RazAffEnregCourantProRecordSetFrm();
			}
		}

		/// <summary>
		/// Builds the full context for a production line and runs one generated SQL command with
		/// it. The context is the mission, its group, dossier and entity dossier, the categories,
		/// the collaborator and the product, plus every edited field. The method does nothing when
		/// the record number box gives 0.
		/// </summary>
		private void UpdateProductionWithTSQLFrm()
		{
			// Mission context comes from strMissionBudget. clsUpdProd01 carries the related
			// records and the new field values into the command generator.
			ConstantsTypes.StruMissionBudget strMissionBudget = new ConstantsTypes.StruMissionBudget(ArgumentsDAO, ClassesDAO);
			Nullable<int> lNoEnreg;
			LibrariesBdd.ClsUpdateProduction01 clsUpdProd01 = new LibrariesBdd.ClsUpdateProduction01(ArgumentsDAO, ClassesDAO);
			string szExcProc = null;

			// appel à RensStruFiltrePrcp
			// ... au cas où on aurait changé de dossier (ou de groupe) -->
			// donnees parametrages cabinet de base en plus
			// ------------------------------------------------------
			strMissionBudget.Initialize();

			// RensStruFiltrePrcp01 runs after Initialize and before the currency setting. The
			// existing remark ties this to a possible change of dossier or group.
			strMissionBudget.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

			// ... majuscule des variables automatique.... ch pb donnees a jour tables codes devise
			// ------------------------------------------------------
			strMissionBudget.SetCodePaysAndDecimalesForMonnaie();

			// clsUpdProd01 is initialised before any of its structures are filled below.
			clsUpdProd01.Initialize();

			// The box is read with false as the second argument, unlike most reads here. A null or
			// zero result from lNullZero skips the whole update.
			lNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnreg.Text, false), true, true);
			if (ClassesDAO.CopyLibrary.lNullZero(lNoEnreg) != 0)
			{
				// lecture des tables
				// --------------------
				// 1. recherche des enregs dans les tables TABLES,
				// GROUPES et DOSSIERS
				// .......................
				strMissionBudget.strTablesMission.strMis.vlMisNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregMis.Text, true), true, true); // missions
				// The mission is read first because its group and dossier record numbers drive the
				// next lookups. It fills strMis, strMia, strMic and strMim in one call. The
				// boolean results of these lookups are not tested, and the method continues
				// whatever they return.
				ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(ArgumentsDAO.strArg, strMissionBudget.strTablesMission.strMis, strMissionBudget.strTablesMission.strMia, strMissionBudget.strTablesMission.strMic, strMissionBudget.strTablesMission.strMim);
				// The group lookup is keyed by the group number stored on the mission just read.
				strMissionBudget.strTablesMission.strGrp.vlGrpNoEnreg = strMissionBudget.strTablesMission.strMis.vlMisNoEnregGrp; // groupes
				ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(ArgumentsDAO.strArg, strMissionBudget.strTablesMission.strGrp, strMissionBudget.strTablesMission.strGra);
				// The dossier is the one stored on the mission.
				strMissionBudget.strTablesMission.strDosDossier.vlDosNoEnreg = strMissionBudget.strTablesMission.strMis.vlMisNoEnregDos; // dossiers
				ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(ArgumentsDAO.strArg, strMissionBudget.strTablesMission.strDosDossier);
				// The entity dossier is a second dossier lookup, keyed by the group's dossier
				// number instead of the mission's.
				strMissionBudget.strTablesMission.strDosEntite.vlDosNoEnreg = strMissionBudget.strTablesMission.strGrp.vlGrpNoEnregDos; // dossier entite
				ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(ArgumentsDAO.strArg, strMissionBudget.strTablesMission.strDosEntite);

				// .......................
				// 2. RecherchCategorie famille
				// .......................
				clsUpdProd01.strCafPro.vszCafCodeCategorie = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProCafCodeCategorie.Text, true);
				// The production line's own category is looked up by its code from
				// txtProCafCodeCategorie.
				ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(ArgumentsDAO.strArg, clsUpdProd01.strCafPro); // categorie Famille
				// A second category lookup, for the product's type, fills strCafPrd. Its record
				// number is needed by the product lookup below.
				clsUpdProd01.strCafPrd.vszCafCodeCategorie = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrdCodeTypeProduit.Text, true);
				ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(ArgumentsDAO.strArg, clsUpdProd01.strCafPrd); // categorie Famille
																																// .......................
																																// 3. Recherche collabo et produits (+cafPrd)
																																// .......................
				clsUpdProd01.strCol.vszColCodeCollabo = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProColCodeCollabo.Text, true);
				// The collaborator is found by code alone.
				ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(ArgumentsDAO.strArg, clsUpdProd01.strCol); // collaborateur
				clsUpdProd01.strPrd.vszPrdCodeProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrdCodeProduit.Text, true);
				clsUpdProd01.strPrd.vlPrdNoEnregCaf = clsUpdProd01.strCafPrd.vlCafNoEnreg;
				ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(ArgumentsDAO.strArg, clsUpdProd01.strPrd, clsUpdProd01.strPte, clsUpdProd01.strPra); // produits

				// .......................
				// 4. renvoi des enregs de la structure TablesMission
				// .......................
				clsUpdProd01.strTablesMission.strDosEntite = strMissionBudget.strTablesMission.strDosEntite;
				clsUpdProd01.strTablesMission.strDosDossier = strMissionBudget.strTablesMission.strDosDossier;
				clsUpdProd01.strTablesMission.strGrp = strMissionBudget.strTablesMission.strGrp;
				clsUpdProd01.strTablesMission.strMic = strMissionBudget.strTablesMission.strMic;
				clsUpdProd01.strTablesMission.strMim = strMissionBudget.strTablesMission.strMim;

				// 5. TestLignesFacturees
				// .......................
				clsUpdProd01.gbTestLignesFacturees = false;

				// .......................
				// 6. Valeurs a modifier dans la table production
				// .......................
				clsUpdProd01.strPro.vProDate = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProDate.Text, true));
				// Dates are parsed from the boxes with vRenvoieDateWithJJMMAAAA, the same way as
				// the production date above.
				clsUpdProd01.strPro.vProDateFacturationUlterieure = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProDateFacturationUlterieure.Text, true));
				// Text fields are read with true as the second argument of
				// vszRenvoieVariantChaine, like most reads in this method.
				clsUpdProd01.strPro.vszProLibelle = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProLibelle.Text, true);
				clsUpdProd01.strPro.vlfProNombre = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString( // utiliser ClassesDAO.CopyLibrary.vszRenvoieVariantChaine car on peut avoir 2,50 =====>250,00
				ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNombre.Text, true)), true, false);
				// Money amounts are parsed the same way and then rounded by vlfMoneyRounded to the
				// decimal count from lRenvNbreDecimalesForMonnaie. With 2 decimals, 12.3456 is
				// stored with two places.
				clsUpdProd01.strPro.vlfProPrixVenteTotal = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrixVenteTotal.Text, true)), true, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
				clsUpdProd01.strPro.vlfProPrixRevientTotal = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrixRevientTotal.Text, true)), true, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
				clsUpdProd01.strPro.vlfProMontantTVA_FM = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProMontantTVA_FM.Text, true)), true, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
				// Each flag box is parsed as an integer with false as the last argument, where the
				// record numbers read at the top of the method pass true.
				clsUpdProd01.strPro.viProLigneNonFacturable = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProLigneNonFacturable.Text, true), true, false);
				clsUpdProd01.strPro.viProLigneFacturee = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProLigneFacturee.Text, true), true, false);
				clsUpdProd01.strPro.viProLigneAFacturerAnp = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProLigneAFacturerAnp.Text, true), true, false);
				clsUpdProd01.strPro.viProJustificatifFM = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProJustificatifFM.Text, true), true, false);
				clsUpdProd01.strPro.viProNonRevalorisable = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNonRevalorisable.Text, true), true, false);
				clsUpdProd01.strPro.viProRepriseAN = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProRepriseAN.Text, true), true, false);
				clsUpdProd01.strPro.viProForfaitFD = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProForfaitFD.Text, true), true, false);
				clsUpdProd01.strPro.viProForfaitActivite = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProForfaitActivite.Text, true), true, false);
				// This quantity is read with false as the second argument of
				// vszRenvoieVariantChaine, unlike its neighbours, and it is not rounded.
				clsUpdProd01.strPro.vlfProQuantiteForfaitActivite = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProQuantiteForfaitActivite.Text, false)), true, false);
				clsUpdProd01.strPro.vlProNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnreg.Text, true), true, false);
				clsUpdProd01.strPro.vszProGuid = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProGuid.Text, true);
				// >> Mod. 20-08-2010 : ajout nouveaux champs
				clsUpdProd01.strPro.vszProLieu = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProLieu.Text, true);
				clsUpdProd01.strPro.vszProNomSite = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNomSite.Text, true);
				// The linked record number and guid are copied from their boxes in the same form
				// as the other references.
				clsUpdProd01.strPro.vlProNoEnregProTP = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregProTP.Text, true), true, false);
				clsUpdProd01.strPro.vszProGuidRefTP = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProGuidRefTP.Text, true);

				// 7. generation sql proC Production
				// .......................
				szExcProc = clsUpdProd01.szExecProcGIUpdateInsertLigneProduction();
				// The generated command is run on the strTbaSql connection with No for all three
				// enum options. Its outcome is not checked here, and EnregistrerProductionFrm
				// still runs afterwards.
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szExcProc, ArgumentsDAO.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			}
		}

		//========================================================
		// remarque sur champ proRefGuidLfa
		// il n'est pas mis dans la zone txtProRefGuidLfa
		// dans la methode AffEnregCourantProRecordSetFrm
		// (gestion evenement lors saisie dans
		// zone liee a butcfLigneFacture)
		//========================================================
		private void EnregistrerProductionFrm()
		{
			// Rewrites the production record directly from the form. It first validates the record
			// number and the referenced invoice line, then reads the stored record and overwrites
			// its fields from the boxes. After saving, it re-reads the record and adds a billing
			// comment line for it. bResBool gates each stage, so any failed check stops everything
			// after it.
			Tables.TableLignesFactures strTableLignesFactures = new Tables.TableLignesFactures();
			Tables.TableProduction strTableProduction = new Tables.TableProduction();
			Tables.TableCommentaireTache strTableCommentaireTache = new Tables.TableCommentaireTache();
			string szMess;
			Nullable<int> lNoEnreg;
			Nullable<int> lNoEnregLfa;
			bool bResBool = true;

			// lecture enreg dans table production
			// ---------------------------
			lNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnreg.Text, false), true, true); // si un caractere = null .... integer null....
			// An empty or zero record number leaves bResBool false, and nothing is written.
			if (ClassesDAO.CopyLibrary.lNullZero(lNoEnreg) == 0)
			{
				bResBool = false;
			}

			// mod 7-09-2006 : lecture et controle du no enreg FK table lignefacture
			// utile car on ecrira Nz(X,False) pour tous les enregs de cete table
			// plus qu'a en rajouter un avec Nz(X,False) pour le champ 'noEnregLfa'
			// sachant que le select qui affiche dans la zone Ref. nom ligne()
			// renvoie aussi dans le gRcdPro "lfaNomLigne" (la colonne 'noEnregLfa'
			// sans doute par an problem ae nom identique)

			// ---------------------------
			if (bResBool)
			{
				// The invoice-line reference box decides what the production record will point to.
				lNoEnregLfa = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregLfa.Text, true), true, false);
				if (ClassesDAO.CopyLibrary.lNullZero(lNoEnregLfa) == 0)
				{
					RazStructTables.RazStruTableLignesFactures(strTableLignesFactures);
				}
				else
				{
					// A non-zero reference must exist in LignesFactures. If it is missing, the
					// user is told and the whole save is abandoned.
					strTableLignesFactures.vlLfaNoEnreg = lNoEnregLfa;
					// recherche des infos dans l'enreg dans la table lignesFactures
					if (!ClassesDAO.RechEnregTables.bRechEnregTableLignesFacturesWithNoEnreg(ArgumentsDAO.strArg, strTableLignesFactures)) // attention ce GetData renvoie False si pb, mais c'est aussi le cas si enreg pas trouve (ici, le message erreur sql ne s'affichera pas parce que pb donnees!)
					{
						szMess = "La zone 'No enreg ligne facture' fait référence à un \r\n";
						szMess += "numéro d'enregistrement de la table LignesFactures inexistant.\r\n";
						szMess += "Les modifications ne seront pas enregistrées.";
						ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");
						bResBool = false;
					}
				}
			}

			// ---------------------------
			// mise a jour
			// ---------------------------
			if (bResBool)
			{

				// -----
				// table production
				// -----
				strTableProduction.vlProNoEnreg = lNoEnreg;
				// The stored record is read first, so fields the form does not set keep their
				// stored values. If it is not found, the method writes nothing and shows no
				// message.
				if (ClassesDAO.RechEnregTables.bRechEnregTableProductionWithNoEnreg(ArgumentsDAO.strArg, strTableProduction))
				{
					// faut aussi recuperer guid et autres
					strTableProduction.vProDate = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProDate.Text, true));
					strTableProduction.vProDateFacturationUlterieure = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProDateFacturationUlterieure.Text, true));
					strTableProduction.vszProLibelle = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProLibelle.Text, true);
					// >> Mod. 20-08-2010 : ajout nouveaux champs
					strTableProduction.vszProLieu = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProLieu.Text, true);
					strTableProduction.vszProEtatEnCours = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProEtatEnCours.Text, true);
					strTableProduction.vszProNomSite = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNomSite.Text, true);
					strTableProduction.vszProCollaboDateHeureXML = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProCollaboDateHeureXML.Text, true);
					// <<
					// utiliser ClassesDAO.CopyLibrary.vszRenvoieVariantChaine car on peut avoir 2,50 =====>250,00
					strTableProduction.vlfProNombre = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNombre.Text, false)), true, false);
					strTableProduction.vlfProQuantiteForfaitActivite = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProQuantiteForfaitActivite.Text, false)), true, false);
					// The three amounts are rounded to the currency's decimal count before they
					// are stored, as in UpdateProductionWithTSQLFrm.
					strTableProduction.vlfProPrixRevientTotal = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrixRevientTotal.Text, false)), true, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
					strTableProduction.vlfProPrixVenteTotal = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProPrixVenteTotal.Text, false)), true, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
					strTableProduction.vlfProMontantTVA_FM = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProMontantTVA_FM.Text, false)), true, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
					strTableProduction.viProForfaitActivite = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProForfaitActivite.Text, true), true, false);
					strTableProduction.viProLigneNonFacturable = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProLigneNonFacturable.Text, true), true, false);
					strTableProduction.viProLigneFacturee = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProLigneFacturee.Text, true), true, false);
					strTableProduction.viProLigneAFacturerAnp = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProLigneAFacturerAnp.Text, true), true, false);
					strTableProduction.viProJustificatifFM = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProJustificatifFM.Text, true), true, false);
					strTableProduction.viProRepriseAN = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProRepriseAN.Text, true), true, false);
					strTableProduction.viProForfaitFD = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProForfaitFD.Text, true), true, false);
					strTableProduction.viProNonRevalorisable = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNonRevalorisable.Text, true), true, false);
					strTableProduction.vlProRefLigCollabo = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProRefLigCollabo.Text, true), true, false);
					// The invoice-line number and guid come from the structure validated above,
					// not from a text box. This is how an empty reference reaches the record as
					// the reset values.
					strTableProduction.vlProNoEnregLfa = strTableLignesFactures.vlLfaNoEnreg;
					strTableProduction.vlProNoEnregCol = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregCol.Text, true), true, false);
					strTableProduction.vlProNoEnregCaf = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregCaf.Text, true), true, false);
					strTableProduction.vlProNoEnregMis = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregMis.Text, true), true, false);
					strTableProduction.vlProNoEnregPrd = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregPrd.Text, true), true, false);
					strTableProduction.vlProNoEnregTac = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregTac.Text, true), true, false);
					strTableProduction.vlProNoEnregTag = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregTag.Text, true), true, false);
					strTableProduction.vlProNoEnregAnp = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregAnp.Text, true), true, false);
					strTableProduction.vszProGuidRefTP = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProGuidRefTP.Text, true);
					strTableProduction.vlProNoEnregProTP = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProNoEnregProTP.Text, true), true, false);
					strTableProduction.vszProRefGuidLfa = strTableLignesFactures.vszLfaGuid;
					strTableProduction.vszProRefGuidCol = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProRefGuidCol.Text, true);
					strTableProduction.vszProRefGuidCaf = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProRefGuidCaf.Text, true);
					strTableProduction.vszProRefGuidMis = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProRefGuidMis.Text, true);
					strTableProduction.vszProRefGuidPrd = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProRefGuidPrd.Text, true);
					strTableProduction.vszProRefGuidTac = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProRefGuidTac.Text, true);
					strTableProduction.vszProRefGuidTag = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProRefGuidTag.Text, true);
					strTableProduction.vszProRefGuidAnp = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProRefGuidAnp.Text, true);
					// The structure is passed by ref, so the update call can change it.
					ReecritAjoutEnreg01.bUpdateEnregTableProduction(ArgumentsDAO.strArg, ref strTableProduction);

					// lecture structure depuis tables au cas ou ce soit modifier par l'utilisateur
					//========================================
					strTableProduction.vlProNoEnreg = lNoEnreg;
					// The comment step below receives the record exactly as it is now stored.
					ClassesDAO.RechEnregTables.bRechEnregTableProductionWithNoEnreg(ArgumentsDAO.strArg, strTableProduction);

					// -----
					// table commentaire
					// -----
					// ajout d'une ligne de commentaire pour
					// remarques concernant la facturation
					// ...............
					strTableCommentaireTache.vszCoaLibelleCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtProCommentaireFacturation.Text, true);
					// It receives the re-read production record by ref, so the comment is tied to
					// the stored version of the line.
					ReecritAjoutEnreg01.EnregOneLineCommentaireFacturation(ArgumentsDAO.strArg, ref strTableProduction, ref strTableCommentaireTache);
				}
			}
		}
	}
}
