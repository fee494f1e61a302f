/*
 * Pairs a break name with a field-name list, null until assigned, and a count starting at 0.
 */
using System.Collections.Generic;

namespace BillingDAO.ConstantsTypes
{
    public class StruFieldsRegrptActEvt
    {
        public string szNameRupture;
        public List<string> szTabFields;
        public int lNbreFields = 0;
    }
}
