// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Injector
{
    public interface IInjectorContext<out TRoot>
    {
        TRoot Root { get; }
    }
}
