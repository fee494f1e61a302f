/*
 * Builds and enriches the working table TempRptMisRegles, with one row per mission and rule, for
 * the current user id and code application. LancerRemplirTempRptMisReglesWithStruPortefClient is
 * the core path. It can open the SQL Server base, calls SupprTempRptMisRegles, builds a WHERE from
 * the dossier, free-zone, month-range and mission filters, reads viewMissions03 joined to Regles
 * and the dossier tables, and appends rows through strRcdDestTrm. It then runs
 * RenseignerTrmEtatRegle and RensLibelleTempRptMisRegles, in that order. Both steps work by SQL
 * updates limited to rows whose trmNoPoste and trmCodeApplication match. The WithStruArg and
 * WithStruTbaTbq entry points differ only in where the filter comes from, and the remaining
 * methods supply column lists and an Excel export of one mission's rules.
 */
using System;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;
using BillingDAO.Tables;

namespace BillingDAO.Missions
{
	public class Missions04
	{
		/// <summary>
		/// Shared argument holder: gives the status-line counter (AffCompteurInFrmMain01), the
		/// user's main filter and the ODBC data passed to AppliFiltrePrcp01.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO { get; set; }
		
		/// <summary>
		/// Entry to every helper used here: string and SQL formatting (Library, CopyLibrary), ADO
		/// access (LibraryBdd), and the billing and invoice-printing classes.
		/// </summary>
		private ClassesDAO ClassesDAO { get; set; }
		
		private RazStructTables RazStructTables { get; set; }
		
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		
		private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
		
		/// <summary>
		/// Stores the two shared objects, then builds the three helper objects from those same two
		/// instances, so all of them share one argument and helper set with this class.
		/// </summary>
		public Missions04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RazStructTables = new RazStructTables();
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
		}
		
