/*
 * Moves the current invoice entry, and the invoice itself, to the first open accounting period the
 * accounting service returns for the selected company and the entry's date. The service result
 * pairs a date with a status. A different date triggers the move, while the same date only selects
 * an explanatory message from the status. The entry date changes before the invoice date, so a
 * failed entry update leaves both untouched. In the draft case, a failed draft change rolls both
 * back.
 */
using CalneLia.Core.Model.Accounting;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Entry;
using System;
using System.Collections.Generic;
using System.Linq;


namespace CalneLia.MireVan.Commands.EInvoicing
{
    #region Using Directives

    #endregion

    internal class RecordInvoiceChangeDateCommand : CommandBase
    {
        #region Fields

        private readonly IEInvoicingEntriesView view;
        private readonly IEInvoicingDialogBoxDisplayService dialogBoxService;
        private readonly InvoicesService invoicesService;
        private readonly InvoiceEntryDataTableMapper mapper;

        #endregion

        #region Constructors

        public RecordInvoiceChangeDateCommand(
            IEInvoicingEntriesView view,
            IEInvoicingDialogBoxDisplayService dialogBoxService,
            InvoicesService invoicesService,
            InvoiceEntryDataTableMapper mapper)
        {
            this.view = view;
            this.dialogBoxService = dialogBoxService;
            this.invoicesService = invoicesService;
            this.mapper = mapper;
        }

        #endregion

        #region Command Methods

        public override void Execute()
        {
            // The company is looked up among the view's initial companies by the current company
            // id. Without a match the command ends silently.
            var company = this.view.GetInitialCompanies().FirstOrDefault(i => i.InstitutionId == this.view.CurrentCompanyId);
            if (company is null)
            {
                return;
            }

            // Copied into the kernel Company type the invoices service expects, Siren and Siret
            // included.
            Company selectedCompany = new Company
            {
                InstitutionId = company.InstitutionId,
                Code = company.Code,
                Name = company.Name,
                CorporateName = company.CorporateName,
                Siren = company.Siren,
                Siret = company.Siret
            };

            DateTime entryDate = this.view.CurrentEntryDate;
            Tuple<DateTime, NextOpenFollowingPeriodError> firstOpenAccountingPeriod = invoicesService.AccountingService.GetFirstOpenAccountingPeriod(selectedCompany.Code, entryDate);

            // A null result means no period could be worked out at all, which is reported as a
            // failed date change.
            if(firstOpenAccountingPeriod is null)
            {
                dialogBoxService.NotifyUserChangeInvoiceDateFailed();
            }
            else if(firstOpenAccountingPeriod.Item1 != entryDate)
            {
                //On met à jour l'écriture avec la nouvelle date
                if (!UpdateEntryDate(selectedCompany, entryDate, firstOpenAccountingPeriod.Item1))
                {
                    // UpdateEntryDate has already shown its own failure message, so the invoice
                    // date is left as it was and nothing else runs.
                    return;
                }
                //On modifie aussi la date de la facture
                var invoiceEntity = invoicesService.InvoicesRepository.GetInvoiceById(this.view.CurrentInvoiceId);
                // Example: the entry is dated 15 March and the service returns 1 April. The entry
                // has just moved to 1 April, and the invoice now takes the same date so the two
                // stay aligned.
                invoiceEntity.Date = firstOpenAccountingPeriod.Item1;
                invoicesService.InvoicesRepository.UpdateInvoice(invoiceEntity);
                //On gère les cas de brouillards si la période est verrouillée
                if (firstOpenAccountingPeriod.Item2 == NextOpenFollowingPeriodError.NoOpenPeriodFoundInCurrentProfile)
                {
                    // For this status the invoice's draft is also changed, given both the new and
                    // the original date. A false result undoes both date changes below.
                    bool isUpdated = invoicesService.ChangeDraftForInvoice(selectedCompany, this.view.CurrentInvoiceId, firstOpenAccountingPeriod.Item1, entryDate);
                    if (!isUpdated)
                    {
                        //On annule les modifications
                        UpdateEntryDate(selectedCompany, firstOpenAccountingPeriod.Item1, entryDate);
                        // The reverse UpdateEntryDate call above finds the entry by its new date.
                        // The invoice then gets its original date back and is saved again.
                        invoiceEntity.Date = entryDate;
                        invoicesService.InvoicesRepository.UpdateInvoice(invoiceEntity);
                    }
                    else
                    {
                        //On prépare le message d'erreur sur le champ commentaire
                        string errorMessage = "La période correspondant à la date de la facture étant verrouillée ou clôturée avant la réception, cette facture est comptabilisée au premier jour de la période ouverte suivante";
                        // The comment is located by the new date, because after the move the entry
                        // is stored under that date, not the original one.
                        UpdateEntryComment(selectedCompany, firstOpenAccountingPeriod.Item1, errorMessage);
                    }
                }
                //On gère le cas où la période est clôturée
                if (firstOpenAccountingPeriod.Item2 == NextOpenFollowingPeriodError.LockedOpenedPeriodInCurrentProfile)
                {
                    //On prépare le message d'erreur sur le champ commentaire
                    string errorMessage = "La période correspondant à la date de la facture étant verrouillée ou clôturée avant la réception, cette facture est comptabilisée au premier jour de la période ouverte suivante";
                    // This status needs no draft change. The entry, already moved, only receives
                    // the same explanatory comment.
                    UpdateEntryComment(selectedCompany, firstOpenAccountingPeriod.Item1, errorMessage);
                }
            }
            else
            {
                // The date is unchanged, so nothing moves and the status only selects a message. A
                // status not listed here shows nothing.
                switch(firstOpenAccountingPeriod.Item2)
                {
                    case NextOpenFollowingPeriodError.UnknowError:
                        //Pas de période comptable
                        dialogBoxService.NotifyUserChangeInvoiceDateAccountingPeriodNull();
                        break;
                    case NextOpenFollowingPeriodError.NextOpenPeriodNotFoundFromCurrentPeriod:
                        //Impossible de récupérer une nouvelle date
                        dialogBoxService.NotifyUserChangeInvoiceDateNextPeriodNotFound();
                        break;
                    case NextOpenFollowingPeriodError.OpenedPeriodInCurrentProfile:
                        //Ce n'est pas nécessaire de modifier la période
                        dialogBoxService.NotifyUserChangeInvoiceDateNoNeedToChangePeriod();
                        break;
                }
            }

        }

