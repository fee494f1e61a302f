/*
 * Command-line entry point that builds an OAuth2Config, either from a JSON file or from defaults.
 * It resolves environment and application settings through the two factories and then logs in or
 * logs out with an OAuth2Client. The resulting OAuth2Result is written to standard output as text.
 * GetToken and CleanUp create their own client from the same three inputs and block on its async
 * call. They report every outcome they catch through the result's Status and Error rather than by
 * throwing.
 */
using Newtonsoft.Json;
using CalneLia.Core.CloudId;
using CalneLia.Core.Log;
using System;

namespace CalneLia.SolviVan
{
    public static class OAuth2
    {
        // The OAuth2 application entry point
        //
        // Takes either a single path to a JSON configuration file, or "-v"
        // for verbose output with default settings. The result is written
        // to the standard output.
        [STAThread]
        static void Main(string[] args)
        {
            OAuth2Config oAuth2RefreshTokenConfig = null;
            // Exactly one argument that is not "-v" is taken as a config file path. No arguments,
            // several arguments, or a lone "-v" fall back to the defaults, and Verbose is set only
            // in the lone "-v" case. For example, args {"-v", "x"} gives the defaults with Verbose
            // false.
            if (args != null && args.Length == 1 && args[0] != "-v")
            {
                oAuth2RefreshTokenConfig = new OAuth2Config(args[0]);
            }
            else
            {
                oAuth2RefreshTokenConfig = new OAuth2Config { Verbose = args != null && args.Length == 1 && args[0] == "-v" };
            }

            // These global Json.NET defaults are set after any config file has already been
            // parsed, so they affect only later JsonConvert calls made without explicit settings.
            // They raise the allowed nesting depth to 256.
            JsonConvert.DefaultSettings = () => new JsonSerializerSettings { MaxDepth = 256 };

            // create scoped variables
            var envConfig = OAuthEnvConfigFactory.Create(oAuth2RefreshTokenConfig);
            var appConfig = OAuthAppConfigFactory.Create(oAuth2RefreshTokenConfig);

            // A command other than Login or CleanUp writes nothing to standard output.
            if (oAuth2RefreshTokenConfig.Command == OAuth2Command.Login)
            {
                var result = GetToken(oAuth2RefreshTokenConfig, envConfig, appConfig);
                System.Console.Out.Write(result?.ToString());
            }
            else if (oAuth2RefreshTokenConfig.Command == OAuth2Command.CleanUp)
            {
                var result = CleanUp(oAuth2RefreshTokenConfig, envConfig, appConfig);
                System.Console.Out.Write(result?.ToString());
            }
        }

        public static CalneLia.Core.SolviVan.OAuth2Result GetToken(OAuth2Config config, OAuthEnvConfig envConfig, OAuthAppConfig appConfig)
        {
            try
            {
                var oauth2 = new OAuth2Client(
                        (ILogger)null,
                        config.StoragePartition,
                        config.ConfigurationPath,
                        envConfig,
                        appConfig)
                {
                    Verbose = config.Verbose
                };
                // Waits synchronously for the login. The first argument, false, is fixed, and
                // SuppressInteractive comes from the config.
                var auth = oauth2.LoginAsync(false, config.SuppressInteractive).ConfigureAwait(false).GetAwaiter().GetResult();
                return new CalneLia.Core.SolviVan.OAuth2Result
                {
                    Status = CalneLia.Core.SolviVan.OAuth2ResultStatus.OK,
                    Bearer = auth.AccessToken.RawToken,
                    CloudId = auth.Identity.CloudId,
                    SolviVan = auth.Identity.SolviVan == Guid.Empty ? string.Empty : $"{auth.Identity.SolviVan}",
                    Email = auth.Identity.Email,
                    ExpiresIn = auth.AccessToken.Expiry.ExpiresIn,
                    ExpiryDate = auth.AccessToken.Expiry.ExpiryUTC.ToLocalTime(),
                };
            }
            catch (CloudIdClientCancelledException)
            {
                // A cancelled login is not treated as an error: it maps to UserCancelled with an
                // empty Error string.
                return new CalneLia.Core.SolviVan.OAuth2Result
                {
                    Status = CalneLia.Core.SolviVan.OAuth2ResultStatus.UserCancelled,
                    Error = string.Empty,
                };
            }
            catch (Exception ex)
            {
                // Every other exception, including one thrown while constructing the client,
                // becomes an Error result. The interpolation uses the exception's ToString, so
                // Error holds the type, message and stack trace.
                return new CalneLia.Core.SolviVan.OAuth2Result
                {
                    Status = CalneLia.Core.SolviVan.OAuth2ResultStatus.Error,
                    Error = $"{ex}",
                };
            }
        }

        /// <summary>
        /// Only CloudIdClientException is converted into an Error result here. Any other exception
        /// type escapes to Main, unlike in GetToken.
        /// </summary>
        public static CalneLia.Core.SolviVan.OAuth2Result CleanUp(OAuth2Config config, OAuthEnvConfig envConfig, OAuthAppConfig appConfig)
        {
            try
            {
                var oauth2 = new OAuth2Client(
                        (ILogger)null,
                        config.StoragePartition,
                        config.ConfigurationPath,
                        envConfig,
                        appConfig)
                {
                    Verbose = config.Verbose
                };
                oauth2.LogoutAsync().ConfigureAwait(false).GetAwaiter().GetResult();
                return new CalneLia.Core.SolviVan.OAuth2Result
                {
                    Status = CalneLia.Core.SolviVan.OAuth2ResultStatus.OK
                };
            }
            catch (CloudIdClientException ex)
            {
                return new CalneLia.Core.SolviVan.OAuth2Result
                {
                    Status = CalneLia.Core.SolviVan.OAuth2ResultStatus.Error,
                    Error = $"{ex}",
                };
            }
        }
    }
}
