// Stand-in for the maker's CalneLia.Connectors library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.Log;

namespace CalneLia.Connectors
{
    /// <summary>
    /// A connector application exchanging through its folder: "inject" hands each file of entree/ to
    /// the injector with the application's context, writes the report to rapports/ and removes the
    /// file; "generate" writes the generator's payload of the context to sortie/, "resync" all of them.
    /// Run from an editor, the editor's view shows the wait.
    /// </summary>
    public class ConnectorApplication : IConnectorApplication
    {
        private readonly Dictionary<string, IConnectorApplicationView> views = new Dictionary<string, IConnectorApplicationView>();
        private readonly string name;
        private readonly string folder;
        private readonly IPayloadGenerator generator;
        private readonly IPayloadInjector injector;

        public ConnectorApplication(Guid companyId, Guid organizationId, Guid applicationId, string name, string folder, IPayloadGenerator generator, IPayloadInjector injector)
        {
            CompanyId = companyId;
            OrganizationId = organizationId;
            ApplicationId = applicationId;
            this.name = name;
            this.folder = folder;
            this.generator = generator;
            this.injector = injector;
        }

        public Guid CompanyId { get; }
        public Guid OrganizationId { get; }
        public Guid ApplicationId { get; }
        public ILogger Logger { get; set; }
        public Func<IContext> ContextGetter { get; set; }

        private string Incoming => Path.Combine(folder, "entree");

        public void AddView(string editorName, IConnectorApplicationView view)
        {
            views[editorName] = view;
        }

        public void RemoveView(string editorName)
        {
            views.Remove(editorName);
        }

        public Task ExecuteAction(string actionName)
        {
            return Task.Run(() => Run(actionName));
        }

        public async Task ExecuteActionAsync(string actionName, string editorName)
        {
            views.TryGetValue(editorName, out var view);
            view?.ShowWaitingDialog(actionName);
            try
            {
                await ExecuteAction(actionName).ConfigureAwait(false);
            }
            finally
            {
                view?.CloseWaitingDialog();
            }
        }

        public Task<int> CheckWaitingBatchesAsync()
        {
            return Task.FromResult(Directory.Exists(Incoming) ? Directory.GetFiles(Incoming).Length : 0);
        }

        private void Run(string actionName)
        {
            var context = ContextGetter?.Invoke() ?? throw new ArgumentNullException("context", "Context can not be defined");
            switch (actionName)
            {
                case "inject":
                    if (injector != null) Inject(context);
                    break;
                case "generate":
                    if (generator != null) Write(generator.Generate(context, new MemoryStream()));
                    break;
                case "resync":
                    if (generator != null) generator.GenerateAll(context, true).ToList().ForEach(Write);
                    break;
                default:
                    throw new NotSupportedException("Action " + actionName + " not supported");
            }
        }

        private void Inject(IContext context)
        {
            if (!Directory.Exists(Incoming)) return;
            foreach (var file in Directory.GetFiles(Incoming).OrderBy(f => f))
            {
                IIntegrationReport report;
                using (var content = File.OpenRead(file))
                {
                    report = injector.Inject(new FindContextResult { ContextFound = true, Context = context, ContextIdentifier = context.ContextName }, content, Guid.NewGuid());
                }
                if (report.Status == IntegrationStatus.WaitingForAnotherIntegration) break;
                report.ApplicationName = name;
                Directory.CreateDirectory(Path.Combine(folder, "rapports"));
                File.WriteAllText(Path.Combine(folder, "rapports", Path.ChangeExtension(Path.GetFileName(file), ".json")), report.ToJson());
                File.Delete(file);
                Logger?.Info($"{name}: {Path.GetFileName(file)} injected, {report.Status}");
            }
        }

        private void Write(IPayLoadInfoValue payload)
        {
            Directory.CreateDirectory(Path.Combine(folder, "sortie"));
            File.WriteAllBytes(Path.Combine(folder, "sortie", payload.PayloadInfo.Name), payload.Content);
            Logger?.Info($"{name}: {payload.PayloadInfo.Name} generated");
        }
    }
}
