/*
 * Customer code and invoice number pair; CustomerCode maps to the JSON key "code".
 */
using Newtonsoft.Json;

namespace CalneLia.CloudConnector.Model
{
    public class OctaveCustomerInfos
    {
        [JsonProperty("code")]
        public string CustomerCode { get; set; }

        [JsonProperty("invoiceNumber")]
        public string InvoiceNumber { get; set; }
    }
}
