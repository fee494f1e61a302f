// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Accounting.Injector
{
    /// <summary>The payload of an accounting update.</summary>
    public interface IAccountingPayload
    {
    }
}
