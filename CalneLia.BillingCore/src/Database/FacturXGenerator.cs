/*
 * Decides whether a workstation can produce or read Factur-X invoices, installs missing components
 * when it cannot, and records the outcome as JSON. OpenTraitementsFactureElectronique drives the
 * whole sequence: a country test, then a workstation test, then an optional setup run followed by
 * a re-test, then a version check. The workstation and version tests run external programs (a
 * dotnet host, PowerShell, WMIC, the generator executable) through processFacturXGenGetInformation
 * and search their standard output for expected substrings. The shared IsChainSearched flag
 * carries each search result back to the caller and is reset at the start of every process run, so
 * it must be read right after the call that set it. Failures are reported through CopyLibraries
 * dialogs and the ElectraResults object, which SerializeResults writes to PathFileNameResultJson.
 */
using CalneLia.BillingCore.FileCopier;
using BillingDAO.Libraries;
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CalneLia.BillingCore.Database
{
    public class FacturXGenerator
    {
        /// <summary>
        /// extractXmlFacturX appears only in the error text of processFacturXGenGetLastVersion's
        /// catch block; the other constants are either command-line arguments for external tools or
        /// substrings looked for in their output.
        /// </summary>
        private const string extractXmlFacturX = "extractXmlFacturX";
        private const string argsHelp = "-?";
        private const string listRuntimes = "--list-runtimes";
        /// <summary>
        /// Substring searched in the output of dotnet --list-runtimes; any line containing it, such
        /// as one listing a 6.0.x runtime, counts as a match, while a line for a 7.0 runtime does
        /// not.
        /// </summary>
        private const string microsoftNETCoreApp6 = "Microsoft.NETCore.App 6";
        private const string printerListBrief = "printer list brief";
        /// <summary>
        /// Printer name searched in the printer listings produced by PowerShell or WMIC.
        /// </summary>
        private const string imprimantePDFSagev6_5 = "Imprimante PDF Sage v6.5";
        /// <summary>
        /// Passed as chainSearchedBis: a printer line that also contains this word is not counted
        /// as a match.
        /// </summary>
        private const string redirection = "redirection";
        private const string command = "-command";
        /// <summary>
        /// Combined with -command in IsPrinterPresentWithPowershell to form the PowerShell argument
        /// line.
        /// </summary>
        private const string getPrinter = "get-printer | Format-Table -AutoSize";
        /// <summary>
        /// Used both as the tag for the setup log file name and as the searched text in setup error
        /// messages.
        /// </summary>
        private const string setupMsiFacturX = "SetupMsiFacturX";

        /// <summary>
        /// Shared with CopyLibraries, CoalaIni and ExportDossierCoala01, and read here for
        /// PathCoalaRacine and the dialog-display check.
        /// </summary>
        private DatasCopyFilesOdbcVALBEDOR DatasCopyFilesOdbcVALBEDOR { get; set; }
        
        private CalneLia.BillingCore.FileCopier.CopyLibrary CopyLibrary { get; set; }

        private CalneLia.BillingCore.FileCopier.CopyLibraries CopyLibraries { get; set; }

        private CoalaIni CoalaIni { get; set; }

        private ExportDossierCoala01 ExportDossierCoala01 { get; set; }

        /// <summary>
        /// Selects which wording each Get...MessageForSetupFacturX method returns.
        /// </summary>
        private EnumOriginTraitementFacturX EnumOriginTraitementFacturX { get; set; }

        /// <summary>
        /// Public result object filled by OpenTraitementsFactureElectronique and serialized to
        /// JSON; callers can also read it directly after the run.
        /// </summary>
        public ElectraResults2 ElectraResults { get; set; }

        /// <summary>
        /// Set by processFacturXGenGetInformation when a matching output line is found, and cleared
        /// at the start of every process run, setup runs included, so callers must test it
        /// immediately after the call whose result they want.
        /// </summary>
        private bool IsChainSearched { get; set; }

        /// <summary>
        /// Destination of the JSON results; its directory is created and any existing file is
        /// replaced on every SerializeResults call.
        /// </summary>
        private string PathFileNameResultJson { get; set; }

        public FacturXGenerator(DatasCopyFilesOdbcVALBEDOR datasCopyFilesOdbcVALBEDOR, EnumOriginTraitementFacturX enumOriginTraitementFacturX, string pathFileNameResultJson)
        {
            DatasCopyFilesOdbcVALBEDOR = datasCopyFilesOdbcVALBEDOR;
                       
            ElectraResults = new ElectraResults2();

            CopyLibrary = new CalneLia.BillingCore.FileCopier.CopyLibrary();
            // CopyLibraries is created before CoalaIni because CoalaIni's constructor takes it.
            CopyLibraries = new FileCopier.CopyLibraries(DatasCopyFilesOdbcVALBEDOR);
            CoalaIni = new CoalaIni(DatasCopyFilesOdbcVALBEDOR, CopyLibraries);

            ExportDossierCoala01 = new ExportDossierCoala01(DatasCopyFilesOdbcVALBEDOR);
            EnumOriginTraitementFacturX = enumOriginTraitementFacturX;

            // Both strings start empty rather than null, so they are still written to the JSON
            // when no message is produced, since SerializeResults omits null values.
            ElectraResults.MessErreurCodePaysNonValidePourFactureX = string.Empty;
            ElectraResults.InformationsFacturX = string.Empty;

            PathFileNameResultJson = pathFileNameResultJson;
        }

        /// <summary>
        /// Builds the message shown when running an external program fails; for wmic.exe with
        /// "printer list brief" it reads "Error. Execution of '&lt;wmic.exe&gt;' failed. Arguments
        /// : printer list brief. Checking for &lt;printer name&gt;", each bracketed part being
        /// passed through EntourerChaineWithGuillemets.
        /// </summary>
        private string GetErrorProcessus(string pathFileNameExe, string args, string chainSearched)
        {
            string errorProcessus = "Error. " +
                                    "Execution of " +
                                    "'" +
                                    CopyLibrary.EntourerChaineWithGuillemets(pathFileNameExe) +
                                    "'" +
                                    " failed. " +
                                    "Arguments : " +
                                    args +
                                    ". " +
                                    "Checking for " +
                                    CopyLibrary.EntourerChaineWithGuillemets(chainSearched);

            return errorProcessus;
        }

        // two conditions 'ChainSearched' & 'chainSearchedBis' to eliminate a problem
        // if 'ChainSearched' is found, then 'chainSearchedBis' must not found
        private bool processFacturXGenGetInformation(string pathFileNameExe, string args, string chainSearched, string chainSearchedBis, bool testIfExeExists)
        {
            // Returns false if the executable is missing (checked only when testIfExeExists is
            // true), if the process cannot be started, or if it writes anything to standard error;
            // whether the text was found is reported separately through IsChainSearched.
            bool isOk = true;
            const string nameMethod = "processFacturXGenGetInformation";

            try
            {
                IsChainSearched = false;

                // With testIfExeExists false, bare program names such as wmic.exe are passed
                // straight to Process.Start without a file check.
                if ((testIfExeExists && File.Exists(pathFileNameExe)) || !testIfExeExists)
                {
                    // Redirecting output requires UseShellExecute false; both streams are then
                    // read back as text below.
                    ProcessStartInfo processStartInfo =
                        new ProcessStartInfo(CopyLibrary.EntourerChaineWithGuillemets(pathFileNameExe), args)
                        {
                            CreateNoWindow = true,
                            WindowStyle = ProcessWindowStyle.Hidden,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            UseShellExecute = false
                        };

                    Process process = Process.Start(processStartInfo);

                    // Both streams are read to the end before WaitForExit, so the whole output is
                    // buffered and can be scanned line by line after the process is gone.
                    StringReader outputReader =
                        new StringReader(process.StandardOutput.ReadToEnd());
                    StringReader errorReader =
                        new StringReader(process.StandardError.ReadToEnd());

                    // The process is waited for and disposed here; its output is already held in
                    // the two StringReaders.
                    process.WaitForExit();
                    process.Dispose();

                    String line;

                    // test if output is not null
                    while ((line = outputReader.ReadLine()) != null)
                    {
                        if (!string.IsNullOrWhiteSpace(line))
                        {
                            // A null chainSearched becomes "", which every string contains, so
                            // every non-blank line would match. Example: with the printer name and
                            // "redirection", a line holding only the printer name sets the flag,
                            // while a line holding both leaves it unchanged.
                            if (line.Contains(chainSearched ?? ""))
                            {
                                if (!string.IsNullOrWhiteSpace(chainSearchedBis))
                                {
                                    if (!line.Contains(chainSearchedBis ?? ""))
                                    {
                                        // The flag is never cleared inside the loop, so one
                                        // matching line anywhere in the output is enough.
                                        IsChainSearched = true;
                                    }
                                }
                                else
                                {
                                    IsChainSearched = true;
                                }
                            }
                        }
                    }

                    StringBuilder sb = new StringBuilder();
                    // isFirst records that the GetErrorProcessus header has been written; it is
                    // added once, before the first standard-error line. Example: two error lines
                    // give three entries, the header and then each line.
                    bool isFirst = false;

                    while ((line = errorReader.ReadLine()) != null)
                    {
                        if (!isFirst)
                        {
                            sb.AppendLine(CopyLibrary.FormateException(nameMethod ?? "", null,
                                GetErrorProcessus(pathFileNameExe, args, chainSearched)));
                            isFirst = true;
                        }

                        sb.AppendLine(CopyLibrary.FormateException(nameMethod ?? "", null, line));
                    }

                    // Any text at all on standard error makes the call fail, even if the searched
                    // text was found on standard output.
                    if (isFirst)
                    {
                        CopyLibraries.AfficherDialogBoxErrorWithException(null,
                            nameMethod ?? "",
                            sb.ToString(),
                            EnumWithArgLineCmde.Yes,
                            EnumEndPrgException.No,
                            EnumAffButtonContinueQuit.AffContinueNoAffQuit,
                            EnumAffDialogException.Yes,
                            EnumFileNameLog.LocalBaseTemporaireErreursLog
                            );
                        isOk = false;
                    }
                }
                else
                {
                    // Missing executable: no process is run and IsChainSearched stays false.
                    CopyLibraries.AfficherDialogBoxErrorWithException(null,
                        nameMethod + " ; file does not exist",
                        GetErrorProcessus(pathFileNameExe, args, chainSearched),
                        EnumWithArgLineCmde.Yes,
                        EnumEndPrgException.No,
                        EnumAffButtonContinueQuit.AffContinueNoAffQuit, 
                        EnumAffDialogException.Yes,
                        EnumFileNameLog.LocalBaseTemporaireErreursLog
                        );
                    isOk = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as a program that cannot be started, are shown in the dialog
                // and become a false result instead of propagating.
                CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    nameMethod ?? "",
                    GetErrorProcessus(pathFileNameExe, args, chainSearched),
                    EnumWithArgLineCmde.Yes,
                    EnumEndPrgException.No,
                    EnumAffButtonContinueQuit.AffContinueNoAffQuit,
                    EnumAffDialogException.Yes,
                    EnumFileNameLog.LocalBaseTemporaireErreursLog
                    );
                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// Runs the setup executable with the given arguments. Unlike
        /// processFacturXGenGetInformation, output or error text here only produces dialogs: the
        /// result is false only when the executable is missing or an exception occurs.
        /// </summary>
        private bool processFacturXGenLaunchSetup(string pathFileNameExe, string args)
        {
            bool isOk = true;
            const string nameMethod = "processFacturXGenLaunchSetup";

            try
            {
                // Cleared here too, so after a setup run the flag no longer reflects any earlier
                // search.
                IsChainSearched = false;
                if (File.Exists(pathFileNameExe))
                {
                    ProcessStartInfo processStartInfo =
                        new ProcessStartInfo(CopyLibrary.EntourerChaineWithGuillemets(pathFileNameExe), args)
                        {
                            CreateNoWindow = true,
                            WindowStyle = ProcessWindowStyle.Hidden,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            UseShellExecute = false

                        };

                    Process process = Process.Start(processStartInfo);

                    StringReader outputReader = new StringReader(process.StandardOutput.ReadToEnd());
                    StringReader errorReader = new StringReader(process.StandardError.ReadToEnd());

                    process.WaitForExit();
                    process.Dispose();

                    String line;
                    bool isFirst = false;
                    StringBuilder sb = new StringBuilder();
                    string nameMethodOutput = nameMethod + " / StandardOutput";

                    // Standard output of the setup is reported as well; each non-blank line gets
                    // its own header entry before it, blank lines are appended without one, and
                    // isFirst only records that something non-blank was seen.
                    while ((line = outputReader.ReadLine()) != null)
                    {
                        if (!string.IsNullOrWhiteSpace(line))
                        {
                            sb.AppendLine(CopyLibrary.FormateException(nameMethodOutput ?? "", null,
                                GetErrorProcessus(pathFileNameExe, args, string.Empty)));
                            isFirst = true;
                        }

                        sb.AppendLine(CopyLibrary.FormateException(nameMethodOutput ?? "", null, line));
                    }

                    if (isFirst)
                    {
                        CopyLibraries.AfficherDialogBoxErrorWithException(null,
                            nameMethodOutput ?? "",
                            sb.ToString(),
                            EnumWithArgLineCmde.Yes,
                            EnumEndPrgException.No,
                            EnumAffDialogException.Yes,
                            EnumFileNameLog.LocalBaseTemporaireErreursLog
                            );
                    }

                    // The builder and flag are reset so the standard-error dialog holds only error
                    // lines, with a single header before the first one.
                    isFirst = false;
                    sb = new StringBuilder();
                    string nameMethodError = nameMethod + " / StandardError";

                    while ((line = errorReader.ReadLine()) != null)
                    {
                        if (!isFirst)
                        {
                            sb.AppendLine(CopyLibrary.FormateException(nameMethodError ?? "", null,
                                GetErrorProcessus(pathFileNameExe, args, string.Empty)));
                            isFirst = true;
                        }

                        sb.AppendLine(CopyLibrary.FormateException(nameMethodError ?? "", null, line));
                    }

                    if (isFirst)
                    {
                        CopyLibraries.AfficherDialogBoxErrorWithException(null,
                            nameMethodError ?? "",
                            sb.ToString(),
                            EnumWithArgLineCmde.Yes,
                            EnumEndPrgException.No,
                            EnumAffDialogException.Yes,
                            EnumFileNameLog.LocalBaseTemporaireErreursLog
                            );
                    }
                }
                else
                {
                    CopyLibraries.AfficherDialogBoxErrorWithException(null,
                        nameMethod + " ; file does not exist",
                        GetErrorProcessus(pathFileNameExe, args, string.Empty),
                        EnumWithArgLineCmde.Yes,
                        EnumEndPrgException.No,
                        EnumAffDialogException.Yes,
                        EnumFileNameLog.LocalBaseTemporaireErreursLog
                        );
                    isOk = false;
                }
            }
            catch (Exception ex)
            {
                CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    nameMethod ?? "",
                    GetErrorProcessus(pathFileNameExe, args, string.Empty),
                    EnumWithArgLineCmde.Yes,
                    EnumEndPrgException.No,
                    EnumAffDialogException.Yes,
                    EnumFileNameLog.LocalBaseTemporaireErreursLog
                    );
                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// Reads the expected generator version from the versions file under PathCoalaRacine,
        /// returns it through the ref parameter, then runs the generator executable with "-?" and
        /// searches its output for that version text; IsChainSearched then tells whether the
        /// executable reports the expected version.
        /// </summary>
        private bool processFacturXGenGetLastVersion(ref string noVersionFacturXGeExe)
        {
            bool isOk = true;

            string pathFileName = string.Empty;

            try
            {
                VersionBaseSqlManager versionBaseSqlManager = new VersionBaseSqlManager();
                VersionsBaseSql versionsBaseSql =
                    versionBaseSqlManager.GetVersionsBaseSqlFromFile(DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine);

                // Assigned before the executable runs so the caller can name the expected version
                // in its message even when the check fails.
                noVersionFacturXGeExe = versionsBaseSql.VersionFacturXGenExe;
                // The returned path is then checked for existence by
                // processFacturXGenGetInformation, because testIfExeExists is passed as true.
                pathFileName = ExportDossierCoala01.szRenvPathFileNameForFacturXExe(false, EnumForceCopyBinaries.Yes);
                isOk = processFacturXGenGetInformation(pathFileName, argsHelp, 
                    versionsBaseSql.VersionFacturXGenExe, string.Empty, true);
            }
            catch (Exception ex)
            {
                // pathFileName is still empty here if the exception occurred before the path
                // lookup.
                string errorProcessus = GetErrorProcessus(pathFileName, argsHelp, extractXmlFacturX);

                CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "processFacturXGenGetLastVersion",
                    errorProcessus,
                    EnumWithArgLineCmde.Yes,
                    EnumEndPrgException.No,
                    EnumAffButtonContinueQuit.AffContinueNoAffQuit,
                    EnumAffDialogException.Yes,
                    EnumFileNameLog.LocalBaseTemporaireErreursLog
                    );
                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// Returns false only when running dotnet fails; whether a 6.x runtime is listed is left in
        /// IsChainSearched, which PosteValidePourFactureX tests right after.
        /// </summary>
        private bool IsDotNetCore6Installed()
        {
            bool isOk = true;
            string pathFileNameExe = string.Empty;

            try
            {
                // The x86 dotnet host is preferred; the other path is used only when the x86 file
                // is missing, and that fallback is then checked for existence before it is
                // started.
                pathFileNameExe = CoalaIni.szRenvPathFileNameX86DotNetExe();
                if (!File.Exists(pathFileNameExe))
                {
                    pathFileNameExe = CoalaIni.szRenvPathFileNameDotNetExe();
                }

                isOk = processFacturXGenGetInformation(pathFileNameExe, listRuntimes, 
                    microsoftNETCoreApp6, string.Empty, true);
            }
            catch (Exception ex)
            {
                string errorProcessus = GetErrorProcessus(pathFileNameExe, listRuntimes, microsoftNETCoreApp6);

                CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "IsDotNetCore6Installed",
                    errorProcessus,
                    EnumWithArgLineCmde.Yes,
                    EnumEndPrgException.No,
                    EnumAffButtonContinueQuit.AffContinueNoAffQuit,
                    EnumAffDialogException.Yes,
                    EnumFileNameLog.LocalBaseTemporaireErreursLog
                    );
                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// Fallback printer check: runs wmic.exe without a file check, looking for the printer name
        /// in lines that do not contain "redirection".
        /// </summary>
        private bool IsPrinterPresentWithWmic()
        {
            bool isOk = true;
            string pathFileNameExe = string.Empty;

            try
            {
                pathFileNameExe = @"wmic.exe";

                isOk = processFacturXGenGetInformation(pathFileNameExe, printerListBrief,
                    imprimantePDFSagev6_5, redirection, false);
            }
            catch (Exception ex)
            {
                string errorProcessus = GetErrorProcessus(pathFileNameExe, printerListBrief, imprimantePDFSagev6_5);

                CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "IsPrinterPresentWithWmic",
                    errorProcessus,
                    EnumWithArgLineCmde.Yes,
                    EnumEndPrgException.No,
                    EnumAffDialogException.Yes,
                    EnumFileNameLog.LocalBaseTemporaireErreursLog
                    );
                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// First printer check: runs PowerShell's get-printer formatted as a table and scans its
        /// output the same way as the WMIC check.
        /// </summary>
        private bool IsPrinterPresentWithPowershell()
        {
            bool isOk = true;
            string pathFileNameExe = string.Empty;
            string args = string.Empty;
            
            try
            {
                // The pipeline text is passed through EntourerChaineWithGuillemets and appended
                // after -command and a space.
                args = command + @" " + CopyLibrary.EntourerChaineWithGuillemets(getPrinter);
                pathFileNameExe = @"powershell.exe";

                isOk = processFacturXGenGetInformation(pathFileNameExe, args,
                    imprimantePDFSagev6_5, redirection, false);
            }
            catch (Exception ex)
            {
                string errorProcessus = GetErrorProcessus(pathFileNameExe, args, imprimantePDFSagev6_5);

                CopyLibraries.AfficherDialogBoxErrorWithException(
                    ex,
                    "IsPrinterPresentWithPowershell",
                    errorProcessus,
                    EnumWithArgLineCmde.Yes,
                    EnumEndPrgException.No,
                    EnumAffDialogException.Yes,
                    EnumFileNameLog.LocalBaseTemporaireErreursLog
                    );

                isOk = false;
            }

            return isOk;
        }
       
        /// <summary>
        /// True when the .NET 6 runtime is listed and the printer is found by PowerShell or,
        /// failing that, by WMIC. Each test runs a helper and reads IsChainSearched at once, before
        /// the next helper resets it; &amp;&amp; short-circuits, so the flag is read only when the
        /// helper returned true.
        /// </summary>
        private bool PosteValidePourFactureX()
        {
            bool result = false;

            try
            {
                if (IsDotNetCore6Installed() && IsChainSearched)
                {
                    if (IsPrinterPresentWithPowershell() && IsChainSearched)
                    {
                        result = true;
                    }
                    else if (IsPrinterPresentWithWmic() && IsChainSearched)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The helpers catch their own exceptions, so this block handles only failures
                // outside them.
                CopyLibraries.AfficherDialogBoxErrorWithException(
                    ex,
                    "PosteValidePourFactureX",
                    null,
                    EnumWithArgLineCmde.Yes,
                    EnumEndPrgException.No,
                    EnumAffDialogException.Yes,
                    EnumFileNameLog.LocalBaseTemporaireErreursLog
                    );

                result = false;
            }

            return result;
        }

        /// <summary>
        /// True exactly when CoalaIni.bTesterMQ_RE_GP_FR() returns true.
        /// </summary>
        private bool PaysValidePourFactureX()
        {
            bool result = false;

            if (CoalaIni.bTesterMQ_RE_GP_FR())
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Runs the setup executable with /passive and a log file whose name comes from
        /// szRenvFileTempoTxt(setupMsiFacturX), placed in the local temporary directory; returns
        /// false only when the setup cannot be found or started, not when it writes output or
        /// errors.
        /// </summary>
        private bool InstallNet6PlusDriverAmyUni()
        {
            bool isOk = true;

            string pathFileName = string.Empty;
            string args = string.Empty;

            try
            {
                string tempsHeureMinGenre = CopyLibraries.szRenvFileTempoTxt(setupMsiFacturX);

                string txtPath = CopyLibrary.szRajouteAntiBarre(CoalaIni.szPathLocalBasesTemporaryFiles()) + tempsHeureMinGenre;

                pathFileName = ExportDossierCoala01.szRenvPathFileNameForSetupFacturXExe(false, EnumForceCopyBinaries.Yes);
                args = "/passive /log " + CopyLibrary.EntourerChaineWithGuillemets(txtPath);

                isOk = processFacturXGenLaunchSetup(pathFileName, args);

            }
            catch (Exception ex)
            {
                string errorProcessus = GetErrorProcessus(pathFileName, args, setupMsiFacturX);

                CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "InstallNet6PlusDriverAmyUni",
                    errorProcessus,
                    EnumWithArgLineCmde.Yes,
                    EnumEndPrgException.No,
                    EnumAffDialogException.Yes,
                    EnumFileNameLog.LocalBaseTemporaireErreursLog
                    );
                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// The wording depends on EnumOriginTraitementFacturX, production or extraction; any other
        /// origin value returns an empty string, as in the other message methods.
        /// </summary>
        private string GetFirstMessageForSetupFacturX()
        {
            string message = string.Empty;

            switch (EnumOriginTraitementFacturX)
            {
                case EnumOriginTraitementFacturX.ProductionFacturesNormeFacturX:
                    message = "Pour produire des factures à la norme Factur-X, il est nécessaire d'installer des composants sur votre poste.";
                    break;
                case EnumOriginTraitementFacturX.ExtractionXmlFromPdfFacturX:
                    message = "Pour exploiter des factures à la norme Factur-X, il est nécessaire d'installer des composants sur votre poste.";
                    break;
            }

            return message;
        }

        private string GetSecondMessageForSetupFacturX()
        {
            string message = string.Empty;
            string entourerGenerationExperts = CopyLibrary.EntourerChaineWithGuillemets("Génération Experts");

            switch (EnumOriginTraitementFacturX)
            {
                case EnumOriginTraitementFacturX.ProductionFacturesNormeFacturX:
                    message = entourerGenerationExperts + " a été mis à jour pour produire des factures au format 'Facture électronique'.";
                    break;
                case EnumOriginTraitementFacturX.ExtractionXmlFromPdfFacturX:
                    message = entourerGenerationExperts + " a été mis à jour pour exploiter des factures au format 'Facture électronique'.";
                    break;
            }

            return message;
        }

        /// <summary>
        /// Example: with billing code XX and expected code YY, the production text ends "Code Pays
        /// (XX) différent de 'YY'."; both values are read from CoalaIni on every call.
        /// </summary>
        private string GetPaysMessageForSetupFacturX()
        {
            string message = string.Empty;

            switch (EnumOriginTraitementFacturX)
            {
                case EnumOriginTraitementFacturX.ProductionFacturesNormeFacturX:
                    message = "Impossible de générer la facture électronique. Code Pays (" +
                              CoalaIni.szRenvCoalaIniCodePaysFacturation() + ")" +
                              " différent de " + "'" + CoalaIni.CodePaysValidePourFactureX() + "'.";
                    break;
                case EnumOriginTraitementFacturX.ExtractionXmlFromPdfFacturX:
                    message = "Impossible d'exploiter la facture électronique FacturX. Code Pays (" +
                              CoalaIni.szRenvCoalaIniCodePaysFacturation() + ")" +
                              " différent de " + "'" + CoalaIni.CodePaysValidePourFactureX() + "'.";
                    break;
            }

            return message;
        }

        /// <summary>
        /// Both origins receive identical text pointing to the menu entry that installs the
        /// components manually.
        /// </summary>
        private string GetOtherMessageForSetupFacturX()
        {
            string message = string.Empty;

            switch (EnumOriginTraitementFacturX)
            {
                case EnumOriginTraitementFacturX.ProductionFacturesNormeFacturX:
                    message = "Votre poste n'a pas pu installer les composants au bon fonctionnement du format 'Facture électronique'.";
                    message = message + Environment.NewLine +
                              "Rapprochez-vous de votre administrateur pour installer les composants via ";
                    message += "le menu Outils -> Utilitaires -> Installer le driver informations FacturX.";
                    break;
                case EnumOriginTraitementFacturX.ExtractionXmlFromPdfFacturX:
                    message = "Votre poste n'a pas pu installer les composants au bon fonctionnement du format 'Facture électronique'.";
                    message = message + Environment.NewLine + 
                              "Rapprochez-vous de votre administrateur pour installer les composants via ";
                    message += "le menu Outils -> Utilitaires -> Installer le driver informations FacturX.";
                    break; 
            }

            return message;
        }

        /// <summary>
        /// Built from the expected version number; the text is the same whatever the origin.
        /// </summary>
        private string GetMessageForNotLastVersionOfFacturXGenExe(string noVersionFacturXGeExe)
        {
            string message = "Votre poste a pu installer les composants nécessaires au" +
                             " bon fonctionnement du format 'Facture électronique'." + Environment.NewLine
                             + "Cependant, l'exécutable 'FacturXGen.exe' n'a pas la dernière version " +
                             noVersionFacturXGeExe + ". " +
                             "Il n'est donc pas possible d'utiliser cet exécutable.";
            return message;
        }

        /// <summary>
        /// Writes ElectraResults as indented JSON in UTF-8 without a byte-order mark; null
        /// properties are omitted and dates are written by JavaScriptDateTimeConverter in the new
        /// Date(...) form. Returns false after showing a dialog if anything throws.
        /// </summary>
        private bool SerializeResults()
        {
            bool isOk = true;

            try
            {
                JsonSerializer serializer = new JsonSerializer();
                serializer.Converters.Add(new JavaScriptDateTimeConverter());
                serializer.NullValueHandling = NullValueHandling.Ignore;
                serializer.Formatting = Newtonsoft.Json.Formatting.Indented;

                // The directory is created first and any previous file removed, so the file
                // written below holds only this run's results.
                CopyLibraries.CreerRepertoire(Path.GetDirectoryName(PathFileNameResultJson));
                CopyLibraries.DetruireFichierFileDeleteAndTest(PathFileNameResultJson, EnumAffDialogException.No);

                UTF8Encoding utf8EncodingNoBom = new UTF8Encoding(false);

                using (StreamWriter sw = new StreamWriter(PathFileNameResultJson, false, utf8EncodingNoBom))
                {
                    using (JsonWriter writer = new JsonTextWriter(sw))
                    {
                        // The writers are disposed in reverse order on leaving the using blocks,
                        // which flushes the JSON to the file.
                        serializer.Serialize(writer, ElectraResults);
                    }
                }
            }
            catch (Exception ex)
            {
                CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "SerializeResults",
                    PathFileNameResultJson,
                    EnumWithArgLineCmde.Yes,
                    EnumEndPrgException.No,
                    EnumAffDialogException.Yes,
                    EnumFileNameLog.LocalBaseTemporaireErreursLog
                    );

                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// This value is passed as the first argument of every DialogMessForm call in this class.
        /// </summary>
        private bool IsDialogMessDisplayed()
        {
            return DatasCopyFilesOdbcVALBEDOR.CanFrmMain01BeDisplayed();
        }

        /// <summary>
        /// Main entry point. Order: country check, workstation check, setup and re-check when
        /// needed, then version check; the JSON file is written at the end on every path.
        /// </summary>
        public bool OpenTraitementsFactureElectronique()
        {
            bool isOk = true;

            // Results are reset at the start so a reused instance does not carry values from a
            // previous run.
            ElectraResults.AfficherNouveauxMenusFactureElectro = false;
            ElectraResults.InformationsFacturX = string.Empty;
            // The country message is filled in even when the country is valid, so the JSON always
            // carries it.
            ElectraResults.MessErreurCodePaysNonValidePourFactureX = GetPaysMessageForSetupFacturX();

            if (PaysValidePourFactureX())
            {
                ElectraResults.PaysEstCompatibleFactureElectro = true;
                isOk = PosteValidePourFactureX();
                if (!isOk)
                {
                    CopyLibrary.DialogMessForm(IsDialogMessDisplayed(), GetFirstMessageForSetupFacturX(), "Génération Experts");
                    // The workstation is re-checked only if the setup ran; if it could not run,
                    // isOk stays false, no further message is shown and the version check is
                    // skipped.
                    isOk = InstallNet6PlusDriverAmyUni();

                    if (isOk)
                    {
                        isOk = PosteValidePourFactureX();
                        if (!isOk)
                        {
                            // The same message is shown in a dialog and stored in
                            // InformationsFacturX for the JSON.
                            ElectraResults.EstCompatibleAmyUni = false;
                            CopyLibrary.DialogMessForm(IsDialogMessDisplayed(), GetOtherMessageForSetupFacturX(), "Génération Experts");
                            ElectraResults.InformationsFacturX = GetOtherMessageForSetupFacturX();
                        }
                        else
                        {
                            ElectraResults.EstCompatibleAmyUni = true;
                            CopyLibrary.DialogMessForm(IsDialogMessDisplayed(), GetSecondMessageForSetupFacturX(), "Génération Experts");
                        }
                    }
                }
                else
                {
                    // The workstation already passed the check: no setup runs and no message is
                    // shown.
                    ElectraResults.EstCompatibleAmyUni = true;
                }

                if (isOk)
                {
                    string noVersionFacturXGeExe = string.Empty;

                    // || short-circuits, so IsChainSearched is read only when the generator ran
                    // without errors; it then tells whether the help output contained the expected
                    // version.
                    if (!processFacturXGenGetLastVersion(ref noVersionFacturXGeExe) || !IsChainSearched)
                    {
                        isOk = false;
                        ElectraResults.EstCompatibleAmyUni = false;
                        // A failure here overrides an earlier success: EstCompatibleAmyUni goes
                        // back to false and the version message replaces InformationsFacturX.
                        CopyLibrary.DialogMessForm(IsDialogMessDisplayed(), GetMessageForNotLastVersionOfFacturXGenExe(noVersionFacturXGeExe), "Génération Experts");
                        ElectraResults.InformationsFacturX = GetMessageForNotLastVersionOfFacturXGenExe(noVersionFacturXGeExe);
                    }
                }

                // IsResultOk is false if any step after the country test failed.
                ElectraResults.IsResultOk = isOk;
            }
            else
            {
                // Invalid country: no external program runs and every result flag is set to false.
                ElectraResults.InformationsFacturX = GetPaysMessageForSetupFacturX();
                ElectraResults.IsResultOk = false;
                ElectraResults.EstCompatibleAmyUni = false;
                ElectraResults.PaysEstCompatibleFactureElectro = false;
            }
     
            // Written on both branches, whatever the outcome of the checks.
            SerializeResults();

            return isOk;
        }
    }
}
