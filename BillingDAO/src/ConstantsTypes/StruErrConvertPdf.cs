/*
 * Reports the result of a PDF conversion: log path, failing function, error text and bOk.
 * Initialize empties the strings and sets bOk to false.
 */
namespace BillingDAO.ConstantsTypes
{
    public class StruErrConvertPdf
    {
        public string szPathForErreursLog;
        public string szErrorInFunction;
        public string szErreurInConversionPdf;
        public bool bOk;
        public void Initialize()
        {
            szPathForErreursLog = "";
            szErrorInFunction = "";
            szErreurInConversionPdf = "";
            bOk = false;
        }
    }
}
