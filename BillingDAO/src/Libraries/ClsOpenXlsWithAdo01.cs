/*
 * Builds an OLE DB connection string and a SELECT query for reading one worksheet of an Excel
 * workbook. The caller sets the path and sheet fields, calls PrepareConnAndCommand, and then reads
 * gszConn and gszCommand.
 */
using System.IO;

namespace BillingDAO.Libraries
{
    public class ClsOpenXlsWithAdo01
    {
        public string gszConn;
        public string gszCommand;
        public string gvszPathFileNameExcelVpdFrm;
        public string gvszNameFeuilleExcelVpdFrm;
        
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Only ClassesDAO is used in this class, to format the file path.
        /// </summary>
        public ClsOpenXlsWithAdo01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        public void PrepareConnAndCommand()
        {
            // Lower-casing the extension lets ".XLSX" match. Any other extension leaves gszConn
            // unchanged, but gszCommand is still built.
            switch (Path.GetExtension(gvszPathFileNameExcelVpdFrm).ToLower())
            {
                case ".xls":
                    gszConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
                    gszConn += ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(gvszPathFileNameExcelVpdFrm);
                    gszConn += ";Extended Properties=Excel 8.0;";
                    break;
                case ".xlsx":
                    gszConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(gvszPathFileNameExcelVpdFrm) + ";Extended Properties=Excel 12.0;";
                    break;
            }

            // The sheet "Data" gives "Select * From [Data$]". The trailing $ tells the Excel
            // provider to read the whole worksheet.
            gszCommand = "Select * From [" + gvszNameFeuilleExcelVpdFrm + "$]";
        }
    }
}
