// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.RecordResults
{
    /// <summary>The outcome of one recording (of an entry, of a model).</summary>
    public class RecordResult
    {
        public RecordResult(string id, bool isSuccess, string message = null)
        {
            Id = id;
            IsSuccess = isSuccess;
            Message = message;
        }

        public string Id { get; }
        public bool IsSuccess { get; }
        public string Message { get; }
    }
}
