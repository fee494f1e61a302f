/*
 * Holds, as public compile-time constants, literal file and directory names, relative paths,
 * configuration keys, tool executable names, command-line argument prefixes, separators and
 * numeric codes. It has no methods and no mutable state. C# copies a const value into every
 * assembly that reads it when that assembly is compiled, so a changed value reaches another
 * assembly only after that assembly is rebuilt. Many values are linked by a shared prefix, a
 * shared stem, equal text or a case difference. The comments below point these links out so that
 * edits keep them.
 */
namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// Every member is a const and so is implicitly static, which means members are read as
    /// ConstantsLib.member. The class has no instance members, so an instance of it would carry
    /// nothing.
    /// </summary>
    public class ConstantsLib
    {
        /// <summary>
        /// Unlike the other file names here, this marker name has no extension and has an
        /// underscore at each end.
        /// </summary>
        public const string stampFileName = "_estamp_";
        public const string directoryNameGlobal = "global";
        /// <summary>
        /// The same uppercase segment appears in several bin\\Odbc paths below and in
        /// baliseXmlVALBEDOR. Each of these is a separate literal, so editing this value does not
        /// update any of the others.
        /// </summary>
        public const string directoryNameVALBEDOR = "VALBEDOR";

        /// <summary>
        /// This is a plain literal. Nothing in this class relates it to the machine's processor
        /// count.
        /// </summary>
        public const int nbThreadsCoalaScriptCompilerExe = 7;
        /// <summary>
        /// The three file limits rise from 100 to 128 to 1459, and limitNumberOfMessages is larger
        /// again. Each one is an independent literal; none is derived from another, so changing one
        /// leaves the rest as they are.
        /// </summary>
        public const int limitNumberOfFilesMono = 100;
        public const int limitNumberOfFilesMulti = 128;
        public const int limitNumberOfFilesCounter = 1459;
        public const int limitNumberOfMessages = 5012;

        /// <summary>
        /// The suffix of each name repeats its value (4 and 2). If a value changes, the name needs
        /// to change with it so the two still agree.
        /// </summary>
        public const int limitMaxcpucount_4 = 4;
        public const int limitMaxcpucount_2 = 2;

        /// <summary>
        /// The extension here is written ".Xml", while cszExtensionXmlWithPoint is ".xml". An
        /// ordinal comparison of the two extensions therefore fails, and they match only under a
        /// case-insensitive comparison.
        /// </summary>
        public const string fileNameConfigXml = "Config.Xml";
        public const string fileNameBillingServiceImplLog = "BillingServiceImpl.log";// deduire "C:\\Temp\\BillingServiceImpl.log"
        public const string fileNameReportFilesLog = "ReportFiles.log";// deduire "C:\\Temp\\ReportFiles.log"

        /// <summary>
        /// Each of these subdirectory names is a single segment with no separator, so it must be
        /// joined to a parent path before use.
        /// </summary>
        public const string subDirectoryBuildLogs = "BuildLogs";
        public const string subDirectorySetupBuildDir = "SetupBuildDir";
        public const string subDirectorySetupDir = "SetupDir";
        /// <summary>
        /// The relative paths in this block use escaped backslashes as Windows separators. Most
        /// have no leading or trailing separator, so joining them needs a separator between parts,
        /// for example Path.Combine("data", PathSubLocalBasesTemporaire) gives
        /// data\\local\\bases\\temporaire.
        /// </summary>
        public const string PathSubLocalBasesTemporaire = "local\\bases\\temporaire";
        /// <summary>
        /// Both the x86 and x64 paths are cszEndOfPathBinOdbcVALBEDOR followed by \\x86 or \\x64.
        /// They are written out in full rather than built from it, so a change to the shared part
        /// must be made in all three.
        /// </summary>
        public const string cszEndOfPathBinOdbcGI2X86 = "bin\\Odbc\\VALBEDOR\\x86";
        public const string cszEndOfPathBinOdbcGI2X64 = "bin\\Odbc\\VALBEDOR\\x64";          // c:\\data\\proc\\bin\\Odbc\\VALBEDOR\\x64
        public const string cszEndOfPathBinOdbcVALBEDOR = "bin\\Odbc\\VALBEDOR";          // c:\\data\\proc\\bin\\Odbc\\VALBEDOR
        /// <summary>
        /// Unlike the other relative paths here, these two end with a backslash.
        /// Path.Combine("data", cszEndOfPathx86) keeps that separator and gives data\\x86\\, and
        /// adding a file name directly after it needs no extra separator.
        /// </summary>
        public const string cszEndOfPathx86 = "x86\\";                                          // c:\\data\\proc\\x86\\
        public const string cszEndOfPathx64 = "x64\\";                                          // c:\\data\\proc\\x64\\
        public const string nameBranchMaster = "master";
        /// <summary>
        /// The two marker names differ only by "net" before "_only.txt". Neither is a substring of
        /// the other, but both end with "_only.txt", so a suffix test on that part matches both.
        /// </summary>
        public const string accProductionOnlyTxt = "on_accproduction_only.txt";
        public const string accProductionNetOnlyTxt = "on_accproductionnet_only.txt";

        /// <summary>
        /// Any lookup uses the key string (the value), not the identifier. A few values differ from
        /// their identifier: paramMsTestExePath holds "MSTestExePath", paramTagRegExp and
        /// paramReleaseRegExp start with a lowercase letter, and
        /// paramClientSettingsProviderServiceUri contains a dot. A case-sensitive lookup must use
        /// these exact spellings.
        /// </summary>
        public const string paramVisualStudioPath = "VisualStudioPath";
        public const string paramMsBuildExePath = "MsBuildExePath";
        public const string paramMsTestExePath = "MSTestExePath";
        public const string paramVisualStudioVersion = "VisualStudioVersion";
        public const string paramSevenZipPath = "SevenZipPath";
        public const string paramMd5DeepPath = "Md5DeepPath";
        public const string paramGitRepositories = "GitRepositories";
        public const string paramInstallshieldDir = "InstallshieldDir";
        public const string paramDotNetGitRepository = "DotNetGitRepository";
        public const string paramCoalaScriptGitRepository = "CoalaScriptGitRepository";
        public const string paramAccProductionDataGitRepository = "AccProductionDataGitRepository";
        public const string paramTagRegExp = "tagRegExp";
        public const string paramMachineNameWindowsJenkins = "MachineNameWindowsJenkins";
        public const string paramReleaseRegExp = "releaseRegExp";
        public const string paramExeConnexeExtensions = "ExeConnexeExtensions";
        public const string paramNetDirectories = "NetDirectories";
        public const string paramNetSubDirectories = "NetSubDirectories";
        public const string paramNetDirectoriesForSub = "NetDirectoriesForSub";
        public const string paramNetFileExtensionsForSubDirectories = "NetFileExtensionsForSubDirectories";
        public const string paramNetDirectoriesOff = "NetDirectoriesOff";
        public const string paramDotNetItemTypes = "DotNetItemTypes";
        public const string paramDotNetAdditionalFiles = "DotNetAdditionalFiles";
        public const string paramClientSettingsProviderServiceUri = "ClientSettingsProvider.ServiceUri";
        public const string paramPathVintageCoalaScript = "PathVintageCoalaScript";

        /// <summary>
        /// In this group each value is the identifier with the "param" prefix removed, keeping the
        /// identifier's casing.
        /// </summary>
        public const string paramNugetRepositorySource = "NugetRepositorySource";
        public const string paramPathRepositoryBranches = "PathRepositoryBranches";
        public const string paramPathWorkSpace = "PathWorkSpace";
        public const string paramPathBuildOutPut = "PathBuildOutPut";
        public const string paramPathTools = "PathTools";
        public const string paramPathCalneLiaSignerExe = "PathCalneLiaSignerExe";
        public const string paramPathRootInternalSigner = "PathRootInternalSigner";
        public const string paramPathRootExternalSigner = "PathRootExternalSigner";

        /// <summary>
        /// The two result names share the prefix MD5Deep and differ only in Reference versus Target
        /// before ".txt".
        /// </summary>
        public const string fileNameResultMD5DeepReferenceTxt = "MD5DeepReference.txt";
        public const string fileNameResultMD5DeepTargetTxt = "MD5DeepTarget.txt";
        public const string fileNameNugetExe = "nuget.exe";
        public const string sevenZipFileName = "7za.exe";

        /// <summary>
        /// This value is exactly the same text as cszPowershellExe further down. The two are
        /// separate literals, so a change to one does not reach the other.
        /// </summary>
        public const string powerShellExe = "powershell.exe";
        public const string powerMsBuildExe = "msbuild.exe";
        public const string fileNameIsCmdBldExe = "IsCmdBld.exe";
        /// <summary>
        /// This value is "Setup.exe", while cszSetupExe further down is "setup.exe". An ordinal
        /// comparison treats them as different strings; a case-insensitive comparison, as Windows
        /// uses for file names, treats them as equal.
        /// </summary>
        public const string fileNameSetupExe = "Setup.exe";
        public const string templateCoala = "Coala";
        public const string pathNameINSTALL = "INSTALL";
        /// <summary>
        /// The value contains spaces, so a command line that passes this name or a path ending in
        /// it must quote it to keep it as one argument.
        /// </summary>
        public const string fileNameSageGenerationExpertsIsm = "Sage Generation Experts.ism";

        /// <summary>
        /// The value is a bare subcommand word with no leading dash or slash.
        /// </summary>
        public const string argRestoreNugetExe = "restore";
        public const string pathNameSelfExtract = "SelfExtract";
        public const string pathNameSelfExtractBuilder = "SelfExtractBuilder";
        /// <summary>
        /// The script name is pathNameSelfExtractBuilder followed by ".ps1", written out in full.
        /// Renaming one does not rename the other.
        /// </summary>
        public const string fileNameSelfExtractBuilderPs1 = "SelfExtractBuilder.ps1";
        public const string fileName7zSSfx = "7zS.sfx";

        /// <summary>
        /// binX86 is a prefix of binX86Debug and binX86Release, and binX86Release is a prefix of
        /// the runtimes path above it. A StartsWith test for a shorter path therefore also accepts
        /// every longer path built on it.
        /// </summary>
        public const string binX86Debug = "bin\\x86\\Debug";
        public const string binX86ReleaseRuntimesWinX86Native = "bin\\x86\\Release\\runtimes\\win-x86\\native";
        public const string binX86Release = "bin\\x86\\Release";
        public const string binX86 = "bin\\x86";
        public const string bin = "bin";
        public const string obj = "obj";
        public const string doc = "doc";
        /// <summary>
        /// The value "Release" is the same text as the last segment of binX86Release, but the two
        /// are separate literals.
        /// </summary>
        public const string buildConfigurationRelease = "Release";

        /// <summary>
        /// Unlike the other executable names in this class, this value has no ".exe" extension.
        /// </summary>
        public const string nameXMLUpdateBuilderExe = "XMLUpdateBuilderExe";
        public const string subDirectoryCoalaScriptCompiler = "CoalaScriptCompiler";
        public const string subDirectoryPayRollModelTool = "PayRollModelTool";
        public const string subDirectoryContent = "content";
        public const string subDirectoryPackages = "packages";

        /// <summary>
        /// The zip and accdb names share the stem BranchBuilder and differ only in extension.
        /// </summary>
        public const string subFileNameBranchBuilderZip = "BranchBuilder.zip";
        public const string subFileNameBranchBuilderAccdb = "BranchBuilder.accdb";

        public const string nameExportDossierCoalaExe = "ExportDossierCoala.exe";
        public const string nameMongoToSqlExe = "MongoToSql.exe";
        public const string nameSynchroMP100Exe = "SynchroMP100.exe";
        /// <summary>
        /// The config name is the executable name above followed by ".config", written separately.
        /// Renaming the executable means editing both.
        /// </summary>
        public const string nameSynchroMP100ExeConfig = "SynchroMP100.exe.config";
        public const string cszTrace = "Trace";

        public const string cszVerifSupprMgToSql = "VerifSupprMgToSql";
        /// <summary>
        /// The log and executable names share a stem. The solution name copieTableSqlSvr.sln
        /// further down starts with a lowercase c, so an ordinal comparison of stems across the
        /// three fails.
        /// </summary>
        public const string cszCopieTableSqlSvrLog = "CopieTableSqlSvr.log";
        public const string cszCopieTableSqlSvrExe = "CopieTableSqlSvr.exe";
        public const string cszBillingDAODll = "BillingDAO.dll";
        public const string cszCalneLiaBillingCoreDll = "CalneLia.BillingCore.dll";

        /// <summary>
        /// The three report executable names share the same two-word dotted prefix and differ only
        /// in their last part before ".exe".
        /// </summary>
        public const string cszLanvaFenReportViewerExe = "LanvaFen.Report.Viewer.exe";
        public const string cszLanvaFenReportLauncherExe = "LanvaFen.Report.Launcher.exe";
        public const string cszLanvaFenReportDesignerExe = "LanvaFen.Report.Designer.exe";
        public const string cszDotNetExe = "dotnet.exe";
        public const string cszWmicExe = "wmic.exe";
        /// <summary>
        /// This is the second constant holding "powershell.exe"; powerShellExe above has the same
        /// value.
        /// </summary>
        public const string cszPowershellExe = "powershell.exe";
        public const string cszFacturXGenExe = "FacturXGen.exe";
        public const string cszSetupExe = "setup.exe";
        public const string cszSendMailGesCabExe = "SendMailGesCab.exe";
        public const string cszPdfToolsExe = "PdfTools.exe";
        public const string cszPdfStamperExe = "PdfStamper.exe";
        /// <summary>
        /// The stamper executable and its .pfx file share a stem. .pfx is the usual extension for a
        /// PKCS#12 certificate file.
        /// </summary>
        public const string cszPdfStamperPfx = "PdfStamper.pfx";

        public const string cszServicesWebExe = "servicesweb.exe";
        public const string cszOsqlExe = "osql.exe";
        public const string cszSqlCmdExe = "SqlCmd.exe";
        public const string cszRepertoireModelisateur = "Modelisateur";
        public const string cszRepertoireExportDossierCoala = "ExpDosCoa";
        /// <summary>
        /// The value is "MogoToSql". It is not the stem of nameMongoToSqlExe, and
        /// pathSubDirectoryLockMgoToSql uses yet another spelling. None of the three strings can be
        /// built from another, so each must be edited on its own.
        /// </summary>
        public const string cszRepertoireMongoToSql = "MogoToSql";
        public const string cszRepertoirePortable = "Portable";

        /// <summary>
        /// Despite the "Exe" in its identifier, nameItextsharpExe holds a ".dll" name. The two 8-32
        /// and 8-64 DLL names differ only in their bitness suffix.
        /// </summary>
        public const string nameAbcpdfDll = "abcpdf.dll";
        public const string nameABCpdf832Dll = "ABCpdf8-32.dll";
        public const string nameABCpdf864Dll = "ABCpdf8-64.dll";
        public const string nameItextsharpExe = "itextsharp.dll";
        /// <summary>
        /// The value is lowercase "dotnet", while the bin\\DotNet paths further down use "DotNet".
        /// They match only under a case-insensitive comparison.
        /// </summary>
        public const string directoryNameDotNet = "dotnet";

        public const string nameCoalaUpdateBuilderExe = "CoalaUpdateBuilder.exe";
        public const string nameCoalaScriptCompilerExe = "CoalaScriptCompiler.exe";
        public const string nameCalneLiaPayRollBulletinModelCompilerExe = "CalneLia.PayRoll.BulletinModel.Compiler.exe";
        public const string namePayRollModelToolExe = "PayRollModelTool.exe";
        public const string nameUpdateManagerExe = "UpdateManager.exe";
        public const string nameCoalaHttpServerExe = "CoalaHttpServer.exe";
        public const string nameCoalaExe = "Coala.exe";
        public const string nameSageExpertLockerServiceExe = "Sage.Expert.Locker.Service.exe";
        public const string nameCalneLiaLockerOrchestratorExe = "CalneLia.Locker.Orchestrator.exe";
        /// <summary>
        /// The value ends in ".Exe" with a capital E. It therefore equals a name ending in
        /// lowercase ".exe" only under a case-insensitive comparison.
        /// </summary>
        public const string nameCalneLiaSignerExe = "CalneLia.Signer.Exe";
        /// <summary>
        /// Like the installer project name above, this value contains spaces and must be quoted
        /// when placed on a command line.
        /// </summary>
        public const string nameSetupProductionExpertsExe = "Setup Production Experts.exe";

        /// <summary>
        /// The .trx extension is the one used for MSTest result files. The paramMsTestExePath key
        /// above names that tool's path.
        /// </summary>
        public const string fileNameLockerTrx = "Locker.trx";
        public const string fileNameKernelTrx = "Kernel.trx";
        public const string fileNameCoalaHttpServerTrx = "CoalaHttpServer.trx";
        public const string fileNameCompilerTrx = "Compiler.trx";
        public const string fileNameCoalaScriptTrx = "CoalaScript.trx";

        /// <summary>
        /// Most solution names here end in lowercase ".sln". The SendMailGesCab one ends in ".Sln",
        /// which is exactly extensionFileSln, so a case-sensitive EndsWith(extensionFileSln)
        /// matches only that one name. With StringComparison.OrdinalIgnoreCase it matches all of
        /// them.
        /// </summary>
        public const string fileNameLanvaFenSln = "LanvaFen.sln";
        public const string fileNameCalneLiaInstallationSln = "CalneLia.Installation.sln";
        public const string fileNameCopieTableSqlSvrSln = "copieTableSqlSvr.sln";
        public const string fileNamePayeSln = "Paye.sln";
        public const string fileNameCalneLiaToolsUpdateBuilderSln = "CalneLia.Tools.UpdateBuilder.sln";
        public const string fileNameCalneLiaCompilerExeSln = "CalneLia.CompilerExe.sln";
        public const string fileNameCalneLiaPayRollBulletinModelCompilerSln = "CalneLia.PayRoll.BulletinModel.Compiler.sln";
        public const string fileNameCalneLiaPayRollModelsSln = "CalneLia.PayRoll.Models.sln";
        public const string fileNameCalneLiaToolsUpdateManagerSln = "CalneLia.Tools.UpdateManager.sln";
        public const string fileNameCalneLiaLockerSln = "CalneLia.Locker.sln";
        public const string fileNameSynchroMP100Sln = "SynchroMP100.sln";
        public const string fileNameSendMailGesCabSln = "SendMailGesCab.Sln";
        public const string fileNameCalneLiaToolsPrerequisitesControlSln = "CalneLia.Tools.PrerequisitesControl.sln";

        public const string fileNameCalneLiaToolsOAuth2Csproj = "CalneLia.Tools.OAuth2.csproj";
        public const string fileNameCalneLiaToolsPrerequisitesControlCsproj = "CalneLia.Tools.PrerequisitesControl.csproj";
        public const string fileNameCalneLiaKernelHelpersCsproj = "CalneLia.Kernel.Helpers.csproj";        // cibler le projet CPX et sa version .NET
        public const string fileNameCalneLiaSmartTransactionsServiceCsproj = "CalneLia.SmartTransactionsService.csproj";

        /// <summary>
        /// The value ".Sln" has a capital S. See the solution names above for which of them match
        /// it with and without case sensitivity.
        /// </summary>
        public const string extensionFileSln = ".Sln";
        /// <summary>
        /// This is the same relative path as cszEndOfPathBinOdbcGI2X86 with "valbedor" in lower case.
        /// The two are only equal under a comparison that ignores case.
        /// </summary>
        public const string pathBinOdbcGi2X86 = "bin\\Odbc\\valbedor\\x86";                  // "c:\\Data\\PROC\\Bin\\Odbc\\VALBEDOR\\x86"
        /// <summary>
        /// These are single-segment subdirectory names with no separators.
        /// </summary>
        public const string pathSubDirectoryUsers = "users";
        public const string pathSubDirectoryImprFact = "ImprFact";
        public const string pathSubDirectoryXml = "Xml";
        public const string pathSubDirectoryCpy = "Cpy";
        public const string pathSubDirectoryFactureX = "FactureX";
        /// <summary>
        /// The four Lock subdirectory values are exactly the same text as the four
        /// codeForErreurLogLock values below. Each is a separate literal, so renaming a directory
        /// does not rename the matching log code.
        /// </summary>
        public const string pathSubDirectoryLockDos = "LockDos";
        public const string pathSubDirectoryLockCol = "LockCol";
        public const string pathSubDirectoryLockProf = "LockProf";
        public const string pathSubDirectoryLockMgoToSql = "LockMgoToSql";
        /// <summary>
        /// These codes are case-sensitive, mixed-case prefixes. The trailing comments show each one
        /// followed by an underscore-joined suffix and ".log".
        /// </summary>
        public const string codeForErreurLogCpyED = "cpyED";                                        // cpyED_bje.log
        public const string codeForErreurLogCpyMgoSql = "cpyMgoSql";                                      // cpyMgoSql_bje.log
        public const string codeForErreurLogCpySendmailGescab = "cpySendmailGescab";                             // cpySendmailGescab_bje.log
        public const string codeForErreurLogCpyCT = "cpyCT";                                // cpyCT_bje.log
        public const string codeForErreurLogCpyRP = "cpyRP";                                // cpyRP_bje.log
        public const string codeForErreurLogCpyFX = "cpyFX";                                // cpyFX_bje.log
        public const string codeForErreurLogCpyFXMsi = "cpyFXMsi";                             // cpyFXMsi_bje.log
        public const string codeForErreurLogLockMgoToSql = "LockMgoToSql";                            // LockMgoToSql_bje.log
        public const string codeForErreurLogLockDos = "LockDos";                                  // LockDos_bje.log
        public const string codeForErreurLogLockCol = "LockCol";                                  // LockCol_bje.log
        public const string codeForErreurLogLockProf = "LockProf";                                 // LockProf_bje.log
        public const string codeForErreurLogMajExeCpxJouLig = "MajExeCpxJouLig";                            // MajExeCpxJouLig_GESTION_bje.log
        public const string exprstr_cls = "str_cls";                                              // premier groupe du regexpCategories
        /// <summary>
        /// pathSubDirectoryGlobalSrc below is directoryNameGlobal followed by \\src, written out in
        /// full rather than composed.
        /// </summary>
        public const string fileNamePackagesConfig = "packages.config";
        public const string pathSubDirectoryGlobalSrc = "global\\src";
        /// <summary>
        /// ".git" is a prefix of ".gitignore", so a StartsWith(pathPointGit) test also accepts
        /// fileNamePointGitIgnore. Telling the two apart needs an exact comparison.
        /// </summary>
        public const string pathPointGit = ".git";
        public const string fileNamePointGitIgnore = ".gitignore";
        public const string pathSubDirectoryBinEspaceExpertAssembly = "bin\\EspaceExpert\\Assembly";
        public const string pathSubDirectoryBinHttp = "bin\\http";
        /// <summary>
        /// Both names use the .stp extension and differ only in stem.
        /// </summary>
        public const string fileNameCoreStp = "core.stp";
        public const string fileNameCoalaHttpServerStp = "CoalaHttpServer.stp";
        public const string fileNameProductionXml = "production.xml";
        /// <summary>
        /// Any text that contains exprToolsVersionCurrent also contains exprToolsVersion. A search
        /// for the shorter one therefore also matches project text that already says Current, and
        /// the two can be told apart only by testing the longer one.
        /// </summary>
        public const string exprToolsVersionCurrent = "ToolsVersion=\"Current\"";                            // "msbuild-CorpExpert-ToolsVersion_Current.proj"
        public const string exprToolsVersion = "ToolsVersion=";                                      //  "ModelToolsVersion": "ToolsVersion=\"14.0\" ..."    
        /// <summary>
        /// The trailing space matters. "&lt;Project " matches an MSBuild root element that carries
        /// attributes, such as &lt;Project ToolsVersion=...&gt;. It does not match
        /// &lt;ProjectReference, and it does not match &lt;Project&gt; with no attributes.
        /// </summary>
        public const string debLineProject = "<Project ";                                            // la derniere ligne avant le proj à modifier
        /// <summary>
        /// This is the Git prefix for remote-tracking refs of the origin remote, ending with a
        /// slash. For example, "refs/remotes/origin/" + nameBranchMaster gives
        /// refs/remotes/origin/master, and removing this prefix from that ref leaves master.
        /// </summary>
        public const string refsRemotesOrigin = "refs/remotes/origin/";                                  // "refs/remotes/origin/release/4.1.110"
        /// <summary>
        /// The value ends with a slash. Appended to refsRemotesOrigin it gives
        /// refs/remotes/origin/dependabot/nuget/, a prefix that a StartsWith test can use for
        /// branches under that path.
        /// </summary>
        public const string dependabotNuget = "dependabot/nuget/";
        /// <summary>
        /// The text has a space on each side of the colon. An exact or Contains match must
        /// reproduce that spacing.
        /// </summary>
        public const string exprErrorCopyingFileFailed = "Error : Copying file failed";

        public const string cszEndOfPathBinDotNetReportVALBEDOR = "bin\\DotNet\\ReportVALBEDOR";
        /// <summary>
        /// The msi path below is this path followed by \\msi, written out separately. The
        /// "Factur-X" directory has a hyphen that cszFacturXGenExe does not.
        /// </summary>
        public const string cszEndOfPathBinDotNetFacturX = "bin\\DotNet\\Factur-X";
        public const string cszEndOfPathBinDotNetFacturXMsi = "bin\\DotNet\\Factur-X\\msi";              // dossier embarque outil fabrication installer wix3 msi
        public const string cszEndOfPathBinOdbcGi2ModExtNumFact02 = "bin\\Odbc\\VALBEDOR\\ModExtNumFact02";
        /// <summary>
        /// These are file-name wildcard patterns. "*.txt" is lowercase, while
        /// cszExtensionTxtWithPoint is ".Txt", so the two are equal only ignoring case.
        /// </summary>
        public const string cszAllFilesDir = "*.*";
        public const string cszTxtFilesDir = "*.txt";
        public const string cszUnderScore = "_";
        public const string cszPoint = ".";
        public const string cszPointExclamation = "!";
        public const string cszPointInterrogation = "?";
        public const string cszPointVirgule = ";";
        public const string cszSpace = " ";
        public const string cszChaineVide = "";
        /// <summary>
        /// Each suffix repeats the value padded to three digits, for example ciCarSep032 holds 32
        /// and ciCarSep169 holds 169. A char converts implicitly to int in C#, so a character can
        /// be compared to these directly. 169 lies above the 0 to 127 range of 7-bit ASCII.
        /// </summary>
        public const int ciCarSep032 = 32;
        public const int ciCarSep034 = 34;
        public const int ciCarSep035 = 35;
        public const int ciCarSep039 = 39;
        public const int ciCarSep044 = 44;
        public const int ciCarSep045 = 45;
        public const int ciCarSep046 = 46;
        public const int ciCarSep048 = 48;
        public const int ciCarSep059 = 59;
        public const int ciCarSep064 = 64;
        public const int ciCarSep124 = 124;
        public const int ciCarSep126 = 126;
        public const int ciCarSep169 = 169;
        /// <summary>
        /// Two-character operators begin with a one-character one: "&gt;=" starts with "&gt;", and
        /// "&lt;=" and "&lt;&gt;" start with "&lt;". A parser that tests cszInfStrict or
        /// cszSupStrict before the longer forms would stop too early on them.
        /// </summary>
        public const string cszEgal = "=";
        public const string cszSupEgal = ">=";
        public const string cszInfEgal = "<=";
        public const string cszInfStrict = "<";
        public const string cszSupStrict = ">";
        public const string cszDifferentInfSup = "<>";
        public const string cszDivision = "/";
        /// <summary>
        /// The literal "\\" is a single backslash character, the Windows path separator also used
        /// inside the relative paths above.
        /// </summary>
        public const string cszAntiBarre = "\\";
        public const string cszPlus = "+";
        public const string cszMoins = "-";
        public const string cszTermPassword = "Password";
        /// <summary>
        /// The entry names are matched by their exact text. Most are uppercase, some contain
        /// underscores, and cszNameEntryActivation and cszNameEntryServeurAuthentification below
        /// are lowercase, so a case-sensitive lookup must use these spellings.
        /// </summary>
        public const string cszNameEntryENVOITEMPSVERSFACNON = "ENVOITEMPSVERSFACNON";
        public const string cszNameEntryGERERTEMPSCOLLABOSTOUTESENTITES = "GERERTEMPSCOLLABOSTOUTESENTITES";
        public const string cszNameEntrySAISIEASSISTEETEMPS = "SAISIEASSISTEETEMPS";
        public const string cszNameEntrySAISIELIBELLELIBRESAISIEFD = "SAISIELIBELLELIBRESAISIEFD";
        public const string cszNameEntrySAISIECOMPTEAUXILIAIREFD = "SAISIECOMPTEAUXILIAIREFD";
        public const string cszNameEntrySAISIESECTIONANALYTIQUEFD = "SAISIESECTIONANALYTIQUEFD";
        public const string cszNameEntrySAISIEFORFAITACTIVITE = "SAISIEFORFAITACTIVITE";
        public const string cszNameEntrySAISIEDEPORTEE = "SAISIEDEPORTEE";
        public const string cszNameEntrySAISIEMODEDECONNECTE = "SAISIEMODEDECONNECTE";
        public const string cszNameEntrySAISIETPDECONNECTE = "SAISIETPDECONNECTE";
        public const string cszNameEntryVERROUTEMPORELNON = "VERROUTEMPORELNON";
        public const string cszNameEntryCOLONNECODEACTIVITESAISIEFD = "COLONNECODEACTIVITESAISIEFD";
        public const string cszNameEntryCOLONNECODEACTIVITESAISIETEMPS = "COLONNECODEACTIVITESAISIETEMPS";
        public const string cszNameEntryCOLONNECODEACTIVITEMODELEMISSION = "COLONNECODEACTIVITEMODELEMISSION";
        public const string cszNameEntryCOLONNECODEACTIVITELETTREMISSION = "COLONNECODEACTIVITELETTREMISSION";
        public const string cszNameEntryCOLONNECODEACTIVITEBUDGETMISSION = "COLONNECODEACTIVITEBUDGETMISSION";
        public const string cszNameEntryFUSIONBASESQL = "FUSIONBASESQL";
        public const string cszNameEntryPRODMODIF = "PRODMODIF";
        public const string cszNameEntrySITESEXCLUS_SAISIETP = "SITESEXCLUS_SAISIETP";
        public const string cszNameEntryEXPORTSQL = "EXPORTSQL";
        public const string cszNameEntryIMPRESSIONFACTURE = "IMPRESSIONFACTURE";
        public const string cszNameEntryGENERERPDFFACTURE = "GENERERPDFFACTURE";
        public const string cszNameEntryMAJAUTO = "MAJAUTO";
        public const string cszNameEntryINSTALL_REPORT_VIEWER = "INSTALL_REPORT_VIEWER";
        public const string cszNameEntryCODE_PAYS = "CODE_PAYS";
        public const string cszNameEntryCODE_DEVISE = "CODE_DEVISE";
        public const string cszNameEntryLIBELLE_DEVISE = "LIBELLE_DEVISE";
        public const string cszNameEntryENDEVGI = "ENDEVGI";
        public const string cszNameEntryDV = "DV";
        public const string cszNameEntrySHOWALLOPTIONS = "SHOWALLOPTIONS";
        public const string cszNameEntryMA_VERR_COMPTEURS = "MA_VERR_COMPTEURS";
        public const string cszNameEntryCRYSTALREPORTS = "CRYSTALREPORTS";
        public const string cszNameEntryADMMODELISATEURFACT = "ADMMODELISATEURFACT";
        public const string cszNameEntryNEWTIMEBUDGET = "NEWTIMEBUDGET";
        public const string cszNameEntryPDF = "PDF";
        public const string cszNameEntryDEVISE = "DEVISE";
        public const string cszNameEntryPRECISIONMONNAIE = "PRECISIONMONNAIE";
        public const string cszNameEntryDisques = "DISQUES";
        public const string cszNameEntryEntites = "ENTITES";
        public const string cszNameEntryDossiers = "DOSSIERS";
        /// <summary>
        /// These two values are lowercase, unlike the uppercase entry names around them.
        /// </summary>
        public const string cszNameEntryActivation = "activation";
        public const string cszNameEntryServeurAuthentification = "serveur_authentification";
        public const string cszNameEntryContactsActives = "CONTACTSACTIVES";
        public const string cszNameEntryHttps = "HTTPS";
        public const string cszNameEntryIP = "IP";

        /// <summary>
        /// The label ends with a colon and a space, so an appended file name is separated from it;
        /// for example, adding "a.txt" gives "Fichier introuvable : a.txt".
        /// </summary>
        public const string cszLibelleFichierIntrouvable = "Fichier introuvable : ";
        /// <summary>
        /// Each value is the identifier with its cszTypeActionExpDosCoa or cszTypeAction prefix
        /// removed.
        /// </summary>
        public const string cszTypeActionExpDosCoaEXPORT_PROFILS = "EXPORT_PROFILS";
        public const string cszTypeActionExpDosCoaEXPORT_COLLABORATEURS_ALL = "EXPORT_COLLABORATEURS_ALL";
        public const string cszTypeActionExpDosCoaEXPORT_DOSSIERS_ALL = "EXPORT_DOSSIERS_ALL";
        public const string cszTypeActionExpDosCoaEXPORT_ENTITES_ALL = "EXPORT_ENTITES_ALL";
        public const string cszTypeActionExpDosCoaEXPORT_DOSSIERS_ENTITES_ALL = "EXPORT_DOSSIERS_ENTITES_ALL";
        public const string cszTypeActionMONGO_TO_SQL_EXE = "MONGO_TO_SQL_EXE";
        public const string cszTypeActionSQL_ORDER = "SQL_ORDER";
        public const string cszTypeActionNEW_ENTITE = "NEW_ENTITE";
        public const string cszTypeActionXML_WRITE_CMI = "XML_WRITE_CMI";
        public const string cszTypeActionFACTURER_ACT_NONPREV = "FACTURER_ACT_NONPREV";

        /// <summary>
        /// Section constante
        /// </summary>
        public const string cszArgPATH_FILE_NAME_ARG_XML = "/PATH_FILE_NAME_ARG_XML:";
        public const string cszArgPATH_FILE_NAME_ARG_XML_SERIALIZED = "/PATH_FILE_NAME_ARG_XML_SERIALIZED:";

        // version Sql server
        public const int clNoVersionSqlServer2000 = 2000;
        public const int clNoVersionSqlServer2005 = 2005;
        public const int clNoVersionSqlServer2008 = 2008;
        public const int clNoVersionSqlServer2012 = 2012;
        public const int clNoVersionSqlServer2014 = 2014;
        public const int clNoVersionSqlServer2016 = 2016;
        public const int clNoVersionSqlServer2017 = 2017;
        public const int clNoVersionSqlServer2019 = 2019;
        public const int clNoVersionSqlServer2022 = 2022;


        public const int clNoVersionMajorSqlServer2000 = 8;
        public const int clNoVersionMajorSqlServer2005 = 9;
        public const int clNoVersionMajorSqlServer2008 = 10;
        public const int clNoVersionMajorSqlServer2012 = 11;
        public const int clNoVersionMajorSqlServer2014 = 12;
        public const int clNoVersionMajorSqlServer2016 = 13;
        public const int clNoVersionMajorSqlServer2017 = 14;
        public const int clNoVersionMajorSqlServer2019 = 15;
        public const int clNoVersionMajorSqlServer2022 = 16;

        /// <summary>
        /// SQL Server 2008 and 2008 R2 share major version 10 and are told apart only by the minor
        /// number, 0 versus 50.
        /// </summary>
        public const int clNoVersionMinorSqlServer2008 = 0;
        public const int clNoVersionMinorSqlServer2008R2 = 50;
        public const string cszTermeR2ForSqlServer2008 = "R2";
        public const string cszNameSqlServer = "SqlServer";
        /// <summary>
        /// The ini file name is "servicesWeb.ini" with a capital W, while cszServicesWebExe is all
        /// lowercase "servicesweb.exe".
        /// </summary>
        public const string cszNameFileServicesWebIni = "servicesWeb.ini";
        public const string cszNameFigalneVoIni = "Coala.Ini";
        /// <summary>
        /// Section names keep their exact case: "PORTABLE" is uppercase, while
        /// cszRepertoirePortable above is "Portable", and "services_web" uses lowercase with an
        /// underscore.
        /// </summary>
        public const string cszNameSectionPORTABLE = "PORTABLE";
        public const string cszNameSectionHttp = "Http";
        public const string cszNameSectionConfiguration = "Configuration";
        public const string cszNameSectionServicesWeb = "services_web";

        // chiffre
        public const string cszChiffreZero = "0";
        public const string cszChiffreUn = "1";
        public const string cszChiffreDeux = "2";
        public const string cszChiffreTrois = "3";
        public const string cszChiffreQuatre = "4";
        public const string cszChiffreCinq = "5";
        public const string cszChiffreSix = "6";
        public const string cszChiffreSept = "7";
        public const string cszChiffreHuit = "8";
        public const string cszChiffreNeuf = "9";

        // code ISO des Pays
        public const string cszCodeISOPaysFR = "FR";
        public const string cszCodeISOPaysNC = "NC";
        public const string cszCodeISOPaysPF = "PF";
        public const string cszCodeISOPaysWF = "WF";
        public const string cszCodeISOPaysMA = "MA";
        public const string cszCodeISOPaysTN = "TN";
        public const string cszCodeISOPaysMQ = "MQ";
        public const string cszCodeISOPaysRE = "RE";
        public const string cszCodeISOPaysGF = "GF";
        public const string cszCodeISOPaysYT = "YT";
        public const string cszCodeISOPaysGP = "GP";

        // code ISO des Monnaies
        public const string cszCodeISOMonnaieEUR = "EUR";
        public const string cszCodeISOMonnaieMAD = "MAD";
        public const string cszCodeISOMonnaieTND = "TND";
        public const string cszCodeISOMonnaieXPF = "XPF";
        public const string cszCodeISOMonnaieXOF = "XOF";
        public const string cszCodeISOMonnaieXAF = "XAF";

        /// <summary>
        /// Several decimal-count constants share a value; for example, ciNbreDecimalesForEtats and
        /// ciNbreDecimalesDeuxForTauxTVA are both 2. Each is a separate name, so changing one
        /// setting does not change the others that happen to share its value.
        /// </summary>
        public const int ciNbreDecimalesForTailleCaracteres = 1;
        public const int ciNbreDecimalesForEtats = 2;
        public const int ciZeroDecimalesForEtats = 0;
        public const int ciZeroDecimalesForGrids = 0;

        public const int ciNbreDecimalesNbreMonetairePrlvtSepa = 2;                                                // code 'NbreMonetairePrlvtSepa' code VB6 10004  
        public const int ciNbreDecimalesNbreMonetaireZero = 0;                                                     // code 'NbreMonetaireZero' code VB6 10005
        public const int ciNbreDecimalesNbreMonetaireDeux = 2;                                                     // code 'NbreMonetaireDeux' code VB6 10008
        public const int ciNbreDecimalesNbreMonetaireTrois = 3;                                                    // code 'NbreMonetaireTrois' code VB6 10010
        public const int ciNbreDecimalesNbreMonetairePrixUnitaireDeux = 2;                                         // code 'NbreMonetairePrixUnitaireDeux' code VB6 10013
        public const int ciNbreDecimalesNbreMonetaireTauxKMTrois = 3;                                              // code 'NbreMonetaireTauxKMTrois' code VB6 10012
        public const int ciNbreDecimalesNbreMonetaireTroisForPU = 3;                                               // code 'NbreMonetaireTroisForPU' code VB6 10011
        /// <summary>
        /// The generic counts run from 5 down to 1. A count of 2 allows a value such as 12.34, and
        /// 3 allows 12.345.
        /// </summary>
        public const int ciNbreDecimalesCinq = 5;
        public const int ciNbreDecimalesQuatre = 4;
        public const int ciNbreDecimalesTrois = 3;
        public const int ciNbreDecimalesDeux = 2;
        public const int ciNbreDecimalesUn = 1;
        public const int ciNbreDecimalesDeuxForLfaNombre = 2;                                                      // LgNbreMonetaire = 10007
        public const int ciNbreDecimalesDeuxForTauxTVA = 2;                                                        // DecLgNbreMonetaire = 10041                           
        public const int ciNbreDecimalesUnForKM = 1;                                                               // DecLgNbreMonetaire = 10031

        //field text de fichier Mdb 255
        public const int ciSizeFieldTextMdb = 255;

        // extension de fichier
        public const string cszExtensionPdfWithPoint = ".pdf";
        public const string cszExtensionPdfWithoutPoint = "pdf";
        public const string cszExtensionDocWithPoint = ".doc";
        public const string cszExtensionDocxWithPoint = ".docx";
        public const string cszExtensionDocxWithoutPoint = "docx";
        public const string cszExtensionXmlWithoutPoint = "xml";
        public const string cszExtensionXmlWithPoint = ".xml";
        public const string cszExtensionXlsWithPoint = ".xls";
        public const string cszExtensionXlsxWithPoint = ".xlsx";
        public const string cszExtensionCoalacWithPoint = ".coalac";
        public const string cszExtensionCoalarWithPoint = ".coalar";
        public const string cszExtensionCoalaxWithPoint = ".coalax";
        public const string cszExtensionMdbWithoutPoint = "Mdb";
        public const string cszExtensionMdbWithPoint = ".Mdb";
        public const string cszExtensionTxtWithoutPoint = "Txt";
        public const string cszExtensionTxtWithPoint = ".Txt";

        // xml
        public const string nameSpaceDefault = "default";   // default containd dans SelectableCriteriaComplexe
        /// <summary>
        /// Adding an element name gives a query. For example, "//default:" + "Item" selects Item
        /// elements anywhere in the document in the namespace bound to "default", while the
        /// ".//default:" form selects them only below the current context node.
        /// </summary>
        public const string nameSpace02DefaultXPath = "//default:";
        public const string nameSpacePoint02DefaultXPath = ".//default:";

        // Historique
        public const int ciAnnee = 0;                          //pASSE en valeur en DB
        public const int ciSemestre = 1;
        public const int ciTrimestre = 2;
        public const int ciMois = 3;
        public const int ciAnneeCivile = 4;
        public const int ciSemestreCivil = 5;
        public const int ciTrimestreCivil = 6;
        /// <summary>
        /// The single-letter codes are case-sensitive strings. cszMonthM is lowercase "m", and
        /// cszYearY "y" and cszYearYYYY "yyyy" are distinct codes.
        /// </summary>
        public const string cszSeconds = "s";
        public const string cszYearY = "y";
        public const string cszYearYYYY = "yyyy";
        public const string cszMonthM = "m";
        public const string cszDayD = "d";
        /// <summary>
        /// The yes and no flags are the uppercase letters O and N. Lowercase input would not equal
        /// them under an ordinal comparison.
        /// </summary>
        public const string cszOuiO = "O";
        public const string cszNonN = "N";
        public const string cszPipe = "|";
        public const string cszVirgule = ",";
        public const string cszDeuxPoints = ":";
        public const string cszParentheseOuvrante = "(";
        public const string cszParentheseFermante = ")";
        public const string Tab = "\t";
        // Groupe collaborateurs
        public const int ciGrpColAllCollaborateurs = 1;
        public const int ciGrpColOneCollaborateur = 2;
        public const int ciGrpColCollaborateurBorneInfSup = 3;

        // Groupe équipe de collaborateurs
        public const int ciGrpEquipeCollaboAllEquipes = 1;
        public const int ciGrpEquipeCollaboOneEquipe = 2;

        // Groupe événements actions
        public const int ciGrpColEEContactRoleUn = 1;
        public const int ciGrpColEEContactRoleTous = 2;
        public const int ciGrpColEEContactFamilleRoleUn = 1;
        public const int ciGrpColEEContactFamilleRoleTous = 2;
        public const int ciGrpColEEContactCategorieUn = 1;
        public const int ciGrpColEEContactCategorieTous = 2;
        public const int ciGrpColEEAllContactEvtAct = 1;
        public const int ciGrpColEEOneContactEvtAct = 2;
        public const int ciGrpColEEAllCollaborateursConcerne = 1;
        public const int ciGrpColEEOneCollaborateurConcerne = 2;
        public const int ciGrpColEEAllCollaborateursEmetteur = 1;
        public const int ciGrpColEEOneCollaborateurEmetteur = 2;
        /// <summary>
        /// The three archive codes here repeat the values of ciGrpColArchive and ciGrpEquArchive
        /// below: 1, 2 and 3 in the same order.
        /// </summary>
        public const int ciGrpColEEArchiveNonArchiveConcerne = 1;
        public const int ciGrpColEEArchiveArchiveConcerne = 2;
        public const int ciGrpColEEArchiveTousLesCollabosConcerne = 3;

        // Grpcolcollabo
        public const int ciGrpColArchiveNonArchive = 1;
        public const int ciGrpColArchiveArchive = 2;
        public const int ciGrpColArchiveTousLesCollabos = 3;

        // Grpequcollabo
        public const int ciGrpEquArchiveNonArchive = 1;
        public const int ciGrpEquArchiveArchive = 2;
        public const int ciGrpEquArchiveToutesLesEquipes = 3;

        // type de champ
        public const int ciChampNum = 1;
        public const int ciChampChar = 2;
        public const int ciChampDateVBForVALBEDOR = 3;
        public const int ciChampBoolNum = 4;
        public const int ciChampDateSql = 5;
        /// <summary>
        /// Per the existing note, this differs from ciChampNum only by the trailing space added
        /// after the number in VALBEDOR.
        /// </summary>
        public const int ciChampNumSpace = 6;                                            //champ num dans valbedor avec un espace apres
        public const int ciChampBoolChar = 7;
        public const int ciChampSqlIntruction = 8;
        public const int ciChampDateHourVB = 9;
        public const int ciChampDateEBICS = 10;
        public const int ciChampDateAAAAMMJJ = 11;
        public const int ciChampDateVBForCpc = 12;

        // longueur de caractères d'un champ
        public const int ciLimite2000Caracteres = 2000;
        public const int ciLimite500Caracteres = 500;
        public const int ciLimite300Caracteres = 300;
        public const int ciLimite256Caracteres = 256;
        public const int ciLimite255Caracteres = 255;
        public const int ciLimite200Caracteres = 200;
        public const int ciLimite140Caracteres = 140;
        public const int ciLimite100Caracteres = 100;
        public const int ciLimite70Caracteres = 70;
        public const int ciLimite64Caracteres = 64;
        public const int ciLimite55Caracteres = 55;
        public const int ciLimite50Caracteres = 50;
        public const int ciLimite46Caracteres = 46;
        public const int ciLimite40Caracteres = 40;
        public const int ciLimite35Caracteres = 35;
        public const int ciLimite30Caracteres = 30;
        public const int ciLimite20Caracteres = 20;
        public const int ciLimite16Caracteres = 16;
        public const int ciLimite11Caracteres = 11;
        public const int ciLimite10Caracteres = 10;
        public const int ciLimite8Caracteres = 8;
        public const int ciLimite4Caracteres = 4;
        public const int ciLimite3Caracteres = 3;
        public const int ciLimite2Caracteres = 2;
        // Fonction EEContact
        public const int ciLimiteNbre12EcheancesFacture = 12;

        // Limite général
        public const int ciLimite100Compteur = 100;

        /// <summary>
        /// XML
        /// </summary>
        public const int ciTypeTraitXmlReadCmi_ReadCmi = 1;
        public const int ciTypeTraitXmlReadCmi_ReadAmi = 2;
        public const int ciTypeTraitXmlReadCmi_ReadXmlTP = 3;
        public const int ciTypeTraitXmlReadCmi_WriteXmlTP = 4;
        public const int ciTypeTraitXmlReadCmi_ReadAcr = 5;
        public const int ciTypeTraitXmlReadCmi_ReadXmlElementFacturation = 6;
        /// <summary>
        /// The read-type codes skip 7, jumping from 6 to 8. They also skip 13, since
        /// ciTypeTraitXmlReadCmi_ImprListeFactures follows 12 with 14, so the codes are not a
        /// contiguous range.
        /// </summary>
        public const int ciTypeTraitXmlReadCmi_ReadGi2SaisieDeconnecteeXml = 8;
        public const int ciTypeTraitXmlReadCmi_ReadXmlEbics = 9;
        public const int ciTypeTraitXmlReadCmi_ReadModelisationFacture = 10;
        public const int ciTypeTraitXmlReadCmi_ReadXmlEECalendar = 11;
        public const int ciTypeTraitXmlReadCmi_ReadXmlFactures = 12;
        public const int ciTypeTraitXmlReadCmi_ImprListeFactures = 14;

        // champ base de données
        public const string cszNameFieldDosArchive = "dosArchive";
        public const string cszNameFieldColEstBloque = "colEstBloque";

        // xml
        public const string baliseXmlVALBEDOR = "VALBEDOR";

        // title message box
        public const string cszTitreSageProductionExperts = "Sage Production Experts";
        /// <summary>
        /// This title contains an accented letter, so the source file must be saved in an encoding
        /// such as UTF-8 that keeps it.
        /// </summary>
        public const string cszTitreGenerationExperts = "Génération Experts";
        public const string cszTitreSageBudgetsDesTempsExperts = "Sage Budgets des temps Experts";
        public const string cszTitreSageGestionCabinetExperts = "Sage Gestion Cabinet Experts";

        public const string cszTitreMsgBoxImpressionDesFactures = "Impression des factures";
        /// <summary>
        /// This holds exactly the same text as the fourth application title above. The two are
        /// separate literals, so changing one does not change the other.
        /// </summary>
        public const string cszTitreMsgBoxGestionCabinet = "Sage Gestion Cabinet Experts";
        public const string cszTitreMsgBoxTransfertDesMissions = "Transfert des missions";
        public const string cszTitreMsgBoxSuppressionDossier = "Suppression dossier";
        public const string cszTitreMsgBoxChgtCodeDossier = "Changement code dossier";
        public const string cszTitreMsgBoxSuppressionCollabo = "Suppression collaborateur";
        public const string cszTitreMsgBoxChgtCollabo = "Changement collaborateur";
        public const string cszTitreMsgBoxChgtProduit = "Changement produit";
        public const string cszTitreMsgBoxSuppressionProduit = "Suppression produit";
        public const string cszTitreInfoBulleEtatsPlanningsCollaborateurs = "Etats plannings collaborateurs";

        // dialogs filter types
        public const string cszTitreFichiersAdobePDF = "Fichiers Adobe PDF";
        public const string cszTitreBaseMicrosoftAccess = "Bases de données Microsoft Access";
        public const string cszTitreFichierTexte = "Fichier texte";
        public const string cszTitreFichierAdobePDF = "Fichier Adobe PDF";
        public const string cszTitreFichierMicrosoftExcel = "Fichier Microsoft Office Excel";
        public const string cszTitreFichierXml = "Fichier Xml";

        // title file dialogs
        public const string cszTitreCheminNomFichierExcel = "Chemin+nom du fichier Excel";
        public const string cszTitreCheminNomFichierXml = "Chemin+nom du fichier Xml";
        public const string cszTitreEnregistrerSous = "Enregistrer sous";

        // choix mode impression factures
        public const string cszChoixModeImprFacturesPS = "PS";
        /// <summary>
        /// "MOD" is a prefix of "MOD_EXTERNE", so a StartsWith test for the internal mode also
        /// accepts the external one. Telling them apart needs an exact comparison.
        /// </summary>
        public const string cszChoixModeImprFacturesModelisationInterne = "MOD";
        public const string cszChoixModeImprFacturesModelisationExterne = "MOD_EXTERNE";
        public const string cszChoixModeImprFacturesChoix = "CHOIX";
    }


}
