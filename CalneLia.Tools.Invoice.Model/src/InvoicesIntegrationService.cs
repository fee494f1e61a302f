/*
 * Imports supplier invoices from a folder. Each .pdf or .xml file, matched by extension in any
 * letter case, gets a report, is turned into an invoice through InvoicesService, and is then
 * archived with a log. A PDF has its embedded Cross Industry Invoice XML extracted with ABCpdf
 * into factur-x.xml in the same folder, which is processed and then deleted; an XML file is
 * processed directly. The norm is chosen from the namespace of the root element, UBL first and
 * then CII, and the matching adapter maps the file before CreateInvoice is called. Failures are
 * written into the report instead of being thrown, and PostPublishReport moves the source file to
 * Traites or Rejetes according to the final status.
 */
namespace CalneLia.Tools.Invoice.Model
{
    using Newtonsoft.Json;
    using CalneLia.PriremexScript.Runner;
    using CalneLia.Core.Log;
    using CalneLia.Core.Services;
    using CalneLia.Kernel.Invoices;
    using CalneLia.Kernel.Invoices.Models.Invoice.Report;
    using CalneLia.Kernel.Invoices.Models.Report;
    using CalneLia.Kernel.Model.Site;
    using CalneLia.SmartTransactionsService.Adapter;
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using WebSupergoo.ABCpdf10;
    using WebSupergoo.ABCpdf10.Objects;

    /// <summary>
    ///     Class <see cref="InvoicesIntegrationService" />.
    /// </summary>
    public class InvoicesIntegrationService : IInvoicesIntegrationService
    {
        /// <summary>
        /// Result of GetNormeFile. Undefined covers XML that cannot be read and any other root
        /// namespace.
        /// </summary>
        public enum NormeType
        {
            UBL,
            CII,
            Undefined
        }

        private readonly InvoicesService invoicesService;
        private readonly ILogger logger;

        public InvoicesIntegrationService(InvoicesService _invoicesService, ILogger logger)
        {
            this.invoicesService = _invoicesService;
            this.logger = logger;

            // The ABCpdf license is installed when the service is built, before
            // processExtractFileFacturX opens any Doc.
            XSettings.InstallRedistributionLicense("YOUR_ABCPDF_LICENSE_KEY");
        }

        private InvoicesService InvoicesService => this.invoicesService;

        /// <summary>
        /// Import external invoices from folder.
        /// </summary>
        /// <param name="folder">Invoices folder.</param>
        public void ImportExternalInvoices(string folder)
        {
            // InvoicesProcess already catches its own errors; this wrapper discards the count it
            // returns.
            try
            {
                this.InvoicesProcess(folder);
            }
            catch (Exception ex)
            {
                this.logger?.Error($"ImportExternalInvoices : error when import external invoices from folder {folder} : error = {ex.Message}");
            }
        }

