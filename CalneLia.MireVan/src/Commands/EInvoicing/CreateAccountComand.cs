/*
 * Creates a new accounting account in the period that covers an invoice entry, after the user
 * fills in its code and name, and stores it in Result. Execute resolves the company and the entry
 * date, falling back to the invoice issue date. It finds the accounting period through the
 * service's AccountingService, pre-fills party identifiers for HT lines, then opens the edit
 * dialog. The entered code is checked, in order, against period locks, existing accounts, the
 * maximum code length and the alphanumeric setting. The first check that fails shows a message and
 * leaves Result null.
 */
using CalneLia.Core.Model.Accounting;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Accounting;
using CalneLia.Kernel.Invoices.Models.Entry;
using CalneLia.Kernel.Invoices.Models.Invoice;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Site;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using CalneLia.MireVan.Services.Models.EInvoicing;

namespace CalneLia.MireVan.Commands.EInvoicing
{
    class CreateAccountComand : CommandBaseWithResult<IAccountingAccount>
    {
        private readonly IEInvoicingEntriesView view;
        private readonly InvoicesService invoicesService;
        private readonly IAccountingService accountingService;
        private readonly IEInvoicingDialogBoxDisplayService dialogBoxService;

        public CreateAccountComand(
            IEInvoicingEntriesView view,
            IEInvoicingDialogBoxDisplayService dialogBoxService,
            InvoicesService invoicesService)
        {
            this.view = view;
            this.invoicesService = invoicesService;
            this.dialogBoxService = dialogBoxService;
            // Taken from InvoicesService rather than injected, so period lookups go through the
            // accounting service that the invoices service holds.
            this.accountingService = this.invoicesService.AccountingService;
        }

        public override void Execute()
        {
            // Cleared first so that every early return, cancel or failure leaves Result null for
            // the caller.
            this.Result = null;

            var invoice = invoicesService.GetInvoice(this.view.CurrentInvoiceId);
            var eCompany = this.view.GetInitialCompanies().FirstOrDefault(i => i.InstitutionId == this.view.CurrentCompanyId);
            if (eCompany == null)
            {
                return;
            }
            var company = new Company()
            {
                InstitutionId = eCompany.InstitutionId,
                Code = eCompany.Code,
                Name = eCompany.Name,
                CorporateName = eCompany.CorporateName,
                Siren = eCompany.Siren,
                Siret = eCompany.Siret,
            };
            var date = this.view.CurrentEntryDate;
            // An unset entry date (MinValue) is replaced by the invoice's issue date, which must
            // then have a value.
            if (date == DateTime.MinValue)
            {
                date = invoice.InvoiceIdentification.IssueDate.Value;
            }
            var period = accountingService.GetPeriodAt(company.Code, date);
            // A missing period only triggers a notice here; execution goes on to the edit dialog.
            if (period == null)
            {
                dialogBoxService.NotifyUserNoAccountingPeriodForInvoice(date);
            }

            // Name and code start empty; non-HT lines open the dialog with nothing else filled in.
            var accountInfos = new AccountInfos
            {
                Name = string.Empty,
                Code = string.Empty
            };

            var currentEntryLineType = this.view.CurrentEntryLineType;
            var isHT = currentEntryLineType == InvoiceEntryLineType.HT.ToString();
            if (isHT)
            {
                var siret = string.Empty;
                var siren = string.Empty;
                var companyName = string.Empty;
                var currentEntryType = this.view.CurrentEntryType;
                // Sale lines take identifiers and commercial name from the customer party,
                // purchase lines from the supplier party; any other entry type keeps empty
                // strings.
                if (currentEntryType == InvoiceEntryType.Sale.ToString())
                {
                    siret = invoice.CustomerParty.PartyIdentification.Siret;
                    siren = invoice.CustomerParty.PartyIdentification.Siren;
                    companyName = invoice.CustomerParty.PartyName.CommercialName;
                }
                else if (currentEntryType == InvoiceEntryType.Purchase.ToString())
                {
                    siret = invoice.SupplierParty.PartyIdentification.Siret;
                    siren = invoice.SupplierParty.PartyIdentification.Siren;
                    companyName = invoice.SupplierParty.PartyName.CommercialName;
                }

                accountInfos.Siret = siret;
                accountInfos.Siren = siren;
                accountInfos.CompanyName = companyName;
            }

            // The dialog receives isHT along with the prefilled values; a null return skips
            // creation and leaves Result null.
            var newAccountInfos = this.view.EditAccountInfos(accountInfos, isHT);

            if (newAccountInfos != null)
            {
                try
                {
                    var reason = string.Empty;

                    // The locking reason is looked up once for both lock cases. This cast requires
                    // the period to be an ExerciceComptable, and any exception here lands in the
                    // catch below.
                    if (period.IsReadOnly || period.IsLocked)
                    {
                        reason = SiteCoala.siteCoalaClass._LeSite().Database.LockerOfClusterOuPath_(((ExerciceComptable)period).Cluster);
                    }

                    // Read-only is checked before locked, so a period that is both is reported
                    // with the true flag.
                    if (period.IsReadOnly)
                    {
                        dialogBoxService.NotifyPeriodIsLocked(reason, true);
                        return;
                    }

                    if (period.IsLocked)
                    {
                        dialogBoxService.NotifyPeriodIsLocked(reason, false);
                        return;
                    }

                    // An account with the same code already in this period blocks creation.
                    if (period.FindAccount(newAccountInfos.Code) != null)
                    {
                        dialogBoxService.NotifyAlreadyAccountExists(newAccountInfos.Code);
                        return;
                    }

                    // Example: with an account code length of 8, the 9-character code 411000123 is
                    // rejected.
                    if (newAccountInfos.Code.Length > period.GetAccountCodeLength())
                    {
                        dialogBoxService.NotifyAccountCodeTooLong(newAccountInfos.Code);
                        return;
                    }

                    // Matches one or more digits only, so an empty code also fails when
                    // alphanumeric creation is off.
                    Regex accountOnlyNumeric = new Regex("^[0-9]+$");

                    // With alphanumeric creation disabled, 411000 passes and 411CLI is rejected.
                    if (!period.GetAlphanumericAccountCreation() && !accountOnlyNumeric.IsMatch(newAccountInfos.Code))
                    {
                        dialogBoxService.NotifyAccountAlphanumericAccountCreation(newAccountInfos.Code);
                        return;
                    }

                    var newAccount = period.CreateAccount(newAccountInfos.Code, newAccountInfos.Name);

                    // Touch and the optional fields apply only when an account comes back; a null
                    // account is still stored in Result.
                    if (newAccount != null)
                    {
                        period.Touch();

                        // Each identifier is written only when non-empty, so blank dialog fields
                        // are not written to the account.
                        if (!string.IsNullOrEmpty(newAccountInfos.Siren))
                        {
                            newAccount.SetSiren(newAccountInfos.Siren);
                        }
                        if (!string.IsNullOrEmpty(newAccountInfos.Siret))
                        {
                            newAccount.SetSiret(newAccountInfos.Siret);
                        }
                        if (!string.IsNullOrEmpty(newAccountInfos.CompanyName))
                        {
                            newAccount.SetCompanyName(newAccountInfos.CompanyName);
                        }
                    }

                    Result = newAccount;
                }
                catch (Exception)
                {
                    // Any exception from the checks, creation or setters is reported with the
                    // entered code, and Result stays null.
                    dialogBoxService.NotifyCreateNewAccountFailed(newAccountInfos.Code);
                }
            }
        }
    }
}
