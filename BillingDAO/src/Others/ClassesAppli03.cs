/*
 * Exports the Radical and Reference tables, read over an ADO connection, into two text files,
 * Radical.txt and Reference.txt, in a destination folder. Each row becomes one line holding an
 * EXECUTE statement that passes the row's values to a stored procedure. LancerExportTablesVuesMdb
 * is the public entry: it opens the SQL Server base, builds the connection string, resolves the
 * folder and opens the shared connection cnnMdbXml. It then runs the Radical export before the
 * Reference export. Both private exporters rely on that open connection and on szPathForRadRef
 * already being filled in the shared structure.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using System;

namespace BillingDAO.Others
{
	public class ClassesAppli03
	{
		/// <summary>
		/// Collaborator set by the constructor. No code shown here reads it.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO
		{
			get;
			set;
		}

		/// <summary>
		/// Holds every helper library this class calls; all work here goes through it.
		/// </summary>
		private ClassesDAO ClassesDAO
		{
			get;
			set;
		}

		/// <summary>
		/// Stores both collaborators as given, with no null check, so a null ClassesDAO only fails
		/// on the first export call.
		/// </summary>
		public ClassesAppli03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
		}

		/// <summary>
		/// Writes Reference.txt with one procedure call per Reference row, sorted by refNoEnreg,
		/// then by the two table columns. Any earlier file is deleted first and the new one is
		/// opened for Output, so its contents are replaced rather than appended to.
		/// </summary>
		private void LancerExportReference(ref StruGridGenerForm strGridGenerFormArg)
		{
			int fileNumber = 0;
			ADODB.Recordset recordset = new ADODB.RecordsetClass();
			fileNumber = FileSystem.FreeFile();
			// The file name is appended directly to the result of szRajouteAntiBarre on the
			// configured folder.
			string szPathFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathForRadRef) + "Reference.txt";
			ClassesDAO.CopyLibraries.DetruireFichier(szPathFileName);
			FileSystem.FileOpen(fileNumber, szPathFileName, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
			string szRequeteSql = "Select * From Reference Order By refNoEnreg, refTableReference, refTableReferencee";
			// Reads through cnnMdbXml, which the caller must already have opened.
			ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strGridGenerFormArg.strArg, recordset, szRequeteSql, strGridGenerFormArg.strGestClass.cnnMdbXml, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.No);
			// With no rows the loop is skipped, so the file is still created and closed, but left
			// empty.
			if (recordset.RecordCount > 0)
			{
				recordset.MoveFirst();
				bool bFinDonnees = false;
				// The loop stops only when EOF turns true after the last MoveNext.
				while (!bFinDonnees)
				{
					if (!recordset.EOF)
					{
						string arg = "EXECUTE procEEAjoutEnregTableReference '";
						// Each text column goes through szNullVide, then has every single quote
						// doubled so the value stays inside its SQL literal; for example l'ordre
						// is written as 'l''ordre'.
						arg += ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "refTableReference")).Replace("'", "''");
						arg = arg + "', '" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "refFieldTableReference")).Replace("'", "''");
						arg = arg + "', '" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "refTableReferencee")).Replace("'", "''");
						arg = arg + "', '" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "refFieldTableReferencee")).Replace("'", "''");
						arg = arg + "', '" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "refFieldTableReferenceeGuid")).Replace("'", "''");
						// Boolean columns are turned into integers by iRenvIntegerWithBoolean and
						// appended without quotes.
						arg = arg + "', " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "refSynchronisation")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "refAffectationFieldReference")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "refSynchroPartielleDeleteBeforeUpdate01")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "refSynchroPartielleDeleteBeforeUpdate02")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "refSynchroPartielleDeleteBeforeUpdate03")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "refCreateFK")));
						// This last value is not wrapped in quotes here; its SQL formatting comes
						// entirely from szRenvChaineSQL with false. A finished line looks like
						// EXECUTE procEEAjoutEnregTableReference 'A', 'B', 'C', 'D', 'E', 1, 0, 0,
						// 0, 0, 1, <value>;
						arg = arg + ", " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "refFieldsIncludeForIndex"), false);
						arg += ";";
						// PrintLine writes the statement followed by a line break, so the file
						// holds one statement per line.
						FileSystem.PrintLine(fileNumber, arg);
						recordset.MoveNext();
					}
					else
					{
						bFinDonnees = true;
					}
				}
			}
			// The recordset is closed before the file, and both are closed whether or not any row
			// was written.
			recordset.Close();
			FileSystem.FileClose(fileNumber);
		}

		/// <summary>
		/// Writes Radical.txt in the same way as the Reference export, with rows sorted by
		/// radNoEnreg and then radNomTable. Three quoted text values are followed by unquoted
		/// integer arguments.
		/// </summary>
		private void LancerExportRadical(ref StruGridGenerForm strGridGenerFormArg)
		{
			int fileNumber = 0;
			ADODB.Recordset recordset = new ADODB.RecordsetClass();
			fileNumber = FileSystem.FreeFile();
			string szPathFileName = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strGridGenerFormArg.strGestClass.szPathForRadRef) + "Radical.txt";
			ClassesDAO.CopyLibraries.DetruireFichier(szPathFileName);
			FileSystem.FileOpen(fileNumber, szPathFileName, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
			string szRequeteSql = "Select * From Radical Order By radNoEnreg, radNomTable";
			ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strGridGenerFormArg.strArg, recordset, szRequeteSql, strGridGenerFormArg.strGestClass.cnnMdbXml, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.No);
			if (recordset.RecordCount > 0)
			{
				recordset.MoveFirst();
				bool bFinDonnees = false;
				while (!bFinDonnees)
				{
					if (!recordset.EOF)
					{
						string arg = "EXECUTE procEEAjoutEnregTableRadical '";
						// Only the first three columns are quoted, and each has its single quotes
						// doubled.
						arg += ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "radRadical")).Replace("'", "''");
						arg = arg + "', '" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "radNomTable")).Replace("'", "''");
						arg = arg + "', '" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(recordset, "radFieldGuid")).Replace("'", "''");
						arg = arg + "', " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radSynchronisation")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radSynchroWithSpi")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radSynchroPortableVersServeur")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTableGestionCabinet")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTableEspaceExpert")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTableObligationsLegales")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTableDonneesCommunes")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTableBudgetsPlannings")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTableComptabilite")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTableLettreMission")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTableSysteme")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radSynchroPartielleDeleteEnregWithSpi")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTruncateTable")));
						string arg2 = arg;
						// radOrderTruncateTable is numeric rather than boolean: lfNullZero turns
						// its value into a number and it is appended as is, between the flag
						// columns.
						arg = arg2 + ", " + Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(recordset, "radOrderTruncateTable")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTableObligationsLegalesAccess")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTableTemporaire")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTableTemporaireWithCodeApplication")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTableTemporaireWithCodeAppliAndDoss")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTableTempoWithCodeAppliAndDossMiss")));
						arg = arg + ", " + Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(recordset, "radTableWithTriggerEvent")));
						string arg3 = arg;
						// The record number is the procedure's final argument, even though it is
						// also the first sort key of the query.
						arg = arg3 + ", " + Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(recordset, "radNoEnreg")));
						arg += ";";
						FileSystem.PrintLine(fileNumber, arg);
						recordset.MoveNext();
					}
					else
					{
						bFinDonnees = true;
					}
				}
			}
			recordset.Close();
			FileSystem.FileClose(fileNumber);
		}

		/// <summary>
		/// Public entry point. The Radical export runs before the Reference export, and both use
		/// the same connection, which is opened only when both a connection string and a
		/// destination folder exist.
		/// </summary>
		public void LancerExportTablesVuesMdb(ref StruGridGenerForm strGridGenerFormArg)
		{
			TableParametreGI tableParametreGI = new TableParametreGI();
			// Opens the SQL Server base. Every path through this method closes it again at the
			// end.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
			strGridGenerFormArg.strGestClass.szStringConnectToMdb = ClassesDAO.ClassesAppli01.szRenvChaineConnectionTablesVuesMdb(ref strGridGenerFormArg.strArg);
			// An empty connection string skips the whole export without any message; only the base
			// is closed.
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strGestClass.szStringConnectToMdb)) > 0)
			{
				// Fills szPathForRadRef in the shared structure, which both exporters use to build
				// their file paths.
				ClassesDAO.ClassesAppli02.RechercherPathAllVersionsCoala(ref strGridGenerFormArg);
				if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strGestClass.szPathForRadRef)) > 0)
				{
					// Opened here and closed right after the two exports, so the exporters must
					// not be called on their own.
					strGridGenerFormArg.strGestClass.cnnMdbXml.Open(strGridGenerFormArg.strGestClass.szStringConnectToMdb, "", "", -1);
					LancerExportRadical(ref strGridGenerFormArg);
					LancerExportReference(ref strGridGenerFormArg);
					strGridGenerFormArg.strGestClass.cnnMdbXml.Close();
				}
				else
				{
					// Reports that the destination folder for Radical.txt and Reference.txt is
					// missing. In this case cnnMdbXml is never opened and no file is written.
					ClassesDAO.CopyLibrary.DialogMess(true, "Répertoire de destination pour Radical.txt et Reference.txt non précisé.", "Sage Gestion Cabinet Experts");
				}
			}
			// Runs whether the export took place, was skipped, or the folder was missing.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
		}
	}
}
