/*
 * Defines the financial outstanding screen for one company. The presenter fills the entity list,
 * the amount and the bill table, hands the view its commands, and tells it about missing data or
 * SQL failures.
 */
using System.Collections.Generic;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Core.Gui;
using System.Data;
using System.Data.SqlClient;
using System;

namespace CalneLia.MireVan.Forms.Billing
{
    public interface IFinancialOutstandingView : IView
    {
        string CompanyCode { get; }
        string SelectedEntityCode { get; }

        void InitializeEntities(List<Entity> entities, string defaultEntityCode);
        void UpdateAmount(double amount, string currencyFormat, DateTime date);
        void UpdateBills(DataTable billsDataTable, string currencyFormat);

        /// <summary>
        /// The bill commands are typed commands taking an int argument; the default-entity command
        /// takes a string.
        /// </summary>
        void SetShowBillCommand(ICommand<int> command);
        void SetSendBillByEmailCommand(ICommand<int> command);
        void SetShowCustomerAccountViewCommand(ICommand command);
        void SetDefineAsDefaultEntityCommand(ICommand<string> command);

        void NotifyNoEntitiesWithAccounting();
        void NotifyNoAccountingDataAt(DateTime date);
        void NotifyNoAccountData();
        void NotifySqlConnectionException(SqlException ex);

        event EventHandler SelectedEntityChanged;
    }
}
