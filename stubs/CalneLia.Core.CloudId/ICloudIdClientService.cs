// Stand-in for the maker's CalneLia.Core.CloudId library: only the members this project calls.
namespace CalneLia.Core.CloudId
{
    /// <summary>Cloud sign-in client of a service (browser step done by the caller).</summary>
    public interface ICloudIdClientService
    {
    }
}
