using Newtonsoft.Json.Linq;

namespace CalneLia.MireVan.Forms.Administration.Contact
{
    /// <summary>
    /// A contact person offered by the company creation wizard, read from its JSON record. Its text in
    /// the lists is its code, name, postal code and town, in columns (the lists use a fixed-width font).
    /// </summary>
    public class ContactPersonAssistant
    {
        public ContactPersonAssistant(JObject jsonObject)
        {
            JsonObject = jsonObject;
        }

        public JObject JsonObject { get; }
        public string Id { get; set; }
        public string FullName { get; set; }
        public string RaisonSociale { get; set; }
        public string CodePostal { get; set; }
        public string Ville { get; set; }
        public string ContactCertifiePar { get; set; }
        public string RolesPredefinis { get; set; }

        /// <summary>The code that leads the contact's text: that of its kind of contact.</summary>
        protected virtual string Code => string.Empty;

        public string InformationsContact => $"{Code,-10} {FullName,-40} {CodePostal,-5} {Ville}".TrimEnd();
    }
}
