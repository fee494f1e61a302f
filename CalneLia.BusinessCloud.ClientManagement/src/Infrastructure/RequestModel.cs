namespace CalneLia.BusinessCloud.ClientManagement.Infrastructure
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal partial class RequestModel
    {
        /// <summary>
        /// Custom launch URL of the product for this client.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("launchUrl", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LaunchUrl { get; set; }
    }
}
