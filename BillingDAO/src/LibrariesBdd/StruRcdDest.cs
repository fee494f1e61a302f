/*
 * Prepares a holder for an ADO recordset over one temporary table, chosen by a three-letter table
 * prefix. Initialize resets the open flag and the maximum counter and creates an unopened
 * recordset. It then builds query text by asking ClassesDAO.RenvQryTablesTempo01 for the query
 * that matches the prefix. For three prefixes the query is assembled in a StruQryForDtg object and
 * read back as text. Every result then gets a condition on the prefix's NoEnreg column appended.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.LibrariesBdd {
	public class StruRcdDest {
		/// <summary>
		/// Recordset object from the ADODB COM library, created by Initialize but not opened there.
		/// </summary>
		public ADODB.Recordset rcdDest;

		public bool bOpenRcdDest;

		/// <summary>
		/// Initialize does not reset this counter, unlike lCpteurRcdDestMaxi, so it keeps any value
		/// from earlier use of this instance.
		/// </summary>
		public int lCpteurRcdDest;

		public int lCpteurRcdDestMaxi;

		/// <summary>
		/// Query text built by Initialize; it always ends with the NoEnreg condition for the chosen
		/// prefix.
		/// </summary>
		public string szQry;

		private ArgumentsDAO ArgumentsDAO { get; set; }

		private ClassesDAO ClassesDAO { get; set; }

		public StruRcdDest(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) {
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
		}

		/// <summary>
		/// szRadicalTableArg is a lowercase three-letter prefix such as "tfa", and the match is
		/// case-sensitive because a C# string switch compares ordinally. The prefix also names the
		/// column in the appended condition, so the built text refers to a column such as
		/// tfaNoEnreg.
		/// </summary>
		public void Initialize(string szRadicalTableArg) {
			// Built and initialized on every call, although only the tdo, ted and trm cases fill
			// it and read their text back from it.
			StruQryForDtg qryForDtg = new StruQryForDtg(ArgumentsDAO, ClassesDAO);
			qryForDtg.Initialize();

			// Each call replaces rcdDest with a fresh, unopened recordset and resets the open
			// flag.
			bOpenRcdDest = false;
			// The maximum is restored to 10000 on every call, while lCpteurRcdDest is left as it
			// was.
			lCpteurRcdDestMaxi = 10000;
			rcdDest = new ADODB.RecordsetClass();

			// Shortcuts to the query builder and to the shared argument structure that is passed
			// to every builder method.
			var renvQry = ClassesDAO.RenvQryTablesTempo01;
			var strArg = ArgumentsDAO.strArg;

			// Each case calls the builder for that prefix with strArg and fills the other
			// parameters with fixed values such as null, false or a WithoutValue enum member. The
			// err case also passes the form application code from strArg.strArgConst.
			switch (szRadicalTableArg) {
				case "err":
					szQry = renvQry.szRenvQryErreur(strArg, strArg.strArgConst.vszCodeApplicationErrFrm, false, false);
					break;
				case "mte":
					szQry = renvQry.szRenvQryTempMission(strArg, null);
					break;
				case "prt":
					szQry = renvQry.szRenvQryTempProd(strArg, null);
					break;
				case "tbc":
					szQry = renvQry.szRenvQryTempBudgAct02(strArg, null);
					break;
				case "tbd":
					szQry = renvQry.szRenvQryTempBudgAct06(strArg, null);
					break;
				case "tbf":
					szQry = renvQry.szRenvQryTempBudgAct28(strArg, null);
					break;
				case "tbg":
					szQry = renvQry.szRenvQryTempBalAlertGrpe(strArg);
					break;
				case "tbl":
					szQry = renvQry.szRenvQryTempBudgAct25(strArg, null);
					break;
				case "tbn":
					szQry = renvQry.szRenvQryTempBudgAct26(strArg, null);
					break;
				case "tbq":
					szQry = renvQry.szRenvQryTempBudgAct04(strArg, null);
					break;
				case "tbt":
					szQry = renvQry.szRenvQryTempBudgAct03(strArg, null, false);
					break;
				case "tbu":
					szQry = renvQry.szRenvQryTempBudgAct05(strArg, null);
					break;
				case "tcc":
					szQry = renvQry.szRenvQryTempCompCA(strArg);
					break;
				case "tci":
					szQry = renvQry.szRenvQryTempAcRecChgtMiss(strArg, null, null);
					break;
				case "tco":
					szQry = renvQry.szRenvQryTempCollabo(strArg, null);
					break;
				case "tcp":
					szQry = renvQry.szRenvQryTempDevisLM(strArg, null);
					break;
				case "tcr":
					szQry = renvQry.szRenvQryTempCtrlTemps(strArg, null, null);
					break;
				case "tcs":
					szQry = renvQry.szRenvQryTempEnCours(strArg, null);
					break;
				case "tdd":
					szQry = renvQry.szRenvQryTempDevisDocumentFiliere(strArg, null, null);
					break;
				// tdo, ted and trm differ from the rest: their builders write into qryForDtg
				// instead of returning a string, and szRenvQrySelect turns that object into query
				// text.
				case "tdo":
					renvQry.RenvQryTempDossiers(strArg, qryForDtg, null);
					szQry = qryForDtg.szRenvQrySelect();
					break;
				case "teb":
					szQry = renvQry.szRenvQryTempBalAlerte(strArg);
					break;
				case "tec":
					szQry = renvQry.szRenvQryTempFOAC(strArg);
					break;
				// Same pattern as tdo, with false as the last argument.
				case "ted":
					renvQry.RenvQryTempEntGrpDos(strArg, qryForDtg, false);
					szQry = qryForDtg.szRenvQrySelect();
					break;
				case "tee":
					szQry = renvQry.szRenvQryTempEspaceExpert01(strArg, null, EnumValueFieldTeeAfficher.WithoutValue);
					break;
				case "ter":
					szQry = renvQry.szRenvQryTempEditRelance(strArg, null, null, false);
					break;
				case "tfa":
					szQry = renvQry.szRenvQryTempFacture(strArg, null);
					break;
				case "tfe":
					szQry = renvQry.szRenvQryTempFactureEcheancier(strArg, null);
					break;
				case "tfi":
					szQry = renvQry.szRenvQryTempLigFacLibelle(strArg, null);
					break;
				case "tfl":
					szQry = renvQry.szRenvQryTempLigneFacture(strArg, null);
					break;
				case "tfm":
					szQry = renvQry.szRenvQryTempFraisMission(strArg, null);
					break;
				case "tfn":
					szQry = renvQry.szRenvQryTempFactureAnnexe(strArg, null);
					break;
				case "tfp":
					szQry = renvQry.szRenvQryTempFactureImpr(strArg, null);
					break;
				case "tfr":
					szQry = renvQry.szRenvQryTempLigneFactureImpr(strArg, null);
					break;
				case "tfv":
					szQry = renvQry.szRenvQryTempFactureTVA(strArg, null);
					break;
				case "tfz":
					szQry = renvQry.szRenvQryTempFactureMail(strArg, null);
					break;
				case "tgc":
					szQry = renvQry.szRenvQryTempGrandLivCollMois(strArg, EnumValueFieldTgcOrigTgl.WithoutValue);
					break;
				case "tgk":
					szQry = renvQry.szRenvQryTempBudgAct24(strArg, null);
					break;
				case "tgl":
					szQry = renvQry.szRenvQryTempGrdLivre(strArg);
					break;
				case "thc":
					szQry = renvQry.szRenvQryTempHistoCollaborateur(strArg, null);
					break;
				case "thd":
					szQry = renvQry.szRenvQryTempHistoDossier(strArg, null);
					break;
				case "tie":
					szQry = renvQry.szRenvQryTempFileListe(strArg, null);
					break;
				case "til":
					szQry = renvQry.szRenvQryTempLibelle(strArg);
					break;
				case "tim":
					szQry = renvQry.szRenvQryTempImportMP100(strArg, null);
					break;
				case "tir":
					szQry = renvQry.szRenvQryTempRIB(strArg, null);
					break;
				case "tjf":
					szQry = renvQry.szRenvQryTempJournalFacturation(strArg);
					break;
				case "tjo":
					szQry = renvQry.szRenvQryTempJournal(strArg);
					break;
				case "tlm":
					szQry = renvQry.szRenvQryTempLettreMission(strArg, null);
					break;
				// Unlike most cases, tmg passes true instead of null as its second argument.
				case "tmg":
					szQry = renvQry.szRenvQryTempChgtMisGrp(strArg, true);
					break;
				case "tmi":
					szQry = renvQry.szRenvQryTempMissions(strArg, null);
					break;
				case "tmp":
					szQry = renvQry.szRenvQryTempPeriodeFOAC(strArg);
					break;
				case "tnc":
					szQry = renvQry.szRenvQryTempPlannColl01(strArg, null);
					break;
				case "tol":
					szQry = renvQry.szRenvQryTempObligationLegale(strArg);
					break;
				case "tpa":
					szQry = renvQry.szRenvQryTempBalanceAgee(strArg, null);
					break;
				case "tpc":
					szQry = renvQry.szRenvQryTempPerfColl(strArg);
					break;
				case "tpf":
					szQry = renvQry.szRenvQryTempPerfFact(strArg, EnumValueFieldTpfAfficher.WithoutValue);
					break;
				case "tpi":
					szQry = renvQry.szRenvQryTempPortefClient(strArg, EnumValueFieldTpiAfficher.WithoutValue);
					break;
				case "tpo":
					szQry = renvQry.szRenvQryTempPlannColl02(strArg, null);
					break;
				case "tpr":
					szQry = renvQry.szRenvQryTempProduction(strArg, null);
					break;
				case "tpv":
					szQry = renvQry.szRenvQryTempMissionPrevi(strArg);
					break;
				case "tqa":
					szQry = renvQry.szRenvQryTempHistoQualification(strArg, null);
					break;
				case "trg":
					szQry = renvQry.szRenvQryTempRegles(strArg, null);
					break;
				case "trm":
					renvQry.RenvQryTempRptMisRegles(strArg, qryForDtg);
					szQry = qryForDtg.szRenvQrySelect();
					break;
				case "trr":
					szQry = renvQry.szRenvQryTempRelevesRelances(strArg, null, false, null);
					break;
				case "tru":
					szQry = renvQry.szRenvQryTempRptProdUser(strArg, null, EnumValueFieldTruAfficher.WithoutValue, EnumValueFieldTruPrixDeVenteBudgeteSurLeDossier.WithoutValue);
					break;
				case "tsa":
					szQry = renvQry.szRenvQryTempSvFact(strArg);
					break;
				case "tsc":
					szQry = renvQry.szRenvQryTempSvTempsColl(strArg, null);
					break;
				case "tsd":
					szQry = renvQry.szRenvQryTempSvFactDetaille(strArg);
					break;
				case "tsn":
					szQry = renvQry.szRenvQryTempGrdLivColSyn(strArg);
					break;
				case "tst":
					szQry = renvQry.szRenvQryTempSvTempsEntGrp(strArg);
					break;
				case "tsy":
					szQry = renvQry.szRenvQryTempSynthese(strArg);
					break;
				case "ttc":
					szQry = renvQry.szRenvQryTempTravEnCours(strArg);
					break;
				case "tts":
					szQry = renvQry.szRenvQryTempTrvEnCoursSimp(strArg);
					break;
				case "tub":
					szQry = renvQry.szRenvQryTempBudgAct10(strArg, null);
					break;
				case "tuc":
					szQry = renvQry.szRenvQryTempBudgAct12(strArg, null, "");
					break;
				case "tuo":
					szQry = renvQry.szRenvQryTempFactuCompta(strArg, null);
					break;
				case "tve":
					szQry = renvQry.szRenvQryTempGrandLivre(strArg, null);
					break;
				case "txc":
					szQry = renvQry.szRenvQryTempPrixColl(strArg, null);
					break;
				case "tyd":
					szQry = renvQry.szRenvQryTempSyntheseDetaille(strArg);
					break;
			}

			// Runs for every prefix. For "tfa", the builder's text gets " And tfaNoEnreg < 0"
			// added, so that text must end where another condition can follow. For a prefix that
			// is not listed, szQry keeps its earlier value. On a fresh instance that value is
			// null, which C# concatenation treats as empty, so only the suffix remains.
			szQry = szQry + " And " + szRadicalTableArg + "NoEnreg < 0";
		}
	}
}
