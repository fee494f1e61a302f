/*
 * Checks, builds and runs the SQL work on type calendars: composing, reinitialising, renewing to a
 * new year and deleting them, assigning their administrative time to collaborator calendars, and
 * reading or saving a month of administrative minutes. Every method works on one
 * StruPlannCollPriberel passed by ref. Inputs are read from its sub-structures strPlannCalendCld,
 * strPlannAddOneCld and strRecondCldOneCld. Lookups fill strCalOld, strCalNew and strPttOld, which
 * later steps and messages read back. Most public methods open the base, run checks in a fixed
 * order guarded by one boolean flag, end in a single EXECUTE of a stored procedure, and then close
 * the base. bDialogMessArg switches between interactive prompts and a batch mode that writes
 * messages to the error table instead.
 */
using System;
using System.Windows.Forms;
using ADODB;

using CalneLia.BillingCore.Database;
using Database = CalneLia.BillingCore.Database;

namespace BillingDAO.Budgets
{

	/// <summary>
	/// Class BillingDAO.Budgets.Calendriers01
	/// </summary>
	public class Calendriers01
	{

		#region DAO global variables

		/// <summary>
		/// Caller context kept for the dialogs this class creates, FrmAjoutCalendrierCld01 and
		/// FrmChoixSemaineType01.
		/// </summary>
		private Libraries.ArgumentsDAO ArgumentsDAO {get; set;}
		/// <summary>
		/// Source of every helper the methods call: Library and CopyLibrary for SQL literals, dates
		/// and messages, LibraryBdd for the connection, queries and error rows, and RechEnregTables
		/// for record lookups.
		/// </summary>
		private Libraries.ClassesDAO ClassesDAO {get; set;}

		private LibrariesBdd.RazStructTables RazStructTables {get; set;}
		private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 {get; set;}

		private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 {get; set;}

		private Libraries.DataGridView01 DataGridView01 {get; set;}

		#endregion

		#region Constructor

		/// <summary>
		/// Stores both shared objects and builds the helper instances from them. No database work
		/// happens here; each public method opens and closes the base itself.
		/// </summary>
		public Calendriers01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;

			RazStructTables = new LibrariesBdd.RazStructTables();
			RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

			DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
		}

		#endregion



		#region Calendriers

		/// <summary>
		/// Computes the period to which a template week is applied and writes it into
		/// strPlannCalendCld. The week around strOneLinePlannCalendCld.vDate comes from
		/// vRechDateDebSemaine and vRechDateFinSemaine, and is then cut to that date's civil year.
		/// A French summary of the period is stored in szMessForPtt. There is no database access.
		/// </summary>
		public void RechDateDebFinForAppliquerSemaineTypeCalendCld(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
		{

			strPlannCollPriberelArg.strPlannCalendCld.vDateDebutForPttFrm = ClassesDAO.Library.vRechDateDebSemaine(strPlannCollPriberelArg.strOneLinePlannCalendCld.vDate);
			strPlannCollPriberelArg.strPlannCalendCld.vDateFinForPttFrm = ClassesDAO.Library.vRechDateFinSemaine(strPlannCollPriberelArg.strOneLinePlannCalendCld.vDate);

			// The start is replaced by the vRechDateDebAnneeCivile value when iCompDate(weekStart,
			// yearStart) is positive. The end test below puts the year bound first, so the same
			// positive test on both sides clamps the period into vDate's year. A week that
			// straddles the change of year therefore keeps only its days inside that year.
			if(ClassesDAO.CopyLibrary.iCompDate(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutForPttFrm, ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.strOneLinePlannCalendCld.vDate)) > 0)
			{
				strPlannCollPriberelArg.strPlannCalendCld.vDateDebutForPttFrm = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.strOneLinePlannCalendCld.vDate);
			}

