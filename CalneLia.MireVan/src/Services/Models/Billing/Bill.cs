using System;

namespace CalneLia.MireVan.Services.Models.Billing
{
    /// <summary>A bill of an entity to a company.</summary>
    public class Bill
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string Reference { get; set; }
        public double Amount { get; set; }
        public string State { get; set; }
    }
}
