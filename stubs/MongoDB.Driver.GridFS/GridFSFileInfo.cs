// Stand-in for MongoDB.Driver.GridFS (its 2.x package is not served): only the members this project calls.
using MongoDB.Bson;

namespace MongoDB.Driver.GridFS
{
    /// <summary>A stored file's description: its name, length, upload date and metadata.</summary>
    public class GridFSFileInfo
    {
        public string Filename { get; set; }
        public long Length { get; set; }
        public System.DateTime UploadDateTime { get; set; }
        public BsonDocument Metadata { get; set; } = new BsonDocument();
    }
}
