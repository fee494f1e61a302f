using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CalneLia.Kernel.Core.Xls;

namespace CalneLia.MireVan.Services.Reports
{
    /// <summary>
    /// The company list as an Excel workbook: a title row, then one row per company. The columns are
    /// those the titles name (by column name), in their order; with no title, every column under its name.
    /// </summary>
    public class CompaniesExcelReport
    {
        public CompaniesExcelReport(DataTable companies, string fileName, Dictionary<string, string> codeTitleColumns)
        {
            Companies = companies;
            FileName = fileName;
            CodeTitleColumns = codeTitleColumns ?? new Dictionary<string, string>();
        }

        public DataTable Companies { get; }
        public string FileName { get; }
        public Dictionary<string, string> CodeTitleColumns { get; }

        /// <summary>Writes the workbook; true once it is saved.</summary>
        public bool ExportToExcel()
        {
            var columns = CodeTitleColumns.Count == 0
                ? Companies.Columns.Cast<DataColumn>().Select(c => new KeyValuePair<string, string>(c.ColumnName, c.ColumnName)).ToList()
                : CodeTitleColumns.Where(c => Companies.Columns.Contains(c.Key)).ToList();
            var workbook = new Workbook();
            for (var column = 0; column < columns.Count; column++)
            {
                workbook.WriteCellValue(0, (uint)column, columns[column].Value);
            }
            for (var row = 0; row < Companies.Rows.Count; row++)
            {
                for (var column = 0; column < columns.Count; column++)
                {
                    var value = Companies.Rows[row][columns[column].Key];
                    if (value is bool)
                        workbook.WriteCellValue((uint)row + 1, (uint)column, (bool)value);
                    else if (value is int || value is long || value is double || value is decimal)
                        workbook.WriteCellValue((uint)row + 1, (uint)column, Convert.ToDouble(value));
                    else
                        workbook.WriteCellValue((uint)row + 1, (uint)column, value == DBNull.Value ? string.Empty : Convert.ToString(value));
                }
            }
            workbook.Save(FileName);
            workbook.Close();
            return true;
        }
    }
}
