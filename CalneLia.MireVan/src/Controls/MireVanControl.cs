/*
 * Hosts a WebView2 browser that shows a local index page and answers two custom URI schemes from
 * assembly resources, while exposing a model object to page script as "external". The constructor
 * picks which assembly and resource namespace to serve from. InitializeAsync must run first: it
 * registers the schemes, creates an environment with its own user data folder, starts the core and
 * installs the request filters. SetModel then exposes the model and navigates to the index page,
 * with the model name as fragment; if the core is not ready yet, the model is held in a field and
 * exposed when initialization completes. Dispose removes the host object and disposes any model
 * that was never exposed.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Models;
using CalneLia.MireVan.Protocols;
using CalneLia.MireVan.Resources;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Forms.CloudConnector;
using Sage.Authorisation.SolviVan.Helpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CalneLia.MireVan.Controls
{
    public class MireVanControl : UserControl
    {
        private WebView2 webView2Control;
        private readonly Assembly _assembly;
        readonly string namespaceName;
        private string indexFile;
        private MireVanModel model;
        private SageFileProtocol sageFileProtocol;
        private SageSrcProtocol sageSrcProtocol;

        public MireVanControl(MireVanVersion version)
        {
            InitializeComponent();
            _assembly = Assembly.GetExecutingAssembly();
            // CUSTOM reads resources from the assembly supplied by MireVanManager, with that
            // assembly's simple name as resource prefix; every other version uses this assembly
            // with the fixed namespace.
            if (version == MireVanVersion.CUSTOM)
            {
                _assembly = MireVanManager.Instance.GetResourcesAssembly();
                namespaceName = _assembly.GetName().Name;
            }
            else
            {
                namespaceName = "CalneLia.MireVan";
            }
        }

        private void InitializeComponent()
        {
            webView2Control = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)(webView2Control)).BeginInit();
            this.SuspendLayout();
            // 
            // webView2Control
            // 
            webView2Control.AllowExternalDrop = true;
            webView2Control.CreationProperties = null;
            webView2Control.DefaultBackgroundColor = System.Drawing.Color.White;
            webView2Control.Dock = System.Windows.Forms.DockStyle.Fill;
            webView2Control.Location = new System.Drawing.Point(0, 0);
            webView2Control.Name = "webView2Control";
            webView2Control.Size = new System.Drawing.Size(150, 150);
            webView2Control.TabIndex = 0;
            webView2Control.ZoomFactor = 1D;
            webView2Control.CoreWebView2InitializationCompleted += CoreWebView2_InitializationCompleted;
            webView2Control.NavigationCompleted += WebView2Control_NavigationCompleted;
            // 
            // MireVanControl
            // 
            this.Controls.Add(webView2Control);
            this.Name = "MireVanControl";
            ((System.ComponentModel.ISupportInitialize)(webView2Control)).EndInit();
            this.ResumeLayout(false);
        }

        public async Task InitializeAsync()
        {
            if (!InstalledComponentsHelper.IsWebView2VersionInstalled())
            {
                // Without the runtime, the user gets a stop message and the process exits, so
                // nothing below runs.
                CoalaCommonDialog.MessageStop_(CalneLia.Kernel.Resources.WebView2RuntimeMissing, null, null);
                Application.Exit();
                Environment.Exit(0);
            }

            // The protocols must exist before the request handler is attached further down, since
            // the handler reads their names and streams.
            sageFileProtocol = new SageFileProtocol(_assembly, namespaceName);
            sageSrcProtocol = new SageSrcProtocol(_assembly, namespaceName);

            CoreWebView2CustomSchemeRegistration reg1 = new CoreWebView2CustomSchemeRegistration("sagefile");
            CoreWebView2CustomSchemeRegistration reg2 = new CoreWebView2CustomSchemeRegistration("sagersrc");
            // This needs to be done once, before the control is Initialized.
            List<CoreWebView2CustomSchemeRegistration> customReg = new List<CoreWebView2CustomSchemeRegistration> { reg1, reg2 };
            CoreWebView2Environment webView2Environment = null;
            try
            {
                CoreWebView2EnvironmentOptions coreWebView2EnvironmentOption = new CoreWebView2EnvironmentOptions("--allow-file-access-from-files" + " " + "--disable-web-security" + " " + "--disable-gpu", null, null, false, customReg);
                // A new GUID folder is made on each call, so every control instance gets its own
                // browser user data folder under the temporary directory.
                string userDataFolder = Path.Combine(EnvironementHelper.NomRepertoireTemp(), Guid.NewGuid().ToString());
                webView2Environment = await CoreWebView2Environment.CreateAsync(browserExecutableFolder: "", userDataFolder: userDataFolder, options: coreWebView2EnvironmentOption);
            }
            catch (Exception last)
            {
                // When the environment cannot be created, the error is reported and shown and core
                // startup is skipped; the control then has no CoreWebView2, so Expose only stores
                // the model and Reload does nothing.
                webView2Environment = null;
                ErrorHelper.SignalerException(last, true);
                new ExceptionBox(last).ShowDialog();
            }

            if (webView2Environment != null)
            {
                try
                {
                    // Finishing this call raises CoreWebView2InitializationCompleted, which
                    // exposes any model that SetModel stored while the core was missing.
                    await webView2Control.EnsureCoreWebView2Async(webView2Environment);
                    webView2Control.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;

                    // Register the requirement to monitor a certain path & uri missing the scheme.
                    webView2Control.CoreWebView2.AddWebResourceRequestedFilter("sagefile:*", CoreWebView2WebResourceContext.All);
                    webView2Control.CoreWebView2.AddWebResourceRequestedFilter("sagersrc:*", CoreWebView2WebResourceContext.All);
                    webView2Control.CoreWebView2.WebResourceRequested += CoreWebView2_WebResourceRequested;
                }
                catch (Exception last2)
                {
                    ErrorHelper.SignalerException(last2, true);
                    new ExceptionBox(last2).ShowDialog();
                }
            }
        }

        private string GetIndexFile()
        {
            if (indexFile == null)
            {
                string directoryName = Path.GetDirectoryName(_assembly.Location);
                string coreResourcePath = Path.Combine(directoryName, "MireVan");
                if (File.Exists(Path.Combine(coreResourcePath, "ge", "index.html")))
                {
                    indexFile = Path.Combine(coreResourcePath, "ge", "index.html");
                    return indexFile;
                }
                if (File.Exists(Path.Combine(coreResourcePath, "common", "index.html")))
                {
                    indexFile = Path.Combine(coreResourcePath, "common", "index.html");
                    return indexFile;
                }

                using (Stream manifestResourceStream = _assembly.GetManifestResourceStream(namespaceName + ".MireVan.ge.index.html"))
                {
                    // The embedded page is copied byte by byte to index.html in the temporary
                    // folder, and File.Delete first removes any copy left there.
                    indexFile = Path.Combine(EnvironementHelper.NomRepertoireTemp(), "index.html");
                    File.Delete(indexFile);
                    using (Stream stream = File.Create(indexFile))
                    {
                        int nextByte;
                        while ((nextByte = manifestResourceStream.ReadByte()) != -1)
                        {
                            stream.WriteByte((byte)nextByte);
                        }
                    }
                }
            }
            return indexFile;
        }

        public void SetModel(MireVanModel model, bool reload = false)
        {
            // Expose runs before navigation so that, when the core is ready, "external" is
            // registered before the new page starts loading.
            Expose(model);
            UriBuilder uriBuilder = new UriBuilder(GetIndexFile());
            if (model != null)
            {
                // The fragment carries the model name, for example "Home" gives a file URI ending
                // in index.html#Home; a null model navigates to the bare page.
                uriBuilder.Fragment = model.Name;
            }
            Navigate(uriBuilder.Uri);
            if (reload)
            {
                // The reload happens after the navigation, and only when the core exists.
                Reload();
            }
        }

        private void Expose(MireVanModel model)
        {
            // Calls from other threads are marshalled onto the UI thread. A model that arrives
            // before the core exists replaces any earlier pending model.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { Expose(model); }));
            }
            else
            {
                if (webView2Control.CoreWebView2 != null)
                {
                    webView2Control.CoreWebView2.AddHostObjectToScript("external", model);
                }
                else
                {
                    this.model = model;
                }
            }
        }

        public event EventHandler NavigationCompleted;
        private void OnNavigationCompleted(EventArgs e)
        {
            NavigationCompleted?.Invoke(this, e);
        }

        void Navigate(Uri uri)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { Navigate(uri); }));
                return;
            }
            webView2Control.Source           = uri;
        }

        void Reload()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { Reload(); }));
                return;
            }
            if (webView2Control.CoreWebView2 != null)
            {
                webView2Control.Reload();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the host object can throw InvalidOperationException; it is caught so
                // that disposal still continues.
                try
                {
                    webView2Control.CoreWebView2?.RemoveHostObjectFromScript("external");
                }
                catch (InvalidOperationException)
                {
                }

                // Only a pending model is still held here, because exposed models are never stored
                // in the field and a deferred one is cleared once exposed.
                model?.Dispose();
                model = null;
            }

            base.Dispose(disposing);
        }

        private void CoreWebView2_InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            if (model != null)
            {
                Expose(model);
                // Clearing the field stops Dispose from disposing a model that the page now uses.
                model = null;
            }
        }

        private async void CoreWebView2_WebResourceRequested(object sender, CoreWebView2WebResourceRequestedEventArgs e)
        {
            // The request URI is matched by prefix against each protocol's Name; a match is
            // answered with 200 and the protocol's stream and content type, and any other URI gets
            // an empty 404.
            if (e.Request.Uri.StartsWith(sageFileProtocol.Name))
            {
                e.Response = webView2Control.CoreWebView2.Environment.CreateWebResourceResponse(
                    await sageFileProtocol.GetStream(e.Request.Uri), 200, "OK", "Content-Type: " + sageFileProtocol.GetContentType(e.Request.Uri));
            }
            else if (e.Request.Uri.StartsWith(sageSrcProtocol.Name))
            {
                e.Response = webView2Control.CoreWebView2.Environment.CreateWebResourceResponse(
                    await sageSrcProtocol.GetStream(e.Request.Uri), 200, "OK", "Content-Type: " + sageSrcProtocol.GetContentType(e.Request.Uri));
            }
            else
            {
                e.Response = webView2Control.CoreWebView2.Environment.CreateWebResourceResponse(null, 404, "Not Found", "");
            }
        }

        private void WebView2Control_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // The browser's event arguments are dropped, and listeners receive EventArgs.Empty.
            OnNavigationCompleted(EventArgs.Empty);
        }
    }
}
