/*
 * Tests the sign-in console tool with tokens preset in the static CloudIdSettings. The constructor
 * sets them before each test and Dispose clears them. RunMain calls the tool's non-public Main
 * through reflection on a temporary JSON config, captures the console and parses the JSON printed
 * from its first brace. Tokens are unsigned JWTs built locally, and each test instance points the
 * config at its own temporary folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using CalneLia.Core.SolviVan;
using CalneLia.SolviVan;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sage.CloudID.OAuthClient;
using Xunit;

namespace Tests.SolviVan
{
    /// <summary>The sign-in console tool: Login and CleanUp from a JSON config, and its failures.</summary>
    public class OAuth2Tests : IDisposable
    {
        private const string SolviVanId = "3f2504e0-4f89-11d3-9a0c-0305e82c3301";
        /// <summary>
        /// Login stores the refresh token as a file here, and CleanUp removes it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "solvivan-" + Guid.NewGuid().ToString("N"));

        public OAuth2Tests()
        {
            // Expiry one hour ahead, so the printed ExpiresIn must fall between 55 and 61 minutes.
            long exp = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds();
            CloudIdSettings.AccessToken = Jwt("{\"sub\":\"auth0|abc\",\"exp\":" + exp + "}");
            // Same sub as the access token; GetToken's test swaps in a different sub to force an
            // error.
            CloudIdSettings.IdToken = Jwt("{\"sub\":\"auth0|abc\",\"email\":\"marie@example.fr\",\"solvivan\":\"" + SolviVanId + "\"}");
            CloudIdSettings.RefreshToken = "refresh-abc";
        }

        public void Dispose()
        {
            // CloudIdSettings is static, so clearing it keeps one test's tokens from reaching the
            // next.
            CloudIdSettings.AccessToken = CloudIdSettings.IdToken = CloudIdSettings.RefreshToken = null;
        }

        private static string Jwt(string payload)
        {
            // Base64url as JWT uses it: padding dropped, '+' to '-' and '/' to '_'.
            string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            // Header and payload with an empty signature after the last dot.
            return B64("{\"alg\":\"none\"}") + "." + B64(payload) + ".";
        }

        /// <summary>Runs the tool's Main on a config file and reads the result it prints.</summary>
        private JObject RunMain(string command)
        {
            string config = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
            // JsonConvert.ToString quotes and escapes the folder path, so backslashes stay valid
            // JSON.
            File.WriteAllText(config, "{ \"command\": \"" + command + "\", \"storagePartition\": \"cabinet-01\", \"configurationPath\": " + JsonConvert.ToString(folder) + " }");
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // Main takes a string array, so the array is wrapped as the single element of the
                // argument array.
                typeof(OAuth2).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { config } });
            }
            finally
            {
                // Restored in finally, because Invoke throws TargetInvocationException if Main
                // fails.
                Console.SetOut(console);
            }

            string text = output.ToString();
            // Skips any text printed before the JSON; output with no brace would make Substring
            // throw.
            return JObject.Load(new JsonTextReader(new StringReader(text.Substring(text.IndexOf("{", StringComparison.Ordinal)))));
        }

        [Fact]
        public void Main_Login_PrintsTheSignedInUserAndKeepsTheRefreshToken()
        {
            JObject result = RunMain("Login");

            Assert.Equal("OK", (string)result["Status"]);
            Assert.Equal(CloudIdSettings.AccessToken, (string)result["Bearer"]);
            Assert.Equal("abc", (string)result["CloudId"]);
            Assert.Equal("marie@example.fr", (string)result["Email"]);
            Assert.Equal(SolviVanId, (string)result["SolviVan"]);
            Assert.InRange(TimeSpan.Parse((string)result["ExpiresIn"]), TimeSpan.FromMinutes(55), TimeSpan.FromMinutes(61));
            // Single also asserts that exactly one file was written.
            Assert.Equal("refresh-abc", File.ReadAllText(Assert.Single(Directory.GetFiles(folder))));
        }

        [Fact]
        public void Main_CleanUp_RemovesTheStoredRefreshToken()
        {
            // Login first so there is a stored token for CleanUp to remove.
            RunMain("Login");

            JObject result = RunMain("CleanUp");

            Assert.Equal("OK", (string)result["Status"]);
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void GetToken_TurnsEveryFailureIntoAResult()
        {
            var config = new OAuth2Config { ConfigurationPath = folder };
            // Rebuilds the env and app configs on each call, so flags changed on config are picked
            // up.
            OAuth2Result Login() => OAuth2.GetToken(config, OAuthEnvConfigFactory.Create(config), OAuthAppConfigFactory.Create(config));

            // The ID token must be of the same user as the access token.
            CloudIdSettings.IdToken = Jwt("{\"sub\":\"auth0|other\"}");
            OAuth2Result otherUser = Login();
            Assert.Equal(OAuth2ResultStatus.Error, otherUser.Status);
            Assert.Contains("CloudIds read from tokens", otherUser.Error);

            // Nobody signs in: cancelled, or an error when the config asks for a silent sign-in.
            CloudIdSettings.AccessToken = null;
            // With no access token the interactive sign-in counts as cancelled;
            // SuppressInteractive turns that into an error.
            Assert.Equal(OAuth2ResultStatus.UserCancelled, Login().Status);
            config.SuppressInteractive = true;
            OAuth2Result silent = Login();
            Assert.Equal(OAuth2ResultStatus.Error, silent.Status);
            Assert.Contains("User interaction is required", silent.Error);
        }

        [Fact]
        public void OAuth2Config_ReadsTheJsonConfigWithItsDefaults()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(file, "{ \"command\": \"CleanUp\", \"app\": \"SageBusinessCloud\", \"env\": \"Qa\", \"suppressInteractive\": true }");
            var config = new OAuth2Config(file);
            Assert.Equal(OAuth2Command.CleanUp, config.Command);
            Assert.True(config.SuppressInteractive);
            // The named app and env set the audience and the sign-in domain.
            Assert.Equal("SBCDS/global", OAuthAppConfigFactory.Create(config).Audience);
            Assert.Equal("id-shadow.example", OAuthEnvConfigFactory.Create(config).Auth0Domain);

            File.WriteAllText(file, "{ }");
            config = new OAuth2Config(file);
            // An empty object falls back to Login with the default audience and domain.
            Assert.Equal(OAuth2Command.Login, config.Command);
            Assert.Equal("SLE/LinkUpApiProd", OAuthAppConfigFactory.Create(config).Audience);
            Assert.Equal("id.example", OAuthEnvConfigFactory.Create(config).Auth0Domain);

            File.WriteAllText(file, "{ \"env\": \"Prod\" }");
            // "Prod" is refused at construction with ArgumentException.
            Assert.Throws<ArgumentException>(() => new OAuth2Config(file));
        }
    }
}
