/*
 * Holds working state around a Jet database file: collaborator and field descriptors, counters,
 * DAO recordsets and an ADO connection. Initialize must run first; it creates and initializes the
 * argument, file-path and XML helper structures and an unopened ADO connection. Open and close
 * then check bBddOpenGiTempsMdbADO, so each acts only when the state calls for it. Both report
 * failures in an error dialog without rethrowing.
 */
using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;

namespace BillingDAO.LibrariesBdd {
	public class StruTravBdd {
		public string vszCodeCollabo;

		public string vszPathBaseCollabo;

		public string vszTypeField;

		public string vszFieldName;

		public string vszTableName;

		public int? vlLongueurFieldChar;

		public bool bRequiredField;

		public int lNoEnregCmiMax;

		public string vszAcrFileNameXml;

		public DateTime? vAcrDateDebutTemps;

		public DateTime? vAcrDateFinTemps;

		public int lNbreFilesXml;

		public int lCpteurBis;

		public int lCpteur;

		public int lEcartCpteur;

		public string szMessCpteur;

		public ADODB.Connection cnnMdb;

		/// <summary>
		/// True only after a successful Open and until a successful Close.
		/// </summary>
		public bool bBddOpenGiTempsMdbADO;

		public DAO.Recordset rcdDAOProMdb001;

		public DAO.Recordset rcdDAOPmdMdb001;

		public StruArg strArg;

		public StruOpenGiTempsMdbDAO strOpenGiTempsMdbDAO;

		public StruXMLTPModeDeconnecte strXMLTPMultisite;

		private ArgumentsDAO ArgumentsDAO { get; set; }

		private ClassesDAO ClassesDAO { get; set; }

		public StruTravBdd(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) {
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
		}

		public void Initialize() {
			strArg = new StruArg(ArgumentsDAO, ClassesDAO);
			strOpenGiTempsMdbDAO = new StruOpenGiTempsMdbDAO(ArgumentsDAO, ClassesDAO);
			strXMLTPMultisite = new StruXMLTPModeDeconnecte();

			strArg.Initialize();
			strOpenGiTempsMdbDAO.Initialize();
			strXMLTPMultisite.Initialize();

			cnnMdb = new ADODB.ConnectionClass();
		}

		/// <summary>
		/// If Close throws, the flag stays true.
		/// </summary>
		public void CloseBddGiTempsMdbStruTravBddADO() {
			try {
				if (bBddOpenGiTempsMdbADO) {
					cnnMdb.Close();
					bBddOpenGiTempsMdbADO = false;
				}
			} catch (Exception ex) {
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CloseBddGiTempsMdbStruTravBddADO", "", EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
			}
		}

		/// <summary>
		/// Needs Initialize first, because the file path comes from strOpenGiTempsMdbDAO. It opens
		/// the file with the Jet 4.0 OLE DB provider and no user name or password. On failure the
		/// flag stays false, so a later call tries again.
		/// </summary>
		public void OpenBddGiTempsMdbStruTravBddADO() {
			try {
				if (!bBddOpenGiTempsMdbADO) {
					cnnMdb.Open("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb + ";", "", "", (int)ADODB.ConnectOptionEnum.adConnectUnspecified);
					bBddOpenGiTempsMdbADO = true;
				}
			} catch (Exception ex) {
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "OpenBddGiTempsMdbStruTravBddADO", strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb, EnumWithArgLineCmde.Yes, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
			}
		}
	}
}
