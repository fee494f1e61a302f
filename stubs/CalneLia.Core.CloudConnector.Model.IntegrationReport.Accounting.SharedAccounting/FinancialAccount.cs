// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class FinancialAccount : AccountingObject
    {
        public string Account { get; set; }
        public string Name { get; set; }
        public int NormalizedTradingAccountType { get; set; }
        public int LettrableAccount { get; set; }
        public int WithQuantities { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string CompanyName { get; set; }
        public string NameDas { get; set; }
        public string FirstName { get; set; }
        public string Profession { get; set; }
        public string AdressLine1 { get; set; }
        public string AdressLine2 { get; set; }
        public string AdressLine3 { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string CodeInsee { get; set; }
        public string Office { get; set; }
        public string Country { get; set; }
        public string Email { get; set; }
        public string Siren { get; set; }
        public string Siret { get; set; }
        public string Cpt1 { get; set; }
        public string Cpt2 { get; set; }
        public bool Locked { get; set; }
    }
}
