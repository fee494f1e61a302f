/*
 * Holds a financial year end as day and month integers, with no range checks.
 */
namespace CalneLia.BusinessCloud.Erm.Models
{
    public class FinancialYearEnd
    {
        public int Day { get; set; }
        public int Month { get; set; }
    }
}
