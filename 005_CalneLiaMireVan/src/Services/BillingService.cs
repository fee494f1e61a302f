using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Accounting;
using CalneLia.MireVan.Services.Models.Billing;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.MireVan.Services
{
    /// <summary>
    /// The billing database read over ADO.NET (its connection string is the site setting
    /// "BillingConnectionString"): entities, customer accounts, bills and their PDF.
    /// </summary>
    public class BillingService
    {
        public BillingService()
        {
            ConnectionString = SiteSettings.Get("BillingConnectionString", "Data Source=127.0.0.1;Initial Catalog=Billing;User ID=sa;Password=;Connect Timeout=3");
        }

        private string ConnectionString { get; }

        private SqlConnection Open()
        {
            var connection = new SqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        private static SqlCommand Command(SqlConnection connection, string sql, params (string name, object value)[] parameters)
        {
            var command = new SqlCommand(sql, connection);
            foreach (var (name, value) in parameters)
            {
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            }
            return command;
        }

        /// <summary>Opens the database once; throws its SqlException when it can't be reached.</summary>
        public void TryConnection()
        {
            using (Open())
            {
            }
        }

        /// <summary>The entities that keep an accounting.</summary>
        public List<Entity> GetEntitiesWithAccounting()
        {
            var entities = new List<Entity>();
            using (var connection = Open())
            using (var reader = Command(connection, "SELECT Code, Nom FROM Entites WHERE AvecComptabilite = 1 ORDER BY Code").ExecuteReader())
            {
                while (reader.Read())
                {
                    entities.Add(new Entity { Code = reader.GetString(0), Name = reader.GetString(1) });
                }
            }
            return entities;
        }

        /// <summary>The company's customer account in each entity, by entity code.</summary>
        public Dictionary<string, string> GetAccountCodePerEntityForCompany(string companyCode)
        {
            var accounts = new Dictionary<string, string>();
            using (var connection = Open())
            using (var reader = Command(connection, "SELECT CodeEntite, CompteClient FROM ComptesClients WHERE CodeDossier = @company", ("@company", companyCode)).ExecuteReader())
            {
                while (reader.Read())
                {
                    accounts[reader.GetString(0)] = reader.GetString(1);
                }
            }
            return accounts;
        }

        /// <summary>Whether the entity's accounting is kept in this database (else in the accounting files).</summary>
        public bool GetAccountingDataFromDatabase(string entityCode)
        {
            using (var connection = Open())
            {
                var value = Command(connection, "SELECT ComptaEnBase FROM Entites WHERE Code = @entity", ("@entity", entityCode)).ExecuteScalar();
                return value != null && value != DBNull.Value && Convert.ToBoolean(value);
            }
        }

        /// <summary>The account's totals at the date, null when it has no entry.</summary>
        public AccountTotals GetAccountTotalsAtForEntity(string entityCode, DateTime date, string accountCode)
        {
            using (var connection = Open())
            using (var reader = Command(connection, "SELECT COUNT(*), SUM(Debit), SUM(Credit) FROM Ecritures WHERE CodeEntite = @entity AND Compte = @account AND DateEcriture <= @date",
                ("@entity", entityCode), ("@account", accountCode), ("@date", date)).ExecuteReader())
            {
                if (!reader.Read() || reader.GetInt32(0) == 0)
                {
                    return null;
                }
                return new AccountTotals { Debit = Convert.ToDouble(reader.GetValue(1)), Credit = Convert.ToDouble(reader.GetValue(2)) };
            }
        }

        /// <summary>The entity's bills to the company over the last twelve months.</summary>
        public List<Bill> GetBillsForLastYear(string entityCode, string companyCode)
        {
            var bills = new List<Bill>();
            using (var connection = Open())
            using (var reader = Command(connection, "SELECT Id, DateFacture, Reference, MontantTTC, Etat FROM Factures WHERE CodeEntite = @entity AND CodeDossier = @company AND DateFacture >= @from",
                ("@entity", entityCode), ("@company", companyCode), ("@from", DateTime.Today.AddYears(-1))).ExecuteReader())
            {
                while (reader.Read())
                {
                    bills.Add(new Bill { Id = reader.GetInt32(0), Date = reader.GetDateTime(1), Reference = reader.GetString(2), Amount = Convert.ToDouble(reader.GetValue(3)), State = reader.GetString(4) });
                }
            }
            return bills;
        }

        /// <summary>Writes the bill's PDF to the file; false when the bill has none.</summary>
        public bool ExtractBillPdf(int billId, string pdfFile)
        {
            using (var connection = Open())
            {
                var pdf = Command(connection, "SELECT Pdf FROM Factures WHERE Id = @id", ("@id", billId)).ExecuteScalar() as byte[];
                if (pdf == null)
                {
                    return false;
                }
                File.WriteAllBytes(pdfFile, pdf);
                return true;
            }
        }
    }
}
