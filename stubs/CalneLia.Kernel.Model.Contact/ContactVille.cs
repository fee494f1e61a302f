// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Core.Model.Contact;
using Newtonsoft.Json.Linq;

namespace CalneLia.Kernel.Model.Contact
{
    /// <summary>A town read from its JSON record (fields codePostal, ville and codeInsee).</summary>
    public class ContactVille : IContactVille
    {
        public ContactVille(JObject json)
        {
            CodePostal = (string)json["codePostal"] ?? string.Empty;
            Ville = (string)json["ville"] ?? string.Empty;
            CodeInsee = (string)json["codeInsee"] ?? string.Empty;
        }

        public string CodePostal { get; }
        public string Ville { get; }
        public string CodeInsee { get; }
    }
}
