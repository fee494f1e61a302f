/*
 * Extracts a bill's PDF to the temp folder, collects the e-mail addresses of the contacts of the
 * company in CompanyInstitutionId, and hands both to MailService with a fixed subject and body. If
 * the bill has no PDF, the user is stopped with a message and no mail is prepared.
 * CompanyInstitutionId has to be set before Execute runs.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalneLia.Core.Services;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Gui.Dialog;

namespace CalneLia.MireVan.Commands.Billing
{
    /// <summary>Prepares a mail to the company's contacts with the bill's PDF attached.</summary>
    public class SendBillByEmailCommand : CommandBase<int>
    {
        public SendBillByEmailCommand(BillingService billingService, MailService mailService, IContactsService contactsService)
        {
            BillingService = billingService;
            MailService = mailService;
            ContactsService = contactsService;
        }

        private BillingService BillingService { get; }
        private MailService MailService { get; }
        private IContactsService ContactsService { get; }

        /// <summary>The company's id in the contacts, whose recipients get the mail.</summary>
        public string CompanyInstitutionId { get; set; }

        public override void Execute(int billId)
        {
            var pdfFile = Path.Combine(Path.GetTempPath(), "Facture_" + billId + ".pdf");
            if (!BillingService.ExtractBillPdf(billId, pdfFile))
            {
                CoalaCommonDialog.MessageStop_("La facture n'a pas de document PDF.", "Facturation");
                return;
            }
            // Contacts with a null or empty address are dropped, so only non-empty addresses reach
            // SendMail.
            var emails = ContactsService.GetEmailsContactCompanyByInstitutionId(CompanyInstitutionId).Select(r => r.Email).Where(e => !string.IsNullOrEmpty(e)).ToList();
            MailService.SendMail(emails, "Facture", "Veuillez trouver ci-joint votre facture.", new List<string> { pdfFile });
        }
    }
}
