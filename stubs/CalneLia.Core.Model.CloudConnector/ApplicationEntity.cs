// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.CloudConnector
{
    /// <summary>A company's cloud application record, as the site's applications service keeps it.</summary>
    public class ApplicationEntity : IApplicationEntity
    {
        public string ApplicationId { get; set; }
        public string InstitutionId { get; set; }
        public string Name { get; set; }
        public bool Private { get; set; }
        public string Type { get; set; }
    }
}
