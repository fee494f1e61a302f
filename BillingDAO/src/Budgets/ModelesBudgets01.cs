/*
 * Copies data between a mission and a reusable budget-and-mission model, creates new models, opens
 * the related forms, and builds help and tooltip text for the billing-plan grid. Entry points that
 * take only a StruArg build and fill a StruRecondPriberel, then pass it by reference to a
 * launcher. The launcher checks that the mission exists, shows one modal form chosen by
 * viGrpEnregMissOnModWhatDatas, and records whether the user validated it. The methods that write
 * to the database open the base first and close it at the end. In between, they run their checks
 * one after another through a single bTraitementTest flag, so the first failing check shows a
 * dialog and every later step is skipped. The ArgumentsDAO and ClassesDAO handles given to the
 * constructor are the shared state, passed on to every form and helper; all per-operation data
 * travels in the StruRecondPriberel.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace BillingDAO.Budgets
{
	/// <summary>
	/// Holds only the five helper properties set in the constructor. Every operation reads and
	/// writes its working data in the StruRecondPriberel argument, so one instance can serve
	/// successive calls.
	/// </summary>
	public class ModelesBudgets01
	{
		// gestionnaires d'accès à la libraire ArgumentsDAO et la librairie ClassesDAO
		BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO {get; set;}
		/// <summary>
		/// Both handles are passed unchanged to every form and helper this class creates. Within
		/// this class the constructor is the only place that assigns them, so they are set before
		/// any method can run.
		/// </summary>
		BillingDAO.Libraries.ClassesDAO ClassesDAO {get; set;}

		// une instance des trois librairies séparées RazStructTables, RenvQrySelectCtrl01 et ReecritAjoutEnreg01
		BillingDAO.LibrariesBdd.RazStructTables RazStructTables {get; set;}
		BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 {get; set;}
		/// <summary>
		/// Built from the same two handles. It performs the insert of a new model row in
		/// bAjouterModeleBudgetTempsMission.
		/// </summary>
		BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 {get; set;}


		#region constructeur appelé lors de l'instanciation de la classe dans le projet "BillingDAO"
		//******************
		public ModelesBudgets01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			// affectation des classes ArgumentsDAO et ClassesDAO aux gestionnaires d'accès
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;

			// instanciation (par new) des classes RazStructTables, RenvQrySelectCtrl01 et ReecritAjoutEnreg01 auxquelles on passe les arguments
			// de la librairie ArgumentsDAO et de la classe ClassesDAO
			RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
			RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
		}
		#endregion


		//      #################         FONCTIONS         ####################
		//   ##########################################################
		//
        public BillingDAO.ConstantsTypes.EnumCodeSectionAnalytiqueSaisie enumCodeSectionAnalytiqueSaisieWithBoolean(bool bColumnCodeVisibleArg)
		{

			// Maps the visibility of the code column to an entry mode: a visible column gives
			// CodeLibelle and a hidden one gives Libelle. No other enum value can be returned.
			if (bColumnCodeVisibleArg)
			{

				return BillingDAO.ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.CodeLibelle;
			}
			else
			{

				return BillingDAO.ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.Libelle;
			}

		}

		//
		private bool bTesterChoixDatasForModeleMission(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
		{
			// Returns true when at least one of the seven data-choice flags in strEnregMisInMod is
			// set, and false only when all seven are false. The same seven flags are later sent,
			// in this same order, as 0/1 parameters to both stored procedures, so adding a flag
			// means changing this test and both parameter lists together.
			bool bRenvTest = true;

			if (!(strRecondPriberelArg.strEnregMisInMod.bAvecAttributsFacturation || strRecondPriberelArg.strEnregMisInMod.bAvecAttributsBudget || strRecondPriberelArg.strEnregMisInMod.bAvecListeActivitesBudget || strRecondPriberelArg.strEnregMisInMod.bAvecListeReglesMission || strRecondPriberelArg.strEnregMisInMod.bAvecListeActivitesPrevuesLettMiss || strRecondPriberelArg.strEnregMisInMod.bAvecActivitesPrevuesFacturation || strRecondPriberelArg.strEnregMisInMod.bAvecReferentielActPrevFact))
			{
				bRenvTest = false;
			}
			return bRenvTest;
		}
		//
		private bool bTesterBeforeAppliquerModeleOnMission(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
		{
			bool bRenvTest = true;
			string szMess = "";

			// Wraps the flag test with the wording for applying a model to a mission. The dialog
			// is shown here, so the caller only needs the boolean.
			if (!bTesterChoixDatasForModeleMission(ref strRecondPriberelArg))
			{
				szMess = "Choisir la ou les données du modèle qui doivent être appliquées sur la mission." + "\r\n";
				szMess += "Au moins une des cases à cocher doit être cochée.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");

				bRenvTest = false;
			}
			return bRenvTest;
		}
		//
		private bool bTesterBeforeEnregistrerMissionOnModele(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
		{
			bool bRenvTest = true;
			string szMess = "";

			// Same check as the apply variant. Only the wording differs: it speaks of saving
			// mission data into the model.
			if (!bTesterChoixDatasForModeleMission(ref strRecondPriberelArg))
			{
				szMess = "Choisir la ou les données de la mission qui doivent être enregistrées dans le modèle." + "\r\n";
				szMess += "Au moins une des cases à cocher doit être cochée.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");

				bRenvTest = false;
			}
			return bRenvTest;
		}
		//
		public bool bAppliquerModeleOnMission(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
		{
			bool bTraitementTest = true;

			// The database is opened first because both the mission lookup and the stored
			// procedure run on this connection. No step returns early, so every path reaches the
			// close at the end of the method.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, /*ByVal iTypRemplirGridTbaArg=*/3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
			                                             0, 0);

			// Loads the mission into strMis, strMia, strMic and strMim. As a result, strMia holds
			// the mission's stored values before only its two budget dates are replaced further
			// down.
			bTraitementTest = bRechMissionOnStruRecondPriberel(ref strRecondPriberelArg);
			// saisie de la date début du budget

			string szReqSql;
			string szMess;

			// The dates are required only when editing them was allowed. Both dates go through
			// bTesteIsNull, so a single missing date is enough to stop.
			if (bTraitementTest && strRecondPriberelArg.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis)
			{
				if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondPriberelArg.strEnregMisInMod.vDateDebutBudget) || ClassesDAO.CopyLibrary.bTesteIsNull(strRecondPriberelArg.strEnregMisInMod.vDateFinBudget))
				{
					szMess = "Renseigner les dates début et fin de budget.";
					ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");
					bTraitementTest = false;
				}
			}

			// Each check runs only while bTraitementTest is still true, so at most one error
			// dialog appears per call. The checks come in this order: mission found, dates, data
			// choice, model code.
			if (bTraitementTest)
			{
				bTraitementTest = bTesterBeforeAppliquerModeleOnMission(ref strRecondPriberelArg);
			}

			// The model code is compared after passing through szNullVide, and an empty result
			// stops the process with its own dialog.
			if (bTraitementTest && ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.strEnregMisInMod.szCodeModeleForAppliquerModeleOnMission) == "")
			{
				szMess = "Sélectionner un modèle de mission.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");

				bTraitementTest = false;
			}



			// The new budget dates are copied into strMia and saved through
			// bAddAndUpdateEnregInMissionAutre while the connection is still open, before the
			// procedure call.
			if (bTraitementTest && strRecondPriberelArg.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis)
			{
				strRecondPriberelArg.strMia.vMiaDateDebutBudget = strRecondPriberelArg.strEnregMisInMod.vDateDebutBudget;
				strRecondPriberelArg.strMia.vMiaDateFinBudget = strRecondPriberelArg.strEnregMisInMod.vDateFinBudget;
				ClassesDAO.Missions05.bAddAndUpdateEnregInMissionAutre(ref strRecondPriberelArg.strArg, ref strRecondPriberelArg.strMis, ref strRecondPriberelArg.strMia);
			}



			if (bTraitementTest)
			{
				// The EXECUTE text is built by concatenation in this parameter order: user id, the
				// literal operation code "MOL_VERS_MBG", mission record number, model code, then
				// the seven data-choice flags converted by iRenvIntegerWithBoolean in the same
				// order that bTesterChoixDatasForModeleMission tests them. Only the last parameter
				// is built with false as its second argument.
				szReqSql = "EXECUTE procGIAppliquerModeleSurMission ";
				szReqSql += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), true);
				szReqSql += ClassesDAO.Library.szRenvChaineSQL("MOL_VERS_MBG", true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier, true);
				szReqSql += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strEnregMisInMod.szCodeModeleForAppliquerModeleOnMission, true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strEnregMisInMod.bAvecAttributsFacturation), true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strEnregMisInMod.bAvecAttributsBudget), true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strEnregMisInMod.bAvecListeActivitesBudget), true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strEnregMisInMod.bAvecListeReglesMission), true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strEnregMisInMod.bAvecListeActivitesPrevuesLettMiss), true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strEnregMisInMod.bAvecActivitesPrevuesFacturation), true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strEnregMisInMod.bAvecReferentielActPrevFact), false);
				// Runs with the EnumQUOTED_IDENTIFIER.No option through the connection held in
				// strArg.strTbaSql. The result of the procedure is not read back.
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strRecondPriberelArg.strArg.strTbaSql, 0, 0, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			}

			// Closed on success and on every validation failure alike. The returned flag is true
			// only when every check passed and the procedure was sent.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

			return bTraitementTest;
		}
		//
		public bool bEnregistrerMissionCommeModele(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
		{
			bool bTraitementTest = true;

			// Unlike the apply path, no mission lookup is done here. The checks work only on the
			// values entered in strEnregMisInMod.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, /*ByVal iTypRemplirGridTbaArg=*/3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
			                                             0, 0);

			string szReqSql;
			string szMess;

			// The duration must be above 0 after lNullZero. Example: 0 or an empty field stops
			// here with a dialog that names the field through szLibelleZoneDureeModele, while 12
			// goes on to the next checks.
			if (bTraitementTest && ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strEnregMisInMod.vlNbreMoisInBudgetForModele) <= 0)
			{
				szMess = "Renseigner la zone '" + strRecondPriberelArg.strEnregMisInMod.szLibelleZoneDureeModele;
				szMess += "'.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");

				bTraitementTest = false;
			}

			if (bTraitementTest)
			{
				bTraitementTest = bTesterBeforeEnregistrerMissionOnModele(ref strRecondPriberelArg);
			}

			// The ceiling is 18 months, the same limit that
			// bTesterMissionBeforeEnregMissionCommeModele uses when it pre-fills
			// lNbreMoisInBudgetOfMission within 1 to 18. Example: 24 is rejected here.
			if (bTraitementTest && ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strEnregMisInMod.vlNbreMoisInBudgetForModele) > 18)
			{
				szMess = "La '" + strRecondPriberelArg.strEnregMisInMod.szLibelleZoneDureeModele + "' ne peut dépasser ";
				szMess += Convert.ToString(18) + " mois.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");

				bTraitementTest = false;
			}


			if (bTraitementTest)
			{
				// The target code is placed in strMof before the lookup, which receives this
				// strMof to search for an existing model.
				strRecondPriberelArg.strMof.vszMofCodeModele = strRecondPriberelArg.strEnregMisInMod.szCodeModeleForEnregMissionCommeModele;
				if (ClassesDAO.RechEnregTables.bRechEnregTableModPlanFactWithCode(strRecondPriberelArg.strArg, strRecondPriberelArg.strMof))
				{
					szMess = "Le modèle de budget et de mission '";
					szMess += strRecondPriberelArg.strEnregMisInMod.szCodeModeleForEnregMissionCommeModele;
					szMess += "' existe déjà." + "\r\n";
					szMess += "Il sera supprimé puis recréé." + "\r\n";
					szMess += "Confirmez-vous le traitement ?";
					// An existing model does not stop the process by itself. The user is asked,
					// with Yes as the default button, and only a No answer clears bTraitementTest.
					// The message speaks of deleting and recreating the model, but this method
					// does no deletion itself and goes straight on to the procedure.
					if (!ClassesDAO.Library.bDialogMess(true, szMess, "Gestion Cabinet Experts", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
					{
						bTraitementTest = false;
					}
				}
			}

			if (bTraitementTest)
			{
				// Parameter order: user id, the literal "MISS_TO_MODELE", mission record number,
				// model code, the month count (already validated to 1–18), the seven data-choice
				// flags as 0/1, then two dates. Both dates are produced by vRenvDateWithNoColonne,
				// from 1 and from the month count, and formatted by
				// szRenvDateJJMMAAAASQLForProcStockee. The second date is the last parameter and
				// the only one built with false.
				szReqSql = "EXECUTE procGIEnregistrerMissionCommeModele ";
				szReqSql += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), true);
				szReqSql += ClassesDAO.Library.szRenvChaineSQL("MISS_TO_MODELE", true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier, true);
				szReqSql += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strEnregMisInMod.szCodeModeleForEnregMissionCommeModele, true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.strEnregMisInMod.vlNbreMoisInBudgetForModele, true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strEnregMisInMod.bAvecAttributsFacturation), true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strEnregMisInMod.bAvecAttributsBudget), true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strEnregMisInMod.bAvecListeActivitesBudget), true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strEnregMisInMod.bAvecListeReglesMission), true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strEnregMisInMod.bAvecListeActivitesPrevuesLettMiss), true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strEnregMisInMod.bAvecActivitesPrevuesFacturation), true);
				szReqSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondPriberelArg.strEnregMisInMod.bAvecReferentielActPrevFact), true);
				szReqSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRenvDateWithNoColonne(1), true);
				szReqSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRenvDateWithNoColonne(strRecondPriberelArg.strEnregMisInMod.vlNbreMoisInBudgetForModele), false);
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strRecondPriberelArg.strArg.strTbaSql, 0, 0, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			}

			// Reached on every path, including a No answer to the confirmation.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

			return bTraitementTest;
		}

		//
		public void AfterModifyChoixModeleForAppliquerModeleOnMission(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
		{
			// Runs after the model selection changes. It opens the base, loads the chosen model by
			// its code, writes that model's duration in months into txtDureeModele, then closes
			// the base.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, /*ByVal iTypRemplirGridTbaArg=*/3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
			                                             0, 0);

			strRecondPriberelArg.strMof.vszMofCodeModele = strRecondPriberelArg.strEnregMisInMod.szCodeModeleForAppliquerModeleOnMission;
			// The lookup's boolean result is not tested. When no model matches, the text box shows
			// whatever duration strMof already holds, after lNullZero and conversion to text.
			ClassesDAO.RechEnregTables.bRechEnregTableModPlanFactWithCode(strRecondPriberelArg.strArg, strRecondPriberelArg.strMof);
			strRecondPriberelArg.strEnregMisInMod.txtDureeModele.Text = Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strMof.vlMofDureeBudgetMois));

			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
		}





		//
		private bool bRechMissionOnStruRecondPriberel(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
		{
			bool bRenvTest = true;

			// Copies the mission number chosen for the budget screens into strMis as the lookup
			// key. The caller must already have opened the database, as both callers in this class
			// do.
			strRecondPriberelArg.strMis.vlMisNoEnreg = strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier;
			// On success the lookup fills strMis, strMia, strMic and strMim together. On failure a
			// dialog asks the user to relaunch and false is returned.
			if (!ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strRecondPriberelArg.strArg, strRecondPriberelArg.strMis, strRecondPriberelArg.strMia, strRecondPriberelArg.strMic, strRecondPriberelArg.strMim))
			{
				string szMess = "Erreur : la mission n'existe pas en base SQL." + "\r\n";
				szMess += "Relancer le traitement.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");
				bRenvTest = false;
			}
			return bRenvTest;
		}

		//
		public bool bTesterMissionBeforeEnregMissionCommeModele(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
		{
			bool bTraitementTest = true;

			// The base is opened and closed around the mission lookup only. The rest of the method
			// works in memory on the fields just loaded.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, /*ByVal iTypRemplirGridTbaArg=*/3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
			                                             0, 0);

			bTraitementTest = bRechMissionOnStruRecondPriberel(ref strRecondPriberelArg);

			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

			// le nombre de mois initialisé en fonction des dates du budget de temps de la mission
			if (bTraitementTest)
			{
				if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRecondPriberelArg.strMia.vMiaDateDebutBudget) && !ClassesDAO.CopyLibrary.bTesteIsNull(strRecondPriberelArg.strMia.vMiaDateFinBudget))
				{
					// The month count includes both ends: DateDiff in months plus one. Example: a
					// budget from January to December of the same year gives 11 + 1 = 12. If
					// either date is null, the previous value of lNbreMoisInBudgetOfMission is
					// kept and only clamped below.
					strRecondPriberelArg.strEnregMisInMod.lNbreMoisInBudgetOfMission = ClassesDAO.Library.DateDiff(CalneLia.BillingCore.ConstantsTypes.Enums.EnumIntervalDate.Months, strRecondPriberelArg.strMia.vMiaDateDebutBudget, strRecondPriberelArg.strMia.vMiaDateFinBudget) + 1;
				}
				// Clamps the count to 1–18: a result of zero or less becomes 12, and anything
				// above 18, such as 24, becomes 18.
				if (strRecondPriberelArg.strEnregMisInMod.lNbreMoisInBudgetOfMission <= 0)
				{
					strRecondPriberelArg.strEnregMisInMod.lNbreMoisInBudgetOfMission = 12;
				}
				if (strRecondPriberelArg.strEnregMisInMod.lNbreMoisInBudgetOfMission > 18)
				{
					strRecondPriberelArg.strEnregMisInMod.lNbreMoisInBudgetOfMission = 18;
				}
			}

			// Both window titles are set even when the mission lookup failed. In that case they
			// use whatever label strMic already holds.
			strRecondPriberelArg.strEnregMisInMod.szTitreForEnregMissionCommeModeleForForm = "Enregistrement comme modèle de la mission " + strRecondPriberelArg.strMic.vszMicLibelleMission;

			strRecondPriberelArg.strEnregMisInMod.szTitreForAppliquerModeleOnMissionForForm = "Importer un modèle sur la mission " + strRecondPriberelArg.strMic.vszMicLibelleMission;

			// GenererModeleForEnregMission, EnregLettMissOnMission and EnregFacturationOnMission
			// each allow editing of the budget start and end dates and copy the mission's budget
			// management type. Nothing, AjouterModeleBudgetTemps and any other value leave both
			// fields as they were.
			switch (strRecondPriberelArg.viGrpEnregMissOnModWhatDatas)
			{
				case (int)BillingDAO.ConstantsTypes.EnumChoixGrpEnregMissionOnModWhatDatas.Nothing:

				// RAS
				break;
			case (int)BillingDAO.ConstantsTypes.EnumChoixGrpEnregMissionOnModWhatDatas.GenererModeleForEnregMission:

				strRecondPriberelArg.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis = true;
				strRecondPriberelArg.strEnregMisInMod.szTypeGestionBudgetMissionForAppliquer = strRecondPriberelArg.strMis.vszMisTypeGestionBudgetMission;
				break;
			case (int)BillingDAO.ConstantsTypes.EnumChoixGrpEnregMissionOnModWhatDatas.EnregLettMissOnMission:

				// lettre de mission
				strRecondPriberelArg.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis = true;
				strRecondPriberelArg.strEnregMisInMod.szTypeGestionBudgetMissionForAppliquer = strRecondPriberelArg.strMis.vszMisTypeGestionBudgetMission;
				break;
			case (int)BillingDAO.ConstantsTypes.EnumChoixGrpEnregMissionOnModWhatDatas.EnregFacturationOnMission:

				// facturation
				strRecondPriberelArg.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis = true;
				strRecondPriberelArg.strEnregMisInMod.szTypeGestionBudgetMissionForAppliquer = strRecondPriberelArg.strMis.vszMisTypeGestionBudgetMission;
				break;
			}

			return bTraitementTest;
		}
		//
		public void LancerEnregistrerMissionCommeModeleBudgetFacturationWithStruRecondPriberel(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
		{
			bool bResFormTest = false;

			// The mission must be found before any form opens; otherwise the result recorded below
			// stays false. The switch then picks one of four modal forms by
			// viGrpEnregMissOnModWhatDatas and gives each one the same mission number, year and
			// folder code.
			if (bTesterMissionBeforeEnregMissionCommeModele(ref strRecondPriberelArg))
			{
				// appel du formulaire de saisie du nom du modèle
				switch (strRecondPriberelArg.viGrpEnregMissOnModWhatDatas)
				{
					//  1 - Créer un modèle à partir des données d'une mission
					//  2 - Ajouter modèle de budget
					//  3 - Importer un modèle de lettre sur mission
					//  4 - Importer un modèle de facturation sur mission
					case (int)BillingDAO.ConstantsTypes.EnumChoixGrpEnregMissionOnModWhatDatas.Nothing:

					// No data group means nothing to save. It is reported as false, like an
					// unknown value in the default branch.
					bResFormTest = false;
					break;
				case (int)BillingDAO.ConstantsTypes.EnumChoixGrpEnregMissionOnModWhatDatas.GenererModeleForEnregMission:

					BillingDAO.Forms.FrmEnregMissionOnModele01 objFrmEnregMissionOnModele01 = new BillingDAO.Forms.FrmEnregMissionOnModele01(ArgumentsDAO, ClassesDAO);
					{
						var withBlock = objFrmEnregMissionOnModele01;
						withBlock.gvlNoEnregMisForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier;
						withBlock.gvlYearForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier;
						withBlock.gszCodeDossierForBudgetsTempsMissionsDossier = strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier;
						// ShowDialog blocks until the form closes, so gbValiderResFrm is read only
						// after the user has validated or cancelled.
						withBlock.ShowDialog();
						bResFormTest = withBlock.gbValiderResFrm;
					}
					break;
				case (int)BillingDAO.ConstantsTypes.EnumChoixGrpEnregMissionOnModWhatDatas.AjouterModeleBudgetTemps:

					BillingDAO.Forms.FrmEnregMissionOnModele02 objFrmEnregMissionOnModele02 = new BillingDAO.Forms.FrmEnregMissionOnModele02(ArgumentsDAO, ClassesDAO);
					{
						var withBlock1 = objFrmEnregMissionOnModele02;
						withBlock1.gvlNoEnregMisForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier;
						withBlock1.gvlYearForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier;
						withBlock1.gszCodeDossierForBudgetsTempsMissionsDossier = strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier;
						withBlock1.ShowDialog();
						bResFormTest = withBlock1.gbValiderResFrm;
					}
					break;
				case (int)BillingDAO.ConstantsTypes.EnumChoixGrpEnregMissionOnModWhatDatas.EnregLettMissOnMission:

					BillingDAO.Forms.FrmEnregMissionOnModele03 objFrmEnregMissionOnModele03 = new BillingDAO.Forms.FrmEnregMissionOnModele03(ArgumentsDAO, ClassesDAO);
					{
						var withBlock2 = objFrmEnregMissionOnModele03;
						withBlock2.gvlNoEnregMisForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier;
						withBlock2.gvlYearForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier;
						withBlock2.gszCodeDossierForBudgetsTempsMissionsDossier = strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier;
						withBlock2.ShowDialog();
						bResFormTest = withBlock2.gbValiderResFrm;
					}
					break;
				case (int)BillingDAO.ConstantsTypes.EnumChoixGrpEnregMissionOnModWhatDatas.EnregFacturationOnMission:

					BillingDAO.Forms.FrmEnregMissionOnModele04 objFrmEnregMissionOnModele04 = new BillingDAO.Forms.FrmEnregMissionOnModele04(ArgumentsDAO, ClassesDAO);
					{
						var withBlock3 = objFrmEnregMissionOnModele04;
						withBlock3.gvlNoEnregMisForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier;
						withBlock3.gvlYearForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier;
						withBlock3.gszCodeDossierForBudgetsTempsMissionsDossier = strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier;
						withBlock3.ShowDialog();
						bResFormTest = withBlock3.gbValiderResFrm;
					}
					break;
				default:
					bResFormTest = false;
					break;
				}
			}


			// The result is stored in the struct for any caller holding it by reference, and is
			// also written out through LanceEcrireResultTrueFalseInFileNameResultTest.
			strRecondPriberelArg.strEnregMisInMod.bEnregistrerCommeModeleFromMissionResult = bResFormTest;

			// l'appel de cette procédure est utilisé par les tests unitaires automatiques
			ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strRecondPriberelArg.strArg, bResFormTest);


		}
		//
		public void LancerEnregistrerMissionCommeModeleBudgetFacturation(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			// Entry point that needs only a StruArg. It creates and initializes a fresh struct,
			// then sets strArg before RensStruFiltrePrcp01, which is given that field. It then
			// fills the folder, mission and budget data and the application code before handing
			// the struct to the launcher.
			BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelLocal = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
			strRecondPriberelLocal.Initialize();

			strRecondPriberelLocal.strArg = strArgArg;
			strRecondPriberelLocal.RensStruFiltrePrcp01(strRecondPriberelLocal.strArg);
			strRecondPriberelLocal.RensDatasDossierMissionBudget();
			strRecondPriberelLocal.RensCodeApplicationTmiForCreePriberel();

			// The local struct is dropped after this call. The outcome leaves through the result
			// file written by the launcher.
			LancerEnregistrerMissionCommeModeleBudgetFacturationWithStruRecondPriberel(ref strRecondPriberelLocal);
		}
		//
		public void LancerAppliquerModeleOnMissionBudgetFacturationWithStruRecondPriberel(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
		{
			bool bResFormTest = false;

			// The same mission check as the save path. It also sets whether the start and end
			// dates are editable, and each form receives that setting as
			// gbSaisieModifDateDebFinBudgetOnMis.
			if (bTesterMissionBeforeEnregMissionCommeModele(ref strRecondPriberelArg))
			{
				// appel du formulaire de saisie du nom du modèle
				switch (strRecondPriberelArg.viGrpEnregMissOnModWhatDatas)
				{
					//  1 - Créer un modèle à partir des données d'une mission
					//  2 - Ajouter modèle de budget
					//  3 - Importer un modèle de lettre sur mission
					//  4 - Importer un modèle de facturation sur mission
					case (int)BillingDAO.ConstantsTypes.EnumChoixGrpEnregMissionOnModWhatDatas.Nothing:

					bResFormTest = false;
					break;
				case (int)BillingDAO.ConstantsTypes.EnumChoixGrpEnregMissionOnModWhatDatas.GenererModeleForEnregMission:

					BillingDAO.Forms.FrmAppliquerModeleOnMission01 objFrmAppliquerModeleOnMission01 = new BillingDAO.Forms.FrmAppliquerModeleOnMission01(ArgumentsDAO, ClassesDAO);
					{
						var withBlock = objFrmAppliquerModeleOnMission01;
						withBlock.gbSaisieModifDateDebFinBudgetOnMis = strRecondPriberelArg.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis;
						withBlock.gvlNoEnregMisForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier;
						withBlock.gvlYearForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier;
						withBlock.gszCodeDossierForBudgetsTempsMissionsDossier = strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier;
						withBlock.ShowDialog();
						bResFormTest = withBlock.gbValiderResFrm;
					}
					break;
				case (int)BillingDAO.ConstantsTypes.EnumChoixGrpEnregMissionOnModWhatDatas.AjouterModeleBudgetTemps:

					// The AjouterModeleBudgetTemps group opens the second apply form. The mission
					// check has no case for this group, so the date-editing setting passed here is
					// the value held before the call.
					BillingDAO.Forms.FrmAppliquerModeleOnMission02 objFrmAppliquerModeleOnMission02 = new BillingDAO.Forms.FrmAppliquerModeleOnMission02(ArgumentsDAO, ClassesDAO);
					{
						var withBlock1 = objFrmAppliquerModeleOnMission02;
						withBlock1.gbSaisieModifDateDebFinBudgetOnMis = strRecondPriberelArg.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis;
						withBlock1.gvlNoEnregMisForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier;
						withBlock1.gvlYearForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier;
						withBlock1.gszCodeDossierForBudgetsTempsMissionsDossier = strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier;
						withBlock1.ShowDialog();
						bResFormTest = withBlock1.gbValiderResFrm;
					}
					break;
				case (int)BillingDAO.ConstantsTypes.EnumChoixGrpEnregMissionOnModWhatDatas.EnregLettMissOnMission:

					BillingDAO.Forms.FrmAppliquerModeleOnMission03 objFrmAppliquerModeleOnMission03 = new BillingDAO.Forms.FrmAppliquerModeleOnMission03(ArgumentsDAO, ClassesDAO);
					{
						var withBlock2 = objFrmAppliquerModeleOnMission03;
						withBlock2.gbSaisieModifDateDebFinBudgetOnMis = strRecondPriberelArg.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis;
						withBlock2.gvlNoEnregMisForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier;
						withBlock2.gvlYearForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier;
						withBlock2.gszCodeDossierForBudgetsTempsMissionsDossier = strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier;
						withBlock2.ShowDialog();
						bResFormTest = withBlock2.gbValiderResFrm;
					}
					break;
				case (int)BillingDAO.ConstantsTypes.EnumChoixGrpEnregMissionOnModWhatDatas.EnregFacturationOnMission:

					BillingDAO.Forms.FrmAppliquerModeleOnMission04 objFrmAppliquerModeleOnMission04 = new BillingDAO.Forms.FrmAppliquerModeleOnMission04(ArgumentsDAO, ClassesDAO);
					{
						var withBlock3 = objFrmAppliquerModeleOnMission04;
						// Only this billing form also receives bTraitementLettMiss, as
						// gbTraitementFromLettMissFrm. The other three forms do not get it.
						withBlock3.gbTraitementFromLettMissFrm = strRecondPriberelArg.bTraitementLettMiss;
						withBlock3.gbSaisieModifDateDebFinBudgetOnMis = strRecondPriberelArg.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis;
						withBlock3.gvlNoEnregMisForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier;
						withBlock3.gvlYearForBudgetsTempsMissionsDossier = strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier;
						withBlock3.gszCodeDossierForBudgetsTempsMissionsDossier = strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier;
						withBlock3.ShowDialog();
						bResFormTest = withBlock3.gbValiderResFrm;
					}
					break;
				default:
					bResFormTest = false;
					break;
				}
			}

			// l'appel de cette procédure est utilisé par les tests unitaires automatiques
			strRecondPriberelArg.strEnregMisInMod.bAppliquerModeleOnMissionResult = bResFormTest;
			// Written even when no form was shown. A reader of the result file therefore sees
			// false for a missing mission, for the Nothing group and for an unknown group.
			ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strRecondPriberelArg.strArg, bResFormTest);

		}
		//
		public void LancerAppliquerModeleOnMissionBudgetFacturation(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			// Same preparation sequence as the save entry point, but it ends in the apply
			// launcher.
			BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelLocal = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
			strRecondPriberelLocal.Initialize();

			strRecondPriberelLocal.strArg = strArgArg;
			strRecondPriberelLocal.RensStruFiltrePrcp01(strRecondPriberelLocal.strArg);
			strRecondPriberelLocal.RensDatasDossierMissionBudget();
			strRecondPriberelLocal.RensCodeApplicationTmiForCreePriberel();

			LancerAppliquerModeleOnMissionBudgetFacturationWithStruRecondPriberel(ref strRecondPriberelLocal);
		}
		//
		public void LancerOuvrirEtatsBudgetTemps(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			// The prepared struct is used here only to read the folder code from
			// strFiltrePrcp01.strRemplirTba, which is handed to the reports form.
			BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelLocal = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
			BillingDAO.Forms.FrmPriberelEtats01 frmPriberelEtats01Local = new BillingDAO.Forms.FrmPriberelEtats01(ArgumentsDAO, ClassesDAO);

			strRecondPriberelLocal.Initialize();

			strRecondPriberelLocal.strArg = strArgArg;
			strRecondPriberelLocal.RensStruFiltrePrcp01(strRecondPriberelLocal.strArg);
			strRecondPriberelLocal.RensDatasDossierMissionBudget();
			strRecondPriberelLocal.RensCodeApplicationTmiForCreePriberel();

			frmPriberelEtats01Local.gszCodeDossierPriberelFrm = strRecondPriberelLocal.strFiltrePrcp01.strRemplirTba.szCodeDossierForBudgetsTempsMissionsDossierFrm;
			// gvlYearCurrentVpdFrm is set to null, so this caller gives the reports form no
			// current year.
			frmPriberelEtats01Local.gvlYearCurrentVpdFrm = null;
			frmPriberelEtats01Local.ShowDialog();

		}
		//
		public void LancerOuvrirLettreMissionParDossier(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			// Opens FrmPriberelLettMiss01 modally with only the shared handles. Unlike the
			// neighbouring launchers, it prepares no StruRecondPriberel.
			BillingDAO.Forms.FrmPriberelLettMiss01 frmPriberelLettMiss01Local = new BillingDAO.Forms.FrmPriberelLettMiss01(ArgumentsDAO, ClassesDAO);

			frmPriberelLettMiss01Local.ShowDialog();
		}
		//
		//
		public void LancerOuvrirBudgetTempsParDossier(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			// Same preparation as the other launchers. Only the folder code from strRemplirTba
			// reaches the per-folder budget form.
			BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelLocal = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
			BillingDAO.Forms.FrmPriberelDossier01 frmPriberelDossier01Local = new BillingDAO.Forms.FrmPriberelDossier01(ArgumentsDAO, ClassesDAO);

			strRecondPriberelLocal.Initialize();

			strRecondPriberelLocal.strArg = strArgArg;
			strRecondPriberelLocal.RensStruFiltrePrcp01(strRecondPriberelLocal.strArg);
			strRecondPriberelLocal.RensDatasDossierMissionBudget();
			strRecondPriberelLocal.RensCodeApplicationTmiForCreePriberel();

			frmPriberelDossier01Local.gszCodeDossierPriberelFrm = strRecondPriberelLocal.strFiltrePrcp01.strRemplirTba.szCodeDossierForBudgetsTempsMissionsDossierFrm;
			frmPriberelDossier01Local.ShowDialog();
		}
		//
		//
		public void LancerOuvrirModeleBudgetOrMission(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			// The struct is prepared to pass two filter values to the model form:
			// bModifModeleBudgetTempsFrm from strRemplirTba and vszCodeEntite1Frm from
			// strFiltreDatasEntete.
			BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelLocal = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
			BillingDAO.Forms.FrmModeleBudget01 frmModeleBudget01Local = new BillingDAO.Forms.FrmModeleBudget01(ArgumentsDAO, ClassesDAO);

			strRecondPriberelLocal.Initialize();

			strRecondPriberelLocal.strArg = strArgArg;
			strRecondPriberelLocal.RensStruFiltrePrcp01(strRecondPriberelLocal.strArg);
			strRecondPriberelLocal.RensDatasDossierMissionBudget();
			strRecondPriberelLocal.RensCodeApplicationTmiForCreePriberel();

			frmModeleBudget01Local.gbModifModeleBudgetTempsFrm = strRecondPriberelLocal.strFiltrePrcp01.strRemplirTba.bModifModeleBudgetTempsFrm;
			frmModeleBudget01Local.gvszCodeEntiteFrm = strRecondPriberelLocal.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
			frmModeleBudget01Local.ShowDialog();
		}
		//
		//
		private void RensStruTableModPlanFactWithModeValorisationCollaborateur(ref BillingDAO.ConstantsTypes.StruArg strArgArg, ref BillingDAO.Tables.TableModPlanFact strMofArg)
		{
			// Fills the valuation-product link in strMof. A product lookup for the collaborator
			// valuation mode fills three new table objects, and the product's record number and
			// GUID are then copied into strMof.
			BillingDAO.Tables.TableProduits strProduitsLocal = new BillingDAO.Tables.TableProduits();
			BillingDAO.Tables.TableProduitTer strProduitTerLoxal = new BillingDAO.Tables.TableProduitTer();
			BillingDAO.Tables.TableProduitAutre strProduitAutreLocal = new BillingDAO.Tables.TableProduitAutre();

			// table des Produits pour le collaborateur valorisation
			ClassesDAO.RechEnregTables.bRechEnregTableProduitsModeValorisationCollaborateur(strArgArg, strProduitsLocal, strProduitTerLoxal, strProduitAutreLocal);

			// The lookup's boolean is not tested. If nothing matches, strMof receives whatever the
			// new TableProduits object holds.
			strMofArg.vlMofNoEnregPrdModeValorisation = strProduitsLocal.vlPrdNoEnreg;
			strMofArg.vszMofRefGuidPrdModeValorisation = strProduitsLocal.vszPrdGuid;

		}
		//
		public bool bAjouterModeleBudgetTempsMission(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
		{
			bool bTraitementTest = true;

			// The base stays open across the duplicate lookup, the insert and the read-back below.
			// Everything here reads from strAjoutModPriberelMiss, not from strEnregMisInMod.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, /*ByVal iTypRemplirGridTbaArg=*/3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
			                                             0, 0);

			string szMess;

			// Checks run in this order: duration above 0, duration at most 18, name present, name
			// at most 100 characters, management type present, name not already used. Only the
			// first failure produces a dialog.
			if (bTraitementTest && ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strAjoutModPriberelMiss.vlNbreMoisInBudgetForModele) <= 0)
			{
				szMess = "Renseigner la zone '" + strRecondPriberelArg.strAjoutModPriberelMiss.szLibelleZoneDureeModele;
				szMess += "'.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");

				bTraitementTest = false;
			}

			if (bTraitementTest && ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strAjoutModPriberelMiss.vlNbreMoisInBudgetForModele) > 18)
			{
				szMess = "La '" + strRecondPriberelArg.strAjoutModPriberelMiss.szLibelleZoneDureeModele + "' ne peut dépasser ";
				szMess += Convert.ToString(18) + " mois.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");

				bTraitementTest = false;
			}

			if (bTraitementTest && ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.strAjoutModPriberelMiss.szCodeModele) == "")
			{
				szMess = "Renseigner le nom du modèle.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");
				bTraitementTest = false;
			}

			// Length is counted with Strings.Len on the szNullVide result. Example: a
			// 100-character name passes and a 101-character name stops here.
			if (bTraitementTest && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.strAjoutModPriberelMiss.szCodeModele)) > 100)
			{
				szMess = "Le nom du modèle ne peut faire plus de " + Convert.ToString(100);
				szMess += ".";
				ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");
				bTraitementTest = false;
			}

			if (bTraitementTest && ClassesDAO.CopyLibrary.szNullVide(strRecondPriberelArg.strAjoutModPriberelMiss.szTypeGestionBudgetModele) == "")
			{
				szMess = "Renseigner la zone '" + strRecondPriberelArg.strAjoutModPriberelMiss.szLibelleTypeGestionBudget;
				szMess += "'.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");

				bTraitementTest = false;
			}

			if (bTraitementTest)
			{
				// Unlike the save-from-mission path, an existing code here is a hard stop. No
				// replacement is offered.
				strRecondPriberelArg.strMof.vszMofCodeModele = strRecondPriberelArg.strAjoutModPriberelMiss.szCodeModele;
				if (ClassesDAO.RechEnregTables.bRechEnregTableModPlanFactWithCode(strRecondPriberelArg.strArg, strRecondPriberelArg.strMof))
				{
					szMess = "Le modèle de budget et de mission '";
					szMess += strRecondPriberelArg.strAjoutModPriberelMiss.szCodeModele;
					szMess += "' existe déjà.";
					ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");

					bTraitementTest = false;
				}
			}

			if (bTraitementTest)
			{
				// The code is assigned again before the insert and before the read-back, so each
				// step uses the entered code whatever the previous lookup left in strMof.
				strRecondPriberelArg.strMof.vszMofCodeModele = strRecondPriberelArg.strAjoutModPriberelMiss.szCodeModele;
				strRecondPriberelArg.strMof.vlMofDureeBudgetMois = strRecondPriberelArg.strAjoutModPriberelMiss.vlNbreMoisInBudgetForModele;
				strRecondPriberelArg.strMof.vszMofTypeGestionBudgetMission = strRecondPriberelArg.strAjoutModPriberelMiss.szTypeGestionBudgetModele;
				// Every model created by this method gets the one-year shift flag built from
				// iRenvIntegerWithBoolean(true).
				strRecondPriberelArg.strMof.viMofBudgetRecondDecalerOneYear = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

				// The valuation product has to be filled before the insert, because
				// AddEnregInTableModPlanFact receives this same strMof.
				RensStruTableModPlanFactWithModeValorisationCollaborateur(ref strRecondPriberelArg.strArg, ref strRecondPriberelArg.strMof);

				ReecritAjoutEnreg01.AddEnregInTableModPlanFact(ref strRecondPriberelArg.strArg, ref strRecondPriberelArg.strMof);

			}

			if (bTraitementTest)
			{
				// The model is read back by its code after the insert. Not finding it turns the
				// call into a failure with an error dialog, so true is returned only when the new
				// row can be read.
				strRecondPriberelArg.strMof.vszMofCodeModele = strRecondPriberelArg.strAjoutModPriberelMiss.szCodeModele;
				if (!ClassesDAO.RechEnregTables.bRechEnregTableModPlanFactWithCode(strRecondPriberelArg.strArg, strRecondPriberelArg.strMof))
				{
					szMess = "Erreur. Le modèle de budget et de mission '";
					szMess += strRecondPriberelArg.strAjoutModPriberelMiss.szCodeModele;
					szMess += "' n'a pas été créé.";
					ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");
					bTraitementTest = false;
				}
			}


			// Closed on every path, including early validation failures.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);

			return bTraitementTest;
		}
		//
		public string szRenvMorceauAideGridPlanFacturationAff(bool bMissionArg)
		{
			string szRenvSz = "";

			// Starts with two line breaks so it can be appended directly after the main help text,
			// as cmdAideGridPlanFacturationAff does.
			szRenvSz = "\r\n\r\n";
			szRenvSz += "Colonne 'Regrp' : ";
			szRenvSz += "'Code de regroupement des factures'. ";
			szRenvSz += "Les lignes ayant le même code de regroupement se retrouveront sur la même facture.";

			// The 'Non rec.' paragraph is added only when bMissionArg is true.
			if (bMissionArg)
			{
				szRenvSz += "\r\n\r\n";
				szRenvSz += "Colonne 'Non rec.' : ";
				szRenvSz += "'Règle non reconductible'. Cocher la case pour rendre la règle ";
				szRenvSz += "non reconductible sur le millésime suivant.";
			}

			return szRenvSz;
		}

		//
		public void cmdAideGridPlanFacturationAff(bool bMissionArg, bool bColumnRangVisibleArg)
		{
			string szColTriAvtRangArg;
			// The first sort key depends on the grid: a model grid (bMissionArg false) sorts by
			// month number, a mission grid by date. The same wording is reused in the explanation
			// about Rang.
			if (!bMissionArg)
			{

				szColTriAvtRangArg = "numéro de mois";
			}
			else
			{

				szColTriAvtRangArg = "date";
			}

			string szMess = "La liste est triée selon l’ordre suivant : " + szColTriAvtRangArg + ", numéro d’ordre, ";
			szMess += "code statistique, ";
			// 'rang' appears in the sort list, and the long explanation is added, only when the
			// Rang column is visible. Otherwise a short hint to redisplay the table follows
			// instead.
			if (bColumnRangVisibleArg)
			{
				szMess += "rang, ";
			}
			szMess += " type (ou catégorie de la règle). ";

			if (bColumnRangVisibleArg)
			{
				szMess += "\r\n\r\n";
				szMess += "Si parmi des lignes ayant les mêmes " + szColTriAvtRangArg + ", numéro d’ordre, ";
				szMess += "code statistique et type, vous voulez changer de position à une de ces lignes, ";
				szMess += "il faudra modifier le contenu de la colonne 'Rang', ";
				szMess += "puis cliquer sur le bouton réaffichant le tableau ";
				szMess += "afin de reclasser la liste des règles de facturation.";
				szMess += "\r\n";
				szMess += "Les colonnes numéro d’ordre et code statistique peuvent être nulles.";
			}
			else
			{
				szMess += "Pour reclasser la liste des règles, il faut cliquer ";
				szMess += "sur le bouton réaffichant le tableau.";
			}
			// The shared fragment is appended last, and the whole text is shown through
			// AppelFenetreAideContextuelle.
			szMess += szRenvMorceauAideGridPlanFacturationAff(bMissionArg);

			ClassesDAO.Library.AppelFenetreAideContextuelle(szMess);
		}

		//
		public void cmdReafficherActPrevLettMiss_MouseHover(System.Object sender, System.EventArgs e)
		{
			// A new ToolTip is created on every hover and attached to the sender, which must be a
			// Control or the cast throws InvalidCastException. Setting AutomaticDelay to 150 makes
			// WinForms derive an InitialDelay of 150 ms, an AutoPopDelay of 1500 ms and a
			// ReshowDelay of 30 ms.
			ToolTip MyToolTip = new ToolTip();

			MyToolTip.IsBalloon = true;
			MyToolTip.ToolTipTitle = "Réafficher le tableau";
			MyToolTip.AutomaticDelay = 150;
			MyToolTip.SetToolTip((Control)sender, "Réafficher les 'Activités prévues - lettre de mission'");
		}

		//
		public void cmdReafficherPlanFacturation_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Same balloon setup and delays as the other hover handlers; only the title and text
			// differ.
			ToolTip MyToolTip = new ToolTip();

			MyToolTip.IsBalloon = true;
			MyToolTip.ToolTipTitle = "Réafficher le tableau";
			MyToolTip.AutomaticDelay = 150;
			MyToolTip.SetToolTip((Control)sender, "Réafficher le plan de facturation : reclassement des règles");
		}
		//
		public void cmdRazPlanFacturation_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Same pattern again, with the text warning that every rule of the billing plan is
			// removed.
			ToolTip MyToolTip = new ToolTip();

			MyToolTip.IsBalloon = true;
			MyToolTip.ToolTipTitle = "Supprimer le plan de facturation";
			MyToolTip.AutomaticDelay = 150;
			MyToolTip.SetToolTip((Control)sender, "Supprimer toutes les règles du plan de facturation");
		}
		//
		//
		public string szQryWhereInLstSelProdCatWithPourcentage(bool bParenthesesArg)
		{
			// Builds the list of the three percentage rule codes in the order CO, RC, RF. Each
			// code is formatted by szRenvChaineSQL, and AjoutVirguleChaineLstSql adds the
			// separator after the first two.
			string szRenvSelect;

			if (bParenthesesArg)
			{

				szRenvSelect = "(";
			}
			else
			{

				szRenvSelect = "";
			}
			szRenvSelect += ClassesDAO.Library.szRenvChaineSQL("CO", false);
			ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szRenvSelect, true);
			szRenvSelect += ClassesDAO.Library.szRenvChaineSQL("RC", false);
			ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szRenvSelect, true);
			szRenvSelect += ClassesDAO.Library.szRenvChaineSQL("RF", false);
			// The closing parenthesis is added only when the opening one was, so the two branches
			// stay balanced.
			if (bParenthesesArg)
			{
				szRenvSelect += ")";
			}

			return szRenvSelect;
		}
		//
		//
		public string szRenvListeCategReglesWithPourcentageForMess(bool bDivisionArg)
		{
			string szRenvSz = "";

			string szOuOrDivision;
			// bDivisionArg picks the separator. True gives "RC / RF / CO". False puts the result
			// of szFirstCaracterLower("Ou") between the codes. Either way each separator has one
			// space on both sides, and the order differs from the CO, RC, RF order of the query
			// list.
			if (bDivisionArg)
			{

				szOuOrDivision = "/";
			}
			else
			{

				szOuOrDivision = ClassesDAO.Library.szFirstCaracterLower("Ou");
			}

			szRenvSz = "RC" + Strings.Space(1) + szOuOrDivision + Strings.Space(1) + "RF" + Strings.Space(1) + szOuOrDivision + Strings.Space(1) + "CO";



			return szRenvSz;
		}
		//
		//
		public string szRenvContenuInfoBulleForColumnMontantPourcentageCO()
		{
			string szRenvSz = "";

			// Tooltip text for the amount-or-percentage column. It ends with the slash form of the
			// rule list, "RC / RF / CO".
			szRenvSz = "Cochez la case '%' pour pouvoir" + "\r\n";
			szRenvSz += "saisir un pourcentage. Saisir ensuite le pourcentage" + "\r\n";
			szRenvSz += "dans la colonne 'Montant ou %'." + "\r\n";
			szRenvSz += "Cela s'applique aux règles " + szRenvListeCategReglesWithPourcentageForMess(true) + ".";

			return szRenvSz;
		}
		//
		//
		public string szRenvContenuInfoBulleForColumnRegroupementRegles()
		{
			string szRenvSz = "";

			// The wording matches the 'Regrp' paragraph of
			// szRenvMorceauAideGridPlanFacturationAff, so the help text and the tooltip should be
			// changed together.
			szRenvSz = "Code de regroupement des factures : ";
			szRenvSz += "\r\n" + "Les lignes ayant le même code de regroupement se retrouveront sur la même facture.";

			return szRenvSz;
		}
		//
		//
		public string szRenvContenuInfoBulleForColumnNonReconductibleRegles()
		{
			string szRenvSz = "";

			// Same sentence as the 'Non rec.' help paragraph, split over two lines for the
			// tooltip.
			szRenvSz = "Cochez la case pour rendre la règle" + "\r\n";
			szRenvSz += "non reconductible sur le millésime suivant.";

			return szRenvSz;
		}
		//
	}
}
