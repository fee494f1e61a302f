/*
 * Builds a time report from production rows by filtering and sorting them in SQL, then walking the
 * result once as a control-break listing. Output goes either to PS lines through ImprFact01 or,
 * one row per production line, to a temporary report table. LancerImpressionTempsDuSite is the
 * entry point: it loads the filter settings into a StruTempsDuSite, opens the database and the
 * output, calls OpenRecordSetTempsDuSite and ImprimerTempsDuSite, then closes everything. All run
 * state travels in that single struct passed by ref: the recordset, the stored break keys and
 * flags, seven running subtotals and the print buffer. The break logic needs two things: the ORDER
 * BY must match the key comparisons in bTestAjoutHeureDebFinFromTempsDuSite, and each row must go
 * through the same call order (test, print totals, print headers, print row, accumulate, reseed).
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;

using static Microsoft.VisualBasic.Strings;

namespace BillingDAO.EtatsGI2Priberel
{
	#region Class

	/// <summary>
	/// Keeps no report state between calls: each run builds a fresh StruTempsDuSite, so an instance
	/// only holds the argument and class sets given to the constructor.
	/// </summary>
	public class TempsDuSite01
	{

		#region Properties

		/// <summary>
		/// Shared argument set; LancerImpressionTempsDuSite reads the main filter and its data
		/// source from it.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO
		{
			get;
			set;
		}

		/// <summary>
		/// Gives access to every helper library used here: SQL text builders, recordset readers and
		/// writers, PS output, file paths and record lookups.
		/// </summary>
		private ClassesDAO ClassesDAO
		{
			get;
			set;
		}

		private RenvQrySelectCtrl01 RenvQrySelectCtrl01
		{
			get;
			set;
		}

		#endregion

		#region Methods public

		/// <summary>
		/// Stores the two shared objects and builds RenvQrySelectCtrl01 from the same pair, so all
		/// three work on the same argument and class sets.
		/// </summary>
		public TempsDuSite01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
		}

		#endregion

		#region Methods private

		/// <summary>
		/// Builds the ORDER BY clause, whose key sequence must mirror the break tests in
		/// bTestAjoutHeureDebFinFromTempsDuSite: optional group and entity, then dossier,
		/// catOrderBy, mission, millésime, then the collaborator or activity key with the date.
		/// With any other order a key could come back after a change and fire extra subtotals.
		/// Example: grouping off, bTriCodeDossier false and bRuptureActivite false give " Order by
		/// Dos01.dosNomDossier, Mis01.misCodeDossier, catOrderBy, Mis01.micCodeMission,
		/// Mis01.misCodeMillesime,  Col01.colCodeCollabo, Pro01.proDate, Prd01.prdCodeProduit".
		/// </summary>
		private string szRenvOrderByTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			string szRenvOrderByTempsDuSiteRet = default;
			szRenvOrderByTempsDuSiteRet = " Order by ";
			// Group and entity lead the sort only when grouping by billing group is on, the same
			// condition under which the break test compares these two keys.
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRegrouperGroupeFacturation)
			{
				szRenvOrderByTempsDuSiteRet += "Mis01.grpCodeGroupe, Mis01.grpCodeEntite, ";
			}
			// The sort is by dossier code alone or by name then code. Either way misCodeDossier
			// closes the dossier keys, so rows of one dossier stay together for the dossier break.
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bTriCodeDossier)
			{
				szRenvOrderByTempsDuSiteRet += "Mis01.misCodeDossier";
			}
			else
			{
				szRenvOrderByTempsDuSiteRet += "Dos01.dosNomDossier, Mis01.misCodeDossier";
			}
			// catOrderBy comes before mission, and 'AU' sorts before 'FD'. Within a dossier, all
			// non-FD rows therefore come first and the FD rows form one final block, which lets
			// ImprimerTotalTempsDuSite print a single FD subtotal per dossier.
			szRenvOrderByTempsDuSiteRet += ", catOrderBy, Mis01.micCodeMission, Mis01.misCodeMillesime, ";
			// The date stays second after the collaborator or activity key, so rows under one such
			// key run in date order and the month break fires once per month.
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureActivite)
			{
				szRenvOrderByTempsDuSiteRet += " Prd01.prdCodeProduit, Pro01.proDate, Col01.colCodeCollabo";
			}
			else
			{
				szRenvOrderByTempsDuSiteRet += " Col01.colCodeCollabo, Pro01.proDate, Prd01.prdCodeProduit";
			}
			return szRenvOrderByTempsDuSiteRet;
		}

		/// <summary>
		/// Builds the WHERE clause from strTempsDuSiteXml, passing the accumulated text through the
		/// ClassesDAO.Library helpers one condition at a time. Optional filters are added only
		/// behind their flags; string, date and code filters are always handed to a helper along
		/// with their value. Each hand-written fragment is preceded by a call to
		/// AjoutAndSqlWhereFrm on the accumulated text. Returns the conditions prefixed with "
		/// Where ".
		/// </summary>
		private string szRenvQryWhereTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			string szRenvQryWhereTempsDuSiteRet = default;
			szRenvQryWhereTempsDuSiteRet = "";
			// entite
			if (! strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bToutesEntites)
			{
				// The entity filter applies only when not all entities are requested.
				szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldStringClauseWhere(
					szRenvQryWhereTempsDuSiteRet,
					"Mis01.grpCodeEntite", 
					strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vszCodeEntiteCourante, 
					"=", true, true);
			}
			// groupe de facturation
			szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldStringClauseWhere(
				szRenvQryWhereTempsDuSiteRet,
				"Mis01.grpCodeGroupe", 
				strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vszCodeGroupeDeFacturation, 
				"=", true, true);
			// uniquement lignes non facturables
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bUniquementLignesNonFacturables)
			{
				// Keeps only lines flagged non-billable. bAfficherOnlyHeuresFacturables further
				// down adds the opposite condition on the same column, so enabling both options
				// leaves no row.
				szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(
					szRenvQryWhereTempsDuSiteRet,
					"Pro01.proLigneNonFacturable", 
					true, "=", true);
			}
			// mission
			szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldStringClauseWhere(
				szRenvQryWhereTempsDuSiteRet,
				"Mis01.micCodeMission", 
				strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vszCodeMission, 
				"=", true, true);
			// millesime de debut
			szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldStringClauseWhere(
				szRenvQryWhereTempsDuSiteRet,
				"Mis01.misCodeMillesime", 
				strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vszMillesimeDebut, 
				">=", true, true);
			// millesime de fin
			szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldStringClauseWhere(
				szRenvQryWhereTempsDuSiteRet,
				"Mis01.misCodeMillesime", 
				strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vszMillesimeFin, 
				"<=", true, true);
			// avec dossier cabinet saisi
			if (! strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAvecDossierCabinet)
			{
				// With bAvecDossierCabinet off, production on the dossier whose code equals the
				// current entity code is removed by comparing misCodeDossier with
				// vszCodeEntiteCourante.
				szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldStringClauseWhere(
					szRenvQryWhereTempsDuSiteRet,
					"Mis01.misCodeDossier", 
					strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vszCodeEntiteCourante, 
					"<>", true, true);
			}
			// date de debut de selection
			szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldDateClauseWhere(
				szRenvQryWhereTempsDuSiteRet,
				"Pro01.proDate",
				strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vDateDebutSelection, ">=", true, true);
			// date de fin de selection
			szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldDateClauseWhere(
				szRenvQryWhereTempsDuSiteRet,
				"Pro01.proDate",
				strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vDateFinSelection, "<=", true, true);
			// FD ou pas FD
			ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTempsDuSiteRet);
			// The category list is always added, and bExclureFD only decides whether FD is in it.
			// Because the condition is in WHERE on a left-joined column, rows whose
			// CategorieFamille join found nothing never reach the report. In each list the last
			// item passes false to szRenvChaineSQL while the others pass true.
			if (! strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bExclureFD)
			{
				szRenvQryWhereTempsDuSiteRet += " Caf01.cafCodeCategorie In (";
				szRenvQryWhereTempsDuSiteRet += ClassesDAO.Library.szRenvChaineSQL("FD", true);
				szRenvQryWhereTempsDuSiteRet += ClassesDAO.Library.szRenvChaineSQL("TP", true);
				szRenvQryWhereTempsDuSiteRet += ClassesDAO.Library.szRenvChaineSQL("FM", true);
				szRenvQryWhereTempsDuSiteRet += ClassesDAO.Library.szRenvChaineSQL("KM", false);
				// Closes the list and leaves a trailing space before the next condition.
				szRenvQryWhereTempsDuSiteRet = szRenvQryWhereTempsDuSiteRet + ")" + Space(1);
			}
			else
			{
				szRenvQryWhereTempsDuSiteRet += " Caf01.cafCodeCategorie In (";
				szRenvQryWhereTempsDuSiteRet += ClassesDAO.Library.szRenvChaineSQL("TP", true);
				szRenvQryWhereTempsDuSiteRet += ClassesDAO.Library.szRenvChaineSQL("FM", true);
				szRenvQryWhereTempsDuSiteRet += ClassesDAO.Library.szRenvChaineSQL("KM", false);
				szRenvQryWhereTempsDuSiteRet = szRenvQryWhereTempsDuSiteRet + ")" + Space(1);
			}
			// uniquement les lignes non facturees
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bUniquementLignesNonFacturees)
			{
				// Unbilled lines need both proNoEnregLfa equal to 0 and proLigneFacturee false;
				// the two conditions are always added together.
				szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldLongClauseWhere(
					szRenvQryWhereTempsDuSiteRet,
					"Pro01.proNoEnregLfa", 0, "=", true);
				szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(
					szRenvQryWhereTempsDuSiteRet,
					"Pro01.proLigneFacturee",
					false, "=", true);
			}
			// responsable de dossier
			szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldStringClauseWhere(
				szRenvQryWhereTempsDuSiteRet,
				"Dos01.dosResponsableDossier",
				strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vszCodeRspDossier, "=", true, true);
			// responsable de mission
			szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldStringClauseWhere(
				szRenvQryWhereTempsDuSiteRet,
				"Mis01.misResponsableMission",
				strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vszCodeRspMission, "=", true, true);
			// code dossier
			szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldStringClauseWhere(
				szRenvQryWhereTempsDuSiteRet,
				"Mis01.misCodeDossier",
				strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vszCodeDossier, "=", true, true);
			// avec les collaborateurs archives
			if (! strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAvecLesCollaborateursArchives)
			{
				// Unless archived collaborators are wanted, lines of collaborators with
				// colEstBloque true are removed.
				szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(
					szRenvQryWhereTempsDuSiteRet,
					"Col01.colEstBloque", 
					false, "=", true);
			}
			// avec les dossiers archives
			if (! strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAvecLesDossiersArchives)
			{
				// The same pattern applies to dossiers: archived ones are excluded unless
				// bAvecLesDossiersArchives is set.
				szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(
					szRenvQryWhereTempsDuSiteRet,
					"Dos01.dosArchive", 
					false, "=", true);
			}
			// date de cloture de DP
			szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldDateClauseWhere(
				szRenvQryWhereTempsDuSiteRet,
				"Dos01.dosDateCloture", 
				strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vDateClotureDP, 
				"=", true, true);
			// millesimes verrouilles uniquement
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bMillesimeVerrouilleUniquement)
			{
				// Locked-only and unlocked-only each add a condition on misVerrouillee; with both
				// flags set the two conditions contradict and the query returns nothing.
				szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(
					szRenvQryWhereTempsDuSiteRet,
					"Mis01.misVerrouillee", 
					true, "=", true);
			}
			// millesimes non verrouilles uniquement
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bMillesimeNonVerrouilleUniquement)
			{
				szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(
					szRenvQryWhereTempsDuSiteRet,
					"Mis01.misVerrouillee", 
					false, "=", true);
			}

			// sans les productions au forfait par activite
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bSansForfaitParActivite)
			{
				// Removes production lines flagged proForfaitActivite when bSansForfaitParActivite
				// is set.
				szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(
					szRenvQryWhereTempsDuSiteRet,
					"Pro01.proForfaitActivite", 
					false, "=", true);
			}
			// sans les Frais de mission et deplacements
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bExclureFraisMission)
			{
				// Excludes FM and KM on top of the category list above, so with this option only
				// FD and TP can remain, or TP alone when FD is excluded too.
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTempsDuSiteRet);
				szRenvQryWhereTempsDuSiteRet += " Caf01.cafCodeCategorie Not In (";
				szRenvQryWhereTempsDuSiteRet += ClassesDAO.Library.szRenvChaineSQL("FM", true);
				szRenvQryWhereTempsDuSiteRet += ClassesDAO.Library.szRenvChaineSQL("KM", false);
				szRenvQryWhereTempsDuSiteRet = szRenvQryWhereTempsDuSiteRet + ")" + Space(1);
			}
			// uniquement les heures facturables
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherOnlyHeuresFacturables)
			{
				// Keeps only TP lines that are not flagged non-billable. The equality on the
				// category is written by hand after AjoutAndSqlWhereFrm, and the boolean condition
				// then goes through the helper.
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereTempsDuSiteRet);
				szRenvQryWhereTempsDuSiteRet += " Caf01.cafCodeCategorie = ";
				szRenvQryWhereTempsDuSiteRet += ClassesDAO.Library.szRenvChaineSQL("TP", false);
				szRenvQryWhereTempsDuSiteRet = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(
					szRenvQryWhereTempsDuSiteRet,
					"Pro01.proLigneNonFacturable", 
					false, "=", true);
			}
			// The category list is always appended above, so this length test passes on every call
			// and the result always starts with " Where ".
			if (Len(szRenvQryWhereTempsDuSiteRet) > 0)
			{
				// Space(1) gives a single space, so the clause can be appended directly after the
				// last join of the query.
				szRenvQryWhereTempsDuSiteRet = Space(1) + "Where" + Space(1) + szRenvQryWhereTempsDuSiteRet;
			}
			return szRenvQryWhereTempsDuSiteRet;
		}
		
		/// <summary>
		/// Assembles the full SELECT from Production with left joins to collaborators, products,
		/// categories, missions, two dossiers and the client account. Dossiers are joined twice:
		/// once for the line's own dossier and once, as Dos02, for the entity's dossier, which
		/// supplies dosNomDossierEntite. The method then appends WHERE and ORDER BY and opens the
		/// result into strTempsDuSiteArg.rcdTempsADO. Every column read by name elsewhere in this
		/// class must be in this select list.
		/// </summary>
		private void OpenRecordSetTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			string szQuery = default;
			szQuery = "Select Mis01.grpCodeEntite, Mis01.grpCodeGroupe, Mis01.misCodeDossier, Mis01.micCodeMission, " +
				"Mis01.misCodeMillesime, ";
			szQuery += " Col01.colCodeCollabo, Prd01.prdCodeProduit, Pro01.proLigneNonFacturable, ";
			szQuery += " Mis01.micLibelleMission, Prd01.prdLibelleProduit, Dos01.dosNomDossier, ";
			szQuery += " Dos02.dosNomDossier As dosNomDossierEntite, ";
			szQuery += " Pro01.proDate, Pro01.proPrixRevientTotal, Pro01.proPrixVenteTotal, ";
			szQuery += " Caf01.cafCodeCategorie, Pro01.proLibelle, Pro01.proLieu, Col01.colNomCollabo, ";
			szQuery += " Pro01.proMontantTVA_FM, ";
			// catOrderBy reduces every category to 'FD' or 'AU'. It is both a sort key and the key
			// of the FD block break, and it decides which subtotals ImprimerTotalTempsDuSite
			// prints.
			szQuery += " Case When Caf01.cafCodeCategorie = 'FD' Then 'FD' Else 'AU' End As catOrderBy, ";
			// IsNull turns a missing proRepriseAN or proForfaitFD into 0, so the helpers reading
			// proRepriseAN get 0 instead of null.
			szQuery += " Dcc01.dccCompte, Pro01.proNombre, IsNull(Pro01.proRepriseAN, 0) As proRepriseAN, ";
			szQuery += " IsNull(Pro01.proForfaitFD, 0) As proForfaitFD ";
			szQuery += " From Production As Pro01 ";
			szQuery += " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Pro01.proNoEnregCol) ";
			szQuery += " Left Join viewProduits01 As Prd01 On (Prd01.prdNoEnreg = Pro01.proNoEnregPrd) ";
			szQuery += " Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Pro01.proNoEnregCaf) ";
			szQuery += " Left Join viewMissions03 As Mis01 On (Mis01.misNoEnreg = Pro01.proNoEnregMis) ";
			szQuery += " Left Join Dossiers As Dos01 On (Dos01.dosCodeDossier = Mis01.misCodeDossier) ";
			szQuery += " Left Join Dossiers As Dos02 On (Dos02.dosCodeDossier = Mis01.grpCodeEntite) ";
			// The client account join matches both the dossier record number and the entity record
			// number, so the account shown is the one linking this dossier to this entity.
			szQuery += " Left Join DossierCompteClient As Dcc01 On (Dcc01.dccNoEnregDosDossier = Mis01.misNoEnregDos And ";
			szQuery += " Dcc01.dccNoEnregDosEntite = Mis01.grpNoEnregDos)";
			// WHERE has to be appended before ORDER BY; both read the same filter struct.
			string szTemp = szRenvQryWhereTempsDuSite(ref strTempsDuSiteArg);
			szTemp += szRenvOrderByTempsDuSite(ref strTempsDuSiteArg);
			szQuery += szTemp;
			// The recordset must support RecordCount, MoveFirst, MoveNext and EOF, which
			// ImprimerTempsDuSite uses to walk it.
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.rcdTempsADO, szQuery, strTempsDuSiteArg.strArg);
		}

		/// <summary>
		/// Resets every counter of one subtotal struct to zero. It is used when a run starts and
		/// whenever a break restarts a subtotal with the current row.
		/// </summary>
		public void InitCpteursOneSousTotalTempsDuSite(ref StruTotauxTempsDuSite strTotauxTempsDuSiteArg)
		{
			strTotauxTempsDuSiteArg.lfPrixRevient = 0;
			strTotauxTempsDuSiteArg.lfMtFacturable = 0;
			strTotauxTempsDuSiteArg.lfEnCours = 0;
			strTotauxTempsDuSiteArg.lfNombreHeures = 0;
			strTotauxTempsDuSiteArg.lfPrixRevientTP = 0;
			strTotauxTempsDuSiteArg.lfPrixVenteTP = 0;
			strTotauxTempsDuSiteArg.lfPrixRevientFD = 0;
			strTotauxTempsDuSiteArg.lNbreEnregFD = 0;
			strTotauxTempsDuSiteArg.lfPrixVenteFD = 0;
			strTotauxTempsDuSiteArg.lfFraisMission = 0;
			strTotauxTempsDuSiteArg.lfHeuresNonFacturables = 0;
			strTotauxTempsDuSiteArg.lfMontantFacture = 0;
			strTotauxTempsDuSiteArg.lfPrixVenteBudgete = 0;
			strTotauxTempsDuSiteArg.lfQuantiteAutre = 0;
			strTotauxTempsDuSiteArg.lNbreFactures = 0;
			strTotauxTempsDuSiteArg.lfEcartReaFactPrixVente = 0;
			strTotauxTempsDuSiteArg.lfLfaMontantHTTot = 0;
			strTotauxTempsDuSiteArg.lfLfaMontantTVATot = 0;
			strTotauxTempsDuSiteArg.lfLfaMontantTTCTot = 0;
			strTotauxTempsDuSiteArg.lfTotHTFO = 0;
			strTotauxTempsDuSiteArg.lfTotHTAC = 0;
			strTotauxTempsDuSiteArg.lfTotHTRA = 0;
			strTotauxTempsDuSiteArg.lfTotHTTP = 0;
			strTotauxTempsDuSiteArg.lfTotHTLI = 0;
			strTotauxTempsDuSiteArg.lfTotHTBU = 0;
			strTotauxTempsDuSiteArg.lfTotHTFD = 0;
			strTotauxTempsDuSiteArg.lfTotHTFM = 0;
			strTotauxTempsDuSiteArg.lfTotHTCO = 0;
			strTotauxTempsDuSiteArg.lfTotHTRC = 0;
			strTotauxTempsDuSiteArg.lfTotHTRF = 0;
			strTotauxTempsDuSiteArg.lfTotHTPR = 0;
			strTotauxTempsDuSiteArg.lfTotHTACFO = 0;
			strTotauxTempsDuSiteArg.lfTotHTRAFO = 0;
			strTotauxTempsDuSiteArg.lfTotHTAN = 0;
			strTotauxTempsDuSiteArg.lfTotHTFOAC = 0;
			strTotauxTempsDuSiteArg.lfTotHTACBU = 0;
			strTotauxTempsDuSiteArg.lfTotHTACLI = 0;
			strTotauxTempsDuSiteArg.lfTotHTRABU = 0;
			strTotauxTempsDuSiteArg.lfTotHTRALI = 0;
			strTotauxTempsDuSiteArg.lfTotHTAutres = 0;
			strTotauxTempsDuSiteArg.lfFraisMissKMNombre = 0;
			strTotauxTempsDuSiteArg.lfFraisMissKMPrix = 0;
			strTotauxTempsDuSiteArg.lfFraisMissTransport = 0;
			strTotauxTempsDuSiteArg.lfFraisMissParkingPeage = 0;
			strTotauxTempsDuSiteArg.lfFraisMissRestaurant = 0;
			strTotauxTempsDuSiteArg.lfFraisMissAutres = 0;
			strTotauxTempsDuSiteArg.lfFraisMissTVA = 0;
		}

		/// <summary>
		/// Adds the current recordset row into one subtotal according to its category code. TP rows
		/// add hours, cost and sale. FM and KM rows add their sale total to lfFraisMission. TP rows
		/// that are non-billable and not flagged proRepriseAN also add their hours to
		/// lfHeuresNonFacturables. FD rows increment lNbreEnregFD and add cost and sale to the FD
		/// fields. Example: a non-billable TP row with proNombre 7.5, cost 300, sale 450 and
		/// proRepriseAN 0 raises lfNombreHeures, lfPrixRevientTP and lfPrixVenteTP by 7.5, 300 and
		/// 450, and lfHeuresNonFacturables by 7.5.
		/// </summary>
		private void AddCpteursOneSousTotalTempsDuSite(ref StruTotauxTempsDuSite strTotauxTempsDuSiteArg,
			ref StruTempsDuSite strTempsDuSiteArg)
		{
			if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")) == "TP")
			{
				strTotauxTempsDuSiteArg.lfNombreHeures = strTotauxTempsDuSiteArg.lfNombreHeures + 
					ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proNombre"));
				strTotauxTempsDuSiteArg.lfPrixRevientTP = strTotauxTempsDuSiteArg.lfPrixRevientTP + 
					ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal"));
				strTotauxTempsDuSiteArg.lfPrixVenteTP = strTotauxTempsDuSiteArg.lfPrixVenteTP + 
					ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixVenteTotal"));
			}
			// FM and KM both count as mission costs, and they count through the sale total rather
			// than the cost total.
			if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")) == "FM" || 
				ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")) == "KM")
			{
				strTotauxTempsDuSiteArg.lfFraisMission = strTotauxTempsDuSiteArg.lfFraisMission + 
					ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixVenteTotal"));
			}
			// Hours of lines flagged proRepriseAN still count in lfNombreHeures through the TP
			// branch above, but never as non-billable hours.
			if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")) == "TP" && 
				ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proLigneNonFacturable")) && 
				! ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proRepriseAN")))
			{
				strTotauxTempsDuSiteArg.lfHeuresNonFacturables = 
					strTotauxTempsDuSiteArg.lfHeuresNonFacturables + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proNombre"));
			}
			// lNbreEnregFD counts FD rows; ImprimerTotalTempsDuSite prints the FD subtotal only
			// when this count is non-zero.
			if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")) == "FD")
			{
				strTotauxTempsDuSiteArg.lNbreEnregFD = strTotauxTempsDuSiteArg.lNbreEnregFD + 1;
				strTotauxTempsDuSiteArg.lfPrixRevientFD = strTotauxTempsDuSiteArg.lfPrixRevientFD + 
					ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal"));
				strTotauxTempsDuSiteArg.lfPrixVenteFD = strTotauxTempsDuSiteArg.lfPrixVenteFD + 
					ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixVenteTotal"));
			}
		}

		/// <summary>
		/// Makes the current row the reference for break detection. It stores every compared key,
		/// the month in vMoisRupture and the labels used when the block's total is printed. It then
		/// restarts each subtotal whose break flag is set: zero it, seed it with the current row,
		/// clear the flag. On the first call bDeb is set, so only the keys are stored and bDeb is
		/// cleared. The break flags stay up, so CumulNbrHeuresFromTempsDuSite skips the first row
		/// and the next call here seeds every subtotal with it.
		/// </summary>
		private void InitCpteursFromTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Keys are stored as read; every comparison in bTestAjoutHeureDebFinFromTempsDuSite
			// passes both sides through szNullVide.
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeEntite 
				= ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeEntite");
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe 
				= ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeGroupe");
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier 
				= ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misCodeDossier");
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMission 
				= ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "micCodeMission");
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMillesime 
				= ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misCodeMillesime");
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCatOrderBy 
				= ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "catOrderBy");
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCollabo 
				= ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo");
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeActivite 
				= ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "prdCodeProduit");
			// vMoisRupture takes the month computed for this row by SetMoisCourantTempsDuSite,
			// which therefore has to run before this method.
			strTempsDuSiteArg.strRuptTempsDuSite.vMoisRupture 
				= strTempsDuSiteArg.strRuptTempsDuSite.vMoisCourant;
			// A non-FD line flagged proRepriseAN whose collaborator code satisfies bTesteIsNull
			// gets the fixed collaborator label shown below instead of a name.
			string szNomCollaboTmp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colNomCollabo");
			if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")) != "FD" && 
				ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proRepriseAN")) && 
				ClassesDAO.CopyLibrary.bTesteIsNull(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo")))
			{
				szNomCollaboTmp = "Collaborateur reprise d'à nouveaux";
			}
			strTempsDuSiteArg.strRuptTempsDuSite.vszNomCollabo = szNomCollaboTmp;
			// Labels are overwritten on every row, so when a block's total prints they hold the
			// values of the block's last row.
			strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleProduit 
				= ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "prdLibelleProduit");
			strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleMission 
				= ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "micLibelleMission");
			// A subtotal with its flag set was skipped by CumulNbrHeuresFromTempsDuSite for this
			// row, so seeding it here counts the row exactly once.
			if (strTempsDuSiteArg.strRuptTempsDuSite.bDeb)
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bDeb = false;
			}
			else
			{
				if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois)
				{
					InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalColActMois);
					AddCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalColActMois, 
						ref strTempsDuSiteArg);
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois = false;
				}
				if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptColAct)
				{
					InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalColAct);
					AddCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalColAct, 
						ref strTempsDuSiteArg);
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptColAct = false;
				}
				if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre)
				{
					InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalFD);
					AddCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalFD, 
						ref strTempsDuSiteArg);
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre = false;
				}
				if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil)
				{
					InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalMisMil);
					AddCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalMisMil, 
						ref strTempsDuSiteArg);
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = false;
				}
				if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier)
				{
					InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalDossier);
					AddCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalDossier, 
						ref strTempsDuSiteArg);
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = false;
				}
				if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite)
				{
					InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGroupeEntite);
					AddCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGroupeEntite, 
						ref strTempsDuSiteArg);
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = false;
				}
				// bRuptGeneral is raised only at the start and at end of data. The general total
				// is therefore seeded once, with the first row, and afterwards grows only through
				// CumulNbrHeuresFromTempsDuSite.
				if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral)
				{
					InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGeneral);
					AddCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGeneral, 
						ref strTempsDuSiteArg);
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = false;
				}
			}
		}

		/// <summary>
		/// Raises every break flag and both header flags, so the next ImprimerTotalTempsDuSite
		/// prints every level and the next ImprimerEntetesTempsDuSite prints both headers. It is
		/// used before the first row and once data runs out; bDeb marks the first-row case for
		/// InitCpteursFromTempsDuSite.
		/// </summary>
		private void SetTrueAllFlagsRuptTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			strTempsDuSiteArg.strRuptTempsDuSite.bDeb = true;
			// The month flag follows the month option, so without bRuptureMois no month total is
			// printed, not even at the end.
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureMois)
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois = true;
			}
			else
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois = false;
			}
			strTempsDuSiteArg.strRuptTempsDuSite.bRuptColAct = true;
			strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre = true;
			strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
			strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = true;
			strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = true;
			strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = true;
			strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation = true;
			strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = true;
		}

		/// <summary>
		/// Prepares a run: zeroes the seven subtotals, clears the stored keys and month, raises all
		/// flags, sets szFirstGroupe to "0" and bFirstDossier to true. The cleared keys are
		/// overwritten by InitCpteursFromTempsDuSite before any comparison reads them.
		/// </summary>
		private void RazElementsGroupByTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalColActMois);
			InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalColAct);
			InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalFD);
			InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalMisMil);
			InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalDossier);
			InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGroupeEntite);
			InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGeneral);
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeEntite = null;
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe = null;
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier = null;
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMission = null;
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMillesime = null;
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCatOrderBy = null;
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCollabo = null;
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeActivite = null;
			strTempsDuSiteArg.strRuptTempsDuSite.vMoisRupture = null;
			SetTrueAllFlagsRuptTempsDuSite(ref strTempsDuSiteArg);
			strTempsDuSiteArg.strRuptTempsDuSite.szFirstGroupe = "0";
			strTempsDuSiteArg.strRuptTempsDuSite.bFirstDossier = true;
		}

		/// <summary>
		/// Compares the stored keys of the previous row with the current row and raises the break
		/// flag of each level that ends, cascading downwards. An entity or group change (only when
		/// grouping) ends group, dossier, mission, FD and lower levels. A dossier change ends
		/// everything below group. A catOrderBy change ends mission, FD and lower levels. A mission
		/// or millésime change ends mission and lower levels but not FD. Collaborator, activity and
		/// month changes end only the lowest levels. Returns true when any level ended;
		/// bRuptGeneral is never raised here.
		/// </summary>
		private bool bTestAjoutHeureDebFinFromTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			bool bTestAjoutHeureDebFinFromTempsDuSiteRet = default;
			bTestAjoutHeureDebFinFromTempsDuSiteRet = false;
			if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(
					ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeEntite")) && 
					strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRegrouperGroupeFacturation)
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = true;
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = true;
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre = true;
				if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureMois)
				{
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois = true;
				}
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptColAct = true;
				bTestAjoutHeureDebFinFromTempsDuSiteRet = true;
			}
			// This test uses the same cascade as the entity test; either code changing on its own
			// is enough to end the group.
			if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(
				ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeGroupe")) && 
				strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRegrouperGroupeFacturation)
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = true;
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = true;
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre = true;
				if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureMois)
				{
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois = true;
				}
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptColAct = true;
				bTestAjoutHeureDebFinFromTempsDuSiteRet = true;
			}
			// Example: a previous dossier "D1" and a current "D2" raise bRuptDossier, bRuptMisMil,
			// bRuptFDAutre and bRuptColAct, plus bRuptColActMois with the month option, while
			// bRuptGroupeEntite keeps its value.
			if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(
				ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misCodeDossier")))
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = true;
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre = true;
				if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureMois)
				{
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois = true;
				}
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptColAct = true;
				bTestAjoutHeureDebFinFromTempsDuSiteRet = true;
			}
			// A change from 'AU' to 'FD' closes the last mission block of the dossier before its
			// FD rows start.
			if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCatOrderBy) != ClassesDAO.CopyLibrary.szNullVide(
				ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "catOrderBy")))
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre = true;
				if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureMois)
				{
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois = true;
				}
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptColAct = true;
				bTestAjoutHeureDebFinFromTempsDuSiteRet = true;
			}
			// Mission and millésime changes leave bRuptFDAutre alone, so the FD rows of several
			// missions in one dossier share one FD subtotal.
			if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMission) != ClassesDAO.CopyLibrary.szNullVide(
				ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "micCodeMission")))
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
				if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureMois)
				{
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois = true;
				}
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptColAct = true;
				bTestAjoutHeureDebFinFromTempsDuSiteRet = true;
			}
			if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(
				ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misCodeMillesime")))
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil = true;
				if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureMois)
				{
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois = true;
				}
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptColAct = true;
				bTestAjoutHeureDebFinFromTempsDuSiteRet = true;
			}
			// The collaborator key is compared only with bRuptureCollaborateur and the activity
			// key only with bRuptureActivite. With neither option, a new collaborator or activity
			// does not end a subtotal.
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureCollaborateur)
			{
				if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(
					ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo")))
				{
					if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureMois)
					{
						strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois = true;
					}
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptColAct = true;
					bTestAjoutHeureDebFinFromTempsDuSiteRet = true;
				}
			}
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureActivite)
			{
				if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeActivite) != ClassesDAO.CopyLibrary.szNullVide(
					ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "prdCodeProduit")))
				{
					if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureMois)
					{
						strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois = true;
					}
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptColAct = true;
					bTestAjoutHeureDebFinFromTempsDuSiteRet = true;
				}
			}
			// A non-zero iCompDate result between the stored month and the current row's month
			// counts as a month change; it ends only the month subtotal.
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureMois && ClassesDAO.CopyLibrary.iCompDate(
				strTempsDuSiteArg.strRuptTempsDuSite.vMoisRupture, strTempsDuSiteArg.strRuptTempsDuSite.vMoisCourant) != 0)
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois = true;
				bTestAjoutHeureDebFinFromTempsDuSiteRet = true;
			}
			return bTestAjoutHeureDebFinFromTempsDuSiteRet;
		}

		/// <summary>
		/// Writes the current row into the temporary report table used when output is not PS.
		/// Record numbers start at 1 because LancerImpressionTempsDuSite resets lNoEnregTru to 0
		/// and it is incremented before each insert. Keys, labels, date, category, quantity and
		/// flags are always copied; amounts are copied only with bAfficherPrix. The row is added,
		/// filled, then committed by UpdateAfterAddNewRecordSetRcdDest.
		/// </summary>
		private void AddEnregInTempRptProdUserForTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			strTempsDuSiteArg.lNoEnregTru = strTempsDuSiteArg.lNoEnregTru + 1;
			ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTru, strTempsDuSiteArg.strArg);
			// truNoPoste and truCodeApplication tag each row with the user from the argument set
			// and the application code, the same code used to purge the table before the run.
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, "truNoPoste", strTempsDuSiteArg.strArg.GetUserIdCoalaFrm());
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truCodeApplication", strTempsDuSiteArg.szCodeAppliEleFact);
			ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, "truNoEnreg", strTempsDuSiteArg.lNoEnregTru);
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truCodeEntite", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeEntite"));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truCodeGroupe", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeGroupe"));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truCodeDossier", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misCodeDossier"));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truCodeMission", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "micCodeMission"));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truCodeMillesime", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misCodeMillesime"));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truCodeProduit", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "prdCodeProduit"));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truCodeCollabo", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo"));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truLibelleEntite", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosNomDossierEntite"));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truLibelleCollabo", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colNomCollabo"));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truLibelleDossier", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosNomDossier"));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truLibelleProduit", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "prdLibelleProduit"));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truLibelleMission", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "micLibelleMission"));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truCompteClient", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dccCompte"));
			ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truDateProduction", ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proDate"));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truCatProduction", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie"));
			// Every row written by this class carries the origin "PRODUCTION".
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truOrigDonnee", "PRODUCTION");
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truLibProduction", ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proLibelle"));
			// proLieu is the only text passed through szNullVide before being written; the other
			// text columns are copied as read.
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truPieProduction", ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proLieu")));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truNbrProduction", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proNombre"));
			ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truProLigneNonFacturable", ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proLigneNonFacturable"));
			ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
				"truProRepriseAN", ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proRepriseAN"));
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPrix)
			{
				// Amount columns depend on the category. FD sale goes to truMontantVenteFD and
				// FM/KM sale goes to truMontantVenteFMKM. Any other category fills both the cost
				// column truMtProduction and the sale column truMtVProduction. The TVA amount is
				// written whatever the category.
				switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")))
				{
					case "FD":
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
							"truMontantVenteFD", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixVenteTotal"));
						break;
					case "FM":
					case "KM":
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
							"truMontantVenteFMKM", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixVenteTotal"));
						break;
					default:
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
							"truMtProduction", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal"));
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
							"truMtVProduction", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixVenteTotal"));
						break;
				}
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTru.rcdDest, 
					"truTvaProduction", ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proMontantTVA_FM"));
			}
			// Pairs with AddNewRecordSetRcdDest above and must follow all the field assignments.
			ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTru, strTempsDuSiteArg.strArg);
		}

		/// <summary>
		/// Outputs the current row as a detail line. In PS mode a line is written only when
		/// bUniquementFD ends up true, which is always the case for FD rows and for other rows only
		/// with bAvecDetail. Without detail, therefore, only FD rows appear line by line and the
		/// rest show only in totals. In table mode every row is inserted, whatever the detail
		/// option.
		/// </summary>
		private void ImprimerOneEnregTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			string szPrixRevientTotal = default;
			string szPrixRevientTPTotal = default;
			string szLibelleLigne = default;
			string szPrixMissionFdMois = default;
			bool bUniquementFD = false;
			// With prices hidden, the three price strings are empty in the line.
			if (! strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPrix)
			{
				szPrixRevientTPTotal = "";
				szPrixRevientTotal = "";
				szPrixMissionFdMois = "";
			}
			else
			{
				// FM and KM lines show their sale total in the mission-costs column and leave both
				// price columns empty. For other categories, szPrixRevientTPTotal receives the
				// cost total and szPrixRevientTotal receives the sale total.
				if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")) == "FM" || 
					ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")) == "KM")
				{
					szPrixMissionFdMois = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
						ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixVenteTotal")), true, true, 
						strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixRevientTPTotal = "";
					szPrixRevientTotal = "";
				}
				else
				{
					szPrixMissionFdMois = "";
					szPrixRevientTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
						ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixRevientTotal")), 
						true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixRevientTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
						ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proPrixVenteTotal")), 
						true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
				}
			}
			// Line marker: FD rows get "FD"; other rows get "NF" when non-billable and not flagged
			// proRepriseAN, otherwise nothing.
			if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")) == "FD")
			{
				szLibelleLigne = "FD";
			}
			else
			{
				if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proLigneNonFacturable")) && 
					! ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proRepriseAN")))
				{
					szLibelleLigne = "NF";
				}
				else
				{
					szLibelleLigne = "";
				}
			}
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAvecDetail)
			{
				if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")) != "FD")
				{
					// Despite its name, bUniquementFD is set here for non-FD rows; in practice it
					// means this row is written as a PS line.
					bUniquementFD = true;
				}
			}
			string szCollabo = default;
			if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")) == "FD")
			{
				szCollabo = "Frais";
				bUniquementFD = true;
			}
			else
			{
				szCollabo = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "colCodeCollabo"));
			}
			string szProLibelle = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proLibelle"));
			// In the PS line, lines flagged proRepriseAN get " (AN)" after their label.
			if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proRepriseAN")))
			{
				szProLibelle = szProLibelle + " (AN)";
			}
			if (strTempsDuSiteArg.bEcrireInPS)
			{
				if (bUniquementFD)
				{
					strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
					// Columns of the gran_liv.lig template: 1 a fixed "0", 2 the date, 3
					// collaborator code or "Frais", 4 mission label and millésime, 5 product
					// label, 6 line label, 7 marker, 8 hours with two decimals, 9 chosen price, 10
					// the FM/KM amount.
					strTempsDuSiteArg.strImprPS.szTabArg[1] = "0";
					strTempsDuSiteArg.strImprPS.szTabArg[2] = ClassesDAO.Library.szRenvoieDatePourExportCoala(
						ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "proDate"));
					strTempsDuSiteArg.strImprPS.szTabArg[3] = szCollabo;
					strTempsDuSiteArg.strImprPS.szTabArg[4] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(
						strTempsDuSiteArg.rcdTempsADO, "micLibelleMission")) + " / " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(
							strTempsDuSiteArg.rcdTempsADO, "misCodeMillesime"));
					strTempsDuSiteArg.strImprPS.szTabArg[5] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(
						strTempsDuSiteArg.rcdTempsADO, "prdLibelleProduit"));
					strTempsDuSiteArg.strImprPS.szTabArg[6] = szProLibelle;
					strTempsDuSiteArg.strImprPS.szTabArg[7] = szLibelleLigne;
					// FM and KM lines leave the hours column empty; every other category shows
					// proNombre with two decimals.
					if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")) == "FM" || 
						ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "cafCodeCategorie")) == "KM")
					{
						strTempsDuSiteArg.strImprPS.szTabArg[8] = "";
					}
					else
					{
						strTempsDuSiteArg.strImprPS.szTabArg[8] = ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
							strTempsDuSiteArg.rcdTempsADO, "proNombre")), 2, "", true);
					}
					// With the sale-price option, column 9 takes szPrixRevientTotal, which holds
					// the sale total; otherwise it takes szPrixRevientTPTotal, which holds the
					// cost total.
					if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPxVenteAuLieuDePxRevient)
					{
						strTempsDuSiteArg.strImprPS.szTabArg[9] = szPrixRevientTotal;
					}
					else
					{
						strTempsDuSiteArg.strImprPS.szTabArg[9] = szPrixRevientTPTotal;
					}
					strTempsDuSiteArg.strImprPS.szTabArg[10] = szPrixMissionFdMois;
					// Line templates come from the gestion2 folder under the local PS path and are
					// written to the destination set in LancerImpressionTempsDuSite.
					strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
					strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "gran_liv.lig";
					ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
				}
			}
			else
			{
				AddEnregInTempRptProdUserForTempsDuSite(ref strTempsDuSiteArg);
			}
		}

		/// <summary>
		/// Adds the current row into every subtotal whose break flag is clear, that is every level
		/// continuing from the previous row. Levels whose flag is set are skipped because
		/// InitCpteursFromTempsDuSite, called right after, restarts them with this row. The month
		/// subtotal also needs bRuptureMois.
		/// </summary>
		private void CumulNbrHeuresFromTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureMois && ! strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois)
			{
				AddCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalColActMois, ref strTempsDuSiteArg);
			}
			if (! strTempsDuSiteArg.strRuptTempsDuSite.bRuptColAct)
			{
				AddCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalColAct, ref strTempsDuSiteArg);
			}
			if (! strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre)
			{
				AddCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalFD, ref strTempsDuSiteArg);
			}
			if (! strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil)
			{
				AddCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalMisMil, ref strTempsDuSiteArg);
			}
			if (! strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier)
			{
				AddCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalDossier, ref strTempsDuSiteArg);
			}
			if (! strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite)
			{
				AddCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGroupeEntite, ref strTempsDuSiteArg);
			}
			if (! strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral)
			{
				AddCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGeneral, ref strTempsDuSiteArg);
			}
		}

		/// <summary>
		/// Writes the document start, in PS mode only: a fixed header file, then the listing
		/// template with named variables, then the opening of the grid template. Title and caption
		/// come from the filter options. Example: group code "abc", no dossier filter and all lines
		/// give "Détail des temps du groupe ABC". Activity and month breaks with detail give the
		/// caption "par activité, par mois, en détail".
		/// </summary>
		private void ImprimerDebutDocumentTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Created even when nothing is printed; in PS mode it receives the record of the
			// current entity's dossier.
			TableDossiers tbaDos01 = new TableDossiers();
			if (strTempsDuSiteArg.bEcrireInPS)
			{
				string szLibEtat = default;
				if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vszCodeGroupeDeFacturation) == "")
				{
					szLibEtat = " tous groupes confondus";
				}
				else
				{
					szLibEtat = " du groupe " + UCase(strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vszCodeGroupeDeFacturation);
				}
				if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vszCodeDossier) == "")
				{
					if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bUniquementLignesNonFacturables)
					{
						szLibEtat = "Détail des temps non facturables" + szLibEtat;
					}
					else
					{
						szLibEtat = "Détail des temps" + szLibEtat;
					}
				}
				else
				{
					// With a dossier filter, the title drops both the group part and the
					// non-billable wording.
					szLibEtat = "Détail des temps";
				}
				string szEnteteDetail = "";
				if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureActivite)
				{
					szEnteteDetail = szEnteteDetail + "par activité, ";
				}
				else
				{
					szEnteteDetail = szEnteteDetail + "par collaborateur, ";
				}
				if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureMois)
				{
					szEnteteDetail = szEnteteDetail + "par mois, ";
				}
				if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAvecDetail)
				{
					szEnteteDetail = szEnteteDetail + "en détail";
				}
				else
				{
					szEnteteDetail = szEnteteDetail + "sans détail";
				}
				// Looks up the dossier whose code is the current entity code; its vszDosNomDossier
				// and vszDosRaisonSociale are combined with that code into szRs.
				tbaDos01.vszDosCodeDossier = strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vszCodeEntiteCourante;
				ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strTempsDuSiteArg.strArg, tbaDos01);
				string szRs = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tbaDos01.vszDosNomDossier),
					ClassesDAO.CopyLibrary.szNullVide(tbaDos01.vszDosRaisonSociale), 
					ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vszCodeEntiteCourante));
				// The first template is read from the base PS path, not from the gestion2
				// subfolder.
				strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
				strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
				strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "entete.ps";
				ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
				strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
				// Each variable takes its name at the index returned by lRenvCpteurPlusUn(ref
				// iIndex) and its content at iIndex, so the pair lines up only if that helper
				// leaves iIndex equal to the value it returns.
				int iIndex = 0;
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iIndex)].szNameVariable 
					= "commentaire";
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iIndex].szContenuVariable = szEnteteDetail;
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iIndex)].szNameVariable = "etat";
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iIndex].szContenuVariable = szLibEtat;
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iIndex)].szNameVariable 
					= "dossier";
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iIndex].szContenuVariable = szRs;
				// The same combined string szRs fills the dossier, auteur and dosRs variables.
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iIndex)].szNameVariable 
					= "auteur";
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iIndex].szContenuVariable = szRs;
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iIndex)].szNameVariable 
					= "dosRs";
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iIndex].szContenuVariable = szRs;
				// The three date variables all receive the value of vDateJour() formatted by the
				// same helper.
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iIndex)].szNameVariable = "dateDuJour";
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iIndex].szContenuVariable 
					= ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iIndex)].szNameVariable 
					= "editeLe";
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iIndex].szContenuVariable 
					= ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iIndex)].szNameVariable 
					= "dateEdition";
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iIndex].szContenuVariable 
					= ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
				// The period shown uses the display dates vDateDebutAffichage and
				// vDateFinAffichage, not the selection dates that filter the query.
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iIndex)].szNameVariable = "dateDebut";
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iIndex].szContenuVariable 
					= ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vDateDebutAffichage);
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iIndex)].szNameVariable = "dateFin";
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iIndex].szContenuVariable 
					= ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.vDateFinAffichage);
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iIndex)].szNameVariable 
					= "devise";
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iIndex].szContenuVariable = ClassesDAO.Library.szRenvLibelleMonnaieForEtats();
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iIndex)].szNameVariable = "deviseVALBEDOR";
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iIndex].szContenuVariable 
					= Space(1) + "(en " + ClassesDAO.Library.szRenvLibelleMonnaieForEtats() + "s)";
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iIndex)].szNameVariable 
					= "nomApplication";
				strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iIndex].szContenuVariable = " (Gestion Cabinet)";
				// As in every print method here, the buffer is reset and a new template path and
				// file are set before each EcrireFichierPSTransforme call.
				strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
				strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listing.ps";
				ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
				strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
				strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
				strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "gran_liv";
				ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
			}
		}

		/// <summary>
		/// Prints the subtotal of each level whose break flag is set, smallest level first: month,
		/// collaborator or activity, mission and millésime, FD block, dossier, billing group,
		/// general. It reads only stored keys and accumulated totals, never the recordset. That is
		/// why it must run before InitCpteursFromTempsDuSite overwrites them, and why it can also
		/// run at end of data with the recordset at EOF. Flags are not cleared here.
		/// </summary>
		private void ImprimerTotalTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			string szCodeLibelleRupture = default;
			string szCodeLibelleRupture2 = default;
			string szPrixRevientTPTotal = default;
			string szPrixVenteTPTotal = default;
			string szPrixKmFdMois = default;
			// The captions of the two lowest levels are the activity code and label, or the
			// collaborator code and name, depending on bRuptureActivite.
			if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRuptureActivite)
			{
				szCodeLibelleRupture = ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeActivite);
				szCodeLibelleRupture2 = ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleProduit);
			}
			else
			{
				szCodeLibelleRupture = ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCollabo);
				szCodeLibelleRupture2 = ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszNomCollabo);
			}
			// Month and collaborator or activity totals print only for non-FD blocks;
			// vszCodeCatOrderBy still holds the previous row's value here.
			if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptColActMois && 
				strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCatOrderBy != "FD")
			{
				if (! strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPrix)
				{
					szPrixRevientTPTotal = "";
					szPrixVenteTPTotal = "";
					szPrixKmFdMois = "";
				}
				else
				{
					szPrixRevientTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalColActMois.lfPrixRevientTP), 
						true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixVenteTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalColActMois.lfPrixVenteTP), 
						true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixKmFdMois = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalColActMois.lfFraisMission), 
						true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
				}
				if (strTempsDuSiteArg.bEcrireInPS)
				{
					strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
					// The month caption is the stored code followed by a space and the formatted
					// month date.
					strTempsDuSiteArg.strImprPS.szTabArg[1] = szCodeLibelleRupture + Space(1) + ClassesDAO.Library.szRenvoieDatePourExportCoala(
						strTempsDuSiteArg.strRuptTempsDuSite.vMoisRupture);
					strTempsDuSiteArg.strImprPS.szTabArg[2] = ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalColActMois.lfNombreHeures), 
						2, "", true);
					if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPxVenteAuLieuDePxRevient)
					{
						strTempsDuSiteArg.strImprPS.szTabArg[3] = szPrixVenteTPTotal;
					}
					else
					{
						strTempsDuSiteArg.strImprPS.szTabArg[3] = szPrixRevientTPTotal;
					}
					// Column 3 carries the TP sale or cost total depending on the display option,
					// and column 4 the FM/KM total.
					strTempsDuSiteArg.strImprPS.szTabArg[4] = szPrixKmFdMois;
					strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
					strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "gran_liv.col";
					ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
				}
			}
			if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptColAct && 
				strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCatOrderBy != "FD")
			{
				if (! strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPrix)
				{
					szPrixRevientTPTotal = "";
					szPrixVenteTPTotal = "";
					szPrixKmFdMois = "";
				}
				else
				{
					szPrixRevientTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalColAct.lfPrixRevientTP), 
						true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixVenteTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalColAct.lfPrixVenteTP), 
						true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixKmFdMois = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalColAct.lfFraisMission), 
						true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
				}
				if (strTempsDuSiteArg.bEcrireInPS)
				{
					strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
					// The collaborator or activity total is captioned with the name or label,
					// while the month total uses the code.
					strTempsDuSiteArg.strImprPS.szTabArg[1] = szCodeLibelleRupture2;
					strTempsDuSiteArg.strImprPS.szTabArg[2] = ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalColAct.lfNombreHeures), 
						2, "", true);
					if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPxVenteAuLieuDePxRevient)
					{
						strTempsDuSiteArg.strImprPS.szTabArg[3] = szPrixVenteTPTotal;
					}
					else
					{
						strTempsDuSiteArg.strImprPS.szTabArg[3] = szPrixRevientTPTotal;
					}
					strTempsDuSiteArg.strImprPS.szTabArg[4] = szPrixKmFdMois;
					strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
					strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "gran_liv.col";
					ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
				}
			}
			// The mission total shows "label - millésime" in column 2, leaves columns 1 and 6
			// empty and uses the gran_liv.tmi template.
			if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptMisMil && 
				strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCatOrderBy != "FD")
			{
				if (! strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPrix)
				{
					szPrixRevientTPTotal = "";
					szPrixVenteTPTotal = "";
					szPrixKmFdMois = "";
				}
				else
				{
					szPrixRevientTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalMisMil.lfPrixRevientTP), true, true, 
						strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixVenteTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalMisMil.lfPrixVenteTP), true, true, 
						strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixKmFdMois = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalMisMil.lfFraisMission), true, true, 
						strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
				}
				if (strTempsDuSiteArg.bEcrireInPS)
				{
					strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
					strTempsDuSiteArg.strImprPS.szTabArg[1] = "";
					strTempsDuSiteArg.strImprPS.szTabArg[2] = ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleMission) + 
						" - " + ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeMillesime);
					strTempsDuSiteArg.strImprPS.szTabArg[3] = ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalMisMil.lfNombreHeures), 
						2, "", true);
					if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPxVenteAuLieuDePxRevient)
					{
						strTempsDuSiteArg.strImprPS.szTabArg[4] = szPrixVenteTPTotal;
					}
					else
					{
						strTempsDuSiteArg.strImprPS.szTabArg[4] = szPrixRevientTPTotal;
					}
					strTempsDuSiteArg.strImprPS.szTabArg[5] = szPrixKmFdMois;
					strTempsDuSiteArg.strImprPS.szTabArg[6] = "";
					strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
					strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "gran_liv.tmi";
					ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
				}
			}
			// The FD block total needs the previous row's block to be FD and a non-zero FD count.
			// Its caption is a fixed text, columns 2 and 3 are empty, and column 4 holds the FD
			// cost or sale total.
			if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptFDAutre && 
				strTempsDuSiteArg.strRuptTempsDuSite.vszCodeCatOrderBy == "FD" && 
				strTempsDuSiteArg.strTotalFD.lNbreEnregFD != 0)
			{
				if (! strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPrix)
				{
					szPrixRevientTPTotal = "";
					szPrixVenteTPTotal = "";
				}
				else
				{
					szPrixRevientTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalFD.lfPrixRevientFD), true, true, 
						strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixVenteTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalFD.lfPrixVenteFD), true, true, 
						strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
				}
				if (strTempsDuSiteArg.bEcrireInPS)
				{
					strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
					strTempsDuSiteArg.strImprPS.szTabArg[1] = "des frais et débours : ";
					strTempsDuSiteArg.strImprPS.szTabArg[2] = "";
					strTempsDuSiteArg.strImprPS.szTabArg[3] = "";
					if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPxVenteAuLieuDePxRevient)
					{
						strTempsDuSiteArg.strImprPS.szTabArg[4] = szPrixVenteTPTotal;
					}
					else
					{
						strTempsDuSiteArg.strImprPS.szTabArg[4] = szPrixRevientTPTotal;
					}
					strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion";
					strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "gran_liv.col";
					ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
				}
			}
			// The dossier total prints whenever its flag is set, FD or not. Its costs column adds
			// lfFraisMission and lfPrixRevientFD: for example, 120 of FM/KM sales plus 80 of FD
			// cost prints 200. Column 4 shows non-billable hours. Afterwards bEnteteDossier is
			// raised so the next dossier gets a header, and bFirstDossier is cleared so that
			// header may carry a page break.
			if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier)
			{
				if (! strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPrix)
				{
					szPrixRevientTPTotal = "";
					szPrixVenteTPTotal = "";
					szPrixKmFdMois = "";
				}
				else
				{
					szPrixRevientTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalDossier.lfPrixRevientTP), 
						true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixVenteTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalDossier.lfPrixVenteTP), 
						true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixKmFdMois = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalDossier.lfFraisMission) + ClassesDAO.CopyLibrary.lfNullZero(
						strTempsDuSiteArg.strTotalDossier.lfPrixRevientFD), true, true, 
						strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
				}
				if (strTempsDuSiteArg.bEcrireInPS)
				{
					strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
					strTempsDuSiteArg.strImprPS.szTabArg[1] = ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalDossier.lfNombreHeures), 2, "", true);
					if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPxVenteAuLieuDePxRevient)
					{
						strTempsDuSiteArg.strImprPS.szTabArg[2] = szPrixVenteTPTotal;
					}
					else
					{
						strTempsDuSiteArg.strImprPS.szTabArg[2] = szPrixRevientTPTotal;
					}
					strTempsDuSiteArg.strImprPS.szTabArg[3] = szPrixKmFdMois;
					strTempsDuSiteArg.strImprPS.szTabArg[4] = ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(
						strTempsDuSiteArg.strTotalDossier.lfHeuresNonFacturables), 2, "", true);
					strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
					strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "gran_liv.tot";
					ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
				}
				strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = true;
				strTempsDuSiteArg.strRuptTempsDuSite.bFirstDossier = false;
			}
			// The group total prints only when grouping by billing group. Unlike the other levels,
			// its combined costs figure passes false, false to szMoneyRounded. Raising
			// bEnteteGroupeFacturation afterwards makes ImprimerEntetesTempsDuSite print the next
			// group's header.
			if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite && 
				strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRegrouperGroupeFacturation)
			{
				if (! strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPrix)
				{
					szPrixRevientTPTotal = "";
					szPrixVenteTPTotal = "";
					szPrixKmFdMois = "";
				}
				else
				{
					szPrixRevientTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGroupeEntite.lfPrixRevientTP), 
						true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixVenteTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGroupeEntite.lfPrixVenteTP), 
						true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixKmFdMois = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGroupeEntite.lfFraisMission) + 
						ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGroupeEntite.lfPrixRevientFD), false, false, 
						strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
				}
				if (strTempsDuSiteArg.bEcrireInPS)
				{
					strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
					strTempsDuSiteArg.strImprPS.szTabArg[1] = ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGroupeEntite.lfNombreHeures), 
						2, "", true);
					if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPxVenteAuLieuDePxRevient)
					{
						strTempsDuSiteArg.strImprPS.szTabArg[2] = szPrixVenteTPTotal;
					}
					else
					{
						strTempsDuSiteArg.strImprPS.szTabArg[2] = szPrixRevientTPTotal;
					}
					strTempsDuSiteArg.strImprPS.szTabArg[3] = szPrixKmFdMois;
					// The caption uses the stored group code, that of the group just finished.
					strTempsDuSiteArg.strImprPS.szTabArg[4] = "du groupe " + ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe);
					strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
					strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "gran_liv.totgrp";
					ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
				}
				strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation = true;
			}
			// bRuptGeneral is raised only by SetTrueAllFlagsRuptTempsDuSite; the general total
			// prints once per run, at end of data.
			if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral)
			{
				if (! strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPrix)
				{
					szPrixRevientTPTotal = "";
					szPrixVenteTPTotal = "";
					szPrixKmFdMois = "";
				}
				else
				{
					szPrixRevientTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGeneral.lfPrixRevientTP), 
						true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixVenteTPTotal = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGeneral.lfPrixVenteTP), 
						true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
					szPrixKmFdMois = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGeneral.lfFraisMission) + 
						ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strTotalGeneral.lfPrixRevientFD), true, true, 
						strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
				}
				if (strTempsDuSiteArg.bEcrireInPS)
				{
					strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
					strTempsDuSiteArg.strImprPS.szTabArg[1] = ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(
						strTempsDuSiteArg.strTotalGeneral.lfNombreHeures), 2, "", true);
					if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPxVenteAuLieuDePxRevient)
					{
						strTempsDuSiteArg.strImprPS.szTabArg[2] = szPrixVenteTPTotal;
					}
					else
					{
						strTempsDuSiteArg.strImprPS.szTabArg[2] = szPrixRevientTPTotal;
					}
					strTempsDuSiteArg.strImprPS.szTabArg[3] = szPrixKmFdMois;
					strTempsDuSiteArg.strImprPS.szTabArg[4] = "";
					strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
					strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "gran_liv.totgen";
					ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
				}
				strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation = true;
			}
		}

		/// <summary>
		/// Prints pending headers for the current row: first the billing-group header when its flag
		/// is up and grouping is on, then the dossier header when its flag is up. Values come from
		/// the current recordset row, so this must run after the previous block's totals and before
		/// the row's detail line. Each flag is lowered as soon as it is handled, in PS and table
		/// mode alike.
		/// </summary>
		private void ImprimerEntetesTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			if (strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation && 
				strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bRegrouperGroupeFacturation)
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation = false;
				if (strTempsDuSiteArg.bEcrireInPS)
				{
					strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
					strTempsDuSiteArg.strImprPS.szTabArg[1] = "Groupe : " + ClassesDAO.CopyLibrary.szNullVide(
						ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeGroupe"));
					// Column 2 receives "0" for the run's first group header and "1" for later
					// ones; the first header switches szFirstGroupe to "1".
					strTempsDuSiteArg.strImprPS.szTabArg[2] = strTempsDuSiteArg.strRuptTempsDuSite.szFirstGroupe;
					strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
					strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "gran_liv.grp";
					ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
				}
				if (strTempsDuSiteArg.strRuptTempsDuSite.szFirstGroupe == "0")
				{
					strTempsDuSiteArg.strRuptTempsDuSite.szFirstGroupe = "1";
				}
				// A new group makes its first dossier count as first again, so no page break is
				// requested before it.
				strTempsDuSiteArg.strRuptTempsDuSite.bFirstDossier = true;
			}
			if (strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier)
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = false;
				string szSautDePage = default;
				// The page-break column is "1" only when breaks between dossiers are requested and
				// bFirstDossier is false. Example: option on, and the previous dossier total
				// cleared bFirstDossier, gives "1".
				if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bSautDePageEntreDossier)
				{
					if (strTempsDuSiteArg.strRuptTempsDuSite.bFirstDossier)
					{
						szSautDePage = "0";
					}
					else
					{
						szSautDePage = "1";
					}
				}
				else
				{
					szSautDePage = "0";
				}
				if (strTempsDuSiteArg.bEcrireInPS)
				{
					strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
					// The dossier header shows the name and client account from the current row;
					// columns 3 and 4 are sent empty.
					strTempsDuSiteArg.strImprPS.szTabArg[1] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosNomDossier"));
					strTempsDuSiteArg.strImprPS.szTabArg[2] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dccCompte"));
					strTempsDuSiteArg.strImprPS.szTabArg[3] = "";
					strTempsDuSiteArg.strImprPS.szTabArg[4] = "";
					strTempsDuSiteArg.strImprPS.szTabArg[5] = szSautDePage;
					strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
					if (strTempsDuSiteArg.strFiltrePrcp01.strTempsDuSiteXml.bAfficherPxVenteAuLieuDePxRevient)
					{
						strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "gran_liv.dos3";
					}
					else
					{
						strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "gran_liv.dos";
					}
					ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
				}
			}
		}

		/// <summary>
		/// Closes the listing in PS mode by writing the fin_lst template from the base PS path.
		/// </summary>
		private void ImpressionFinListeTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			if (strTempsDuSiteArg.bEcrireInPS)
			{
				strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
				strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
				strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "fin_lst";
				ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
			}
		}

		/// <summary>
		/// Derives the current row's month key with vRechDateFinMois on proDate; a null proDate
		/// gives a null month.
		/// </summary>
		private void SetMoisCourantTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			if (! ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strTempsDuSiteArg.rcdTempsADO, "proDate"))
			{
				strTempsDuSiteArg.strRuptTempsDuSite.vMoisCourant = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(
					strTempsDuSiteArg.rcdTempsADO, "proDate"));
			}
			else
			{
				strTempsDuSiteArg.strRuptTempsDuSite.vMoisCourant = null;
			}
		}

		/// <summary>
		/// Runs the control-break loop over the opened recordset; when it has no row, nothing is
		/// written, not even the document start. Before the loop, the first row sets the reference
		/// keys and the first headers. For each row: compute its month, test breaks, and on a break
		/// print the finished totals and the new headers; then print the row, add it to the
		/// continuing subtotals and make it the new reference. At EOF all flags are raised so every
		/// remaining total, up to the general one, prints once.
		/// </summary>
		private void ImprimerTempsDuSite(ref StruTempsDuSite strTempsDuSiteArg)
		{
			if (strTempsDuSiteArg.rcdTempsADO.RecordCount > 0)
			{
				// The steps before the loop read the first row and the loop starts on that same
				// row again. The first pass therefore finds no key change and prints no total.
				strTempsDuSiteArg.rcdTempsADO.MoveFirst();
				bool bFin = false;
				RazElementsGroupByTempsDuSite(ref strTempsDuSiteArg);
				ImprimerDebutDocumentTempsDuSite(ref strTempsDuSiteArg);
				SetMoisCourantTempsDuSite(ref strTempsDuSiteArg);
				InitCpteursFromTempsDuSite(ref strTempsDuSiteArg);
				ImprimerEntetesTempsDuSite(ref strTempsDuSiteArg);
				while (! bFin)
				{
					if (strTempsDuSiteArg.rcdTempsADO.EOF == false)
					{
						SetMoisCourantTempsDuSite(ref strTempsDuSiteArg);
						if (bTestAjoutHeureDebFinFromTempsDuSite(ref strTempsDuSiteArg))
						{
							ImprimerTotalTempsDuSite(ref strTempsDuSiteArg);
							ImprimerEntetesTempsDuSite(ref strTempsDuSiteArg);
						}
						// Order matters here. The detail line follows the headers, and
						// CumulNbrHeuresFromTempsDuSite must see the flags raised by the break
						// test. InitCpteursFromTempsDuSite comes last because it clears those
						// flags and replaces the stored keys with this row's.
						ImprimerOneEnregTempsDuSite(ref strTempsDuSiteArg);
						CumulNbrHeuresFromTempsDuSite(ref strTempsDuSiteArg);
						InitCpteursFromTempsDuSite(ref strTempsDuSiteArg);
						strTempsDuSiteArg.rcdTempsADO.MoveNext();
					}
					else
					{
						// The recordset is past its last row here, which is fine because
						// ImprimerTotalTempsDuSite reads only stored keys and totals.
						SetTrueAllFlagsRuptTempsDuSite(ref strTempsDuSiteArg);
						ImprimerTotalTempsDuSite(ref strTempsDuSiteArg);
						bFin = true;
					}
				}
				ImpressionFinListeTempsDuSite(ref strTempsDuSiteArg);
			}
		}

		#endregion

		#region Methods public

		/// <summary>
		/// Entry point: sets up the run struct, loads the main filter, picks PS or table output,
		/// opens the database, runs the query and the listing, then closes the output and the
		/// database.
		/// </summary>
		public void LancerImpressionTempsDuSite(StruArg strArgArg)
		{
			StruTempsDuSite strTempsDuSite = new StruTempsDuSite(ArgumentsDAO, ClassesDAO);
			strTempsDuSite.Initialize();
			strTempsDuSite.SetCodeAppliEleFactAndStruArg(strArgArg);
			strTempsDuSite.SetCodePaysAndDecimalesForMonnaie();
			string szNomFichierLog = default;
			string szLibErreur = default;
			CalneLia.BillingCore.Database.AppliFiltrePrcp01 appliFiltrePrcp01Coala = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(
				ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			// The filter read here supplies strTempsDuSiteXml, which drives the query, the breaks
			// and the layout of the whole run.
			strTempsDuSite.strFiltrePrcp01 = appliFiltrePrcp01Coala.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
			// The output code "XL" turns PS writing off so rows go to the temporary report table;
			// otherwise bEcrireInPS keeps the value set up by the struct.
			if (strTempsDuSite.strArg.strArgTrait.vszCodeChoixSortieFrm == "XL")
			{
				strTempsDuSite.bEcrireInPS = false;
			}
			// Opens the SQL Server connection; it is closed at the end of this method by
			// CloseBaseSqlServerADO.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSite.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
			if (strTempsDuSite.bEcrireInPS)
			{
				// The PS destination is the temporary-files folder plus the file name from the
				// argument set, and the folder is created before use.
				szNomFichierLog = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
				szNomFichierLog += strTempsDuSite.strArg.strArgTrait.vszFileNamePSFrm;
				ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
				strTempsDuSite.strImprPS.szPathFileNamePSDestination = szNomFichierLog;
			}
			else
			{
				// Table mode first purges earlier rows through SupprTempRptProdUser for this
				// argument set and application code. It then restarts the record counter at 0 and
				// reopens the destination recordset so rows can be appended.
				ClassesDAO.SupprTablesTemp01.SupprTempRptProdUser(strTempsDuSite.strArg, strTempsDuSite.szCodeAppliEleFact, 
					EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
				strTempsDuSite.lNoEnregTru = 0;
				ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTempsDuSite.strRcdDestTru, strTempsDuSite.strArg);
			}
			OpenRecordSetTempsDuSite(ref strTempsDuSite);
			ImprimerTempsDuSite(ref strTempsDuSite);
			// The source recordset is released before the output is closed.
			ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTempsDuSite.rcdTempsADO);
			if (strTempsDuSite.bEcrireInPS)
			{
				ClassesDAO.ImprFact01.FermerFichierPSTransforme(ref strTempsDuSite.strImprPS);
				// When this check fails, a dialog reports that there is no data;
				// ImprimerTempsDuSite writes nothing when the query returns no row.
				if (!ClassesDAO.Library.bTesteExisteFichierTaille(strTempsDuSite.strImprPS.szPathFileNamePSDestination, 
						EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
				{
					szLibErreur = "Aucune donnée à afficher.";
					ClassesDAO.CopyLibrary.DialogMess(true, szLibErreur, "Impression temps du site");
				}
			}
			else
			{
				// Table mode only closes the destination recordset; no emptiness check is made.
				ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTempsDuSite.strRcdDestTru, strTempsDuSite.strArg);
			}
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSite.strArg.strTbaSql);
		}
		#endregion
	}

#endregion

}
