/*
 * Builds the SolviVan migration service on a new site from the site's contacts and collaborators
 * services plus the checker, with collaborators, Email.CODE and CloudId.CODE set through site
 * settings. The tests cover several things: the users page of the wizard, the status and error the
 * checker gives each kind of address or cloud id, the clearing of shared cloud ids when that page
 * is shown, and the authentication method kept across a new site object. Each test starts from its
 * own settings file, so statuses depend only on the settings it passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan.Forms.SolviVanMigration;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Models;
using CalneLia.MireVan.Services;
using Xunit;

namespace Tests.MireVan
{
    /// <summary>
    /// Kept in the WinForms collection so it does not run in parallel with others that reset the
    /// process-wide site and settings.
    /// </summary>
    [Collection("WinForms")]
    public class SolviVanMigrationTests
    {
        /// <summary>The migration service as DependencyManager builds it, on a site of those settings (its collaborators and their e-mails and cloud ids).</summary>
        private static SolviVanMigrationService Service(params string[] settings)
        {
            // These settings are appended after the fixture's own lines, which include
            // Collaborateurs=ADMIN:admin; the tests expect the collaborators from the
            // Collaborateurs line given here.
            SiteFixture.Create(settings);
            var site = SiteCoala.siteCoalaClass._LeSite();
            return new SolviVanMigrationService(site.ContactsService, site.CollaboratorsService, new SolviVanMigrationChecker());
        }

        [Fact]
        public void TheWizardListsTheCollaboratorsAndBlocksNextWhileOneIsBlocked()
        {
            var service = Service("Collaborateurs=ADMIN:admin;BOB:bob", "Email.ADMIN=admin@cabinet.fr");
            using (var wizard = new SolviVanMigrationWizard())
            {
                var presenter = new SolviVanMigrationPresenter(wizard, service, new SolviVanUserDataTableMapper());
                Assert.Same(presenter, wizard.Presenter);
                wizard.Show();
                wizard.SetCurrentWizardPage(SolviVanMigrationWizardPage.CheckUsersPage);

                Assert.Equal(SolviVanMigrationWizardPage.CheckUsersPage, wizard.GetCurrentWizardPage());
                var grid = (System.Windows.Forms.DataGridView)typeof(SolviVanMigrationWizard).GetField("usersGrid", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(wizard);
                // Codes show in lower case in the first column, so ADMIN and BOB appear as admin
                // and bob.
                Assert.Equal(new object[] { "admin", "bob" }, grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => r.Cells[0].Value));
                // BOB has no Email.BOB setting; the checker test below shows that this gives
                // MissingEmail and Blocked, which keeps Next disabled.
                Assert.False(wizard.WizardNextButton.Enabled);
                wizard.Close();
            }
        }

        [Fact]
        public void TheCheckerBlocksMissingInvalidAndSharedEmailsAndSharedCloudIds()
        {
            // Cases: OK has a valid e-mail and no cloud id; DONE also has a cloud id; NONE has no
            // e-mail; BAD's e-mail is not an address; TWIN1 and TWIN2 share an e-mail; C1 and C2
            // share the cloud id same.
            var users = Service("Collaborateurs=OK:a;DONE:a;NONE:a;BAD:a;TWIN1:a;TWIN2:a;C1:a;C2:a", "Email.OK=ok@cabinet.fr", "Email.DONE=done@cabinet.fr", "CloudId.DONE=c1",
                "Email.BAD=not-an-email", "Email.TWIN1=twin@cabinet.fr", "Email.TWIN2=twin@cabinet.fr", "Email.C1=c1@cabinet.fr", "CloudId.C1=same", "Email.C2=c2@cabinet.fr", "CloudId.C2=same")
                .GetCollaborators().ToDictionary(u => u.Code);

            Assert.Equal(SolviVanMigrationStatus.ReadyToMigrate, users["ok"].MigrationStatus);
            Assert.Equal(SolviVanMigrationStatus.Migrated, users["done"].MigrationStatus);
            Assert.Equal(SolviVanMigrationError.MissingEmail, users["none"].MigrationError);
            Assert.Equal(SolviVanMigrationError.InvalidEmail, users["bad"].MigrationError);
            Assert.Equal(SolviVanMigrationError.DuplicatedEmail, users["twin1"].MigrationError);
            Assert.Equal(SolviVanMigrationError.DuplicatedCloudId, users["c2"].MigrationError);
            Assert.All(new[] { "none", "bad", "twin1", "twin2", "c1", "c2" }, c => Assert.Equal(SolviVanMigrationStatus.Blocked, users[c].MigrationStatus));
        }

        [Fact]
        public void ShowingTheUsersPageFixesSharedCloudIdsOnceAndTheTableKeepsTheStatus()
        {
            var service = Service("Collaborateurs=C1:a;C2:a", "Email.C1=c1@cabinet.fr", "CloudId.C1=same", "Email.C2=c2@cabinet.fr", "CloudId.C2=same");
            using (var wizard = new SolviVanMigrationWizard())
            {
                new SolviVanMigrationPresenter(wizard, service, new SolviVanUserDataTableMapper());
                wizard.Show();
                // Showing the users page is the step that rewrites the shared cloud ids, which the
                // asserts after the wizard closes then read back.
                wizard.SetCurrentWizardPage(SolviVanMigrationWizardPage.CheckUsersPage);
                wizard.Close();
            }

            // Both shared ids are set to empty in the settings, not just one of them.
            Assert.Equal(new[] { "", "" }, new[] { SiteSettings.Get("CloudId.C1"), SiteSettings.Get("CloudId.C2") });
            // Collaborators are read again after the wizard, so the table reflects the cleared
            // ids: each now has a valid, distinct e-mail and no cloud id, and so shows
            // ReadyToMigrate.
            DataTable table = new SolviVanUserDataTableMapper().CreateTable(service.GetCollaborators());
            Assert.Equal(new[] { "ReadyToMigrate", "ReadyToMigrate" }, table.Rows.Cast<DataRow>().Select(r => (string)r["MigrationStatus"]));
        }

        [Fact]
        public void TheSolviVanSignInIsKeptAcrossANewStart()
        {
            var service = Service("Email.ADMIN=admin@cabinet.fr");
            // The site object is process-wide, so the current one is kept and put back in finally,
            // so later tests do not get the replaced object.
            var started = SiteCoala.siteCoalaClass.LeSite;
            try
            {
                Assert.Equal(AuthenticationMethod.Sage, started.GetAuthenticationMethod());
                service.EnableSolviVanAuthentication();
                // A new SiteEs built after the switch must still report SolviVan, so the method
                // comes from what EnableSolviVanAuthentication stored rather than from the old
                // object.
                SiteCoala.siteCoalaClass.LeSite = new SiteEs();
                Assert.Equal(AuthenticationMethod.SolviVan, SiteCoala.siteCoalaClass._LeSite().GetAuthenticationMethod());
            }
            finally
            {
                SiteCoala.siteCoalaClass.LeSite = started;
            }
        }
    }
}
