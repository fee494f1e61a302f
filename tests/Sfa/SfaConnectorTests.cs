/*
 * Runs the connector's folder, user, migration, settings and ledger jobs through the started
 * program's dependency container, answering its cloud calls from a local HTTP server. Each test
 * calls Site first, which swaps in its own request handler, stores activated SFA info for Tenant
 * and leaves the site with one fresh folder group; each test puts the previous handler back in its
 * finally through RestoreCloud. Jobs that may open modal windows go through OffTheWindowsThread,
 * which pumps the WinForms messages while the job runs and answers every dialog. Because the
 * program, its site and the static restore and Cloud fields are shared, the class sits in the
 * "WinForms" collection, which keeps xUnit from running it in parallel with that collection's
 * other classes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalneLia.Core.Model.Accounting;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan.IoC;
using CalneLia.MireVan.Services;
using CalneLia.SfaConnector;
using CalneLia.SfaConnector.Exceptions;
using CalneLia.SfaConnector.FolderManagement;
using CalneLia.SfaConnector.Forms;
using CalneLia.SfaConnector.Migration.Folder;
using CalneLia.SfaConnector.Models;
using CalneLia.SfaConnector.Storage;
using Newtonsoft.Json.Linq;
using Tests.BusinessCloud;
using Tests.MireVan;
using Xunit;

namespace Tests.Sfa
{
    /// <summary>The SFA connector's jobs from the started program's container (DependencyManager), on its site, its cloud at the local server.</summary>
    [Collection("WinForms")]
    public class SfaConnectorTests
    {
        /// <summary>
        /// One tenant for the whole class: Site stores it in the SFA info, and the tests pass it to
        /// the repositories and build expected URLs from it.
        /// </summary>
        private static readonly Guid Tenant = Guid.NewGuid();
        private static readonly CancellationToken None = CancellationToken.None;
        /// <summary>
        /// Unix milliseconds, the form the createdAt and updatedAt fields take in the cloud answers
        /// below.
        /// </summary>
        private static long Now => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        /// <summary>A cloud client's SIRET, as the cloud gives it.</summary>
        private static object[] Siret(string number) => new object[] { new { id = Guid.NewGuid(), registrationNumber = number, registrationNumberType = new { id = "02fdb001-877f-f964-c069-506b8de8bf2e" } } };

        /// <summary>
        /// The paging headers mark page 1 as the only page of the answer.
        /// </summary>
        private static LocalServer.Answer Paged(object items) => new LocalServer.Answer { Json = items, Headers = { ["X-Page"] = "1", ["X-Total-Pages"] = "1" } };

        /// <summary>The cloud's answers to the migration and the updates: locales, clients and their details made (a new id each), the rest done.</summary>
        private static LocalServer.Answer Erm(LocalServer.Request r) =>
            r.Url.Contains("/address-locales") ? Paged(new[] { new { id = Guid.NewGuid(), name = "FR" } })
            : r.Url.EndsWith("/connect") ? new LocalServer.Answer { Status = 204 }
            : r.Method == "POST" ? LocalServer.Ok(new { id = Guid.NewGuid() }, 201)
            : new LocalServer.Answer { Status = 204 };

        /// <summary>
        /// The started program, SFA registered and activated on Tenant, its site holding one group of those companies
        /// ("CODE" or "CODE:legal person"), its cloud answering as given until the test ends.
        /// </summary>
        private static GroupeDeDossiers Site(Func<LocalServer.Request, LocalServer.Answer> cloud, params string[] companies)
        {
            // Getting Instance gives the program started for the tests; its Erm server becomes
            // Cloud for the test's assertions.
            var program = StartedProgram.Instance;
            Cloud = program.Erm;
            // The handler in place before is captured so that restore can put it back, even when
            // another test's Site had set it.
            var before = program.Erm.Handler;
            program.Erm.Handler = cloud;
            restore = () => program.Erm.Handler = before;
            // Cleared so a test's assertions on Requests see only the calls made after this point.
            program.Erm.Requests.Clear();
            DependencyManager.GetRequiredService<ISfaInfoStorage>().StoreAsync(new SfaInfo
            {
                ActivationStatus = SfaActivationStatus.Activated, IsSfaEnabled = true,
                ClientManagementProductInstance = new ProductInstanceInfo { Id = Guid.NewGuid(), TenantId = Tenant }, DesktopProductInstance = new ProductInstanceInfo { ProductCode = "ge" }
            }).Wait();
            // The code takes four hex characters of a new GUID, so each call makes a group with
            // its own code.
            var groupe = new GroupeDeDossiers { Code = "SFA" + Guid.NewGuid().ToString("N").Substring(0, 4), Nom = "Clients SFA" };
            // Each entry splits on ':'; "BRAVO:Personne physique" gives the folder BRAVO with that
            // legal form, and "ALPHA" alone gets "Personne morale".
            foreach (var company in companies.Select(c => c.Split(':')))
                groupe.AjouterDossierDeNom_(company[0]).Valeurs["personneJuridique"] = company.Length > 1 ? company[1] : "Personne morale";
            // Clearing the site's groups first leaves this group as the only one, and the commit
            // saves it before the job reads the site.
            SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.Clear();
            SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.Add(groupe);
            SiteCoala.siteCoalaClass._LeSite().Database.Commit();
            return groupe;
        }

        /// <summary>
        /// Set by the latest Site call; holds the step that puts the cloud's previous handler back.
        /// </summary>
        private static Action restore;

        /// <summary>The cloud of the started program (the local server).</summary>
        private static LocalServer Cloud;

        /// <summary>
        /// The null check covers a run where no Site call has set restore yet.
        /// </summary>
        private static void RestoreCloud() => restore?.Invoke();

        /// <summary>
        /// Runs the job off the windows' thread, as the program's callers do; the user confirms each window the job
        /// opens (the SFA client creation: in the group given) and closes its messages.
        /// </summary>
        private static T OffTheWindowsThread<T>(Func<Task<T>> job, string group = null)
        {
            // The windows' owner is a main window of this thread (the started one may be another test's), its page loaded (WebView2 does not load under Mono).
            var mainForm = typeof(CalneLia.MireVan.App).GetProperty("MainForm");
            // MainForm is set through reflection; the started form is kept to be put back in the
            // finally block.
            var started = mainForm.GetValue(CalneLia.MireVan.App.Instance);
            // CreateControl gives the owner its window handle, so windows it owns can be shown and
            // invoked on this thread.
            var owner = new Form();
            owner.CreateControl();
            mainForm.SetValue(CalneLia.MireVan.App.Instance, owner);
            // Set so code that waits for the main window's page goes on; it is reset when the job
            // ends.
            CalneLia.MireVan.Forms.MainForm.MireVanControlReadyEvent.Set();
            try
            {
                // The job runs on a pool thread, so this thread stays free to pump the modal
                // windows the job opens.
                var task = Task.Run(job);
                var seen = new HashSet<Form>();
                // Every 50 ms the loop processes pending messages and then looks for newly shown
                // modal forms.
                while (!task.Wait(50))
                {
                    Application.DoEvents();
                    // The list is copied because closing a form changes OpenForms; seen.Add is
                    // false for a form met before, so each form is answered once.
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList().Where(f => f.Modal && f.Visible && seen.Add(f)))
                        form.BeginInvoke(new Action(() =>
                        {
                            // BeginInvoke runs this inside the form's own modal loop: the creation
                            // dialog gets the group and is accepted, any other modal window is
                            // closed.
                            if (form is SfaClientCreationDialog dialog)
                            {
                                dialog.FolderGroup = group;
                                ((Button)dialog.AcceptButton).PerformClick();
                            }
                            else form.Close();
                        }));
                }
                // Result rethrows a job failure wrapped in an AggregateException.
                return task.Result;
            }
            finally
            {
                // The event, the program's main form and the owner are put back or released even
                // when the job failed.
                CalneLia.MireVan.Forms.MainForm.MireVanControlReadyEvent.Reset();
                mainForm.SetValue(CalneLia.MireVan.App.Instance, started);
                owner.Dispose();
            }
        }

        [Fact]
        public void FolderLink_ACloudClientLinkedTwiceGivesOneFolder_KeepingItsIdAndSiret()
        {
            Guid c1 = Guid.NewGuid(), c2 = Guid.NewGuid();
            var created = Now;
            // Only the two known client ids get an answer; any other client URL gets 404.
            var groupe = Site(r =>
                r.Url.Contains("/clients/" + c1) ? LocalServer.Ok(new { id = c1, name = "Lefebvre SARL", clientCode = "LEFEB", additionalRegistrationNumbers = Siret("12345678900012"), createdAt = created, updatedAt = created })
                : r.Url.Contains("/clients/" + c2) ? LocalServer.Ok(new { id = c2, name = "Roux & Fils", additionalRegistrationNumbers = Siret("98765432100034"), createdAt = created })
                : new LocalServer.Answer { Status = 404 });
            var repository = DependencyManager.GetRequiredService<ISfaFoldersRepository>();
            var site = SiteCoala.siteCoalaClass._LeSite();
            try
            {
                // The creation dialog that opens is accepted with the test group, so the folder
                // lands there.
                var first = OffTheWindowsThread(() => repository.GetOrCreateFolderByErmClientIdAsync(Tenant, c1, None), groupe.Nom);
                // Linking the same cloud client again is expected to return the folder already
                // made, with the same institution id.
                var again = OffTheWindowsThread(() => repository.GetOrCreateFolderByErmClientIdAsync(Tenant, c1, None), groupe.Nom);
                var second = OffTheWindowsThread(() => repository.GetOrCreateFolderByErmClientIdAsync(Tenant, c2, None), groupe.Nom);
                // a client the cloud does not give (the user is told) makes no folder
                Assert.Null(OffTheWindowsThread(() => repository.GetOrCreateFolderByErmClientIdAsync(Tenant, Guid.NewGuid(), None), groupe.Nom));
                // GetAwaiter().GetResult() surfaces the ArgumentException itself rather than an
                // AggregateException.
                Assert.Throws<ArgumentException>(() => repository.GetOrCreateFolderByErmClientIdAsync(Tenant, Guid.Empty, None).GetAwaiter().GetResult());

                // The first folder takes its clientCode; the second client has none, and the
                // expected code is its name in capitals with the space and '&' dropped.
                Assert.Equal(new[] { "LEFEB", "ROUXFILS" }, groupe.Dossiers.Cast<Dossier>().Select(d => d.Code));
                Assert.Equal(first.InstitutionId, again.InstitutionId);
                Assert.Equal((c1, "Lefebvre SARL", "12345678900012"), (again.ErmId.Value, again.CompanyPerson.Name, again.CompanyPerson.Siret));
                Assert.Equal((c2, "98765432100034"), (second.ErmId.Value, second.CompanyPerson.Siret));

                // The site opened again holds the folder with its cloud id and SIRET, and lists it as a cloud client.
                SiteCoala.siteCoalaClass.LeSite = new SiteEs();
                var folder = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_("LEFEB");
                Assert.Equal(("Lefebvre SARL", groupe.Nom), (folder.Nom, folder.Groupe.Nom));
                Assert.Equal("12345678900012", folder.DossierPermanent.Valeurs["Siret"]);
                var linked = SiteCoala.siteCoalaClass._LeSite().ContactsService.GetCompanyByErmClientId(c1);
                Assert.Equal((first.InstitutionId, "12345678900012"), (linked.InstitutionId, linked.CompanyPerson.Siret));
                Assert.Equal(c1, DependencyManager.GetRequiredService<ICompaniesService>().GetCompanyByCode("LEFEB").ErmId);
            }
            finally
            {
                // The site object read before the test is put back.
                SiteCoala.siteCoalaClass.LeSite = site;
                RestoreCloud();
            }
        }

        [Fact]
        public void FolderSync_BringsTheCloudsChangesIntoTheFolder_OnlyWhenChanged_AndSendsTheLocalOnes()
        {
            var c = Guid.NewGuid();
            // One minute ago, so that a later updatedAt of Now + 60000 counts as newer.
            var before = Now - 60000;
            object client = new { id = c, name = "Dupont et Fils", additionalRegistrationNumbers = Siret("11122233300044"), createdAt = before, updatedAt = before };
            // The lambda reads the variable client at each request, so assigning client later
            // changes what the cloud answers.
            var groupe = Site(r => r.Url.Contains("/clients/" + c + "?") ? LocalServer.Ok(client) : Erm(r), "DUPONT", "MARTIN");
            // DUPONT is a cloud client (as the migration leaves it), MARTIN is not
            var dupont = groupe.Dossiers.Cast<Dossier>().First();
            // Setting ermId, marking the folder touched and committing makes DUPONT look like a
            // folder the migration already linked.
            dupont.Valeurs["ermId"] = c.ToString();
            dupont.SetTouch_(true);
            SiteCoala.siteCoalaClass._LeSite().Database.Commit();
            var sfa = SiteCoala.siteCoalaClass._LeSite().SfaService;
            var contacts = SiteCoala.siteCoalaClass._LeSite().ContactsService;
            var repository = DependencyManager.GetRequiredService<ISfaFoldersRepository>();
            var server = Cloud;
            try
            {
                // As opening a company does: a cloud client's folder is synced in from the cloud.
                Assert.False(sfa.IsSfaFolder("MARTIN", out _));
                Assert.True(sfa.IsSfaFolder("DUPONT", out var id));
                sfa.InboundSyncSfaFolder(id);
                // The inbound sync runs in the background; the loop waits at most 100 × 50 ms,
                // five seconds, for the sync context to hold the client.
                for (var i = 0; i < 100 && !DependencyManager.GetRequiredService<ISfaFoldersSyncContext>().TryGet(c, out _); i++) Thread.Sleep(50);
                Assert.Equal(("Dupont et Fils", "11122233300044"), (contacts.GetCompanyByErmClientId(c).CompanyPerson.Name, contacts.GetCompanyByErmClientId(c).CompanyPerson.Siret));

                // unchanged in the cloud since (its date): the folder is left as it is; changed: the sync returns the change
                client = new { id = c, name = "Dupont Frères", createdAt = before, updatedAt = before };
                // updatedAt is still the earlier date, so the new name is expected to be ignored.
                Assert.Equal("Dupont et Fils", Task.Run(() => repository.InboundSyncFolderAsync(c, Tenant, None)).Result.CompanyPerson.Name);
                // updatedAt a minute ahead marks the client as changed, so its name and SIRET are
                // expected to come in.
                client = new { id = c, name = "Dupont Frères", additionalRegistrationNumbers = Siret("11122233300051"), createdAt = before, updatedAt = Now + 60000 };
                var changed = Task.Run(() => repository.InboundSyncFolderAsync(c, Tenant, None)).Result;
                Assert.Equal(((string)dupont.Valeurs["idEtablissement"], "Dupont Frères", "11122233300051"), (changed.InstitutionId, changed.CompanyPerson.Name, changed.CompanyPerson.Siret));
                Assert.Equal("Dupont Frères", contacts.GetCompanyByErmClientId(c).CompanyPerson.Name);

                // A change made on the site goes out to the cloud client.
                contacts.GetPerson(contacts.GetCompany(changed.InstitutionId))["email"] = "contact@dupont.fr";
                // Cleared so the email request found below can only come from the outbound sync.
                server.Requests.Clear();
                ((SfaService)sfa).OutboundSyncSfaFolder(c);
                // Requests grow while the sync runs, so a copy is searched each time, for up to
                // five seconds.
                for (var i = 0; i < 100 && !server.Requests.ToList().Any(r => r.Url.EndsWith("/email-addresses")); i++) Thread.Sleep(50);
                Assert.Equal("contact@dupont.fr", (string)JObject.Parse(server.Requests.Single(r => r.Method == "POST" && r.Url == $"/v2/tenant/{Tenant}/clients/{c}/email-addresses").Body)["emailAddress"]);
            }
            finally
            {
                RestoreCloud();
            }
        }

        [Fact]
        public void FolderSync_SendsTheSubTypeAndTheIndustryCodeOnce_NotAgainWhenUnchanged()
        {
            var c = Guid.NewGuid();
            var before = Now - 60000;
            var groupe = Site(r => r.Url.Contains("/clients/" + c + "?") ? LocalServer.Ok(new { id = c, name = "Durand SA", createdAt = before, updatedAt = before }) : Erm(r), "DURAND");
            var durand = groupe.Dossiers.Cast<Dossier>().First();
            durand.Valeurs["ermId"] = c.ToString();
            durand.SetTouch_(true);
            SiteCoala.siteCoalaClass._LeSite().Database.Commit();
            var contacts = SiteCoala.siteCoalaClass._LeSite().ContactsService;
            var repository = DependencyManager.GetRequiredService<ISfaFoldersRepository>();
            var server = Cloud;
            try
            {
                // The first inbound sync creates the local company, whose institution id is needed
                // to reach its person.
                var company = Task.Run(() => repository.InboundSyncFolderAsync(c, Tenant, None)).Result;
                // Only the industry code is set on the site before the two outbound syncs.
                contacts.GetPerson(contacts.GetCompany(company.InstitutionId))["Ape"] = "6920Z";
                server.Requests.Clear();
                // two syncs out with nothing changed between them: the second sends neither again
                Task.Run(() => repository.OutboundSyncFolderAsync(c, Tenant, None)).Wait();
                Task.Run(() => repository.OutboundSyncFolderAsync(c, Tenant, None)).Wait();
                // Exactly one request each, sub-type first, is expected; a resend by the second
                // sync would add entries.
                Assert.Equal(new[] { "/sub-type", "/industry-codes" }, server.Requests.Select(r => r.Url.Substring(r.Url.LastIndexOf('/'))).Where(u => u == "/sub-type" || u == "/industry-codes"));
            }
            finally
            {
                RestoreCloud();
            }
        }

        [Fact]
        public void Migration_MakesEachCompanyACloudClientOnce_AndSucceedsWhenAllAre()
        {
            // Read by the handler at each request, so setting it to false lets the next run's
            // REFUS POST through.
            var refuse = true;
            Site(r => refuse && r.Method == "POST" && r.Url.EndsWith("/clients") && (string)JObject.Parse(r.Body)["name"] == "REFUS" ? new LocalServer.Answer { Status = 500 } : Erm(r),
                "ALPHA", "BRAVO:Personne physique", "REFUS");
            var server = Cloud;
            var migrator = DependencyManager.GetRequiredService<ISfaFolderMigrator>();
            var info = DependencyManager.GetRequiredService<ISfaInfoStorage>().ReadAsync().Result;
            // Sent maps each POST to the client name it creates or to "connect", and clears
            // Requests so the next run starts empty.
            string[] Sent()
            {
                var sent = server.Requests.Where(r => r.Method == "POST").Select(r => r.Url.EndsWith("/clients") ? (string)JObject.Parse(r.Body)["name"] : "connect").ToArray();
                server.Requests.Clear();
                return sent;
            }
            try
            {
                // The cloud refuses one client: the others are made (legal persons linked to the product), the run fails.
                Assert.False(Task.Run(() => migrator.PrepareAndMigrateFoldersAsync(info, None)).Result);
                // ALPHA is a legal person and gets a connect after it; BRAVO, a physical person,
                // gets none; REFUS fails with 500 and is not connected.
                Assert.Equal(new[] { "ALPHA", "connect", "BRAVO", "REFUS" }, Sent());
                refuse = false;
                // Run again, only the client not made yet is posted (the legal persons linked again), and the run succeeds.
                Assert.True(Task.Run(() => migrator.PrepareAndMigrateFoldersAsync(info, None)).Result);
                // ALPHA's connect is sent again, then REFUS is created and connected.
                Assert.Equal(new[] { "connect", "REFUS", "connect" }, Sent());

                var companies = DependencyManager.GetRequiredService<ICompaniesService>().GetCompanies().ToList();
                // Three distinct non-empty cloud ids: each company ended up as one cloud client.
                Assert.Equal(3, companies.Select(c => c.ErmId).Where(e => e != Guid.Empty).Distinct().Count());
            }
            finally
            {
                RestoreCloud();
            }
        }

        [Fact]
        public void Users_ACloudUserGivenTwiceGivesOneCollaborator_OneKnownByItsEmailIsLinked()
        {
            Guid paul = Guid.NewGuid(), anne = Guid.NewGuid();
            // The cloud user's email is built from its lowercased first and last names, and its
            // sign-in is the principal id given.
            object User(Guid id, string first, string last, string auth0) => new
            {
                id, email = first.ToLower() + "." + last.ToLower() + "@cabinet.fr", firstName = first, lastName = last, createdAt = "2024-01-02T10:00:00+00:00",
                userAuths = new[] { new { userId = id, providerType = "CloudId", principalId = auth0 } }
            };
            // Only the exact user URLs answer; other requests get 404.
            Site(r => r.Url == "/v1/users/" + paul ? LocalServer.Ok(User(paul, "Paul", "Lefebvre", "auth0|p1"))
                : r.Url == "/v1/users/" + anne ? LocalServer.Ok(User(anne, "Anne", "Martin", "auth0|a1")) : new LocalServer.Answer { Status = 404 });
            // The collaborator list and the signed-in collaborator are saved here and put back in
            // the finally block.
            var collaborators = SiteSettings.Get("Collaborateurs");
            SiteSettings.Set("Collaborateurs", "ADMIN:admin;AMARTIN:pw");
            // This email equals the second cloud user's email, so that user is expected to be
            // linked to the existing collaborator rather than added.
            SiteSettings.Set("Email.AMARTIN", "anne.martin@cabinet.fr");
            var users = DependencyManager.GetRequiredService<ISfaUsersRepository>();
            var contacts = SiteCoala.siteCoalaClass._LeSite().ContactsService;
            var signedIn = SiteCoala.siteCoalaClass._CollaborateurConnecte();
            try
            {
                // The expected code joins the first name's initial and the last name in capitals;
                // asking twice must not add a second collaborator.
                Assert.Equal("PLEFEBVRE", Task.Run(() => users.GetOrCreateCollaboratorAsync("auth0|p1", paul, null, None)).Result.Nom);
                Assert.Equal("PLEFEBVRE", Task.Run(() => users.GetOrCreateCollaboratorAsync("auth0|p1", paul, null, None)).Result.Nom);
                Assert.Equal("AMARTIN", Task.Run(() => users.GetOrCreateCollaboratorAsync("auth0|a1", anne, null, None)).Result.Nom);
                // a user whose cloud sign-in is not the one given is refused
                Assert.IsType<SfaInconsistencyParameterException>(Assert.Throws<AggregateException>(() => Task.Run(() => users.GetOrCreateCollaboratorAsync("auth0|x9", paul, null, None)).Result).InnerException);

                // Only the new code is appended to the list, after the two entries already there.
                Assert.Equal(new[] { "ADMIN", "AMARTIN", "PLEFEBVRE" }, SiteSettings.Get("Collaborateurs").Split(';').Select(e => e.Split(':')[0]));
                var person = contacts.GetCollaboratorByAuth0("auth0|p1").CollaboratorPerson;
                Assert.Equal(("PLEFEBVRE", paul, "paul.lefebvre@cabinet.fr", "Paul Lefebvre"), (person.Code, person.OrgServiceUserId, person.Email, person.FullName));
                Assert.Equal(("AMARTIN", anne), (contacts.GetCollaboratorByAuth0("auth0|a1").CollaboratorPerson.Code, contacts.GetCollaboratorByAuth0("auth0|a1").CollaboratorPerson.OrgServiceUserId));
            }
            finally
            {
                SiteSettings.Set("Collaborateurs", collaborators);
                SiteCoala.siteCoalaClass._CollaborateurConnecte_(signedIn);
                RestoreCloud();
            }
        }

        [Fact]
        public void SfaService_ReadsItsStateFromStorage_KeepsThePurchaseCheck_AndAWithdrawnPurchaseDisablesIt()
        {
            Site(Erm);
            var sfa = (SfaService)DependencyManager.GetRequiredService<ISfaService>();
            var rights = SiteCoala.siteCoalaClass._LeSite().GestionDesDroits;
            // Raises the two private event delegates as a product key change would; heldBefore
            // marks the purchase as held between them, so the second event sees a purchase that is
            // no longer there.
            void KeyChange(bool heldBefore)
            {
                // The host raises both events around a product key change.
                ((System.ComponentModel.CancelEventHandler)Field(typeof(SessionApplicationCoala), "ProductKeyChanging").GetValue(rights))(rights, new System.ComponentModel.CancelEventArgs());
                if (heldBefore) Field(typeof(SfaService), "isSfaPurchased").SetValue(sfa, true);
                ((EventHandler)Field(typeof(SessionApplicationCoala), "ProductKeyChanged").GetValue(rights))(rights, EventArgs.Empty);
            }
            try
            {
                // Registered and activated in storage, but not allowed, with no client access,
                // before any key change.
                Assert.True(sfa.IsSfaRegistered());
                Assert.False(sfa.IsSfaAllowed());
                Assert.False(sfa.GetUserHasAccessToClientAsync(Guid.Empty).Result);
                // A key change with no purchase held before is expected to leave the activation as
                // it is.
                KeyChange(heldBefore: false);
                Assert.True(sfa.IsSfaActivated());
                KeyChange(heldBefore: true);

                // After a held purchase is withdrawn, SFA is expected off both in the service and
                // in storage, with no cloud call made.
                Assert.False(sfa.IsSfaActivated());
                Assert.False(DependencyManager.GetRequiredService<ISfaInfoStorage>().ReadAsync().Result.IsSfaEnabled);
                Assert.Empty(Cloud.Requests);
            }
            finally
            {
                RestoreCloud();
            }
        }

        /// <summary>
        /// Finds non-public instance fields only; a wrong name returns null and the caller's
        /// GetValue then throws.
        /// </summary>
        private static System.Reflection.FieldInfo Field(Type type, string name) => type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        [Fact]
        public void Settings_ReadTheirDefaultsFromCoalaIni_AndWriteTheProfileBack()
        {
            // Touching the instance makes sure the program, and so its site folder, is started
            // before the path is read.
            StartedProgram.Instance.ToString();
            var ini = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local", "bin", "coala.ini");
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            // Only the default folder group is written; the entity name is left to the service's
            // default.
            File.WriteAllText(ini, "[Configuration]\r\nSFA_DEFAULT_FOLDER_GROUP=Clients 2024\r\n");

            // read as the program reads them at its start
            var settings = new SfaSettingsService();
            // Setting the profile is expected to write it back into the same ini file.
            settings.SetDefaultUserProfile("Comptable");

            Assert.Equal("ENTITE", settings.GetDefaultEntityName());
            Assert.Equal("Clients 2024", settings.GetDefaultFolderGroup());
            Assert.Contains("SFA_DEFAULT_USER_PROFILE=Comptable", File.ReadAllText(ini));
            // Removed so the ini written here does not reach other tests.
            File.Delete(ini);
        }

        [Theory]
        [InlineData("12, bis rue de la Paix", 12, "Bis", "rue de la Paix", "12 Bis rue de la Paix")]
        [InlineData("3 B avenue Foch", 3, "B", "avenue Foch", "3 B avenue Foch")]
        [InlineData("rue Bis", null, null, "rue Bis", "rue Bis")]
        [InlineData(" ", null, null, null, "")]
        public void AddressLine_SplitsIntoNumberSuffixAndStreet_AndJoinsBack(string line, int? number, string bister, string street, string joined)
        {
            // Splits a line into a house number, a suffix and a street; "12, bis rue de la Paix"
            // is expected to give 12, "Bis" and "rue de la Paix", and joining them back gives "12
            // Bis rue de la Paix", while a blank line gives three nulls and an empty join.
            var parts = GeErmAddressConverter.TryExtractAddressValues(line);

            Assert.Equal((number, bister, street), parts);
            Assert.Equal(joined, GeErmAddressConverter.CalculateAddress(parts.number?.ToString(), parts.bister, parts.address1));
        }

        [Fact]
        public void Ledger_PullsTheYearsAndSalesEntriesOfTheActiveInstance_InjectsThem_AndArchivesTheReport()
        {
            Guid business = Guid.NewGuid(), tenant = Guid.NewGuid(), year = Guid.NewGuid(), nextYear = Guid.NewGuid(), month = Guid.NewGuid(), entry = Guid.NewGuid(), line1 = Guid.NewGuid(), line2 = Guid.NewGuid();
            var fy = new { id = year, startDate = "2023-01-01T00:00:00+00:00", endDate = "2023-12-31T00:00:00+00:00", periods = new[] { new { id = month, periodPostingType = "Normal" }, new { id = Guid.NewGuid(), periodPostingType = "Closing" } } };
            var header = new { id = entry, date = "2023-03-01T00:00:00", reference = "FA0001", journalCode = "VT" };
            // Two product instances are listed: a suspended one on another tenant and an active
            // one on the test's tenant.
            object Instance(Guid t, string status) => new { id = Guid.NewGuid(), businessId = business, tenantId = t, productCode = "eureka", productType = "Client", status, productLicenses = new[] { new { productLicenseType = "sage_active_starter_client_edition" } } };
            // Checks run in order, so the single-year URL is matched before the financial-years
            // list; any other request gets a default answer.
            Site(r =>
                r.Url.Contains("/product-instances") ? Paged(new[] { Instance(Guid.NewGuid(), "Suspended"), Instance(tenant, "Active") })
                : r.Url.Contains("/ledger-entry-items") ? LocalServer.Ok(new[] { new { id = line1, ledgerEntry = header, ledgerAccountCode = "411000", description = "Client Dupont", debit = 120m, credit = 0m }, new { id = line2, ledgerEntry = header, ledgerAccountCode = "706000", description = "Client Dupont", debit = 0m, credit = 120m } })
                : r.Url.Contains("/financial-years/" + year) ? LocalServer.Ok(fy)
                : r.Url.Contains("/financial-years") ? LocalServer.Ok(new object[] { fy, new { id = nextYear, startDate = "2024-01-01T00:00:00+00:00", endDate = "2024-12-31T00:00:00+00:00" } })
                : new LocalServer.Answer());
            var server = Cloud;
            // A unique company code per run, holding the sales journal and the two accounts named
            // by the entry lines.
            var period = new Tests.SharedAccounting.FakePeriod { CompanyCode = "LEDGER" + Guid.NewGuid().ToString("N").Substring(0, 6) };
            period.CreateJournal("VT", "Ventes", 'V', Guid.Empty);
            period.CreateAccount("411000", "Clients", Guid.Empty, false);
            period.CreateAccount("706000", "Prestations", Guid.Empty, false);
            var ledger = ((SfaService)DependencyManager.GetRequiredService<ISfaService>()).LedgerService;
            try
            {
                // An empty business id is expected to give a context that is not enabled.
                Assert.False(ledger.GetSyncContextForActiveAsync(Guid.Empty, None).Result.Enabled);
                var context = ledger.GetSyncContextForActiveAsync(business, None).Result;
                // The active instance is expected to be picked, giving its tenant.
                Assert.Equal((true, (Guid?)tenant), (context.Enabled, context.TenantId));

                ledger.SyncAccountingFromActiveAsync(context, period, None).Wait();

                var sent = server.Requests.Select(r => r.Method + " " + r.Url).ToList();
                // Five calls in order: the instances page, the years from 2023, the year's detail,
                // the entry items of its Normal period only (the Closing period is not read), and
                // the report publication.
                Assert.Equal($"GET /v2/businesses/{business}/product-instances?page=1&page-items=500", sent[0]);
                Assert.Equal($"GET /v1/tenant/{tenant}/financial-years?$filter=StartDate ge 2023-01-01&$orderby=StartDate", sent[1]);
                Assert.Equal($"GET /v1/tenant/{tenant}/financial-years/{year}", sent[2]);
                Assert.Equal($"GET /v1/tenant/{tenant}/ledgers/c7e35751-af65-6793-9ea0-7052f30f0a6e/financial-years/{year}/periods/{month}/ledger-entry-items?$filter=Transaction.Category eq SalesInvoice&$orderby=LedgerEntry.Date&$expand=RelatedObjects", sent[3]);
                Assert.Equal("POST /sdata/cloudconnector/imports/report/$publish", sent[4]);
                Assert.Equal(5, sent.Count);
                // The following year from the list is expected to be created locally as a period.
                Assert.Equal(nextYear, period.GetAccounting().CreatedPeriods.Single().PeriodUuid);
                // Both lines keep their cloud ids in the sales journal, debit 120 then 0, saved
                // with one commit.
                Assert.Equal(new[] { line1.ToString(), line2.ToString() }, period.JournalList.Single().LineList.Select(l => l.Uuid));
                Assert.Equal(new[] { 120.0, 0.0 }, period.JournalList.Single().LineList.Select(l => l.Debit()));
                Assert.Equal(1, period.Commits);
                var archived = JObject.Parse(server.Requests[4].Body);
                // The published report carries "Active" as its application name and the local
                // company code.
                Assert.Equal(("Active", period.CompanyCode), ((string)archived["applicationName"], (string)archived["company"]));
                // The two injected lines are counted as added for the business.
                Assert.Equal(2, CalneLia.Core.CloudConnector.RefDicoCloudConnectorResults.GetDicoCloudConnectorResults().GetOneCloudConnectorResults(business).EntriesCounter.Added);
            }
            finally
            {
                RestoreCloud();
            }
        }

        [Theory]
        [InlineData("75001", "12", true)]
        [InlineData("00123", "12", false)]
        [InlineData("99000", "12", false)]
        [InlineData("", "", false)]
        [InlineData("69003", "12b", false)]
        public void PracticeAddress_FollowsTheFrenchRules(string postCode, string houseNumber, bool valid)
        {
            // Per the data rows, 75001 with house number 12 passes, while 00123, 99000, empty
            // values and a house number of 12b fail.
            var result = new CalneLia.SfaConnector.Validators.PracticeInfosValidator().Validate(new PracticeInfo { Name = "Cabinet Martin", Address = new Address { HouseNumber = houseNumber, Address1 = "rue de la Paix", PostCode = postCode, City = "Paris" } });

            Assert.Equal(valid, result.IsValid);
        }
    }
}
