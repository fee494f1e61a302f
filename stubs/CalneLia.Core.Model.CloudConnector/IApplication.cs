// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Model.CloudConnector
{
    public interface IApplication
    {
        Guid Id { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        bool Private { get; set; }
        string Url { get; set; }
        string LogoUrl { get; set; }
        string Type { get; set; }
        bool Enabled { get; set; }
        ApplicationScope Scope { get; set; }
    }
}
