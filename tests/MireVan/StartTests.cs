/*
 * Starts the program once per process through StartedProgram, with every service URL pointed at
 * one local server, and tests its sign-in, SFA service, main window and outstanding window against
 * it. The help and compiler tests instead run MireVan.exe under mono as a separate process and
 * read its standard output. StartedProgram.Instance puts the site's settings file and its single
 * group back on each read, so tests read it before touching the site. ClickMessages closes modal
 * windows on a timer so that a message box shown during a call does not stall the test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceModel;
using System.Reflection;
using System.Windows.Forms;
using CalneLia.CoalaScript.Compiler.Contract;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan;
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Forms.Billing;
using CalneLia.MireVan.IoC;
using CalneLia.MireVan.Models;
using CalneLia.SfaConnector.Models;
using CalneLia.SfaConnector.Storage;
using Tests.BusinessCloud;
using Xunit;

namespace Tests.MireVan
{
    /// <summary>
    /// The program started once for the process as Program.Run starts it (App.Start with the login window
    /// and the main window, signed in by -login/-password), its service URLs at a local server.
    /// DependencyManager builds its container once, with the URLs of that moment.
    /// </summary>
    internal sealed class StartedProgram
    {
        /// <summary>
        /// Lazy runs the constructor on the first read of Instance only, so App.Start happens once
        /// per process; if the constructor throws, Lazy keeps the exception and every later read
        /// rethrows it.
        /// </summary>
        private static readonly Lazy<StartedProgram> instance = new Lazy<StartedProgram>(() => new StartedProgram());
        /// <summary>The started program, its site's settings and companies in use again (other tests switch them).</summary>
        public static StartedProgram Instance
        {
            get
            {
                // Tests that create other sites through SiteFixture.Create switch the settings
                // file, so this points the program back at the started program's site.
                SiteSettings.Use(Path.Combine(instance.Value.Site, "site.settings"));
                // Clearing before adding leaves exactly the group G1, so the companies seen
                // afterwards are only ACME.
                SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.Clear();
                SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.Add(instance.Value.groupe);
                return instance.Value;
            }
        }

        /// <summary>
        /// Static, so the id exists before the local server's answer lambda first runs; every
        /// request gets this id back, and the SFA test looks for it in the request URL.
        /// </summary>
        public static readonly Guid ClientId = Guid.NewGuid();
        private readonly GroupeDeDossiers groupe;
        public LocalServer Erm { get; }
        public string Site { get; }
        public MainForm MainForm { get; }
        public bool Started { get; }
        public string Messages { get; }

        private StartedProgram()
        {
            // The server answers every request, whatever its path, with the same OK body.
            Erm = new LocalServer(r => LocalServer.Ok(new { id = ClientId, name = "Dupont SAS" }));
            // Each of these settings gets the same base URL with its trailing slash trimmed, so
            // every service the program calls lands on Erm.
            var urls = new[] { "ErmUrl", "BridgeUrl", "LedgerServiceUrl", "SageActiveUrl", "OrganisationUrl", "AccessControlUrl", "ClientManagementUrl", "HttpServerRootUrl" };
            Site = SiteFixture.Create(urls.Select(u => u + "=" + Erm.BaseUrl.TrimEnd('/')).ToArray());
            Directory.CreateDirectory(Path.Combine(Site, "dossiers", "ACME"));
            groupe = new GroupeDeDossiers { Code = "G1", Nom = "Clients" };
            groupe.AjouterDossierDeNom_("ACME");
            SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.Add(groupe);
            // IfAbsent leaves a login or password already given on the command line in place.
            CommandLineArgsHelper.AddArgWithValueIfAbsent(Tuple.Create("-login", "ADMIN"));
            CommandLineArgsHelper.AddArgWithValueIfAbsent(Tuple.Create("-password", "admin"));

            // Console.Error goes to a StringWriter while the program starts, and its text becomes
            // Messages; the first test finds the rights message there.
            var error = new StringWriter();
            var stdErr = Console.Error;
            Console.SetError(error);
            // Start shows modal message boxes that would otherwise block the constructor.
            using (ClickMessages())
            {
                MainForm = new MainForm(App.Instance);
                // Started keeps Start's result, which the first test expects to be false.
                Started = App.Instance.Start(new LoginDialog(App.Instance), MainForm);
            }
            Console.SetError(stdErr);
            Messages = error.ToString();
        }

        /// <summary>Closes each message box and error window as it shows.</summary>
        public static IDisposable ClickMessages()
        {
            // A WinForms timer ticks through the UI thread's message loop, so it still fires while
            // a modal dialog runs its own loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot first, because closing a form changes
                // Application.OpenForms; only modal forms close, so the main window stays open.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    box.Close();
            };
            timer.Start();
            // The timer itself is the IDisposable, and disposing it at the end of a using block
            // stops the ticks.
            return timer;
        }
    }

    /// <summary>
    /// Tests in the WinForms collection run one at a time, which they need because they share
    /// App.Instance and the site.
    /// </summary>
    [Collection("WinForms")]
    public class StartTests
    {
        [Fact]
        public void HelpModePrintsTheOptions()
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MireVan.exe");
            // Runs as a separate process, so this process's App state is untouched.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" -help") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var program = Process.Start(start))
            {
                // Reading to the end before WaitForExit keeps the child from blocking on a full
                // output pipe.
                var output = program.StandardOutput.ReadToEnd();
                program.WaitForExit();
                Assert.StartsWith("Usage: Coala.exe [OPTIONS]", output);
                Assert.Contains("-l, --login=VALUE", output);
                Assert.Contains("--edit", output);
                Assert.Equal(0, program.ExitCode);
            }
        }

        /// <summary>-compiler serves the script compiler to this machine alone while the program runs.</summary>
        [Fact]
        public void CompilerModeServesTheCompilerToThisMachineOnly()
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MireVan.exe");
            // -l and -p are the short forms of the login and password options listed by -help.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" -compiler -port 8795 -l ADMIN -p admin") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var program = Process.Start(start))
            {
                try
                {
                    // The first output line comes once the service is up, so reading it also waits
                    // for the start.
                    Assert.Equal("The service is ready at net.tcp://localhost:8795/CompilerService", program.StandardOutput.ReadLine());
                    // Opens an unsecured net.tcp channel to the given host and compiles a one-line
                    // script; a non-empty result counts as an answer.
                    string Compile(string host) => new ChannelFactory<ICoalaScriptCompilerService>(new NetTcpBinding(SecurityMode.None), new EndpointAddress($"net.tcp://{host}:8795/CompilerService")).CreateChannel().Compile("x = 1");
                    Assert.NotEmpty(Compile("localhost"));
                    // Takes the first non-loopback IPv4 address; on a machine without one the
                    // remote check is skipped.
                    var address = NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(u => u.Address)
                        .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
                    if (address != null)
                        Assert.ThrowsAny<Exception>(() => Compile(address.ToString()));
                }
                finally
                {
                    // The compiler mode keeps running, so the process is killed whatever the
                    // asserts did.
                    program.Kill();
                }
            }
        }

        [Fact]
        public void StartSignsInAndStopsAtTheGEPurchaseCheck()
        {
            var program = StartedProgram.Instance;
            // Start returns false at the rights check even though sign-in went through, as the
            // next two asserts show.
            Assert.False(program.Started);
            Assert.Equal("ADMIN", SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom);
            Assert.Same(program.MainForm, App.LePointEntreeCabinetMireVan.Window);
            Assert.Contains("Vous n'avez pas les droits d'ouvrir l'application MireVan.", program.Messages);
        }

        [Fact]
        public void TheLoginWindowSignsInOnlyWithTheRightPassword()
        {
            // The call only makes sure the program has started and its site is put back.
            StartedProgram.Instance.ToString();
            // The trailing space in the name still signs in as ADMIN, as the last assert checks.
            var dialog = new LoginDialog(App.Instance) { UserName = "ADMIN ", Password = "wrong" };
            using (StartedProgram.ClickMessages())
            {
                Assert.False(dialog.SignIn());
            }
            Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            dialog.Password = "admin";
            Assert.True(dialog.SignIn());
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("ADMIN", SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom);
        }

        /// <summary>App.Start hands the site DependencyManager's ISfaService, whose calls reach the ERM server.</summary>
        [Fact]
        public void TheSiteSfaServiceIsTheConnectorsAndAsksTheCloud()
        {
            var program = StartedProgram.Instance;
            var tenant = Guid.NewGuid();
            // Wait makes the stored activation and tenant visible before IsSfaActivated reads
            // them.
            DependencyManager.GetRequiredService<ISfaInfoStorage>().StoreAsync(new SfaInfo
            {
                ActivationStatus = SfaActivationStatus.Activated, IsSfaEnabled = true,
                ClientManagementProductInstance = new ProductInstanceInfo { Id = Guid.NewGuid(), TenantId = tenant }
            }).Wait();
            var sfa = SiteCoala.siteCoalaClass._LeSite().SfaService;

            Assert.Same(DependencyManager.GetRequiredService<ISfaService>(), sfa);
            Assert.True(sfa.IsSfaActivated());
            Assert.True(sfa.GetUserHasAccessToClientAsync(StartedProgram.ClientId).Result);
            // The tenant and client id in the last request's URL show the access check went to the
            // local server.
            Assert.StartsWith($"/v2/tenant/{tenant}/clients/{StartedProgram.ClientId}", program.Erm.Requests.Last().Url);
        }

        [Fact]
        public void MainFormLoadsTheFavouritesAndTheTabsBehindTheCheck()
        {
            var program = StartedProgram.Instance;
            // Added before LoadData runs, so the loaded data includes the favourite.
            App.Instance.FavoritesCompaniesService.AddFavoriteCompany("ACME");
            var form = program.MainForm;
            // Without the browser runtime beside the program the main window ends the program when it loads.
            var runtime = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebView2Runtime"));
            try
            {
                using (StartedProgram.ClickMessages())
                {
                    form.Show();
                    // The runtime folder is needed only while the window loads, so it is removed
                    // right after Show.
                    runtime.Delete();
                    // What App.Start does past the check.
                    form.InitApplication();
                    App.Instance.Parameters = MireVanParameter.GetInstance;
                    App.Instance.MireVanPresenter.LoadData();
                }
                var presenter = App.Instance.MireVanPresenter;
                // The current model is private to the presenter and read through reflection, here
                // and after the switch.
                var current = typeof(MireVanPresenter).GetField("currentModel", BindingFlags.Instance | BindingFlags.NonPublic);
                var shown = (MireVanModel)current.GetValue(presenter);
                Assert.Equal("dossier", shown.Name);
                Assert.Contains(shown.Commands, c => c.Name == "Liste des dossiers");

                // Selecting another model makes the presenter's current model change to it.
                shown.SelectModel("collaborateur");
                Assert.Equal("collaborateur", ((MireVanModel)current.GetValue(presenter)).Name);
                Assert.Equal(new[] { "ACME" }, presenter.GetCompanies().Select(c => c.Code));
            }
            finally
            {
                // Hidden rather than closed, because the main window is shared by every test of
                // the started program.
                form.Hide();
            }
        }

        /// <summary>
        /// The company's outstanding tile opens its window once (a visible one is reused); it signs in to the billing base
        /// that App.Start gives the billing service (the site's SQL server and database), and a server that
        /// fails the sign-in is told in the window.
        /// </summary>
        [Fact]
        public void TheFinancialOutstandingTileOpensOneWindowThatTellsTheServerIsUnreachable()
        {
            StartedProgram.Instance.ToString();
            // A server that answers the pre-login (no encryption) and closes on the login, which it keeps.
            var server = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            // Port 0 lets the system choose a free port, read back when writing the settings.
            server.Start();
            // Plays the SQL server on a background thread: reads the client's first packet, writes
            // a fixed reply, then returns the next packet decoded as UTF-16 text.
            var login = System.Threading.Tasks.Task.Run(() =>
            {
                using (var client = server.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    var buffer = new byte[8192];
                    stream.Read(buffer, 0, buffer.Length);
                    var preLogin = new byte[] { 4, 1, 0, 26, 0, 0, 1, 0, 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 14, 0, 13, 0xC0, 0, 0, 2 };
                    stream.Write(preLogin, 0, preLogin.Length);
                    // A single Read keeps only what arrives in that call, at most 8192 bytes.
                    return System.Text.Encoding.Unicode.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
                }
            });
            // The leading newline keeps the SqlServer line from joining the file's last line.
            File.AppendAllText(Path.Combine(StartedProgram.Instance.Site, "site.settings"), $"\nSqlServer=127.0.0.1,{((System.Net.IPEndPoint)server.LocalEndpoint).Port}\nSqlDataBase=BASEGI\n");
            // Instance calls SiteSettings.Use on the file again, now holding the appended lines.
            StartedProgram.Instance.ToString();
            var company = new Company { Code = "ACME", Name = "Acme SA" };

            CompanyModel.GetInstance().OpenFinancialOutStanding(company);
            var form = Application.OpenForms.OfType<FinancialOutstandingForm>().Single(f => f.CompanyCode == "ACME");
            try
            {
                // The second call must reuse the window opened by the first, leaving one.
                CompanyModel.GetInstance().OpenFinancialOutStanding(company);
                Assert.Single(Application.OpenForms.OfType<FinancialOutstandingForm>());
                Assert.Equal("Acme SA - Facturation et encours financier", form.Text);
                var error = form.Controls.Find("errorLabel", true).Single();
                Assert.True(error.Visible);
                Assert.StartsWith("Souci de connection avec le server Sql", error.Text);
                // The timeout makes a client that never sends the login fail the test instead of
                // hanging it.
                Assert.True(login.Wait(5000));
                Assert.Contains("BASEGI", login.Result);
            }
            finally
            {
                // Disposed, not closed: the window disables itself on the SQL error, and a disabled window ignores Close.
                form.Dispose();
                // Stopping the listener frees the port; the accepted client was disposed inside
                // the task.
                server.Stop();
            }
        }
    }
}
