namespace CalneLia.MireVan.Services.Models.Archiving
{
    /// <summary>Whether an archived company is the accounting firm's own company.</summary>
    public enum CompanyAccountancyPractice
    {
        No,
        Yes,
    }
}
