using Newtonsoft.Json.Linq;

namespace CalneLia.MireVan.Forms.Administration.Contact
{
    /// <summary>A social contact (URSSAF, occupational health): its fund code leads its text.</summary>
    public class ContactSocialAssistant : ContactPersonAssistant
    {
        public ContactSocialAssistant(JObject jsonObject) : base(jsonObject)
        {
        }

        public string CodeCaisse { get; set; }

        protected override string Code => CodeCaisse;
    }
}
