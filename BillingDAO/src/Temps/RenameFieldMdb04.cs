/*
 * Copies one table from a SQL Server database, read through ADO, into an Access file opened with
 * the Jet OLE DB provider, and clears one collaborator's time lock in both places. StruSynchroADO
 * carries the shared state: the Access connection and its open flag, both recordsets, the
 * auto-increment column name, the list of common fields and the progress counters. A copy opens
 * both sides first, then checks that the table exists, opens both recordsets, finds the
 * auto-increment column, builds the common field list, optionally empties the Access table,
 * appends the rows and finally closes everything. Most private steps handle an exception by
 * showing it and calling AfterCatchSaisieRenMdb04, which ends the process.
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
	public class RenameFieldMdb04
	{
		BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; } = null;
		BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; } = null;

		public RenameFieldMdb04(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
		}

		/// <summary>
		/// With no where filter, returns the bare table name for use as the recordset source.
		/// Otherwise it returns a full query; for a table T with filter "X = 1", the result is
		/// "Select * From T Where X = 1".
		/// </summary>
		string szRenvQrySelectSqlServer(BillingDAO.ConstantsTypes.StruSynchroADO strSynchroADOArg)
		{
			string szQrySelectBuildArg;

			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strSynchroADOArg.strArg.strArgTrait.vszSqlWhereFrm)) == 0)
			{
				szQrySelectBuildArg = ClassesDAO.CopyLibrary.szNullVide(strSynchroADOArg.strArg.strArgTrait.vszNameTableFrm);
			}
			else
			{
				szQrySelectBuildArg = "Select * From " + ClassesDAO.CopyLibrary.szNullVide(strSynchroADOArg.strArg.strArgTrait.vszNameTableFrm);

				szQrySelectBuildArg = szQrySelectBuildArg + Strings.Space(1) + "Where" + Strings.Space(1);
				szQrySelectBuildArg = szQrySelectBuildArg + ClassesDAO.CopyLibrary.szNullVide(strSynchroADOArg.strArg.strArgTrait.vszSqlWhereFrm);

			}

			return szQrySelectBuildArg;
		}

		/// <summary>
		/// Always closes the SQL Server side, but closes the Access connection only when
		/// bOpenCnnMdb01 was set on opening. Errors here are only reported, not passed to
		/// AfterCatchSaisieRenMdb04, so a failed close does not end the process.
		/// </summary>
		void CloseBaseSynchroADO(BillingDAO.ConstantsTypes.StruSynchroADO strSynchroADOArg)
		{
			try
			{
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strSynchroADOArg.strArg.strTbaSql);

				if (strSynchroADOArg.bOpenCnnMdb01)
				{
					((ADODB.Connection)strSynchroADOArg.cnnMdb).Close();
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CloseBaseSynchroADO", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
			}
		}

		/// <summary>
		/// Opens the SQL Server base, then opens the Access file only when a path is given, and
		/// sets the flag that CloseBaseSynchroADO relies on. szCplTrace carries the Access path
		/// into the error message and the development log, and any failure ends the process.
		/// </summary>
		void OuvrirBaseOrigDestCopieADO(BillingDAO.ConstantsTypes.StruSynchroADO strSynchroADOArg, string vszPathNameBddMdbSvrArg)
		{
			string szCplTrace = string.Empty;

			try
			{
				szCplTrace = "";
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strSynchroADOArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

				if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(vszPathNameBddMdbSvrArg)) > 0)
				{
					szCplTrace = "Access : " + ClassesDAO.CopyLibrary.szNullVide(vszPathNameBddMdbSvrArg);
					// Cnn Mdb Origine
					strSynchroADOArg.cnnMdb.Open("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + vszPathNameBddMdbSvrArg + ";", "", "", -1);
					strSynchroADOArg.bOpenCnnMdb01 = true;
				}

				if (strSynchroADOArg.strArg.GetCoalaEnDevFrm())
				{
					ClassesDAO.CopyLibraries.logErreur("OuvrirBaseOrigDestCopieADO", szCplTrace);
				}

				szCplTrace = "";
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "OuvrirBaseOrigDestCopieADO", szCplTrace);
				AfterCatchSaisieRenMdb04(strSynchroADOArg);
			}
		}

		/// <summary>
		/// Closes both connections, then ends the whole process with exit code 0, even though every
		/// call site is an error path.
		/// </summary>
		public void AfterCatchSaisieRenMdb04(BillingDAO.ConstantsTypes.StruSynchroADO strSynchroADOArg)
		{
			CloseBaseSynchroADO(strSynchroADOArg);
			Application.Exit();
			Environment.Exit(0);
		}

		/// <summary>
		/// Leaves szFieldAutoIncr empty when no Access column reports IsAutoIncrement as true; if
		/// several do, the last one wins. The "is bool" test guards against providers that return
		/// another type for that property.
		/// </summary>
		void RechFieldAutoIncrADO(BillingDAO.ConstantsTypes.StruSynchroADO strSynchroADOArg)
		{
			try
			{
				strSynchroADOArg.szFieldAutoIncr = "";
				foreach (ADODB.Field fldMdb in strSynchroADOArg.rcdADODBMdb.Fields)
				{
					if (fldMdb.Properties["IsAutoIncrement"].Value is bool && Convert.ToBoolean(fldMdb.Properties["IsAutoIncrement"].Value))
					{
						strSynchroADOArg.szFieldAutoIncr = fldMdb.Name;
					}
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RechFieldAutoIncrADO");
				AfterCatchSaisieRenMdb04(strSynchroADOArg);
			}
		}

		/// <summary>
		/// Compares names without regard to case and scans every field even after a match.
		/// </summary>
		bool bRechFieldInSqlSrvrADO(BillingDAO.ConstantsTypes.StruSynchroADO strSynchroADOArg, string szFieldNameArg)
		{
			bool bTrouve = false;

			foreach (ADODB.Field fld in strSynchroADOArg.rcdADODBSqlServer.Fields)
			{
				if (Strings.UCase(fld.Name) == Strings.UCase(szFieldNameArg))
				{
					bTrouve = true;
				}
			}

			return bTrouve;
		}

		/// <summary>
		/// Keeps each Access field that is not the auto-increment column and also exists in the SQL
		/// Server recordset. lNbreFields is reset here, while names are appended to szTabFields;
		/// lNbreFields later bounds the copy loop.
		/// </summary>
		void ChargeTabFieldNameADO(BillingDAO.ConstantsTypes.StruSynchroADO strSynchroADOArg)
		{
			try
			{
				strSynchroADOArg.lNbreFields = 0;
				foreach (ADODB.Field fld in strSynchroADOArg.rcdADODBMdb.Fields)
				{
					// The auto-increment column is excluded because Access generates its value
					// when a row is added.
					if (Strings.UCase(strSynchroADOArg.szFieldAutoIncr) != Strings.UCase(fld.Name) && bRechFieldInSqlSrvrADO(strSynchroADOArg, fld.Name))
					{
						strSynchroADOArg.lNbreFields = strSynchroADOArg.lNbreFields + 1;
						strSynchroADOArg.szTabFields.Add(fld.Name);
					}
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ChargeTabFieldNameADO");
				AfterCatchSaisieRenMdb04(strSynchroADOArg);
			}
		}

		void ExecuterOrdreSqlMdbADO(BillingDAO.ConstantsTypes.StruSynchroADO strSynchroADOArg, string szCmdSqlArg)
		{
			try
			{
				object vvRecordsAffected;

				// Runs on the Access connection only, with unspecified options (-1). In
				// development mode each statement is also logged.
				strSynchroADOArg.cnnMdb.Execute(szCmdSqlArg, out vvRecordsAffected, -1);
				if (strSynchroADOArg.strArg.GetCoalaEnDevFrm())
				{
					ClassesDAO.CopyLibraries.logErreur("SQLMdb", szCmdSqlArg);
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ExecuterOrdreSqlMdbADO");
				AfterCatchSaisieRenMdb04(strSynchroADOArg);
			}
		}

		/// <summary>
		/// Empties the named table on the Access side before the copy, so the rows copied from SQL
		/// Server replace its content.
		/// </summary>
		void SupprContenuTableMdbADO(BillingDAO.ConstantsTypes.StruSynchroADO strSynchroADOArg)
		{
			string szCmd = string.Empty;

			try
			{
				ArgumentsDAO.AffCompteurInFrmMain01("Suppression " + ClassesDAO.CopyLibrary.szNullVide(strSynchroADOArg.strArg.strArgTrait.vszNameTableFrm));
				szCmd = "Delete From " + ClassesDAO.CopyLibrary.szNullVide(strSynchroADOArg.strArg.strArgTrait.vszNameTableFrm);

				ExecuterOrdreSqlMdbADO(strSynchroADOArg, szCmd);
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SupprContenuTableMdbADO", szCmd);
				AfterCatchSaisieRenMdb04(strSynchroADOArg);
			}
		}

		/// <summary>
		/// For each SQL Server row, adds an Access row, copies every common field by name and saves
		/// it. lCpteurBis starts at -10000, so the display refreshes on the first row and then
		/// whenever lCpteur exceeds lCpteurBis + 51, that is at rows 1, 53, 105 and so on.
		/// </summary>
		public void TransfertUneTableAccessADO(BillingDAO.ConstantsTypes.StruSynchroADO strSynchroADOArg)
		{
			int lRvIndice;

			try
			{
				strSynchroADOArg.lCpteur = 0;
				strSynchroADOArg.lCpteurBis = -10000;

				if (strSynchroADOArg.rcdADODBSqlServer.RecordCount > 0)
				{
					strSynchroADOArg.rcdADODBSqlServer.MoveFirst();
					var bBoolExit = false;

					while (!bBoolExit)
					{
						if (!strSynchroADOArg.rcdADODBSqlServer.EOF)
						{
							strSynchroADOArg.rcdADODBMdb.AddNew();

							// Only the first lNbreFields names are used, matching the count built
							// by ChargeTabFieldNameADO.
							for (lRvIndice = 0; lRvIndice < strSynchroADOArg.lNbreFields; lRvIndice++)
							{
								ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strSynchroADOArg.rcdADODBMdb, strSynchroADOArg.szTabFields[lRvIndice], strSynchroADOArg.rcdADODBSqlServer, strSynchroADOArg.szTabFields[lRvIndice]);
							}

							strSynchroADOArg.rcdADODBMdb.Update();

							// //////////////
							strSynchroADOArg.lCpteur = strSynchroADOArg.lCpteur + 1;
							if (strSynchroADOArg.lCpteur > strSynchroADOArg.lCpteurBis + 51)
							{
								strSynchroADOArg.lCpteurBis = strSynchroADOArg.lCpteur;
								ArgumentsDAO.AffCompteurInFrmMain01("Travail sur la table " + ClassesDAO.CopyLibrary.szNullVide(strSynchroADOArg.strArg.strArgTrait.vszNameTableFrm) + " " + Convert.ToString(strSynchroADOArg.lCpteur));
							}
							// //////////////

							strSynchroADOArg.rcdADODBSqlServer.MoveNext();
						}
						else
						{
							bBoolExit = true;
						}
					}
					// /////////////////////
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertUneTableAccessADO");
				AfterCatchSaisieRenMdb04(strSynchroADOArg);
			}
		}

		public void CopieTablesAccessMoulinetteADO(BillingDAO.ConstantsTypes.StruSynchroADO strSynchroADOArg, string vszPathNameBddMdbSvrArg)
		{
			try
			{
				// The table must be found in two places: once with the Access path, and once with
				// null in place of that path.
				if (ClassesDAO.LibraryBdd.bRechTableExistsWithOleDbDialogBox(strSynchroADOArg.strArg, strSynchroADOArg.strArg.strArgTrait.vszNameTableFrm, true, vszPathNameBddMdbSvrArg) && ClassesDAO.LibraryBdd.bRechTableExistsWithOleDbDialogBox(strSynchroADOArg.strArg, strSynchroADOArg.strArg.strArgTrait.vszNameTableFrm, true, null))
				{
					ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroADOArg.strArg, strSynchroADOArg.rcdADODBMdb, strSynchroADOArg.strArg.strArgTrait.vszNameTableFrm, strSynchroADOArg.cnnMdb, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.No);
					ClassesDAO.LibraryBdd.OpenRecordSetADODB(strSynchroADOArg.rcdADODBSqlServer, szRenvQrySelectSqlServer(strSynchroADOArg), strSynchroADOArg.strArg);

					RechFieldAutoIncrADO(strSynchroADOArg);
					ChargeTabFieldNameADO(strSynchroADOArg);

					// Zero fields means the two sides share no column apart from the
					// auto-increment one. The table is left untouched and a message is shown.
					if (strSynchroADOArg.lNbreFields == 0)
					{
						string strMessageAffiche;
						strMessageAffiche = "Table " + ClassesDAO.CopyLibrary.szNullVide(strSynchroADOArg.strArg.strArgTrait.vszNameTableFrm) + "\r\n";
						strMessageAffiche = strMessageAffiche + "Pas de champs communs entre la base origine et destination." + "\r\n";
						ClassesDAO.CopyLibrary.DialogMess(true, strMessageAffiche, "Gestion Cabinet Experts");
					}
					else
					{
						if (strSynchroADOArg.strArg.strArgTrait.bEffaceTableAvantCopieFrm)
						{
							SupprContenuTableMdbADO(strSynchroADOArg);
						}

						ArgumentsDAO.AffCompteurInFrmMain01("Ouverture table " + ClassesDAO.CopyLibrary.szNullVide(strSynchroADOArg.strArg.strArgTrait.vszNameTableFrm));

						TransfertUneTableAccessADO(strSynchroADOArg);
					}

					// Both recordsets are closed and cleared in the zero-field case as well as
					// after a copy.
					strSynchroADOArg.rcdADODBSqlServer.Close();
					strSynchroADOArg.rcdADODBSqlServer = null;
					strSynchroADOArg.rcdADODBMdb.Close();
					strSynchroADOArg.rcdADODBMdb = null;
				}
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CopieTablesAccessMoulinette");
				AfterCatchSaisieRenMdb04(strSynchroADOArg);
			}
		}

		// ////////////////////////////////////////////
		public void LanceCopieBaseOrigVersDestADOWithReadXmlArg(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			// Reads the Access server path from the main filter configuration and hands it to
			// LanceCopieBaseOrigVersDestADO.
			CalneLia.BillingCore.Database.AppliFiltrePrcp01 appliFiltrePrcp;

			appliFiltrePrcp = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			LanceCopieBaseOrigVersDestADO(strArgArg, appliFiltrePrcp.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strGiTempsMdbXml.szPathNameBddMdbServerFrm);
		}

		public void LanceCopieBaseOrigVersDestADO(BillingDAO.ConstantsTypes.StruArg strArgArg, string vszPathNameBddMdbSvrArg)
		{
			// Syncro Client Serveur

			BillingDAO.ConstantsTypes.StruSynchroADO strSynchroADOLoc = new BillingDAO.ConstantsTypes.StruSynchroADO(ArgumentsDAO, ClassesDAO);

			// Initialize runs before strArg is assigned, so the caller's arguments are the last
			// thing set on the new structure.
			strSynchroADOLoc.Initialize();
			strSynchroADOLoc.strArg = strArgArg;

			try
			{
				OuvrirBaseOrigDestCopieADO(strSynchroADOLoc, vszPathNameBddMdbSvrArg);
				// The open and copy steps each end the process on their own failures, so this
				// method's catch only sees errors raised outside them.
				CopieTablesAccessMoulinetteADO(strSynchroADOLoc, vszPathNameBddMdbSvrArg);

				CloseBaseSynchroADO(strSynchroADOLoc);

				// An empty text clears the progress display once the copy is finished.
				ArgumentsDAO.AffCompteurInFrmMain01("");
			}
			catch (Exception ex)
			{
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LanceCopieBaseOrigVersDestADO");
				AfterCatchSaisieRenMdb04(strSynchroADOLoc);
			}
		}

		// /////////////////


		// SetVerrouTemporelNullOnOneCollaborateur

		void SetVerrouTemporelNullOnOneCollaborateur(BillingDAO.ConstantsTypes.StruSynchroADO strSynchroADOArg)
		{
			// Sets colDateVerrou to NULL for the collaborator code of the site. The Is Not Null
			// condition limits the update to rows that are actually locked.
			string sqlCmd = string.Empty;

			try
			{
				// 1 Sql
				sqlCmd = "Update Collaborateurs Set colDateVerrou = NULL ";
				sqlCmd = sqlCmd + " Where colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strSynchroADOArg.strArg.strArgTrait.vszCodeCollaboSiteFrm);
				sqlCmd += " And colDateVerrou Is Not Null";
				// The same statement runs first on the Access connection, where a failure ends the
				// process, and then on SQL Server, where the helper is told neither to show a
				// dialog nor to end the program.
				ExecuterOrdreSqlMdbADO(strSynchroADOArg, sqlCmd);

				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlCmd, strSynchroADOArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			}
			catch (Exception ex)
			{
				CloseBaseSynchroADO(strSynchroADOArg);
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SetVerrouTemporelNullOnOneCollaborateur", sqlCmd, CalneLia.BillingCore.Database.EnumWithArgLineCmde.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
			}
		}

		/// <summary>
		/// Clears the lock in the server Access file, then in the portable Access file when a path
		/// for it is configured. Each pass reopens the SQL Server base too, so the SQL Server
		/// update runs twice when both files are processed.
		/// </summary>
		public void LancerSetVerrouTemporelNullOnOneCollaborateur(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			BillingDAO.ConstantsTypes.StruSynchroADO strSynchroADOLoc = new BillingDAO.ConstantsTypes.StruSynchroADO(ArgumentsDAO, ClassesDAO);

			try
			{
				strSynchroADOLoc.Initialize();
				strSynchroADOLoc.strArg = strArgArg;

				CalneLia.BillingCore.Database.AppliFiltrePrcp01 appliFiltrePrcp = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

				// Base Origine en Ligne
				OuvrirBaseOrigDestCopieADO(strSynchroADOLoc, appliFiltrePrcp.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strGiTempsMdbXml.szPathNameBddMdbServerFrm);
				// The server file is unlocked and closed before the portable path is examined.
				SetVerrouTemporelNullOnOneCollaborateur(strSynchroADOLoc);
				CloseBaseSynchroADO(strSynchroADOLoc);

				// Base Origine Portable
				if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(appliFiltrePrcp.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strGiTempsMdbXml.szPathNameBddMdbPortableFrm)) > 0)
				{
					// Reuses the same structure, so bOpenCnnMdb01 set by the first pass still
					// holds when this file is opened.
					OuvrirBaseOrigDestCopieADO(strSynchroADOLoc, appliFiltrePrcp.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01).strGiTempsMdbXml.szPathNameBddMdbPortableFrm);
					SetVerrouTemporelNullOnOneCollaborateur(strSynchroADOLoc);
					CloseBaseSynchroADO(strSynchroADOLoc);
				}
			}
			catch (Exception ex)
			{
				CloseBaseSynchroADO(strSynchroADOLoc);
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerSetVerrouTemporelNullOnOneCollaborateur", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
			}
		}

		// /////////////////
	}
}
