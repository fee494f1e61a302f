// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Runtime.Serialization;
namespace CalneLia.Core.Model.CloudConnector
{
    [DataContract]
    public class ApplicationOption
    {
        [DataMember(Name = "key")]
        public string Key { get; set; }

        [DataMember(Name = "value")]
        public object Value { get; set; }
    }
}
