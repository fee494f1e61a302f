// Stand-in for the maker's billing-service package (CalneLia.Billing): only the members this project calls.
namespace CalneLia.Billing
{
    public class BillingConfig
    {
        public BillingConfig(string pathRoot, string server, string password, string database, string userId)
        {
            PathRoot = pathRoot;
            Server = server;
            Password = password;
            Database = database;
            UserId = userId;
        }

        public string PathRoot { get; }
        public string Server { get; }
        public string Password { get; }
        public string Database { get; }
        public string UserId { get; }
    }
}
