/*
 * Copies application settings held in a StruFiltrePrcp01 and its StruFlagsCommonAppli, field by
 * field, into a StruArg argument set, then gathers part of the result into
 * ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR. CopyStruFlagsCommonAppliOnStruArg drives the main path:
 * two flag copies, the other-data copy, the DatasCopyFilesOdbcVALBEDOR fill, and finally a loaded
 * mark on the filter. CopyAttributsBaseSqlFromMDP100 is a separate entry. It pushes the primary
 * SQL Server settings from a StruMoyPai100Xml into both the flags and the argument set, so when it
 * runs first its values flow on through the flag copies. Most fields move by plain assignment; the
 * exceptions are password copies, version and date conversions, and path values passed through
 * CopyLibrary helpers.
 */
using System;

namespace BillingDAO.Libraries
{
	/// <summary>
	/// Moves the loaded application settings into the working argument set and fills
	/// DatasCopyFilesOdbcVALBEDOR from the result. It holds the shared ArgumentsDAO and ClassesDAO given
	/// to the constructor, and every copy writes into those objects or into the structures passed
	/// in.
	/// </summary>
	public class AppliFiltrePrcp02
	{
		/// <summary>
		/// Shared argument holder; SetDatasCopyFilesOdbcVALBEDOR reads its strArg, strArgs and
		/// strFiltrePrcp01 and writes its DatasCopyFilesOdbcVALBEDOR, so it must be set before that
		/// method runs.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO { get; set; }

		/// <summary>
		/// Supplies CopyLibrary, used for the version, date and path conversions, and CoalaIni,
		/// used for the local base paths; any method that touches them throws
		/// NullReferenceException if this is null.
		/// </summary>
		private ClassesDAO ClassesDAO { get; set; }

		/// <summary>
		/// Stores both references as given, with no null check, so a null argument only surfaces
		/// later when a method dereferences it.
		/// </summary>
		public AppliFiltrePrcp02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
		}

		/// <summary>
		/// Copies the user identity, the user password, the action type and the export action.
		/// SetDatasCopyFilesOdbcVALBEDOR later reads the action type and export action back from
		/// ArgumentsDAO.strArg, so these values reach DatasCopyFilesOdbcVALBEDOR only when
		/// strArgArg is that same argument set.
		/// </summary>
		public void CopyValuesOfStruFlagsCommonAppliOnStruArg01(BillingDAO.ConstantsTypes.StruArg strArgArg, ref CalneLia.BillingCore.ConstantsTypes.StruFlagsCommonAppli strFlagsCommonAppliArg)
		{
			strArgArg.strArgConst.vszUserIdCoalaFrm = strFlagsCommonAppliArg.szUserIdCoala;
			// The password moves through GetPassWordCrypte and SetPassWordWithCrypte instead of a
			// field assignment, so the target receives it in the form those two methods exchange.
			strArgArg.strArgConst.StruPwdPassWordUserIdCoala.SetPassWordWithCrypte(strFlagsCommonAppliArg.StruPwdPassWordUserIdCoala.GetPassWordCrypte());
			strArgArg.strArgTrait.vszTypeActionFrm = strFlagsCommonAppliArg.szTypeActionFrm;
			strArgArg.StruExpDatasExo.szActionExpDossCoa = strFlagsCommonAppliArg.szActionExporDossierCoala;
		}

