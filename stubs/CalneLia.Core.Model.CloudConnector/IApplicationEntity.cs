// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.CloudConnector
{
    public interface IApplicationEntity
    {
        string ApplicationId { get; }
        /// <summary>The company's institution id (the site keeps the record under it).</summary>
        string InstitutionId { get; }
        string Name { get; }
        bool Private { get; }
        string Type { get; }
    }
}
