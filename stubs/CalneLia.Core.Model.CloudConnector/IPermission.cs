// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Model.CloudConnector
{
    public interface IPermission
    {
        Guid Id { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string Type { get; set; }
    }
}
