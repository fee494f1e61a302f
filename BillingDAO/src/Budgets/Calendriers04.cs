/*
 * Renames one calendar code or one week-type code in the SQL Server database. Each change has a
 * public entry point that clears the message table, opens the connection, runs the change, closes
 * the connection, and then hands the collected messages to the journal report. The change itself
 * is a guarded sequence: an optional confirmation, checks that the old code, new code and new
 * label are filled, a check that the old code exists, an optional check that the new code is free,
 * the UPDATE, and an optional check that the new code now exists. The bDialogBoxForSuppr flag in
 * StruChgtMis decides at every step whether messages appear in dialog boxes or are recorded as
 * error rows for the report.
 */
using System;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Budgets
{
	/// <summary>
	/// Works through ClassesDAO, whose libraries run the queries, record lookups and message output
	/// used by every method here.
	/// </summary>
	public class Calendriers04
	{
		private ArgumentsDAO ArgumentsDAO { get; set; }
		private ClassesDAO ClassesDAO { get; set; }

		private RazStructTables RazStructTables { get; set; }
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
		private DataGridView01 DataGridView01 { get; set; }

		/// <summary>
		/// Keeps both DAO objects so each run can build its own TempJournal01 from them; the helper
		/// instances are created with the same pair.
		/// </summary>
		public Calendriers04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;

			RazStructTables = new RazStructTables();
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
			DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
		}

		/// <summary>
		/// In non-dialog mode this returns true without asking, so batch calls are never blocked by
		/// a prompt. In dialog mode the result is the user's Yes/No answer, with Yes as the default
		/// button.
		/// </summary>
		private bool bConfirmationChgtOneCodeCalendrierType(ref StruChgtMis strChgtMisArg)
		{
			bool bConfirmationChgtOneCodeCalendrierTypeRet;

			if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == true)
			{
				string szMess;

				szMess = "Confirmez-vous le changement de code calendrier ? ";
				if (ClassesDAO.Library.bDialogMess(
					true,
					szMess,
					"Suppression collaborateur",
					EnumDefaultButtonMsgBoxYesNo.Yes
				) == true)
				{
					bConfirmationChgtOneCodeCalendrierTypeRet = true;
				}
				else
				{
					bConfirmationChgtOneCodeCalendrierTypeRet = false;
				}
			}
			else
			{
				bConfirmationChgtOneCodeCalendrierTypeRet = true;
			}


			return bConfirmationChgtOneCodeCalendrierTypeRet;
		}

		/// <summary>
		/// Validates and then applies the calendar code change. bRet starts as the confirmation
		/// result, and each later step runs only while it is still true, so the first failure
		/// produces one message and skips the UPDATE. For example, if the user answers No, bRet is
		/// false and nothing is reported or written. bWithNewCodeCollaboInexistsArg turns on three
		/// steps together: the check that the new code doesn't exist yet, the check after the
		/// update that it now exists, and the success message.
		/// </summary>
		private void ChangerOneCodeCalendrierTypeWithStruChgtMis(ref StruChgtMis strChgtMisArg, bool bWithNewCodeCollaboInexistsArg)
		{
			TableCalendrier TableCalendrier = new TableCalendrier();

			bool bRet;
			string szMess;
			string szText;

			// Common prefix for the validation failures; the failure after the update uses its own
			// prefix instead.
			szText = "Changement de code/libellé impossible.\r\n";

			bRet = bConfirmationChgtOneCodeCalendrierType(ref strChgtMisArg);

			// The value goes through szNullVide before the comparison with "", so a missing old
			// code is rejected here before any database lookup.
			if (bRet == true && ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeCalendrierOld02) == "")
			{
				szMess = szText;
				szMess += "L'ancien code calendrier n'est pas renseigné.";
				// In non-dialog mode the message is recorded as an error row under
				// szCodeAppliForErreur, so it reaches the journal report; in dialog mode it is
				// shown at once instead. Every message below uses the same split.
				if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
				{
					ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(
						strChgtMisArg.strArg,
						strChgtMisArg.szCodeAppliForErreur,
						szMess
					);
				}
				else
				{
					ClassesDAO.CopyLibrary.DialogMess(
						true,
						szMess,
						"Sage Gestion Cabinet Experts"
					);
				}
				bRet = false;
			}

			if (bRet == true && ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeCalendrierNew02) == "")
			{
				szMess = szText;
				szMess += "Le nouveau code calendrier n'est pas renseigné.";
				if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
				{
					ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(
						strChgtMisArg.strArg,
						strChgtMisArg.szCodeAppliForErreur,
						szMess
					);
				}
				else
				{
					ClassesDAO.CopyLibrary.DialogMess(
						true,
						szMess,
						"Sage Gestion Cabinet Experts"
					);
				}
				bRet = false;
			}

			if (bRet == true && ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszLibelleCalendrierNew02) == "")
			{
				szMess = szText;
				szMess += "Le nouveau libellé du calendrier n'est pas renseigné.";
				if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
				{
					ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(
						strChgtMisArg.strArg,
						strChgtMisArg.szCodeAppliForErreur,
						szMess
					);
				}
				else
				{
					ClassesDAO.CopyLibrary.DialogMess(
						true,
						szMess,
						"Sage Gestion Cabinet Experts"
					);
				}
				bRet = false;
			}

			if (bRet == true)
			{
				//-- Vérifier que l'ancien code calendrier est bien dans la table calendrier
				TableCalendrier.vszCalCode = strChgtMisArg.strMaintSql.vszCodeCalendrierOld02;
				// The same TableCalendrier instance serves all lookups, so its key vszCalCode is
				// set right before each call.
				if (ClassesDAO.RechEnregTables.bRechEnregTableCalendrierWithCode(
						strChgtMisArg.strArg,
						TableCalendrier
				) == false)
				{
					szMess = szText;
					szMess += "L'ancien code calendrier '";
					szMess += strChgtMisArg.strMaintSql.vszCodeCalendrierOld02;
					szMess += "' n'existe pas dans la table Calendrier.";
					if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
					{
						ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(
							strChgtMisArg.strArg,
							strChgtMisArg.szCodeAppliForErreur,
							szMess
						);
					}
					else
					{
						ClassesDAO.CopyLibrary.DialogMess(
							true,
							szMess,
							"Sage Gestion Cabinet Experts"
						);
					}
					bRet = false;
				}
			}

			if (bRet == true)
			{
				// When the flag is false, the new code is not checked for prior existence and the
				// update is attempted anyway.
				if (bWithNewCodeCollaboInexistsArg == true)
				{
					//-- Vérifier que le nouveau code calendrier n'est pas déjà dans la table calendrier
					TableCalendrier.vszCalCode = strChgtMisArg.strMaintSql.vszCodeCalendrierNew02;
					if (ClassesDAO.RechEnregTables.bRechEnregTableCalendrierWithCode(
						strChgtMisArg.strArg,
						TableCalendrier
					) == true)
					{
						szMess = szText;
						szMess += "Le nouveau code calendrier '";
						szMess += strChgtMisArg.strMaintSql.vszCodeCalendrierNew02;
						szMess += "' existe déjà dans la base de données.";

						if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
						{
							ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(
								strChgtMisArg.strArg,
								strChgtMisArg.szCodeAppliForErreur,
								szMess
							);
						}
						else
						{
							ClassesDAO.CopyLibrary.DialogMess(
								true,
								szMess,
								"Sage Gestion Cabinet Experts"
							);
						}
						bRet = false;
					}
				}
			}

			// Reached only when every enabled check passed, so the WHERE clause targets an old
			// code that was found in the table.
			if (bRet == true)
			{
				string szRequeteSql;

				// Sets calCode and calLibelle from the new values and matches rows on the old
				// code. The second szRenvChaineSQL argument is true only for the value followed by
				// another column assignment.
				szRequeteSql = "Update Calendrier Set calCode = ";
				szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszCodeCalendrierNew02, true);
				szRequeteSql += "calLibelle = ";
				szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszLibelleCalendrierNew02, false);
				szRequeteSql += " Where calCode = ";
				szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszCodeCalendrierOld02, false);

				// Execution errors are neither displayed nor allowed to end the program, and the
				// result is not checked. A failed UPDATE therefore shows up only through the
				// lookup that follows, and only when the flag is on.
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
					szRequeteSql,
					strChgtMisArg.strArg.strTbaSql,
					EnumAffDialogException.No,
					EnumEndPrgException.No,
					EnumQUOTED_IDENTIFIER.No
				);
			}

			// Looks the table up again by the new code to confirm the rename took effect; both
			// this check and the success message depend on the flag.
			if (bRet == true)
			{
				if (bWithNewCodeCollaboInexistsArg == true)
				{
					//-- Vérifier que le nouveau code calendrier est dans la table calendrier
					TableCalendrier.vszCalCode = strChgtMisArg.strMaintSql.vszCodeCalendrierNew02;
					if (ClassesDAO.RechEnregTables.bRechEnregTableCalendrierWithCode(
							strChgtMisArg.strArg,
							TableCalendrier
					) == false)
					{
						szMess = "Changement de code non réalisé.\r\n";
						szMess += "Aucun calendrier ayant le (nouveau) code '";
						szMess += strChgtMisArg.strMaintSql.vszCodeCalendrierNew02;
						szMess += "' n'existe pas dans la table Calendrier.";
						if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
						{
							ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(
								strChgtMisArg.strArg,
								strChgtMisArg.szCodeAppliForErreur,
								szMess
							);
						}
						else
						{
							ClassesDAO.CopyLibrary.DialogMess(
								true,
								szMess,
								"Sage Gestion Cabinet Experts"
							);
						}
						bRet = false;

						return;
					}
					// In non-dialog mode the success message goes through the same error-row call,
					// so it appears in the journal report next to any failures. For example, old
					// code A and new code B give "Ancien code : A / Nouveau code : B.".
					szMess = "Changement de code réalisé.\r\n";
					szMess += "Ancien code : " + strChgtMisArg.strMaintSql.vszCodeCalendrierOld02;
					szMess += Strings.Space(1) + "/" + Strings.Space(1);
					szMess += "Nouveau code : " + strChgtMisArg.strMaintSql.vszCodeCalendrierNew02 + ".";
					if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
					{
						ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(
							strChgtMisArg.strArg,
							strChgtMisArg.szCodeAppliForErreur,
							szMess
						);
					}
					else
					{
						ClassesDAO.CopyLibrary.DialogMess(
							true,
							szMess,
							"Sage Gestion Cabinet Experts"
						);
					}
				}
			}
		}

		/// <summary>
		/// Entry point for a calendar code change. The order matters: the message table is prepared
		/// first, the connection must be open for the lookups and the UPDATE, and it is closed
		/// before the messages move to Temp_journal. The database is opened with 3 and
		/// EnumBaseOpened.BaseGI, with no exception dialog and no program termination.
		/// </summary>
		public void LancerChgtOneCodeCalendrierTypeWithStruChgtMis(ref StruChgtMis strChgtMisArg, bool bWithNewCodeCollaboInexistsArg)
		{
			//-- Préparer la table MessErreurs_MEM_K : elle sera vidée avant l'appel à la fonction ChangerOneCodeCalendrierTypeWithStruChgtMis()
			ClassesDAO.Collabo02.SupprTjoAndErrForSupprCollabosProduits(
				ref strChgtMisArg
			);

			//-- Ouvrir la base de données
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
				strChgtMisArg.strArg,
				3,
				EnumBaseOpened.BaseGI,
				EnumAffDialogException.No,
				EnumEndPrgException.No
			);

			//-- Changer les codes des variables key
			ChangerOneCodeCalendrierTypeWithStruChgtMis(ref strChgtMisArg, bWithNewCodeCollaboInexistsArg);

			//-- Fermer connexion à la base de données
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);

			//-- Transférer les erreurs de MessErreurs_MEM_K vers Temp_journal--> On utilise la fonction TransfertErrVersTjoAndAfficheReport car on ne connait pas la variable booléenne bReportPreviewArg 
			TempJournal01 TempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);
			// A new TempJournal01 is built for each run from the stored ArgumentsDAO and
			// ClassesDAO, after the connection has been closed.
			TempJournal01.TransfertErrVersTjoAndAfficheReport(
				strChgtMisArg.strArg,
				strChgtMisArg.szCodeAppliForErreur,
				true,
				true
			);
		}

		/// <summary>
		/// Same rule as the calendar confirmation: no prompt in non-dialog mode, otherwise the
		/// user's answer.
		/// </summary>
		private bool bConfirmationChgtOneCodeSemaineType(ref StruChgtMis strChgtMisArg)
		{
			bool bConfirmationChgtOneCodeSemaineTypeRet;

			if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == true)
			{
				string szMess;

				szMess = "Confirmez-vous le changement de code de la semaine type ? ";
				if (ClassesDAO.Library.bDialogMess(
					true,
					szMess,
					"Suppression collaborateur",
					EnumDefaultButtonMsgBoxYesNo.Yes
				) == true)
				{
					bConfirmationChgtOneCodeSemaineTypeRet = true;
				}
				else
				{
					bConfirmationChgtOneCodeSemaineTypeRet = false;
				}
			}
			else
			{
				bConfirmationChgtOneCodeSemaineTypeRet = true;
			}


			return bConfirmationChgtOneCodeSemaineTypeRet;
		}

		/// <summary>
		/// Applies the same guarded sequence as the calendar change to PlageTempsSemType, keyed by
		/// pttCode. Dialog messages here use the "Changement collaborateur" title until the step
		/// after the update.
		/// </summary>
		private void ChangerOneCodeSemaineTypeWithStruChgtMis(ref StruChgtMis strChgtMisArg, bool bWithNewCodeCollaboInexistsArg)
		{
			TablePlageTempsSemType TablePlageTempsSemType = new TablePlageTempsSemType();

			bool bRet;
			string szMess;
			string szText;

			szText = "Changement de code/libellé impossible.\r\n";

			// If the user declines, every step below is skipped and nothing is recorded.
			bRet = bConfirmationChgtOneCodeSemaineType(ref strChgtMisArg);

			// The old code, new code and label are checked in that order. Only the first missing
			// one is reported, because each check requires bRet to still be true.
			if (bRet == true && ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeSemaineTypeOld02) == "")
			{
				szMess = szText;
				szMess += "L'ancien code de la semaine type n'est pas renseigné.";
				if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
				{
					ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(
						strChgtMisArg.strArg,
						strChgtMisArg.szCodeAppliForErreur,
						szMess
					);
				}
				else
				{
					ClassesDAO.CopyLibrary.DialogMess(
						true,
						szMess,
						"Changement collaborateur"
					);
				}
				bRet = false;
			}

			if (bRet == true && ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszCodeSemaineTypeNew02) == "")
			{
				szMess = szText;
				szMess += "Le nouveau code de la semaine type n'est pas renseigné.";
				if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
				{
					ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(
						strChgtMisArg.strArg,
						strChgtMisArg.szCodeAppliForErreur,
						szMess
					);
				}
				else
				{
					ClassesDAO.CopyLibrary.DialogMess(
						true,
						szMess,
						"Changement collaborateur"
					);
				}
				bRet = false;
			}

			if (bRet == true && ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.vszLibelleSemaineTypeNew02) == "")
			{
				szMess = szText;
				szMess += "Le nouveau libellé de la semaine type n'est pas renseigné.";
				if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
				{
					ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(
						strChgtMisArg.strArg,
						strChgtMisArg.szCodeAppliForErreur,
						szMess
					);
				}
				else
				{
					ClassesDAO.CopyLibrary.DialogMess(
						true,
						szMess,
						"Changement collaborateur"
					);
				}
				bRet = false;
			}

			// The old code must exist; otherwise the UPDATE would match no row and the rename
			// would silently do nothing.
			if (bRet == true)
			{
				//-- Vérifier que l'ancien code de la semaine type est bien dans la table PlageTempsSemType
				TablePlageTempsSemType.vszPttCode = strChgtMisArg.strMaintSql.vszCodeSemaineTypeOld02;
				// The same TablePlageTempsSemType instance is reused, so vszPttCode is set just
				// before each lookup.
				if (ClassesDAO.RechEnregTables.bRechEnregTablePlageTempsSemTypeWithCode(
						strChgtMisArg.strArg,
						TablePlageTempsSemType
				) == false)
				{
					szMess = szText;
					szMess += "L'ancien code de la semaine type '";
					szMess += strChgtMisArg.strMaintSql.vszCodeSemaineTypeOld02;
					szMess += "' n'existe pas dans la table PlageTempsSemType.";
					if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
					{
						ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(
							strChgtMisArg.strArg,
							strChgtMisArg.szCodeAppliForErreur,
							szMess
						);
					}
					else
					{
						ClassesDAO.CopyLibrary.DialogMess(
							true,
							szMess,
							"Changement collaborateur"
						);
					}
					bRet = false;
				}
			}

			if (bRet == true)
			{
				// Skipped when the flag is false, so an existing new code is not rejected here.
				if (bWithNewCodeCollaboInexistsArg == true)
				{
					//-- Vérifier que le nouveau code de la semaine type n'est pas déjà dans la table PlageTempsSemType
					TablePlageTempsSemType.vszPttCode = strChgtMisArg.strMaintSql.vszCodeSemaineTypeNew02;
					if (ClassesDAO.RechEnregTables.bRechEnregTablePlageTempsSemTypeWithCode(
						strChgtMisArg.strArg,
						TablePlageTempsSemType
					) == true)
					{
						szMess = szText;
						szMess += "Le nouveau code de la semaine type '";
						szMess += strChgtMisArg.strMaintSql.vszCodeSemaineTypeNew02;
						szMess += "' existe déjà dans la base de données.";

						if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
						{
							ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(
								strChgtMisArg.strArg,
								strChgtMisArg.szCodeAppliForErreur,
								szMess
							);
						}
						else
						{
							ClassesDAO.CopyLibrary.DialogMess(
								true,
								szMess,
								"Changement collaborateur"
							);
						}
						bRet = false;
					}
				}
			}

			// Reached only after every enabled check has passed.
			if (bRet == true)
			{
				string szRequeteSql;

				// Besides the code and label, the UPDATE sets pttDefinieAutomatiquement to the
				// integer form of false. A renamed week type is therefore stored as not
				// automatically defined. The true flag again marks only the values followed by
				// another assignment.
				szRequeteSql = "Update PlageTempsSemType Set pttCode = ";
				szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszCodeSemaineTypeNew02, true);
				szRequeteSql += "pttLibelle = ";
				szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszLibelleSemaineTypeNew02, true);
				szRequeteSql += "pttDefinieAutomatiquement = ";
				szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(
						Convert.ToInt32(ClassesDAO.Library.iRenvIntegerWithBoolean(false)),
						false
				);
				// Rows are matched on the old code, which was confirmed to exist above.
				szRequeteSql += " Where pttCode = ";
				szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszCodeSemaineTypeOld02, false);

				// As for calendars, execution failures are silent here and surface only through
				// the lookup that follows when the flag is on.
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
					szRequeteSql,
					strChgtMisArg.strArg.strTbaSql,
					EnumAffDialogException.No,
					EnumEndPrgException.No,
					EnumQUOTED_IDENTIFIER.No
				);
			}

			// Verification and success message run only when the flag is set. After a failed
			// lookup the method returns, with nothing left to do.
			if (bRet == true)
			{
				if (bWithNewCodeCollaboInexistsArg == true)
				{
					//-- Vérifier que le nouveau code de la semaine type est bien dans la table PlageTempsSemType
					TablePlageTempsSemType.vszPttCode = strChgtMisArg.strMaintSql.vszCodeSemaineTypeNew02;
					if (ClassesDAO.RechEnregTables.bRechEnregTablePlageTempsSemTypeWithCode(
							strChgtMisArg.strArg,
							TablePlageTempsSemType
					) == false)
					{
						szMess = "Changement de code non réalisé.\r\n";
						szMess += "Aucune semaine type ayant le (nouveau) code '";
						szMess += strChgtMisArg.strMaintSql.vszCodeSemaineTypeNew02;
						szMess += "' n'existe pas dans la table PlageTempsSemType.";
						if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
						{
							ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(
								strChgtMisArg.strArg,
								strChgtMisArg.szCodeAppliForErreur,
								szMess
							);
						}
						else
						{
							ClassesDAO.CopyLibrary.DialogMess(
								true,
								szMess,
								"Sage Gestion Cabinet Experts"
							);
						}
						bRet = false;

						return;
					}
					// In non-dialog mode the success note is recorded as a row for the report,
					// like the failures.
					szMess = "Changement de code réalisé.\r\n";
					szMess += "Ancien code : " + strChgtMisArg.strMaintSql.vszCodeSemaineTypeOld02;
					szMess += Strings.Space(1) + "/" + Strings.Space(1);
					szMess += "Nouveau code : " + strChgtMisArg.strMaintSql.vszCodeSemaineTypeNew02 + ".";
					if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
					{
						ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(
							strChgtMisArg.strArg,
							strChgtMisArg.szCodeAppliForErreur,
							szMess
						);
					}
					else
					{
						ClassesDAO.CopyLibrary.DialogMess(
							true,
							szMess,
							"Sage Gestion Cabinet Experts"
						);
					}
				}
			}
		}

		/// <summary>
		/// Entry point for a week-type code change, in the same order as for calendars: prepare the
		/// message table, open the connection, apply the change, close the connection, then
		/// transfer the messages.
		/// </summary>
		public void LancerChgtOneCodeSemaineTypeWithStruChgtMis(ref StruChgtMis strChgtMisArg, bool bWithNewCodeCollaboInexistsArg)
		{
			//-- Préparer la table MessErreurs_MEM_K : elle sera vidée avant l'appel à la fonction ChangerOneCodeSemaineTypeWithStruChgtMis()
			ClassesDAO.Collabo02.SupprTjoAndErrForSupprCollabosProduits(
				ref strChgtMisArg
			);

			//-- Ouvrir la base de données
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
				strChgtMisArg.strArg,
				3,
				EnumBaseOpened.BaseGI,
				EnumAffDialogException.No,
				EnumEndPrgException.No
			);

			//-- Changer les codes des variables key
			ChangerOneCodeSemaineTypeWithStruChgtMis(ref strChgtMisArg, bWithNewCodeCollaboInexistsArg);

			//-- Fermer connexion à la base de données
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);

			//-- Transférer les erreurs de MessErreurs_MEM_K vers Temp_journal--> On utilise la fonction TransfertErrVersTjoAndAfficheReport car on ne connait pas la variable booléenne bReportPreviewArg 
			TempJournal01 TempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);
			// As for calendars, a fresh TempJournal01 built from the stored DAO objects does the
			// transfer once the connection is closed.
			TempJournal01.TransfertErrVersTjoAndAfficheReport(
				strChgtMisArg.strArg,
				strChgtMisArg.szCodeAppliForErreur,
				true,
				true
			);
		}
	}
}
