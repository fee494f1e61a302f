namespace CalneLia.MireVan.Services.Models.Archiving
{
    /// <summary>The state of the company being archived or restored.</summary>
    public enum CompanyState
    {
        All,
        Free,
        Existing,
        Deleted,
        ResponsibleForTheCompany,
    }
}
