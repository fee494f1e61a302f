// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.CloudConnector
{
    public interface IEntityContext : IContext
    {
        string EntityCode { get; }
        object GetValue(string name);
        Func<bool> CanInjectBatches { get; }
    }
}