		/// <summary>
		/// Runs a fixed series of UPDATE statements on the rows of this user and code application,
		/// and finally fills the customer account through RenseignerCompteClient. The order matters
		/// for the fallbacks: each "copy code into label where label Is Null" step runs after the
		/// join that could have filled the label. With bDosArg false the status counter reaches 7;
		/// with it true, 11.
		/// </summary>
		public void RensLibelleTempRptMisRegles(ref StruArg strArgArg, string vszCodeApplicationArg, bool bDosArg)
		{
			string szFiltreWhere;
			string vvszSqlStringAdoDao;
			short iCpt;
			StruCompteClient strCompteClient = new StruCompteClient();
			
			strCompteClient.Initialize();
			
			iCpt = 0;
			
			// Shared scope for every statement below: rows written under another trmNoPoste or
			// trmCodeApplication are never touched. Both values go through szRenvChaineSQL before
			// being concatenated into the SQL.
			szFiltreWhere = "TempRptMisRegles.trmNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
			szFiltreWhere = szFiltreWhere + " And TempRptMisRegles.trmCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
			
			iCpt = (short) (iCpt + 1);
			
			// The counter is shown before each statement, so the number on screen names the step
			// being run.
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
			
			// SQL Server UPDATE ... FROM join: the entity label is taken from the Dossiers row
			// whose dosCodeDossier equals trmCodeEntite. Rows with no match keep their current
			// label.
			vvszSqlStringAdoDao = "UPDATE TempRptMisRegles ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Set TempRptMisRegles.trmLibelleEntite = Dossiers.dosNomDossier ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "From TempRptMisRegles, Dossiers ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Where" + Strings.Space(1);
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmCodeEntite = Dossiers.dosCodeDossier And ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + szFiltreWhere;
			
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vvszSqlStringAdoDao, strArgArg.strTbaSql, (EnumAffDialogException) (0), (EnumEndPrgException) (0), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			
			iCpt = (short) (iCpt + 1);
			
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
			
			// Fallback: a mission with no label gets its mission code as label, so the report
			// never shows an empty mission label.
			vvszSqlStringAdoDao = "UPDATE TempRptMisRegles ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Set TempRptMisRegles.trmLibelleMission = TempRptMisRegles.trmCodeMission ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Where" + Strings.Space(1);
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmLibelleMission Is Null And ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + szFiltreWhere;
			
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vvszSqlStringAdoDao, strArgArg.strTbaSql, (EnumAffDialogException) (0), (EnumEndPrgException) (0), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			
			iCpt = (short) (iCpt + 1);
			
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
			
			// Same fallback for the group label, using the group code.
			vvszSqlStringAdoDao = "UPDATE TempRptMisRegles ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Set TempRptMisRegles.trmLibelleGroupe = TempRptMisRegles.trmCodeGroupe ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Where" + Strings.Space(1);
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmLibelleGroupe Is Null And ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + szFiltreWhere;
			
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vvszSqlStringAdoDao, strArgArg.strTbaSql, (EnumAffDialogException) (0), (EnumEndPrgException) (0), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			
			iCpt = (short) (iCpt + 1);
			
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
			
			// Copies the mission's address lines from Adresses, matched on the record number
			// stored in trmMisNoEnregAdr during the fill. Unmatched rows keep whatever address
			// fields they already had.
			vvszSqlStringAdoDao = "UPDATE TempRptMisRegles ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Set TempRptMisRegles.trmAdrAdresse1 = Adresses.adrNomVoie, ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmAdrAdresse2 = Adresses.adrAdresse2, ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmAdrAdresse3 = Adresses.adrAdresse3, ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmAdrCodePostal = Adresses.adrCodePostal, ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmAdrVille = Adresses.adrVille ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "From TempRptMisRegles, Adresses ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Where" + Strings.Space(1);
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "(TempRptMisRegles.trmMisNoEnregAdr = Adresses.adrNoEnreg) And ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + szFiltreWhere;
			
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vvszSqlStringAdoDao, strArgArg.strTbaSql, (EnumAffDialogException) (0), (EnumEndPrgException) (0), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			
			// Dossier details are filled only when the caller asks.
			// LancerRemplirTempRptMisReglesWithStruPortefClient always passes true.
			if (bDosArg)
			{
				iCpt = (short) (iCpt + 1);
				
				ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
				
				// Overwrites trmLibelleDossier, first set from nomDossier during the fill, and all
				// trmDos* contact fields with the Dossiers row matched on trmCodeDossier.
				vvszSqlStringAdoDao = "UPDATE TempRptMisRegles ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Set TempRptMisRegles.trmLibelleDossier = Dossiers.dosNomDossier, ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmDosResponsableEntreprise = Dossiers.dosResponsableEntrepriseDossier, ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmDosRaisonSociale = Dossiers.dosRaisonSociale, ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmDosAdresse1 = Dossiers.dosAdresse1, ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmDosAdresse2 = Dossiers.dosAdresse2, ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmDosAdresse3 = Dossiers.dosAdresse3, ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmDosCodePostal = Dossiers.dosCodePostal, ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmDosCommune = Dossiers.dosVille, ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmDosFormeJuridique = Dossiers.dosFormeJuridique, ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmDosResponsableEntrepriseDossier = Dossiers.dosResponsableEntrepriseDossier, ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmDosEmail = Dossiers.dosEmail, ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmDosFax = Dossiers.dosFax, ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmDosTelephone = Dossiers.dosTelephone ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "From TempRptMisRegles, Dossiers ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Where" + Strings.Space(1);
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "(TempRptMisRegles.trmCodeDossier = Dossiers.dosCodeDossier) And ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + szFiltreWhere;
				
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vvszSqlStringAdoDao, strArgArg.strTbaSql, (EnumAffDialogException) (0), (EnumEndPrgException) (0), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
				
				iCpt = (short) (iCpt + 1);
				
				ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
				
				// The three fallbacks below must run in this order. Example: libelle "X" and
				// raison null gives raison "X". Libelle null and raison null: raison stays null at
				// this step, libelle becomes the dossier code at the next, and raison gets the
				// code at the last.
				vvszSqlStringAdoDao = "UPDATE TempRptMisRegles ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Set TempRptMisRegles.trmDosRaisonSociale = TempRptMisRegles.trmLibelleDossier ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Where" + Strings.Space(1);
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmDosRaisonSociale Is Null And ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + szFiltreWhere;
				
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vvszSqlStringAdoDao, strArgArg.strTbaSql, (EnumAffDialogException) (0), (EnumEndPrgException) (0), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
				
				iCpt = (short) (iCpt + 1);
				
				ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
				
				// Dossier label falls back to the dossier code.
				vvszSqlStringAdoDao = "UPDATE TempRptMisRegles ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Set TempRptMisRegles.trmLibelleDossier = TempRptMisRegles.trmCodeDossier ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Where" + Strings.Space(1);
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmLibelleDossier Is Null And ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + szFiltreWhere;
				
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vvszSqlStringAdoDao, strArgArg.strTbaSql, (EnumAffDialogException) (0), (EnumEndPrgException) (0), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
				
				iCpt = (short) (iCpt + 1);
				
				ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
				
				// Last fallback: a raison sociale still null after the previous step takes the
				// dossier code.
				vvszSqlStringAdoDao = "UPDATE TempRptMisRegles ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Set TempRptMisRegles.trmDosRaisonSociale = TempRptMisRegles.trmCodeDossier ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Where" + Strings.Space(1);
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmDosRaisonSociale Is Null And ";
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + szFiltreWhere;
				
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vvszSqlStringAdoDao, strArgArg.strTbaSql, (EnumAffDialogException) (0), (EnumEndPrgException) (0), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			}
			
			iCpt = (short) (iCpt + 1);
			
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
			
			// Responsible's name comes from Collaborateurs, matched on the collaborator code
			// stored in trmMisResponsableMission.
			vvszSqlStringAdoDao = "UPDATE TempRptMisRegles ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Set TempRptMisRegles.trmLibelleResponsableMission = Collaborateurs.colNomCollabo ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "From TempRptMisRegles, Collaborateurs ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Where" + Strings.Space(1);
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "(TempRptMisRegles.trmMisResponsableMission = Collaborateurs.colCodeCollabo) And ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + szFiltreWhere;
			
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vvszSqlStringAdoDao, strArgArg.strTbaSql, (EnumAffDialogException) (0), (EnumEndPrgException) (0), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			
			iCpt = (short) (iCpt + 1);
			
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
			
			// Where no collaborator matched, the label keeps the raw responsible code instead of
			// staying null.
			vvszSqlStringAdoDao = "UPDATE TempRptMisRegles ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Set TempRptMisRegles.trmLibelleResponsableMission = TempRptMisRegles.trmMisResponsableMission ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Where" + Strings.Space(1);
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "TempRptMisRegles.trmLibelleResponsableMission Is Null And ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + szFiltreWhere;
			
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vvszSqlStringAdoDao, strArgArg.strTbaSql, (EnumAffDialogException) (0), (EnumEndPrgException) (0), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			
			iCpt = (short) (iCpt + 1);
			
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
			
			// Describes the table and column names to RenseignerCompteClient, so that routine can
			// update trmDosCompteClient on this table, scoped by the same poste and code
			// application columns.
			strCompteClient.szTableNameCcc = "TempRptMisRegles";
			strCompteClient.szFieldNoPosteCcc = "trmNoPoste";
			strCompteClient.szFieldCodeApplicationCcc = "trmCodeApplication";
			strCompteClient.szFieldCompteClientCcc = "trmDosCompteClient";
			strCompteClient.szFieldCodeEntiteCcc = "trmCodeEntite";
			strCompteClient.szFieldCodeDossierCcc = "trmCodeDossier";
			strCompteClient.vszCodeApplicationCcc = vszCodeApplicationArg;
			
			ClassesDAO.ElementsFacturation01.RenseignerCompteClient(ref strArgArg, ref strCompteClient);
			
		}
		
