/*
 * Resolves the identity-service domains for the selected environment. The factory reads the
 * "environment" section of the application configuration file. It keeps that section only when its
 * Name parses to the requested environment. Otherwise Production gets one built-in domain pair,
 * and every other environment gets the shadow pair tagged with the requested environment.
 */
using System;
using CalneLia.SolviVan.Configuration;
using System.Configuration;

namespace CalneLia.SolviVan
{    

    // OAuth environment configuration
    // In general domains are organised in pairs, one for tenant discovery
    // (tenantDomain), e.g. id.example or id-shadow.example; other for account
    // management, e.g. account.sso.example or account.shadow-sso.example.
    public class OAuthEnvConfig
    {
        public string Auth0Domain { get; }
        public string AccountManagementDomain { get; }
        public OAuth2Env Env { get; }        

        public OAuthEnvConfig(string auth0Domain,
                string accountManagementDomain,
                OAuth2Env env)
        {
            // Both domains must be non-null, or ArgumentNullException is thrown. Env is a value
            // type and needs no check.
            Auth0Domain = auth0Domain ?? throw new ArgumentNullException(nameof(auth0Domain));
            AccountManagementDomain = accountManagementDomain ?? throw new ArgumentNullException(nameof(accountManagementDomain));
            Env = env;
        }
    }

    // Configuration helper; depending on the selected environment returns
    // appropriate domains
    public static class OAuthEnvConfigFactory
    {
        public static OAuthEnvConfig Create(OAuth2Config config)
        {
            return Create(config.Env);
        }

        public static OAuthEnvConfig Create(OAuth2Env expectedEnv)
        {
            // Try to extract this from the configuration file
            var configFromSettings = GetEnvConfigFromSettings();
            // For example, a section named Qa with a requested Production environment is
            // discarded, and the built-in production domains are returned.
            if (configFromSettings != null &&
                    expectedEnv != configFromSettings.Env)
            {
                configFromSettings = null;
            }
            return configFromSettings
                ?? ((expectedEnv == OAuth2Env.Production) ?
                    new OAuthEnvConfig(
                        auth0Domain: "id.example",
                        accountManagementDomain: "account.sso.example",
                        env: OAuth2Env.Production)
                    : new OAuthEnvConfig(
                        auth0Domain: "id-shadow.example",
                        accountManagementDomain: "account.shadow-sso.example",
                        env: expectedEnv));
        }

        /// <summary>
        /// Returns null only when the section is absent or of another type. A present section's
        /// Name must match an OAuth2Env member exactly, or Enum.Parse throws. That happens even in
        /// cases where Create would have discarded the result.
        /// </summary>
        private static OAuthEnvConfig GetEnvConfigFromSettings()
        {
            var envValue = ConfigurationManager.GetSection("environment") as EnvironmentConfigurationSection;

            if (envValue == null)
            {
                return null;
            }

            return new OAuthEnvConfig(envValue.Tenant.Domain, envValue.Tenant.AccountManagementDomain,
                (OAuth2Env)Enum.Parse(typeof(OAuth2Env), envValue.Name));
        }
    }
}
