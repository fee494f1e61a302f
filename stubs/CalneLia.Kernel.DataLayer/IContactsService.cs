// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections.Generic;
using CalneLia.Core.Model.Contact;
using Newtonsoft.Json.Linq;

namespace CalneLia.Kernel.DataLayer
{
    /// <summary>The site's contacts as JSON records: persons, companies and the activity and town lists.</summary>
    public interface IContactsService
    {
        IEnumerable<IContactActivity> GetActivitiesCollection();
        IEnumerable<IContactVille> GetVillesCollection();
        /// <summary>The text of the record's field, else null.</summary>
        object GetProperty(JObject json, string name);
        /// <summary>The company record of the permanent file of that sGuid.</summary>
        JObject GetCompany(string sGuid);
        /// <summary>The person record of the company.</summary>
        JObject GetPerson(JObject company);
        /// <summary>Sets a field of a company's person record.</summary>
        void UpdateDossier(JObject person, string name, string value);
        /// <summary>The contact persons holding the role, of that postal code when one is given (of its department when parDepartement).</summary>
        List<JObject> GetPersonList(string role, string codePostal, bool parDepartement);
    }
}