        /// <summary>
        /// InvoicesProcess.
        /// </summary>
        /// <param name="selectedPath">selectedPath.</param>
        public int InvoicesProcess(string selectedPath)
        {
            // Counts the invoices created. Each file adds 0 or 1, so the total is at most the
            // number of .pdf and .xml files.
            int result = 0;

            try
            {
                // Called once before the loop; its return value is not used here.
                this.InvoicesService.GetSmartCompanies();

                // Only the top folder is listed. The list is taken before the loop starts.
                var lesFichiers = Directory.GetFiles(selectedPath, "*.*");

                foreach (string fichier in lesFichiers)
                {
                    // A new report for each file. It is passed by ref to the extraction and
                    // generation steps, which fill in its status and message.
                    InvoiceIntegrationReport report = new InvoiceIntegrationReport(this.logger);

                    report.FileName = fichier;
                    // Files with any other extension are skipped entirely: no report is published
                    // and the file stays in the folder.
                    FileInfo oFicInvoiceFile = new FileInfo(fichier);

                    // Check if the file is a pdf or xml file
                    if (oFicInvoiceFile.Extension.ToLower() == ".pdf" || oFicInvoiceFile.Extension.ToLower() == ".xml")
                    {
                        // A PDF is unpacked into the scanned folder itself under the fixed name
                        // factur-x.xml. That file is overwritten for each PDF and deleted after
                        // use, and because the file list was taken earlier it is never processed
                        // as a file of its own.
                        if (oFicInvoiceFile.Extension.ToLower() == ".pdf")
                        {
                            // Path where the xml will be extracted.
                            var pathToStoreFacturX = selectedPath;

                            // Facturx extraction from the xml pdf file.
                            var unpackFacturXResult = processExtractFileFacturX(string.Empty, string.Empty, string.Empty, oFicInvoiceFile.FullName, pathToStoreFacturX, ref report);
                            // On failure the report already carries the error set by the
                            // extraction, and the PDF is still archived below, into Rejetes.
                            if (unpackFacturXResult)
                            {
                                // The original PDF path is passed so that the CII path can hand it
                                // to CreateInvoice. The report keeps the PDF as its file name.
                                result += this.GenerateInvoiceFromFile(Path.Combine(pathToStoreFacturX, "factur-x.xml"), ref report, fichier);

                                // Delete Facturx extracted file.
                                File.Delete(Path.Combine(pathToStoreFacturX, "factur-x.xml"));
                            }
                        }

                        if (oFicInvoiceFile.Extension.ToLower() == ".xml")
                        {
                            result += this.GenerateInvoiceFromFile(fichier, ref report);
                        }

                        // Every .pdf or .xml file reaches this point, whether it succeeded or not,
                        // so each one is archived or rejected.
                        InvoiceIntegrationReportTransportHolder reportHolder = new InvoiceIntegrationReportTransportHolder(report);
                        if (report.Status == InvoiceIntegrationStatus.ERROR)
                        {
                            // The whole report is serialized to JSON, but only for the error log.
                            this.logger?.Error("Intégration du fichier " + report.FileName + " : détails : " + JsonConvert.SerializeObject(reportHolder));
                        }

                        // Runs inside the try that wraps the loop. An exception here, such as a
                        // failed move, ends the loop and leaves the later files in the folder.
                        this.PostPublishReport(reportHolder);
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger?.Error($"InvoiceProcess : error when process external invoices from directory {selectedPath}  : {ex.Message}");
            }

            return result;
        }

        /// <summary>
        /// Archives one processed file: it makes sure the task configuration and the import folders
        /// exist, writes a log and moves the source file. Only SUCCESS and ERROR are handled.
        /// </summary>
        private bool PostPublishReport(InvoiceIntegrationReportTransportHolder report)
        {
            var status = report.Status;
            var fileName = report.FileName;

            var reportedFilesName = fileName;

            // Vérification de l'existence du répertoire de configuration pour le service la tâche planifiée
            string sConfigDirectory = System.IO.Path.Combine(SiteCoala.siteCoalaClass._LeSite().Database.Directory.ToString(), "local", "bin", "http", "tasks");
            // Task folder under the site database directory.
            if (!Directory.Exists(sConfigDirectory))
            {
                Directory.CreateDirectory(sConfigDirectory);
            }

            // Vérification de l'existence du fichier de configuration pour le service la tâche planifiée
            string sConfigFile = System.IO.Path.Combine(sConfigDirectory, "afe.config");
            // afe.config is written only when it is missing, so an existing file is never
            // refreshed.
            if (!File.Exists(sConfigFile))
            {
                this.CreateConfigFile(sConfigFile);
            }

            // Vérification de l'existence du répertoire du log pour le service la tâche planifiée
            string sLogDirectory = System.IO.Path.Combine(SiteCoala.siteCoalaClass._LeSite().Database.Directory.ToString(), "local", "bases", "factures", "imports");
            // Import folder under the same base. Its Traites and Rejetes subfolders are created
            // later, by CreateFilesArchive.
            if (!Directory.Exists(sLogDirectory))
            {
                Directory.CreateDirectory(sLogDirectory);
            }

            // Répertoire d'archivage des traitements
            string archiveDirectory = Path.Combine(sLogDirectory, "Traites");

            // Répertoire d'archivage des traitements ayant généré des erreurs
            string errorsDirectory = Path.Combine(sLogDirectory, "Rejetes");

            // Status code stored as the Result of the log.
            string strNewStatus;

            // A status other than SUCCESS or ERROR matches no case, so nothing is written or
            // moved.
            switch (status)
            {
                case InvoiceIntegrationStatus.SUCCESS:
                    // Code 0 marks success. If Traites already holds a file with the source name,
                    // the current millisecond, 0 to 999, is appended, so inv.xml becomes
                    // inv_417.xml. The log is written first because CreateFilesArchive also
                    // creates the folder that the move needs.
                    strNewStatus = "0";

                    // Vérification de la non-existence du log d'un fichier avec un même nom dans le répertoire d'archivage.
                    if (File.Exists(Path.Combine(archiveDirectory, Path.GetFileName(fileName))))
                    {
                        // Si cela existe, renommage du fichier en remettant un millisecond
                        reportedFilesName = Path.Combine(
                            Path.GetDirectoryName(fileName),
                            Path.GetFileNameWithoutExtension(fileName)
                            + "_" + DateTime.Now.Millisecond + Path.GetExtension(fileName));
                    }

                    // On crée le fichier de log dans le répertoire d'archivage.
                    this.CreateFilesArchive(pathFolder: archiveDirectory, reportedFilesName, report, strNewStatus);

                    // On déplace le fichier xml dans le répertoire d'archivage.
                    File.Move(fileName, Path.Combine(archiveDirectory, Path.GetFileName(reportedFilesName)));
                    break;

                case InvoiceIntegrationStatus.ERROR:
                    // Code 2 marks an error. The same renaming and the same log-then-move order
                    // apply, with Rejetes as the target.
                    strNewStatus = "2";

                    // Vérification de la non-existence du log d'un fichier avec un même nom dans le répertoire d'archivage.
                    if (File.Exists(Path.Combine(errorsDirectory, Path.GetFileName(fileName))))
                    {
                        // Si cela existe, renommage du fichier en remettant un millisecond
                        reportedFilesName = Path.Combine(
                            Path.GetDirectoryName(fileName),
                            Path.GetFileNameWithoutExtension(fileName)
                            + "_" + DateTime.Now.Millisecond + Path.GetExtension(fileName));
                    }

                    // On crée le fichier de log dans le répertoire d'archivage.
                    this.CreateFilesArchive(pathFolder: errorsDirectory, reportedFilesName, report, strNewStatus);

                    // On déplace le fichier xml dans le répertoire d'archivage.
                    File.Move(fileName, Path.Combine(errorsDirectory, Path.GetFileName(reportedFilesName)));

                    break;
            }

            // Always true; the caller ignores the value.
            return true;
        }

        /// <summary>
        /// Writes the task JSON. directory is the full import folder path, searchPattern matches a
        /// name made of word characters with an xml, pdf or log extension, and archive gives the
        /// Traites and Rejetes folders. These paths must stay in step with the ones
        /// PostPublishReport uses.
        /// </summary>
        private void CreateConfigFile(string configFile)
        {
            StringBuilder ss = new StringBuilder();
            JsonWriter w = new JsonTextWriter(new StringWriter(ss));
            string sLogDirectory = Path.Combine(SiteCoala.siteCoalaClass._LeSite().Database.Directory.ToString(), "local", "bases", "factures", "imports");

            w.Formatting = Newtonsoft.Json.Formatting.Indented;
            w.WriteStartObject();
            w.WritePropertyName("directory");
            w.WriteValue(new DirectoryInfo(sLogDirectory).FullName.ToString());
            w.WritePropertyName("searchPattern");
            // The name group captures the base name, so inv.xml and inv.log share the name inv.
            w.WriteValue("^(?<name>\\w+)\\.(xml|pdf|log)$");
            w.WritePropertyName("archive"); // Section archive
            w.WriteStartObject();           //  {
            w.WritePropertyName("successDirectory");
            w.WriteValue(Path.Combine(new DirectoryInfo(sLogDirectory).FullName.ToString(), "Traites")); //  successDirectory: chemin du répertoire des "Traités"
            w.WritePropertyName("failedDirectory");
            w.WriteValue(Path.Combine(new DirectoryInfo(sLogDirectory).FullName.ToString(), "Rejetes")); //  failedDirectory: chemin du répertoire des "Rejetés"
            w.WriteEndObject();             //  }
            w.WriteEndObject();

            string configFileDirectory = new FileInfo(configFile).Directory.FullName;
            if (!Directory.Exists(configFileDirectory))
            {
                Directory.CreateDirectory(configFileDirectory);
            }

            // Replaces any existing file. PostPublishReport calls this method only when the file
            // does not exist.
            File.WriteAllText(configFile, ss.ToString());
        }

        /// <summary>
        /// Writes the report as a RunnerResult log in pathFolder and creates the folder if needed.
        /// The log takes the base name of fileName with a .log extension, so inv_417.xml gives
        /// inv_417.log.
        /// </summary>
        public void CreateFilesArchive(string pathFolder, string fileName, InvoiceIntegrationReportTransportHolder reportContent, string importedBatchStatus)
        {
            if (!Directory.Exists(pathFolder))
            {
                Directory.CreateDirectory(pathFolder);
            }

            string newFileName = Path.Combine(pathFolder, Path.GetFileNameWithoutExtension(fileName) + ".log");

            // The runner status is always Success. The import outcome travels in Result as code 0
            // or 2, and the report text travels in Output.
            RunnerResult runnerResult = new RunnerResult(RunnerResultStatus.Success)
            {
                Output = reportContent.FormatedReport,
                Result = importedBatchStatus
            };

            RunnerResultSerializer.Save(runnerResult, newFileName);
        }

        /// <summary>
        /// Permet d'extraire le xml d'un fichier Factur-x.
        /// </summary>
        /// <param name="pathFileNameNugetExe">chemin du programme executable qui permet d'extraire le fichier xml.</param>
        /// <param name="argssuppl">Arguments complémentaires.</param>
        /// <param name="pathFileNameLog">Chemeinr du fichier de log.</param>
        /// <param name="pathFileNamePdf">Chemin du fichier pdf.</param>
        /// <param name="pathXml">Chemin du fichier xml.</param>
        /// <returns>Retourne un paramètre permettant de savoir si l'extraction s'est bien déroulée.</returns>
        private bool processExtractFileFacturX(string pathFileNameNugetExe, string argssuppl, string pathFileNameLog, string pathFileNamePdf, string pathXml, ref InvoiceIntegrationReport report)
        {
            try
            {
                var result = false;
                // Each embedded file is decompressed and decoded as UTF-8.
                Doc theDoc = new Doc();
                theDoc.Read(pathFileNamePdf);

                //Loop through embedded files
                foreach (var name in theDoc.ObjectSoup.Catalog.GetEmbeddedFiles())
                {
                    // Each attachment whose text contains CrossIndustryInvoice is written to the
                    // same path, so when several match, the last one wins.
                    EmbeddedFile ef = name.Value.EmbeddedFile;
                    // An entry with no embedded file, or one that fails to decompress, is skipped.
                    if (ef != null && ef.Decompress())
                    {
                        var data = ef.GetData();
                        var content = Encoding.UTF8.GetString(data);

                        if (content.Contains("CrossIndustryInvoice"))
                        {
                            System.Console.WriteLine(content);
                            // StreamWriter without an explicit encoding writes UTF-8 and replaces
                            // any earlier factur-x.xml. WriteLine adds a trailing newline.
                            using (StreamWriter outputFile = new StreamWriter(Path.Combine(pathXml, "factur-x.xml")))
                            {
                                outputFile.WriteLine(content);
                                outputFile.Close();
                                result = true;
                            }
                        }
                    }
                }

                theDoc.Dispose();

                // When no attachment matched, the report is marked as an error with a fixed
                // message and false is returned.
                if (!result)
                {
                    report.Status = InvoiceIntegrationStatus.ERROR;
                    report.ProcessedDate = DateTime.Now;
                    report.FormatedReport = $"Impossible d'extraire le fichier Factur-X";
                }

                return result;
            }
            catch (Exception ex)
            {
                // After an exception, the same error report is filled in below and false is
                // returned.
                this.logger?.Error($"Error. Execution of processExtractFileFacturX.{ex.Message}");
            }

            report.Status = InvoiceIntegrationStatus.ERROR;
            report.ProcessedDate = DateTime.Now;
            report.FormatedReport = $"Impossible d'extraire le fichier Factur-X";
            return false;
        }

        /// <summary>
        /// Génération et intégration d'un fichier.
        /// </summary>
        /// <param name="f">Chemin du fichier.</param>
        /// <param name="report">Rapport contenant des informations sur les actions réalisés.</param>
        /// <param name="pdfFile">
        ///     Chemin du fichier Factur-X si la facture a été intégré en Factur-X ou
        ///     soit elle provient d'un fichier Xml.
        /// </param>
        /// <returns>Retourne le nombre de documents généré depuis le fichier.</returns>
        private int GenerateInvoiceFromFile(string f, ref InvoiceIntegrationReport report, string pdfFile = null)
        {
            // Returns 1 only when the matching generator succeeds, and 0 otherwise.
            int count = 0;
            // Each check loads the file on its own, so a file can be parsed twice. UBL is tested
            // first.
            switch (this.GetNormeFile(f))
            {
                case NormeType.UBL:
                    if (this.GenerateInvoiceFromUbl(f, ref report))
                    {
                        ++count;
                    }

                    break;

                // Only the CII path forwards pdfFile, so a Factur-X PDF reaches CreateInvoice,
                // while the UBL path always passes null.
                case NormeType.CII:
                    if (this.GenerateInvoiceFromCii(f, ref report, pdfFile))
                    {
                        ++count;
                    }

                    break;

                default:
                    // For an extracted PDF, the message names the original PDF, because
                    // report.FileName holds that file.
                    this.logger?.Error($"Error : invoice's type {Path.GetFileName(report.FileName)} is not recognized");
                    report.Status = InvoiceIntegrationStatus.ERROR;
                    report.ProcessedDate = DateTime.Now;
                    report.FormatedReport = $"Le type de facture du fichier {Path.GetFileName(report.FileName)} n'est pas reconnu";
                    break;
            }

            return count;
        }

        private NormeType GetNormeFile(string f)
        {
            if (this.IsPotentialUblFile(f))
            {
                return NormeType.UBL;
            }

            if (this.IsPotentialCiiFile(f))
            {
                return NormeType.CII;
            }

            return NormeType.Undefined;
        }

        private bool IsPotentialUblFile(string xmlFilePath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while the file
                // loads.
                doc.XmlResolver = null;
                doc.Load(xmlFilePath);

                var root = doc.DocumentElement;
                // A prefix test, so both urn:oasis:names:specification:ubl:schema:xsd:Invoice-2
                // and urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2 match.
                if (root != null && root.NamespaceURI.StartsWith("urn:oasis:names:specification:ubl:schema:xsd:"))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // A load error is logged and counted as not UBL. The CII check then loads the file
                // again and logs again, and the result is Undefined.
                this.logger?.Error($"Error when control ubl file {xmlFilePath} : {ex.Message}");
            }

            return false;
        }

        private bool IsPotentialCiiFile(string xmlFilePath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(xmlFilePath);

                XmlElement root = doc.DocumentElement;
                // For example, urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100
                // matches.
                if (root != null && root.NamespaceURI.StartsWith("urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:"))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                this.logger?.Error($"Error when control cii file {xmlFilePath} : {ex.Message}");
            }

            return false;
        }

