// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections;
using System.IO;

namespace CalneLia.Kernel.Core.Common
{
    public static class ConfigurerCoala
    {
        /// <summary>The site's configuration, read from the site's settings (SiteSettings: site.settings, else appSettings).</summary>
        public static class configurerCoalaClass
        {
            public static ServicesConfig ServicesConfig { get; } = new ServicesConfig();
            public static SqlServerConfig SqlServerConfig { get; } = new SqlServerConfig();
            public static string SqlServerName { get { return SqlServerConfig.Server; } }
            public static string SqlDataBaseName { get { return SiteSettings.Get("SqlDataBase", "Coala"); } }
            public static string BankStatementsDirecory { get { return SiteSettings.Get("BankStatementsDirectory", Path.Combine(_RepertoireSite(), "releves")); } }

            public static void _InitConfigurer() { }

            /// <summary>The site folder (setting "RepertoireSite"; the current folder when unset).</summary>
            public static string _RepertoireSite()
            {
                return SiteSettings.Get("RepertoireSite") ?? Directory.GetCurrentDirectory();
            }

            public static string _RepertoireSiteLocal() { return SiteSettings.Get("LocalSiteFolder", _RepertoireSite()); }
            public static string _RepertoireDossiersLocal() { return Path.Combine(_RepertoireSiteLocal(), "dossiers"); }
            public static string _RepertoireEntiteLocal() { return Path.Combine(_RepertoireSiteLocal(), "entites"); }
            public static string _RepertoireUtilisateurs { get { return Path.Combine(_RepertoireSite(), "utilisateurs"); } }
            public static string _RepertoireUtilisateursLocal { get { return Path.Combine(_RepertoireSiteLocal(), "utilisateurs"); } }

            /// <summary>The logical disks and their folders: only the site's own.</summary>
            public static CalneLia.Kernel.Core.CoalaType.CoalaDictionary _Disques()
            {
                return new CalneLia.Kernel.Core.CoalaType.CoalaDictionary { { "SITE", _RepertoireSite() } };
            }

            /// <summary>The laptop's logical disks: the local site folder.</summary>
            public static CalneLia.Kernel.Core.CoalaType.CoalaDictionary _DisquesLocal()
            {
                return new CalneLia.Kernel.Core.CoalaType.CoalaDictionary { { "SITE", _RepertoireSiteLocal() } };
            }

            /// <summary>The laptop's companies folders: its companies folder with its logical name (the local SITE disk's "dossiers").</summary>
            public static CalneLia.Kernel.Core.CoalaType.CoalaCollection _DossiersLocal()
            {
                return CalneLia.Kernel.Core.CoalaType.CoalaCollection.Array(new CalneLia.Kernel.Core.CoalaType.CoalaAssociation(_RepertoireDossiersLocal(), "SITE:\\dossiers"));
            }

            /// <summary>The site's logical disks by their folder (folder to disk name).</summary>
            public static Hashtable _DisquesLogiques()
            {
                var names = new Hashtable();
                foreach (DictionaryEntry disk in _Disques()) names[disk.Value] = disk.Key;
                return names;
            }

            /// <summary>The firms (billing entities) kept on the laptop, by their configuration name (setting "EntitesLocales", names separated by ';') with their folder.</summary>
            public static CalneLia.Kernel.Core.CoalaType.CoalaCollection _EntitesLocales()
            {
                var entities = new CalneLia.Kernel.Core.CoalaType.CoalaCollection();
                foreach (var name in SiteSettings.Get("EntitesLocales", "").Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
                    entities.Add(new CalneLia.Kernel.Core.CoalaType.CoalaAssociation(name.Trim(), Path.Combine(_RepertoireEntiteLocal(), name.Trim())));
                return entities;
            }

            public static bool _EstLocal() { return SiteSettings.Get("Local", "false") == "true"; }
            /// <summary>Whether the site spans several sites (setting "MultiSites").</summary>
            public static bool _EstMultiSites() { return SiteSettings.Get("MultiSites", "false") == "true"; }
            public static bool _EnDev() { return SiteSettings.Get("Dev", "false") == "true"; }
            public static bool _TestCompta() { return false; }
            public static bool _NouvelleGestionDesContacts() { return true; }
            public static int _MaxWaitingBatches() { return int.Parse(SiteSettings.Get("MaxWaitingBatches", "10")); }
            public static string GetHttpServerRootUrl() { return SiteSettings.Get("HttpServerRootUrl", "http://127.0.0.1:8080"); }
            public static string GetLinkUpEnv() { return SiteSettings.Get("LinkUpEnv", "local"); }
            public static string _GetAppInsightAccount() { return null; }
        }
    }
}
