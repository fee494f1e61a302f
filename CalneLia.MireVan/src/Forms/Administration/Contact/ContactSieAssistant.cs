using Newtonsoft.Json.Linq;

namespace CalneLia.MireVan.Forms.Administration.Contact
{
    /// <summary>A tax office (SIE) contact: its office number leads its text.</summary>
    public class ContactSieAssistant : ContactPersonAssistant
    {
        public ContactSieAssistant(JObject jsonObject) : base(jsonObject)
        {
        }

        public string NumRecette { get; set; }
        public string Insp { get; set; }

        protected override string Code => NumRecette;
    }
}
