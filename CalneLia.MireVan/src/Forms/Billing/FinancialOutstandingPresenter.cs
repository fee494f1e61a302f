/*
 * Shows a company's outstanding billing balances, one entity at a time. The constructor creates
 * the services and checks the database connection. Only if that check succeeds does it subscribe
 * to the view's Load and SelectedEntityChanged events; on a SqlException the view is notified and
 * no handlers are attached. On load, the presenter fills the entity list and gives the view its
 * bill, email, customer-account and default-entity commands. On each entity selection, it looks up
 * the entity's account code, shows the credit balance as of now along with the last year's bills,
 * and updates the shared customer-account command.
 */
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Commands.Billing;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Accounting;
using CalneLia.MireVan.Services.Models.Billing;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui;
using static CalneLia.Kernel.Model.Site.SiteCoala;

using System;
using System.Data.SqlClient;

namespace CalneLia.MireVan.Forms.Billing
{
    public class FinancialOutstandingPresenter : Presenter<IFinancialOutstandingView>
    {
        public FinancialOutstandingPresenter(IFinancialOutstandingView view)
            : base(view)
        {
            this.BillingService = new BillingService();
            this.AccountingService = new AccountingService();
            this.UserSettingsService = App.Instance.UserSettingsService;
            // The command starts disabled and is kept in a property, so selection changes can
            // retarget and enable the same instance the view was given.
            ShowCustomerAccountViewCommand = new ShowCustomerAccountViewCommand() { CompanyCode = base.View.CompanyCode, IsEnabled = false };
            try
            {
                this.BillingService.TryConnection();
            }
            catch (SqlException sqlException)
            {
                base.View.NotifySqlConnectionException(sqlException);
                // Returning here leaves the view with no Load or selection handlers, so it is
                // never populated.
                return;
            }
            base.View.Load += delegate (object s, EventArgs e)
            {
                this.OnViewLoading();
            };
            base.View.SelectedEntityChanged += delegate (object s, EventArgs e)
            {
                this.OnViewSelectedEntityChanged();
            };
        }

        #region private methods

        private BillingService BillingService { get; }

        private AccountingService AccountingService { get; }

        private UserSettingsService UserSettingsService { get; }

        private ShowCustomerAccountViewCommand ShowCustomerAccountViewCommand { get; set; }

        private void OnViewLoading()
        {
            // Reads the view's company code again at load time instead of relying on the value
            // captured in the constructor.
            ShowCustomerAccountViewCommand.CompanyCode = base.View.CompanyCode;
            var entities = this.BillingService.GetEntitiesWithAccounting();
            // The null-conditional comparison is false for both a null and an empty list, so
            // either case leads to the no-entities notice.
            if (entities?.Count > 0)
                base.View.InitializeEntities(entities, UserSettingsService.GetValue("defaultCabinet"));
            else
                base.View.NotifyNoEntitiesWithAccounting();

            base.View.SetShowBillCommand(new EditBillCommand(this.BillingService)
            {
                ToolTip = "Voir la facture",
                Icon = CoalaImage.GetResourceFromName("document_preview")
            });
            base.View.SetSendBillByEmailCommand(new SendBillByEmailCommand(this.BillingService, new MailService(), siteCoalaClass._LeSite().ContactsService)
            {
                ToolTip = "Envoyer la facture par mail",
                Icon = CoalaImage.GetResourceFromName("email"),
                CompanyInstitutionId = CoalaManager.Instance.GetCompanyId(base.View.CompanyCode)
            });

            base.View.SetShowCustomerAccountViewCommand(ShowCustomerAccountViewCommand);

            base.View.SetDefineAsDefaultEntityCommand(new SetAsDefaultEntityCommand(UserSettingsService)
            {
                ToolTip = "Définir comme entité par défaut"
            });

        }

        private void OnViewSelectedEntityChanged()
        {
            // Disabling first means every path that does not find an account leaves the command
            // disabled. An empty entity code updates nothing else.
            ShowCustomerAccountViewCommand.IsEnabled = false;
            var companyCode = base.View.CompanyCode;
            var entityCode = base.View.SelectedEntityCode;
            if (!string.IsNullOrEmpty(entityCode))
            {
                // One timestamp serves both the totals lookup and the displayed date, so they
                // describe the same instant.
                var date = DateTime.Now;
                var currencySymbol = AccountingService.GetCurrencyFormat();

                var dictionnary = this.BillingService.GetAccountCodePerEntityForCompany(companyCode);
                // An entity with no account code for this company gets the no-account notice and
                // no bill list.
                if (dictionnary.ContainsKey(entityCode))
                {
                    var accountCode = dictionnary[entityCode];

                    ShowCustomerAccountViewCommand.AccountCode = accountCode;
                    ShowCustomerAccountViewCommand.EntityCode = entityCode;
                    ShowCustomerAccountViewCommand.IsEnabled = true;

                    // A per-entity flag from BillingService decides whether totals come from the
                    // billing database or from AccountingService. Both calls receive the same
                    // entity, date and account code.
                    AccountTotals accountingData = this.BillingService.GetAccountingDataFromDatabase(entityCode) ?
                        BillingService.GetAccountTotalsAtForEntity(entityCode, date, accountCode) :
                        this.AccountingService.GetAccountTotalsAtForEntity(entityCode, date, accountCode);

                    if (accountingData != null)
                    {
                        base.View.UpdateAmount(accountingData.SoldCredit, currencySymbol, date);
                    }
                    else
                    {
                        // Missing totals disable the command that was enabled just above, but the
                        // bills below are still loaded.
                        ShowCustomerAccountViewCommand.IsEnabled = false;
                        base.View.NotifyNoAccountingDataAt(date);
                    }

                    // Bills are fetched whatever the totals outcome, mapped to a table and shown
                    // with the same currency symbol as the balance.
                    var bills = this.BillingService.GetBillsForLastYear(entityCode, companyCode);
                    var billDataTableMapper = new BillDataTableMapper();
                    base.View.UpdateBills(billDataTableMapper.CreateTable(bills), currencySymbol);
                }
                else
                {
                    ShowCustomerAccountViewCommand.IsEnabled = false;
                    base.View.NotifyNoAccountData();
                }
            }
        }

        #endregion
    }
}
