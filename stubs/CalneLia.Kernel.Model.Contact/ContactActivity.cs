// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Core.Model.Contact;
using Newtonsoft.Json.Linq;

namespace CalneLia.Kernel.Model.Contact
{
    /// <summary>An activity read from its JSON record (fields Ape and Activite).</summary>
    public class ContactActivity : IContactActivity
    {
        public ContactActivity(JObject json)
        {
            Ape = (string)json["Ape"] ?? string.Empty;
            Activite = (string)json["Activite"] ?? string.Empty;
        }

        public string Ape { get; }
        public string Activite { get; }
    }
}