		/// <summary>
		/// Copies the rule and category columns of the current source row into the current
		/// TempRptMisRegles row. This is the same mapping as the copy written inline in the fill
		/// loop of LancerRemplirTempRptMisReglesWithStruPortefClient, so both must stay in step if
		/// a column is added.
		/// </summary>
		public void RensFieldsTrmWithFieldsRegles(ref Recordset rcdTrmArg, ref Recordset rcdTmiArg)
		{
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmRegNoEnreg", rcdTmiArg, "regNoEnreg");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmRegRegroupement", rcdTmiArg, "regRegroupement");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmRegRang", rcdTmiArg, "regRang");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmRegMois", rcdTmiArg, "regMois");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmRegCategorie", rcdTmiArg, "cafCodeCategorie");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmNoEnregCaf", rcdTmiArg, "cafNoEnreg");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmRegCodeStatistique", rcdTmiArg, "regCodeStatistique");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmRegNumeroOrdre", rcdTmiArg, "regNumeroOrdre");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmRegLibelle", rcdTmiArg, "regLibelle");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmRegPourcentage", rcdTmiArg, "regPourcentage");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmRegMontant", rcdTmiArg, "regMontant");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmRegCompte", rcdTmiArg, "regCompte");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmRegCodeSectionAnalytique", rcdTmiArg, "regCodeSectionAnalytique");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmRegCodeCommentaire", rcdTmiArg, "regCodeCommentaire");
		}
		
		/// <summary>
		/// Copies the mission, group and mission-type columns of the current source row into the
		/// destination row being added. The caller has already called AddNew on rcdTrmArg, and
		/// commits it afterwards with UpdateAfterAddNewRecordSetRcdDest.
		/// </summary>
		public void RensFieldsTrmWithFieldsMission(ref Recordset rcdTrmArg, ref Recordset rcdTmiArg)
		{
			
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmCodeMillesime", rcdTmiArg, "misCodeMillesime");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmCodeMission", rcdTmiArg, "micCodeMission");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmCodeGroupe", rcdTmiArg, "grpCodeGroupe");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmNoEnregGrp", rcdTmiArg, "grpNoEnreg");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmNoEnregMic", rcdTmiArg, "micNoEnreg");
			// misNoEnreg is written twice, to trmNoEnregMis and trmNoEnregMission.
			// RenseignerTrmEtatRegle joins invoice lines on trmNoEnregMission.
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmNoEnregMis", rcdTmiArg, "misNoEnreg");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmLibelleGroupe", rcdTmiArg, "grpLibelle");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmCodeEntite", rcdTmiArg, "grpCodeEntite");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmCodeDossier", rcdTmiArg, "misCodeDossier");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmNoEnregMission", rcdTmiArg, "misNoEnreg");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmDateDebMission", rcdTmiArg, "misDateDebut");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmDateFinMission", rcdTmiArg, "misDateFin");
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdTrmArg, "trmLibelleMission", ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmiArg, "micLibelleMission"), true));
			
			// Key made of the entity, group, dossier, mission and millesime codes, with nulls
			// turned into empty text by szNullVide. Example: "E", "G", "D1", "M", "01" gives
			// "EGD1M01". There is no separator, so different code splits can give the same key.
			string szVeriUnique = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmiArg, "grpCodeEntite")) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmiArg, "grpCodeGroupe")) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmiArg, "misCodeDossier")) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmiArg, "micCodeMission")) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmiArg, "misCodeMillesime"));
			// Mid(s, 1, 300) keeps at most the first 300 characters, so a longer concatenation is
			// cut, not rejected.
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdTrmArg, "trmEntGrpDosMisMil", Strings.Mid(szVeriUnique, 1, 300));
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmMisJourFacturation", rcdTmiArg, "miaJourFacturation");
			// tmiMisModeValorisation is the alias the main SELECT gives to the product code of the
			// valuation mode.
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmMisModeValorisation", rcdTmiArg, "tmiMisModeValorisation");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmMisVerrouillee", rcdTmiArg, "misVerrouillee");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmMisCloturee", rcdTmiArg, "misCloture");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmMisModeReglement", rcdTmiArg, "miaModeReglement");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmMisDelaiReglement", rcdTmiArg, "miaDelaiReglement");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmMisDateReglement", rcdTmiArg, "miaDateReglement");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmMisLimiterFraisComplAuxFO_AC", rcdTmiArg, "miaLimiterFraisComplAuxFO_AC");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmMisTauxTVA", rcdTmiArg, "miaTauxTVA");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmMisResponsableMission", rcdTmiArg, "misResponsableMission");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmMisCollaborateurMission", rcdTmiArg, "misCollaborateurMission");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmMisNoEnregAdr", rcdTmiArg, "miaNoEnregAdr");
			ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdTrmArg, "trmMisInclureActiviteDansAdresse", rcdTmiArg, "miaInclureActiviteDansAdresse");
		}
		
		private void RenseignerTrmEtatRegle(ref StruPortefClient strPortefClientArg)
		{
			bool bSortieCycle;
			string szFiltreWhere, vvszSqlStringAdoDao;
			Recordset rcdWhereAdoDao;
			int lCpt, lCptRafraich;
			
			lCpt = 0;
			
			rcdWhereAdoDao = new Recordset();
			
			ArgumentsDAO.AffCompteurInFrmMain01("Recherche regle de mission");
			
			szFiltreWhere = "trmNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.strArg.GetUserIdCoalaFrm(), false);
			szFiltreWhere = szFiltreWhere + " And trmCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strPortefClientArg.vszCodeApplicationForTrm, false);
			
			// Resets every row first, so a row with no matching invoice line keeps "A générer"
			// even if an earlier run had marked it.
			vvszSqlStringAdoDao = "Update TempRptMisRegles Set ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "trmEtatRegle = " + ClassesDAO.Library.szRenvChaineSQL("A générer", false);
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + Strings.Space(1) + "Where" + Strings.Space(1);
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + szFiltreWhere;
			
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vvszSqlStringAdoDao, strPortefClientArg.strArg.strTbaSql, (EnumAffDialogException) (0), (EnumEndPrgException) (0), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			
			// A rule row is joined to every invoice line with the same mission record number and
			// category record, so one row can appear several times. Each hit overwrites the same
			// row, so the last matching line read wins.
			vvszSqlStringAdoDao = "Select Trm01.*, Fac01.facDate, Fac01.facNoEnreg, Lfa01.lfaNoEnreg ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "From TempRptMisRegles As Trm01 ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Inner Join LignesFactures As Lfa01 ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "On (Lfa01.lfaNoEnregMis = Trm01.trmNoEnregMission And ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Trm01.trmNoEnregCaf = Lfa01.lfaNoEnregCaf) ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Inner Join Factures As Fac01 ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "On (Fac01.facNoEnreg = Lfa01.lfaNoEnregFac) ";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Where" + Strings.Space(1) + szFiltreWhere;
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + Strings.Space(1) + "And" + Strings.Space(1);
			// Manual invoices, facManuelle other than 0 and not null, are left out.
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "(Fac01.facManuelle = 0 Or Fac01.facManuelle Is Null)";
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + Strings.Space(1) + "And" + Strings.Space(1);
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + "Fac01.facEtat In (";
			// The second argument to szRenvChaineSQL is true for the first value of the In list
			// and false for the last. The same pattern is used for the SET list further down.
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + ClassesDAO.Library.szRenvChaineSQL("I", true);
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + ClassesDAO.Library.szRenvChaineSQL("C", false);
			vvszSqlStringAdoDao = vvszSqlStringAdoDao + ")" + Strings.Space(1);
			
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdWhereAdoDao, vvszSqlStringAdoDao, strPortefClientArg.strArg);
			
			// Starts far below zero so that the first row already passes the refresh test: 1 >
			// -100000 + 155. After that the counter is redrawn only when it passes the last shown
			// value by more than 155, that is at 1, 157, 313 and so on.
			lCptRafraich = -100000;
			
			// The loop runs only when RecordCount is above zero, and stops at EOF.
			if (rcdWhereAdoDao.RecordCount > 0)
			{
				rcdWhereAdoDao.MoveFirst();
				
				bSortieCycle = false;
				
				do 
				{
					if (!rcdWhereAdoDao.EOF)
					{
						// Both dates are moved to the end of their month before iCompDate, so an
						// invoice dated on day 5 matches a rule month stored as day 1 of the same
						// month. The update runs only when iCompDate returns 0.
						if (ClassesDAO.CopyLibrary.iCompDate(ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdWhereAdoDao, "facDate")), ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdWhereAdoDao, "trmRegMois"))) == 0)
						{
							vvszSqlStringAdoDao = "Update TempRptMisRegles Set ";
							vvszSqlStringAdoDao = vvszSqlStringAdoDao + "trmLfaNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdWhereAdoDao, "lfaNoEnreg"), true);
							vvszSqlStringAdoDao = vvszSqlStringAdoDao + "trmFacNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdWhereAdoDao, "facNoEnreg"), true);
							vvszSqlStringAdoDao = vvszSqlStringAdoDao + "trmEtatRegle = " + ClassesDAO.Library.szRenvChaineSQL("Généré", false);
							vvszSqlStringAdoDao = vvszSqlStringAdoDao + Strings.Space(1) + "Where" + Strings.Space(1) + szFiltreWhere;
							vvszSqlStringAdoDao = vvszSqlStringAdoDao + Strings.Space(1) + "And" + Strings.Space(1);
							// trmNoEnreg is the sequence number given during the fill. Together
							// with the poste and code application filter, it picks out exactly one
							// row.
							vvszSqlStringAdoDao = vvszSqlStringAdoDao + "trmNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdWhereAdoDao, "trmNoEnreg"), false);
							ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vvszSqlStringAdoDao, strPortefClientArg.strArg.strTbaSql, (EnumAffDialogException) (0), (EnumEndPrgException) (0), ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
						}
						lCpt++;
						if (lCpt > lCptRafraich + 155)
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Recherche etat regle de mission " + Convert.ToString(lCpt));
							lCptRafraich = lCpt;
						}
						rcdWhereAdoDao.MoveNext();
					}
					else
					{
						bSortieCycle = true;
					}
				}
				while (!bSortieCycle);
			}
			
			rcdWhereAdoDao.Close();
			
		}
		
		/// <summary>
		/// Turns the mission's payment settings into the payment-terms text stored in
		/// trmConditionReglement. It copies the TableMissionAutre fields into a
		/// StruDateDelaiRgltForImpr set up as not printing an invoice, with amount 0, and hands it
		/// to ImprFact02.
		/// </summary>
		private string szRenvModeReglementWithMission(ref TableMissions strMisArg, ref TableMissionAutre strMiaArg)
		{
			string functionReturnValue;
			StruDateDelaiRgltForImpr strDateDelaiRglt = new StruDateDelaiRgltForImpr();
			
			strDateDelaiRglt.Initialize();
			
			// vlRegltJourFacturation and viRegltEchJourDateFacture both receive
			// viMiaEchJourDateFacture.
			strDateDelaiRglt.vlRegltJourFacturation = strMiaArg.viMiaEchJourDateFacture;
			strDateDelaiRglt.vszRegltModeReglement = strMiaArg.vszMiaModeReglement;
			strDateDelaiRglt.vlRegltDelaiReglement = strMiaArg.vlMiaDelaiReglement;
			strDateDelaiRglt.vlRegltDateReglement = strMiaArg.vlMiaDateReglement;
			strDateDelaiRglt.viRegltDeCeMois = strMiaArg.viMiaDeCeMois;
			strDateDelaiRglt.viRegltEchJourDateFacture = strMiaArg.viMiaEchJourDateFacture;
			strDateDelaiRglt.vlRegltNombreEcheance = strMiaArg.vlMiaNombreEcheance;
			strDateDelaiRglt.vszRegltTypeEcheance = strMiaArg.vszMiaTypeEcheance;
			strDateDelaiRglt.vlRegltNbreJoursMoisSemEcheance = strMiaArg.vlMiaNbreJoursMoisSemEcheance;
			strDateDelaiRglt.bImpressionFacture = false;
			strDateDelaiRglt.lfMontantHT = 0;
			strDateDelaiRglt.viImprFactureSupprEnVotreAimable = default(int?);
			
			// Unlike the SQL calls in this class, which cast 0 for both exception flags, this call
			// passes EnumEndPrgException.Yes and EnumAffDialogException.Yes.
			functionReturnValue = ClassesDAO.ImprFact02.szRenvModeReglementWithStruDateDelaiRgltForImpr(ref strDateDelaiRglt, EnumEndPrgException.Yes, EnumAffDialogException.Yes);
			
			return functionReturnValue;
		}
		
		/// <summary>
		/// Main fill. When bOpenCloseDatabaseArg is true it opens the base at the start and closes
		/// it at the end. When false the caller must already hold an open connection in
		/// strArg.strTbaSql. bWithInfoBancaires adds the invoicing-day date and two formatted RIBs
		/// to each row, at the cost of several helper calls per row.
		/// </summary>
		public void LancerRemplirTempRptMisReglesWithStruPortefClient(ref StruPortefClient strPortefClientArg, bool bWithInfoBancaires, bool bOpenCloseDatabaseArg)
		{
			bool bSortieCycle;
			bool bSansDossiers;
			string szFiltreWhere, szFiltreWhereRégles, vvszSqlStringAdoDao;
			string szFiltreWhereDos, szFiltreWhereDos_R;
			Recordset rcdWhereAdoDao;
			TableMissions strMis = new TableMissions();
			TableMissionAutre strMia = new TableMissionAutre();
			StruUnEltLignePrelev2 strUneLignePrel2 = new StruUnEltLignePrelev2();
			int lCpt, lCptRafraich;
			DateTime? dDateCalc;
			
			rcdWhereAdoDao = new Recordset();
			
			strUneLignePrel2.Initialize();
			
			if (bOpenCloseDatabaseArg)
			{
				// Opens the GI base with 3 as the connection argument, before any SQL below.
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPortefClientArg.strArg, 3, EnumBaseOpened.BaseGI, (EnumAffDialogException) (0), (EnumEndPrgException) (0));
			}
			
			// Runs before numbering restarts at 1 below, with the same code application used to
			// stamp the new rows.
			ClassesDAO.SupprTablesTemp01.SupprTempRptMisRegles(strPortefClientArg.strArg, strPortefClientArg.vszCodeApplicationForTrm);
			
			szFiltreWhereDos = "";
			
			// Dossier criteria from the main filter, written against the Dossiers table name used
			// in the SELECT.
			szFiltreWhere = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptDossier(ref strPortefClientArg.strFiltrePrcp01, "Dossiers");
			
			szFiltreWhereDos_R = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptDossierZonesLibres(ref strPortefClientArg.strFiltrePrcp01, "DossierZonesLibres");
			
			// The free-zone criteria refer to DossierZonesLibres, which the SELECT left-joins, so
			// they can be appended to the dossier criteria.
			if (Strings.Len(szFiltreWhereDos_R) > 0)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szFiltreWhere);
				
				szFiltreWhere += szFiltreWhereDos_R;
			}
			
			// Month range on regMois, each bound added only when set. Regles is left-joined, so
			// with a bound set, missions with no rule have a null regMois and fail the comparison,
			// which drops them from the result.
			if (! ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szFiltreWhere);
				szFiltreWhere = szFiltreWhere + "regMois >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
			}
			
			if (! ClassesDAO.CopyLibrary.bTesteIsNull(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szFiltreWhere);
				szFiltreWhere = szFiltreWhere + "regMois <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
			}
			
			// Mission criteria written against the alias Mis01. The six true and two false flags
			// choose which criteria szRenvQryWhereRptMissions includes.
			szFiltreWhereRégles = ClassesDAO.ElementsFacturation01.szRenvQryWhereRptMissions(ref strPortefClientArg.strFiltrePrcp01, "Mis01", true, true, true, true, true, true, false, false);
			
			lCpt = 0;
			
			// LEFT JOIN on Regles gives one row per rule, and one row with null rule columns for a
			// mission without rules. The INNER JOIN on Dossiers drops missions whose dossier
			// record is missing. nomDossier is an explicit alias, because Dossiers.* is mixed with
			// other tables' columns.
			vvszSqlStringAdoDao = "SELECT Mis01.*, Dossiers.*, DossierAutre.*, DossierQuatre.*, ";
			vvszSqlStringAdoDao += "Dossiers.dosNomDossier as nomDossier, ";
			vvszSqlStringAdoDao += "Reg01.regNoEnreg,";
			vvszSqlStringAdoDao += "Reg01.regRegroupement,";
			vvszSqlStringAdoDao += "Reg01.regRang,";
			vvszSqlStringAdoDao += "Reg01.regMois,";
			vvszSqlStringAdoDao += "Caf01.cafCodeCategorie, Caf01.cafNoEnreg,";
			vvszSqlStringAdoDao += "Reg01.regCodeStatistique,";
			vvszSqlStringAdoDao += "Reg01.regNumeroOrdre,";
			vvszSqlStringAdoDao += "Reg01.regLibelle,";
			vvszSqlStringAdoDao += "Reg01.regPourcentage,";
			vvszSqlStringAdoDao += "Reg01.regMontant,";
			vvszSqlStringAdoDao += "Reg01.regCompte,";
			vvszSqlStringAdoDao += "Reg01.regCodeCommentaire, ";
			vvszSqlStringAdoDao += "Reg01.regCodeSectionAnalytique, ";
			vvszSqlStringAdoDao += "Prd01.prdCodeProduit As tmiMisModeValorisation ";
			vvszSqlStringAdoDao += "FROM viewMissions03 As Mis01 ";
			vvszSqlStringAdoDao += "LEFT JOIN Regles As Reg01 ON (Mis01.misNoEnreg = Reg01.regNoEnregMis) ";
			vvszSqlStringAdoDao += "INNER JOIN Dossiers ON (Mis01.misNoEnregDos = Dossiers.dosNoEnreg) ";
			vvszSqlStringAdoDao += "Left Join DossierZonesLibres ON (DossierZonesLibres.dozNoEnregDos = Mis01.misNoEnregDos) ";
			vvszSqlStringAdoDao += "Left Join DossierAutre ON (DossierAutre.dodNoEnregDos = Mis01.misNoEnregDos) ";
			vvszSqlStringAdoDao += "Left Join DossierQuatre ON (DossierQuatre.doqNoEnregDos = Mis01.misNoEnregDos) ";
			vvszSqlStringAdoDao += "LEFT JOIN CategorieFamille As Caf01 ON (Reg01.regNoEnregCaf = Caf01.cafNoEnreg) ";
			vvszSqlStringAdoDao += "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Mis01.miaNoEnregPrdModeValorisation) ";
			
			// Despite its name, bSansDossiers is true when at least one filter is present, and
			// only then is a WHERE added. With both filters empty, every row of viewMissions03 is
			// read.
			bSansDossiers = false;
			
			// Each piece is added to szFiltreWhereDos after a call to AjoutAndSqlWhereFrm on the
			// accumulated string, dossier criteria first, then mission criteria.
			if (Strings.Len(szFiltreWhere) > 0)
			{
				bSansDossiers = true;
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szFiltreWhereDos);
				szFiltreWhereDos = szFiltreWhereDos + Strings.Space(1) + szFiltreWhere;
			}
			
			if (Strings.Len(szFiltreWhereRégles) > 0)
			{
				bSansDossiers = true;
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szFiltreWhereDos);
				szFiltreWhereDos = szFiltreWhereDos + Strings.Space(1) + szFiltreWhereRégles;
			}
			
			if (bSansDossiers)
			{
				vvszSqlStringAdoDao = vvszSqlStringAdoDao + Strings.Space(1) + "Where" + Strings.Space(1);
				vvszSqlStringAdoDao += szFiltreWhereDos;
			}
			
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdWhereAdoDao, vvszSqlStringAdoDao, strPortefClientArg.strArg);
			
			// Opens the destination recordset on TempRptMisRegles before the loop. Every row is
			// then added with AddNew, filled, and committed with
			// UpdateAfterAddNewRecordSetRcdDest. It is closed after the loop.
			ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strPortefClientArg.strRcdDestTrm, strPortefClientArg.strArg);
			
			lCptRafraich = -100000;
			
			if (rcdWhereAdoDao.RecordCount > 0)
			{
				rcdWhereAdoDao.MoveFirst();
				
				bSortieCycle = false;
				
				do 
				{
					if (!rcdWhereAdoDao.EOF)
					{
						// lCpt becomes trmNoEnreg, so rows are numbered 1, 2, 3 in read order
						// within this user and code application. RenseignerTrmEtatRegle relies on
						// that number to update one row.
						lCpt++;
						ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strPortefClientArg.strRcdDestTrm, strPortefClientArg.strArg);
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmNoPoste", strPortefClientArg.strArg.GetUserIdCoalaFrm());
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmCodeApplication", strPortefClientArg.vszCodeApplicationForTrm);
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmNoEnreg", lCpt);
						RensFieldsTrmWithFieldsMission(ref strPortefClientArg.strRcdDestTrm.rcdDest, ref rcdWhereAdoDao);
						// Stores the filter's date bounds on every row, including unset ones.
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmDateDebFrm", strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmDateFinFrm", strPortefClientArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmLibelleDossier", rcdWhereAdoDao, "nomDossier");
						
						// Display key: raison sociale, dossier code and millesime separated by
						// single spaces and cut to 300 characters. Example: "R", "D1", "M1" gives
						// "R D1 M1". A null raison gives " D1 M1".
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmDosRaisonSocialeCodeDosssierMillesime", Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdWhereAdoDao, "dosRaisonSociale")) + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdWhereAdoDao, "misCodeDossier")) + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdWhereAdoDao, "misCodeMillesime")), 1, 300));
						
						// Rule columns copied inline, with the same mapping as
						// RensFieldsTrmWithFieldsRegles. For a mission without rules they are all
						// null.
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmRegNoEnreg", rcdWhereAdoDao, "regNoEnreg");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmRegRegroupement", rcdWhereAdoDao, "regRegroupement");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmRegRang", rcdWhereAdoDao, "regRang");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmRegMois", rcdWhereAdoDao, "regMois");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmRegCategorie", rcdWhereAdoDao, "cafCodeCategorie");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmNoEnregCaf", rcdWhereAdoDao, "cafNoEnreg");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmRegCodeStatistique", rcdWhereAdoDao, "regCodeStatistique");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmRegNumeroOrdre", rcdWhereAdoDao, "regNumeroOrdre");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmRegLibelle", rcdWhereAdoDao, "regLibelle");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmRegPourcentage", rcdWhereAdoDao, "regPourcentage");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmRegMontant", rcdWhereAdoDao, "regMontant");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmRegCompte", rcdWhereAdoDao, "regCompte");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmRegCodeSectionAnalytique", rcdWhereAdoDao, "regCodeSectionAnalytique");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmRegCodeCommentaire", rcdWhereAdoDao, "regCodeCommentaire");
						
						// strMis and strMia are created once, outside the loop. Only these five
						// strMia fields are refreshed per row, and the other fields read by
						// szRenvModeReglementWithMission keep their values from construction.
						strMia.vlMiaDelaiReglement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdWhereAdoDao, "miaDelaiReglement");
						strMia.vlMiaDateReglement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdWhereAdoDao, "miaDateReglement");
						strMia.viMiaDeCeMois = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdWhereAdoDao, "miaDeCeMois");
						strMia.vszMiaModeReglement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdWhereAdoDao, "miaModeReglement");
						strMia.viMiaEchJourDateFacture = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdWhereAdoDao, "miaEchJourDateFacture");
						
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmConditionReglement", szRenvModeReglementWithMission(ref strMis, ref strMia));
						
						if (bWithInfoBancaires)
						{
							// Default is the rule month itself. It is replaced only when the
							// mission's invoicing day is above 0, regMois is not null, and that
							// day is smaller than regMois's day of month. Example: regMois on day
							// 31 with invoicing day 15 gives day 15 of the same month and year.
							// Invoicing day 0, or one at or after regMois's day, keeps regMois.
							dDateCalc = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdWhereAdoDao, "regMois");
							
							if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdWhereAdoDao, "miaJourFacturation")) > 0 && !ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdWhereAdoDao, "regMois") && ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdWhereAdoDao, "miaJourFacturation")) < ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdWhereAdoDao, "regMois")))
							{
								dDateCalc = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdWhereAdoDao, "regMois")), ClassesDAO.CopyLibrary.lMoisDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdWhereAdoDao, "regMois")), ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdWhereAdoDao, "miaJourFacturation")));
							}
							
							ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmRegMoisJourFacturation", dDateCalc);
							
							// The dossier structures of the shared line structure are loaded from
							// the current row, for the two RIB lookups below.
							ClassesDAO.RensStructTables.RensStruTableDossiers(rcdWhereAdoDao, strUneLignePrel2.strDos);
							ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(rcdWhereAdoDao, strUneLignePrel2.strDod);
							ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(rcdWhereAdoDao, strUneLignePrel2.strDoq);
							
							// The same structure is reset and given a new
							// vszFacInformationsBancaires value before each lookup, so
							// trmDosRIBPaye and trmDosRIBGesCab each come from their own call.
							ClassesDAO.ImprFact03.RazInformationsBancairesFacture(ref strUneLignePrel2);
							
							strUneLignePrel2.strFac.vszFacInformationsBancaires = "PAYE";
							
							ClassesDAO.ImprFact03.RenvInformationsBancairesFacture(ref strUneLignePrel2);
							
							ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmDosRIBPaye", strUneLignePrel2.szRIBFormate);
							
							ClassesDAO.ImprFact03.RazInformationsBancairesFacture(ref strUneLignePrel2);
							
							strUneLignePrel2.strFac.vszFacInformationsBancaires = "GESCAB";
							
							ClassesDAO.ImprFact03.RenvInformationsBancairesFacture(ref strUneLignePrel2);
							
							ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strPortefClientArg.strRcdDestTrm.rcdDest, "trmDosRIBGesCab", strUneLignePrel2.szRIBFormate);
						}
						
						// Commits the row. Without this call, the next AddNew starts a fresh row
						// and the current one is not stored.
						ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strPortefClientArg.strRcdDestTrm, strPortefClientArg.strArg);
						
						// Same throttle as in RenseignerTrmEtatRegle: the message is redrawn on
						// row 1, then after each further 156 rows.
						if (lCpt > lCptRafraich + 155)
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données mission " + Convert.ToString(lCpt));
							lCptRafraich = lCpt;
						}
						rcdWhereAdoDao.MoveNext();
					}
					else
					{
						bSortieCycle = true;
					}
				}
				while (!bSortieCycle);
			}
			
			rcdWhereAdoDao.Close();
			
			// The destination recordset must be closed before the SQL updates below, so they see
			// every added row.
			ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strPortefClientArg.strRcdDestTrm, strPortefClientArg.strArg);
			
			// Generation state comes before the labels, and bDosArg is true here, so the dossier
			// fields and all dossier fallbacks are filled.
			RenseignerTrmEtatRegle(ref strPortefClientArg);
			
			RensLibelleTempRptMisRegles(ref strPortefClientArg.strArg, strPortefClientArg.vszCodeApplicationForTrm, true);
			
			// Closes the base only when this method opened it, leaving a caller-owned connection
			// open.
			if (bOpenCloseDatabaseArg)
			{
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPortefClientArg.strArg.strTbaSql);
			}
			
		}
		
		/// <summary>
		/// Entry point that takes its filter from the user's main filter: it converts
		/// ArgumentsDAO.strFiltrePrcp01 through AppliFiltrePrcp01. It then runs the fill without
		/// bank data, opening and closing the base itself.
		/// </summary>
		public void LancerRemplirTempRptMisReglesWithStruArg(StruArg strArgArg)
		{
			StruPortefClient strPortefClient = new StruPortefClient(ArgumentsDAO, ClassesDAO);
			
			strPortefClient.Initialize();
			
			// Sets the code application on the portfolio structure and attaches strArgArg. The
			// code application then scopes every row written and updated.
			strPortefClient.SetCodeAppliEleFactAndStruArg(ref strArgArg);
			
			ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
			
			ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
			
			AppliFiltrePrcp01 strAppliFiltrePrcp01Etat00 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			
			strPortefClient.strFiltrePrcp01 = strAppliFiltrePrcp01Etat00.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
			
			LancerRemplirTempRptMisReglesWithStruPortefClient(ref strPortefClient, false, true);
		}
		
		/// <summary>
		/// Same as the StruArg entry, but the filter is taken as given from strTbaTbqArg, without
		/// going through AppliFiltrePrcp01.
		/// </summary>
		public void LancerRemplirTempRptMisReglesWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
		{
			StruPortefClient strPortefClient = new StruPortefClient(ArgumentsDAO, ClassesDAO);
			
			strPortefClient.Initialize();
			
			strPortefClient.SetCodeAppliEleFactAndStruArg(ref strTbaTbqArg.strArg);
			
			ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
			
			ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
			
			strPortefClient.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
			
			LancerRemplirTempRptMisReglesWithStruPortefClient(ref strPortefClient, false, true);
		}
		
		/// <summary>
		/// Returns the same fixed descriptive text whatever bWithCRLFArg is.
		/// </summary>
		public string szRenvListeFieldsMissions8ForExportExcel(bool bWithCRLFArg)
		{
			string functionReturnValue;
			string szListeFields;
			
			szListeFields = "Tous les champs de la vue viewMissionsForTgi02";
			
			functionReturnValue = szListeFields;
			
			return functionReturnValue;
		}
		
		/// <summary>
		/// Comma-separated column list for exporting viewReglesForTgi02. Every group except the
		/// last ends with ", ", so whatever AjoutCRLFSqlWhereFrm adds between groups still leaves a
		/// valid list. bWithCRLFArg is passed to each of those calls.
		/// </summary>
		public string szRenvListeFieldsRegles3ForExportExcel(bool bWithCRLFArg)
		{
			string functionReturnValue;
			string szListeFields;
			
			szListeFields = "regNoEnreg, grpCodeEntite, dosNomEntite, dosRaisonSocialeEntite, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szListeFields, bWithCRLFArg);
			szListeFields += "grpCodeGroupe, misCodeDossier, dosNomDossier, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szListeFields, bWithCRLFArg);
			szListeFields += "dosRaisonSociale, dosCompteClient, micCodeMission, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szListeFields, bWithCRLFArg);
			szListeFields += "micLibelleMission, misCodeMillesime, regRegroupement, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szListeFields, bWithCRLFArg);
			szListeFields += "regMois, regCodeStatistique, regNumeroOrdre, regLibelle, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szListeFields, bWithCRLFArg);
			szListeFields += "regPourcentage, regMontant, regCompte, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szListeFields, bWithCRLFArg);
			szListeFields += "regCodeSectionAnalytique, regCodeCommentaire, regRegleNonReconductible, regRang, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szListeFields, bWithCRLFArg);
			szListeFields += "cafCodeCategorie, cafLibelleCategorie";
			
			functionReturnValue = szListeFields;
			
			return functionReturnValue;
		}
		
		
		/// <summary>
		/// Exports the rules of a single mission to an Excel file. It resets a fresh filter, fills
		/// its export part with the Regles3 column list, a WHERE on that mission's misNoEnreg, the
		/// view name and the file name, and hands it to AttacherTable01.
		/// </summary>
		public void LancerExportExcelElementFacturationWithStruMissionBudget(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
		{
			string szPathFile;
			string szClauseWhere;
			AppliFiltrePrcp01 strAppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
			
			strFiltrePrcp01.Initialize();
			
			strAppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strFiltrePrcp01);
			
			// The clause already contains the WHERE keyword and its leading space, so the export
			// helper receives a complete clause. The mission number comes from
			// strGestionMissDossPriberelArg, while the connection arguments come from
			// strMissionBudgetArg.
			szClauseWhere = " WHERE misNoEnreg = ";
			szClauseWhere += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg, false);
			
			szPathFile = "PlanFacturation";
			
			// The list is built without line breaks, so it can be placed straight into the SELECT.
			strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = szRenvListeFieldsRegles3ForExportExcel(false);
			strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szClauseWhere;
			strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
			strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewReglesForTgi02";
			strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szPathFile;
			
			AttacherTable01 usrExportVersExcelDAO = new AttacherTable01(ArgumentsDAO, ClassesDAO);
			// The filter is passed with true as the last argument.
			usrExportVersExcelDAO.LancerExportVersExcelDAOWithStruFiltrePrcp01(strMissionBudgetArg.strArg, strFiltrePrcp01, true);
		}
	}
}
