/*
 * Fills the scratch table TempPlannColl01 for a budget or planning report, then works out summary
 * columns in it. The entry point opens the database and copies the rows of viewEtatsBudgets01 that
 * pass a WHERE clause built from the report filters. It then has Tgi06 run its own fill step,
 * deletes collaborators outside a chosen team, and writes per-group durations, start and end
 * hours, and text totals. Every statement on the table is limited by tncNoPoste (the value of
 * GetUserIdCoalaFrm) and tncCodeApplication, so rows of other users or applications are never
 * touched. The StruEtatBudget passed by ref carries the shared state between steps: the filters,
 * the destination recordset strRcdDestTnc, the recordset rcdTncOrig and the break-tracking
 * structure strRuptTnc01.
 */
using System;
using System.Windows.Forms;

namespace BillingDAO.EtatsGI2Priberel
{
	/// <summary>
	/// Holds no state of its own beyond the helper references, so every step reads and writes
	/// through the StruEtatBudget it is given. The public methods are RensLibelleTempPlannColl01,
	/// szRenvClauseWhereTempPlannColl01 and the two Lancer entry points; the private steps assume
	/// the connection in strArg.strTbaSql is already open.
	/// </summary>
	public class Tgi11
	{
		#region VARIABLES ET MEMBRES PRIVES

		/// <summary>
		/// Used here only to prepare the status line and to show progress texts during each long
		/// loop.
		/// </summary>
		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		/// <summary>
		/// Gives access to the string, date and SQL-literal helpers, the recordset and SQL
		/// execution helpers, the temp-table purge and the Tgi06 fill step; every database access
		/// in this class goes through it.
		/// </summary>
		private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
		/// <summary>
		/// Built in the constructor from the same two references that the other fields hold.
		/// </summary>
		private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		#endregion

		#region GETTER ET SETTER ET CONSTRUCTEUR

		/// <summary>
		/// Keeps the two shared helper objects by reference; nothing is read from the database
		/// until an entry point runs.
		/// </summary>
		public Tgi11(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
		}

		#endregion

		#region MISE A JOUR DES LIBELLES

