/*
 * Moves extraction choices between CompanyExtraction objects and the rows of the extraction grid's
 * table. CreateTable lays out the columns and fills one row per company.
 * MapCompanyExtractionToDataRow writes a company's flags into a row, and
 * MajDataRowToCompanyExtraction reads a row's editable boxes back into the company. Column names
 * come from the extraction form's data property constants, so the table and the grid bind by the
 * same names.
 */
using System.Collections.Generic;
using System.Data;
using CalneLia.MireVan.Forms.Extraction;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.MireVan.Services.Models.Extraction;

namespace CalneLia.MireVan.Mappers
{
    /// <summary>
    /// The extraction list's table: one row per company with its whole-company mark, its box, its
    /// code and name, and one box per application; and the boxes back into the companies.
    /// </summary>
    public class CompanyExtractionDataTableMapper
    {
        /// <summary>
        /// The seven application box columns in grid order; CreateTable adds them after the code
        /// and name columns.
        /// </summary>
        private static readonly string[] ApplicationColumns =
        {
            CompaniesExtractionForm.dataPropertyNameApplicationDatasPermanent,
            CompaniesExtractionForm.dataPropertyNameApplicationAccounting,
            CompaniesExtractionForm.dataPropertyNameApplicationImmobilization,
            CompaniesExtractionForm.dataPropertyNameApplicationRevision,
            CompaniesExtractionForm.dataPropertyNameApplicationPayroll,
            CompaniesExtractionForm.dataPropertyNameApplicationTimeBudget,
            CompaniesExtractionForm.dataPropertyNameApplicationAdvice,
        };

        public CompanyExtractionDataTableMapper(ArchivLibrary archivLibra)
        {
            ArchivLibra = archivLibra;
        }

        private ArchivLibrary ArchivLibra { get; }

        /// <summary>
        /// Column order: the extracted-or-locked mark, the company management box, code, name, then
        /// the seven applications; one row per company, in list order.
        /// </summary>
        public DataTable CreateTable(List<CompanyExtraction> companies, CompaniesTypeExtraction typeOperation)
        {
            var table = new DataTable("CompaniesExtraction");
            table.Columns.Add(CompaniesExtractionForm.dataPropertyNameCompanyExtractedOrLocked, typeof(bool));
            table.Columns.Add(CompaniesExtractionForm.dataPropertyNameCompanyManagement, typeof(bool));
            table.Columns.Add(CompaniesExtractionForm.dataPropertyNameCode, typeof(string));
            table.Columns.Add(CompaniesExtractionForm.dataPropertyNameName, typeof(string));
            foreach (var column in ApplicationColumns)
                table.Columns.Add(column, typeof(bool));
            foreach (var company in companies)
            {
                var row = table.NewRow();
                // Code and name are written only here; the mapping method leaves them alone, so it
                // can refresh a row's boxes without touching which company the row shows.
                row[CompaniesExtractionForm.dataPropertyNameCode] = company.Code;
                row[CompaniesExtractionForm.dataPropertyNameName] = company.Name;
                MapCompanyExtractionToDataRow(company, row);
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>Writes the company's marks and boxes into its row.</summary>
        public void MapCompanyExtractionToDataRow(CompanyExtraction company, DataRow row)
        {
            // The extracted-or-locked mark goes into the row, but MajDataRowToCompanyExtraction
            // does not read it back, so it only serves for display.
            row[CompaniesExtractionForm.dataPropertyNameCompanyExtractedOrLocked] = company.IsCompanyExtractedOrLocked;
            row[CompaniesExtractionForm.dataPropertyNameCompanyManagement] = company.CompanyManagement;
            row[CompaniesExtractionForm.dataPropertyNameApplicationDatasPermanent] = company.ApplicationDatasPermanent;
            row[CompaniesExtractionForm.dataPropertyNameApplicationAccounting] = company.ApplicationAccounting;
            row[CompaniesExtractionForm.dataPropertyNameApplicationImmobilization] = company.ApplicationImmobilization;
            row[CompaniesExtractionForm.dataPropertyNameApplicationRevision] = company.ApplicationRevision;
            row[CompaniesExtractionForm.dataPropertyNameApplicationPayroll] = company.ApplicationPayroll;
            row[CompaniesExtractionForm.dataPropertyNameApplicationTimeBudget] = company.ApplicationTimeBudget;
            row[CompaniesExtractionForm.dataPropertyNameApplicationAdvice] = company.ApplicationAdvice;
        }

        /// <summary>Reads the row's boxes back into the company.</summary>
        public void MajDataRowToCompanyExtraction(CompanyExtraction company, DataRow row)
        {
            // Reads eight boxes, company management and the seven applications, from the same
            // columns that MapCompanyExtractionToDataRow writes.
            company.CompanyManagement = Box(row, CompaniesExtractionForm.dataPropertyNameCompanyManagement);
            company.ApplicationDatasPermanent = Box(row, CompaniesExtractionForm.dataPropertyNameApplicationDatasPermanent);
            company.ApplicationAccounting = Box(row, CompaniesExtractionForm.dataPropertyNameApplicationAccounting);
            company.ApplicationImmobilization = Box(row, CompaniesExtractionForm.dataPropertyNameApplicationImmobilization);
            company.ApplicationRevision = Box(row, CompaniesExtractionForm.dataPropertyNameApplicationRevision);
            company.ApplicationPayroll = Box(row, CompaniesExtractionForm.dataPropertyNameApplicationPayroll);
            company.ApplicationTimeBudget = Box(row, CompaniesExtractionForm.dataPropertyNameApplicationTimeBudget);
            company.ApplicationAdvice = Box(row, CompaniesExtractionForm.dataPropertyNameApplicationAdvice);
        }

        private static bool Box(DataRow row, string column)
        {
            // A box counts as ticked only when the cell holds a bool true; DBNull or any other
            // value gives false.
            return row[column] is bool && (bool)row[column];
        }
    }
}
