/*
 * Loads the rows of a budget renewal grid from a recordset and saves one edited row back to two
 * temporary tables. ChargerTableauGeneriqueForRecondPriberelGlobForForm builds the columns and
 * opens the connection. It then runs the shared query and passes each record through
 * TransfertOneEnregRcdOnStruOneLineRecondPriberelGlob, which decides whether the record becomes a
 * grid row. All methods share strRecondPriberelArg: its recordset, its connection argument and the
 * one-line structure strOneLineRecondPriberelGlob, which is overwritten for each record or row. On
 * validation, bTesterOneLineForForRecondPriberelGlob copies a grid row back into that structure
 * and checks it with bTesterDatasRecondPriberelGlob02 only if it changed. It then writes the row
 * with two UPDATE statements and marks it unchanged again.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Budgets
{
	public partial class RecondBudgets03
	{

		/// <summary>
		/// Reads the current record of rcdRecond into strOneLineRecondPriberelGlob and sets
		/// bAddLineInGrid to say whether the line belongs in the grid. Fields are copied only when
		/// the line is kept, so a skipped record leaves the previous line's values in the
		/// structure.
		/// </summary>
		private void TransfertOneEnregRcdOnStruOneLineRecondPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
		{

			// The structure is reused for every record, so the flag is cleared first. An origin
			// value not listed in the switch below then leaves the line out instead of inheriting
			// the previous record's decision.
			strRecondPriberelArg.bAddLineInGrid = false;
			/* Attention si l'on rajoute un type d'origine de données il faut créer un type d'origine de données dans la procédure TableauGeneriqueForRecondPriberelAnaOrGlobInitCol
'(19/07/2012)  
			 */
			if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubActivitePrevue")))
			{
				// A record whose tubActivitePrevue reads as false is kept whatever the origin
				// setting, and gets code HNP. Because this test comes first, such a record is HNP
				// even when tubExistDataInPro is set.
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szTypeOrigData = "HNP";
				strRecondPriberelArg.bAddLineInGrid = true;
			} 

			else if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubExistDataInPro")))
			{
				// Reached only for records with tubActivitePrevue set. If tubExistDataInPro is
				// also set, the line is kept with code HPR.
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szTypeOrigData = "HPR";
				strRecondPriberelArg.bAddLineInGrid = true;
			}

			else
			{
				// Remaining case: tubActivitePrevue is set and tubExistDataInPro is not. The code
				// is written before the keep decision, so a skipped record still leaves HPNR in
				// szTypeOrigData while the other fields keep the previous kept line's values.
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szTypeOrigData = "HPNR";
				// Only TempsSaisisEtBudgetes keeps these lines. BudgetExistant and TempsSaisis
				// drop them, and any other value falls through with the false set at the top.
				switch (strRecondPriberelArg.szOrigDataRecondBudgetBudget)
				{
                    case "BudgetExistant":
                    case "TempsSaisis":
						strRecondPriberelArg.bAddLineInGrid = false;
						break;
                    case "TempsSaisisEtBudgetes":
						strRecondPriberelArg.bAddLineInGrid = true;
						break;
				} //====> Fin Select Case strRecondPriberelArg.szOrigDataRecondBudgetBudget

			} //====> Fin Else de If Not bRenvBooleanWithInteger(vlNullValueDbADODB(strRecondPriberelArg.rcdRecond, "tubActivitePrevue"))

			// The load loop tests this same flag before adding a grid row, so the copy below and
			// the row insert stay in step.
			if (strRecondPriberelArg.bAddLineInGrid)
			{

				// The New and Old fields are filled from the same columns. A freshly loaded line
				// therefore compares equal to itself, and bLigneModifieeForRecondPriberelGlobDataGrid
				// treats it as unchanged until the user edits it. Any column added to the New side
				// needs its Old twin read here too.
				strRecondPriberelArg.strOneLineRecondPriberelGlob.bChkReconduireNew = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubReconductionBudget"));
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szLibelleDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubLibelleDossier");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubLibelleMission");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubCodeMillesimeNew");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szNomCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubLibelleCollabo");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szLibellePeriodicite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubLibellePeriodicite");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.vlQuantiemeNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubBuaQuantieme");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubCodeDossier");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMbuNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubNoEnregMbu");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szRefGuidMbuNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubRefGuidMbu");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodePeriodiciteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubCodePeriodicite");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeCollaboNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubCodeCollabo");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeProduitNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubCodeProduit");
				// Unlike the other New/Old pairs, the two mission record numbers come from two
				// distinct columns, so they can differ right after loading. The Old one later
				// filters the TempBudgAct10 update.
				strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMisNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubNoEnregMisNew");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMisOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubNoEnregMisOld");
				// vlNoEnregTub is later read back from the grid row and used as the tbeNoEnreg and
				// tubNoEnreg key in both updates of bTesterOneLineForForRecondPriberelGlob.
				strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregTub = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubNoEnreg");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.bChkReconduireOld = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubReconductionBudget"));
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeCollaboOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubCodeCollabo");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeProduitOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubCodeProduit");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodePeriodiciteOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubCodePeriodicite");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.vlQuantiemeOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubBuaQuantieme");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMbuOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubNoEnregMbu");
				strRecondPriberelArg.strOneLineRecondPriberelGlob.szRefGuidMbuOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondPriberelArg.rcdRecond,"tubRefGuidMbu");
			}
		}


		/// <summary>
		/// Fills the grid in a fixed order. Columns are created first because rows are added into
		/// them. The connection then opens and stays open through the recordset scan and both list
		/// fills, closing only at the end. Each kept record becomes one grid row; skipped records
		/// are read but not shown.
		/// </summary>
		public void ChargerTableauGeneriqueForRecondPriberelGlobForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
		{

			CreeColonnesTableauGeneriqueForRecondPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg);

			/*--> Rendre Visible les colonnes de mois de RecondPriberelGlob Detail */
			ClassesDAO.RecondBudgets01.RendreVisibleColonnesMoisRecondRepartPriberelGlob(ref strGridGenerFormArg.grdDataGrid, ref strRecondPriberelArg.strArg, ClassesDAO.RecondBudgets01.szRenvCodeAppliForRecondPriberelWithStruRecondPriberel(ref strGridGenerFormArg, ref strRecondPriberelArg), strRecondPriberelArg.szCodeDossierOrModele, strRecondPriberelArg.vlNoEnregMisNew, 8);

			// The query text comes from the shared builder for detail and global renewals. The
			// loop assumes it returns the tub* columns read in
			// TransfertOneEnregRcdOnStruOneLineRecondPriberelGlob.
			string szQry = ClassesDAO.RecondBudgets02.szRenvQryForTableauGeneriqueForRecondPriberelDetOrGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);
			// The recordset lives in strRecondPriberelArg.rcdRecond, and
			// TransfertOneEnregRcdOnStruOneLineRecondPriberelGlob reads it directly. It must
			// therefore stay open and positioned on the current record during each call.
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondPriberelArg.rcdRecond,szQry, strRecondPriberelArg.strArg);
			// With an empty result the loop is skipped, but the recordset is still closed and both
			// lists are still filled, leaving a grid with columns and no rows.
			if (strRecondPriberelArg.rcdRecond.RecordCount > 0)
			{
				// The loop stops on EOF through bIsScanRcd rather than counting records, so
				// RecordCount only guards entry into it.
				strRecondPriberelArg.rcdRecond.MoveFirst();
				bool bIsScanRcd = false;
				// lIndiceLigne is the shared counter handed to
				// TransfertStruOneLineRecondPriberelGlobOnOneLineDataGrid. It is reset here so
				// each load starts at 0.
				strGridGenerFormArg.lIndiceLigne = 0;
				while (!bIsScanRcd)
				{
					if (!strRecondPriberelArg.rcdRecond.EOF)
					{

						// Overwrites strOneLineRecondPriberelGlob and sets bAddLineInGrid for the
						// current record. Both are read right after, before MoveNext moves the
						// cursor.
						TransfertOneEnregRcdOnStruOneLineRecondPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);

						if (strRecondPriberelArg.bAddLineInGrid)
						{
							/*--> Charger une ligne du tableau générique */
							strGridGenerFormArg.grdDataGrid.Rows.Add();
							// Copies the structure filled just above into the row added by
							// Rows.Add.
							TransfertStruOneLineRecondPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, strGridGenerFormArg.lIndiceLigne);
						}

						// MoveNext runs for kept and skipped records alike, and this is what lets
						// the loop reach EOF.
						strRecondPriberelArg.rcdRecond.MoveNext();
						strGridGenerFormArg.lIndiceLigne = strGridGenerFormArg.lIndiceLigne + 1;
					}

					else
					{
						bIsScanRcd = true;
					}
				}
			}
			// Closed whether or not any record was read. The connection itself stays open for the
			// two list fills below.
			strRecondPriberelArg.rcdRecond.Close();

			// Both list fills run after the grid is loaded and before CloseBaseSqlServerADO, so
			// they use the connection opened above.
			RemplirLstRecondGlobalRcdEdtWithTbe(ref strGridGenerFormArg, ref strRecondPriberelArg);
			RemplirLstRecondGlobalRcdEdtWithTca(ref strGridGenerFormArg, ref strRecondPriberelArg);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
		}

		/// <summary>
		/// Validates the line held in strOneLineRecondPriberelGlobArg, handing bDialogMessArg to
		/// DialogMess with each error. The checks stop at the first failure, so one call gives at
		/// most one message.
		/// </summary>
		private bool bTesterDatasRecondPriberelGlob02(ref StruOneLineRecondPriberelGlob strOneLineRecondPriberelGlobArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg, bool bDialogMessArg)
		{
			//--- Cette procédure permet de tester la cohérence des données saisies pour générer le budget au niveau des dossiers activités
			//--- La procédure retourne true si tous les tests sont bons
			//--- La procédure retourne false si un des tests a retourné une erreur

			bool bRenvValTestForTestingDataPgeParamMajPriberelAct = default(bool);

			// The result starts true, and each check runs only while it is still true. The first
			// block therefore always runs.
			bRenvValTestForTestingDataPgeParamMajPriberelAct = true;
			if (bRenvValTestForTestingDataPgeParamMajPriberelAct)
			{

				//--- Vérifier que un collaborateur a été saisie en cas d'affectation future de collaborateur
				if (ClassesDAO.CopyLibrary.szNullVide(strOneLineRecondPriberelGlobArg.szCodeCollaboNew) == "" || ClassesDAO.CopyLibrary.szNullVide(strOneLineRecondPriberelGlobArg.szNomCollabo) == "")
				{
					// Both the collaborator code and its name must be non-empty after szNullVide.
					// A code without a name fails as well.
					ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner un collaborateur.", "Sage Gestion Cabinet Experts");
					bRenvValTestForTestingDataPgeParamMajPriberelAct = false;
					// Only this failure writes a zone number into lNoZoneInError; the quantieme
					// failure below leaves that field as it was.
					strRecondPriberelArg.lNoZoneInError = 5;

				} //====> Fin Si une des variables szCodeCollaboNew ou szNomCollabo est vide

			} //====> Fin If du test de saisie du collaborateur

			if (bRenvValTestForTestingDataPgeParamMajPriberelAct)
			{
				//--- Test de vérification du quantième
				if (ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlQuantiemeNew) < 0 || ClassesDAO.CopyLibrary.lNullZero(strOneLineRecondPriberelGlobArg.vlQuantiemeNew) > 31)
				{
					// The accepted range after lNullZero is 0 to 31 inclusive: 0 and 31 pass,
					// while -1 and 32 fail. The message text comes from the BudgetsActivites00
					// helper.
					string szMess = ClassesDAO.BudgetsActivites00.szRenvMessErrForQuantieme();
					ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMess, "Sage Gestion Cabinet Experts");
					bRenvValTestForTestingDataPgeParamMajPriberelAct = false;
				} //====> Fin Si la variable strOneLineRecondPriberelGlobArg.vlQuantiemeNew n'est pas comprise entre 0 et 31
			} //====> Fin If du test du quantième

			return bRenvValTestForTestingDataPgeParamMajPriberelAct;
		}

		/// <summary>
		/// Called for one grid row when the form is validated. An unchanged row returns true with
		/// no check and no database access. A changed row is validated and, if valid, written and
		/// then marked unchanged. False means the row failed validation and nothing was written.
		/// </summary>
		public bool bTesterOneLineForForRecondPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, int lRowIndexArg)
		{
			//--- Cette procédure permet de tester une ligne du tableau au moment de la validation et un clic sur le bouton OK
			//--- A ce stade on connaît le numéro de la ligne du tableau donc on utilise la procédure qui permet de transférer cette ligne
			//---		dans une structure

			bool bRenvValTestForTestingDataPgeParamMajPriberelAct = default(bool);
			// Becomes true only when the row differs from its state as last loaded or saved.
			bool bTestIsOuvert = default(bool);
			string szWhere = null;
			string szQry = null;

			bRenvValTestForTestingDataPgeParamMajPriberelAct = true;
			bTestIsOuvert = false;

			// Rebuilds the shared structure from the grid row, so the New values hold the user's
			// edits and the Old values hold what was last loaded or saved.
			TransfertOneLineOnStruOneLineRecondPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);

			// Compares the New and Old fields. Right after a load or a save they are equal, so
			// only rows edited since then go on to validation.
			if (bLigneModifieeForRecondPriberelGlobDataGrid(ref strRecondPriberelArg.strOneLineRecondPriberelGlob))
			{
				bTestIsOuvert = true;
			} //====> Fin If du test de modification sur une des variables de la structure structtub

			if (bTestIsOuvert)
			{


				// true is passed for bDialogMessArg, so a failed check shows its message at this
				// point.
				bRenvValTestForTestingDataPgeParamMajPriberelAct = bTesterDatasRecondPriberelGlob02(ref strRecondPriberelArg.strOneLineRecondPriberelGlob, ref strRecondPriberelArg, lRowIndexArg, true);

				// Remarque 20/02/2012
				// pas de test de chevauchement car faux pour la reconduction des budgets de centres d'analyse


				//--- Si le résultat des tests est OK on fait la mise à jour
				if (bRenvValTestForTestingDataPgeParamMajPriberelAct)
				{
					//--- Mise à jour dans la base de données (sqlserveur)
					ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg);

					// No comma is concatenated between the assignments below. Each helper call
					// passes true except the last one, tbeQuantieme, which passes false, and any
					// added column must follow the same pattern.
					szQry = "Update " + "TempBudgAct08" + " Set ";

					szQry = szQry + "tbeCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeCollaboNew, true);
					// The 48 minute columns map one to one onto vlNbreMinMoisNew01 to
					// vlNbreMinMoisNew48. They are followed by the total from
					// vlNbreMinutesCumulNew, which is written as given and not recomputed here.
					szQry = szQry + "tbeNbreMinutes01 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew01, true);
					szQry = szQry + "tbeNbreMinutes02 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew02, true);
					szQry = szQry + "tbeNbreMinutes03 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew03, true);
					szQry = szQry + "tbeNbreMinutes04 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew04, true);
					szQry = szQry + "tbeNbreMinutes05 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew05, true);
					szQry = szQry + "tbeNbreMinutes06 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew06, true);
					szQry = szQry + "tbeNbreMinutes07 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew07, true);
					szQry = szQry + "tbeNbreMinutes08 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew08, true);
					szQry = szQry + "tbeNbreMinutes09 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew09, true);
					szQry = szQry + "tbeNbreMinutes10 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew10, true);
					szQry = szQry + "tbeNbreMinutes11 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew11, true);
					szQry = szQry + "tbeNbreMinutes12 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew12, true);
					szQry = szQry + "tbeNbreMinutes13 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew13, true);
					szQry = szQry + "tbeNbreMinutes14 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew14, true);
					szQry = szQry + "tbeNbreMinutes15 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew15, true);
					szQry = szQry + "tbeNbreMinutes16 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew16, true);
					szQry = szQry + "tbeNbreMinutes17 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew17, true);
					szQry = szQry + "tbeNbreMinutes18 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew18, true);
					szQry = szQry + "tbeNbreMinutes19 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew19, true);
					szQry = szQry + "tbeNbreMinutes20 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew20, true);
					szQry = szQry + "tbeNbreMinutes21 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew21, true);
					szQry = szQry + "tbeNbreMinutes22 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew22, true);
					szQry = szQry + "tbeNbreMinutes23 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew23, true);
					szQry = szQry + "tbeNbreMinutes24 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew24, true);
					szQry = szQry + "tbeNbreMinutes25 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew25, true);
					szQry = szQry + "tbeNbreMinutes26 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew26, true);
					szQry = szQry + "tbeNbreMinutes27 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew27, true);
					szQry = szQry + "tbeNbreMinutes28 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew28, true);
					szQry = szQry + "tbeNbreMinutes29 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew29, true);
					szQry = szQry + "tbeNbreMinutes30 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew30, true);
					szQry = szQry + "tbeNbreMinutes31 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew31, true);
					szQry = szQry + "tbeNbreMinutes32 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew32, true);
					szQry = szQry + "tbeNbreMinutes33 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew33, true);
					szQry = szQry + "tbeNbreMinutes34 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew34, true);
					szQry = szQry + "tbeNbreMinutes35 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew35, true);
					szQry = szQry + "tbeNbreMinutes36 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew36, true);
					szQry = szQry + "tbeNbreMinutes37 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew37, true);
					szQry = szQry + "tbeNbreMinutes38 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew38, true);
					szQry = szQry + "tbeNbreMinutes39 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew39, true);
					szQry = szQry + "tbeNbreMinutes40 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew40, true);
					szQry = szQry + "tbeNbreMinutes41 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew41, true);
					szQry = szQry + "tbeNbreMinutes42 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew42, true);
					szQry = szQry + "tbeNbreMinutes43 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew43, true);
					szQry = szQry + "tbeNbreMinutes44 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew44, true);
					szQry = szQry + "tbeNbreMinutes45 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew45, true);
					szQry = szQry + "tbeNbreMinutes46 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew46, true);
					szQry = szQry + "tbeNbreMinutes47 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew47, true);
					szQry = szQry + "tbeNbreMinutes48 = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew48, true);
					szQry = szQry + "tbeNbreMinutesTotal = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinutesCumulNew, true);
					szQry = szQry + "tbeQuantieme = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlQuantiemeNew, false);

					// The WHERE clause limits the update to four keys: the current user's
					// workstation id, the line's record number, the application code and the
					// line's dossier.
					szWhere = " Where tbeNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), false);
					szWhere = szWhere + " And tbeNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregTub, false);
					// The application code is computed again with the same helper used during the
					// grid load, here and for the second update.
					szWhere = szWhere + " And tbeCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.RecondBudgets01.szRenvCodeAppliForRecondPriberelWithStruRecondPriberel(ref strGridGenerFormArg, ref strRecondPriberelArg), false);
					szWhere = szWhere + " And tbeCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeDossier, false);

					szQry = szQry + szWhere;

					// The two statements run as separate calls, and no transaction is opened in
					// this method. If the second fails, the first has already been applied.
					ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strRecondPriberelArg.strArg.strTbaSql);

					// The renewal checkbox is stored as an integer from iRenvIntegerWithBoolean,
					// the reverse of the bRenvBooleanWithInteger read during the load.
					szQry = "Update " + "TempBudgAct10" + " Set tubReconductionBudget = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strOneLineRecondPriberelGlob.bChkReconduireNew), false);

					szWhere = " Where tubNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), false);
					szWhere = szWhere + " And tubNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregTub, false);
					szWhere = szWhere + " And tubCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.RecondBudgets01.szRenvCodeAppliForRecondPriberelWithStruRecondPriberel(ref strGridGenerFormArg, ref strRecondPriberelArg), false);
					szWhere = szWhere + " And tubCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeDossier, false);
					// Unlike the first update, this one is also filtered on tubNoEnregMisOld, the
					// Old mission record number read from its own column at load time.
					szWhere = szWhere + " And tubNoEnregMisOld = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMisOld, false);

					szQry = szQry + szWhere;

					ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strRecondPriberelArg.strArg.strTbaSql);

					// The connection closes as soon as both statements have run, before the
					// structure and grid are updated.
					ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

					//--- Mettre à jour le Ancien = nouveau pour éviter la mise à jour dans la base de données
					SetNewValuesToOldValuesOnStruOneLineRecondPriberelGlob(ref strRecondPriberelArg.strOneLineRecondPriberelGlob);

					//--- Mettre à jour la ligne correspondante dans la DataGrid
					TransfertStruOneLineRecondPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
				} //====> Fin If des tests de saisie des infos sur l'écran

			} //====> Fin  If bTestIsOuvert

			// Still true for an unchanged row. It is false only when
			// bTesterDatasRecondPriberelGlob02 rejected the changed row, in which case no update
			// ran and the grid keeps the user's edits.
			return bRenvValTestForTestingDataPgeParamMajPriberelAct;
		}
	}

}
