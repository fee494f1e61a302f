// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Services
{
    public interface ILocalApplication
    {
        Guid Id { get; }
        string Name { get; }
        string LogoType { get; }
        int OpenMarketPlaceApplication { get; }
        string Url { get; set; }
        string Logo { get; set; }
        string Description { get; set; }
    }
}
