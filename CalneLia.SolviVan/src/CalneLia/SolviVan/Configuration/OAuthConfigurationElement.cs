/*
 * Binds the clientId, scope and audience attributes of an OAuth configuration element to typed
 * string properties.
 */
using System.Configuration;

namespace CalneLia.SolviVan.Configuration
{
    /// <summary>The OAuth application of an environment.</summary>
    public class OAuthConfigurationElement : ConfigurationElement
    {
        /// <summary>
        /// Each property reads and writes the base element's value store under the name given in
        /// its ConfigurationProperty attribute, so the two names must stay identical.
        /// </summary>
        [ConfigurationProperty("clientId")]
        public string ClientID
        {
            get { return (string)this["clientId"]; }
            set { this["clientId"] = value; }
        }

        [ConfigurationProperty("scope")]
        public string Scope
        {
            get { return (string)this["scope"]; }
            set { this["scope"] = value; }
        }

        [ConfigurationProperty("audience")]
        public string Audience
        {
            get { return (string)this["audience"]; }
            set { this["audience"] = value; }
        }
    }
}
