// Stand-in for the maker's CalneLia.BusinessCloud.Common library: one per-field error of a service answer.
namespace CalneLia.BusinessCloud.Common.HttpClient
{
    public class ApiErrorDetail
    {
        public string Code { get; set; }

        public string Message { get; set; }
    }
}
