// Stand-in for the maker's CalneLia.Service.Core library: only the members this project calls.
namespace CalneLia.Service.Core.Mongo
{
    /// <summary>Where the MongoDB server is and how to sign in to it.</summary>
    public class MongoDbConfig
    {
        public string ConnectionString { get; set; } = "mongodb://127.0.0.1:27017";
        public bool MongoAuthEnabled { get; set; }
        public string UserName { get; set; } = CalneLia.Kernel.Core.CoalaConstants.MONGODB_USERNAME;
        public string UserPassword { get; set; }
        public string AdminName { get; set; } = CalneLia.Kernel.Core.CoalaConstants.MONGODB_ADMIN;
        public string AdminPassword { get; set; }
    }
}
