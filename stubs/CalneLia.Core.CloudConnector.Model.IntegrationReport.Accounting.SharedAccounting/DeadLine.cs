// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class DeadLine
    {
        public DateTime? DueDate { get; set; }
        public decimal? Amount { get; set; }
        public int? PaymentType { get; set; }
    }
}
