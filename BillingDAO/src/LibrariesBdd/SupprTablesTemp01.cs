/*
 * Clears the rows that belong to the current workstation in the program's temporary work tables.
 * Each method builds one DELETE statement as text, or in one case an EXECUTE statement, and hands
 * it to ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO together with strArgArg.strTbaSql. Most
 * methods write the Where clause inline: they first match the poste column to
 * strArgArg.GetUserIdCoalaFrm(), rendered by ClassesDAO.Library.szRenvChaineSQL, then add And
 * conditions for an application code or other keys. The other methods append a Where fragment
 * built by ClassesDAO.RenvQryTablesTempo01, so that builder alone decides which rows they remove.
 * The methods keep no state of their own besides the two references set by the constructor, and
 * each executes exactly one statement, so they can be called in any order.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BillingDAO.LibrariesBdd
{
	/// <summary>
	/// Groups one public delete method per temporary table. Every method passes the same three
	/// trailing options to ExecuteRequeteSqlSvrADO (Yes, Yes, No), so error handling is uniform
	/// across the class. A new table can follow the same pattern: build the text, then make one
	/// execute call.
	/// </summary>
	public class SupprTablesTemp01
	{
		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		/// <summary>
		/// Every method reaches its SQL helpers, its Where builders and the executor through this
		/// reference. It must therefore be set before any Suppr method runs.
		/// </summary>
		private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

		/// <summary>
		/// Stores both references as given, with no null check. Each Suppr method dereferences
		/// ClassesDAO, so a null passed as myClassesDAO makes every call on the instance throw
		/// NullReferenceException.
		/// </summary>
		public SupprTablesTemp01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
		}
		
		/// <summary>
		/// Deletes TempDicoVal rows for the current poste, narrowed in turn by the application code
		/// and the dictionary key when either is supplied. The two optional filters are
		/// independent, so any of the four combinations can occur.
		/// </summary>
		public void SupprTempDicoVal(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg, string vszCodeClefArg)
		{
			string strRequeteSql = "Delete From TempDicoVal ";
			
			// The poste condition is added without a check, so this method never clears other
			// workstations' rows. The fixed text ends in a space, which lets "Where" follow it
			// directly.
			strRequeteSql = strRequeteSql + "Where tcvNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			// The application filter is added only when szNullVide returns something other than an
			// empty string. If it returns an empty string, rows for every application on this
			// poste are deleted.
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tcvCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			// The key filter follows the same rule. With both codes present the text reads "Delete
			// From TempDicoVal Where tcvNoPoste = <poste> And tcvCodeApplication = <app> And
			// tcvDcvCle = <key>". All three conditions must match for a row to be removed.
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeClefArg) != "") {
				strRequeteSql = strRequeteSql + " And tcvDcvCle = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeClefArg);
			}
			// The finished text goes to the executor unchanged, with the connection taken from
			// strArgArg.strTbaSql. What the exception options do is decided inside that executor.
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}

		/// <summary>
		/// Clears TempRegles for this poste, optionally limited to one application. The column
		/// prefix trg must match the table's columns; these prefixes differ from table to table and
		/// are written out by hand.
		/// </summary>
		public void SupprTempRegles(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempRegles ";
			
			strRequeteSql = strRequeteSql + "Where trgNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			// When the code is empty in the szNullVide sense, no application condition is added
			// and every TempRegles row of the poste is removed.
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And trgCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempCollabo for this poste, optionally for one application.
		/// SupprTempCollaboWithTcoCollaboArchive targets the same table but always filters on the
		/// application code and can also filter on the archive flag.
		/// </summary>
		public void SupprTempCollabo(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempCollabo ";
			
			strRequeteSql = strRequeteSql + "Where tcoNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tcoCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}

		/// <summary>
		/// Clears TempCtrlTemps for this poste and, when a code is given, for that application
		/// only. It uses the tcr column prefix.
		/// </summary>
		public void SupprTempCtrlTemps(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempCtrlTemps ";
			
			strRequeteSql = strRequeteSql + "Where tcrNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tcrCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}

		/// <summary>
		/// Clears TempFacture for this poste, with the usual optional application filter on
		/// tfaCodeApplication.
		/// </summary>
		public void SupprTempFacture(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempFacture ";
			
			strRequeteSql = strRequeteSql + "Where tfaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tfaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempLigFacLibelle rows for this poste, using the tfi prefix, optionally for one
		/// application.
		/// </summary>
		public void SupprTempLigFacLibelle(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempLigFacLibelle ";
			
			strRequeteSql = strRequeteSql + "Where tfiNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tfiCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempFactureEcheancier for this poste, optionally for one application.
		/// </summary>
		public void SupprTempFactureEcheancier(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			// The table name here has no trailing space, unlike several other methods. The
			// separator is supplied on the next statement instead.
			string strRequeteSql = "Delete From TempFactureEcheancier";
			
			// Strings.Space(1) returns a single space, which separates the table name from Where
			// and Where from the column. Without it the text would run together as
			// TempFactureEcheancierWhere and the statement would fail.
			strRequeteSql = strRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1) + "tfeNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tfeCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempFactureMail. The whole Where clause comes from szRenvQryWhereTempFactureMail,
		/// called with the arguments and the application code, so which rows go is decided there
		/// rather than here.
		/// </summary>
		public void SupprTempFactureMail(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			// The literal ends in a space before the builder's result is appended, so the fragment
			// that is returned can start directly with its keyword.
			string strRequeteSql = "Delete From TempFactureMail " + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempFactureMail(strArgArg, vszCodeApplicationArg);
			
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempFactureTVA for this poste, optionally for one application. Strings.Space(1)
		/// provides the spacing because the table literal has no trailing blank.
		/// </summary>
		public void SupprTempFactureTVA(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempFactureTVA";
			
			strRequeteSql = strRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1) + "tfvNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tfvCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempLigneFactureImpr for this poste, using the tfr prefix, optionally for one
		/// application, with the same Space(1) spacing as the other invoice tables.
		/// </summary>
		public void SupprTempLigneFactureImpr(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempLigneFactureImpr";
			
			strRequeteSql = strRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1) + "tfrNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tfrCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempFactureAnnexe for this poste, optionally for one application, using the tfn
		/// prefix.
		/// </summary>
		public void SupprTempFactureAnnexe(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempFactureAnnexe";
			
			strRequeteSql = strRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1) + "tfnNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tfnCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempFactureImpr for this poste, optionally for one application, using the tfp
		/// prefix.
		/// </summary>
		public void SupprTempFactureImpr(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempFactureImpr";
			
			strRequeteSql = strRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1) + "tfpNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tfpCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempLigneFacture for this poste, optionally for one application. It uses the tfl
		/// prefix and a trailing space in the literal instead of Space(1).
		/// </summary>
		public void SupprTempLigneFacture(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempLigneFacture ";
			
			strRequeteSql = strRequeteSql + "Where tflNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tflCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Deletes TempCollabo rows for this poste and this application, optionally restricted by
		/// the archive flag. Unlike SupprTempCollabo, the application condition is always written,
		/// even when the code is empty.
		/// </summary>
		public void SupprTempCollaboWithTcoCollaboArchive(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeAppliArg, int? viGrpColArchiveArg)
		{
			string strRequeteSql = "Delete From TempCollabo Where tcoNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			// This line has no szNullVide guard, so the application condition is part of every
			// statement this method builds.
			strRequeteSql = strRequeteSql + " And tcoCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeAppliArg);
			// lfNullZero turns the nullable group value into a number that can be switched on.
			// Only the results 1 and 2 add a condition.
			switch (ClassesDAO.CopyLibrary.lfNullZero(viGrpColArchiveArg))
			{
				// Group 1 deletes only rows whose tcoCollaboArchive equals 1.
				case 1:
					
					strRequeteSql = strRequeteSql + " And tcoCollaboArchive = 1";
					break;
				// Group 2 deletes rows whose flag is Null or 0. Null has to be tested with Is Null
				// because "= 0" does not match Null in SQL. Any other result, such as 0 or 3, adds
				// no archive condition, so every row for the poste and application is removed.
				case 2:
					
					strRequeteSql = strRequeteSql + " And (tcoCollaboArchive Is Null Or tcoCollaboArchive = 0)";
					break;
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempProd for this poste, optionally for one application. The Where clause is
		/// started in the same literal, and the column prefix is prt.
		/// </summary>
		public void SupprTempProd(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempProd Where prtNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And prtCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempExportMP100 for this poste, optionally for one application, using the tem
		/// prefix.
		/// </summary>
		public void SupprTempExportMP100(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempExportMP100 Where temNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And temCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}

		/// <summary>
		/// Clears TempImportMP100 for this poste, optionally for one application, using the tim
		/// prefix.
		/// </summary>
		public void SupprTempImportMP100(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempImportMP100 Where timNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And timCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Deletes TempHistoQualification rows for this poste. The application code, the file code
		/// and the record number each add their own And condition when present.
		/// </summary>
		public void SupprTempHistoQualification(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg, string vszCodeDossierArg, int? vlNoEnregPrdArg)
		{
			string strRequeteSql = "Delete From TempHistoQualification Where tqaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tqaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			// The file code filter follows the same szNullVide rule as the application code.
			// Leaving it empty widens the delete to every file.
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeDossierArg) != "") {
				strRequeteSql = strRequeteSql + " And tqaCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeDossierArg);
			}
			// The record number is tested through lNullZero, so only a nonzero result adds the
			// condition. For example, 42 adds "And tqaNoEnregPrd = " followed by
			// szRenvNbreSQLInteger's rendering of 42, while 0 adds nothing. It is rendered by the
			// integer helper rather than szRenvChaineSQL because the value is numeric.
			if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregPrdArg) != 0) {
				strRequeteSql = strRequeteSql + " And tqaNoEnregPrd = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregPrdArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Deletes TempHistoDossier rows for this poste, with optional application and file filters
		/// that are applied independently of each other.
		/// </summary>
		public void SupprTempHistoDossier(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg, string vszCodeDossierArg)
		{
			string strRequeteSql = "Delete From TempHistoDossier Where thdNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And thdCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeDossierArg) != "") {
				strRequeteSql = strRequeteSql + " And thdCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeDossierArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Deletes TempHistoCollaborateur rows for this poste. The optional application and
		/// collaborator codes each narrow the delete when szNullVide returns a non-empty result.
		/// </summary>
		public void SupprTempHistoCollaborateur(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg, string vszCodeCollaboArg)
		{
			string strRequeteSql = "Delete From TempHistoCollaborateur Where thcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And thcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeCollaboArg) != "") {
				strRequeteSql = strRequeteSql + " And thcCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeCollaboArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempDevisDocumentFiliere for this poste, optionally for one application, using
		/// the tdd prefix.
		/// </summary>
		public void SupprTempDevisDocumentFiliere(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempDevisDocumentFiliere Where tddNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tddCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempPeriodeFOAC for this poste, optionally for one application. Its columns use
		/// the tmp prefix.
		/// </summary>
		public void SupprTempPeriodeFOAC(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempPeriodeFOAC Where tmpNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tmpCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempFOAC for this poste, optionally for one application. Its columns use the tec
		/// prefix.
		/// </summary>
		public void SupprTempFOAC(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempFOAC Where tecNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tecCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempDevisLM for this poste, optionally for one application, using the tcp prefix.
		/// </summary>
		public void SupprTempDevisLM(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempDevisLM Where tcpNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tcpCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempRIB for this poste, optionally for one application, using the tir prefix.
		/// </summary>
		public void SupprTempRIB(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempRIB Where tirNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tirCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct01 for this poste and application. The application condition is always
		/// added, so a caller cannot use an empty code to widen the delete.
		/// </summary>
		public void SupprTempBudgAct01(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct01 Where tbaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			// Space(1) on both sides of And keeps the appended condition apart from the quoted
			// poste value and from the column name.
			strRequeteSql = strRequeteSql + Strings.Space(1) + "And" + Strings.Space(1);
			// The column is qualified with its table name, which is the only place in this class
			// that does so. In a single-table DELETE this matches the same column as the bare
			// name.
			strRequeteSql = strRequeteSql + "TempBudgAct01.tbaCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}

		/// <summary>
		/// Clears TempBudgAct02 for this poste and application. The application condition is
		/// unconditional, as in the 01, 03, 08 and 10 variants.
		/// </summary>
		public void SupprTempBudgAct02(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct02 Where tbcNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			strRequeteSql = strRequeteSql + " And tbcCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct03 for this poste and application, with the application condition
		/// always present.
		/// </summary>
		public void SupprTempBudgAct03(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct03 Where tbtNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			strRequeteSql = strRequeteSql + " And tbtCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct04 for this poste, adding the application condition only when
		/// szNullVide returns a non-empty code.
		/// </summary>
		public void SupprTempBudgAct04(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct04 Where tbqNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				// The condition is built in two appends, the column text first and then the
				// rendered value. The result is the same as the one-line form used elsewhere.
				strRequeteSql = strRequeteSql + " And tbqCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct05 for this poste, optionally for one application, with the same
		/// two-step append.
		/// </summary>
		public void SupprTempBudgAct05(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct05 Where tbuNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tbuCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct06 for this poste, optionally for one application, using the tbd
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct06(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct06 Where tbdNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tbdCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct08 for this poste and application. The application condition is always
		/// written.
		/// </summary>
		public void SupprTempBudgAct08(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct08 Where tbeNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			strRequeteSql = strRequeteSql + " And tbeCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct10 for this poste and application. Its prefix is tub, and the
		/// application condition is always written.
		/// </summary>
		public void SupprTempBudgAct10(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct10 Where tubNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			strRequeteSql = strRequeteSql + " And tubCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct12 through a shared Where builder, passing true for both of its flag
		/// arguments. The tuc columns and how the flags shape the clause are handled inside
		/// szRenvWhereTucNoPosteCodeApplication.
		/// </summary>
		public void SupprTempBudgAct12(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct12";
			
			// The table literal has no trailing space, so this statement is valid only if the
			// returned clause begins with its own separator.
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvWhereTucNoPosteCodeApplication(strArgArg, vszCodeApplicationArg, true, true);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct13 for this poste, optionally for one application, using the tga
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct13(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct13 Where tgaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tgaCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct14 for this poste, optionally for one application, using the tgt
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct14(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct14 Where tgtNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tgtCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct15 for this poste, optionally for one application, using the tgb
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct15(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct15 Where tgbNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tgbCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct16 for this poste, optionally for one application, using the tgr
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct16(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct16 Where tgrNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tgrCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct17 for this poste, optionally for one application, using the tgd
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct17(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct17 Where tgdNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tgdCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct18 for this poste, optionally for one application, using the tge
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct18(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct18 Where tgeNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tgeCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct19 for this poste, optionally for one application, using the tgf
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct19(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct19 Where tgfNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tgfCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct20 for this poste, optionally for one application, using the tgg
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct20(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct20 Where tggNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tggCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct21 for this poste, optionally for one application, using the tgh
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct21(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct21 Where tghNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tghCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct22 for this poste, optionally for one application, using the tgi
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct22(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct22 Where tgiNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tgiCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct23 for this poste, optionally for one application, using the tgj
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct23(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct23 Where tgjNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tgjCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct24 using szRenvQryWhereTempBudgAct24. Its second argument is passed as
		/// an empty string, whereas several later methods pass their table name in that position.
		/// </summary>
		public void SupprTempBudgAct24(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct24";
			
			// No space separates the table name from the appended text, so the builder's result
			// must carry its own leading separator.
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBudgAct24(strArgArg, "", vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct25 for this poste, optionally for one application, using the tbl
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct25(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct25 Where tblNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tblCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct26 for this poste, optionally for one application, using the tbn
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct26(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct26 Where tbnNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tbnCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct27 for this poste, optionally for one application, using the tby
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct27(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct27 Where tbyNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tbyCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBudgAct28 for this poste, optionally for one application, using the tbf
		/// prefix.
		/// </summary>
		public void SupprTempBudgAct28(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBudgAct28 Where tbfNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tbfCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Deletes from TempChgtMisGrp, adding the poste condition only when bWithTmgNoPosteArg is
		/// true.
		/// </summary>
		public void SupprTempChgtMisGrp(BillingDAO.ConstantsTypes.StruArg strArgArg, bool bWithTmgNoPosteArg)
		{
			string strRequeteSql = "Delete From TempChgtMisGrp ";
			
			// When the flag is false, no Where clause is added and the statement removes every row
			// in TempChgtMisGrp, including those of other postes. Callers choose that scope
			// through this argument.
			if (bWithTmgNoPosteArg) {
				strRequeteSql = strRequeteSql + "Where tmgNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempMissionPrevi for this poste only. There is no application condition, so all
		/// of this poste's rows go in one statement.
		/// </summary>
		public void SupprTempMissionPrevi(BillingDAO.ConstantsTypes.StruArg strArgArg, bool bWithTmgNoPosteArg)
		{
			string strRequeteSql = "Delete From TempMissionPrevi ";
			
			strRequeteSql = strRequeteSql + "Where tpvNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}

		/// <summary>
		/// Clears TempRptProdUser. The Where clause comes from szRenvQryWhereTempRptProdUser, which
		/// also receives the application code and the two enum values, so they shape which rows are
		/// matched.
		/// </summary>
		public void SupprTempRptProdUser(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg, BillingDAO.ConstantsTypes.EnumValueFieldTruAfficher enumValueFieldTruAfficherArg, BillingDAO.ConstantsTypes.EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier enumValueFieldTruPrixDeVenteBudgeteSurLeDossierArg)
		{
			string strRequeteSql = "Delete From TempRptProdUser ";
			
			// The literal already ends in a space, so the builder's text is appended directly.
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempRptProdUser(strArgArg, "", vszCodeApplicationArg, enumValueFieldTruAfficherArg, enumValueFieldTruPrixDeVenteBudgeteSurLeDossierArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempFraisMission using szRenvQryWhereTempFraisMission. The table name is joined
		/// to the clause with no space, so the clause must start with its own separator.
		/// </summary>
		public void SupprTempFraisMission(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempFraisMission" + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempFraisMission(strArgArg, "", vszCodeApplicationArg);
			
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}

		/// <summary>
		/// Clears TempSyntheseDetaille for this poste only, with no application or other filter.
		/// </summary>
		public void SupprTempSyntheseDetaille(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempSyntheseDetaille Where tydNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempGrdLivColSyn using its own Where builder, which receives the table name as
		/// its second argument.
		/// </summary>
		public void SupprTempGrdLivColSyn(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempGrdLivColSyn";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivColSyn(strArgArg, "TempGrdLivColSyn");
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempTravEnCours. The rows removed are chosen entirely by
		/// szRenvQryWhereTempTravEnCours.
		/// </summary>
		public void SupprTempTravEnCours(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempTravEnCours";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempTravEnCours(strArgArg, "TempTravEnCours");
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempTrvEnCoursSimp through its matching Where builder, passing the table name.
		/// </summary>
		public void SupprTempTrvEnCoursSimp(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempTrvEnCoursSimp";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempTrvEnCoursSimp(strArgArg, "TempTrvEnCoursSimp");
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempSvFactDetaille for this poste only, using the tsd prefix.
		/// </summary>
		public void SupprTempSvFactDetaille(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempSvFactDetaille Where tsdNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempSvTempsEntGrp for this poste only, using the tst prefix.
		/// </summary>
		public void SupprTempSvTempsEntGrp(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempSvTempsEntGrp Where tstNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempMissions. The application code goes to szRenvQryWhereTempMissions, which
		/// builds the whole clause, and the literal's trailing space separates the two parts.
		/// </summary>
		public void SupprTempMissions(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempMissions ";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempMissions(strArgArg, vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempPortefClient. It always passes EnumValueFieldTpiAfficher.WithoutValue to the
		/// builder, so callers cannot choose a different display value here.
		/// </summary>
		public void SupprTempPortefClient(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempPortefClient";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPortefClient(strArgArg, "", BillingDAO.ConstantsTypes.EnumValueFieldTpiAfficher.WithoutValue);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempPerfFact. The caller's EnumValueFieldTpfAfficher value is forwarded to the
		/// Where builder along with the table name.
		/// </summary>
		public void SupprTempPerfFact(BillingDAO.ConstantsTypes.StruArg strArgArg, BillingDAO.ConstantsTypes.EnumValueFieldTpfAfficher enumValueFieldTpfAfficherArg)
		{
			string strRequeteSql = "Delete From TempPerfFact";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfFact(strArgArg, "TempPerfFact", enumValueFieldTpfAfficherArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempPerfColl through szRenvQryWhereTempPerfColl, passing the table name.
		/// </summary>
		public void SupprTempPerfColl(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempPerfColl";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPerfColl(strArgArg, "TempPerfColl");
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}

		/// <summary>
		/// Clears TempGrdLivre through its Where builder, passing the table name.
		/// </summary>
		public void SupprTempGrdLivre(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempGrdLivre";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrdLivre(strArgArg, "TempGrdLivre");
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempGrandLivCollMois. The EnumValueFieldTgcOrigTgl argument is forwarded to the
		/// builder and takes part in choosing the rows.
		/// </summary>
		public void SupprTempGrandLivCollMois(BillingDAO.ConstantsTypes.StruArg strArgArg, BillingDAO.ConstantsTypes.EnumValueFieldTgcOrigTgl enumValueFieldTgcOrigTglArg)
		{
			string strRequeteSql = "Delete From TempGrandLivCollMois";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrandLivCollMois(strArgArg, "TempGrandLivCollMois", enumValueFieldTgcOrigTglArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBalAlerte through its Where builder, passing the table name.
		/// </summary>
		public void SupprTempBalAlerte(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempBalAlerte";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlerte(strArgArg, "TempBalAlerte");
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempSvFact through its Where builder, passing the table name.
		/// </summary>
		public void SupprTempSvFact(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempSvFact";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSvFact(strArgArg, "TempSvFact");
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempCompCA through its Where builder, passing the table name.
		/// </summary>
		public void SupprTempCompCA(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempCompCA";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempCompCA(strArgArg, "TempCompCA");
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempEspaceExpert01. The application code and the display enum are both forwarded
		/// to the builder together with the table name.
		/// </summary>
		public void SupprTempEspaceExpert01(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg, BillingDAO.ConstantsTypes.EnumValueFieldTeeAfficher enumValueFieldTeeAfficherArg)
		{
			string strRequeteSql = "Delete From TempEspaceExpert01";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempEspaceExpert01(strArgArg, "TempEspaceExpert01", vszCodeApplicationArg, enumValueFieldTeeAfficherArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempDossiers. The table name and the application code are passed to
		/// szRenvQryWhereTempDossiers.
		/// </summary>
		public void SupprTempDossiers(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempDossiers";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempDossiers(strArgArg, "TempDossiers", vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBalanceAgee, with the Where clause built from the table name and the
		/// application code.
		/// </summary>
		public void SupprTempBalanceAgee(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempBalanceAgee";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalanceAgee(strArgArg, "TempBalanceAgee", vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempPrixColl, with the Where clause built from the table name and the application
		/// code.
		/// </summary>
		public void SupprTempPrixColl(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempPrixColl";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempPrixColl(strArgArg, "TempPrixColl", vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempGrandLivre. This is a different table from TempGrdLivre, and it uses its own
		/// builder that also takes an application code.
		/// </summary>
		public void SupprTempGrandLivre(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempGrandLivre";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempGrandLivre(strArgArg, "TempGrandLivre", vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempEnCours, with the Where clause built from the table name and the application
		/// code.
		/// </summary>
		public void SupprTempEnCours(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempEnCours";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempEnCours(strArgArg, "TempEnCours", vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempFactuCompta, with the Where clause built from the table name and the
		/// application code.
		/// </summary>
		public void SupprTempFactuCompta(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempFactuCompta";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempFactuCompta(strArgArg, "TempFactuCompta", vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempLettreMission, with the Where clause built from the table name and the
		/// application code.
		/// </summary>
		public void SupprTempLettreMission(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempLettreMission";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempLettreMission(strArgArg, "TempLettreMission", vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}

		/// <summary>
		/// Clears TempObligationLegale through its Where builder, passing the table name.
		/// </summary>
		public void SupprTempObligationLegale(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempObligationLegale";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempObligationLegale(strArgArg, "TempObligationLegale");
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempBalAlertGrpe through its Where builder, passing the table name.
		/// </summary>
		public void SupprTempBalAlertGrpe(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempBalAlertGrpe";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlertGrpe(strArgArg, "TempBalAlertGrpe");
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempSvTempsColl. In this call the application code comes before the table name,
		/// the reverse of the order used by most other builder calls.
		/// </summary>
		public void SupprTempSvTempsColl(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempSvTempsColl";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSvTempsColl(strArgArg, vszCodeApplicationArg, "TempSvTempsColl");
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempSynthese through its Where builder, passing the table name.
		/// </summary>
		public void SupprTempSynthese(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempSynthese";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSynthese(strArgArg, "TempSynthese");
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempJournal for this poste. The application code is not a parameter; it is read
		/// from strArgArg.strArgConst.vszCodeApplicationTjoFrm.
		/// </summary>
		public void SupprTempJournal(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempJournal Where tjoNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			// This condition is always added, so the value held in strArgConst fixes which
			// application's journal rows are deleted.
			strRequeteSql = strRequeteSql + " And tjoCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.strArgConst.vszCodeApplicationTjoFrm);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempJournalFacturation, passing an empty string to the builder as its second
		/// argument. The literal's trailing space separates the table name from the clause.
		/// </summary>
		public void SupprTempJournalFacturation(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempJournalFacturation ";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempJournalFacturation(strArgArg, "");
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempAcRecChgtMiss. The Where builder receives the application code and the XML
		/// file name, so both can narrow the rows removed.
		/// </summary>
		public void SupprTempAcRecChgtMiss(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg, string vszFileNameXmlArg)
		{
			string strRequeteSql = "Delete From TempAcRecChgtMiss ";
			
			strRequeteSql = strRequeteSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempAcRecChgtMiss(strArgArg, "", vszCodeApplicationArg, vszFileNameXmlArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempPlannColl01 for this poste and application. Both conditions are always
		/// written, using the tnc prefix.
		/// </summary>
		public void SupprTempPlannColl01(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempPlannColl01 Where tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			strRequeteSql = strRequeteSql + " And tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempPlannColl02 for this poste and application, with both conditions always
		/// present, using the tpo prefix.
		/// </summary>
		public void SupprTempPlannColl02(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempPlannColl02 Where tpoNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			strRequeteSql = strRequeteSql + " And tpoCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempMission, which is a different table from TempMissions, for this poste and
		/// application. The mte columns are filtered unconditionally.
		/// </summary>
		public void SupprTempMission(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempMission Where mteNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			strRequeteSql = strRequeteSql + " And mteCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempEntGrpDos for this poste only, using the ted prefix.
		/// </summary>
		public void SupprTempEntGrpDos(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			string strRequeteSql = "Delete From TempEntGrpDos Where tedNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}

		/// <summary>
		/// Clears TempProduction for this poste, optionally for one application, using the tpr
		/// prefix.
		/// </summary>
		public void SupprTempProduction(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempProduction Where tprNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tprCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempRptMisRegles for this poste, adding the application condition only when
		/// szNullVide returns a non-empty code.
		/// </summary>
		public void SupprTempRptMisRegles(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			// The literal stops right after "= ", and the rendered poste value is appended on the
			// next statement.
			string strRequeteSql = "Delete From TempRptMisRegles Where trmNoPoste = ";
			
			strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And trmCodeApplication = ";
				strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Runs the stored procedure procGIDeleteTableErreur instead of a DELETE. The poste and the
		/// application code are passed as its arguments in that order.
		/// </summary>
		public void SupprTableErreur(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeAppliArg)
		{
			string strRequeteSql = "EXECUTE procGIDeleteTableErreur ";
			
			// The poste value is rendered with the extra true argument, while the application code
			// is appended right after it with no separator written here. How the two arguments are
			// separated therefore depends on the text that overload returns.
			strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), true);
			strRequeteSql = strRequeteSql + ClassesDAO.Library.szRenvChaineSQL(vszCodeAppliArg);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		
		/// <summary>
		/// Clears TempMisModif for this poste, optionally for one application, using the tmm
		/// prefix.
		/// </summary>
		public void SupprTempMisModif(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strRequeteSql = "Delete From TempMisModif Where tmmNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm());
			
			if (ClassesDAO.CopyLibrary.szNullVide(vszCodeApplicationArg) != "") {
				strRequeteSql = strRequeteSql + " And tmmCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg);
			}
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strRequeteSql, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
	}
}
