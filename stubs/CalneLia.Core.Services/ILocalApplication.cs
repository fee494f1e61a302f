// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;

namespace CalneLia.Core.Services
{
    /// <summary>A cloud application activated on a company.</summary>
    public interface ILocalApplication
    {
        Guid Id { get; }
        string Name { get; }
        string Url { get; }
        string Description { get; }
        string Logo { get; }
        string LogoType { get; }
        int OpenMarketPlaceApplication { get; }
    }
}
