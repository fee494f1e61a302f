namespace Tests.MongoDB
{
    /// <summary>The example host with its module pointed at the local MongoDB server replacement, both on 127.0.0.1.</summary>
    public class LocalMongoFixture : MongoHostFixture
    {
        public LocalMongoFixture() : base(true) { }
    }
}
