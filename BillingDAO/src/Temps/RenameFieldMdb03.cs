/*
 * Cleans up a local Access temps database through DAO. It deletes every row whose record number
 * occurs more than once in ProdModif or AcRecChgtMiss. When the database file belongs to the
 * current collaborator, it forces that collaborator's code onto Production and ProdModif rows and
 * deletes other collaborators' rows from AccRecept and AcRecChgtMiss. It also purges AccRecept
 * rows older than a cutoff date. Every public method takes the shared StruTravBdd work structure,
 * builds SQL by concatenation with the library's quoting helpers, runs it through
 * ExecuteRequeteDAOWithStruTravBdd, and reports any exception in an error dialog instead of
 * rethrowing it.
 */
using Microsoft.VisualBasic;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
namespace BillingDAO.Temps
{
	public class RenameFieldMdb03
	{
		BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; } = null;
		BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; } = null;

		public RenameFieldMdb03(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
		}

		/// <summary>
		/// Finds each pmdNoEnreg value held by more than one row, then deletes all rows carrying
		/// that value, so no copy of a duplicated record survives. For example, three rows numbered
		/// 7 give one group and one Delete that removes all three.
		/// </summary>
		public void SupprimerEnregEnDoubleInProdModif(BillingDAO.LibrariesBdd.StruTravBdd strTravBddArg)
		{
			string sqlCmd = String.Empty;

			try
			{
				// The temps database is opened before the grouped recordset is read from
				// bddGiTempsMdb.
				strTravBddArg.strOpenGiTempsMdbDAO.OpenBddGiTempsMdbStruTravBddDAO();

				DAO.Recordset rcd;
				sqlCmd = "Select pmdNoEnreg From ProdModif ";
				sqlCmd += "Group By pmdNoEnreg Having Count(*) > 1";
				rcd = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.OpenRecordset(sqlCmd, DAO.RecordsetTypeEnum.dbOpenDynaset);

				// A dynaset's RecordCount only counts the records reached so far, but it is
				// nonzero whenever at least one duplicate group exists, which is all this test
				// needs.
				if (rcd.RecordCount > 0)
				{
					rcd.MoveFirst();

					var bBoolExit = false;

					while (!bBoolExit)
					{
						if (!rcd.EOF)
						{
							sqlCmd = "Delete From ProdModif Where pmdNoEnreg = ";
							// The grouped value is read through the null-handling helper and
							// formatted as an SQL integer literal before it is appended to the
							// Delete.
							sqlCmd += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbDAO(rcd, "pmdNoEnreg"));
							ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(strTravBddArg, sqlCmd);

							rcd.MoveNext();
						}
						else
						{
							bBoolExit = true;
						}
					}
				}

				rcd.Close();
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SupprimerEnregEnDoubleInProdModif", strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb);
			}
		}

		/// <summary>
		/// Same duplicate purge as for ProdModif, keyed on amiNoEnreg. It does nothing when the
		/// AcRecChgtMiss table is absent from the database.
		/// </summary>
		public void SupprimerEnregEnDoubleInAcRecChgtMiss(BillingDAO.LibrariesBdd.StruTravBdd strTravBddArg)
		{
			string sqlCmd = String.Empty;

			try
			{
				strTravBddArg.strOpenGiTempsMdbDAO.OpenBddGiTempsMdbStruTravBddDAO();

				if (ClassesDAO.LibraryBdd.bRechTableInMdbWithStruTravBdd(strTravBddArg, "AcRecChgtMiss"))
				{
					DAO.Recordset rcd;
					sqlCmd = "Select amiNoEnreg From AcRecChgtMiss ";
					sqlCmd += "Group By amiNoEnreg Having Count(*) > 1";
					rcd = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.OpenRecordset(sqlCmd, DAO.RecordsetTypeEnum.dbOpenDynaset);

					if (rcd.RecordCount > 0)
					{
						rcd.MoveFirst();

						var bBoolExit = false;

						while (!bBoolExit)
						{
							if (!rcd.EOF)
							{
								sqlCmd = "Delete From AcRecChgtMiss Where amiNoEnreg = ";
								sqlCmd += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbDAO(rcd, "amiNoEnreg"));
								ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(strTravBddArg, sqlCmd);

								rcd.MoveNext();
							}
							else
							{
								bBoolExit = true;
							}
						}
					}

					rcd.Close();
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SupprimerEnregEnDoubleInAcRecChgtMiss", strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb);
			}
		}

		/// <summary>
		/// Returns true only when the collaborator code derived from the database path is non-empty
		/// and equals the current code, ignoring case; for example, "ab12" from the path matches
		/// "AB12". An empty derived code always gives false, so the caller then changes nothing.
		/// </summary>
		bool bTesterBaseMdbAppartientCollaboCourant(BillingDAO.LibrariesBdd.StruTravBdd strTravBddArg)
		{
			string codeCollaboDepuisPathNameBdd;
			bool bBoolRenv = false;


			codeCollaboDepuisPathNameBdd = ClassesDAO.Library.szRenvCodeCollaboWithPathFileNameGiTempsMdb(strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb);

			if (Strings.Len(codeCollaboDepuisPathNameBdd) > 0 && Strings.UCase(codeCollaboDepuisPathNameBdd) == Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strTravBddArg.vszCodeCollabo)))
			{
				bBoolRenv = true;
			}
			return bBoolRenv;
		}

		/// <summary>
		/// Both table-existence checks run before the ownership test, so tables that are missing
		/// are simply skipped. When the file does not belong to the current collaborator, no
		/// statement is executed.
		/// </summary>
		public void VerifierCodeCollaboOnGiTempsMdb(BillingDAO.LibrariesBdd.StruTravBdd strTravBddArg)
		{
			string sqlCmd = String.Empty;

			try
			{
				bool bTableExistsAcRecChgtMiss, bTableExistsAccRecept;

				bTableExistsAcRecChgtMiss = ClassesDAO.LibraryBdd.bRechTableInMdbWithStruTravBdd(strTravBddArg, "AcRecChgtMiss");
				bTableExistsAccRecept = ClassesDAO.LibraryBdd.bRechTableInMdbWithStruTravBdd(strTravBddArg, "AccRecept");

				if (bTesterBaseMdbAppartientCollaboCourant(strTravBddArg))
				{
					sqlCmd = "Update Production Set proCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTravBddArg.vszCodeCollabo);
					// The Is Null branch is required because a comparison of NULL with <> is never
					// true in SQL, so rows with no code would otherwise keep NULL.
					sqlCmd = sqlCmd + Strings.Space(1) + "Where" + Strings.Space(1) + "proCodeCollabo Is Null Or proCodeCollabo <>  ";
					sqlCmd += ClassesDAO.Library.szRenvChaineSQL(strTravBddArg.vszCodeCollabo);
					ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(strTravBddArg, sqlCmd);

					sqlCmd = "Update ProdModif Set pmdCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTravBddArg.vszCodeCollabo);
					sqlCmd = sqlCmd + Strings.Space(1) + "Where" + Strings.Space(1) + "pmdCodeCollabo Is Null Or pmdCodeCollabo <>  ";
					sqlCmd += ClassesDAO.Library.szRenvChaineSQL(strTravBddArg.vszCodeCollabo);
					ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(strTravBddArg, sqlCmd);

					if (bTableExistsAccRecept)
					{
						// AccRecept and AcRecChgtMiss rows with another or no collaborator code
						// are deleted rather than reassigned.
						sqlCmd = "Delete From AccRecept ";
						sqlCmd = sqlCmd + Strings.Space(1) + "Where" + Strings.Space(1) + "acrCodeCollabo Is Null Or acrCodeCollabo <>  ";
						sqlCmd += ClassesDAO.Library.szRenvChaineSQL(strTravBddArg.vszCodeCollabo);
						ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(strTravBddArg, sqlCmd);
					}
					if (bTableExistsAcRecChgtMiss)
					{
						sqlCmd = "Delete From AcRecChgtMiss ";
						sqlCmd = sqlCmd + Strings.Space(1) + "Where" + Strings.Space(1) + "amiCodeCollabo Is Null Or amiCodeCollabo <>  ";
						sqlCmd += ClassesDAO.Library.szRenvChaineSQL(strTravBddArg.vszCodeCollabo);
						ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(strTravBddArg, sqlCmd);
					}
				}
			}
			catch (Exception ex)
			{
				// The last SQL built is appended to the path, so the dialog shows the statement
				// that was being prepared or run when the failure occurred.
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "VerifierCodeCollaboOnGiTempsMdb", strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb + Strings.Space(1) + sqlCmd);
			}
		}

		/// <summary>
		/// Deletes AccRecept rows whose acrDateEnvoi is on or before the cutoff. The step runs only
		/// when that field exists in the table.
		/// </summary>
		public void SupprimerOldDatasInAccRecept(BillingDAO.LibrariesBdd.StruTravBdd strTravBddArg)
		{
			string sqlCmd = String.Empty;

			try
			{
				DateTime? dDateSince;

				// In the VB DateAdd call, the "y" interval (day of year) steps by days, so the
				// cutoff is 730 days before the date returned by vDateJour, roughly two years.
				dDateSince = (DateTime?)Convert.ToDateTime(DateAndTime.DateAdd("y", -730, ClassesDAO.CopyLibrary.vDateJour()));

				// These two fields of the shared structure are the inputs to the field lookup, and
				// they remain set on strTravBddArg after this method returns.
				strTravBddArg.vszTableName = "AccRecept";
				strTravBddArg.vszFieldName = "acrDateEnvoi";
				if (ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(strTravBddArg))
				{
					sqlCmd = "Delete From AccRecept Where ";
					sqlCmd = sqlCmd + "acrDateEnvoi <= " + ClassesDAO.Library.szRenvDateSQL(dDateSince);
					ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(strTravBddArg, sqlCmd);
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SupprimerOldDatasInAccRecept", strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb + Strings.Space(1) + sqlCmd);
			}
		}
	}
}
