// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>The site configuration, read from the site's settings file.</summary>
    public class ConfigurerCoalaClass : CalneLia.Kernel.Core.CoalaType.CoalaClass
    {
        public ServicesConfig ServicesConfig { get; } = new ServicesConfig();
        public SqlServerConfig SqlServerConfig { get; } = new SqlServerConfig();
        public string SqlServerName { get { return SqlServerConfig.Server; } }
        public string SqlDataBaseName { get { return SiteSettings.Get("SqlDataBase", "Coala"); } }
        public string BankStatementsDirecory { get { return SiteSettings.Get("BankStatementsDirectory", System.IO.Path.Combine(_RepertoireSite(), "releves")); } }

        public void _InitConfigurer() { }
        /// <summary>The site folder: the SiteFolder setting, else the host's appSettings "RepertoireSite", else a temp folder.</summary>
        public string _RepertoireSite() { return SiteSettings.Get("SiteFolder", System.Configuration.ConfigurationManager.AppSettings["RepertoireSite"] ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "calnelia-site")); }
        public string _RepertoireSiteLocal() { return SiteSettings.Get("LocalSiteFolder", _RepertoireSite()); }
        public string _RepertoireDossiersLocal() { return System.IO.Path.Combine(_RepertoireSiteLocal(), "dossiers"); }
        public string _RepertoireEntiteLocal() { return System.IO.Path.Combine(_RepertoireSiteLocal(), "entites"); }
        public string _RepertoireUtilisateurs { get { return System.IO.Path.Combine(_RepertoireSite(), "utilisateurs"); } }
        public string _RepertoireUtilisateursLocal { get { return System.IO.Path.Combine(_RepertoireSiteLocal(), "utilisateurs"); } }
        public bool _EstLocal() { return SiteSettings.Get("Local", "false") == "true"; }
        public bool _EnDev() { return SiteSettings.Get("Dev", "false") == "true"; }
        public bool _TestCompta() { return false; }
        public bool _NouvelleGestionDesContacts() { return true; }
        public int _MaxWaitingBatches() { return int.Parse(SiteSettings.Get("MaxWaitingBatches", "10")); }
        public string GetHttpServerRootUrl() { return SiteSettings.Get("HttpServerRootUrl", "http://127.0.0.1:8080"); }
        public string GetLinkUpEnv() { return SiteSettings.Get("LinkUpEnv", "local"); }
        public string _GetAppInsightAccount() { return null; }
        /// <summary>The logical disks and their folders: only the site's own.</summary>
        public System.Collections.Hashtable _Disques() { return new System.Collections.Hashtable { { "SITE", _RepertoireSite() } }; }
    }
}
