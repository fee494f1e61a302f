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
    /// The billing base read over ADO.NET: the base App.Start hands to the billing service (the
    /// site's SQL server and database, user "sa" with the site's password), with the tables and
    /// columns of the billing module (001): entities, customer accounts, fiscal years and their
    /// accounting lines, bills and their archived PDF.
    /// </summary>
    public class BillingService
    {
        public BillingService()
        {
            ConnectionString = new SqlConnectionStringBuilder
            {
                DataSource = ConfigurerCoala.configurerCoalaClass.SqlServerName,
                InitialCatalog = ConfigurerCoala.configurerCoalaClass.SqlDataBaseName,
                ConnectTimeout = 3,
            }.ConnectionString;
            Credential = new SqlCredential("sa", ConfigurerCoala.configurerCoalaClass.SqlServerConfig.Password);
        }

        private string ConnectionString { get; }

        private SqlCredential Credential { get; }

        private SqlConnection Open()
        {
            var connection = new SqlConnection(ConnectionString, Credential);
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

        /// <summary>The entities (companies marked as the firm's entities) that account their bills.</summary>
        public List<Entity> GetEntitiesWithAccounting()
        {
            var entities = new List<Entity>();
            using (var connection = Open())
            using (var reader = Command(connection, "Select dosCodeDossier, dosNomDossier From Dossiers Where IsNull(dosCabinetEntite, 0) = 1 And IsNull(dosEntiteComptabiliserFacturesNon, 0) = 0 Order By dosCodeDossier").ExecuteReader())
            {
                while (reader.Read())
                {
                    entities.Add(new Entity { Code = reader[0] as string, Name = reader[1] as string });
                }
            }
            return entities;
        }

        /// <summary>The company's customer account in each entity, by entity code.</summary>
        public Dictionary<string, string> GetAccountCodePerEntityForCompany(string companyCode)
        {
            var accounts = new Dictionary<string, string>();
            using (var connection = Open())
            using (var reader = Command(connection, "Select Dos02.dosCodeDossier, Dcc01.dccCompte From DossierCompteClient As Dcc01"
                + " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Dcc01.dccNoEnregDosDossier)"
                + " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Dcc01.dccNoEnregDosEntite)"
                + " Where Dos01.dosCodeDossier = @company", ("@company", companyCode)).ExecuteReader())
            {
                while (reader.Read())
                {
                    // As the billing module does, the first account of an entity is the one used.
                    if (!accounts.ContainsKey(reader.GetString(0)))
                        accounts[reader.GetString(0)] = reader[1] as string;
                }
            }
            return accounts;
        }

        /// <summary>
        /// Whether the entity's accounting entries of today's fiscal year were exported into this
        /// base (else they are read in the accounting files).
        /// </summary>
        public bool GetAccountingDataFromDatabase(string entityCode)
        {
            using (var connection = Open())
            {
                var count = Command(connection, "Select Count(*) From Exercices As Exe01 Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Exe01.exeNoEnregDos)"
                    + " Where Dos01.dosCodeDossier = @entity And Exe01.exeDateDebut <= @date And Exe01.exeDateFin >= @date And Exe01.exeDateHeureExportEcritures Is Not Null",
                    ("@entity", entityCode), ("@date", DateTime.Today)).ExecuteScalar();
                return Convert.ToInt32(count) > 0;
            }
        }

        /// <summary>The account's totals in the entity's fiscal year of the date, up to the date; null when it has no line.</summary>
        public AccountTotals GetAccountTotalsAtForEntity(string entityCode, DateTime date, string accountCode)
        {
            using (var connection = Open())
            using (var reader = Command(connection, "Select Count(*), Sum(IsNull(Lig01.ligDebit, 0)), Sum(IsNull(Lig01.ligCredit, 0)) From Exercices As Exe01"
                + " Inner Join Journaux As Jou01 On (Jou01.jouNoEnregExe = Exe01.exeNoEnreg)"
                + " Inner Join LignesComptables As Lig01 On (Lig01.ligNoEnregJou = Jou01.jouNoEnreg)"
                + " Where Exe01.exeNoEnregDos In (Select dosNoEnreg From Dossiers Where dosCodeDossier = @entity)"
                + " And Exe01.exeDateDebut <= @date And Exe01.exeDateFin >= @date And Lig01.ligCompte = @account And Lig01.ligDate <= @date",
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
            using (var reader = Command(connection, "Select facNoEnreg, facDate, facNumeroPiece, IsNull(faiMontantTotalTTC, 0), facEtat From boViewFacturesImpr02"
                + " Where facCodeEntite = @entity And facCodeDossier = @company And facDate >= @from And IsNull(facRepriseAN, 0) = 0",
                ("@entity", entityCode), ("@company", companyCode), ("@from", DateTime.Today.AddYears(-1))).ExecuteReader())
            {
                while (reader.Read())
                {
                    bills.Add(new Bill { Id = reader.GetInt32(0), Date = reader.GetDateTime(1), Reference = reader[2] as string, Amount = Convert.ToDouble(reader.GetValue(3)), State = reader[4] as string });
                }
            }
            return bills;
        }

        /// <summary>
        /// Copies the bill's PDF, which the billing module archives (no table holds it), to the
        /// file: &lt;archives&gt;\&lt;MMAA start&gt;&lt;MMAA end of the entity's fiscal
        /// year&gt;\&lt;entity&gt;\Grc\Factures\&lt;MMAA&gt;\&lt;piece&gt;_&lt;AAAA.MM.JJ&gt;.pdf, the
        /// archives being REP_ARCHIVES of local\bin\Coala.Ini, else the site's "Archives" folder.
        /// False when the bill or its PDF is not found.
        /// </summary>
        public bool ExtractBillPdf(int billId, string pdfFile)
        {
            string archivedPdf;
            using (var connection = Open())
            using (var reader = Command(connection, "Select Fac01.facDate, Fac01.facNumeroPiece, Fac01.facCodeEntite, Exe01.exeDateDebut, Exe01.exeDateFin From boViewFacturesImpr02 As Fac01"
                + " Inner Join Dossiers As Dos01 On (Dos01.dosCodeDossier = Fac01.facCodeEntite)"
                + " Inner Join Exercices As Exe01 On (Exe01.exeNoEnregDos = Dos01.dosNoEnreg And Exe01.exeDateDebut <= Fac01.facDate And Exe01.exeDateFin >= Fac01.facDate)"
                + " Where Fac01.facNoEnreg = @id", ("@id", billId)).ExecuteReader())
            {
                if (!reader.Read())
                {
                    return false;
                }
                var site = ConfigurerCoala.configurerCoalaClass._RepertoireSite();
                var archives = new LanvaFen.Tools.IniFile(Path.Combine(site, "local", "bin", "Coala.Ini")).IniReadValue("Configuration", "REP_ARCHIVES").Trim();
                var date = reader.GetDateTime(0);
                archivedPdf = Path.Combine(archives.Length > 0 ? archives : Path.Combine(site, "Archives"), reader.GetDateTime(3).ToString("MMyy") + reader.GetDateTime(4).ToString("MMyy"),
                    reader.GetString(2), "Grc", "Factures", date.ToString("MMyy"), reader.GetString(1) + "_" + date.ToString("yyyy.MM.dd") + ".pdf");
            }
            if (!File.Exists(archivedPdf))
            {
                return false;
            }
            File.Copy(archivedPdf, pdfFile, true);
            return true;
        }
    }
}
