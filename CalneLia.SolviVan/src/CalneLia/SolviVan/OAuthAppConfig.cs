/*
 * Chooses the OAuth client id, scope and audience for a run. The factory first looks in the
 * "environment" section of the application configuration file. Whenever a client id is set there,
 * those values win, whatever app or environment was requested. Otherwise it picks a built-in set
 * keyed on the app and the environment. OAuthAppConfig itself is an immutable holder filled once
 * in its constructor.
 */
using System;
using CalneLia.SolviVan.Configuration;
using System.Configuration;

namespace CalneLia.SolviVan
{
    // OAuth application configuration
    public class OAuthAppConfig
    {
        public string ClientId { get; }
        public string Scope { get; }
        public string Audience { get; }

        /// <summary>
        /// Null arguments throw ArgumentNullException. Empty strings are accepted.
        /// </summary>
        public OAuthAppConfig(string clientId, string scope, string audience)
        {
            ClientId = clientId ?? throw new ArgumentNullException(nameof(clientId));
            Scope = scope ?? throw new ArgumentNullException(nameof(scope));
            Audience = audience ?? throw new ArgumentNullException(nameof(audience));
        }
    }

    // Configuration helper; depending on app and env, return appropriate configuration
    public static class OAuthAppConfigFactory
    {
        /// <summary>
        /// Uses Linkup as the app when only an environment is given.
        /// </summary>
        public static OAuthAppConfig Create(OAuth2Env expectedEnv)
        {
            return Create(OAuth2App.Linkup, expectedEnv);
        }

        public static OAuthAppConfig Create(OAuth2Config config)
        {
            return Create(config.App, config.Env);
        }

        /// <summary>
        /// The two apps differ in their built-in values. SageBusinessCloud adds the user:full scope
        /// and uses one audience for all environments. Linkup uses a separate audience per
        /// environment. An app or environment value with no case here returns null, and Main passes
        /// that null on to the client.
        /// </summary>
        public static OAuthAppConfig Create(OAuth2App expectedApp, OAuth2Env expectedEnv)
        {
            switch (expectedApp)
            {
                case OAuth2App.Linkup:
                    // The settings override is checked before the environment switch, so a
                    // configured client id is used even if it belongs to another environment.
                    // OAuthEnvConfigFactory, by contrast, discards settings whose environment does
                    // not match.
                    var linkupConfig = GetAppConfigFromSettings();
                    if (linkupConfig != null)
                    {
                        return linkupConfig;
                    }
                    switch (expectedEnv)
                    {
                        case OAuth2Env.Development:
                            return new OAuthAppConfig(
                                    clientId: "DEV_CLIENT_ID",
                                    scope: "openid token access_token offline_access profile email",
                                    audience: "SLE/LinkUpApiDev");

                        case OAuth2Env.Qa:
                            return new OAuthAppConfig(
                                    clientId: "QA_CLIENT_ID",
                                    scope: "openid token access_token offline_access profile email",
                                    audience: "SLE/LinkUpApiQa");

                        case OAuth2Env.Staging:
                            return new OAuthAppConfig(
                                clientId: "STAGING_CLIENT_ID",
                                scope: "openid token access_token offline_access profile email",
                                audience: "SLE/LinkUpApiStaging");

                        case OAuth2Env.Production:
                            return new OAuthAppConfig(
                                    clientId: "PROD_CLIENT_ID",
                                    scope: "openid token access_token offline_access profile email",
                                    audience: "SLE/LinkUpApiProd");

                        default:
                            return null;
                    }
                case OAuth2App.SageBusinessCloud:
                    // This makes the same settings lookup as the Linkup branch, so a configured
                    // client id replaces the SageBusinessCloud built-ins as well.
                    var sbcdsConfig = GetAppConfigFromSettings();
                    if (sbcdsConfig != null)
                    {
                        return sbcdsConfig;
                    }
                    switch (expectedEnv)
                    {
                        case OAuth2Env.Development:
                            return new OAuthAppConfig(
                                    clientId: "DEV_CLIENT_ID",
                                    scope: "openid token access_token offline_access profile email user:full",
                                    audience: "SBCDS/global");
                        case OAuth2Env.Qa:
                            return new OAuthAppConfig(
                                    clientId: "QA_CLIENT_ID",
                                    scope: "openid token access_token offline_access profile email user:full",
                                    audience: "SBCDS/global");
                        case OAuth2Env.Staging:
                            return new OAuthAppConfig(
                                    clientId: "STAGING_CLIENT_ID",
                                    scope: "openid token access_token offline_access profile email user:full",
                                    audience: "SBCDS/global");

                        case OAuth2Env.Production:
                            return new OAuthAppConfig(
                                    clientId: "PROD_CLIENT_ID",
                                    scope: "openid token access_token offline_access profile email user:full",
                                    audience: "SBCDS/Global"
                                    );

                        default:
                            return null;
                    }
            }
            return null;
        }

        /// <summary>
        /// Returns null when the section is missing, is of another type, has no OAuth element, or
        /// has an empty ClientID. If ClientID is set but Scope or Audience is null, the constructor
        /// throws ArgumentNullException instead.
        /// </summary>
        private static OAuthAppConfig GetAppConfigFromSettings()
        {
            var settings = ConfigurationManager.GetSection("environment") as EnvironmentConfigurationSection;
            if (settings?.OAuth == null ||
                string.IsNullOrEmpty(settings.OAuth.ClientID))
            {
                return null;
            }
            return new OAuthAppConfig(
                settings.OAuth.ClientID, 
                settings.OAuth.Scope, 
                settings.OAuth.Audience
                );
        }
    }
}
