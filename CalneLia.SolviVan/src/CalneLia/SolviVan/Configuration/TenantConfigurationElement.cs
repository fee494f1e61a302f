/*
 * Binds the domain and accountManagementDomain attributes of a tenant configuration element to
 * typed string properties.
 */
using System.Configuration;

namespace CalneLia.SolviVan.Configuration
{
    /// <summary>The sign-in domains of an environment.</summary>
    public class TenantConfigurationElement : ConfigurationElement
    {
        [ConfigurationProperty("domain")]
        public string Domain
        {
            get { return (string)this["domain"]; }
            set { this["domain"] = value; }
        }

        /// <summary>
        /// The indexer key repeats the attribute name, so a rename must change both together.
        /// </summary>
        [ConfigurationProperty("accountManagementDomain")]
        public string AccountManagementDomain
        {
            get { return (string)this["accountManagementDomain"]; }
            set { this["accountManagementDomain"] = value; }
        }
    }
}
