// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;

namespace CalneLia.Kernel.DataLayer
{
    /// <summary>A record of the contacts database.</summary>
    public static class MongoEntity
    {
        /// <summary>A new record id: 24 hexadecimal digits, as a Mongo ObjectId.</summary>
        public static string CreateId()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 24);
        }
    }
}
