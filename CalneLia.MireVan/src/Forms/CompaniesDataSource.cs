namespace CalneLia.MireVan.Models
{
    /// <summary>Where the company list is read from.</summary>
    public enum CompaniesDataSource
    {
        Sos,
        Sql,
        Mongo
    }
}
