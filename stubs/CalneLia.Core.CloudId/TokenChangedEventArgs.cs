// Stand-in for the maker's CalneLia.Core.CloudId library: only the members this project calls.
using System;

namespace CalneLia.Core.CloudId
{
    /// <summary>A stored refresh token was written.</summary>
    public class TokenChangedEventArgs : EventArgs
    {
    }
}