		/// <summary>
		/// Completes labels and address fields with six UPDATE statements run one after another on
		/// the caller's rows of TempPlannColl01. Each statement is limited to the same tncNoPoste
		/// and tncCodeApplication values, so other sessions' rows keep their data. It is public and
		/// also closes RemplirTableTempPlannColl01WithTac, once the destination recordset has been
		/// closed, so all inserted rows are visible to these statements.
		/// </summary>
		public void RensLibelleTempPlannColl01(ref BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeApplicationArg)
		{
			string strSqlSrvr;
			int iCpt;

			// The counter starts at 0 and is raised before each statement, so the progress text
			// reads 1 to 6 in step with the six updates.
			iCpt = 0;
			iCpt = iCpt + 1;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
			// Replaces tncLibelleEntite with the dossier name by joining tncCodeEntite to
			// Dossiers.dosCodeDossier; rows whose entity code matches no dossier are left out of
			// the join and keep the value they already had.
			strSqlSrvr = "UPDATE TempPlannColl01 ";
			strSqlSrvr = strSqlSrvr + "Set TempPlannColl01.tncLibelleEntite = Dossiers.dosNomDossier ";
			strSqlSrvr = strSqlSrvr + "From TempPlannColl01, Dossiers ";
			strSqlSrvr = strSqlSrvr + "Where" + " ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncCodeEntite = Dossiers.dosCodeDossier And ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
			strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
			// Runs on the connection held in strTbaSql, which must already be open; in this class
			// LancerRemplirEtatsTempPlannColl01WithStruEtatBudget opens it first.
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSqlSrvr, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			iCpt = iCpt + 1;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
			// Where the view gave no mission label, the mission code is copied in, so later
			// groupings on tncLibelleMission do not meet a null label for rows that have a code.
			// Labels that are already set are not overwritten.
			strSqlSrvr = "UPDATE TempPlannColl01 ";
			strSqlSrvr = strSqlSrvr + "Set TempPlannColl01.tncLibelleMission = TempPlannColl01.tncCodeMission ";
			strSqlSrvr = strSqlSrvr + "Where" + " ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncLibelleMission Is Null And ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
			strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSqlSrvr, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			iCpt = iCpt + 1;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
			// The same fallback for the group label: only rows with a null tncLibelleGroupe get
			// the group code.
			strSqlSrvr = "UPDATE TempPlannColl01 ";
			strSqlSrvr = strSqlSrvr + "Set TempPlannColl01.tncLibelleGroupe = TempPlannColl01.tncCodeGroupe ";
			strSqlSrvr = strSqlSrvr + "Where" + " ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncLibelleGroupe Is Null And ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
			strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSqlSrvr, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			iCpt = iCpt + 1;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
			// Copies five address fields from Adresses, matched on tncNoEnregAdresses =
			// adrNoEnreg. Rows whose link is 0 are excluded explicitly, so they keep whatever
			// address columns they already hold.
			strSqlSrvr = "UPDATE TempPlannColl01 ";
			strSqlSrvr = strSqlSrvr + "Set TempPlannColl01.tncAdrAdresse1 = Adresses.adrNomVoie, ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncAdrAdresse2 = Adresses.adrAdresse2, ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncAdrAdresse3 = Adresses.adrAdresse3, ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncAdrCodePostal = Adresses.adrCodePostal, ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncAdrCommune = Adresses.adrVille ";
			strSqlSrvr = strSqlSrvr + "From TempPlannColl01, Adresses ";
			strSqlSrvr = strSqlSrvr + "Where" + " ";
			strSqlSrvr = strSqlSrvr + "(TempPlannColl01.tncNoEnregAdresses = Adresses.adrNoEnreg) And ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoEnregAdresses <> 0 And ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
			strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSqlSrvr, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			iCpt = iCpt + 1;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
			// The same fallback for the product label: only rows with a null tncLibelleProduit get
			// the product code.
			strSqlSrvr = "UPDATE TempPlannColl01 ";
			strSqlSrvr = strSqlSrvr + "Set TempPlannColl01.tncLibelleProduit = TempPlannColl01.tncCodeProduit ";
			strSqlSrvr = strSqlSrvr + "Where" + " ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncLibelleProduit Is Null And ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
			strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSqlSrvr, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			iCpt = iCpt + 1;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(iCpt));
			// Fills tncDateOnlyDate for every row of this user and application from tncDate
			// through dbo.vGIDateJJMMAAAAWithDateTime. The same SQL expression is the grouping and
			// matching key used later on tncDate.
			strSqlSrvr = "UPDATE TempPlannColl01 Set tncDateOnlyDate = ";
			strSqlSrvr = strSqlSrvr + "dbo.vGIDateJJMMAAAAWithDateTime(tncDate)" + " " + "Where" + " ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), false);
			strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeApplicationArg, false);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSqlSrvr, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}

		#endregion

		#region REMPLISSAGE TABLE TEMP

		#region REMPLISSAGE AVEC TAC

		/// <summary>
		/// Builds the condition text of a WHERE clause, without the Where keyword, from the filter
		/// structure. AjoutAndSqlWhereFrm is called before each condition is appended, which joins
		/// the conditions. With no active filter the result is an empty string, and the caller then
		/// selects without a clause. A true bWithDatasTacArg adds the product filter and compares
		/// dates on tacDateHeureDebut through the SQL date function; false compares on tagDate
		/// instead.
		/// </summary>
		public string szRenvClauseWhereTempPlannColl01(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg, bool bWithDatasTacArg)
		{
			string strReturn;
			string strLocalGroupCollabo;
			string strLocalNomChampDate;

			strReturn = "";
			// The entity filter applies only when a code is present; bTesteIsNull guards each
			// optional value so that an unset field adds nothing.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
				strReturn = strReturn + "grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
			}

			// Each group selector follows the same rule: 2 adds one equality, 3 adds a range whose
			// two bounds are each optional, and any other value adds no condition. Example:
			// selector 3 with a start code set and an empty end code adds only the misCodeDossier
			// >= condition with the formatted start code.
			switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
			{
				case 2:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
					}
					break;
				case 3:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "misCodeDossier >=" + " " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
					}
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "misCodeDossier <=" + " " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
					}
					break;
				default:
					break;
			}

			// Mission code filter, using the same 2/3 selector rule on micCodeMission.
			switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission)
			{
				case 2:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "micCodeMission = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission, false);
					}
					break;
				case 3:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "micCodeMission >=" + " " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb, false);
					}
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "micCodeMission <=" + " " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin, false);
					}
					break;
				default:
					break;
			}

			// Mission label filter on micLibelleMission; the range bounds in case 3 compare labels
			// as strings.
			switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.viGrpLibelleMission)
			{
				case 2:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMission))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "micLibelleMission = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMission, false);
					}
					break;
				case 3:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionDeb))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "micLibelleMission >=" + " " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionDeb, false);
					}
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionFin))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "micLibelleMission <=" + " " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionFin, false);
					}
					break;
				default:
					break;
			}

			// Millesime filter on misCodeMillesime, with the values vszMillesime001Frm,
			// vszMillesimeDebFrm and vszMillesimeFinFrm.
			switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime)
			{
				case 2:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "misCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm, false);
					}
					break;
				case 3:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "misCodeMillesime >=" + " " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm, false);
					}
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "misCodeMillesime <=" + " " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm, false);
					}
					break;
				default:
					break;
			}

			// The product filter is only added when bWithDatasTacArg is true; the other call shape
			// leaves prdCodeProduit out of the clause.
			if (bWithDatasTacArg)
			{
				switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpProduit)
				{
					case 2:
						if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit))
						{
							ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
							strReturn = strReturn + "prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit, false);
						}
						break;
					case 3:
						if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb))
						{
							ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
							strReturn = strReturn + "prdCodeProduit >=" + " " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb, false);
						}
						if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin))
						{
							ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
							strReturn = strReturn + "prdCodeProduit <=" + " " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin, false);
						}
						break;
					default:
						break;
				}
			}

			// The collaborator column is colCodeCollabo whichever value bWithDatasTacArg has.
			if (bWithDatasTacArg) { strLocalGroupCollabo = "colCodeCollabo"; } else { strLocalGroupCollabo = "colCodeCollabo"; }
			// Collaborator filter, using the same 2/3 selector rule as the other groups.
			switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi)
			{
				case 2:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + strLocalGroupCollabo + " = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, false);
					}
					break;
				case 3:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + strLocalGroupCollabo + " " + ">=" + " " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb, false);
					}
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + strLocalGroupCollabo + " " + "<=" + " " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin, false);
					}
					break;
				default:
					break;
			}
			// Blocked-collaborator filter: 1 keeps rows whose colEstBloque is 0, 2 keeps rows
			// where it is not 0, other values add nothing. IsNull makes a null colEstBloque count
			// as 0, so it passes filter 1 and fails filter 2.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive))
			{
				switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive)
				{
					case 1:
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "IsNull(colEstBloque, 0)" + " " + "=" + " " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
						break;
					case 2:
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "IsNull(colEstBloque, 0)" + " " + "<>" + " " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
						break;
					default:
						break;
				}
			}
			// Archived-dossier filter with the same 1/2 rule on dosArchive, null again counted as
			// 0.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive))
			{
				switch (strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive)
				{
					case 1:
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "IsNull(dosArchive, 0)" + " " + "=" + " " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
						break;
					case 2:
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
						strReturn = strReturn + "IsNull(dosArchive, 0)" + " " + "<>" + " " + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
						break;
					default:
						break;
				}
			}

			// szNullVide makes null and empty compare the same, so the signing-expert condition is
			// added only for a non-empty code.
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier) != "")
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
				strReturn = strReturn + "codeExpertComptableSignataire = ";
				strReturn = strReturn + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier, false);
			}

			// The dossier-manager condition follows the same non-empty rule.
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01) != "")
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
				strReturn = strReturn + "dosResponsableDossier = ";
				strReturn = strReturn + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01, false);
			}

			// A periodicity condition is added when the selector is set and is any value other
			// than 101. It then requires buaNoEnregMbu, with null counted as 0, to equal
			// vlNoEnreqPeriodicite.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.viGrpPeriodiciteBuaTac) && ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.viGrpPeriodiciteBuaTac) != 101)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
				strReturn = strReturn + "IsNull(buaNoEnregMbu, 0)" + " " + "=" + " " + ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.vlNoEnreqPeriodicite, false);
			}

			// The day-number condition is added only when viGrpQuantieme equals 2; it matches
			// buaQuantieme, null counted as 0, against vlQuantieme.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.viGrpQuantieme) && ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.viGrpQuantieme) == 2)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
				strReturn = strReturn + "IsNull(buaQuantieme, 0)" + " " + "=" + " " + ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.vlQuantieme, false);
			}

			// Picks the date expression for the period bounds: the converted tacDateHeureDebut
			// when TAC data is used, otherwise tagDate.
			if (bWithDatasTacArg) { strLocalNomChampDate = "dbo.vGIDateJJMMAAAAWithDateTime(tacDateHeureDebut)"; } else { strLocalNomChampDate = "tagDate"; }
			// Both period bounds are inclusive and each is added only when set. A start date alone
			// gives an open-ended period.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
				strReturn = strReturn + strLocalNomChampDate + " >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref strReturn);
				strReturn = strReturn + strLocalNomChampDate + " <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
			}
			return strReturn;
		}

		/// <summary>
		/// Rebuilds this user's rows of TempPlannColl01 from viewEtatsBudgets01. The steps are:
		/// build the filter, purge the old rows, read the view, append one destination row per
		/// source row through strRcdDestTnc, close both recordsets, then run
		/// RensLibelleTempPlannColl01. Rows are numbered in tncNoEnreg from 1, in the order the
		/// view returns them.
		/// </summary>
		private void RemplirTableTempPlannColl01WithTac(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
		{
			bool bLocalSortir;
			string strSqlSrvr, strl_Where;
			int iCpt, iNoUltimeCompteurCpt;
			ADODB.Recordset rcdrset = new ADODB.Recordset();
			// iNoSemaine and iNoAnnee receive their values by ref from RenvoieDateNoSemAnnee for
			// each row; only the week number is written to the table.
			int iNoSemaine = 0;
			int iNoAnnee = 0;
			int iTmpMinute;
			// Stays 0 here and is passed as the second argument to vHourAddWithHourZero when the
			// duration time is built.
			int iNbreEnregTendance = 0;
			DateTime? DtDateTimeHeureDebutPourSemaine;
			DtDateTimeHeureDebutPourSemaine = null;

			// The clause is built with true, so it includes the product filter and compares dates
			// on tacDateHeureDebut.
			strl_Where = szRenvClauseWhereTempPlannColl01(ref strEtatBudgetArg, true);

			ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
			// The user's old rows are removed before any insert, so the table holds only rows from
			// this run when the later steps read it.
			ClassesDAO.SupprTablesTemp01.SupprTempPlannColl01(strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt);

			ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données");
			iCpt = 0;
			strSqlSrvr = "Select * From viewEtatsBudgets01";
			// Len of an empty clause is 0, and the whole view is then selected without a Where
			// keyword.
			if (Microsoft.VisualBasic.Strings.Len(strl_Where) > 0)
			{
				strSqlSrvr = strSqlSrvr + " " + "Where" + " ";
				strSqlSrvr = strSqlSrvr + strl_Where;
			}
			// The source recordset is opened first; the destination recordset in strRcdDestTnc is
			// then closed and reopened so that AddNew can be used on it.
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdrset, strSqlSrvr, strEtatBudgetArg.strArg);
			ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEtatBudgetArg.strRcdDestTnc, strEtatBudgetArg.strArg);

			// Starting far below zero makes the first row show a progress message. With the +55
			// gap, messages then appear at rows 1, 57, 113 and so on.
			iNoUltimeCompteurCpt = -100000;
			// An empty result skips the loop entirely; the recordsets are still closed and the
			// label pass still runs.
			if (rcdrset.RecordCount > 0)
			{
				rcdrset.MoveFirst();
				bLocalSortir = false;
				while (!bLocalSortir)
				{
					if (!rcdrset.EOF)
					{
						// The start date and time is read once per row and reused for the week
						// text, the month, the week number, the duration and the start hour.
						DtDateTimeHeureDebutPourSemaine = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdrset, "tacDateHeureDebut");

						iCpt = iCpt + 1;
						// Each row is opened with AddNew here and committed by
						// UpdateAfterAddNewRecordSetRcdDest at the end of the iteration, before
						// the source cursor moves on.
						ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTnc, strEtatBudgetArg.strArg);
						// The user and application keys are written on every row; all later
						// queries in this class filter on them.
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoPoste", strEtatBudgetArg.strArg.GetUserIdCoalaFrm());
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeApplication", strEtatBudgetArg.vszCodeApplicationForTbt);
						// tncNoEnreg takes the running counter, so numbers are consecutive from 1
						// within this fill.
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoEnreg", iCpt);
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeMillesime", rcdrset, "misCodeMillesime");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeMission", rcdrset, "micCodeMission");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeGroupe", rcdrset, "grpCodeGroupe");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoEnregGrp", rcdrset, "grpNoEnreg");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoEnregMic", rcdrset, "micNoEnreg");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoEnregMis", rcdrset, "misNoEnreg");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncLibelleGroupe", rcdrset, "grpLibelle");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeEntite", rcdrset, "grpCodeEntite");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeDossier", rcdrset, "misCodeDossier");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeProduit", rcdrset, "prdCodeProduit");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncCodeCollabo", rcdrset, "colCodeCollabo");
						// Joins the mission and product labels with a slash, null parts becoming
						// empty. Example: mission Audit with no product gives Audit/.
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncLibMisAct", ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdrset, "micLibelleMission")) + "/" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdrset, "prdLibelleProduit")));
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncLibelleMission", rcdrset, "micLibelleMission");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncLibelleCollabo", rcdrset, "colNom");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncLibelleDossier", rcdrset, "dosNom");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncLibelleProduit", rcdrset, "prdLibelleProduit");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoEnregAdresses", rcdrset, "miaNoEnregAdr");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosResponsableEntreprise", rcdrset, "dosResponsableEntreprise");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosRaisonSociale", rcdrset, "dosRs");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosAdresse1", rcdrset, "dosAdresse1");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosAdresse2", rcdrset, "dosAdresse2");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosAdresse3", rcdrset, "dosAdresse3");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosCodePostal", rcdrset, "dosCodePostal");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosCommune", rcdrset, "dosVille");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDosTelephone", rcdrset, "dosTelephone");
						// tncDate keeps the full start date and time; the date-only form is built
						// later in SQL.
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDate", rcdrset, "tacDateHeureDebut");
						// When the start date is null, the week description, the day text and
						// tncMois are not written for that row.
						if (!ClassesDAO.CopyLibrary.bTesteIsNull(DtDateTimeHeureDebutPourSemaine))
						{
							// Builds the week text as the lowered weekday and day of the week's
							// first date, the month, the word au, then the lowered weekday and day
							// of the week's last date and the month. Both month names come from
							// the row's own start date, not from the first or last date of the
							// week.
							string strSaisieDateMois = ClassesDAO.Library.szFirstCaracterLower(ClassesDAO.Library.szRenvoieJourSemaine(ClassesDAO.Library.vRechDateDebSemaine(DtDateTimeHeureDebutPourSemaine)))
                                + " "
                                + System.Convert.ToString(ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.Library.vRechDateDebSemaine(DtDateTimeHeureDebutPourSemaine)))
                                + " "
                                + ClassesDAO.Library.szFirstCaracterLower(ClassesDAO.Library.szRenvNomMois(DtDateTimeHeureDebutPourSemaine, true))
                                + " "
                                + "au"
                                + " "
                                + ClassesDAO.Library.szFirstCaracterLower(ClassesDAO.Library.szRenvoieJourSemaine(ClassesDAO.Library.vRechDateFinSemaine(DtDateTimeHeureDebutPourSemaine)))
                                + " "
                                + System.Convert.ToString(ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.Library.vRechDateFinSemaine(DtDateTimeHeureDebutPourSemaine)))
                                + " "
                                + ClassesDAO.Library.szFirstCaracterLower(ClassesDAO.Library.szRenvNomMois(DtDateTimeHeureDebutPourSemaine, true));
							ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDescrSemaine", strSaisieDateMois);
							// Stores the weekday name followed by the date in the form given by
							// szRenvoieDatePourExportCoala.
							ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDescrNameJourJJMMAAAA", ClassesDAO.Library.szRenvoieJourSemaine(DtDateTimeHeureDebutPourSemaine) + " " + ClassesDAO.Library.szRenvoieDatePourExportCoala(DtDateTimeHeureDebutPourSemaine));
							// The month key is the month name, a space and the four-digit year
							// taken with DatePart "yyyy"; the first-day-of-week and
							// first-week-of-year arguments do not change a year part.
							// RensFieldTncDureeTotDossierMoisChaine later groups on this value.
							strSaisieDateMois = ClassesDAO.Library.szRenvNomMois(DtDateTimeHeureDebutPourSemaine, false) + " " + System.Convert.ToString(Microsoft.VisualBasic.DateAndTime.DatePart("yyyy", DtDateTimeHeureDebutPourSemaine, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1));
							ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncMois", strSaisieDateMois);
						}
						ClassesDAO.Library.RenvoieDateNoSemAnnee(DtDateTimeHeureDebutPourSemaine, ref iNoSemaine, ref iNoAnnee);
						// Duration in whole minutes between the start and tacDateHeureFin. It is
						// stored both as a number and as a time built from seconds; for example
						// 09:00 to 10:30 gives 90 minutes and 5400 seconds.
						iTmpMinute = ClassesDAO.Library.lRenvMinutesEntreDeuxDateTime(DtDateTimeHeureDebutPourSemaine, ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdrset, "tacDateHeureFin"));
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoSemaine", iNoSemaine);
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoEnregCoa", rcdrset, "tacNoEnregCoa");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncNoEnregPam", rcdrset, "tacNoEnregPam");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncFait", rcdrset, "tacFait");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncSaisieTemps", rcdrset, "tacSaisieTemps");
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDureeMinutes", iTmpMinute);
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDureeHeure", ClassesDAO.Library.vHourAddWithHourZero(iTmpMinute * 60, iNbreEnregTendance));
						// The start and end hours are taken from the full datetimes through
						// vRenvHourWithDateTime; RensFieldTncHeureDebFinColDteDosMisAct later
						// orders rows on these columns.
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncHeureDebut", ClassesDAO.Library.vRenvHourWithDateTime(DtDateTimeHeureDebutPourSemaine));
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncHeureFin", ClassesDAO.Library.vRenvHourWithDateTime(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdrset, "tacDateHeureFin")));
						// The form's period bounds are copied onto every row, whether they were
						// set or not.
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDateDebFrm", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strEtatBudgetArg.strRcdDestTnc.rcdDest, "tncDateFinFrm", strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
						ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTnc, strEtatBudgetArg.strArg);

						// Progress is shown only when the counter passes the last shown value by
						// more than 55, so long runs refresh the status line without a message per
						// row.
						if (iCpt > iNoUltimeCompteurCpt + 55)
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données budget " + System.Convert.ToString(iCpt));
							iNoUltimeCompteurCpt = iCpt;
						}

						rcdrset.MoveNext();
					}
					else
					{
						bLocalSortir = true;
					}
				}
			}
			// Both recordsets are closed before the label updates run, so every appended row has
			// been written by then.
			rcdrset.Close();
			ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEtatBudgetArg.strRcdDestTnc, strEtatBudgetArg.strArg);

			// Fills labels and addresses for the rows just written; the strArg inside
			// strEtatBudgetArg is passed by ref.
			RensLibelleTempPlannColl01(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt);
		}

		/// <summary>
		/// Sums tncDureeMinutes per group of dossier code, product code, collaborator code, mission
		/// label, product label and date-only value. It then writes each group's total, as a time,
		/// back onto every row of that group in tncDureeHeureColDteDosMisAct. Example: two rows of
		/// 60 and 45 minutes in one group both receive the time for 105 minutes.
		/// </summary>
		private void RensFieldTncDureeHeureColDteDosMisAct(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
		{
			bool bLocalSortir;
			string strSqlSrvr;
			int iNoUltimeCompteurCpt, iCpt;
			ADODB.Recordset rcdrset = new ADODB.Recordset();
			// Stays 0 and is passed as the second argument to vHourAddWithHourZero for each group.
			int iNb_1 = 0;

			strSqlSrvr = "Select ";
			strSqlSrvr = strSqlSrvr + "tncCodeDossier, tncCodeProduit, tncCodeCollabo, ";
			// The date-only expression is aliased as tncDate so the loop can read it back and
			// match it with the same expression in the UPDATE.
			strSqlSrvr = strSqlSrvr + "tncLibelleMission, tncLibelleProduit, dbo.vGIDateJJMMAAAAWithDateTime(tncDate) as tncDate, ";
			strSqlSrvr = strSqlSrvr + "Sum(tncDureeMinutes) as SomMin ";
			strSqlSrvr = strSqlSrvr + "From TempPlannColl01";
			strSqlSrvr = strSqlSrvr + " " + "Where" + " ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
			strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
			strSqlSrvr = strSqlSrvr + " Group By tncCodeDossier, tncCodeProduit, tncCodeCollabo, ";
			strSqlSrvr = strSqlSrvr + "tncLibelleMission, tncLibelleProduit, dbo.vGIDateJJMMAAAAWithDateTime(tncDate)";
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdrset, strSqlSrvr, strEtatBudgetArg.strArg);
			iNoUltimeCompteurCpt = -100000;
			iCpt = 0;
			if (rcdrset.RecordCount > 0)
			{
				rcdrset.MoveFirst();
				bLocalSortir = false;
				while (!bLocalSortir)
				{
					if (!rcdrset.EOF)
					{
						iCpt = iCpt + 1;
						// A null sum is taken as 0; the minutes are multiplied by 60 and then
						// converted to an integer, so the time helper receives seconds, for
						// example 105 minutes becomes 6300.
						DateTime? tmpTimeMin = ClassesDAO.Library.vHourAddWithHourZero(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdrset, "SomMin")) * 60), iNb_1);
						strSqlSrvr = "UPDATE TempPlannColl01 SET ";
						strSqlSrvr = strSqlSrvr + "tncDureeHeureColDteDosMisAct = " + ClassesDAO.Library.szRenvHeureSqlADO(tmpTimeMin, false);
						strSqlSrvr = strSqlSrvr + " " + "Where" + " ";
						strSqlSrvr = strSqlSrvr + "tncCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdrset, "tncCodeDossier"), false);
						strSqlSrvr = strSqlSrvr + " " + "And" + " ";
						// A null product code must be matched with Is Null, because an equality
						// with NULL matches no row in SQL.
						if (!ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdrset, "tncCodeProduit"))
						{
							strSqlSrvr = strSqlSrvr + "tncCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdrset, "tncCodeProduit"), false);
						}
						else
						{
							strSqlSrvr = strSqlSrvr + "tncCodeProduit Is Null ";
						}
						strSqlSrvr = strSqlSrvr + " " + "And" + " ";
						strSqlSrvr = strSqlSrvr + "tncCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdrset, "tncCodeCollabo"), false);
						strSqlSrvr = strSqlSrvr + " " + "And" + " ";
						strSqlSrvr = strSqlSrvr + "tncLibelleMission = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdrset, "tncLibelleMission"), false);
						strSqlSrvr = strSqlSrvr + " " + "And" + " ";
						// The same null handling for the product label keeps rows with no product
						// label inside their own group.
						if (!ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdrset, "tncLibelleProduit"))
						{
							strSqlSrvr = strSqlSrvr + "tncLibelleProduit = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdrset, "tncLibelleProduit"), false);
						}
						else
						{
							strSqlSrvr = strSqlSrvr + "tncLibelleProduit Is Null ";
						}
						strSqlSrvr = strSqlSrvr + " " + "And" + " ";
						// The group's date is compared through the same function applied to
						// tncDate, so every time of day on that date matches.
						strSqlSrvr = strSqlSrvr + "dbo.vGIDateJJMMAAAAWithDateTime(tncDate) = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdrset, "tncDate"), false);
						strSqlSrvr = strSqlSrvr + " " + "And" + " ";
						strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
						strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
						ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSqlSrvr, strEtatBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
						// Progress appears at the first group and then whenever the counter passes
						// the last shown value by more than 88.
						if (iCpt > iNoUltimeCompteurCpt + 88)
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour données " + System.Convert.ToString(iCpt));
							iNoUltimeCompteurCpt = iCpt;
						}
						rcdrset.MoveNext();
					}
					else
					{
						bLocalSortir = true;
					}
				}
			}
			rcdrset.Close();
		}

		/// <summary>
		/// Writes the start and end hours held in strRuptTnc01 onto every row whose dossier,
		/// product, collaborator, mission label, product label and date-only value equal the
		/// tracked key. It is called when the key changes and once more at the last row.
		/// </summary>
		private void UpdateHeureDebFinFromTnc(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
		{
			string strSqlSrvr = "UPDATE TempPlannColl01 SET ";

			strSqlSrvr = strSqlSrvr + "tncHeureDebColDteDosMisAct = " + ClassesDAO.Library.szRenvHeureSqlADO(strEtatBudgetArg.strRuptTnc01.vHeureDeb, true);
			strSqlSrvr = strSqlSrvr + "tncHeureFinColDteDosMisAct = " + ClassesDAO.Library.szRenvHeureSqlADO(strEtatBudgetArg.strRuptTnc01.vHeureFin, false);
			strSqlSrvr = strSqlSrvr + " " + "Where" + " ";
			strSqlSrvr = strSqlSrvr + "tncCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strRuptTnc01.vszCodeDossier, false);
			strSqlSrvr = strSqlSrvr + " " + "And" + " ";
			// A null product code in the tracked key becomes Is Null, so rows with no product are
			// still matched.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strRuptTnc01.vszCodeProduit))
			{
				strSqlSrvr = strSqlSrvr + "tncCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strRuptTnc01.vszCodeProduit, false);
			}
			else
			{
				strSqlSrvr = strSqlSrvr + "tncCodeProduit Is Null ";
			}
			strSqlSrvr = strSqlSrvr + " " + "And" + " ";
			strSqlSrvr = strSqlSrvr + "tncCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strRuptTnc01.vszCodeCollabo, false);
			strSqlSrvr = strSqlSrvr + " " + "And" + " ";
			strSqlSrvr = strSqlSrvr + "tncLibelleMission = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strRuptTnc01.vszLibelleMission, false);
			strSqlSrvr = strSqlSrvr + " " + "And" + " ";
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strRuptTnc01.vszLibelleProduit))
			{
				strSqlSrvr = strSqlSrvr + "tncLibelleProduit = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strRuptTnc01.vszLibelleProduit, false);
			}
			else
			{
				strSqlSrvr = strSqlSrvr + "tncLibelleProduit Is Null ";
			}
			strSqlSrvr = strSqlSrvr + " " + "And" + " ";
			// The tracked date is compared through the date-only function, so the update reaches
			// all rows of that key on that date.
			strSqlSrvr = strSqlSrvr + "dbo.vGIDateJJMMAAAAWithDateTime(tncDate) = " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strEtatBudgetArg.strRuptTnc01.vDate, false);
			strSqlSrvr = strSqlSrvr + " " + "And" + " ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
			strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSqlSrvr, strEtatBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}

		/// <summary>
		/// Starts a new run by copying the six key fields and the start hour from the current row
		/// of rcdTncOrig into strRuptTnc01. The end hour is not set here; the caller's loop updates
		/// it on every row.
		/// </summary>
		private void InitCpteursHeureDebFinFromTnc(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
		{
			strEtatBudgetArg.strRuptTnc01.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tncCodeDossier");
			strEtatBudgetArg.strRuptTnc01.vszCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tncCodeProduit");
			strEtatBudgetArg.strRuptTnc01.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tncCodeCollabo");
			strEtatBudgetArg.strRuptTnc01.vszLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tncLibelleMission");
			strEtatBudgetArg.strRuptTnc01.vszLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tncLibelleProduit");
			strEtatBudgetArg.strRuptTnc01.vDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tncDate");
			strEtatBudgetArg.strRuptTnc01.vHeureDeb = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tncHeureDebut");
		}

		/// <summary>
		/// Returns true when the current row of rcdTncOrig differs from the tracked key in any of
		/// the six fields. Strings are compared after null becomes empty, so null and empty count
		/// as the same, and the dates are compared with iCompDateNull.
		/// </summary>
		private bool bTestAjoutHeureDebFinFromTnc(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
		{
			bool bLocalTestAjoutHeurDebFin = false;

			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTnc01.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tncCodeDossier")))
			{
				bLocalTestAjoutHeurDebFin = true;
			}
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTnc01.vszCodeProduit) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tncCodeProduit")))
			{
				bLocalTestAjoutHeurDebFin = true;
			}
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTnc01.vszCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tncCodeCollabo")))
			{
				bLocalTestAjoutHeurDebFin = true;
			}
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTnc01.vszLibelleMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tncLibelleMission")))
			{
				bLocalTestAjoutHeurDebFin = true;
			}
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTnc01.vszLibelleProduit) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tncLibelleProduit")))
			{
				bLocalTestAjoutHeurDebFin = true;
			}
			if (ClassesDAO.CopyLibrary.iCompDateNull(strEtatBudgetArg.strRuptTnc01.vDate, ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tncDate")) != 0)
			{
				bLocalTestAjoutHeurDebFin = true;
			}

			return bLocalTestAjoutHeurDebFin;
		}

		/// <summary>
		/// Control-break pass over the user's rows, ordered by date, start hour, end hour and then
		/// the key fields. Each unbroken run of rows sharing the key gets the start hour of its
		/// first row and the end hour of its last row. If a key comes back after another key, the
		/// later run's UPDATE overwrites all rows of that key. Example: A 09:00–10:00, A
		/// 10:00–11:00, B 11:00–12:00 gives A 09:00–11:00 and B 11:00–12:00.
		/// </summary>
		private void RensFieldTncHeureDebFinColDteDosMisAct(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
		{
			bool bLocalSortir, bLocalModifMode;
			string strSqlSrvr;
			int iNoUltimeCompteurCpt, iCpt;

			strSqlSrvr = "Select * From TempPlannColl01";
			strSqlSrvr = strSqlSrvr + " " + "Where" + " ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
			strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
			strSqlSrvr = strSqlSrvr + " Order By tncDate, tncHeureDebut, tncHeureFin, ";
			strSqlSrvr = strSqlSrvr + "tncCodeDossier, tncCodeProduit, ";
			strSqlSrvr = strSqlSrvr + "tncCodeCollabo, tncLibelleMission, tncLibelleProduit";
			// Opens the shared rcdTncOrig recordset held in the structure;
			// InitCpteursHeureDebFinFromTnc and bTestAjoutHeureDebFinFromTnc read its current row.
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strEtatBudgetArg.rcdTncOrig, strSqlSrvr, strEtatBudgetArg.strArg);
			iNoUltimeCompteurCpt = -100000;
			iCpt = 0;
			if (strEtatBudgetArg.rcdTncOrig.RecordCount > 0)
			{
				strEtatBudgetArg.rcdTncOrig.MoveFirst();
				bLocalSortir = false;
				bLocalModifMode = true;
				// The tracked key and hours are cleared so that nothing from an earlier call
				// carries into the first run.
				strEtatBudgetArg.strRuptTnc01.vszCodeDossier = null;
				strEtatBudgetArg.strRuptTnc01.vszCodeProduit = null;
				strEtatBudgetArg.strRuptTnc01.vszCodeCollabo = null;
				strEtatBudgetArg.strRuptTnc01.vszLibelleMission = null;
				strEtatBudgetArg.strRuptTnc01.vszLibelleProduit = null;
				strEtatBudgetArg.strRuptTnc01.vDate = null;
				strEtatBudgetArg.strRuptTnc01.vHeureDeb = null;
				strEtatBudgetArg.strRuptTnc01.vHeureFin = null;
				while (!bLocalSortir)
				{
					if (!strEtatBudgetArg.rcdTncOrig.EOF)
					{
						iCpt = iCpt + 1;
						// The end hour is taken before the cursor moves, so at a break it holds
						// the end of the last row of the run just finished.
						strEtatBudgetArg.strRuptTnc01.vHeureFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tncHeureFin");

						// This mode is true only for the first row; later runs are started right
						// after each update, while the cursor already rests on the run's first
						// row.
						if (bLocalModifMode)
						{
							bLocalModifMode = false;
							InitCpteursHeureDebFinFromTnc(ref strEtatBudgetArg);
						}

						// Moves one row ahead so the next row can be compared with the tracked key
						// before the following iteration.
						strEtatBudgetArg.rcdTncOrig.MoveNext();

						if (!strEtatBudgetArg.rcdTncOrig.EOF)
						{
							// On a key change, the finished run is written first and the new run
							// is then started from the row now under the cursor; reversing these
							// two calls would write the new key's start hour onto the old run.
							if (bTestAjoutHeureDebFinFromTnc(ref strEtatBudgetArg))
							{
								UpdateHeureDebFinFromTnc(ref strEtatBudgetArg);
								InitCpteursHeureDebFinFromTnc(ref strEtatBudgetArg);
							}
						}
						else
						{
							// At the end of the recordset the last open run is written, since no
							// key change will follow to trigger it.
							UpdateHeureDebFinFromTnc(ref strEtatBudgetArg);
						}

						if (iCpt > iNoUltimeCompteurCpt + 99)
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour autres données " + System.Convert.ToString(iCpt));
							iNoUltimeCompteurCpt = iCpt;
						}
					}
					else
					{
						bLocalSortir = true;
					}
				}
			}
			// The shared recordset is closed here so the structure can reopen it on a later call.
			strEtatBudgetArg.rcdTncOrig.Close();
		}

		/// <summary>
		/// Sums tncDureeMinutes per collaborator and writes the total, as text from
		/// szCalcTotMinuteInStringHeureMin, onto every row of that collaborator. Here the helper
		/// receives minutes, not the seconds passed in RensFieldTncDureeHeureColDteDosMisAct.
		/// </summary>
		private void RensFieldTncDureeTotCollaboChaine(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
		{
			bool bLocalSortir;
			string strSqlSrvr;
			int iNoUltimeCompteurCpt, iCpt;
			ADODB.Recordset rcdrset = new ADODB.Recordset();

			strSqlSrvr = "Select tncCodeCollabo, Sum(tncDureeMinutes) as SomMin ";
			strSqlSrvr = strSqlSrvr + "From TempPlannColl01";
			strSqlSrvr = strSqlSrvr + " " + "Where" + " ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
			strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
			strSqlSrvr = strSqlSrvr + " Group By tncCodeCollabo";
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdrset, strSqlSrvr, strEtatBudgetArg.strArg);
			iNoUltimeCompteurCpt = -100000;
			iCpt = 0;
			if (rcdrset.RecordCount > 0)
			{
				rcdrset.MoveFirst();
				bLocalSortir = false;
				while (!bLocalSortir)
				{
					if (!rcdrset.EOF)
					{
						iCpt = iCpt + 1;
						strSqlSrvr = "UPDATE TempPlannColl01 SET ";
						// A null sum becomes 0 before conversion, so a collaborator with no
						// durations still receives a total text.
						strSqlSrvr = strSqlSrvr + "tncDureeTotCollaboChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdrset, "SomMin"))), false, null), false);
						strSqlSrvr = strSqlSrvr + " " + "Where" + " ";
						strSqlSrvr = strSqlSrvr + "tncCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdrset, "tncCodeCollabo"), false);
						strSqlSrvr = strSqlSrvr + " " + "And" + " ";
						strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
						strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
						ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSqlSrvr, strEtatBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
						if (iCpt > iNoUltimeCompteurCpt + 88)
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour données " + System.Convert.ToString(iCpt));
							iNoUltimeCompteurCpt = iCpt;
						}
						rcdrset.MoveNext();
					}
					else
					{
						bLocalSortir = true;
					}
				}
			}
			rcdrset.Close();
		}

		/// <summary>
		/// Same pattern as the collaborator total, grouped on tncCodeDossier and written to
		/// tncDureeTotDossierChaine on every row of the dossier.
		/// </summary>
		private void RensFieldTncDureeTotDossierChaine(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
		{
			bool bLocalSortir;
			string strSqlSrvr;
			int iNoUltimeCompteurCpt, iCpt;
			ADODB.Recordset rcdrset = new ADODB.Recordset();

			strSqlSrvr = "Select tncCodeDossier, Sum(tncDureeMinutes) as SomMin ";
			strSqlSrvr = strSqlSrvr + "From TempPlannColl01";
			strSqlSrvr = strSqlSrvr + " " + "Where" + " ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
			strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
			strSqlSrvr = strSqlSrvr + " Group By tncCodeDossier";
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdrset, strSqlSrvr, strEtatBudgetArg.strArg);
			iNoUltimeCompteurCpt = -100000;
			iCpt = 0;
			if (rcdrset.RecordCount > 0)
			{
				rcdrset.MoveFirst();
				bLocalSortir = false;
				while (!bLocalSortir)
				{
					if (!rcdrset.EOF)
					{
						iCpt = iCpt + 1;
						strSqlSrvr = "UPDATE TempPlannColl01 SET ";
						// The dossier's summed minutes, null as 0, are converted to an integer and
						// passed to the text helper with the same arguments as the collaborator
						// total.
						strSqlSrvr = strSqlSrvr + "tncDureeTotDossierChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdrset, "SomMin"))), false, null), false);
						strSqlSrvr = strSqlSrvr + " " + "Where" + " ";
						strSqlSrvr = strSqlSrvr + "tncCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdrset, "tncCodeDossier"), false);
						strSqlSrvr = strSqlSrvr + " " + "And" + " ";
						strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
						strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
						ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSqlSrvr, strEtatBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
						if (iCpt > iNoUltimeCompteurCpt + 88)
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour données " + System.Convert.ToString(iCpt));
							iNoUltimeCompteurCpt = iCpt;
						}
						rcdrset.MoveNext();
					}
					else
					{
						bLocalSortir = true;
					}
				}
			}
			rcdrset.Close();
		}

		/// <summary>
		/// Sums minutes per dossier and month text, as built in tncMois during the fill, and writes
		/// the text total onto the matching rows.
		/// </summary>
		private void RensFieldTncDureeTotDossierMoisChaine(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
		{
			bool bLocalSortir;
			string strSqlSrvr;
			int iNoUltimeCompteurCpt, iCpt;
			ADODB.Recordset rcdrset = new ADODB.Recordset();

			strSqlSrvr = "Select tncCodeDossier, tncMois, Sum(tncDureeMinutes) as SomMin ";
			strSqlSrvr = strSqlSrvr + "From TempPlannColl01";
			strSqlSrvr = strSqlSrvr + " " + "Where" + " ";
			strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
			strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
			strSqlSrvr = strSqlSrvr + " Group By tncCodeDossier, tncMois";
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdrset, strSqlSrvr, strEtatBudgetArg.strArg);
			iNoUltimeCompteurCpt = -100000;
			iCpt = 0;
			if (rcdrset.RecordCount > 0)
			{
				rcdrset.MoveFirst();
				bLocalSortir = false;
				while (!bLocalSortir)
				{
					if (!rcdrset.EOF)
					{
						iCpt = iCpt + 1;
						strSqlSrvr = "UPDATE TempPlannColl01 SET ";
						strSqlSrvr = strSqlSrvr + "tncDureeTotDossierMoisChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdrset, "SomMin"))), false, null), false);
						strSqlSrvr = strSqlSrvr + " " + "Where" + " ";
						strSqlSrvr = strSqlSrvr + "tncCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdrset, "tncCodeDossier"), false);
						strSqlSrvr = strSqlSrvr + " " + "And" + " ";
						// Rows filled without a start date have a null tncMois; they form their
						// own group and are matched with Is Null.
						if (!ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdrset, "tncMois"))
						{
							strSqlSrvr = strSqlSrvr + "tncMois = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdrset, "tncMois"), false);
						}
						else
						{
							strSqlSrvr = strSqlSrvr + "tncMois Is Null ";
						}
						strSqlSrvr = strSqlSrvr + " " + "And" + " ";
						strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
						strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
						ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSqlSrvr, strEtatBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
						if (iCpt > iNoUltimeCompteurCpt + 88)
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour données " + System.Convert.ToString(iCpt));
							iNoUltimeCompteurCpt = iCpt;
						}
						rcdrset.MoveNext();
					}
					else
					{
						bLocalSortir = true;
					}
				}
			}
			rcdrset.Close();
		}

		/// <summary>
		/// Runs the derived-column passes after all filling and filtering is done. Each pass reads
		/// only tncDureeMinutes or the key and hour columns written during the fill, so the totals
		/// reflect the rows that are left once the team filter has run.
		/// </summary>
		private void RensFieldCalcTempPlannColl01(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
		{
			RensFieldTncDureeHeureColDteDosMisAct(ref strEtatBudgetArg);
			RensFieldTncHeureDebFinColDteDosMisAct(ref strEtatBudgetArg);
			RensFieldTncDureeTotCollaboChaine(ref strEtatBudgetArg);
			RensFieldTncDureeTotCollaboChaine(ref strEtatBudgetArg);
			RensFieldTncDureeTotDossierChaine(ref strEtatBudgetArg);
			RensFieldTncDureeTotDossierMoisChaine(ref strEtatBudgetArg);
		}

		/// <summary>
		/// Only active when viGrpEquipeCollabo equals 2 and a team record number is set. For each
		/// distinct collaborator code in the user's rows, it looks for an EquipeCollabo row linking
		/// that collaborator to the team vlNoEnreqEquipe. When there is none, it deletes all of
		/// that collaborator's rows from the scratch table.
		/// </summary>
		private void FiltrerCollabosEquipeTnc(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
		{
			bool bLocalSortir;
			string strSqlSrvr;
			ADODB.Recordset rcdSetLocaleTnc = new ADODB.Recordset();
			ADODB.Recordset rcdSetLocaleEqc = new ADODB.Recordset();

			if (ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpEquipeCollabo) == 2)
			{
				if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe))
				{
					// The distinct list is read once, before any deletion, and each code in it is
					// checked once.
					strSqlSrvr = "Select Distinct tncCodeCollabo ";
					strSqlSrvr = strSqlSrvr + "From TempPlannColl01";
					strSqlSrvr = strSqlSrvr + " " + "Where" + " ";
					strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
					strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
					ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdSetLocaleTnc, strSqlSrvr, strEtatBudgetArg.strArg);
					if (rcdSetLocaleTnc.RecordCount > 0)
					{
						rcdSetLocaleTnc.MoveFirst();
						bLocalSortir = false;
						while (!bLocalSortir)
						{
							if (!rcdSetLocaleTnc.EOF)
							{
								// The collaborator code is resolved to colNoEnreg through
								// Collaborateurs, because membership in EquipeCollabo is stored by
								// record number.
								strSqlSrvr = "Select * From EquipeCollabo As Eqc01 ";
								strSqlSrvr = strSqlSrvr + "Inner Join Collaborateurs As Col01 ON (Col01.colNoEnreg = Eqc01.eqcNoEnregCol) ";
								strSqlSrvr = strSqlSrvr + "Where Col01.colCodeCollabo = ";
								strSqlSrvr = strSqlSrvr + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdSetLocaleTnc, "tncCodeCollabo"), false) + " ";
								strSqlSrvr = strSqlSrvr + "And Eqc01.eqcNoEnregEqu = ";
								strSqlSrvr = strSqlSrvr + ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe, false);
								ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdSetLocaleEqc, strSqlSrvr, strEtatBudgetArg.strArg);
								// An empty membership result means the collaborator is not in the
								// team, and only then is the delete run.
								if (rcdSetLocaleEqc.RecordCount == 0)
								{
									strSqlSrvr = "Delete From TempPlannColl01";
									strSqlSrvr = strSqlSrvr + " " + "Where" + " ";
									// The delete keeps the user and application limits, so only
									// this session's rows for that collaborator go.
									strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
									strSqlSrvr = strSqlSrvr + " And TempPlannColl01.tncCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.vszCodeApplicationForTbt, false);
									strSqlSrvr = strSqlSrvr + " " + "And" + " ";
									strSqlSrvr = strSqlSrvr + "TempPlannColl01.tncCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdSetLocaleTnc, "tncCodeCollabo"), false);
									ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(strSqlSrvr, strEtatBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
								}
								// The membership recordset is closed on each pass so the same
								// object can be reopened for the next collaborator.
								rcdSetLocaleEqc.Close();
								rcdSetLocaleTnc.MoveNext();
							}
							else
							{
								bLocalSortir = true;
							}
						}
					}
					rcdSetLocaleTnc.Close();
				}
			}
		}

		/// <summary>
		/// Runs the whole build on the given filters. It prepares the status line, opens the
		/// database connection kept in strArg, fills from the TAC view, runs the Tgi06 fill step,
		/// applies the team filter, computes the derived columns, and closes the connection. Every
		/// private step depends on the connection opened here.
		/// </summary>
		public void LancerRemplirEtatsTempPlannColl01WithStruEtatBudget(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
		{
			ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

			// The purge message is shown before the connection opens; the purge itself runs at the
			// start of RemplirTableTempPlannColl01WithTac.
			ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatBudgetArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

			RemplirTableTempPlannColl01WithTac(ref strEtatBudgetArg);

			// Runs after the TAC fill, which has already purged and refilled this user's rows and
			// run its label pass.
			ClassesDAO.Tgi06.RemplirTableTempPlannColl01WithTag(ref strEtatBudgetArg);

			// The team filter runs before the calculations, so removed collaborators do not count
			// in any total.
			FiltrerCollabosEquipeTnc(ref strEtatBudgetArg);

			RensFieldCalcTempPlannColl01(ref strEtatBudgetArg);

			// The connection is closed only after the last calculation pass.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatBudgetArg.strArg.strTbaSql);
		}

		/// <summary>
		/// Entry point for callers that hold a StruMouli. It builds a new StruEtatBudget, runs
		/// Initialize, fills the main filter from strMouliArg.strArg with both flags true, and runs
		/// the full build. The structure is local, so any state the build leaves in it is dropped
		/// on return; only the table rows remain.
		/// </summary>
		public void LancerRemplirEtatsTempPlannColl01WithStruMouli(ref BillingDAO.ConstantsTypes.StruMouli strMouliArg)
		{
			BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg = new BillingDAO.ConstantsTypes.StruEtatBudget(ArgumentsDAO, ClassesDAO);
			strEtatBudgetArg.Initialize();

			strEtatBudgetArg.RensStruFiltrePrcp01(ref strMouliArg.strArg, true, true);

			LancerRemplirEtatsTempPlannColl01WithStruEtatBudget(ref strEtatBudgetArg);
		}

		#endregion

		#endregion
	}
}
