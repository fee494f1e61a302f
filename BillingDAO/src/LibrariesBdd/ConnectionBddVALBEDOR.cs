/*
 * Manages one SQL Server connection and an optional serializable transaction, and passes most
 * calls to UniqueInstanceVALBEDOR when the shared-instance setting is on. Callers open the
 * connection and may begin a transaction, then commit or roll it back. They end with
 * CloseDataBaseSqlConnection, which commits any open transaction before disposing the connection.
 * The flags abBaseSqlConnectionOuverte and abBaseBeginTrans make repeated opens and begins do
 * nothing, and skip commit or rollback when nothing is open. Errors are logged or shown with the
 * password removed from the connection string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;

namespace BillingDAO.LibrariesBdd {
	/// <summary>
	/// Owns one SQL Server connection and at most one transaction. When the unique-instance setting
	/// is Yes, every accessor hands the work to UniqueInstanceVALBEDOR and the fields here are left
	/// untouched.
	/// </summary>
	public class ConnectionBddVALBEDOR {
		public SqlConnection aSqlConnection;

		/// <summary>
		/// Set only after Open succeeds and cleared on close; commit and rollback run only while it
		/// is true.
		/// </summary>
		public bool abBaseSqlConnectionOuverte;

		public SqlTransaction aTransaction;

		public bool abBaseBeginTrans;

		public bool ab_QUOTED_IDENTIFIER;

		private ArgumentsDAO ArgumentsDAO { get; set; }

		private ClassesDAO ClassesDAO { get; set; }

		public ConnectionBddVALBEDOR(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) {
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
		}

		private bool bUseUniqueInstance() {
			return ArgumentsDAO.EnumUseUniqueInstance == EnumUseUniqueInstance.Yes;
		}

		/// <summary>
		/// Null or empty input is returned as is. A string the builder cannot parse yields an empty
		/// string, not the original.
		/// </summary>
		private static string ConnectionStringSansMotDePasse(string szConnectionString) {
			if (string.IsNullOrEmpty(szConnectionString)) {
				return szConnectionString;
			}
			try {
				SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(szConnectionString);
				builder.Remove("Password");
				return builder.ConnectionString;
			} catch (Exception) {
				return string.Empty;
			}
		}

		public SqlConnection GetSqlConnectionSql() {
			if (bUseUniqueInstance()) {
				return UniqueInstanceVALBEDOR.GetSqlConnectionSql();
			}
			bOpenDataBaseSqlConnection();
			return aSqlConnection;
		}

		/// <summary>
		/// Reuses a connection that is already open and returns true. A failed open is logged and
		/// returns false with the flags unchanged. This method does not check the unique-instance
		/// setting.
		/// </summary>
		public bool bOpenDataBaseSqlConnection() {
			try {
				if (!abBaseSqlConnectionOuverte) {
					aSqlConnection = ClassesDAO.LibraryBdd.GetSqlConnection();
					aSqlConnection.Open();
					abBaseSqlConnectionOuverte = true;
					// A new connection has no transaction, so any earlier begin flag is cleared.
					abBaseBeginTrans = false;
				}
				return true;
			} catch (Exception ex) {
				ClassesDAO.CopyLibraries.logErreur(ex, ConnectionStringSansMotDePasse(ClassesDAO.LibraryBdd.ConnectionString()), EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
				return false;
			}
		}

		public SqlTransaction GetCurrentTransaction() {
			if (bUseUniqueInstance()) {
				return UniqueInstanceVALBEDOR.GetCurrentTransaction();
			}
			return aTransaction;
		}

		public bool GetIsBaseQUOTED_IDENTIFIER() {
			if (bUseUniqueInstance()) {
				return UniqueInstanceVALBEDOR.GetIsBaseQUOTED_IDENTIFIER();
			}
			return ab_QUOTED_IDENTIFIER;
		}

		public void SetDataBaseQUOTED_IDENTIFIER() {
			if (bUseUniqueInstance()) {
				UniqueInstanceVALBEDOR.SetDataBaseQUOTED_IDENTIFIER();
				return;
			}
			ab_QUOTED_IDENTIFIER = true;
		}

		public bool GetIsBaseBeginTrans() {
			if (bUseUniqueInstance()) {
				return UniqueInstanceVALBEDOR.GetIsBaseBeginTrans();
			}
			return abBaseBeginTrans;
		}

		/// <summary>
		/// Requires an opened connection, since it calls BeginTransaction on aSqlConnection. Errors
		/// are shown in a dialog and not rethrown.
		/// </summary>
		public void SetDataBaseSqlBeginTrans() {
			try {
				if (bUseUniqueInstance()) {
					UniqueInstanceVALBEDOR.SetDataBaseSqlBeginTrans();
				} else if (!abBaseBeginTrans) {
					aTransaction = aSqlConnection.BeginTransaction(IsolationLevel.Serializable);
					abBaseBeginTrans = true;
				}
			} catch (Exception ex) {
				AfficherErreurTransaction(ex);
			}
		}

		/// <summary>
		/// On failure it shows the error, rolls back while ignoring any rollback error, clears the
		/// flag and rethrows.
		/// </summary>
		public void SetDataBaseSqlCommitTrans() {
			try {
				if (bUseUniqueInstance()) {
					UniqueInstanceVALBEDOR.SetDataBaseSqlCommitTrans();
				} else if (abBaseSqlConnectionOuverte && abBaseBeginTrans) {
					aTransaction.Commit();
					abBaseBeginTrans = false;
				}
			} catch (Exception ex) {
				AfficherErreurTransaction(ex);
				if (!bUseUniqueInstance() && abBaseBeginTrans) {
					try {
						aTransaction.Rollback();
					} catch (Exception) {
					}
					abBaseBeginTrans = false;
				}
				throw;
			}
		}

		/// <summary>
		/// Errors are only shown, not rethrown; if Rollback throws, the flag stays set.
		/// </summary>
		public void SetDataBaseSqlRollbackTrans() {
			try {
				if (bUseUniqueInstance()) {
					UniqueInstanceVALBEDOR.SetDataBaseSqlRollbackTrans();
				} else if (abBaseSqlConnectionOuverte && abBaseBeginTrans) {
					aTransaction.Rollback();
					abBaseBeginTrans = false;
				}
			} catch (Exception ex) {
				AfficherErreurTransaction(ex);
			}
		}

		private void AfficherErreurTransaction(Exception ex) {
			ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, ConnectionStringSansMotDePasse(ClassesDAO.LibraryBdd.ConnectionString()), string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
		}

		/// <summary>
		/// Uses a separate connection only to test whether the database can be reached, and leaves
		/// the shared fields untouched.
		/// </summary>
		public bool bTestOpenDatabaseConnectionSystemData() {
			SqlConnection connection = ClassesDAO.LibraryBdd.GetSqlConnection();
			try {
				connection.Open();
				return true;
			} catch (Exception ex) {
				ClassesDAO.CopyLibraries.logErreur(ex, connection != null ? ConnectionStringSansMotDePasse(connection.ConnectionString) : null, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
				return false;
			} finally {
				if (connection.State == ConnectionState.Open) {
					connection.Close();
				}
			}
		}

		/// <summary>
		/// A transaction that is still active is committed, not rolled back. Any failure is only
		/// logged, and the open flag then stays true.
		/// </summary>
		public void CloseDataBaseSqlConnection() {
			try {
				if (abBaseSqlConnectionOuverte) {
					if (abBaseBeginTrans) {
						aTransaction.Commit();
						abBaseBeginTrans = false;
					}
					aSqlConnection.Close();
					aSqlConnection.Dispose();
					abBaseSqlConnectionOuverte = false;
				}
			} catch (Exception ex) {
				ClassesDAO.CopyLibraries.logErreur(ex, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
			}
		}
	}
}
