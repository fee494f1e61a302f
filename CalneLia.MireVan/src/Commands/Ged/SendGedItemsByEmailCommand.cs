/*
 * Sends the selected GED items by email to the company's contacts, optionally converting them to
 * PDF first. Execute requires a company role and only file or archive-file items, reads the
 * company's contact emails, and asks the user for send options. From those options it takes the
 * chosen recipients and may replace the attachment paths with PDF paths. It then builds a French
 * subject and body from the file names and hands everything to MailService. The private helpers
 * ComputeSubject, ComputeBody and TransformPdfFiles are called only from Execute.
 */
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models.Ged;
using CalneLia.Kernel.Core.Common;
using CalneLia.Core.Exceptions.DocumentsService;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CalneLia.MireVan.Commands.Ged
{
    internal class SendGedItemsByEmailCommand : GedItemsCommand
    {
        public SendGedItemsByEmailCommand(
            IContactsService contactService,
            MailService mailService,
            IDocumentsService documentsService,
            GedLibrary gedLibrary,
            GedDialogBoxDisplayService gedDialogBoxDisplayService
        )
        {
            GedLibrary = gedLibrary;
            ContactsService = contactService;
            MailService = mailService;
            DialogBoxDisplayService = gedDialogBoxDisplayService;
            DocumentsService = documentsService;
        }

        private GedLibrary GedLibrary { get; }

        private IContactsService ContactsService { get; }

        private MailService MailService { get; }

        public IDocumentsService DocumentsService { get; }

        private GedDialogBoxDisplayService DialogBoxDisplayService { get; }

        public override void Execute()
        {
            if (this.CompanyRole == null)
            {
                return;
            }

            // A single item of any other type blocks the whole send with one notice.
            var found = this.Items.Any(i => this.GedLibrary.IsFileOrArchiveFileSubType(i) == false);
            if (found)
            {
                this.DialogBoxDisplayService.NotifyUserBadTypeForAttachment();
                return;
            }

            var files = this.Items.Select(i => i.Path).ToList();
            var companyName = this.CompanyRole?.CompanyPerson?.FullName;
            var institutionId = this.CompanyRole?.InstitutionId;

            // Starts empty; if the user does not choose recipients, SendMail receives this empty
            // list.
            var emails = new List<string>();
            // These addresses are only offered to the options dialog; they are not used directly
            // as recipients.
            var contactEmails = this.ContactsService.GetEmailsContactCompanyByInstitutionId(institutionId);

            // A null result means the user cancelled, and nothing is sent.
            var mailOptions = this.DialogBoxDisplayService.AskUserSendMailOptions(companyName, contactEmails);
            if (mailOptions != null)
            {
                if (mailOptions.RecipientsChoice)
                {
                    emails.Clear();
                    mailOptions.Emails.ForEach(e => emails.Add(e));
                }

                // If no file exists or converts, the send is abandoned. Otherwise only the files
                // that produced a PDF are attached, and the rest are dropped (unsupported types
                // after their own notice).
                if (mailOptions.PdfChoice)
                {
                    var pdfFiles = this.TransformPdfFiles(files);
                    if (pdfFiles.Any() == false)
                    {
                        this.DialogBoxDisplayService.NotifyUserNoPdfFile();
                        return;
                    }

                    files.Clear();
                    pdfFiles.ForEach(f => files.Add(f));
                }

                // Subject and body use bare file names computed after the PDF swap, so they name
                // the files actually attached.
                var fileNames = files.Select(i => Path.GetFileName(i)).ToList();
                var subject = this.ComputeSubject(companyName, fileNames);
                var body = this.ComputeBody(fileNames);

                this.MailService.SendMail(emails, subject, body, files);
            }
        }

        /// <summary>
        /// Example: company X with a.pdf, b.pdf and c.pdf gives "Dossier: X - Documents: a.pdf,
        /// b.pdf, ...", and a single file gives "Dossier: X - Document: a.pdf". At most two names
        /// are listed, and ", ..." is added from three files on.
        /// </summary>
        private string ComputeSubject(string companyName, List<string> fileNames)
        {
            var count = fileNames.Count;

            var subject = new StringBuilder("Dossier: ");
            subject.Append(companyName);
            subject.Append(count == 1 ? " - Document: " : " - Documents: ");
            subject.Append(string.Join(", ", fileNames.Take(2)));
            if (count >= 3)
            {
                subject.Append(", ...");
            }

            return subject.ToString();
        }

        /// <summary>
        /// The body is a greeting, then a singular or plural intro line, then one file name per
        /// line followed by ". ", then a closing line. With one file, the name still goes on its
        /// own line after the intro.
        /// </summary>
        private string ComputeBody(List<string> fileNames)
        {
            var count = fileNames.Count;

            var body = new StringBuilder("Bonjour,");
            body.Append(Environment.NewLine);
            body.Append(Environment.NewLine);
            body.Append(count == 1 ? "Vous trouverez en pièce jointe le document " :
                "Vous trouverez en pièces jointes les documents suivants : ");
            body.Append(Environment.NewLine);
            body.Append(string.Join(Environment.NewLine, fileNames));
            body.Append(". ");
            body.Append(Environment.NewLine);
            body.Append(Environment.NewLine);
            body.Append("Bonne réception.");
            return body.ToString();
        }

        /// <summary>
        /// Keeps the input order and drops any file for which TransformPdfFile returns an empty
        /// string.
        /// </summary>
        private List<string> TransformPdfFiles(List<string> files)
        {
            var pdfFiles = new List<string>();

            foreach (var file in files)
            {
                var pdfFile = this.TransformPdfFile(file);
                if (pdfFile != "")
                {
                    pdfFiles.Add(pdfFile);
                }
            }

            return pdfFiles;
        }

        /// <summary>
        /// Returns an empty string for a missing file or an unsupported type. A file already ending
        /// in .pdf, in any letter case, is returned as its own path; any other file returns the
        /// path of a new PDF in the temp folder.
        /// </summary>
        private string TransformPdfFile(string file)
        {
            if (File.Exists(file) == false)
            {
                return "";
            }

            if (!string.Equals(Path.GetExtension(file), ".pdf", StringComparison.OrdinalIgnoreCase))
            {
                // The temp name keeps the source extension, so two sources with the same base name
                // (report.docx and report.xlsx) map to distinct report.docx.pdf and
                // report.xlsx.pdf files.
                var pdfFile = Path.Combine(
                    EnvironementHelper.NomRepertoireTemp(),
                    $"{Path.GetFileName(file)}.pdf"
                );
                // A PDF left at that path by an earlier conversion is removed before converting
                // again.
                if (File.Exists(pdfFile))
                {
                    File.Delete(pdfFile);
                }

                try
                {
                    // Only NotSupportedDocumentTypeException is handled; other conversion errors
                    // propagate out of Execute and nothing is sent.
                    DocumentsService.ConvertToPdf(file, pdfFile);
                    return pdfFile;
                }
                catch (NotSupportedDocumentTypeException)
                {
                    this.DialogBoxDisplayService.NotifyUserNotSupportedDocumentType(Path.GetFileName(file));
                    return "";
                }
            }

            return file;
        }
    }
}
