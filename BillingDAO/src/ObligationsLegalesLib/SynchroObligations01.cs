/*
 * Copies a set of obligation tables from an Access database file, opened with the Jet OLE DB
 * provider, into the SQL Server base, then runs two stored procedures and deletes a companion .Sav
 * file. LancerSynchroObligationsLegales drives the run: it fills one StruSynchroOlg with the
 * current table name, its column prefix (the radical) and its parent tables, and passes it by ref
 * to every step, so each call reads what the previous one left in it. For each table, SQL rows
 * whose Access twin has vanished are deleted first, then every Access row is inserted or updated,
 * with rows matched through the prefix+NoEnregAccess column. Parent tables are processed before
 * their children so that foreign keys can be translated into SQL record numbers. Most error
 * handlers show a dialog and then end the process through AfterCatchOlg.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore.Database;
using System;
using System.Windows.Forms;

namespace BillingDAO.ObligationsLegalesLib
{
	/// <summary>
	/// Keeps only the two shared service objects. All per-run state, including connections,
	/// recordsets, field lists and counters, lives in the StruSynchroOlg value that the caller
	/// builds and passes along.
	/// </summary>
	public class SynchroObligations01
	{
		/// <summary>
		/// Used here only to push progress text to the main form through AffCompteurInFrmMain01.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO
		{
			get;
			set;
		}

		/// <summary>
		/// Entry point to every database, SQL-string, file and dialog helper used in this class.
		/// </summary>
		private ClassesDAO ClassesDAO
		{
			get;
			set;
		}

		private ReecritAjoutEnreg01 ReecritAjoutEnreg01
		{
			get;
			set;
		}

		private RazStructTables RazStructTables
		{
			get;
			set;
		}

		/// <summary>
		/// Stores the shared DAO objects that every method below goes through; no database work
		/// happens until a run is started.
		/// </summary>
		public SynchroObligations01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
			RazStructTables = new RazStructTables();
		}

		/// <summary>
		/// Opens the SQL Server base and, when a file path is set, the Access file on
		/// strSynchroOlgArg.cnnMdb. Every later step reads from cnnMdb and writes through strArg.
		/// </summary>
		public void OuvrirBaseOrigDestObligations(ref StruSynchroOlg strSynchroOlgArg)
		{
			// Holds the context text that is added to the error message, so that a failure while
			// opening the Access file names that file.
			string wszErrorExecute = "";
			try
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strSynchroOlgArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
				// An empty or null path skips the Access connection entirely, and bOpenCnnMdb01
				// then stays false.
				if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.szPathFileNameObligationsLegalesMdb)) > 0)
				{
					wszErrorExecute = "Access : " + ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.szPathFileNameObligationsLegalesMdb);
					strSynchroOlgArg.cnnMdb.Open("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strSynchroOlgArg.szPathFileNameObligationsLegalesMdb + ";", "", "", -1);
					// Recorded so that CloseBaseOrigDestObligations closes cnnMdb only if this
					// Open succeeded.
					strSynchroOlgArg.bOpenCnnMdb01 = true;
				}
				// Cleared after success so that a later failure in this block would not be blamed
				// on the Access file.
				wszErrorExecute = "";
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "OuvrirBaseOrigDestObligations", wszErrorExecute + ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				// Any failure to open either base ends the whole program, because nothing can be
				// synchronised without both connections.
				AfterCatchOlg(ref strSynchroOlgArg);
			}
		}

		/// <summary>
		/// Common end for fatal errors: it releases both connections and then stops the process.
		/// Callers whose catch blocks run code after this call, such as a return, never reach that
		/// code once Environment.Exit runs.
		/// </summary>
		public void AfterCatchOlg(ref StruSynchroOlg strSynchroOlgArg)
		{
			CloseBaseOrigDestObligations(ref strSynchroOlgArg);
			Application.Exit();
			// Environment.Exit ends the process at once with exit code 0, even though it is
			// reached only after an error.
			Environment.Exit(0);
		}

		/// <summary>
		/// Closes the SQL Server connection, and also the Access connection if it was opened. It is
		/// called at the normal end of a run and from AfterCatchOlg.
		/// </summary>
		public void CloseBaseOrigDestObligations(ref StruSynchroOlg strSynchroOlgArg)
		{
			try
			{
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strSynchroOlgArg.strArg.strTbaSql);
				if (strSynchroOlgArg.bOpenCnnMdb01)
				{
					// Guarded because closing an ADO connection that was never opened raises an
					// error.
					strSynchroOlgArg.cnnMdb.Close();
				}
			}
			catch (Exception ex)
			{
				// This handler does not call AfterCatchOlg, which itself calls this method, so an
				// error here cannot loop back into it.
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CloseBaseOrigDestObligations", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
			}
		}

		/// <summary>
		/// Counts one processed row and sends a progress line, such as "Travail sur la table I
		/// ObligationLegale 1", only when the count has moved more than 21 past the last value
		/// shown. Callers set lCpteurBis to -10000 beforehand, so the first call gives 1 - (-10000)
		/// = 10001 &gt; 21 and shows at once.
		/// </summary>
		public void AffCpteurForSynchroObligations(StruSynchroOlg strSynchroOlgArg, string szTypeActionArg)
		{
			checked
			{
				strSynchroOlgArg.lCpteur++;
				// The difference is computed unchecked so that the large negative start value
				// cannot trip the surrounding checked context.
				if (unchecked(strSynchroOlgArg.lCpteur - strSynchroOlgArg.lCpteurBis) > 21)
				{
					strSynchroOlgArg.lCpteurBis = strSynchroOlgArg.lCpteur;
					ArgumentsDAO.AffCompteurInFrmMain01("Travail sur la table " + szTypeActionArg + " " + ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations) + " " + Convert.ToString(strSynchroOlgArg.lCpteur));
				}
			}
		}

		/// <summary>
		/// Finds the Access table's auto-increment column by reading the provider's IsAutoIncrement
		/// property on each field. If no such column exists, szFieldAutoIncr stays empty.
		/// ChargeTabFieldNameObligations relies on this value, so it must run first.
		/// </summary>
		private void RechFieldAutoIncrObligations(ref StruSynchroOlg strSynchroOlgArg)
		{
			Recordset rcdADOMdb = new Recordset();
			try
			{
				ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, rcdADOMdb, strSynchroOlgArg.vszNameTableObligations, strSynchroOlgArg.cnnMdb, EnumEndPrgException.Yes, EnumAffDialogException.Yes);
				strSynchroOlgArg.szFieldAutoIncr = "";
				checked
				{
					foreach (Field Field in rcdADOMdb.Fields)
					{
						// The type test comes first because a provider may return a non-boolean or
						// missing value for this property, and converting that could throw.
						if (Field.Properties["IsAutoIncrement"].Value is bool && Conversions.ToBoolean(Field.Properties["IsAutoIncrement"].Value))
						{
							// If several fields qualified, the last one in field order would be
							// kept.
							strSynchroOlgArg.szFieldAutoIncr = Field.Name;
						}
					}
				}
				rcdADOMdb.Close();
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechFieldAutoIncrObligations", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
			}
		}

		/// <summary>
		/// Tests whether a column of the Access table also exists in the SQL recordset opened on
		/// the whole destination table, so only shared columns get copied.
		/// </summary>
		private bool bRechFieldInSqlSrvrADODBObligations(ref StruSynchroOlg strSynchroOlgArg, string szFieldNameArg)
		{
			return ClassesDAO.LibraryBdd.bRechFieldInRecordsetADODB(strSynchroOlgArg.rcdADOSqlSrvrAdd, szFieldNameArg);
		}

		/// <summary>
		/// Builds the lists of columns to copy: every Access column except the auto-increment one
		/// that also exists in the SQL table. The lists are split into boolean and other columns,
		/// each with its own count, and the transfer loops walk them by index.
		/// </summary>
		private void ChargeTabFieldNameObligations(ref StruSynchroOlg strSynchroOlgArg)
		{
			try
			{
				// Resets the lists and counters so that columns from the previous table do not
				// carry over.
				strSynchroOlgArg.RazTabFieldsAndFK();
				checked
				{
					foreach (Field field in strSynchroOlgArg.rcdADOMdb.Fields)
					{
						// The name comparison ignores case. When no auto-increment column was
						// found, the empty name matches no field, so this test excludes nothing.
						if (Operators.CompareString(Strings.UCase(strSynchroOlgArg.szFieldAutoIncr), Strings.UCase(field.Name), false) != 0 && bRechFieldInSqlSrvrADODBObligations(ref strSynchroOlgArg, field.Name))
						{
							// Boolean columns are kept apart because the transfer writes them to
							// SQL as the integers 1 or 0, not as copied values.
							if (field.Type == DataTypeEnum.adBoolean)
							{
								strSynchroOlgArg.szTabFieldsBoolean.Add(field.Name);
								strSynchroOlgArg.lNbreFieldsBoolean++;
							}
							else
							{
								strSynchroOlgArg.szTabFieldsNoBoolean.Add(field.Name);
								strSynchroOlgArg.lNbreFieldsNoBoolean++;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ChargeTabFieldNameObligations", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
			}
		}

		/// <summary>
		/// Decides whether the current Access row becomes an insert or an update. It looks for the
		/// SQL row whose prefix+NoEnregAccess column holds this row's prefix+NoEnreg value. For
		/// ObligationLegale the query reads "Select * From ObligationLegale Where olgNoEnregAccess
		/// = &lt;Access olgNoEnreg&gt;".
		/// </summary>
		private void RechEnregInSqlServerObligations(ref StruSynchroOlg strSynchroOlgArg)
		{
			try
			{
				// Starting at None means that an error path or a later reset leaves the row
				// untouched by the transfer switch.
				strSynchroOlgArg.enumAddEditSyncOlg = EnumAddEditSyncOlg.None;
				// rcdADOSqlSrvrEdit is reopened for every Access row, so the one from the previous
				// row must be closed first.
				ClassesDAO.LibraryBdd.CloseRecordSetADO(strSynchroOlgArg.rcdADOSqlSrvrEdit);
				string szRequeteSqlArg = "Select * From " + strSynchroOlgArg.vszNameTableObligations;
				szRequeteSqlArg = szRequeteSqlArg + Strings.Space(1) + "Where" + Strings.Space(1);
				szRequeteSqlArg = szRequeteSqlArg + strSynchroOlgArg.strFieldsFKSync.szFieldNameNoEnregAccess + " = ";
				int? vlNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, strSynchroOlgArg.strFieldsFKSync.szNameFieldDestDeb);
				szRequeteSqlArg = szRequeteSqlArg + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnreg, false);
				ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, szRequeteSqlArg, strSynchroOlgArg.strArg);
				// No match by record number means the row is new, unless the category check below
				// finds it by another key.
				if (strSynchroOlgArg.rcdADOSqlSrvrEdit.RecordCount == 0)
				{
					strSynchroOlgArg.enumAddEditSyncOlg = EnumAddEditSyncOlg.AddEnreg;
					// ObligationCategorie rows are also matched on obcCodeReferenceCoala, so a
					// category that already exists in SQL without the Access record number is
					// updated instead of duplicated.
					if (Operators.CompareString(Strings.UCase(strSynchroOlgArg.vszNameTableObligations), Strings.UCase("ObligationCategorie"), false) == 0)
					{
						strSynchroOlgArg.rcdADOSqlSrvrEdit.Close();
						szRequeteSqlArg = "Select * From ObligationCategorie";
						szRequeteSqlArg = szRequeteSqlArg + Strings.Space(1) + "Where" + Strings.Space(1);
						szRequeteSqlArg += "obcCodeReferenceCoala = ";
						szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "obcCodeReferenceCoala"), false);
						ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, szRequeteSqlArg, strSynchroOlgArg.strArg);
						if (strSynchroOlgArg.rcdADOSqlSrvrEdit.RecordCount != 0)
						{
							// The edit recordset now points at the row found by the code, so the
							// update writes over it.
							strSynchroOlgArg.enumAddEditSyncOlg = EnumAddEditSyncOlg.UpdateEnreg;
						}
					}
				}
				else
				{
					strSynchroOlgArg.enumAddEditSyncOlg = EnumAddEditSyncOlg.UpdateEnreg;
				}
				// This call is made for every table but acts only on FluxEdiObligLegale. Through
				// bRechNoEnregPrdInProduitsForOlg it can set the mode back to None, which skips
				// the row.
				RechEnregInSqlServerFluxEdiObligLegale(ref strSynchroOlgArg);
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechEnregInSqlServerObligations", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
			}
		}

		/// <summary>
		/// For FluxEdiObligLegale only: when the row's product is found in SQL, it deletes the
		/// other SQL rows that point to the same obligation and product but hold a different Access
		/// record number, so that the current row is the one kept for that pair.
		/// </summary>
		private void RechEnregInSqlServerFluxEdiObligLegale(ref StruSynchroOlg strSynchroOlgArg)
		{
			try
			{
				// The product lookup runs only for this table because of the short-circuit And. If
				// the lookup fails, it also sets the mode to None, so the row is neither added nor
				// updated.
				if (Operators.CompareString(Strings.UCase(strSynchroOlgArg.vszNameTableObligations), Strings.UCase("FluxEdiObligLegale"), false) == 0 && bRechNoEnregPrdInProduitsForOlg(ref strSynchroOlgArg))
				{
					// Index 0 is used because LancerSynchroObligationsLegales sets the
					// ObligationLegale parent as the first foreign key for this table.
					RensNameFieldsForForeignKey(ref strSynchroOlgArg, 0);
					RechValuesFieldsForForeignKey(ref strSynchroOlgArg, 0);
					string szRequeteSqlArg = "Delete From FluxEdiObligLegale";
					szRequeteSqlArg = szRequeteSqlArg + Strings.Space(1) + "Where" + Strings.Space(1);
					szRequeteSqlArg += "feoNoEnregOlg = ";
					// The obligation number is the SQL-side value that
					// RechValuesFieldsForForeignKey has just translated, not the Access value.
					szRequeteSqlArg += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strFieldsFKSync.vlValueNoEnregFieldSql, false);
					szRequeteSqlArg += " And feoNoEnregPrd = ";
					szRequeteSqlArg += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.vlNoEnregPrdForOlg, false);
					szRequeteSqlArg = szRequeteSqlArg + Strings.Space(1) + "And" + Strings.Space(1);
					szRequeteSqlArg = szRequeteSqlArg + strSynchroOlgArg.strFieldsFKSync.szFieldNameNoEnregAccess + " <> ";
					int? vlNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, strSynchroOlgArg.strFieldsFKSync.szNameFieldDestDeb);
					szRequeteSqlArg = szRequeteSqlArg + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnreg, false);
					ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSqlArg, strSynchroOlgArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechEnregInSqlServerFluxEdiObligLegale", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
			}
		}

		/// <summary>
		/// Derives the column names for foreign-key entry lIndiceArg from the child prefix and the
		/// parent prefix. For child olg and parent obc, the child columns are olgNoEnreg and
		/// olgRefGuid followed by the obc prefix passed through szFirstCaracterUpper, and the
		/// parent columns are obcNoEnreg, obcGuid and obcNoEnregAccess.
		/// </summary>
		private void RensNameFieldsForForeignKey(ref StruSynchroOlg strSynchroOlgArg, int lIndiceArg)
		{
			try
			{
				strSynchroOlgArg.strFieldsFKSync.szNameFieldNoEnregDest = strSynchroOlgArg.strFieldsFKSync.szNameFieldDestDeb + ClassesDAO.Library.szFirstCaracterUpper(strSynchroOlgArg.strFK[lIndiceArg].szRadicalTable);
				strSynchroOlgArg.strFieldsFKSync.szNameFieldGuidDest = strSynchroOlgArg.strFieldsFKSync.szNameGuidDestDeb + ClassesDAO.Library.szFirstCaracterUpper(strSynchroOlgArg.strFK[lIndiceArg].szRadicalTable);
				strSynchroOlgArg.strFieldsFKSync.szNameFieldNoEnregOrigSql = strSynchroOlgArg.strFK[lIndiceArg].szRadicalTable + "NoEnreg";
				strSynchroOlgArg.strFieldsFKSync.szNameFieldGuidOrigSql = strSynchroOlgArg.strFK[lIndiceArg].szRadicalTable + "Guid";
				strSynchroOlgArg.strFieldsFKSync.szNameFieldNoEnregAccessSql = strSynchroOlgArg.strFieldsFKSync.szNameFieldNoEnregOrigSql + "Access";
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RensNameFieldsForForeignKey", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
			}
		}

		/// <summary>
		/// Translates the parent reference of the current Access row into SQL values. It finds the
		/// SQL parent row whose NoEnregAccess equals the Access foreign-key value, then takes that
		/// row's SQL NoEnreg and Guid. This works only if the parent table was synchronised earlier
		/// in the run.
		/// </summary>
		private void RechValuesFieldsForForeignKey(ref StruSynchroOlg strSynchroOlgArg, int lIndiceArg)
		{
			Recordset rcdADOMdb = new Recordset();
			try
			{
				string szRequeteSqlArg = "Select * From " + strSynchroOlgArg.strFK[lIndiceArg].szNomTable;
				szRequeteSqlArg = szRequeteSqlArg + Strings.Space(1) + "Where" + Strings.Space(1);
				szRequeteSqlArg = szRequeteSqlArg + strSynchroOlgArg.strFieldsFKSync.szNameFieldNoEnregAccessSql + " = ";
				// The value is read from the Access row, so it is an Access-side record number,
				// which the parent stores in its NoEnregAccess column.
				int? vlNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, strSynchroOlgArg.strFieldsFKSync.szNameFieldNoEnregDest);
				szRequeteSqlArg = szRequeteSqlArg + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnreg, false);
				ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADOMdb, szRequeteSqlArg, strSynchroOlgArg.strArg);
				checked
				{
					if (rcdADOMdb.RecordCount > 0)
					{
						strSynchroOlgArg.strFieldsFKSync.szValueGuidFieldSql = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, strSynchroOlgArg.strFieldsFKSync.szNameFieldGuidOrigSql);
						strSynchroOlgArg.strFieldsFKSync.vlValueNoEnregFieldSql = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOMdb, strSynchroOlgArg.strFieldsFKSync.szNameFieldNoEnregOrigSql);
					}
					else
					{
						// When the parent is missing from SQL, both values become null, and the
						// child then gets null foreign-key columns.
						strSynchroOlgArg.strFieldsFKSync.szValueGuidFieldSql = null;
						strSynchroOlgArg.strFieldsFKSync.vlValueNoEnregFieldSql = null;
					}
					rcdADOMdb.Close();
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechValuesFieldsForForeignKey", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
			}
		}

		/// <summary>
		/// Fills the link columns on the pending SQL row. It first writes prefix+NoEnregAccess from
		/// the Access prefix+NoEnreg, the value that later matching and deleting depend on. It then
		/// writes each foreign key translated to SQL numbers and Guids. It writes to the add or the
		/// edit recordset according to the current mode.
		/// </summary>
		private void RensFieldsForeignKey(ref StruSynchroOlg strSynchroOlgArg)
		{
			try
			{
				checked
				{
					switch (strSynchroOlgArg.enumAddEditSyncOlg)
					{
					case EnumAddEditSyncOlg.AddEnreg:
						// With mode None, neither case applies and nothing is written.
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strSynchroOlgArg.rcdADOSqlSrvrAdd, strSynchroOlgArg.strFieldsFKSync.szNameFieldDestDeb + "Access", strSynchroOlgArg.rcdADOMdb, strSynchroOlgArg.strFieldsFKSync.szNameFieldDestDeb);
						break;
					case EnumAddEditSyncOlg.UpdateEnreg:
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, strSynchroOlgArg.strFieldsFKSync.szNameFieldDestDeb + "Access", strSynchroOlgArg.rcdADOMdb, strSynchroOlgArg.strFieldsFKSync.szNameFieldDestDeb);
						break;
					}
					// Tables set up with InitializeStruFK(0) stop here after the record-number
					// link.
					if (strSynchroOlgArg.lNbreEltsFK <= 0)
					{
						return;
					}
					bool bFinFK = false;
					int lIndiceFK = 0;
					// Walks strFK[0] to strFK[lNbreEltsFK-1]. For LigneObligation, for example,
					// this means the olg parent and then the clg parent.
					while (!bFinFK)
					{
						if (lIndiceFK >= strSynchroOlgArg.lNbreEltsFK)
						{
							bFinFK = true;
							continue;
						}
						// The names must be derived before the values, because
						// RechValuesFieldsForForeignKey builds its query from the names just set.
						RensNameFieldsForForeignKey(ref strSynchroOlgArg, lIndiceFK);
						RechValuesFieldsForForeignKey(ref strSynchroOlgArg, lIndiceFK);
						switch (strSynchroOlgArg.enumAddEditSyncOlg)
						{
						case EnumAddEditSyncOlg.AddEnreg:
							ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strSynchroOlgArg.rcdADOSqlSrvrAdd, strSynchroOlgArg.strFieldsFKSync.szNameFieldNoEnregDest, strSynchroOlgArg.strFieldsFKSync.vlValueNoEnregFieldSql);
							ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strSynchroOlgArg.rcdADOSqlSrvrAdd, strSynchroOlgArg.strFieldsFKSync.szNameFieldGuidDest, strSynchroOlgArg.strFieldsFKSync.szValueGuidFieldSql);
							break;
						case EnumAddEditSyncOlg.UpdateEnreg:
							ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, strSynchroOlgArg.strFieldsFKSync.szNameFieldNoEnregDest, strSynchroOlgArg.strFieldsFKSync.vlValueNoEnregFieldSql);
							ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, strSynchroOlgArg.strFieldsFKSync.szNameFieldGuidDest, strSynchroOlgArg.strFieldsFKSync.szValueGuidFieldSql);
							break;
						}
						lIndiceFK++;
					}
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RensFieldsForeignKey", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
			}
		}

		/// <summary>
		/// Used only when updating ObligationLegale rows. If the SQL row has no product number yet
		/// (null or 0), it looks up the Access ProduitsObligations row named by olgNoEnregPoo, then
		/// takes the SQL product with the same label and type "TP". If any step finds nothing, both
		/// product columns are set to null.
		/// </summary>
		private void RensOlgCodeProduit(ref StruSynchroOlg strSynchroOlgArg)
		{
			Recordset rcdADOSqlSrvrAdd = new Recordset();
			Recordset rcdADOMdb = new Recordset();
			try
			{
				// lNullZero turns null into 0, so a null product number and a zero one both count
				// as missing.
				if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, "olgNoEnregPrd")) == 0)
				{
					bool bPrdNonTrouve = true;
					int? vlNoEnregPoo = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "olgNoEnregPoo");
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(vlNoEnregPoo))
					{
						string szMemoClauseWhereArg = "";
						// Builds either "pooNoEnreg = n" or an Is Null test, depending on the
						// value. The enclosing check has already excluded null, so the equality
						// form is expected here.
						ClassesDAO.Library.AjoutEgalOrIsNullFieldIntegerClauseWhere(ref szMemoClauseWhereArg, vlNoEnregPoo, "pooNoEnreg");
						string szRequeteSqlArg = "Select * From ProduitsObligations";
						szRequeteSqlArg = szRequeteSqlArg + Strings.Space(1) + "Where" + Strings.Space(1) + szMemoClauseWhereArg;
						// This query runs against the Access file through cnnMdb, not against SQL
						// Server.
						ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, rcdADOMdb, szRequeteSqlArg, strSynchroOlgArg.cnnMdb, EnumEndPrgException.Yes, EnumAffDialogException.Yes);
						string vszValueNullArg;
						if (rcdADOMdb.RecordCount > 0)
						{
							rcdADOMdb.MoveFirst();
							vszValueNullArg = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "pooLibelle");
						}
						else
						{
							// With no label found, the SQL lookup below is run with a null label,
							// and bPrdNonTrouve remains true unless a product matches it.
							vszValueNullArg = null;
						}
						rcdADOMdb.Close();
						szRequeteSqlArg = "Select * From viewProduits01 Where prdLibelleProduit = ";
						szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL(vszValueNullArg, false);
						szRequeteSqlArg += " And prdTypeProduit = ";
						szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL("TP", false);
						ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADOSqlSrvrAdd, szRequeteSqlArg, strSynchroOlgArg.strArg);
						if (rcdADOSqlSrvrAdd.RecordCount > 0)
						{
							rcdADOSqlSrvrAdd.MoveFirst();
							// Both the record number and the Guid are copied, so the pair stays
							// consistent on the obligation row.
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, "olgNoEnregPrd", rcdADOSqlSrvrAdd, "prdNoEnreg");
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, "olgRefGuidPrd", rcdADOSqlSrvrAdd, "prdGuid");
							bPrdNonTrouve = false;
						}
						rcdADOSqlSrvrAdd.Close();
					}
					if (bPrdNonTrouve)
					{
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, "olgNoEnregPrd", null);
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, "olgRefGuidPrd", null);
					}
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RensOlgCodeProduit", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
			}
		}

		/// <summary>
		/// Maps the product number stored in the current Access row, in the column named by
		/// vszFieldNameNoEnregPrd, to the matching SQL product. It reads the Access Produits row
		/// for its code and type, then finds viewProduits01 on that pair. It returns true and
		/// stores the SQL prdNoEnreg and prdGuid on success. On either miss it returns false and
		/// also sets the mode to None, so the current row is skipped.
		/// </summary>
		private bool bRechNoEnregPrdInProduitsForOlg(ref StruSynchroOlg strSynchroOlgArg)
		{
			bool result = false;
			try
			{
				Recordset rcdADOMdb = new Recordset();
				string szRequeteSqlArg = "Select * From Produits";
				szRequeteSqlArg = szRequeteSqlArg + Strings.Space(1) + "Where" + Strings.Space(1);
				szRequeteSqlArg += "prdNoEnreg = ";
				// Uses the column name set by LancerSynchroObligationsLegales, which is
				// feoNoEnregPrd for FluxEdiObligLegale.
				int? vlNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, strSynchroOlgArg.vszFieldNameNoEnregPrd);
				szRequeteSqlArg = szRequeteSqlArg + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnreg, false);
				ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, rcdADOMdb, szRequeteSqlArg, strSynchroOlgArg.cnnMdb, EnumEndPrgException.Yes, EnumAffDialogException.Yes);
				if (rcdADOMdb.RecordCount == 0)
				{
					result = false;
					strSynchroOlgArg.enumAddEditSyncOlg = EnumAddEditSyncOlg.None;
				}
				else
				{
					// Products are matched by code and type because Access and SQL record numbers
					// for the same product differ.
					szRequeteSqlArg = "Select * From viewProduits01 Where prdCodeProduit = ";
					szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "prdCodeProduit"), false);
					szRequeteSqlArg += " And prdTypeProduit = ";
					szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOMdb, "prdTypeProduit"), false);
					Recordset rcdADOSqlSrvrAdd = new Recordset();
					ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADOSqlSrvrAdd, szRequeteSqlArg, strSynchroOlgArg.strArg);
					if (rcdADOSqlSrvrAdd.RecordCount == 0)
					{
						strSynchroOlgArg.enumAddEditSyncOlg = EnumAddEditSyncOlg.None;
					}
					else
					{
						result = true;
						strSynchroOlgArg.vlNoEnregPrdForOlg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOSqlSrvrAdd, "prdNoEnreg");
						strSynchroOlgArg.vszRefGuidPrdForOlg = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdADOSqlSrvrAdd, "prdGuid");
					}
					rcdADOSqlSrvrAdd.Close();
				}
				rcdADOMdb.Close();
				return result;
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRechNoEnregPrdInProduitsForOlg", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
				return result;
			}
		}

		/// <summary>
		/// Starts a new SQL row and fills it from the current Access row: non-boolean columns
		/// first, then boolean columns as 1 or 0. The product column is translated instead of
		/// copied. Update is not called here; TransfertUneTableAccessADODBObligations saves the row
		/// after the foreign keys are filled.
		/// </summary>
		private void TransfertUneTableAccessADODBObligationsAddEnreg(ref StruSynchroOlg strSynchroOlgArg, ref bool bUpdateInsertLoc, ref bool bField01Loc)
		{
			try
			{
				// rcdADOSqlSrvrAdd is the recordset on the whole destination table opened by
				// CopieUneTableObligations, and it stays open for all rows of that table.
				strSynchroOlgArg.rcdADOSqlSrvrAdd.AddNew(Type.Missing, Type.Missing);
				checked
				{
					// The last index in the list. With 3 non-boolean columns this gives 2, so
					// indexes 0 to 2 are copied before the boolean pass begins.
					int lDernierFieldNoBoolean = strSynchroOlgArg.lNbreFieldsNoBoolean - 1;
					int lIndiceField = 0;
					while (true)
					{
						// Once past the last non-boolean column, the boolean columns are written
						// and the loop ends.
						if (lIndiceField > lDernierFieldNoBoolean)
						{
							int lDernierFieldBoolean = strSynchroOlgArg.lNbreFieldsBoolean - 1;
							for (int i = 0; i <= lDernierFieldBoolean; i++)
							{
								// bNullBoolean is applied to a possibly null Access value, and
								// anything it reports as false is stored as 0.
								if (ClassesDAO.Library.bNullBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, strSynchroOlgArg.szTabFieldsBoolean[i])))
								{
									ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strSynchroOlgArg.rcdADOSqlSrvrAdd, strSynchroOlgArg.szTabFieldsBoolean[i], 1);
								}
								else
								{
									ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strSynchroOlgArg.rcdADOSqlSrvrAdd, strSynchroOlgArg.szTabFieldsBoolean[i], 0);
								}
							}
							break;
						}
						bField01Loc = false;
						// Matches only when a product column is configured for this table and the
						// current column is that column, compared without regard to case.
						if (Operators.CompareString(ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszFieldNameNoEnregPrd), "", false) != 0 && Operators.CompareString(Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszFieldNameNoEnregPrd)), Strings.UCase(strSynchroOlgArg.szTabFieldsNoBoolean[lIndiceField]), false) == 0)
						{
							bField01Loc = true;
							if (!bRechNoEnregPrdInProduitsForOlg(ref strSynchroOlgArg))
							{
								// A product missing from SQL clears the flag so the caller does
								// not save the row. The lookup has also set the mode to None.
								bUpdateInsertLoc = false;
							}
							else
							{
								ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strSynchroOlgArg.rcdADOSqlSrvrAdd, strSynchroOlgArg.vszFieldNameNoEnregPrd, strSynchroOlgArg.vlNoEnregPrdForOlg);
								ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strSynchroOlgArg.rcdADOSqlSrvrAdd, strSynchroOlgArg.vszFieldNameRefGuidPrd, strSynchroOlgArg.vszRefGuidPrdForOlg);
							}
						}
						if (!bField01Loc)
						{
							// Every other shared column is copied value for value from the Access
							// row to the SQL row.
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strSynchroOlgArg.rcdADOSqlSrvrAdd, strSynchroOlgArg.szTabFieldsNoBoolean[lIndiceField], strSynchroOlgArg.rcdADOMdb, strSynchroOlgArg.szTabFieldsNoBoolean[lIndiceField]);
						}
						lIndiceField++;
					}
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertUneTableAccessADODBObligationsAddEnreg", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
			}
		}

		/// <summary>
		/// Same column pass as the insert path, but it writes into the existing SQL row in
		/// rcdADOSqlSrvrEdit, without AddNew. For ObligationLegale it also fills a missing product
		/// link. The caller saves the row after the foreign keys are filled.
		/// </summary>
		private void TransfertUneTableAccessADODBObligationsUpdateEnreg(ref StruSynchroOlg strSynchroOlgArg, ref bool bUpdateInsertLoc, ref bool bField01Loc)
		{
			try
			{
				checked
				{
					int lDernierFieldNoBoolean = strSynchroOlgArg.lNbreFieldsNoBoolean - 1;
					int lIndiceField = 0;
					while (true)
					{
						if (lIndiceField <= lDernierFieldNoBoolean)
						{
							bField01Loc = false;
							if (Operators.CompareString(ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszFieldNameNoEnregPrd), "", false) != 0 && Operators.CompareString(Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszFieldNameNoEnregPrd)), Strings.UCase(strSynchroOlgArg.szTabFieldsNoBoolean[lIndiceField]), false) == 0)
							{
								bField01Loc = true;
								if (!bRechNoEnregPrdInProduitsForOlg(ref strSynchroOlgArg))
								{
									bUpdateInsertLoc = false;
								}
								else
								{
									ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, strSynchroOlgArg.vszFieldNameNoEnregPrd, strSynchroOlgArg.vlNoEnregPrdForOlg);
									ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, strSynchroOlgArg.vszFieldNameRefGuidPrd, strSynchroOlgArg.vszRefGuidPrdForOlg);
								}
							}
							if (!bField01Loc)
							{
								ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, strSynchroOlgArg.szTabFieldsNoBoolean[lIndiceField], strSynchroOlgArg.rcdADOMdb, strSynchroOlgArg.szTabFieldsNoBoolean[lIndiceField]);
							}
							lIndiceField++;
							continue;
						}
						int lDernierFieldBoolean = strSynchroOlgArg.lNbreFieldsBoolean - 1;
						for (int i = 0; i <= lDernierFieldBoolean; i++)
						{
							if (ClassesDAO.Library.bNullBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, strSynchroOlgArg.szTabFieldsBoolean[i])))
							{
								ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, strSynchroOlgArg.szTabFieldsBoolean[i], 1);
							}
							else
							{
								ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strSynchroOlgArg.rcdADOSqlSrvrEdit, strSynchroOlgArg.szTabFieldsBoolean[i], 0);
							}
						}
						break;
					}
				}
				// This runs after the column copy, so the product link is checked against the row
				// as it now stands in the edit recordset.
				if (Operators.CompareString(Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations)), Strings.UCase("ObligationLegale"), false) == 0)
				{
					RensOlgCodeProduit(ref strSynchroOlgArg);
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertUneTableAccessADODBObligationsUpdateEnreg", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
			}
		}

		/// <summary>
		/// Walks every row of the open Access recordset. For each row it chooses insert or update,
		/// fills the columns, fills the link and foreign-key columns, then saves. Rows whose mode
		/// ends as None are only counted.
		/// </summary>
		private void TransfertUneTableAccessADODBObligations(ref StruSynchroOlg strSynchroOlgArg)
		{
			bool bField01Loc = false;
			try
			{
				strSynchroOlgArg.lCpteur = 0;
				// Makes the first progress call display at once, as traced in
				// AffCpteurForSynchroObligations.
				strSynchroOlgArg.lCpteurBis = -10000;
				// The column names used throughout the row loop are built from the table prefix.
				// With olg they are olgNoEnreg, olgRefGuid and olgNoEnregAccess.
				strSynchroOlgArg.strFieldsFKSync.szNameFieldDestDeb = strSynchroOlgArg.vszRadicalTableObligations + "NoEnreg";
				strSynchroOlgArg.strFieldsFKSync.szNameGuidDestDeb = strSynchroOlgArg.vszRadicalTableObligations + "RefGuid";
				strSynchroOlgArg.strFieldsFKSync.szFieldNameNoEnregAccess = strSynchroOlgArg.strFieldsFKSync.szNameFieldDestDeb + "Access";
				if (strSynchroOlgArg.rcdADOMdb.RecordCount > 0)
				{
					strSynchroOlgArg.rcdADOMdb.MoveFirst();
					bool bFinDonnees = false;
					while (!bFinDonnees)
					{
						if (!strSynchroOlgArg.rcdADOMdb.EOF)
						{
							// Reset for each row so that a product miss on one row does not block
							// the rows after it.
							bool bUpdateInsertLoc = true;
							RechEnregInSqlServerObligations(ref strSynchroOlgArg);
							switch (strSynchroOlgArg.enumAddEditSyncOlg)
							{
							case EnumAddEditSyncOlg.AddEnreg:
								TransfertUneTableAccessADODBObligationsAddEnreg(ref strSynchroOlgArg, ref bUpdateInsertLoc, ref bField01Loc);
								break;
							case EnumAddEditSyncOlg.UpdateEnreg:
								TransfertUneTableAccessADODBObligationsUpdateEnreg(ref strSynchroOlgArg, ref bUpdateInsertLoc, ref bField01Loc);
								break;
							}
							// Foreign keys are filled after the column copy because the copy
							// writes the raw Access foreign-key values, and those must then be
							// replaced by the SQL numbers.
							if (bUpdateInsertLoc)
							{
								switch (strSynchroOlgArg.enumAddEditSyncOlg)
								{
								case EnumAddEditSyncOlg.AddEnreg:
									RensFieldsForeignKey(ref strSynchroOlgArg);
									strSynchroOlgArg.rcdADOSqlSrvrAdd.Update(Type.Missing, Type.Missing);
									break;
								case EnumAddEditSyncOlg.UpdateEnreg:
									RensFieldsForeignKey(ref strSynchroOlgArg);
									strSynchroOlgArg.rcdADOSqlSrvrEdit.Update(Type.Missing, Type.Missing);
									break;
								}
							}
							AffCpteurForSynchroObligations(strSynchroOlgArg, "I");
							strSynchroOlgArg.rcdADOMdb.MoveNext();
						}
						else
						{
							bFinDonnees = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertUneTableAccessADODBObligations", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
			}
		}

		/// <summary>
		/// Tells whether the Access table still holds a row with the given prefix+NoEnreg value. A
		/// false result marks the matching SQL row for deletion.
		/// </summary>
		private bool bRechEnregInMdbObligations(ref StruSynchroOlg strSynchroOlgArg, int? lNoEnregAccessArg)
		{
			bool bTrouve = false;
			Recordset rcdADOMdb = new Recordset();
			try
			{
				string szFieldNoEnreg = strSynchroOlgArg.vszRadicalTableObligations + "NoEnreg";
				string szRequeteSqlArg = "Select * From " + strSynchroOlgArg.vszNameTableObligations;
				szRequeteSqlArg = szRequeteSqlArg + Strings.Space(1) + "Where" + Strings.Space(1) + szFieldNoEnreg + " = ";
				szRequeteSqlArg += ClassesDAO.Library.szRenvNbreSQLInteger(lNoEnregAccessArg, false);
				ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, rcdADOMdb, szRequeteSqlArg, strSynchroOlgArg.cnnMdb, EnumEndPrgException.Yes, EnumAffDialogException.Yes);
				if (rcdADOMdb.RecordCount == 0)
				{
					bTrouve = false;
				}
				else
				{
					bTrouve = true;
				}
				rcdADOMdb.Close();
				return bTrouve;
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRechEnregInMdbObligations", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
				return bTrouve;
			}
		}

		/// <summary>
		/// Counts the ObligationRealisee rows for the obligation that are either realised (flag 1)
		/// or not calculated (flag 0 or null). It returns true when at least one exists. Such rows
		/// protect the obligation and its lines from being cleared.
		/// </summary>
		private bool bRechEnregInSqlServerOlgInOlr(ref StruSynchroOlg strSynchroOlgArg, int? vlNoEnregOlgArg)
		{
			bool result = false;
			try
			{
				string szRequeteSqlArg = "Select Count(*) As Nbre001 From ObligationRealisee";
				szRequeteSqlArg = szRequeteSqlArg + Strings.Space(1) + "Where" + Strings.Space(1) + "olrNoEnregOlg = ";
				szRequeteSqlArg += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregOlgArg, false);
				szRequeteSqlArg = szRequeteSqlArg + " And (olrObligationRealisee = 1 Or " + " olrObligationCalculee = 0 Or olrObligationCalculee Is Null)";
				Recordset rcdADOMdb = new Recordset();
				ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADOMdb, szRequeteSqlArg, strSynchroOlgArg.strArg);
				result = false;
				// The aggregate query always returns one row, so only the count decides. A null
				// count is read as 0.
				if (rcdADOMdb.RecordCount > 0 && ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOMdb, "Nbre001")) > 0)
				{
					result = true;
				}
				rcdADOMdb.Close();
				return result;
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRechEnregInSqlServerOlgInOlr", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
				return result;
			}
		}

		/// <summary>
		/// Deletes SQL rows that were synchronised from Access (prefix+NoEnregAccess &gt; 0) but
		/// whose Access row no longer exists. Before a row is deleted, dependent rows are removed
		/// or detached for some tables. ObligationLegale rows that still carry realised or
		/// uncalculated records are kept.
		/// </summary>
		public void SupprimerEnregUneTableAccessADODBObligations(ref StruSynchroOlg strSynchroOlgArg)
		{
			try
			{
				string vszValueNullArg = strSynchroOlgArg.vszRadicalTableObligations + "NoEnregAccess";
				string szRequeteSqlArg = "Select * From " + strSynchroOlgArg.vszNameTableObligations;
				szRequeteSqlArg = szRequeteSqlArg + Strings.Space(1) + "Where" + Strings.Space(1) + vszValueNullArg + " Is Not Null";
				// Rows created only in SQL have a null or zero link and are never selected, so
				// this pass cannot delete them.
				szRequeteSqlArg = szRequeteSqlArg + " And " + vszValueNullArg + " > 0";
				Recordset rcdADOMdb = new Recordset();
				ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADOMdb, szRequeteSqlArg, strSynchroOlgArg.strArg);
				strSynchroOlgArg.lCpteur = 0;
				strSynchroOlgArg.lCpteurBis = -10000;
				if (rcdADOMdb.RecordCount > 0)
				{
					rcdADOMdb.MoveFirst();
					bool bFinDonnees = false;
					while (!bFinDonnees)
					{
						if (!rcdADOMdb.EOF)
						{
							bool vbDoDeleteArg = true;
							// The SQL row's NoEnregAccess value is looked up as prefix+NoEnreg in
							// the Access table.
							if (!bRechEnregInMdbObligations(ref strSynchroOlgArg, ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOMdb, vszValueNullArg)))
							{
								if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations)) == Strings.UCase("DescrConditionObligItem"))
								{
									// A removed condition item first takes its
									// LigneConditionObligItem rows with it, matched on
									// lcoNoEnregDci.
									szRequeteSqlArg = "Delete From LigneConditionObligItem Where ";
									szRequeteSqlArg += "lcoNoEnregDci = ";
									szRequeteSqlArg += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOMdb, "dciNoEnreg"), false);
									ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSqlArg, strSynchroOlgArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
								}
								if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations)) == Strings.UCase("DescrConditionObligation"))
								{
									// A removed condition description first deletes its
									// DescrConditionObligItem rows.
									szRequeteSqlArg = "Delete From DescrConditionObligItem Where ";
									szRequeteSqlArg += "dciNoEnregDco = ";
									szRequeteSqlArg += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOMdb, "dcoNoEnreg"), false);
									ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSqlArg, strSynchroOlgArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
								}
								if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations)) == Strings.UCase("LigneObligation"))
								{
									// The link to the removed line is cleared on realised
									// ObligationRealisee rows, so those rows outlive the line.
									szRequeteSqlArg = "Update ObligationRealisee Set olrNoEnregLio = Null ";
									szRequeteSqlArg = szRequeteSqlArg + Strings.Space(1) + "Where" + Strings.Space(1) + "olrNoEnregLio = ";
									szRequeteSqlArg += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOMdb, "lioNoEnreg"), false);
									szRequeteSqlArg += " And IsNull(olrObligationRealisee, 0) = 1";
									ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSqlArg, strSynchroOlgArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
									// If the line's obligation has realised or uncalculated
									// records, a second, wider update also clears the link where
									// the calculated flag is 0 or null.
									if (bRechEnregInSqlServerOlgInOlr(ref strSynchroOlgArg, ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOMdb, "lioNoEnregOlg")))
									{
										szRequeteSqlArg = "Update ObligationRealisee Set olrNoEnregLio = Null ";
										szRequeteSqlArg = szRequeteSqlArg + Strings.Space(1) + "Where" + Strings.Space(1) + "olrNoEnregLio = ";
										szRequeteSqlArg += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOMdb, "lioNoEnreg"), false);
										szRequeteSqlArg += " And (olrObligationRealisee = 1 Or ";
										szRequeteSqlArg += " olrObligationCalculee = 0 Or olrObligationCalculee Is Null)";
										ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSqlArg, strSynchroOlgArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
									}
								}
								if (Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations)) == Strings.UCase("ObligationLegale") && bRechEnregInSqlServerOlgInOlr(ref strSynchroOlgArg, ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdADOMdb, "olgNoEnreg")))
								{
									// The obligation is kept, and its Access link remains, while
									// realised or uncalculated records point to it.
									vbDoDeleteArg = false;
								}
								if (vbDoDeleteArg)
								{
									// The row is deleted through the open recordset. MoveNext
									// below then moves on from the deleted position.
									rcdADOMdb.Delete(AffectEnum.adAffectCurrent);
								}
							}
							AffCpteurForSynchroObligations(strSynchroOlgArg, "D");
							rcdADOMdb.MoveNext();
						}
						else
						{
							bFinDonnees = true;
						}
					}
				}
				rcdADOMdb.Close();
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SupprimerEnregUneTableAccessADODBObligations", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
			}
		}

		/// <summary>
		/// Synchronises one table named in vszNameTableObligations. The table must exist both in
		/// the Access file and in SQL, otherwise the table is skipped silently. The method finds
		/// the auto-increment column, opens both recordsets and builds the shared column list. It
		/// then runs the delete pass before the insert/update pass, and closes its recordsets.
		/// </summary>
		private void CopieUneTableObligations(ref StruSynchroOlg strSynchroOlgArg)
		{
			try
			{
				ArgumentsDAO.AffCompteurInFrmMain01("Ouverture table " + ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations));
				bool bTablesExistent = true;
				// The Access file path selects the Access side; the null path on the next test
				// selects the SQL Server side.
				if (!ClassesDAO.LibraryBdd.bRechTableExistsWithOleDbDialogBox(strSynchroOlgArg.strArg, strSynchroOlgArg.vszNameTableObligations, true, strSynchroOlgArg.szPathFileNameObligationsLegalesMdb))
				{
					bTablesExistent = false;
				}
				if (bTablesExistent && !ClassesDAO.LibraryBdd.bRechTableExistsWithOleDbDialogBox(strSynchroOlgArg.strArg, strSynchroOlgArg.vszNameTableObligations, true, null))
				{
					bTablesExistent = false;
				}
				if (bTablesExistent)
				{
					// Must come before ChargeTabFieldNameObligations, which excludes the column
					// found here.
					RechFieldAutoIncrObligations(ref strSynchroOlgArg);
					ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSynchroOlgArg.rcdADOSqlSrvrAdd, strSynchroOlgArg.vszNameTableObligations, strSynchroOlgArg.strArg);
					// Both recordsets stay open for the whole table. Rows are inserted into
					// rcdADOSqlSrvrAdd and read from rcdADOMdb.
					ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, strSynchroOlgArg.rcdADOMdb, strSynchroOlgArg.vszNameTableObligations, strSynchroOlgArg.cnnMdb, EnumEndPrgException.Yes, EnumAffDialogException.Yes);
					ChargeTabFieldNameObligations(ref strSynchroOlgArg);
					// With no shared non-boolean columns the table is not touched. Only a message
					// is shown and the run continues with the next table.
					if (strSynchroOlgArg.lNbreFieldsNoBoolean == 0)
					{
						string sZMessageArg = "Table " + ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations) + "\r\n";
						sZMessageArg = sZMessageArg + "Pas de champs communs entre la base origine et destination.\r\n";
						ClassesDAO.CopyLibrary.DialogMess(true, sZMessageArg, "Gestion Cabinet Experts");
					}
					else
					{
						// Deleting first means that the delete pass does not revisit rows added by
						// the transfer pass.
						SupprimerEnregUneTableAccessADODBObligations(ref strSynchroOlgArg);
						TransfertUneTableAccessADODBObligations(ref strSynchroOlgArg);
					}
					ClassesDAO.LibraryBdd.CloseRecordSetADO(strSynchroOlgArg.rcdADOSqlSrvrAdd);
					ClassesDAO.LibraryBdd.CloseRecordSetADO(strSynchroOlgArg.rcdADOSqlSrvrEdit);
					strSynchroOlgArg.rcdADOMdb.Close();
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CopieUneTableObligations", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
			}
		}

		/// <summary>
		/// Returns the smallest positive code, tried as 1, 2, 3 and so on, that no "TP" product in
		/// viewProduits01 uses yet. If codes "1" and "2" exist, the loop stops at 3. A database
		/// error ends the process through AfterCatchOlg.
		/// </summary>
		private int lRechCodeNumeriquePoo(ref StruSynchroOlg strSynchroOlgArg)
		{
			bool bCodeLibre = false;
			int lCodeNumerique = 0;
			try
			{
				while (!bCodeLibre)
				{
					checked
					{
						lCodeNumerique++;
						string szRequeteSqlArg = "Select * From viewProduits01 Where prdCodeProduit = ";
						szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL(Conversions.ToString(lCodeNumerique), false);
						szRequeteSqlArg += " And prdTypeProduit = ";
						szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL("TP", false);
						Recordset rcdADOMdb = new Recordset();
						ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADOMdb, szRequeteSqlArg, strSynchroOlgArg.strArg);
						if (rcdADOMdb.RecordCount == 0)
						{
							bCodeLibre = true;
						}
						rcdADOMdb.Close();
					}
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "lRechCodeNumeriquePoo", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				AfterCatchOlg(ref strSynchroOlgArg);
			}
			return lCodeNumerique;
		}

		/// <summary>
		/// Ensures that each Access ProduitsObligations label exists as a "TP" product in SQL. For
		/// each label with no match, it inserts a Produits row with a fresh numeric code, taking
		/// the family columns from CategorieFamille where cafCodeCategorie is "TP". Existing
		/// products are left unchanged.
		/// </summary>
		private void TransfererProduitsObligations(ref StruSynchroOlg strSynchroOlgArg)
		{
			string szRequeteSqlArg = "Select * From ProduitsObligations";
			Recordset rcdADOMdb = new Recordset();
			Recordset recordset = new Recordset();
			ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, recordset, szRequeteSqlArg, strSynchroOlgArg.cnnMdb, EnumEndPrgException.Yes, EnumAffDialogException.Yes);
			checked
			{
				try
				{
					strSynchroOlgArg.lCpteur = 0;
					strSynchroOlgArg.lCpteurBis = -10000;
					if (recordset.RecordCount > 0)
					{
						recordset.MoveFirst();
						bool bFinDonnees = false;
						while (!bFinDonnees)
						{
							if (recordset.EOF)
							{
								bFinDonnees = true;
								continue;
							}
							szRequeteSqlArg = "Select * From viewProduits01 Where prdLibelleProduit = ";
							szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "pooLibelle"), false);
							szRequeteSqlArg += " And prdTypeProduit = ";
							szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL("TP", false);
							ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdADOMdb, szRequeteSqlArg, strSynchroOlgArg.strArg);
							// The count is read before Close, because the recordset cannot be
							// queried after it is closed.
							int recordCount = rcdADOMdb.RecordCount;
							rcdADOMdb.Close();
							if (recordCount == 0)
							{
								// The free code is looked up again for each insert. Since the
								// previous insert is already committed, two new labels receive
								// different codes.
								int lCodeNumerique = lRechCodeNumeriquePoo(ref strSynchroOlgArg);
								szRequeteSqlArg = "Insert Into Produits (prdCodeProduit, prdNoEnregCaf, prdRefGuidCaf, ";
								szRequeteSqlArg += "prdLibelleProduit ";
								// Select Distinct over CategorieFamille inserts one product per
								// distinct family row with code "TP". If no such family exists,
								// nothing is inserted for this label.
								szRequeteSqlArg += ") (Select Distinct ";
								szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL(Conversions.ToString(lCodeNumerique), true);
								szRequeteSqlArg += "cafNoEnreg, cafGuid, ";
								szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "pooLibelle"), false);
								szRequeteSqlArg += " From CategorieFamille Where cafCodeCategorie = ";
								szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL("TP", false);
								szRequeteSqlArg += ")";
								ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSqlArg, strSynchroOlgArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
							}
							AffCpteurForSynchroObligations(strSynchroOlgArg, "Poo");
							recordset.MoveNext();
						}
					}
					recordset.Close();
				}
				catch (Exception ex)
				{
					ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfererProduitsObligations", ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.vszNameTableObligations), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
					AfterCatchOlg(ref strSynchroOlgArg);
				}
			}
		}

		/// <summary>
		/// Runs the stored procedure procEEOlgSetDateFixeeParAdminOlgCld with the user id, an
		/// action code and today's date. It opens its own SQL connection because the
		/// synchronisation connection is already closed. Errors are only shown and logged, so the
		/// run goes on.
		/// </summary>
		private void SetDatesFixeesParAdministration(ref StruSynchroOlg strSynchroOlgArg)
		{
			try
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strSynchroOlgArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
				string szRequeteSqlArg = "EXECUTE procEEOlgSetDateFixeeParAdminOlgCld ";
				szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strArg.GetUserIdCoalaFrm(), true);
				szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL("SET_DTE_OLG_ADMIN", true);
				szRequeteSqlArg += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.CopyLibrary.vDateJour(), false);
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSqlArg, strSynchroOlgArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strSynchroOlgArg.strArg.strTbaSql);
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SetDatesFixessParAdministration", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
			}
		}

		/// <summary>
		/// Runs the stored procedure procEEOlgSetDateDebutObsolescenceParCoala with the user id and
		/// the same action code on a connection of its own. As in the previous method, a failure is
		/// reported without ending the process.
		/// </summary>
		private void SetDateDebutObsolescenceParCoala(ref StruSynchroOlg strSynchroOlgArg)
		{
			try
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strSynchroOlgArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
				string szRequeteSqlArg = "EXECUTE procEEOlgSetDateDebutObsolescenceParCoala ";
				szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strArg.GetUserIdCoalaFrm(), true);
				szRequeteSqlArg += ClassesDAO.Library.szRenvChaineSQL("SET_DTE_OLG_ADMIN", false);
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSqlArg, strSynchroOlgArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strSynchroOlgArg.strArg.strTbaSql);
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SetDateDebutObsolescenceParCoala", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
			}
		}

		/// <summary>
		/// Entry point for the whole synchronisation. If the Access file is missing, nothing
		/// happens. Otherwise it transfers products, then copies each table in parent-before-child
		/// order, setting the table name, the prefix, the product columns and the foreign-key
		/// entries before each copy, and finishes with the two stored procedures and removal of the
		/// .Sav file.
		/// </summary>
		public void LancerSynchroObligationsLegales(ref StruArg strArgArg)
		{
			StruSynchroOlg strSynchroOlgArg = new StruSynchroOlg(ArgumentsDAO, ClassesDAO);
			strSynchroOlgArg.Initialize();
			strSynchroOlgArg.strArg = strArgArg.Clone();
			// The Access file and the .Sav file sit in the global bases folder returned by the ini
			// helper. szRajouteAntiBarre provides the separating backslash.
			strSynchroOlgArg.szPathFileNameObligationsLegalesMdb = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalBases2000()) + "ObligationsLegales.Mdb";
			string szFileNameInCurPathArg = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalBases2000()) + "ObligationsLegales.Sav";
			// The test runs without a dialog, so a missing or failing file just ends the run
			// quietly before any connection is opened.
			if (!ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strSynchroOlgArg.szPathFileNameObligationsLegalesMdb, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog))
			{
				return;
			}
			strSynchroOlgArg.strArg.strArgConst.bCoalaEnDevFrm = false;
			OuvrirBaseOrigDestObligations(ref strSynchroOlgArg);
			// Each table is prepared by InitializeStruFK, called with the number of strFK entries
			// filled right after it. It is followed by a reset of the product column, so settings
			// from the previous table do not leak into the next.
			strSynchroOlgArg.InitializeStruFK(0);
			strSynchroOlgArg.vszFieldNameNoEnregPrd = "";
			strSynchroOlgArg.vszNameTableObligations = "ProduitsObligations";
			// Products go first, because FluxEdiObligLegale and ObligationLegale later look up SQL
			// products by code or label.
			TransfererProduitsObligations(ref strSynchroOlgArg);
			strSynchroOlgArg.InitializeStruFK(0);
			strSynchroOlgArg.vszFieldNameNoEnregPrd = "";
			strSynchroOlgArg.vszNameTableObligations = "ObligationCategorie";
			strSynchroOlgArg.vszRadicalTableObligations = "obc";
			CopieUneTableObligations(ref strSynchroOlgArg);
			// ObligationLegale has one parent, obc. Since ObligationCategorie was copied just
			// before, its obcNoEnregAccess values are already there to translate the foreign key.
			strSynchroOlgArg.InitializeStruFK(1);
			strSynchroOlgArg.vszFieldNameNoEnregPrd = "";
			strSynchroOlgArg.strFK[0].szRadicalTable = "obc";
			strSynchroOlgArg.strFK[0].szNomTable = "ObligationCategorie";
			strSynchroOlgArg.vszNameTableObligations = "ObligationLegale";
			strSynchroOlgArg.vszRadicalTableObligations = "olg";
			CopieUneTableObligations(ref strSynchroOlgArg);
			strSynchroOlgArg.InitializeStruFK(1);
			strSynchroOlgArg.vszFieldNameNoEnregPrd = "";
			strSynchroOlgArg.strFK[0].szRadicalTable = "olg";
			strSynchroOlgArg.strFK[0].szNomTable = "ObligationLegale";
			strSynchroOlgArg.vszNameTableObligations = "ObligationLegaleCldAnDpt";
			strSynchroOlgArg.vszRadicalTableObligations = "old";
			CopieUneTableObligations(ref strSynchroOlgArg);
			strSynchroOlgArg.InitializeStruFK(1);
			strSynchroOlgArg.vszFieldNameNoEnregPrd = "";
			strSynchroOlgArg.strFK[0].szRadicalTable = "olg";
			strSynchroOlgArg.strFK[0].szNomTable = "ObligationLegale";
			strSynchroOlgArg.vszNameTableObligations = "ObligationLegaleCldAnnuel";
			strSynchroOlgArg.vszRadicalTableObligations = "olc";
			CopieUneTableObligations(ref strSynchroOlgArg);
			// This is the only table with a product column, so the product mapping and the delete
			// of duplicate pairs in RechEnregInSqlServerFluxEdiObligLegale apply only here.
			strSynchroOlgArg.InitializeStruFK(1);
			strSynchroOlgArg.vszFieldNameNoEnregPrd = "feoNoEnregPrd";
			strSynchroOlgArg.vszFieldNameRefGuidPrd = "feoRefGuidPrd";
			strSynchroOlgArg.strFK[0].szRadicalTable = "olg";
			strSynchroOlgArg.strFK[0].szNomTable = "ObligationLegale";
			strSynchroOlgArg.vszNameTableObligations = "FluxEdiObligLegale";
			strSynchroOlgArg.vszRadicalTableObligations = "feo";
			CopieUneTableObligations(ref strSynchroOlgArg);
			strSynchroOlgArg.InitializeStruFK(0);
			strSynchroOlgArg.vszFieldNameNoEnregPrd = "";
			strSynchroOlgArg.vszNameTableObligations = "CalendrierLegal";
			strSynchroOlgArg.vszRadicalTableObligations = "clg";
			CopieUneTableObligations(ref strSynchroOlgArg);
			// LigneObligation has two parents, olg and clg, both synchronised above. Their order
			// in strFK decides the order in which the foreign-key columns are filled.
			strSynchroOlgArg.InitializeStruFK(2);
			strSynchroOlgArg.vszFieldNameNoEnregPrd = "";
			strSynchroOlgArg.strFK[0].szRadicalTable = "olg";
			strSynchroOlgArg.strFK[0].szNomTable = "ObligationLegale";
			strSynchroOlgArg.strFK[1].szRadicalTable = "clg";
			strSynchroOlgArg.strFK[1].szNomTable = "CalendrierLegal";
			strSynchroOlgArg.vszNameTableObligations = "LigneObligation";
			strSynchroOlgArg.vszRadicalTableObligations = "lio";
			CopieUneTableObligations(ref strSynchroOlgArg);
			strSynchroOlgArg.InitializeStruFK(1);
			strSynchroOlgArg.vszFieldNameNoEnregPrd = "";
			strSynchroOlgArg.strFK[0].szRadicalTable = "clg";
			strSynchroOlgArg.strFK[0].szNomTable = "CalendrierLegal";
			strSynchroOlgArg.vszNameTableObligations = "CalendrierPeriodicite";
			strSynchroOlgArg.vszRadicalTableObligations = "clp";
			CopieUneTableObligations(ref strSynchroOlgArg);
			strSynchroOlgArg.InitializeStruFK(0);
			strSynchroOlgArg.vszFieldNameNoEnregPrd = "";
			strSynchroOlgArg.vszNameTableObligations = "DescrConditionObligation";
			strSynchroOlgArg.vszRadicalTableObligations = "dco";
			CopieUneTableObligations(ref strSynchroOlgArg);
			strSynchroOlgArg.InitializeStruFK(1);
			strSynchroOlgArg.vszFieldNameNoEnregPrd = "";
			strSynchroOlgArg.strFK[0].szRadicalTable = "dco";
			strSynchroOlgArg.strFK[0].szNomTable = "DescrConditionObligation";
			strSynchroOlgArg.vszNameTableObligations = "DescrConditionObligItem";
			strSynchroOlgArg.vszRadicalTableObligations = "dci";
			CopieUneTableObligations(ref strSynchroOlgArg);
			strSynchroOlgArg.InitializeStruFK(2);
			strSynchroOlgArg.vszFieldNameNoEnregPrd = "";
			strSynchroOlgArg.strFK[0].szRadicalTable = "dco";
			strSynchroOlgArg.strFK[0].szNomTable = "DescrConditionObligation";
			strSynchroOlgArg.strFK[1].szRadicalTable = "clg";
			strSynchroOlgArg.strFK[1].szNomTable = "CalendrierLegal";
			strSynchroOlgArg.vszNameTableObligations = "LigneConditionObligation";
			strSynchroOlgArg.vszRadicalTableObligations = "cdo";
			CopieUneTableObligations(ref strSynchroOlgArg);
			strSynchroOlgArg.InitializeStruFK(2);
			strSynchroOlgArg.vszFieldNameNoEnregPrd = "";
			strSynchroOlgArg.strFK[0].szRadicalTable = "cdo";
			strSynchroOlgArg.strFK[0].szNomTable = "LigneConditionObligation";
			strSynchroOlgArg.strFK[1].szRadicalTable = "dci";
			strSynchroOlgArg.strFK[1].szNomTable = "DescrConditionObligItem";
			strSynchroOlgArg.vszNameTableObligations = "LigneConditionObligItem";
			strSynchroOlgArg.vszRadicalTableObligations = "lco";
			CopieUneTableObligations(ref strSynchroOlgArg);
			// The connections are closed before the stored procedures run, because each procedure
			// method opens and closes its own SQL connection.
			CloseBaseOrigDestObligations(ref strSynchroOlgArg);
			SetDatesFixeesParAdministration(ref strSynchroOlgArg);
			SetDateDebutObsolescenceParCoala(ref strSynchroOlgArg);
			// The .Sav file is removed only after a full run. Fatal errors end the process earlier
			// and leave it in place.
			if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szFileNameInCurPathArg, EnumAffDialogException.No))
			{
				ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szFileNameInCurPathArg, EnumAffDialogException.No);
			}
		}
	}
}
