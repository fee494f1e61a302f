/*
 * Starts the program: it parses the command-line options, rejects contradictory sign-in
 * combinations, sets the French culture and the renderer, then runs exactly one mode: help text,
 * the HTTP mode, the compiler service, the single-file editor or the main window. The main window
 * gets a login/password pair, a SolviVan/email pair or no credentials, passed on through
 * CommandLineArgsHelper. Every exception raised in Main's try block goes to CatchException, which
 * reports it, shows it and ends the process.
 */
using Mono.Options;
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.IoC;
using CalneLia.MireVan.Properties;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Renderer.DesignSystem;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Gui.Editeur;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Gui.Forms;
using CalneLia.Kernel.Gui.Forms.CloudConnector;
using CalneLia.Tools.Telemetry;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CalneLia.MireVan
{
    static class Program
    {
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        [DllImport("shcore.dll")]
        private static extern int SetProcessDpiAwareness(PROCESS_DPI_AWARENESS awareness);

        /// <summary>
        /// The values match the Windows PROCESS_DPI_AWARENESS constants passed to
        /// SetProcessDpiAwareness.
        /// </summary>
        enum PROCESS_DPI_AWARENESS
        {
            Process_DPI_Unaware = 0,
            Process_System_DPI_Aware = 1,
            Process_Per_Monitor_DPI_Aware = 2
        }

        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
        static void Main(string[] args)
        {

            // Declares the process DPI unaware, so Windows scales its windows as bitmaps; this
            // runs before any window is created.
            SetProcessDpiAwareness(PROCESS_DPI_AWARENESS.Process_DPI_Unaware);

            #region [2017] ExecParam

            bool help = false;

            bool withCompiler = false;

            bool withHttp = false;

            // Stays 0 unless "port" is given; a non-numeric value such as "port=abc" also leaves
            // 0, since TryParse writes 0 on failure.
            int port = 0;

            string login = null;

            string password = null;

            // Stays null until the first "file" option, so the editor check below tests for null
            // before counting.
            List<string> files = null;

            bool batch = false;

            string email = null;

            string solvivan = null;

            string tenantId = null;

            string auth0 = null;

            string orgUserId = null;

            string ermClientId = null;

            // Switches without "=" take a value only when present; options ending in "=" need a
            // value, and a missing value throws OptionException.
            var actionList = new OptionSet
            {
                { "h|?|help", "Show help", v => help = v != null },
                { "compiler", "Compiler service", v => withCompiler = v != null },
                { "httpd", "Http service", v => withHttp = v != null },
                { "po=|port=", "Service port", v => int.TryParse(v, out port) },
                { "l=|login=", "Login", v => login = v },
                { "p=|password=", "Password", v => password = v },
                { "f=|file=", "Add file to file list", v => { if (files == null) files = new List<string>();files.Add(v); } },
                { "edit", "Edit file", v => batch = v != null },
                { "email=", "User's email", v => email = v },
                { "SolviVan=", "User's solvivan", v => solvivan = v },
                {"tenantID=", "Tenant ID context", v => tenantId = v },
                {"auth0=", "Auth0 user context", v => auth0 = v },
                {"userID=", "OrgService User ID context", v => orgUserId = v },
                {"ermClientID=", "The Sage Business Cloud ERM Client ID context", v => ermClientId = v }
            };

            try
            {
                // Unrecognised arguments returned by Parse are dropped here; the raw args are
                // still passed to Run later.
                actionList.Parse(args);
            }
            catch (OptionException)
            {
                ShowHelp(actionList);

                // Exits with code 1 before the culture or renderer is set up.
                Environment.Exit(1);
            }

            #endregion

            try
            {
                // Auth0 may not be combined with a complete login/password pair or, below, with a
                // complete SolviVan/email pair; the exception goes to the catch block and thus to
                // CatchException.
                if (!string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(password) && !string.IsNullOrEmpty(auth0))
                {
                    throw new InvalidOperationException("Les paramètres d'entrée sont incohérents");
                }
                if (!string.IsNullOrEmpty(solvivan) && !string.IsNullOrEmpty(email) && !string.IsNullOrEmpty(auth0))
                {
                    throw new InvalidOperationException("Les paramètres d'entrée sont incohérents");
                }

                // The culture applies to this thread and, through DefaultThreadCurrentCulture, to
                // new threads; the UI culture is set only on this thread.
                CultureInfo culture = CultureInfo.CreateSpecificCulture("fr-FR");

                Thread.CurrentThread.CurrentCulture = culture;

                Thread.CurrentThread.CurrentUICulture = culture;

                CultureInfo.DefaultThreadCurrentCulture = culture;

                // Exceptions on the UI thread during Application.Run take the same path as those
                // caught below.
                Application.ThreadException += (s, e) => { CatchException(e.Exception); };

                if (VisualStyleInformation.IsSupportedByOS && VisualStyleInformation.IsEnabledByUser)
                {
                    Application.EnableVisualStyles();
                }

                Application.SetCompatibleTextRenderingDefault(false);

                Application.DoEvents();

                //Rendu
                WManager.Default.SetActiveRenderer(new DesignSystemRenderer(new DesignSystemColorTable()));

                WManager.Default.SetDefaultWindowSettingsSerializer(new EditorSettingsSerializer());

                // The modes are tested in order, so "-httpd -compiler" runs only the HTTP mode and
                // help overrides everything.
                if (help)
                {
                    ShowHelp(actionList);
                }
                else if (withHttp)
                {
                    RunHttpd();
                }
                else if (withCompiler)
                {
                    RunCompiler(port, login, password);
                }
                else if (batch && files != null && files.Count == 1)
                {
                    RunEditor(files[0]);
                }
                else
                {
                    // When both pairs are complete, the SolviVan/email pair wins over
                    // login/password.
                    if (!string.IsNullOrEmpty(email) && !string.IsNullOrEmpty(solvivan))
                    {
                        Run(args, null, new Tuple<string, string>(solvivan, email));
                    }
                    else if (!string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(password))
                    {
                        Run(args, new Tuple<string, string>(login, password), null);
                    }
                    else
                    {
                        Run(args);
                    }
                }
            }
            catch (Exception ex)
            {
                CatchException(ex);
            }
            finally
            {
                // Runs once the chosen mode returns.
                DependencyManager.Dispose();
            }
        }

        private static void Run(string[] args)
        {
            Run(args, null, null);
        }
        /// <summary>
        /// Hands credentials to CommandLineArgsHelper before the app starts: login/password are
        /// added only where absent, while the SolviVan pair is added with AddArgs; a pair with an
        /// empty item is ignored.
        /// </summary>
        private static void Run(string[] args, Tuple<string, string> userCredentials, Tuple<string, string> userSolviVan)
        {
            if (userCredentials != null && !string.IsNullOrEmpty(userCredentials.Item1) && !string.IsNullOrEmpty(userCredentials.Item2))
            {
                CommandLineArgsHelper.AddArgWithValueIfAbsent(new Tuple<string, string>("-login", userCredentials.Item1));
                CommandLineArgsHelper.AddArgWithValueIfAbsent(new Tuple<string, string>("-password", userCredentials.Item2));

            }
            else if (userSolviVan != null && !string.IsNullOrEmpty(userSolviVan.Item1) && !string.IsNullOrEmpty(userSolviVan.Item2))
            {
                CommandLineArgsHelper.AddArgs("-solvivan", userSolviVan.Item1, "-email", userSolviVan.Item2);
            }
            // The splash is skipped when an argument is exactly "-fonction" or "-noSplash";
            // RunCompiler passes "-noSplash".
            if (!((args != null && (args.ToList().Contains("-fonction") || args.ToList().Contains("-noSplash")))))
            {
                SplashForm.ShowSplash(true);
            }

            // App.Instance is disposed when this block ends; the message loop runs only if Start
            // returns true, otherwise the method ends without showing the main form.
            using (App app = App.Instance)
            {
                app.EnableSageRendering();

                var _mainForm = new MainForm(app);

                if (app.Start(new LoginDialog(app), _mainForm))
                {
                    Application.Run(app.MainForm);
                }
            }
        }

        private static void RunHttpd()
        {
            // Starts the entry point with no arguments, then opens the database, which is disposed
            // after the save and close below.
            PointEntreeCabinet.pointEntreeCabinetClass.Start(null, null);

            var dba = DataBaseEs.dataBaseEsClass._LaDataBase();

            using (dba)
            {
                if (EditeurGlobalContext.FenetreMessage != null && EditeurGlobalContext.FenetreMessage.Window != null)
                {
                    // Blocks until the message window closes; when there is none, the save and
                    // close follow at once.
                    Application.Run(EditeurGlobalContext.FenetreMessage.Window);
                }

                // The entry point is cast to EditeurGOO to reach its save command; the save comes
                // before Fermer.
                EditeurGOO lEditeur = (EditeurGOO)PointEntreeCabinetInstance.LePointEntreeCabinet;

                lEditeur.MenuEnregistrer();

                PointEntreeCabinetInstance.LePointEntreeCabinet.Fermer();
            }
        }


        private static void RunCompiler(int port, string login, string password)
        {
            // Replaces the stored arguments with only the login and password given on the command
            // line.
            CommandLineArgsHelper.ResetArgs("-login", login, "-password", password);

            ConfigurerCoala.configurerCoalaClass._InitConfigurer();

            // With no "port" option this address uses port 0.
            var baseAddress = new Uri(string.Format("net.tcp://localhost:{0}/CompilerService", port));

            // Create the ServiceHost.
            using (ServiceHost serviceHost = new ServiceHost(typeof(Kernel.Service.CoalaScriptCompiler.CoalaScriptCompilerService), baseAddress))
            {
                // Configure the ServiceEndpoint 
                NetTcpBinding tcpBinding = new NetTcpBinding(SecurityMode.None);
                // Buffer and message limits are raised to int.MaxValue and every timeout to ten
                // minutes, with no transport security.
                tcpBinding.MaxBufferSize = int.MaxValue;
                tcpBinding.MaxReceivedMessageSize = Int32.MaxValue;
                tcpBinding.MaxBufferPoolSize = Int32.MaxValue;
                tcpBinding.OpenTimeout = TimeSpan.FromMinutes(10);
                tcpBinding.CloseTimeout = TimeSpan.FromMinutes(10);
                tcpBinding.SendTimeout = TimeSpan.FromMinutes(10);
                tcpBinding.ReceiveTimeout = TimeSpan.FromMinutes(10);
                serviceHost.AddServiceEndpoint(typeof(CoalaScript.Compiler.Contract.ICoalaScriptCompilerService), tcpBinding, baseAddress.AbsoluteUri, new Uri(string.Format("net.tcp://127.0.0.1:{0}/CompilerService", port)));

                serviceHost.Faulted += delegate
                {
                    Console.WriteLine("The CompilerService host has faulted.");
                };

                // The host opens before Run, which blocks for the life of the main window, so the
                // service is available only while that window is open and closes after it.
                serviceHost.Open();

                Console.WriteLine("The service is ready at {0}", baseAddress);

                Run(new string[] { "-noSplash" });

                serviceHost.Close();
            }
        }

        private static void RunEditor(string file)
        {
            // Blocks until the fields window, shown maximized, is closed.
            Application.Run(new FieldsForm(file) { WindowState = FormWindowState.Maximized });
        }

        private static void ShowHelp(OptionSet p)
        {
            Console.WriteLine("Usage: Coala.exe [OPTIONS]");
            Console.WriteLine("Options:");

            p.WriteOptionDescriptions(Console.Out);
        }

        /// <summary>
        /// Sends the exception to telemetry, shows it in a modal box, then ends the process with
        /// exit code 0 once the box closes.
        /// </summary>
        private static void CatchException(Exception ex)
        {
            RequestTelemetryHelper.SendException(ex);

            var fm = new ExceptionBox(ex);

            fm.ShowDialog();

            Environment.Exit(0);
        }
    }
}
