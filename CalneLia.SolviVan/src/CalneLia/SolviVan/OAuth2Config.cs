/*
 * Holds the settings for one OAuth2 run. They come either from the fixed defaults of the
 * parameterless constructor or from a JSON object read by Load. Load overwrites every property
 * from its key, using null for missing string keys and fixed fallbacks for missing flags and enum
 * keys. The factories then read App and Env from this object, and Main reads Command.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;

namespace CalneLia.SolviVan
{
    public class OAuth2Config
    {
        public string StoragePartition { get; set; } = string.Empty;
        public OAuth2Config()
        {
            // Command is not assigned here, so it keeps the enum's default value.
            ConfigurationPath = null;
            SuppressInteractive = false;
            Verbose = false;
            App = OAuth2App.Linkup;
            Env = OAuth2Env.Production;
        }

        public OAuth2Config(string config)
        {
            // Reads the whole file and parses it as one JSON object; a missing file or invalid
            // JSON throws out of the constructor. A JSON literal null makes Load return early. In
            // that case App and Env stay at their enum defaults, not Linkup and Production.
            Load(Newtonsoft.Json.JsonConvert.DeserializeObject<JObject>(File.ReadAllText(config)));
        }

        /// <summary>
        /// OAuth client configuration path
        /// </summary>
        public string ConfigurationPath { get; set; }

        /// <summary>
        /// Set TRUE to use silent mode without user interaction
        /// </summary>
        public bool SuppressInteractive { get; set; }

        /// <summary>
        /// OAuth previously granted bearer
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Path to token previously granted bearer
        /// </summary>
        public string TokenPath { get; set; }

        public OAuth2Command Command { get; set; }

        public bool Verbose { get; set; }

        /// <summary>
        /// Select OAuth application configuration
        /// </summary>
        public OAuth2App App { get; set; }

        /// <summary>
        /// Select target OAuth environment
        /// </summary>
        public OAuth2Env Env { get; set; }

        /// <summary>
        /// User email to login
        /// </summary>
        public string Email { get; set; }

        public void Load(JObject element)
        {
            if (element == null)
            {
                return;
            }
            // An absent key casts to null, so a missing storagePartition replaces the empty-string
            // initializer with null.
            StoragePartition = (string)element["storagePartition"];
            ConfigurationPath = (string)element["configurationPath"];
            SuppressInteractive = element["suppressInteractive"] != null ? (bool)element["suppressInteractive"] : false;
            TokenPath = (string)element["tokenPath"];
            Token = (string)element["token"];
            // Enum.Parse is case-sensitive and throws ArgumentException for a name that matches no
            // member. A missing command defaults to Login, and app and env below follow the same
            // pattern.
            Command = element["command"] == null ? OAuth2Command.Login : (OAuth2Command)Enum.Parse(typeof(OAuth2Command), (string)element["command"]);
            Email = (string)element["email"];
            Verbose = element["verbose"] != null ? (bool)element["verbose"] : false;
            App = element["app"] == null ? OAuth2App.Linkup : (OAuth2App)Enum.Parse(typeof(OAuth2App), (string)element["app"]);
            Env = element["env"] == null ? OAuth2Env.Production : (OAuth2Env)Enum.Parse(typeof(OAuth2Env), (string)element["env"]);
        }
    }
}