		/// <summary>
		/// Copies paths, version numbers, the period end date, three SQL Server connections, the
		/// connected-mode and entry switches, the application codes and three file names. Source
		/// and target names often differ, for example bVersionCoalaC feeds bCoalaVersionCFrm and
		/// bVerrouTemporelTP feeds bVerrouTemporelTempsFrm, so a search by one name does not find
		/// the other side.
		/// </summary>
		public void CopyValuesOfStruFlagsCommonAppliOnStruArg02(BillingDAO.ConstantsTypes.StruArg strArgArg, ref CalneLia.BillingCore.ConstantsTypes.StruFlagsCommonAppli strFlagsCommonAppliArg)
		{
			strArgArg.strArgConst.vszPathCoalaRacineFrm = strFlagsCommonAppliArg.szPathCoalaRacine;
			strArgArg.strArgConst.vszRepertoireTempCoala = strFlagsCommonAppliArg.szPathCoalaTemp;
			strArgArg.strArgConst.bCoalaVersionCFrm = strFlagsCommonAppliArg.bVersionCoalaC;
			strArgArg.strArgConst.bCoalaEnDevFrm = strFlagsCommonAppliArg.bCoalaEnDev;
			strArgArg.strArgConst.vszPathCoalaRacineCoalaPortableFrm = strFlagsCommonAppliArg.szPathRacineCoalaPortable;
			strArgArg.strArgConst.vszNameIniCoalaExeFrm = strFlagsCommonAppliArg.szNameIniCoalaExe;
			strArgArg.strArgConst.vszPathCoalaRacineCoalaExeFrm = strFlagsCommonAppliArg.szPathRacineCoalaExe;
			strArgArg.strArgConst.vszPathFileNameCoalaIniRacineFrm = strFlagsCommonAppliArg.vszPathFileNameCoalaIniRacine;
			// Both version numbers go through CopyLibrary.lNullZero and then Convert.ToString, so
			// the argument set holds them as text; code that compares versions must compare these
			// strings or convert them back.
			strArgArg.strArgConst.vszNoSubVersionCoala = Convert.ToString(this.ClassesDAO.CopyLibrary.lNullZero(strFlagsCommonAppliArg.vlNoSubVersionCoala));
			strArgArg.strArgConst.vszNoVersionCoala = Convert.ToString(this.ClassesDAO.CopyLibrary.lNullZero(strFlagsCommonAppliArg.vlNoVersionCoala));
			// The period end date is split by lAnneeDate, lMoisDate and lJourDate into the AAAA,
			// MM and JJ fields only when bTesteIsNull reports it set; otherwise the three target
			// fields are not written and keep whatever they held before.
			if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strFlagsCommonAppliArg.vDatePeriodeFinCoala))
			{
				strArgArg.strArgConst.vszAAAA_PeriodePointFinFrm = Convert.ToString(this.ClassesDAO.CopyLibrary.lAnneeDate(strFlagsCommonAppliArg.vDatePeriodeFinCoala));
				strArgArg.strArgConst.vszMM_PeriodePointFinFrm = Convert.ToString(this.ClassesDAO.CopyLibrary.lMoisDate(strFlagsCommonAppliArg.vDatePeriodeFinCoala));
				strArgArg.strArgConst.vszJJ_PeriodePointFinFrm = Convert.ToString(this.ClassesDAO.CopyLibrary.lJourDate(strFlagsCommonAppliArg.vDatePeriodeFinCoala));
			}
			strArgArg.strArgConst.bOtherDataBaseNameSqlFrm = strFlagsCommonAppliArg.bOtherDataBaseNameSqlFrm;
			// The next fifteen lines fill three parallel connections, strSqlSvr, strSqlSvrBis and
			// strSqlSvrTer, each from the flag fields with the matching suffix (none, Bis, Ter).
			// Only strSqlSvr's server is passed on later, as NomServeur in
			// DatasCopyFilesOdbcVALBEDOR.
			strArgArg.strTbaSql.strSqlSvr.vszServeurSvrFrm = strFlagsCommonAppliArg.szServerNameSqlSvr;
			strArgArg.strTbaSql.strSqlSvrBis.vszServeurSvrFrm = strFlagsCommonAppliArg.szServerNameSqlSvrBis;
			strArgArg.strTbaSql.strSqlSvrTer.vszServeurSvrFrm = strFlagsCommonAppliArg.szServerNameSqlSvrTer;
			strArgArg.strTbaSql.strSqlSvr.vszBaseSvrFrm = strFlagsCommonAppliArg.szDatabaseNameSqlSvr;
			strArgArg.strTbaSql.strSqlSvrBis.vszBaseSvrFrm = strFlagsCommonAppliArg.szDatabaseNameSqlSvrBis;
			strArgArg.strTbaSql.strSqlSvrTer.vszBaseSvrFrm = strFlagsCommonAppliArg.szDatabaseNameSqlSvrTer;
			// Each connection password goes through the same GetPassWordCrypte and
			// SetPassWordWithCrypte pair as the user password, one pair per connection.
			strArgArg.strTbaSql.strSqlSvr.StruPwd.SetPassWordWithCrypte(strFlagsCommonAppliArg.StruPwdSql.GetPassWordCrypte());
			strArgArg.strTbaSql.strSqlSvrBis.StruPwd.SetPassWordWithCrypte(strFlagsCommonAppliArg.StruPwdSqlBis.GetPassWordCrypte());
			strArgArg.strTbaSql.strSqlSvrTer.StruPwd.SetPassWordWithCrypte(strFlagsCommonAppliArg.StruPwdSqlTer.GetPassWordCrypte());
			strArgArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm = strFlagsCommonAppliArg.szUserIdSqlSvr;
			strArgArg.strTbaSql.strSqlSvrBis.vszUserIdSvrFrm = strFlagsCommonAppliArg.szUserIdSqlSvrBis;
			strArgArg.strTbaSql.strSqlSvrTer.vszUserIdSvrFrm = strFlagsCommonAppliArg.szUserIdSqlSvrTer;
			strArgArg.strTbaSql.strSqlSvr.bServeurSqlEstPortableFrm = strFlagsCommonAppliArg.bServeurSqlEstPortableFrm;
			strArgArg.strTbaSql.strSqlSvrBis.bServeurSqlEstPortableFrm = strFlagsCommonAppliArg.bServeurSqlEstPortableFrmBis;
			strArgArg.strTbaSql.strSqlSvrTer.bServeurSqlEstPortableFrm = strFlagsCommonAppliArg.bServeurSqlEstPortableFrmTer;
			// bModeDeconnecteFrm is what SetDatasCopyFilesOdbcVALBEDOR later copies into
			// PosteEnModeDeconnecte; the TP variant set just above is not passed on there.
			strArgArg.strArgConst.bModeDeconnecteTPFrm = strFlagsCommonAppliArg.bModeDeconnecteTP;
			strArgArg.strArgConst.bModeDeconnecteFrm = strFlagsCommonAppliArg.bModeDeconnecte;
			strArgArg.strArgConst.bVerrouTemporelTempsFrm = strFlagsCommonAppliArg.bVerrouTemporelTP;
			strArgArg.strArgConst.bProdModifFrm = strFlagsCommonAppliArg.bProdModif;
			strArgArg.strArgConst.bSaisieDeporteeTempsFrm = strFlagsCommonAppliArg.bSaisieDeportee;
			// Application codes are copied one to one; further codes such as the error, PDF and
			// SQL sync codes come from the same flags structure in
			// CopyValuesOfStruOtherDatasOnStruArg.
			strArgArg.strArgConst.vszCodeAppliCptaImprFact = strFlagsCommonAppliArg.szCodeAppCptaImprFact;
			strArgArg.strArgConst.vszCodeAppliExpDatas = strFlagsCommonAppliArg.szCodeAppExpDatas;
			strArgArg.strArgConst.vszCodeApplicationEleFactFrm = strFlagsCommonAppliArg.szCodeAppEleFact;
			strArgArg.strArgConst.vszCodeApplicationTbtFrm = strFlagsCommonAppliArg.szCodeAppTbt;
			strArgArg.strArgConst.vszCodeApplicationTmiFrm = strFlagsCommonAppliArg.szCodeAppTmi;
			strArgArg.strArgConst.vszCodeApplicationTbaFrm = strFlagsCommonAppliArg.szCodeAppTba;
			strArgArg.strArgConst.vszCodeApplicationTjoFrm = strFlagsCommonAppliArg.szCodeAppTjo;
			strArgArg.strArgConst.vszCodeApplicationChgtMisFrm = strFlagsCommonAppliArg.szCodeAppChgtMiss;
			strArgArg.strArgConst.vszCodeApplicationMteFrm = strFlagsCommonAppliArg.szCodeAppMte;
			strArgArg.strArgConst.vszCodeApplicationBULIFrm = strFlagsCommonAppliArg.szCodeAppBULI;
			strArgArg.strArgConst.vszCodeApplicationRelRelFrm = strFlagsCommonAppliArg.szCodeAppRelRel;
			strArgArg.strArgTrait.vszFileNameDelAmiFrm = strFlagsCommonAppliArg.szFileNameDelAmi;
			strArgArg.strArgTrait.vszFileNameDelCmiFrm = strFlagsCommonAppliArg.szFileNameDelCmi;
			strArgArg.strArgTrait.vszFileNameGenerXmlTPFrm = strFlagsCommonAppliArg.szFileNameGenerXmlTP;
		}

		/// <summary>
		/// Reads the whole filter rather than just its flags: the eight codes and delays at the top
		/// come from strFlagsCommonAppli, everything else from strOthersDatasXml, into strArgConst,
		/// strArgTrait and StruExpDatasExo. Values are copied as they are, with no check, trimming
		/// or parsing.
		/// </summary>
		public void CopyValuesOfStruOtherDatasOnStruArg(BillingDAO.ConstantsTypes.StruArg strArgArg, ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
		{
			strArgArg.strArgConst.vszAccReceptDelaiCmiFrm = strFiltrePrcp01Arg.strFlagsCommonAppli.szAccReceptDelaiCmi;
			strArgArg.strArgConst.vszAccReceptDelaiTPFrm = strFiltrePrcp01Arg.strFlagsCommonAppli.szAccReceptDelaiTP;
			strArgArg.strArgConst.vszCodeApplicationErrFactFrm = strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeApplicationErrFact;
			strArgArg.strArgConst.vszCodeApplicationErrFrm = strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeApplicationErr;
			strArgArg.strArgConst.vszCodeApplicationEtatsPdfFrm = strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeApplicationEtatsPdf;
			strArgArg.strArgConst.vszCodeApplicationSynchroSqlFrm = strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeApplicationSynchroSql;
			strArgArg.strArgConst.vszCodeApplicationTjfFrm = strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeApplicationTjf;
			strArgArg.strArgConst.vszCodeApplicationCorrProdFrm = strFiltrePrcp01Arg.strFlagsCommonAppli.szCodeApplicationCorrProdFrm;
			// Source and target names differ in places, for example bFacturePHFOthDatFrm feeds
			// bFacturePHFFrm and vszMongoToSqlTypeTraitementFrm feeds szMongoToSqlTypeTraitement,
			// so renaming a field means changing both sides.
			strArgArg.strArgTrait.bCmiCollArchivesFrm = strFiltrePrcp01Arg.strOthersDatasXml.bCmiCollArchivesFrm;
			strArgArg.strArgTrait.bCollaboFrm = strFiltrePrcp01Arg.strOthersDatasXml.bCollaboFrm;
			strArgArg.strArgTrait.bDeleteFileXmlFrm = strFiltrePrcp01Arg.strOthersDatasXml.bDeleteFileXmlFrm;
			strArgArg.strArgTrait.bEffaceTableAvantCopieFrm = strFiltrePrcp01Arg.strOthersDatasXml.bEffaceTableAvantCopieFrm;
			strArgArg.strArgTrait.bFacturePHFFrm = strFiltrePrcp01Arg.strOthersDatasXml.bFacturePHFOthDatFrm;
			strArgArg.strArgTrait.bFactureProjetFrm = strFiltrePrcp01Arg.strOthersDatasXml.bFactureProjetFrm;
			strArgArg.strArgTrait.bMajInstallInstanceSqlServerFrm = strFiltrePrcp01Arg.strOthersDatasXml.bMajInstallInstanceSqlServerFrm;
			strArgArg.strArgTrait.bMajStructureBaseForcerFrm = strFiltrePrcp01Arg.strOthersDatasXml.bMajStructureBaseForcerFrm;
			strArgArg.strArgTrait.bMajStructureBaseFrm = strFiltrePrcp01Arg.strOthersDatasXml.bMajStructureBaseFrm;
			strArgArg.strArgTrait.bMajStructureBasePortableFrm = strFiltrePrcp01Arg.strOthersDatasXml.bMajStructureBasePortableFrm;
			strArgArg.strArgTrait.bMsgConfirmationAvantEnvoiTempsFrm = strFiltrePrcp01Arg.strOthersDatasXml.bMsgConfirmationAvantEnvoiTempsFrm;
			strArgArg.strArgTrait.bDelayAffFormTpsOthDatFrm = strFiltrePrcp01Arg.strOthersDatasXml.bDelayAffFormTpsOthDatFrm;
			strArgArg.strArgTrait.bNoAffichageFormFrm = strFiltrePrcp01Arg.strOthersDatasXml.bNoAffichageFormFrm;
			strArgArg.strArgTrait.bNoMsgBoxOnErrorFrm = strFiltrePrcp01Arg.strOthersDatasXml.bNoMsgBoxOnErrorFrm;
			strArgArg.strArgTrait.bRelancerCmiAllCollSiteFrm = strFiltrePrcp01Arg.strOthersDatasXml.bRelancerCmiAllCollSiteFrm;
			strArgArg.strArgTrait.bRenvTempsNonEnvoyesFrm = strFiltrePrcp01Arg.strOthersDatasXml.bRenvTempsNonEnvoyesFrm;
			// Overwrites any value CopyAttributsBaseSqlFromMDP100 wrote to the same field, so the
			// strOthersDatasXml value wins when this runs later.
			strArgArg.strArgTrait.bTesterNoVersionFinLIBFrm = strFiltrePrcp01Arg.strOthersDatasXml.bTesterNoVersionFinLIBFrm;
			strArgArg.strArgTrait.bXmlForGiTempsMdbFrm = strFiltrePrcp01Arg.strOthersDatasXml.bXmlForGiTempsMdbFrm;
			// The archived collaborator list goes through SetCollabosArchives instead of a field
			// assignment; any handling of the list lives in that setter.
			strArgArg.strArgTrait.SetCollabosArchives(strFiltrePrcp01Arg.strOthersDatasXml.szCollabosArchivesFrm);
			// Period start and end dates stay as separate AAAA, MM and JJ strings; they are not
			// joined or validated here, so a null or empty part in the source stays null or empty
			// in the target.
			strArgArg.strArgTrait.vszAAAA_DatePeriodeDebFrm = strFiltrePrcp01Arg.strOthersDatasXml.szAAAA_DatePeriodeDebFrm;
			strArgArg.strArgTrait.vszAAAA_DatePeriodeFinFrm = strFiltrePrcp01Arg.strOthersDatasXml.szAAAA_DatePeriodeFinFrm;
			strArgArg.strArgTrait.vszCodeChoixSortieFrm = strFiltrePrcp01Arg.strOthersDatasXml.szCodeChoixSortieFrm;
			strArgArg.strArgTrait.vszCodeCollaboSiteFrm = strFiltrePrcp01Arg.strOthersDatasXml.szCodeCollaboSiteFrm;
			strArgArg.strArgTrait.vszCodeEntiteFrm = strFiltrePrcp01Arg.strOthersDatasXml.szCodeEntiteFrm;
			strArgArg.strArgTrait.vszCodeGroupeFrm = strFiltrePrcp01Arg.strOthersDatasXml.szCodeGroupeFrm;
			strArgArg.strArgTrait.vszFileNameArgXmlFrm = strFiltrePrcp01Arg.strOthersDatasXml.szFileNameArgXmlFrm;
			strArgArg.strArgTrait.vszFileNameGenerXmlComptaFrm = strFiltrePrcp01Arg.strOthersDatasXml.szFileNameGenerXmlComptaFrm;
			strArgArg.strArgTrait.vszFileNamePSFrm = strFiltrePrcp01Arg.strOthersDatasXml.szFileNamePSFrm;
			strArgArg.strArgTrait.vszFileNameResultTestFrm = strFiltrePrcp01Arg.strOthersDatasXml.szFileNameResultTestFrm;
			strArgArg.strArgTrait.vszFileNameResultTxtComptaFrm = strFiltrePrcp01Arg.strOthersDatasXml.szFileNameResultTxtComptaFrm;
			strArgArg.strArgTrait.vszFileNameTempoFrm = strFiltrePrcp01Arg.strOthersDatasXml.szFileNameTempoFrm;
			strArgArg.strArgTrait.vszFileNameXlsFrm = strFiltrePrcp01Arg.strOthersDatasXml.szFileNameXlsFrm;
			strArgArg.strArgTrait.vszJJ_DatePeriodeDebFrm = strFiltrePrcp01Arg.strOthersDatasXml.szJJ_DatePeriodeDebFrm;
			strArgArg.strArgTrait.vszJJ_DatePeriodeFinFrm = strFiltrePrcp01Arg.strOthersDatasXml.szJJ_DatePeriodeFinFrm;
			strArgArg.strArgTrait.vszMM_DatePeriodeDebFrm = strFiltrePrcp01Arg.strOthersDatasXml.szMM_DatePeriodeDebFrm;
			strArgArg.strArgTrait.vszMM_DatePeriodeFinFrm = strFiltrePrcp01Arg.strOthersDatasXml.szMM_DatePeriodeFinFrm;
			strArgArg.strArgTrait.vszNameTableFrm = strFiltrePrcp01Arg.strOthersDatasXml.szNameTableFrm;
			strArgArg.strArgTrait.vszNoEnregFacFrm = strFiltrePrcp01Arg.strOthersDatasXml.szNoEnregFacFrm;
			strArgArg.strArgTrait.vszOrdreSqlSqlServerFrm = strFiltrePrcp01Arg.strOthersDatasXml.szOrdreSqlSqlServerFrm;
			// Both MDB passwords are plain string assignments, unlike the SQL and user passwords,
			// which go through the GetPassWordCrypte pair.
			strArgArg.strArgTrait.vszPassWordMdbDestFrm = strFiltrePrcp01Arg.strOthersDatasXml.szPassWordMdbDestFrm;
			strArgArg.strArgTrait.vszPassWordMdbOrigFrm = strFiltrePrcp01Arg.strOthersDatasXml.szPassWordMdbOrigFrm;
			strArgArg.strArgTrait.vszPathAcRecChgtMissFrm = strFiltrePrcp01Arg.strOthersDatasXml.szPathAcRecChgtMissFrm;
			strArgArg.strArgTrait.vszPathFileNameArgXmlFrm = strFiltrePrcp01Arg.strOthersDatasXml.szPathFileNameArgXmlFrm;
			strArgArg.strArgTrait.vszPathFileNameArgXmlSerializedFrm = strFiltrePrcp01Arg.strOthersDatasXml.szPathFileNameArgXmlSerializedFrm;
			strArgArg.strArgTrait.vszPathFileNameMdbDestFrm = strFiltrePrcp01Arg.strOthersDatasXml.szPathFileNameMdbDestFrm;
			strArgArg.strArgTrait.vszPathFileNameMdbOrigFrm = strFiltrePrcp01Arg.strOthersDatasXml.szPathFileNameMdbOrigFrm;
			strArgArg.strArgTrait.vszPathFileNameResultTestFrm = strFiltrePrcp01Arg.strOthersDatasXml.szPathFileNameResultTestFrm;
			strArgArg.strArgTrait.vszPathFileNameXmlEbicsFrm = strFiltrePrcp01Arg.strOthersDatasXml.szPathFileNameXmlEbicsFrm;
			strArgArg.strArgTrait.vszPathRepertoireContenuFrm = strFiltrePrcp01Arg.strOthersDatasXml.szPathRepertoireContenuFrm;
			strArgArg.strArgTrait.vszShellFrm = strFiltrePrcp01Arg.strOthersDatasXml.szShellFrm;
			strArgArg.strArgTrait.vszSqlWhereFrm = strFiltrePrcp01Arg.strOthersDatasXml.szSqlWhereFrm;
			strArgArg.strArgTrait.vszStatutLinesTPXmlFrm = strFiltrePrcp01Arg.strOthersDatasXml.szStatutLinesTPXmlFrm;
			strArgArg.strArgTrait.vszTableNameAttachFrm = strFiltrePrcp01Arg.strOthersDatasXml.szTableNameAttachFrm;
			// The remaining fields fill StruExpDatasExo, which already holds szActionExpDossCoa
			// from CopyValuesOfStruFlagsCommonAppliOnStruArg01; the PeriodePointDebut parts set
			// here are copied as given, while the PeriodePointFin parts in strArgConst come from
			// the date split instead.
			strArgArg.StruExpDatasExo.bExporterContactDP = strFiltrePrcp01Arg.strOthersDatasXml.bExporterContactDPFrm;
			strArgArg.StruExpDatasExo.bMajExo3LastExercices = strFiltrePrcp01Arg.strOthersDatasXml.bMajExo3LastExercicesFrm;
			strArgArg.StruExpDatasExo.bMajExoAllExercices = strFiltrePrcp01Arg.strOthersDatasXml.bMajExoAllExercicesFrm;
			strArgArg.StruExpDatasExo.bMajExoBeforeLastExercice = strFiltrePrcp01Arg.strOthersDatasXml.bMajExoBeforeLastExerciceFrm;
			strArgArg.StruExpDatasExo.bMajExoDatasExerciceStandard = strFiltrePrcp01Arg.strOthersDatasXml.bMajExoDatasExerciceStandardFrm;
			strArgArg.StruExpDatasExo.bMajExoExeCpxJouLig = strFiltrePrcp01Arg.strOthersDatasXml.bMajExoExeCpxJouLigFrm;
			strArgArg.StruExpDatasExo.bMajExoIndicGestion = strFiltrePrcp01Arg.strOthersDatasXml.bMajExoIndicGestionFrm;
			strArgArg.StruExpDatasExo.bMajExoJouExeEntiteNon = strFiltrePrcp01Arg.strOthersDatasXml.bMajExoJouExeEntiteNonFrm;
			strArgArg.StruExpDatasExo.bMajExoLastExercice = strFiltrePrcp01Arg.strOthersDatasXml.bMajExoLastExerciceFrm;
			strArgArg.StruExpDatasExo.bMajExoSectionsAnalytiques = strFiltrePrcp01Arg.strOthersDatasXml.bMajExoSectionsAnalytiquesFrm;
			strArgArg.StruExpDatasExo.bMajHistoCollabo = strFiltrePrcp01Arg.strOthersDatasXml.bMajHistoCollaboFrm;
			strArgArg.StruExpDatasExo.bMajHistoDossier = strFiltrePrcp01Arg.strOthersDatasXml.bMajHistoDossierFrm;
			strArgArg.StruExpDatasExo.szMongoToSqlTypeTraitement = strFiltrePrcp01Arg.strOthersDatasXml.vszMongoToSqlTypeTraitementFrm;
			strArgArg.StruExpDatasExo.szCodeCollabo = strFiltrePrcp01Arg.strOthersDatasXml.szCodeCollaboFrm;
			strArgArg.StruExpDatasExo.szCodeDossier = strFiltrePrcp01Arg.strOthersDatasXml.szCodeDossierFrm;
			strArgArg.StruExpDatasExo.szFileNameListeCodes = strFiltrePrcp01Arg.strOthersDatasXml.szFileNameListeCodesFrm;
			strArgArg.StruExpDatasExo.vszAAAA_PeriodePointDebutFrm = strFiltrePrcp01Arg.strOthersDatasXml.szAAAA_PeriodePointDebutFrm;
			strArgArg.StruExpDatasExo.vszJJ_PeriodePointDebutFrm = strFiltrePrcp01Arg.strOthersDatasXml.szJJ_PeriodePointDebutFrm;
			strArgArg.StruExpDatasExo.vszMM_PeriodePointDebutFrm = strFiltrePrcp01Arg.strOthersDatasXml.szMM_PeriodePointDebutFrm;
		}

		/// <summary>
		/// Builds DatasCopyFilesOdbcVALBEDOR from ArgumentsDAO.strArg, ArgumentsDAO.strArgs,
		/// ArgumentsDAO.strFiltrePrcp01, ClassesDAO.CoalaIni and the filter parameter. It never
		/// reads the strArgArg given to the public copy methods, so the earlier copies show up here
		/// only when the caller passed ArgumentsDAO.strArg as strArgArg.
		/// </summary>
		private void SetDatasCopyFilesOdbcVALBEDOR(ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
		{
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.PathFileNameCoalaIniRacineFrm = this.ArgumentsDAO.strArg.strArgConst.vszPathFileNameCoalaIniRacineFrm;
			// Directory values go through szRajouteAntiBarre before they are stored;
			// PathFileNameCoalaIniRacineFrm above is stored without it.
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaExeFrm = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ArgumentsDAO.strArg.strArgConst.vszPathCoalaRacineCoalaExeFrm);
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacineCoalaPortable = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ArgumentsDAO.strArg.strArgConst.vszPathCoalaRacineCoalaPortableFrm);
			// The root path, user id and dev switch are read through GetPathCoalaRacineFrm,
			// GetUserIdCoalaFrm and GetCoalaEnDevFrm rather than the fields the copies wrote, so
			// any rule inside those getters shapes the stored value.
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ArgumentsDAO.strArg.GetPathCoalaRacineFrm());
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.PosteEnModeDeconnecte = this.ArgumentsDAO.strArg.strArgConst.bModeDeconnecteFrm;
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.UserIDCoala = this.ArgumentsDAO.strArg.GetUserIdCoalaFrm();
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.NomServeur = this.ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm;
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.TypeActionFrm = this.ArgumentsDAO.strArg.strArgTrait.vszTypeActionFrm;
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.ActionExpDossCoa = this.ArgumentsDAO.strArg.StruExpDatasExo.szActionExpDossCoa;
			// ActionMP100 comes from ArgumentsDAO.strFiltrePrcp01, while
			// TraitementFromPlanificateurFrm below comes from the parameter; the two describe the
			// same filter only if the caller passed that one.
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.ActionMP100 = this.ArgumentsDAO.strFiltrePrcp01.strMoyPai100Xml.vszActionMP100;
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.ArgumentApp = this.ArgumentsDAO.strArgs.szArgumentApp;
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.CoalaEnDevFrm = this.ArgumentsDAO.strArg.GetCoalaEnDevFrm();
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.NoAffichageFormFrm = this.ArgumentsDAO.strArg.strArgTrait.bNoAffichageFormFrm;
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.NoMsgBoxOnErrorFrm = this.ArgumentsDAO.strArg.strArgTrait.bNoMsgBoxOnErrorFrm;
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.TraitementFromPlanificateurFrm = strFiltrePrcp01Arg.strFlagsCommonAppli.bTraitementFromPlanificateurFrm;
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.NameIniCoalaExeFrm = this.ArgumentsDAO.strArg.strArgConst.vszNameIniCoalaExeFrm;
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.RepertoireTempCoalaFrm = this.ArgumentsDAO.strArg.strArgConst.vszRepertoireTempCoala;
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.PathFileNameCoalaIniRacineFrm = this.ArgumentsDAO.strArg.strArgConst.vszPathFileNameCoalaIniRacineFrm;
			// Both local base paths are asked of ClassesDAO.CoalaIni at call time, so CoalaIni
			// must already be set up for the right configuration when this runs.
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.PathTemporaryFiles = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.PathLocalBases = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathLocalBases());
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.StruFiltrePrcp01 = strFiltrePrcp01Arg;
			// DatasLoaded is written only after every field above, so code that checks it sees the
			// fields already filled.
			this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR.DatasLoaded = true;
		}

		/// <summary>
		/// The order matters. The two common flag copies and the other data copy fill strArg first.
		/// SetDatasCopyFilesOdbcVALBEDOR then reads strArg, for example the form and message box
		/// switches that CopyValuesOfStruOtherDatasOnStruArg sets. Running it earlier would store
		/// the previous values.
		/// </summary>
		public void CopyStruFlagsCommonAppliOnStruArg(BillingDAO.ConstantsTypes.StruArg strArgArg, ref CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Arg)
		{
			// Both flag copies get the filter's own strFlagsCommonAppli by reference, so they read
			// the caller's flags directly.
			CopyValuesOfStruFlagsCommonAppliOnStruArg01(strArgArg, ref strFiltrePrcp01Arg.strFlagsCommonAppli);
			CopyValuesOfStruFlagsCommonAppliOnStruArg02(strArgArg, ref strFiltrePrcp01Arg.strFlagsCommonAppli);
			CopyValuesOfStruOtherDatasOnStruArg(strArgArg, ref strFiltrePrcp01Arg);
			SetDatasCopyFilesOdbcVALBEDOR(ref strFiltrePrcp01Arg);
			// Set through ref on the caller's variable and only after all four steps return; if
			// any step throws, the flag stays unset.
			strFiltrePrcp01Arg.IsFileArgumentsXmlLoaded = true;
		}

		/// <summary>
		/// Pushes the dev switch, period end, scheduler flag and primary SQL Server settings from a
		/// StruMoyPai100Xml into the flags and into strArg's primary connection; the Bis and Ter
		/// connections are not touched. Because the flags come by ref, a later
		/// CopyStruFlagsCommonAppliOnStruArg on the same filter carries these values on, and its
		/// copy of the primary connection writes back the same server, base, user, password and
		/// portable flag.
		/// </summary>
		public void CopyAttributsBaseSqlFromMDP100(BillingDAO.ConstantsTypes.StruArg strArgArg, ref CalneLia.BillingCore.ConstantsTypes.StruFlagsCommonAppli strFlagsCommonAppliArg, ref CalneLia.BillingCore.ConstantsTypes.StruMoyPai100Xml strMoyPai100XmlArg)
		{
			strFlagsCommonAppliArg.bCoalaEnDev = strMoyPai100XmlArg.bCoalaEnDevMP100;
			// The period end comes from vRenvPeriodeCoalaMP100();
			// CopyValuesOfStruFlagsCommonAppliOnStruArg02 later splits it only if bTesteIsNull
			// finds it set.
			strFlagsCommonAppliArg.vDatePeriodeFinCoala = strMoyPai100XmlArg.vRenvPeriodeCoalaMP100();
			strFlagsCommonAppliArg.bOtherDataBaseNameSqlFrm = strMoyPai100XmlArg.bOtherDataBaseNameSqlMP100;
			strFlagsCommonAppliArg.szServerNameSqlSvr = strMoyPai100XmlArg.vszServerNameSqlSvrMP100;
			strFlagsCommonAppliArg.szDatabaseNameSqlSvr = strMoyPai100XmlArg.vszDatabaseNameSqlSvrMP100;
			strFlagsCommonAppliArg.StruPwdSql.SetPassWordWithCrypte(strMoyPai100XmlArg.StruPwdSql.GetPassWordCrypte());
			strFlagsCommonAppliArg.szUserIdSqlSvr = strMoyPai100XmlArg.vszUserIdSqlSvrMP100;
			strFlagsCommonAppliArg.bServeurSqlEstPortableFrm = strMoyPai100XmlArg.bServeurSqlEstPortablMP100;
			// bOtherDataBaseNameSqlFrm goes both to the flags above and straight into strArg;
			// bTesterNoVersionFinLIBFrm goes only into strArg.
			strArgArg.strArgConst.bOtherDataBaseNameSqlFrm = strMoyPai100XmlArg.bOtherDataBaseNameSqlMP100;
			strArgArg.strArgTrait.bTesterNoVersionFinLIBFrm = strMoyPai100XmlArg.bTesterNoVersionFinLIBMP100Frm;
			// The scheduler flag lands in the flags only; SetDatasCopyFilesOdbcVALBEDOR reads it
			// from there as TraitementFromPlanificateurFrm.
			strFlagsCommonAppliArg.bTraitementFromPlanificateurFrm = strMoyPai100XmlArg.bTraitementFromPlanificateurMP100Frm;
			// Writing the primary connection directly means strArg carries these settings even if
			// no flag copy follows.
			strArgArg.strTbaSql.strSqlSvr.vszServeurSvrFrm = strMoyPai100XmlArg.vszServerNameSqlSvrMP100;
			strArgArg.strTbaSql.strSqlSvr.vszBaseSvrFrm = strMoyPai100XmlArg.vszDatabaseNameSqlSvrMP100;
			strArgArg.strTbaSql.strSqlSvr.StruPwd.SetPassWordWithCrypte(strMoyPai100XmlArg.StruPwdSql.GetPassWordCrypte());
			strArgArg.strTbaSql.strSqlSvr.vszUserIdSvrFrm = strMoyPai100XmlArg.vszUserIdSqlSvrMP100;
			strArgArg.strTbaSql.strSqlSvr.bServeurSqlEstPortableFrm = strMoyPai100XmlArg.bServeurSqlEstPortablMP100;
		}
	}
}
