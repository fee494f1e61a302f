/*
 * Declares, without implementing, the questions and notices the e-invoicing windows put to the
 * user. Each question returns the user's answer: a count, a yes or no, or a chosen company. Each
 * notice returns nothing and takes only the values its text needs, such as a company, account
 * code, invoice id or date.
 */
using System;
using System.Collections.Generic;
using CalneLia.MireVan.Services.Models.EInvoicing;

namespace CalneLia.MireVan.Services
{
    /// <summary>The prompts and notices of the e-invoicing windows.</summary>
    internal interface IEInvoicingDialogBoxDisplayService
    {
        int AskNumberOfInvoicesToCreate();
        bool AskUserToConfirmInvoiceDeletion();
        void NotifyUserNoAccountingForCompany(string companyCode, string companyName);
        void NotifyUserToSelectInvoice();
        void NotifyUserToSelectOnlyValidEntries();
        void NotifyUserInvoiceNotFound(string invoiceId);
        void NotifyUserInvoiceHasBadStatusToBeConvertInEntry();
        void NotifyUserNoAccountingPeriodForInvoice(DateTime date);
        void NotifyUserCanNotWrite();
        /// <summary>
        /// Returns the company the user picks from the given list of e-invoicing companies.
        /// </summary>
        EInvoicingCompany ChooseCompany(List<EInvoicingCompany> companies);
        void NotifyUserUpdateEntryFailed();
        void NotifyUserRecordEntriesSucceeded();
        void NotifyUserRecordEntriesFailed();
        /// <summary>
        /// The partial notices sit beside a success and a failure notice, for runs where some
        /// entries were recorded and others were not.
        /// </summary>
        void NotifyUserRecordEntriesPartialSucceeded();
        void NotifyUserRecordEntryModelFailed();
        bool AskUserToConfirmRecordInvoiceEntryModel();
        void NotifyUserCreateInvoiceEntriesSucceeded();
        void NotifyUserCreateInvoiceEntriesFailed();
        void NotifyUserCreateInvoiceEntriesPartialSucceeded();
        void NotifyCreateNewAccountSucceeded(string accountCode);
        void NotifyCreateNewAccountFailed(string accountCode);
        void NotifyCreationAccountFailed();
        void NotifyAlreadyAccountExists(string accountCode);
        void NotifyPeriodNotExists(DateTime date);
        void NotifyPeriodIsReadOnly();
        /// <summary>
        /// Takes the code of the user holding the lock and whether the period is also read-only.
        /// </summary>
        void NotifyPeriodIsLocked(string blockingUser, bool isReadOnly);
        void NotifyAccountCodeTooLong(string accountCode);
        void NotifyAccountAlphanumericAccountCreation(string accountCode);
        void NotifyUserInvoiceEntryInvalidOperation(int operationCode);
        void NotifyUserChangeInvoiceDateFailed();
        void NotifyUserChangeInvoiceDateNoNeedToChangePeriod();
        void NotifyUserChangeInvoiceDateNextPeriodNotFound();
        void NotifyUserChangeInvoiceDateAccountingPeriodNull();
        /// <summary>
        /// Asks, for the company of that code, whether the model just used should apply to its
        /// other invoices.
        /// </summary>
        bool AskUserToApplyModelToOthersInvoices(string dossierCode);
        void ComingSoonViewInvoiceAttachments();
        void ComingSoonViewInvoiceFile();
        bool AskUserToOpenFile();
        /// <summary>
        /// Reports how many invoices came in from outside; the next notice covers an import that
        /// found none.
        /// </summary>
        void NotifyImportInvoicesExternal(int invoicesCount);
        void NotifyNoImportInvoicesExternal();
    }
}
