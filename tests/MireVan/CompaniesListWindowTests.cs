using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Xls;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan;
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Forms.Archiving;
using CalneLia.MireVan.Forms.Extraction;
using CalneLia.MireVan.Legacy.PortableMode;
using CalneLia.MireVan.Models;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.MireVan.Services.Models.CompanyActivation;
using CalneLia.MireVan.Services.Models.Extraction;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace Tests.MireVan
{
    /// <summary>The company list window (CompaniesForm), on a site the test makes.</summary>
    [Collection("WinForms")]
    public class CompaniesListWindowTests
    {
        private static (string site, Dossier company) Site(string code, params string[] settings) => SiteFixture.WithCompany(code, settings);

        [Fact]
        public void TheCompanyListWindowOpensOnTheSitesCompanies()
        {
            Site("LSW1", "Collaborateurs=ADMIN:admin");
            SiteCoala.siteCoalaClass.Connecter("ADMIN", "admin");
            SiteFixture.PrepareCompanyList();
            var form = new CompaniesForm(CompaniesDataSource.Sos);
            form.Show();
            Application.DoEvents();
            Assert.Contains(form.GetCompanies().Rows.Cast<DataRow>(), r => (string)r["Code"] == "LSW1");
            form.Close();
        }
    }
}
