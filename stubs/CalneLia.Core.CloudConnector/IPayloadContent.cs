// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector
{
    public interface IPayloadContent
    {
        string Name { get; set; }
        string Format { get; set; }
        string Schema { get; set; }
        string Binding { get; set; }
    }
}
