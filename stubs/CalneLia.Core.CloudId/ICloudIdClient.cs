// Stand-in for the maker's CalneLia.Core.CloudId library: only the members this project calls.
namespace CalneLia.Core.CloudId
{
    /// <summary>Cloud sign-in client of a desktop program.</summary>
    public interface ICloudIdClient
    {
    }
}