        #endregion

        /// <summary>
        /// Writes a text into the comment field of the current entry line, which is found by its
        /// current date. It then rebuilds that single row from a one-entry table and replaces it in
        /// the view. Any exception becomes the generic update-failed message.
        /// </summary>
        private void UpdateEntryComment(Company company, DateTime currentDate, string comment)
        {
            try
            {
                // The field to change is named by the string argument. The same service call
                // changes the date in UpdateEntryDate.
                InvoiceEntry updatedInvoiceEntry = invoicesService.UpdateInvoiceEntryForCompany(company, this.view.CurrentInvoiceId, currentDate, this.view.CurrentEntryLineId, "Comment", comment);
                var dataTable = this.mapper.CreateTable(new List<InvoiceEntry> { updatedInvoiceEntry }, new List<Company> { company });
                this.view.UpdateEntry(this.view.CurrentRowIndex, this.view.CurrentInvoiceId, dataTable);
            }
            catch
            {
                this.dialogBoxService.NotifyUserUpdateEntryFailed();
            }
        }

        /// <summary>
        /// Sets the current entry line to a new date, looking it up by its current date, then
        /// refreshes the row in the view. A failure is shown to the user and not thrown; the
        /// result tells whether the entry itself was updated.
        /// </summary>
        private bool UpdateEntryDate(Company company, DateTime currentDate, DateTime newDate)
        {
            bool updated = false;
            try
            {
                InvoiceEntry updatedInvoiceEntry = invoicesService.UpdateInvoiceEntryForCompany(company, this.view.CurrentInvoiceId, currentDate, this.view.CurrentEntryLineId, "Date", newDate);
                // Set straight after the service call, so an exception from the mapper or the view
                // refresh still returns true, because the stored entry has already changed.
                updated = true;
                var dataTable = this.mapper.CreateTable(new List<InvoiceEntry> { updatedInvoiceEntry }, new List<Company> { company });
                this.view.UpdateEntry(this.view.CurrentRowIndex, this.view.CurrentInvoiceId, dataTable);
            }
            catch
            {
                this.dialogBoxService.NotifyUserUpdateEntryFailed();
            }
            return updated;
        }
    }
}