        private bool GenerateInvoiceFromUbl(string invoiceUbl, ref InvoiceIntegrationReport report)
        {
            // Two stages, mapping and then creation, each with its own error message in the
            // report.
            AdapterUblTo adapterUblTo = new AdapterUblTo(invoiceUbl);

            try
            {
                adapterUblTo.Mapper();
            }
            catch (Exception ex)
            {
                this.logger?.Error($"Error mapping UBL invoice {invoiceUbl} : {ex.Message}");
                report.Status = InvoiceIntegrationStatus.ERROR;
                report.ProcessedDate = DateTime.Now;
                report.FormatedReport = $"Erreur de mapping de la facture UBL {invoiceUbl} : {ex.Message}";
                return false;
            }

            try
            {
                // A false response returns false without changing the report here.
                var response = this.InvoicesService.CreateInvoice(adapterUblTo.Invoice, ref report, null);
                if (response)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                this.logger?.Error($"Error UBL invoice generation : {invoiceUbl} : {ex.Message}");
                report.Status = InvoiceIntegrationStatus.ERROR;
                report.ProcessedDate = DateTime.Now;
                report.FormatedReport = $"Erreur lors de la génération de la facture UBL {invoiceUbl} : {ex.Message}";
            }

            return false;
        }

        private bool GenerateInvoiceFromCii(string invoiceCii, ref InvoiceIntegrationReport report, string pdfFile = null)
        {
            // Same two stages as the UBL path, except that the PDF path is passed on to
            // CreateInvoice.
            AdapterCIITo adapterCiiTo = new AdapterCIITo(invoiceCii);

            try
            {
                adapterCiiTo.Mapper();
            }
            catch (Exception ex)
            {
                this.logger?.Error($"Error mapping CII invoice {invoiceCii} : {ex.Message}");
                report.Status = InvoiceIntegrationStatus.ERROR;
                report.ProcessedDate = DateTime.Now;
                report.FormatedReport = $"Erreur de mapping de la facture CII {invoiceCii} : {ex.Message}";
                return false;
            }

            try
            {
                var response = this.InvoicesService.CreateInvoice(adapterCiiTo.Invoice, ref report, pdfFile);
                if (response)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                this.logger?.Error($"Error CII invoice generation {invoiceCii} : {ex.Message}");
                report.Status = InvoiceIntegrationStatus.ERROR;
                report.ProcessedDate = DateTime.Now;
                report.FormatedReport = $"Erreur lors de la génération de la facture CII {invoiceCii} : {ex.Message}";
            }

            return false;
        }
    }
}
