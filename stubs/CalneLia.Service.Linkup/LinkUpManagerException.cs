// Stand-in for the maker's CalneLia.Service.Linkup library: only the members this project calls.
using System;

namespace CalneLia.Service.Linkup
{
    public class LinkUpManagerException : Exception
    {
        public LinkUpManagerException(string message) : base(message) { }
    }
}
