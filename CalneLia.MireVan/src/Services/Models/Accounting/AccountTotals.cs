namespace CalneLia.MireVan.Services.Models.Accounting
{
    /// <summary>An account's totals at a date.</summary>
    public class AccountTotals
    {
        public double Debit { get; set; }
        public double Credit { get; set; }

        /// <summary>The balance, credit minus debit.</summary>
        public double SoldCredit => Credit - Debit;
    }
}
