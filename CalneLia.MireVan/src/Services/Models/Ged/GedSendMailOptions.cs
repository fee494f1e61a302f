using System.Collections.Generic;

namespace CalneLia.MireVan.Services.Models.Ged
{
    /// <summary>What the user chose in the send-by-mail form: recipients chosen or not, PDF copies or not, the e-mails.</summary>
    public class GedSendMailOptions
    {
        public bool RecipientsChoice { get; set; }
        public bool PdfChoice { get; set; }
        public List<string> Emails { get; set; }
    }
}
