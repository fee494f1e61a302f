/*
 * Builds a field list for a report select from a DataTable's columns. The column names are joined
 * in collection order, and an empty collection yields an empty string.
 */
using System.Data;

namespace BillingDAO.LibrariesBdd
{
    public class ReportViewer01
    {
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        public ReportViewer01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
                              BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public string szRenvListeFieldsForSelectRdlc(DataColumnCollection lstColArg)
        {
            string szRenvListeFieldsForSelectRdlc = "";
            
            foreach (DataColumn cCurArg in lstColArg)
            {
                // Called before every name, including the first, with the running string passed by
                // ref. Whatever it adds between names is therefore decided inside that call.
                ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szRenvListeFieldsForSelectRdlc, true);
                szRenvListeFieldsForSelectRdlc = szRenvListeFieldsForSelectRdlc + cCurArg.ColumnName;
            }

            return szRenvListeFieldsForSelectRdlc;
        }
    }
}
