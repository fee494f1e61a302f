/*
 * Holds a selected record number, an ADODB recordset, a model code, a flag and grid column
 * indexes. Initialize clears the selection to null and replaces rcdBuaBag with a new recordset,
 * which is closed until it is opened. The code, the flag and the column indexes are kept.
 */
using ADODB;

namespace BillingDAO.ConstantsTypes
{
    public class StruModifPriberelGrid01
    {
        public int? vlNoEnregPrdActSel;

        public Recordset rcdBuaBag;

        public string szCodeModelePriberel;

        public bool bAvecAttribModeleBudget;
        public int lNoColAvecAttributModeleBudget;

        public int lNoColImportModeleBudget;

        public int lNoColChkModifDatesBudget;
        public int lNoColChkRecondPriberelSelonAnnee;

        public void Initialize()
        {
            vlNoEnregPrdActSel = null;

            rcdBuaBag = new Recordset();
        }

    }
}
