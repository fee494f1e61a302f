using Newtonsoft.Json.Linq;

namespace CalneLia.MireVan.Forms.Administration.Contact
{
    /// <summary>An approved management body (CGA, AGA) contact: its national number leads its text.</summary>
    public class ContactOgaAssistant : ContactPersonAssistant
    {
        public ContactOgaAssistant(JObject jsonObject) : base(jsonObject)
        {
        }

        public string NumeroNational { get; set; }

        protected override string Code => NumeroNational;
    }
}
