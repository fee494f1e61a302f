// Stand-in for the maker's billing-service package (CalneLia.Billing): only the members this project calls.
using System;
using CalneLia.Core.Model.Common;

namespace CalneLia.Billing.Model
{
    public class BillingEvent
    {
        public EventType EventType { get; set; }
        public string EventLabel { get; set; }
        public DateTime? PeriodDate { get; set; }
        public string User { get; set; }
        public string BillingEntityCode { get; set; }
        public int BillingRecordNumber { get; set; }
    }
}
