/*
 * Maps an environment section of the application configuration to typed values: a key attribute
 * "name" plus optional nested "tenant" and "oauth" elements, each read and written through the
 * base class indexer.
 */
using System.Configuration;

namespace CalneLia.SolviVan.Configuration
{
    public class EnvironmentConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// The indexer key must match the attribute name declared in ConfigurationProperty, or
        /// reads and writes go to a different property.
        /// </summary>
        [ConfigurationProperty("name", IsKey = true)]
        public string Name
        {
            get { return (string)this["name"]; }
            set { this["name"] = value; }
        }

        [ConfigurationProperty("tenant", IsRequired = false)]
        public TenantConfigurationElement Tenant
        {
            get { return (TenantConfigurationElement)this["tenant"]; }
            set { this["tenant"] = value; }
        }

        [ConfigurationProperty("oauth", IsRequired = false)]
        public OAuthConfigurationElement OAuth
        {
            get { return (OAuthConfigurationElement)this["oauth"]; }
            set { this["oauth"] = value; }
        }
    }
}
