using System.IO;
using System.Text;
using BillingDAO.Libraries;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>Description d'une StruCreateDatabase		
    /// <para>@(#) Description d'une StruCreateDatabase												</para></summary>
    /// <remarks>
    /// Projet AIS										
    /// </remarks>
    public class StruCreateDatabase 
    {
        #region Fields

        /// StruArg strArg
        /// <summary>Contient le contenu de m_rstArg</summary>
        public StruArg strArg;

        /// StruArgs strArgs
        /// <summary>Contient le contenu de m_rstArgs</summary>
        public StruArgs strArgs;

        /// StruFiltrePrcp01 strFiltrePrcp01
        /// <summary>Contient le contenu de m_rstFiltrePrcp01</summary>
        public StruFiltrePrcp01 strFiltrePrcp01;

        /// StruIdentInstanceSql strIdentInstanceSqlSvr
        /// <summary>Contient le contenu de m_rstIdentInstanceSqlSvr</summary>
        public StruIdentInstanceSql strIdentInstanceSqlSvr;

        /// StruIdentInstanceSql strIdentInstanceSqlPor
        /// <summary>Contient le contenu de m_rstIdentInstanceSqlPor</summary>
        public StruIdentInstanceSql strIdentInstanceSqlPor;

        /// string szPathDatabaseGI
        /// <summary>Contient le contenu de m_vszPathDatabaseGI</summary>
        public string						szPathDatabaseGI;

        /// string szDataBaseNameGI
        /// <summary>Contient le contenu de m_vszDataBaseNameGI</summary>
        public string szDataBaseNameGI;

        /// int lNoVersionForInstallSqlExpress
        /// <summary>Contient le contenu de m_vlNoVersionForInstallSqlExpress</summary>
        public int							lNoVersionForInstallSqlExpress;

        /// int? vlNoVersionMinorForInstallSqlExpress
        /// <summary>Contient le contenu de m_vlNoVersionMinorForInstallSqlExpress</summary>
        public int?							vlNoVersionMinorForInstallSqlExpress;

        /// bool bExistsSqlExpressForInstall
        /// <summary>Contient le contenu de m_vblnExistsSqlExpressForInstall</summary>
        public bool							bExistsSqlExpressForInstall;

        /// string szPathFileNameSetupSqlExpressExe
        /// <summary>Contient le contenu de m_vszPathFileNameSetupSqlExpressExe</summary>
        public string						szPathFileNameSetupSqlExpressExe;

        /// string szFileNameSetupSqlExpressExe
        /// <summary>Contient le contenu de m_vszFileNameSetupSqlExpressExe</summary>
        public string						szFileNameSetupSqlExpressExe;

        /// string szFileNameSetupSqlExpress7z
        /// <summary>Contient le contenu de m_vszFileNameSetupSqlExpress7z</summary>
        public string						szFileNameSetupSqlExpress7z;

        /// STRING szSubFolderNameSetupSqlExpress
        /// <summary>Contient le contenu de m_vszSubFolderNameSetupSqlExpress</summary>
        public string						szSubFolderNameSetupSqlExpress;

        /// STRING szPathSetupSqlExpressExe
        /// <summary>Contient le contenu de m_vszPathSetupSqlExpressExe</summary>
        public string						szPathSetupSqlExpressExe;

        /// string szPathFileNameSetupIni
        /// <summary>Contient le contenu de m_vszPathFileNameSetupIni</summary>
        public string						szPathFileNameSetupIni;

        /// FileStream objFileSetupIni
        /// <summary>Contient le contenu de m_vlngFileSetupIni</summary>
        public FileStream					objFileSetupIni;

        /// STRING objString
        /// <summary>Contient le contenu de m_vszString</summary>
        public StringBuilder		objString;

        /// string szLogicNameLog
        /// <summary>Contient le contenu de m_vszLogicNameLog</summary>
        public string						szLogicNameLog;

        /// bool bLogTruncated
        /// <summary>Contient le contenu de m_vblnLogTruncated</summary>
        public bool							bLogTruncated;

        /// bool bExisteFieldCafNoEnreg
        /// <summary>Contient le contenu de m_vblnExisteFieldCafNoEnreg</summary>
        public bool							bExisteFieldCafNoEnreg;

        /// bool bExisteFieldVrsNoVersionAppliInterne
        /// <summary>Contient le contenu de m_vblnExisteFieldVrsNoVersionAppliInterne</summary>
        public bool							bExisteFieldVrsNoVersionAppliInterne;

        /// bool bExisteFieldVrsBasePortable
        /// <summary>Contient le contenu de m_vblnExisteFieldVrsBasePortable</summary>
        public bool							bExisteFieldVrsBasePortable;

        /// STRING szLstLog
        /// <summary>Contient le contenu de m_vszLstLog</summary>
        public string szLstLog;

        /// int lNbreLogs
        /// <summary>Contient le contenu de m_vlNbreLogs</summary>
        public int							lNbreLogs;

        /// int lTailleLogsInMo
        /// <summary>Contient le contenu de m_vlTailleLogsInMo</summary>
        public int							lTailleLogsInMo;

        /// string szTypeFileSysFiles
        /// <summary>Contient le contenu de m_vszTypeFileSysFiles</summary>
        public string						szTypeFileSysFiles;

        /// string szInstanceWithoutNamePC
        /// <summary>Contient le contenu de m_vszInstanceWithoutNamePC</summary>
        public string						szInstanceWithoutNamePC;

        /// string szNameProductSqlExpress
        /// <summary>Contient le contenu de m_vszNameProductSqlExpress</summary>
        public string						szNameProductSqlExpress;

        /// string szPathFileNameFileMdf
        /// <summary>Contient le contenu de m_vszPathFileNameFileMdf</summary>
        public string						szPathFileNameFileMdf;

        /// string szPathFileNameFileBakGlobalBases2000
        /// <summary>Contient le contenu de m_vszPathFileNameFileBakGlobalBases2000</summary>
        public string						szPathFileNameFileBakGlobalBases2000;

        /// string szPathFileNameFileBakRestore
        /// <summary>Contient le contenu de m_vszPathFileNameFileBakRestore</summary>
        public string						szPathFileNameFileBakRestore;

        /// string szPathFileNameFileBakBackup
        /// <summary>Contient le contenu de m_vszPathFileNameFileBakBackup</summary>
        public string						szPathFileNameFileBakBackup;

        /// bool bTesterFileExistsAfterBackup
        /// <summary>Contient le contenu de m_vblnTesterFileExistsAfterBackup</summary>
        public bool						bTesterFileExistsAfterBackup;

        /// STRU_CREATE_BASE_WITH_ATTACH_DB EnumCreateBaseWithAttachDb
        /// <summary>Contient le contenu de m_venCreateBaseWithAttachDb</summary>
        public MajStruBase.EnumCreateBaseWithAttachDb EnumCreateBaseWithAttachDb;

        /// bool bDialogMessOnConfirmFrm
        /// <summary>Contient le contenu de m_vblnDialogMessOnConfirmFrm</summary>
        public bool bDialogMessOnConfirmFrm;

        /// bool bLevelCompatibilityOK
        /// <summary>Contient le contenu de m_vblnLevelCompatibilityOK</summary>
        public bool bLevelCompatibilityOK;

        /// bool bLevelCompatibilityUpdated
        /// <summary>Contient le contenu de m_vblnLevelCompatibilityUpdated</summary>
        public bool bLevelCompatibilityUpdated;

        /// int lLevelComptabilityGIActuel
        /// <summary>Contient le contenu de m_vlLevelComptabilityGIActuel</summary>
        public int							lLevelComptabilityGIActuel;

        /// int lLevelComptabilityGIOptimal
        /// <summary>Contient le contenu de m_vlLevelComptabilityGIOptimal</summary>
        public int							lLevelComptabilityGIOptimal;

        /// int lNoVersionMajorMinorMoteurBaseSqlServer
        /// <summary>Contient le contenu de m_vlNoVersionMajorMinorMoteurBaseSqlServer</summary>
        public int							lNoVersionMajorMinorMoteurBaseSqlServer;

        /// int lNoVersionMoteurBaseSqlServer
        /// <summary>Contient le contenu de m_vlNoVersionMoteurBaseSqlServer</summary>
        public int							lNoVersionMoteurBaseSqlServer;

        /// string szNomVersionCommercialeSqlServer
        /// <summary>Contient le contenu de m_vszNomVersionCommercialeSqlServer</summary>
        public string						szNomVersionCommercialeSqlServer;

        /// string szSubFolderForGiBak
        /// <summary>Contient le contenu de m_vszSubFolderForGiBak</summary>
        public string szSubFolderForGiBak;

        /// int% lNoVersionMajorMoteurBaseSqlServer
        /// <summary>Contient le contenu de m_vlNoVersionMajorMoteurBaseSqlServer</summary>
        public int lNoVersionMajorMoteurBaseSqlServer;

        /// int lNoVersionMinorMoteurBaseSqlServer
        /// <summary>Contient le contenu de m_vlNoVersionMinorMoteurBaseSqlServer</summary>
        public int lNoVersionMinorMoteurBaseSqlServer;

        /// bool bMajTout
        /// <summary>Contient le contenu de m_vblnMajTout</summary>
        public bool bMajTout;

        /// bool bMajBase
        /// <summary>Contient le contenu de m_vblnMajBase</summary>
        public bool bMajBase;

        /// bool bEffacerContenuBaseAvantMajStructure
        /// <summary>Contient le contenu de m_vblnEffacerContenuBaseAvantMajStructure</summary>
        public bool bEffacerContenuBaseAvantMajStructure;

        /// bool bSqlServerIsExpressEdition
        /// <summary>Contient le contenu de m_vblnSqlServerIsExpressEdition</summary>
        public bool bSqlServerIsExpressEdition;

        /// bool bGererTransactionFile
        /// <summary>Contient le contenu de m_vblnGererTransactionFile</summary>
        public bool bGererTransactionFile;

        /// bool bBaseInAutoShrink
        /// <summary>Contient le contenu de m_vblnBaseInAutoShrink</summary>
        public bool bBaseInAutoShrink;

        /// bool bBaseIsAutoClose
        /// <summary>Contient le contenu de m_vblnBaseIsAutoClose</summary>
        public bool bBaseIsAutoClose;

        /// bool bBaseInAutoShrinkOneFile
        /// <summary>Contient le contenu de m_vblnBaseInAutoShrinkOneFile</summary>
        public bool bBaseInAutoShrinkOneFile;

        /// bool bBaseInAutoShrinkOneBase
        /// <summary>Contient le contenu de m_vblnBaseInAutoShrinkOneBase</summary>
        public bool bBaseInAutoShrinkOneBase;

        /// bool bBaseIsAutoCloseOneBase
        /// <summary>Contient le contenu de m_vblnBaseIsAutoCloseOneBase</summary>
        public bool bBaseIsAutoCloseOneBase;

        /// bool bBaseInExpressEditionOneBase
        /// <summary>Contient le contenu de m_vblnBaseInExpressEditionOneBase</summary>
        public bool bBaseInExpressEditionOneBase;

        /// int? vlTailleMaxLogTransactionSQL
        /// <summary>Contient le contenu de m_vlTailleMaxLogTransactionSQL</summary>
        public int? vlTailleMaxLogTransactionSQL;

        /// int lTailleFileLogTransactionInitial
        /// <summary>Contient le contenu de m_vlTailleFileLogTransactionInitial</summary>
        public int lTailleFileLogTransactionInitial;

        /// string szDebMess01
        /// <summary>Contient le contenu de m_vszDebMess01</summary>
	    public string szDebMess01;

        /// int lVrsNoVersionAppliInterne
        /// <summary>Contient le contenu de m_vlVrsNoVersionAppliInterne</summary>
        public int lVrsNoVersionAppliInterne;

        /// int% iVrsBasePortable
        /// <summary>Contient le contenu de m_viVrsBasePortable</summary>
        public int iVrsBasePortable;

        /// STRING szVrsNomApplication
        /// <summary>Contient le contenu de m_vszVrsNomApplication</summary>
        public string szVrsNomApplication;

        /// INTEGER% vlNoVersionCourante
        /// <summary>Contient le contenu de m_vlNoVersionCourante</summary>
        public int? vlNoVersionCourante;

        /// bool bTraitOK
        /// <summary>Contient le contenu de m_vblnTraitOK</summary>
        public bool bTraitOK;

        /// bool bMajEntites
        /// <summary>Contient le contenu de m_vblnMajEntites</summary>
        public bool bMajEntites;

        /// bool bMajCollabos
        /// <summary>Contient le contenu de m_vblnMajCollabos</summary>
        public bool bMajCollabos;

        /// bool bMajMongoToSql
        /// <summary>Contient le contenu de m_vblnMajMongoToSql</summary>
        public bool bMajMongoToSql;

        /// bool bMajPaysDevisesDpts
        /// <summary>Contient le contenu de m_vblnMajPaysDevisesDpts</summary>
        public bool bMajPaysDevisesDpts;

        /// bool bMajLocalBasesSaisieTP
        /// <summary>Contient le contenu de m_vblnMajLocalBasesSaisieTP</summary>
        public bool bMajLocalBasesSaisieTP;

        /// bool bMajObligationsLegalesObligationsLegales
        /// <summary>Contient le contenu de m_vblnMajObligationsLegalesObligationsLegales</summary>
        public bool bMajObligationsLegalesObligationsLegales;

        /// bool bMajObligationsLegalesLettreMission
        /// <summary>Contient le contenu de m_vblnMajObligationsLegalesLettreMission</summary>
        public bool bMajObligationsLegalesLettreMission;

        /// bool bMajProfils
        /// <summary>Contient le contenu de m_vblnMajProfils</summary>
        public bool bMajProfils;

        /// bool bMajMajDatasEnumeresSocSDE
        /// <summary>Contient le contenu de m_vblnMajMajDatasEnumeresSocSDE</summary>
        public bool bMajMajDatasEnumeresSocSDE;

        /// bool bViewesAMettreAJourOnBdd
        /// <summary>Contient le contenu de m_vblnViewesAMettreAJourOnBdd</summary>
        public bool bViewesAMettreAJourOnBdd;

        /// int lNoVersionSqlServer
        /// <summary>Contient le contenu de m_vlNoVersionSqlServer</summary>
        public int lNoVersionSqlServer;

        /// string szPathFileNameForSqlCmdExe
        /// <summary>Contient le contenu de m_vszPathFileNameForSqlCmdExe</summary>
        public string szPathFileNameForSqlCmdExe;

        #endregion Fields

        #region Propriétés

        /// <summary>
        /// Both DAO references are passed on to StruArg and to the two instance identifiers built
        /// in Initialize.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>Constructeur de la structure StruCreateDatabase </summary>
        /// <remarks>
        /// Projet AIS											</remarks>
        public StruCreateDatabase(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Initialize sets the same default again, so a reset always returns to attach mode
            // Yes, whatever was chosen before.
            EnumCreateBaseWithAttachDb = MajStruBase.EnumCreateBaseWithAttachDb.Yes;
        }
        #endregion Propriétés

        /// <summary>
        /// Only the flags and values listed below are reset; the version numbers, path fields, log
        /// limits and compatibility levels not named here keep their values between runs.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strArgs = new StruArgs();
            strFiltrePrcp01 = new StruFiltrePrcp01();
            // There are two separate instance identifiers, Svr and Por, and each is initialised on
            // its own.
            strIdentInstanceSqlSvr = new StruIdentInstanceSql(ArgumentsDAO, ClassesDAO);
            strIdentInstanceSqlPor = new StruIdentInstanceSql(ArgumentsDAO, ClassesDAO);

            strArg.Initialize();
            strArgs.Initialize();
            strFiltrePrcp01.Initialize();
            strIdentInstanceSqlSvr.Initialize();
            strIdentInstanceSqlPor.Initialize();

            // The update flags all start false, so each update step runs only when the caller
            // switches it on.
            bMajEntites = false;
            bMajCollabos = false;
            bMajProfils = false;
            bMajMongoToSql = false;
            bMajPaysDevisesDpts = false;
            bMajLocalBasesSaisieTP = false;
            bMajObligationsLegalesObligationsLegales = false;
            bMajObligationsLegalesLettreMission = false;
            bLogTruncated = false;
            bExisteFieldCafNoEnreg = false;
            bLevelCompatibilityOK = false; 
            bLevelCompatibilityUpdated = false;
            lNbreLogs = 0;
            // The log list and counters go back to empty and zero so a new run does not add to the
            // totals of the last one.
            szLstLog = "";
            lNoVersionSqlServer = 0;
            szPathFileNameForSqlCmdExe = "";
            // The database name and path are cleared; the caller has to set them again before any
            // create, attach or backup step uses them.
            szDataBaseNameGI = "";
            szPathDatabaseGI = "";
            EnumCreateBaseWithAttachDb = MajStruBase.EnumCreateBaseWithAttachDb.Yes;
        }

        public void RensStruFiltrePrcp01(ref StruArg strArgArg)
        {
            // Unlike the other trait classes, the argument is cloned here, so later changes the
            // caller makes to strArgArg do not reach this structure.
            strArg = strArgArg.Clone();
            var objAppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The filter comes from ArgumentsDAO.strFiltrePrcp01, passed by ref, so the library
            // may also change that shared filter.
            strFiltrePrcp01 = objAppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }

        /// <summary>
        /// objFileSetupIni must already be open for writing; this method neither opens nor flushes
        /// the stream.
        /// </summary>
        public void WriteOneLineSetupIniForSqlExpress(string szChArg)
        {
            // A new StringBuilder is made on every call, so objString holds only the last line
            // written.
            objString = new StringBuilder();
            // Each line ends with CRLF; szChArg should not contain its own line ending or the file
            // will get a blank line.
            objString.Append(szChArg + "\r\n");
            // The text is encoded in Windows-1252, so characters outside that code page are not
            // kept as they are; for example "é" becomes the single byte 0xE9.
            var objBs = Encoding.GetEncoding(1252).GetBytes(objString.ToString());
            objFileSetupIni.Write(objBs, 0, objBs.Length);
        }
    }
}