			if(ClassesDAO.CopyLibrary.iCompDate(ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.strOneLinePlannCalendCld.vDate), strPlannCollPriberelArg.strPlannCalendCld.vDateFinForPttFrm) > 0)
			{
				strPlannCollPriberelArg.strPlannCalendCld.vDateFinForPttFrm = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.strOneLinePlannCalendCld.vDate);
			}

			string szMess;

			// The year printed is taken from the original vDate. After clamping, both printed
			// bounds lie in that same year, so the text stays consistent.
			szMess = ("La semaine type sélectionnée sera appliquée sur la semaine" + "\r\n");
			szMess += ("du calendrier type, appartenant à l\'année " + System.Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strOneLinePlannCalendCld.vDate)));
			szMess += ((" et correspondant" + "\r\n"));
			szMess += ("à la période du ");
			szMess += (ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutForPttFrm));
			szMess += (" au ");
			szMess += (ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.strPlannCalendCld.vDateFinForPttFrm));

			// The text is only stored here; this method never displays it.
			strPlannCollPriberelArg.strPlannCalendCld.szMessForPtt = szMess;

		}

		/// <summary>
		/// Reads the administrative minutes of one calendar for the month starting at
		/// vDateDebutMonthOfDbComboFrm, from PlageTpsCalendrierTpsAdm. The result goes into
		/// vlPtmNombreMinutesTempsAdministratif. EnregAfterModifyTempsAdministratifOneCalendar
		/// writes the value back for the same month span.
		/// </summary>
		public void RechTempsAdministratifForOneCalendrierType(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
		{

			ADODB.Recordset rqTemp = new ADODB.Recordset();
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No);


			// Cleared first. If no month is selected or no row matches, the field ends up null
			// instead of keeping the previous value.
			strPlannCollPriberelArg.strPlannCalendCld.vlPtmNombreMinutesTempsAdministratif = null;

			if(!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm))
			{

				// Both dates must match exactly: ptmDateDebut equals the month start, and
				// ptmDateFin equals the value vRechDateFinMois derives from it. A row stored with
				// any other span is not found.
				string szReq = "Select ptmNombreMinutesTempsAdministratif ";
				szReq += (" From PlageTpsCalendrierTpsAdm ");
				szReq += (" Where ptmNoEnregCal = ");
				szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannCalendCld.vlNoEnregCal, false));
				szReq += (" And ptmDateDebut = ");
				szReq += (ClassesDAO.Library.szRenvDateSQL(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm, true, false));
				szReq += (" And ptmDateFin = " );
				szReq += (ClassesDAO.Library.szRenvDateSQL(ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm), true, false ));

				ClassesDAO.LibraryBdd.OpenRecordSetADODB(rqTemp, szReq, strPlannCollPriberelArg.strArg);

				// If several rows match, only the first one is read.
				if (rqTemp.RecordCount > 0)
				{

					rqTemp.MoveFirst();

					strPlannCollPriberelArg.strPlannCalendCld.vlPtmNombreMinutesTempsAdministratif = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rqTemp, "ptmNombreMinutesTempsAdministratif");

				}



				// The recordset is closed inside this branch because it is opened only here.
				rqTemp.Close();

			}



			// The connection is closed on every path, including when no month was selected.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

		}


		/// <summary>
		/// Saves the edited administrative minutes of one calendar for one month through
		/// procGIMajTempsAdminOnPtm. The month span is the same one
		/// RechTempsAdministratifForOneCalendrierType reads. No status is returned.
		/// </summary>
		public void EnregAfterModifyTempsAdministratifOneCalendar(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
		{

			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No);


			// Nothing is written, and no message is shown, when no month is selected or the
			// calendar number reduces to 0. The base is still opened and closed.
			if((!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm) && (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannCalendCld.vlNoEnregCal) != 0)))
			{
				// The arguments are, in order: user id, calendar number, minutes, month start and
				// month end (from vRechDateFinMois). The boolean given to each formatter is true
				// for every argument except the last. A null minutes value from the read above is
				// passed to szRenvNbreSQLInteger as it is.
				string szReq = "EXECUTE procGIMajTempsAdminOnPtm ";
				szReq += (ClassesDAO.Library.szRenvChaineSQL((strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm() ), true));
				szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannCalendCld.vlNoEnregCal, true));
				szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannCalendCld.vlPtmNombreMinutesTempsAdministratif, true));
				szReq += (ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm, true));
				szReq += (ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm), false));

				// Any outcome of the EXECUTE stays inside ExecuteRequeteSqlSvrADO; the method has
				// no result to report.
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strPlannCollPriberelArg.strArg.strTbaSql, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			}



			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

		}

		/// <summary>
		/// Creates a new type calendar from the add dialog's fields in strPlannAddOneCld. It
		/// returns true only when every check passes and the new calendar is found after the
		/// EXECUTE. Each failure shows its own dialog.
		/// </summary>
		public bool bAddOneCalendarCldPriberelFrmAjoutCalendrierCld01(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
		{

			bool bRetAddOneCalendar = true;


			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No);


			string szReq, szMess;

			// The checks run in this order: template week chosen, label entered, year set, code
			// not already used. Each later check is guarded by bRetAddOneCalendar, so the user
			// sees only the first failing message.
			if(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAddOneCld.vlNoEnregPttFrm) == 0)
			{
				szMess = "Sélectionner une semaine type.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

				bRetAddOneCalendar = false;

			}

			if(bRetAddOneCalendar && (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannAddOneCld.szLibelleCalSaisiFrm)) == 0))
			{
				szMess = "Renseigner le nom du calendrier type.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

				bRetAddOneCalendar = false;

			}

			if(bRetAddOneCalendar && (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAddOneCld.vlYearSelectionFrm) == 0))
			{
				szMess = "Impossible de créer le calendrier type : l\'année courante n\'est pas définie.";
				ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

				bRetAddOneCalendar = false;

			}

			if(bRetAddOneCalendar)
			{


				//Coder le code à partir du libellé saisi
				strPlannCollPriberelArg.strPlannAddOneCld.szCodeCal = Microsoft.VisualBasic.Strings.Left(ClassesDAO.Library.szCoderCodeWithLibelle(strPlannCollPriberelArg.strPlannAddOneCld.szLibelleCalSaisiFrm), 100);

				// Presence d'un calendrier ayant un code identique (le libellé choisi par l'utilisateur donnant le code peut éventuellement être différent)
				strPlannCollPriberelArg.strCalNew.vszCalCode = strPlannCollPriberelArg.strPlannAddOneCld.szCodeCal;

				// The duplicate key is code plus DateSerial(year,1,1) to DateSerial(year,12,31),
				// so the same code may exist in a different year. Given year Y, the search covers
				// exactly the civil year Y.
				strPlannCollPriberelArg.strCalNew.vCalDateDebut = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAddOneCld.vlYearSelectionFrm), 1, 1);
				strPlannCollPriberelArg.strCalNew.vCalDateFin = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAddOneCld.vlYearSelectionFrm), 12, 31);

				// A match means a calendar with this derived code already exists for the year. Two
				// different labels can derive the same code.
				if(ClassesDAO.RechEnregTables.bRechEnregTableCalendrierWithCodeDates(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strCalNew))
				{

					szMess = "Un calendrier type ayant le code \'" + strPlannCollPriberelArg.strPlannAddOneCld.szCodeCal;
					szMess += ("\' existe déjà." + "\r\n");
					szMess += ("Veuillez modifier le nom de votre calendrier.");

					ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

					bRetAddOneCalendar = false;


				}

			}

			// Same procedure as bComposerOneCalendarPriberel. It receives the user id, the
			// template week picked in the form, the year, the derived code (cut to 100 characters)
			// and the typed label.
			if(bRetAddOneCalendar)
			{

				//Ajout du Calendrier selectionné en base de données sage
				szReq = "EXECUTE procGIComposerCalendrierGeneral ";
				szReq += (ClassesDAO.Library.szRenvChaineSQL((strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm()), true ));
				szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannAddOneCld.vlNoEnregPttFrm, true));
				szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannAddOneCld.vlYearSelectionFrm, true));
				szReq += (ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannAddOneCld.szCodeCal, true));
				szReq += (ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannAddOneCld.szLibelleCalSaisiFrm, false));

				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strPlannCollPriberelArg.strArg.strTbaSql, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			}

			if(bRetAddOneCalendar)
			{

				// The search keys are set again before the second lookup. That lookup confirms the
				// insert and provides the new record number in strCalNew.vlCalNoEnreg.
				strPlannCollPriberelArg.strCalNew.vszCalCode = strPlannCollPriberelArg.strPlannAddOneCld.szCodeCal;
				strPlannCollPriberelArg.strCalNew.vCalDateDebut = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAddOneCld.vlYearSelectionFrm), 1, 1);
				strPlannCollPriberelArg.strCalNew.vCalDateFin = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAddOneCld.vlYearSelectionFrm), 12, 31);

				// Not finding the calendar after the EXECUTE is the only failure signal here,
				// because ExecuteRequeteSqlSvrADO returns nothing to this method.
				if(!ClassesDAO.RechEnregTables.bRechEnregTableCalendrierWithCodeDates(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strCalNew))
				{

					szMess = "Erreur SQL" + "\r\n";
					szMess += "Le calendrier type n\'a pas été ajouté dans la base de données.";

					ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

					bRetAddOneCalendar = false;

				}

				// Hands the new record number back through strPlannAddOneCld.vlNoEnregCalNew.
				strPlannCollPriberelArg.strPlannAddOneCld.vlNoEnregCalNew = strPlannCollPriberelArg.strCalNew.vlCalNoEnreg;

			}

			// The base is closed on every path, including early validation failures.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

			return bRetAddOneCalendar;

		}

		/// <summary>
		/// Opens the add dialog modally with its year preset to strRecondCldOneCld.vlOldYear.
		/// Returns true when the dialog reports a new calendar number. The base is not opened here.
		/// </summary>
		public bool bAddOneCalendarCldPriberelFrmPriberelCalend02(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg)
		{
			bool bRetAddOneCalendar;

			Forms.FrmAjoutCalendrierCld01 frmAjoutCalendrierCld01 = new Forms.FrmAjoutCalendrierCld01(ArgumentsDAO, ClassesDAO);

			frmAjoutCalendrierCld01.gvlYearSelectionFrm = strPlannCollPriberelArg.strRecondCldOneCld.vlOldYear;

			frmAjoutCalendrierCld01.ShowDialog();


			// A result that lNullZero reduces to 0 counts as no calendar created. Any other value
			// is copied into vlNoEnregCalNewAdded for the caller.
			if(ClassesDAO.CopyLibrary.lNullZero(frmAjoutCalendrierCld01.gvlNoEnregCalNewResFrm) != 0)
			{
				bRetAddOneCalendar = true;

				strPlannCollPriberelArg.strRecondCldOneCld.vlNoEnregCalNewAdded = frmAjoutCalendrierCld01.gvlNoEnregCalNewResFrm;

			}
			else
			{
				bRetAddOneCalendar = false;
			}

			return bRetAddOneCalendar;
		}


		//Message d'erreur selon que la fonction est appelée par BudFolderBrowser ou FrmPriberelCalend01
		private void DialogBoxOrTableErreurCldPriberelInBdd(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogMessArg, string szMessArg)
		{

			// bDialogMessArg selects the output. True shows szMessArg in a dialog. False appends
			// it as an error-table row under szCodeAppliForErreur and sets bWriteMessErr.
			if(bDialogMessArg)
			{

				ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessArg, "Sage Gestion Cabinet Experts");

			}
			else
			{

				strPlannCollPriberelArg.strRecondCldOneCld.bWriteMessErr = true;
				// True -> écrire un message d'erreur dans la table des erreurs 
				// (option choisit lors de l'affichage du retour d'erreur)
				ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strRecondCldOneCld.szCodeAppliForErreur, szMessArg);

			}

		}

		//Rechercher le calendrier type
		private bool bRechCalendrierTypeCldPriberelInBdd(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogMessArg)
		{

			// Copies strRecondCldOneCld.vlNoEnregCal into strCalOld and loads the calendar. Every
			// later message that prints strCalOld.vszCalLibelle, and every EXECUTE that passes
			// vszCalCode, depends on this lookup running first.
			bool bRetBoolRech = true;
			strPlannCollPriberelArg.strCalOld.vlCalNoEnreg = strPlannCollPriberelArg.strRecondCldOneCld.vlNoEnregCal;

			if(!ClassesDAO.RechEnregTables.bRechEnregTableCalendrierWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strCalOld))
			{

				string szMessErr = "Le calendrier type n\'est pas sélectionné ou n\'existe plus dans la base de données.";
				DialogBoxOrTableErreurCldPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg, szMessErr);

				bRetBoolRech = false;

			}

			return bRetBoolRech;
		}

		//Rechercher l'année courante
		private bool bRechAnneeCouranteCldPriberelInBdd(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogMessArg)
		{

			// Only vlOldYear is tested; a value that lNullZero reduces to 0 fails. vlNewYear is
			// not checked here.
			bool bRetBoolRech = true;

			if(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneCld.vlOldYear) == 0)
			{

				string szMessErr = "Impossible de composer le calendrier : l\'année courante n\'est pas définie.";
				DialogBoxOrTableErreurCldPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg, szMessErr);

				bRetBoolRech = false;

			}

			return bRetBoolRech;

		}

		/// <summary>
		/// Empties the days and administrative times of one type calendar through
		/// procGIReinitialiserCalendrierGeneral. The steps are: confirmation, calendar lookup, year
		/// check, EXECUTE. Returns true when the EXECUTE was reached.
		/// </summary>
		public bool bReinitialiserOneCalendarPriberel(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogMessArg, bool bOpenCloseDataBaseArg)
		{
			bool bRetReinitCalend = true;

			string szReq, szMess;

			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No);


			//Message de confirmation
			szMess = "Etes-vous sur de vouloir supprimer les jours " + "\r\n";
			szMess += ("et les temps administratifs " + "\r\n");
			szMess += ("de ce calendrier type ?");

			// A false result from bDialogMess stops the method before any lookup. In batch mode it
			// receives false as its first argument, and its result still decides whether the run
			// goes on.
			if(!ClassesDAO.Library.bDialogMess(bDialogMessArg, szMess, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
			{

				bRetReinitCalend = false;

			}

			//Rechercher le calendrier type
			if(bRetReinitCalend)
			{

				// Lookup and year failures have already been shown or logged by the private
				// helpers, so only the flag is cleared here.
				if(!bRechCalendrierTypeCldPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg))
				{
					bRetReinitCalend = false;
				}

			}

			//Rechercher l'année courante
			if(bRetReinitCalend)
			{

				if(!bRechAnneeCouranteCldPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg))
				{
					bRetReinitCalend = false;
				}

			}

			//Réinitialisation du Calendrier selectionné en base de données sage
			if(bRetReinitCalend)
			{

				// The arguments are: user id, calendar number, and the integer
				// iRenvIntegerWithBoolean gives for true. That last value is the final argument,
				// so its formatter flag is false.
				szReq = "EXECUTE procGIReinitialiserCalendrierGeneral ";
				szReq += (ClassesDAO.Library.szRenvChaineSQL((strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm()), true ));
				szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strRecondCldOneCld.vlNoEnregCal, true));
				szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false));

				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strPlannCollPriberelArg.strArg.strTbaSql, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

				// In batch mode a success note is also written to the error table. It names the
				// calendar and vlNewYear, and sets bWriteMessErr as failures do.
				if(!bDialogMessArg)
				{

					szMess = ("Calendrier " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle ) + "\r\n");
					szMess += ("Ce calendrier type a été réinitialisé sur l\'année ");
					szMess += System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneCld.vlNewYear));

					strPlannCollPriberelArg.strRecondCldOneCld.bWriteMessErr = true;
					// True -> ecrire un message d'erreur dans la table des erreurs 
					// (option choisit lors de l'affichage du retour d'erreur)
					ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strRecondCldOneCld.szCodeAppliForErreur, szMess);

				}


			}

			// Closed on every path.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

			return bRetReinitCalend;

		}

		/// <summary>
		/// Composes or recomposes one type calendar for vlOldYear with a chosen template week,
		/// through procGIComposerCalendrierGeneral. The steps are: confirmation, calendar lookup,
		/// year check, check for existing time ranges, week choice, week lookup, EXECUTE.
		/// </summary>
		public bool bComposerOneCalendarPriberel(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogMessArg, bool bOpenCloseDataBaseArg)
		{

			bool bRetComposerCalend;
			bool bContinue;

			string szReq, szMess, szNameField;
			int iCountPTA;

			bContinue = true;
			bRetComposerCalend = true;

			// This alias names the COUNT column in the query below and is also passed to
			// bRechCountEnregInTable as the field to read. Both uses must stay identical.
			szNameField = "Nbre" + "101212";

			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No);


			//Message de confirmation

			szMess = "Etes-vous sur de vouloir (re)composer ce calendrier type ?";

			if(!ClassesDAO.Library.bDialogMess(bDialogMessArg, szMess, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
			{

				bRetComposerCalend = false;

			}

			//Rechercher le calendrier type
			if(bRetComposerCalend)
			{

				if(!bRechCalendrierTypeCldPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg))
				{
					bRetComposerCalend = false;
				}

			}

			//Rechercher l'année courante
			if(bRetComposerCalend)
			{

				if(!bRechAnneeCouranteCldPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg))
				{
					bRetComposerCalend = false;
				}

			}

			//Rechercher s'il y des plannings
			if(bRetComposerCalend)
			{

				iCountPTA = 0;

				// Counts the time ranges already generated for this calendar in
				// PlageTpsCalendrier.
				szReq = ("Select Count(*) As " + szNameField + " From PlageTpsCalendrier Where ptaNoEnregCal  = ");
				szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strRecondCldOneCld.vlNoEnregCal, false));

				// A true result is treated as already composed. Interactive mode asks whether to
				// continue. Batch mode logs a note and carries on, so the calendar is recomposed.
				if(ClassesDAO.RechEnregTables.bRechCountEnregInTable(strPlannCollPriberelArg.strArg, szReq, szNameField, ref iCountPTA))
				{

					if(bDialogMessArg)
					{

						szMess = "Attention, le calendrier a déjà été composé." + "\r\n";
						szMess += ("Voulez vous continuer ?");

						if(!ClassesDAO.Library.bDialogMess(bDialogMessArg, szMess, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
						{

							bRetComposerCalend = false;

						}

					}
					else
					{


						szMess = ("Calendrier type " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle) + "\r\n");
						szMess += ("Ce calendrier type a déjà été composé. Il sera recomposé.");

						strPlannCollPriberelArg.strRecondCldOneCld.bWriteMessErr = true;
						// True -> ecrire un message d'erreur dans la table des erreurs 
						// (option choisit lors de l'affichage du retour d'erreur)
						ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strRecondCldOneCld.szCodeAppliForErreur, szMess);



					}


				}

			}

			//Choisir la semaine type du calendrier à recomposer
			if(bRetComposerCalend)
			{

				// Template week to compose with. It comes from FrmChoixSemaineType01 in
				// interactive mode and from vlNoEnregPttForComposer in batch mode.
				int? iNoEnregCalSelectedPtt = null;

				if(bDialogMessArg)
				{

					Forms.FrmChoixSemaineType01 frmChoixSemaineType01 = new Forms.FrmChoixSemaineType01(ArgumentsDAO, ClassesDAO);

					//Affiche de la fiche de choix de semaine type pour la recomposition
					szMess = ("Choix de la semaine type pour (re)composer le calendrier ");
					szMess = szMess + (ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle ) + Microsoft.VisualBasic.Strings.Space(1));
					szMess = szMess + ("sur l\'année " + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneCld.vlOldYear)));

					frmChoixSemaineType01.gvszInfoSemaineTypeFrm = szMess;
					frmChoixSemaineType01.ShowDialog();


					// Only a number above 0 is accepted. Otherwise only bContinue is cleared;
					// bRetComposerCalend keeps its value, so the method returns true without
					// running the EXECUTE.
					if(ClassesDAO.CopyLibrary.lNullZero(frmChoixSemaineType01.gvlNoEnregPttResFrm) > 0)
					{

						iNoEnregCalSelectedPtt = frmChoixSemaineType01.gvlNoEnregPttResFrm;

					}
					else
					{

						bContinue = false;

					}

				}
				else
				{

					// In batch mode a missing week clears bContinue and logs a note. The return
					// value is unchanged, as for a cancelled dialog.
					if(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneCld.vlNoEnregPttForComposer) == 0)
					{

						bContinue = false;

						szMess = ("Calendrier type " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle ) + "\r\n");
						szMess += ("La semaine type n\'a pas été définie pour ce calendrier type.");

						strPlannCollPriberelArg.strRecondCldOneCld.bWriteMessErr = true;
						// True -> ecrire un message d'erreur dans la table des erreurs 
						// (option choisit lors de l'affichage du retour d'erreur)
						ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strRecondCldOneCld.szCodeAppliForErreur, szMess);

					}
					else
					{

						iNoEnregCalSelectedPtt = strPlannCollPriberelArg.strRecondCldOneCld.vlNoEnregPttForComposer;

					}


				}



				//Recherche de la semaine type sélectionnée SEULEMENT SI tout OK jusqu'à présent
				if(bContinue == true)
				{

					// Loads the chosen week into strPttOld, so its label is available for the
					// batch success note. If the week is missing, both flags are cleared and the
					// method returns false.
					strPlannCollPriberelArg.strPttOld.vlPttNoEnreg = iNoEnregCalSelectedPtt;

					if(!ClassesDAO.RechEnregTables.bRechEnregTablePlageTempsSemTypeWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPttOld))
					{

						szMess = "Erreur SQL" + "\r\n";
						szMess = szMess + ("Calendrier type " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle ) + "\r\n");
						szMess += ("La semaine type n\'existe plus dans la base de données.");

						DialogBoxOrTableErreurCldPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg, szMess);

						bRetComposerCalend = false;
						bContinue = false;

					}

				}

				//Ajout du Calendrier selectionné en base de données sage
				if(bContinue == true)
				{

					// The arguments are: user id, chosen week, vlOldYear, and the existing
					// calendar's code and label from strCalOld.
					szReq = "EXECUTE procGIComposerCalendrierGeneral ";
					szReq += (ClassesDAO.Library.szRenvChaineSQL((strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm() ), true));
					szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(iNoEnregCalSelectedPtt, true));
					szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strRecondCldOneCld.vlOldYear, true));
					szReq += (ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strCalOld.vszCalCode, true));
					szReq += (ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strCalOld.vszCalLibelle, false));


					ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strPlannCollPriberelArg.strArg.strTbaSql, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

					if(!bDialogMessArg)
					{

						strPlannCollPriberelArg.strPttOld.vlPttNoEnreg = iNoEnregCalSelectedPtt;

						// The batch success note prints vlNewYear and the week label loaded into
						// strPttOld.
						szMess = ("Calendrier " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle ) + "\r\n");
						szMess += ("Ce calendrier type a été composé sur l\'année ");
						szMess = szMess + (System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneCld.vlNewYear )) + "\r\n");
						szMess = szMess + ("avec la semaine type " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strPttOld.vszPttLibelle));

						strPlannCollPriberelArg.strRecondCldOneCld.bWriteMessErr = true;
						// True -> ecrire un message d'erreur dans la table des erreurs 
						// (option choisit lors de l'affichage du retour d'erreur)
						ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strRecondCldOneCld.szCodeAppliForErreur, szMess);

					}

				}


			}
			// Closed on every path.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);


			return bRetComposerCalend;
		}

		/// <summary>
		/// Renews one type calendar into vlNewYear, using the template week most used on its
		/// current time ranges, through procGIReconduireCalendrierGeneral. Returns false if it was
		/// already renewed, if it has no time ranges, or if a check or confirmation fails.
		/// </summary>
		public bool bReconduireOneCalendarPriberel(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogMessArg, bool bOpenCloseDataBaseArg)
		{
			bool bRetReconduireCalend;
			string szReq, szMess;
			ADODB.Recordset rqTemp = new ADODB.Recordset();

			int? isNbrPtaPtt;
			isNbrPtaPtt = null;
			int? isNoEnregPttMax = null;

			bRetReconduireCalend = true;

			// Opening and closing both depend on bOpenCloseDataBaseArg. A caller that already
			// holds the base open can pass false.
			if(bOpenCloseDataBaseArg)
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No);
			}


			//Message de confirmation

			szMess = "Etes-vous sur de vouloir reconduire ce calendrier type ?";

			if(!ClassesDAO.Library.bDialogMess(bDialogMessArg, szMess, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
			{

				bRetReconduireCalend = false;

			}

			//Rechercher le calendrier type
			if(bRetReconduireCalend)
			{

				if(!bRechCalendrierTypeCldPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg))
				{
					bRetReconduireCalend = false;
				}

			}

			//Rechercher l'année courante
			if(bRetReconduireCalend)
			{

				if(!bRechAnneeCouranteCldPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg))
				{
					bRetReconduireCalend = false;
				}

			}

			//Rechercher si le calendrier a déjà été reconduit sur la nouvelle année
			//Si oui -> un message d'erreur et on sort
			if(bRetReconduireCalend)
			{

				// A calendar with the same code covering the whole civil year vlNewYear means the
				// renewal was already done. That case is reported and the method returns false.
				strPlannCollPriberelArg.strCalNew.vszCalCode = strPlannCollPriberelArg.strCalOld.vszCalCode;
				strPlannCollPriberelArg.strCalNew.vCalDateDebut = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneCld.vlNewYear), 1, 1);
				strPlannCollPriberelArg.strCalNew.vCalDateFin = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneCld.vlNewYear), 12, 31);

				if(ClassesDAO.RechEnregTables.bRechEnregTableCalendrierWithCodeDates(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strCalNew))
				{

					szMess = ("Calendrier " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle) + "\r\n");
					szMess += ("Ce calendrier type a déjà été reconduit sur l\'année ");
					szMess = szMess + (System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneCld.vlNewYear)) + "\r\n");
					szMess += ("Ce calendrier ne sera pas reconduit.");

					DialogBoxOrTableErreurCldPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg, szMess);

					bRetReconduireCalend = false;

				}

			}

			//Rechercher la semaine type la plus utilisée sur le calendrier sélectionné
			//Si non trouvée -> un message d'erreur et on sort
			if(bRetReconduireCalend)
			{

				isNbrPtaPtt = null;

				// Ranks template weeks by how many of this calendar's PlageTpsCalendrier rows use
				// them, most used first. Example: week 7 on 40 rows and week 9 on 12 rows give
				// isNbrPtaPtt 40 and isNoEnregPttMax 7. ORDER BY leaves the order between equal
				// counts unspecified.
				szReq = "Select Count(ptaNoEnregPtt) As NbrPtaPtt, ptaNoEnregPtt From PlageTpsCalendrier ";
				szReq += ("Where ptaNoEnregCal = ");
				szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strRecondCldOneCld.vlNoEnregCal, false));
				szReq += (" GROUP BY ptaNoEnregPtt ");
				szReq += (" ORDER BY NbrPtaPtt Desc ");

				ClassesDAO.LibraryBdd.OpenRecordSetADODB(rqTemp, szReq, strPlannCollPriberelArg.strArg);

				if(rqTemp.RecordCount > 0)
				{

					// The count and the template week of the first row are kept.
					isNbrPtaPtt = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rqTemp, "NbrPtaPtt");
					isNoEnregPttMax = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rqTemp, "ptaNoEnregPtt");

				}

				rqTemp.Close();

				// No rows, or a first count of 0, means there is nothing to renew from. This is
				// the reinitialised or never-composed case named in the message.
				if(ClassesDAO.CopyLibrary.lNullZero(isNbrPtaPtt) == 0)
				{

					szMess = ("Impossible de reconduire le calendrier : " + "\r\n");
					szMess = szMess + (ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle) + "\r\n");
					szMess += ("Il a été réinitialisé ou n\'a pas été composé.");

					DialogBoxOrTableErreurCldPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg, szMess);

					bRetReconduireCalend = false;

				}


			}

			//Reconduction du Calendrier selectionné en base de données sage
			if(bRetReconduireCalend)
			{

				// The arguments are: user id, most-used week, vlNewYear, and the source calendar's
				// code and label. The new calendar therefore keeps the same code, which the
				// duplicate check above searches for.
				szReq = "EXECUTE procGIReconduireCalendrierGeneral ";
				szReq += (ClassesDAO.Library.szRenvChaineSQL((strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm() ), true));
				szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(isNoEnregPttMax, true));
				szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strRecondCldOneCld.vlNewYear, true));
				szReq += (ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strCalOld.vszCalCode, true));
				szReq += (ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strCalOld.vszCalLibelle, false));

				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strPlannCollPriberelArg.strArg.strTbaSql, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

				// In batch mode the success note is written to the error table like the failures.
				if(!bDialogMessArg)
				{

					szMess = ("Calendrier " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle ) + "\r\n");
					szMess += ("Ce calendrier type a été reconduit sur l\'année ");
					szMess += (System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneCld.vlNewYear )));

					strPlannCollPriberelArg.strRecondCldOneCld.bWriteMessErr = true;
					// True -> ecrire un message d'erreur dans la table des erreurs 
					// (option choisit lors de l'affichage du retour d'erreur)
					ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strRecondCldOneCld.szCodeAppliForErreur, szMess);

				}

			}

			// Mirrors the conditional open at the start.
			if(bOpenCloseDataBaseArg)
			{
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
			}


			return bRetReconduireCalend;

		}
		/// <summary>
		/// Deletes one type calendar through procGISupprimerCalendrierGeneral after confirmation,
		/// calendar lookup, year check and a check for collaborator calendars built from it.
		/// </summary>
		public bool bEffacerOneCalendarPriberel(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogMessArg, bool bOpenCloseDataBaseArg)
		{

			bool bRetEffacerCalend;

			string szReq, szMess, szNameField;
			int iCountCAO;

			bRetEffacerCalend = true;

			// This alias is both the COUNT column name and the field name read by
			// bRechCountEnregInTable; the two must match.
			szNameField = "Nbre" + "21045";

			if(bOpenCloseDataBaseArg)
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No);
			}


			//Message de confirmation

			szMess = "Etes-vous sur de vouloir supprimer ce calendrier sur l\'année courante ?";

			if(!ClassesDAO.Library.bDialogMess(bDialogMessArg, szMess, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
			{

				bRetEffacerCalend = false;

			}

			//Rechercher le calendrier type
			if(bRetEffacerCalend)
			{

				if(!bRechCalendrierTypeCldPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg))
				{
					bRetEffacerCalend = false;
				}

			}

			//Rechercher l'année courante
			if(bRetEffacerCalend)
			{

				if(!bRechAnneeCouranteCldPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg))
				{
					bRetEffacerCalend = false;
				}

			}

			//Rechercher s'il y des calendriers collab
			//Si oui Message de confirmation si oui on supprime le calendrier lié
			if(bRetEffacerCalend)
			{

				iCountCAO = 0;

				// Counts CalendrierCollaborateur rows that reference this calendar.
				szReq = ("Select Count(*) As " + szNameField + " From CalendrierCollaborateur Where caoNoEnregCal  = ");
				szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strRecondCldOneCld.vlNoEnregCal, false));

				// On a true result, interactive mode asks a second confirmation, passing true so
				// that prompt is requested whatever bDialogMessArg holds. Batch mode refuses
				// instead: it logs a note and returns false.
				if(ClassesDAO.RechEnregTables.bRechCountEnregInTable(strPlannCollPriberelArg.strArg, szReq, szNameField, ref iCountCAO))
				{

					if(bDialogMessArg)
					{

						szMess = "Attention, un ou des calendriers collaborateur " + "\r\n";
						szMess += ("ont été créés à partir de ce calendrier type." + "\r\n");
						szMess += ("Les calendriers collaborateurs seront également supprimés." + "\r\n");
						szMess += ("Etes vous sûr de vouloir supprimer le calendrier type et les calendriers collaborateurs ?");

						if(!ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
						{

							bRetEffacerCalend = false;

						}

					}
					else
					{

						szMess = ("Calendrier " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle) + "\r\n");
						szMess += ("Un ou des calendriers collaborateur ont été créés à partir de ce calendrier type." + "\r\n");
						szMess += ("Ce calendrier type ne sera pas supprimé.");

						strPlannCollPriberelArg.strRecondCldOneCld.bWriteMessErr = true;
						// True -> ecrire un message d'erreur dans la table des erreurs 
						// (option choisit lors de l'affichage du retour d'erreur)
						ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strRecondCldOneCld.szCodeAppliForErreur, szMess);

						bRetEffacerCalend = false;

					}

				}

			}

			//Supprimer le Calendrier selectionné en base de données sage
			if(bRetEffacerCalend)
			{

				// Only the user id and calendar number are passed. The prompt announces that
				// collaborator calendars go too; this method itself issues only this one EXECUTE.
				szReq = "EXECUTE procGISupprimerCalendrierGeneral ";
				szReq += (ClassesDAO.Library.szRenvChaineSQL((strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm() ), true));
				szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strRecondCldOneCld.vlNoEnregCal, false));

				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strPlannCollPriberelArg.strArg.strTbaSql, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

				//Ecrire une phrase d'erreur selon que la fonction est appelée par BudFolderBrowser ou FrmPriberelCalend01
				if(!bDialogMessArg)
				{

					// The batch note names vlOldYear, the year checked above.
					szMess = "Calendrier " + ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle ) + "\r\n";
					szMess += ("Ce calendrier type a été supprimé sur l\'année ");
					szMess += System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneCld.vlOldYear));

					strPlannCollPriberelArg.strRecondCldOneCld.bWriteMessErr = true;
					// True -> ecrire un message d'erreur dans la table des erreurs 
					// (option choisit lors de l'affichage du retour d'erreur)
					ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strRecondCldOneCld.szCodeAppliForErreur, szMess);

				}

			}

			// Mirrors the conditional open at the start.
			if(bOpenCloseDataBaseArg)
			{

				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

			}

			return bRetEffacerCalend;

		}

		/// <summary>
		/// Assigns the administrative times of one type calendar to the collaborator calendars
		/// built from it, through procGIAffecterTempsAdminCalToCao. There is no return value and no
		/// batch success note. The year is not checked.
		/// </summary>
		public void AffecterLesTempsAdministratifsAuxCalendriersCollabo(ref ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogMessArg, bool bOpenCloseDataBaseArg)
		{

			bool bRetAffecterTempsAdmin = true;
			string szReq, szMess;


			if(bOpenCloseDataBaseArg)
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No);
			}


			//Rechercher le calendrier type
			if(bRetAffecterTempsAdmin)
			{

				// The lookup runs before the prompt because the prompt prints
				// strCalOld.vszCalLibelle.
				if(!bRechCalendrierTypeCldPriberelInBdd(ref strPlannCollPriberelArg, bDialogMessArg))
				{
					bRetAffecterTempsAdmin = false;
				}

			}

			//Message de confirmation

			if(bRetAffecterTempsAdmin)
			{

				szMess = "Etes-vous sur d\'affecter les temps administratifs" + "\r\n";
				szMess += ("du calendrier type ");
				szMess += (ClassesDAO.Library.szEntourerChaineWithGuillemets(strPlannCollPriberelArg.strCalOld.vszCalLibelle ) + "\r\n");
				szMess += ("aux plannings collaborateurs qui en dépendent ?");

				if(!ClassesDAO.Library.bDialogMess(bDialogMessArg, szMess, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
				{

					bRetAffecterTempsAdmin = false;

				}

			}

			//Affecter les temps administratifs aux temps calendriers collabo
			if(bRetAffecterTempsAdmin)
			{

				// The arguments are: user id and calendar number.
				szReq = "EXECUTE procGIAffecterTempsAdminCalToCao ";
				szReq += (ClassesDAO.Library.szRenvChaineSQL((strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm() ), true));
				szReq += (ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strRecondCldOneCld.vlNoEnregCal, false));

				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReq, strPlannCollPriberelArg.strArg.strTbaSql, (Database.EnumAffDialogException) CalneLia.BillingCore.Database.EnumAffDialogException.No, (Database.EnumEndPrgException) CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			}

			// Mirrors the conditional open at the start.
			if(bOpenCloseDataBaseArg)
			{
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
			}


		}
		#endregion


	}

}
