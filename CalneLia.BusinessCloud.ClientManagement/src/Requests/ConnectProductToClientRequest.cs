/*
 * Carries the product code and optional launch URL for connecting a product to a client.
 */
namespace CalneLia.BusinessCloud.ClientManagement.Requests
{
    public class ConnectProductToClientRequest
    {
        /// <summary>
        /// launchUrl
        /// </summary>
        public string LaunchUrl { get; set; }
        /// <summary>
        /// productCode
        /// </summary>
        public string ProductCode { get; set; }
        
    }
}
