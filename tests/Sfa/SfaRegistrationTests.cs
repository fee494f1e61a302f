/*
 * Drives the registration wizard and then the activation wizard from the started program's
 * container, with the program's cloud handler swapped for scripted answers. A local handler lists
 * three product instances for the business, answers 404 for any other business, serves one address
 * locale and refuses everything else with 500, including client creation. WhenShown runs a script
 * of clicks inside each modal dialog and stores any exception in a static field, which is asserted
 * once the dialog returns. Activation is confirmed twice: once while client creation fails, then
 * after the handler is swapped to accept POSTs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan.IoC;
using CalneLia.MireVan.Services;
using CalneLia.SfaConnector.Forms;
using CalneLia.SfaConnector.Models;
using CalneLia.SfaConnector.Storage;
using Newtonsoft.Json.Linq;
using Tests.BusinessCloud;
using Tests.MireVan;
using Xunit;

namespace Tests.Sfa
{
    /// <summary>The registration and activation wizards as MilaNixModel opens them, from the started program's container, its cloud at the local server.</summary>
    [Collection("WinForms")]
    public class SfaRegistrationTests
    {
        /// <summary>
        /// Tenant is shared by the client-management instance and the cancelled one. The desktop
        /// instance gets its own tenant, so only the client-management tenant ends up registered.
        /// </summary>
        private static readonly Guid Business = Guid.NewGuid(), Tenant = Guid.NewGuid(), ClientManagement = Guid.NewGuid(), Desktop = Guid.NewGuid();

        /// <summary>
        /// Marks the answer as page 1 of 1 total page.
        /// </summary>
        private static LocalServer.Answer Paged(object items) => new LocalServer.Answer { Json = items, Headers = { ["X-Page"] = "1", ["X-Total-Pages"] = "1" } };

        /// <summary>
        /// The name is "Produit " plus the code, which is where the combo text "Produit
        /// clientmanagement (clientmanagement)" comes from.
        /// </summary>
        private static object Instance(Guid id, Guid tenant, string code, string status) => new { id, businessId = Business, tenantId = tenant, productCode = code, name = "Produit " + code, productType = "Business", status };

        /// <summary>
        /// An exception thrown inside the Shown handler would surface in the dialog's message loop,
        /// so it is kept here and asserted after OpenDialog returns.
        /// </summary>
        private static Exception failure;

        /// <summary>Once the wizard shows, does what the user does (by the controls' names; a failure kept for after), then closes it if it is still open.</summary>
        private static void WhenShown(object view, Action<Func<string, Control>, Action<string>> user)
        {
            var wizard = (Form)view;
            // Searches nested controls too; Single throws unless exactly one control has the name,
            // and that throw is caught into failure.
            Control Find(string name) => wizard.Controls.Find(name, true).Single();
            // Subscribed before OpenDialog, so the script runs once the modal form is up and its
            // message loop can process the clicks.
            wizard.Shown += (s, e) =>
            {
                try { user(Find, name => ((Button)Find(name)).PerformClick()); } catch (Exception ex) { failure = ex; }
                // Setting DialogResult on a modal form closes it, so a script that leaves the
                // wizard open still lets OpenDialog return instead of blocking the test.
                if (wizard.DialogResult == DialogResult.None) wizard.DialogResult = DialogResult.Cancel;
            };
        }

        [Fact]
        public void RegistrationStoresTheChosenInstances_ActivationActivatesOnceTheCloudMakesEveryCompany_ThenANewCompanyIsMadeThere()
        {
            var program = StartedProgram.Instance;
            // Removes any stored registration, so the registered state asserted later comes only
            // from this run.
            File.Delete(SfaInfoFileStorage.FilePath);
            // Folder order MARTIN then DURAND is the order expected in the posted names.
            var groupe = new GroupeDeDossiers { Code = "SFA", Nom = "Clients SFA" };
            groupe.AjouterDossierDeNom_("MARTIN").Valeurs["personneJuridique"] = "Personne morale";
            groupe.AjouterDossierDeNom_("DURAND").Valeurs["personneJuridique"] = "Personne physique";
            // Leaves the site with only this group, so these folders are the only companies.
            SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.Clear();
            SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.Add(groupe);
            var programAnswers = program.Erm.Handler;
            // An unknown business id still hits "/product-instances" but not the business URL, so
            // it gets 404. Every POST falls through to 500.
            Func<LocalServer.Request, LocalServer.Answer> refusing = r =>
                r.Url.Contains($"/v2/businesses/{Business}/product-instances") ? Paged(new[] { Instance(ClientManagement, Tenant, "clientmanagement", "Active"), Instance(Desktop, Guid.NewGuid(), "desktop", "Active"), Instance(Guid.NewGuid(), Tenant, "old", "Cancelled") })
                : r.Url.Contains("/product-instances") ? new LocalServer.Answer { Status = 404 }
                : r.Url.Contains("/address-locales") ? Paged(new[] { new { id = Guid.NewGuid(), name = "FR" } })
                : new LocalServer.Answer { Status = 500 };
            program.Erm.Handler = refusing;
            try
            {
                var sfa = DependencyManager.GetRequiredService<CalneLia.Kernel.Model.Site.ISfaService>();
                var registration = DependencyManager.GetRequiredService<SfaRegistrationPresenter>();
                string unknown = null, unchosen = null;
                int offered = 0;
                string shown = null;
                WhenShown(registration.View, (find, click) =>
                {
                    // A random business id gets 404, and the wizard reports the products as
                    // unreadable.
                    find("businessId").Text = Guid.NewGuid().ToString();
                    click("search");
                    unknown = find("error").Text;
                    find("businessId").Text = Business.ToString();
                    click("search");
                    // Confirming before choosing any instance leaves the error asking for both
                    // products.
                    click("ok");
                    unchosen = find("error").Text;
                    var clientManagement = (ComboBox)find("clientManagement");
                    // The business lists three instances but two are offered. Index 0 is the
                    // client-management instance and index 1 of the desktop list is the desktop
                    // one, as the stored ids show.
                    offered = clientManagement.Items.Count;
                    clientManagement.SelectedIndex = 0;
                    shown = clientManagement.Text;
                    ((ComboBox)find("desktop")).SelectedIndex = 1;
                    click("ok");
                });

                var signedIn = SiteCoala.siteCoalaClass._CollaborateurConnecte();
                SiteCoala.siteCoalaClass._CollaborateurConnecte_(null);
                // Signed out, the owner check refuses as its caller reads it: the inner exception of the result.
                Assert.StartsWith("Seul l'administrateur", Assert.Throws<AggregateException>(() => registration.IsTheConnectedCollaboratorTheOwner(default).Result).InnerException.Message);
                SiteCoala.siteCoalaClass._CollaborateurConnecte_(signedIn);
                // Nothing is stored yet, so the migration check passes before the dialog.
                Assert.True(registration.CheckNoOtherGeServerHasMigratedAsync(default).Result);
                registration.View.OpenDialog(null);
                Assert.Null(failure);

                Assert.StartsWith("Les produits du cabinet n'ont pas pu être lus", unknown);
                Assert.Equal("Choisissez le produit de gestion des clients et celui de ce poste.", unchosen);
                Assert.Equal(2, offered);
                Assert.Equal("Produit clientmanagement (clientmanagement)", shown);
                var info = DependencyManager.GetRequiredService<ISfaInfoStorage>().ReadAsync().Result;
                Assert.Equal((ClientManagement, Tenant, "clientmanagement"), (info.ClientManagementProductInstance.Id, info.ClientManagementProductInstance.TenantId, info.ClientManagementProductInstance.ProductCode));
                Assert.Equal((Desktop, "desktop"), (info.DesktopProductInstance.Id, info.DesktopProductInstance.ProductCode));
                Assert.True(sfa.IsSfaRegistered());
                Assert.False(sfa.IsSfaActivated());
                // the start checks the tenant it is given (-tenantID) against the registered one
                Assert.Equal(Tenant.ToString(), DependencyManager.GetRequiredService<CalneLia.MireVan.Services.Sfa.MilaNixsStartup>().ConfiguredTenantId);
                Assert.False(sfa.CreateSfaFolder("MARTIN")); // not activated yet: no cloud client is made
                // The same check now throws, because the registration just stored makes the server
                // count as already registered.
                Assert.Contains("déjà inscrit", Assert.Throws<AggregateException>(() => registration.CheckNoOtherGeServerHasMigratedAsync(default).Result).InnerException.Message);

                // Cleared so the posted list holds only activation's requests.
                program.Erm.Requests.Clear();
                var activation = DependencyManager.GetRequiredService<SfaActivationPresenter>();
                var told = new System.Collections.Generic.List<bool>();
                string refused = null;
                // Each call appends the activation result, so the list records one entry per
                // confirmation.
                activation.OnSfaActivatedAction = told.Add;
                WhenShown(activation.View, (find, click) =>
                {
                    click("ok");
                    // Under the refusing handler both client POSTs get 500 and activation stays
                    // off.
                    refused = find("error").Text;
                    Assert.False(sfa.IsSfaActivated());
                    // the cloud now makes the clients: the activation confirmed again succeeds
                    program.Erm.Handler = r => r.Method == "POST" ? (r.Url.EndsWith("/connect") ? new LocalServer.Answer { Status = 204 } : LocalServer.Ok(new { id = Guid.NewGuid() }, 201)) : refusing(r);
                    click("ok");
                });

                activation.View.OpenDialog(null);
                Assert.Null(failure);

                var posted = program.Erm.Requests.Where(r => r.Method == "POST").Select(r => r.Url.EndsWith("/connect") ? "connect" : (string)JObject.Parse(r.Body)["name"]).ToList();
                // The first confirmation tries both companies despite the 500s. The second posts
                // MARTIN, then a connect, then DURAND.
                Assert.Equal(new[] { "MARTIN", "DURAND", "MARTIN", "connect", "DURAND" }, posted);
                // False from the failed confirmation, true from the second.
                Assert.Equal(new[] { false, true }, told);
                Assert.EndsWith("relancez l'activation.", refused);
                Assert.True(sfa.IsSfaActivated());
                info = DependencyManager.GetRequiredService<ISfaInfoStorage>().ReadAsync().Result;
                Assert.Equal((ClientManagement, Tenant, Desktop), (info.ClientManagementProductInstance.Id, info.ClientManagementProductInstance.TenantId, info.DesktopProductInstance.Id));
                // Every company now carries a cloud id.
                Assert.All(DependencyManager.GetRequiredService<ICompaniesService>().GetCompanies(), c => Assert.NotEqual(Guid.Empty, c.ErmId));

                // Activated, a company created on the site becomes a cloud client.
                groupe.AjouterDossierDeNom_("NOUVEAU").Valeurs["personneJuridique"] = "Personne morale";
                program.Erm.Requests.Clear();
                Assert.True(sfa.CreateSfaFolder("NOUVEAU"));
                // The first POST creates the client under the registered tenant.
                Assert.Equal($"/v2/tenant/{Tenant}/clients", program.Erm.Requests.First(r => r.Method == "POST").Url);
                Assert.NotEqual(Guid.Empty, DependencyManager.GetRequiredService<ICompaniesService>().GetCompanyByCode("NOUVEAU").ErmId);
            }
            finally
            {
                // Restores the shared program's handler even when an assertion fails.
                program.Erm.Handler = programAnswers;
            }
        }
    }
}
