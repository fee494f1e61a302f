/*
 * Imports invoicing batches and publishes invoicing data, adding two UI actions that wrap
 * PublishAsync and InjectAsync in waiting dialogs. All other actions are passed to the base class.
 * Every batch resolves to the same fixed "Invoicing" context. Publishing an InvoicingEntity
 * context sends one payload for the current company and then one for each listed entity. Each
 * payload's channel targets that entity's connector company id. Multi-payload publishing is a
 * no-op here.
 */
using CalneLia.CloudConnector.Exceptions;
using CalneLia.CloudConnector.Model;
using CalneLia.CloudConnector.Model.Api;
using CalneLia.CloudConnector.Services;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Invoicing;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace CalneLia.CloudConnector.Applications
{
	public class CloudConnectorInvoicingApplication : CloudConnectorImportApplication
	{
		/// <summary>
		/// With 5 or fewer waiting batches, injection starts at once. With 6 or more, the user is
		/// asked to confirm first.
		/// </summary>
		private const int maxBatches = 5;
		private const string invoicingConnectorTitle = "Connecteur Invoicing";
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="companyId"></param>
		/// <param name="organizationId"></param>
		/// <param name="applicationId"></param>
		/// <param name="client"></param>
		public CloudConnectorInvoicingApplication(Guid companyId, Guid organizationId, Guid applicationId, string applicationName, CloudConnectorAzureClient client, CloudConnectorArchiverClient archiverClient, IPayloadGenerator payloadGenerator, IPayloadInjector payloadInjector) :
			base(companyId, organizationId, applicationId, applicationName, client, archiverClient, payloadInjector, payloadGenerator)
		{
		}

		protected override FindContextResult GetContext(IContext context, BatchMetadata batchMetaData)
		{
			// The batch metadata is ignored. Every batch is reported as matched to the given
			// context under the identifier "Invoicing".
			return new FindContextResult()
			{
				ContextFound = true,
				Context = context,
				ContextIdentifier = "Invoicing"
			};
		}

		public override async Task ExecuteActionAsync(string actionName, string editorName)
		{
			switch (actionName)
			{
				case "publishFromUi":
					await PublishFromUiAsync(editorName);
					break;
				case "injectFromUi":
					await InjectFromUiAsync(editorName);
					break;
				default:
					await base.ExecuteActionAsync(actionName, editorName);
					break;
			}


		}

		/// <summary>
		/// The waiting dialog is closed whether PublishAsync returns normally or throws.
		/// </summary>
		private async Task PublishFromUiAsync(string editorName)
		{
			var view = GetView(editorName);
			view.ShowWaitingDialog("Publication des données\nVeuillez patienter...");
			try
			{
				// Exceptions from PublishAsync still propagate to the caller after the dialog is
				// closed.
				await PublishAsync();
			}
			finally
			{
				view.CloseWaitingDialog();
			}
		}

		public override async Task PublishAsync()
		{
			// While synchroMode is set, publishing is skipped with only a debug log and no error.
			if (synchroMode)
			{
				Logger.Debug("Publish disable while synchroMode is set", () => new { });
				return;
			}

			// A missing generator is logged as an error and the method returns without throwing.
			if (Generator == null)
			{
				Logger.Error("No generator configured", () => { });
				return;
			}

			var context = this.ContextGetter?.Invoke();

			if (context == null)
			{
				throw new ArgumentNullException(nameof(context), "Context can not be defined");
			}

			// Only a context named "Invoicing" that is also an InvoicingEntity loops over several
			// companies. Every other context is published once.
			if (context.ContextName == "Invoicing")
			{
				if (!(context is InvoicingEntity))
				{
					PublishOneCompanyEntity(context);
				}
				else
				{
					var allEntitiesPublished = false;

					InvoicingEntity invoicingEntity = (InvoicingEntity)context;
					// The loop starts with the current company before moving on to the entity
					// list.
					invoicingEntity.InvoicingEntityEnum = InvoicingEntityEnum.Current;//current company


					// For example, with three listed entities: the first pass publishes the
					// current company, switches to the list, and moves the index from -1 to 0.
					// Later passes publish entities 0, 1 and 2, and the index reaches 3, which
					// equals Count and ends the loop. That makes four publishes in total. With no
					// list, only the current company is published. The entity is reset to Current
					// after the loop.
					while (allEntitiesPublished == false)
					{
						// PublishOneCompanyEntity runs to completion before the entity state
						// changes, and its exceptions reach this method.
						PublishOneCompanyEntity(context);

						if(invoicingEntity.InvoicingEntityEnum == InvoicingEntityEnum.Current)
						{
							invoicingEntity.InvoicingEntityEnum = InvoicingEntityEnum.ListEntities;

							//to be sure to pass to first entity
							invoicingEntity.IndiceInLstEntities = -1;
						}



						//si on n'a pas de liste d'entité
						if (!(invoicingEntity.IsListEntitiesFilled()))
						{
							allEntitiesPublished = true;
						}
						else
						{
							// The first increment after the switch brings the index from -1 to 0,
							// so the first listed entity is not skipped.
							invoicingEntity.IndiceInLstEntities++;

							if (invoicingEntity.IndiceInLstEntities == invoicingEntity.ListEntities.Count())
							{
								allEntitiesPublished = true;
							}
						}

					}

					//on remet les valeurs
					invoicingEntity.InvoicingEntityEnum = InvoicingEntityEnum.Current;
				}

			}
			else
			{
				PublishOneCompanyEntity(context);
			}
		}

		private void PublishOneCompanyEntity(IContext context)
		{
			Logger.Debug("Publish", () => new { });

			using (var stream = new MemoryStream())
			{
				var payLoad = this.Generator.Generate(context, stream);
				if (payLoad == null || (payLoad != null && !payLoad.IsMemoryStreamFlushed))
				{
					stream.Flush();
				}

				if (payLoad != null)
				{
					var data = stream.ToArray();
					// Blocking on the task keeps each publish finished before PublishAsync changes
					// the entity state. GetResult rethrows the original exception rather than an
					// AggregateException.
					PublishDataAsync(context, payLoad.PayloadInfo.Name, data, payLoad.PayloadInfo.ContentType).GetAwaiter().GetResult();
				}
			}
		}

		protected override async Task PublishDataAsync(IContext context, string fileName, byte[] data, string contentType)
		{
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context), "Context can not be defined");
			}

			if (!(context is InvoicingEntity))
			{
				// A context that is not an InvoicingEntity is published under this application's
				// own company.
				var channel = GetChannelDefault();
				PublishDataInvoicing(channel, fileName, data, contentType);
			}
			else
			{
				// When the returned entity has no EntityIdConnectorGE value, nothing is published
				// and nothing is logged.
				var entity = ((InvoicingEntity)context).GetEntityToPublish();

				//si on a recupéré l'id de la company
				if (entity.EntityIdConnectorGE.HasValue)
				{
					// The channel uses the entity's connector company id as the operating company
					// instead of CompanyId.
					Channel channel = new Channel()
					{
						ApplicationId = ApplicationId,
						OrganizationId = OrganizationId,
						OperatingCompanyId = entity.EntityIdConnectorGE.Value
					};

					PublishDataInvoicing(channel, fileName, data, contentType);
				}
			}

			
		}

		/// <summary>
		/// A CloudConnectorAzureApiException is logged with the channel's text and swallowed. Other
		/// exceptions propagate.
		/// </summary>
		private void PublishDataInvoicing(Channel channel, string fileName, byte[] data, string contentType)
		{
			Logger.Debug($"Publish invoicing {channel}", () => { });
			try
			{
				Client.PublishInvoicing(fileName, channel, data, contentType);
			}
			catch (CloudConnectorAzureApiException e)
			{
				Logger.Error("Publish invoicing failed", e);
			}
		}

		private Channel GetChannelDefault()
		{
			Channel channel = new Channel()
			{
				ApplicationId = ApplicationId,
				OrganizationId = OrganizationId,
				OperatingCompanyId = CompanyId
			};

			return channel;
		}

		private async Task InjectFromUiAsync(string editorName)
		{
			var view = GetView(editorName);
            view.ShowWaitingDialog("Vérification de la présence de(s) ligne(s) de temps à intégrer\nVeuillez patienter...");
			var processedBatches = 0;
			// The waiting batches are counted first, so the decision to ask for confirmation is
			// based on the current backlog.
			var actualWaitingBatches = await CheckWaitingBatchesAsync();
            view.CloseWaitingDialog();
			// Short-circuit evaluation means the yes/no prompt appears only above maxBatches; for
			// example, 8 waiting batches prompts the user. If the user declines, processedBatches
			// stays 0 and no message is shown.
			if (actualWaitingBatches <= maxBatches || view.ChoiceYesNo($"Vous avez {actualWaitingBatches} lots à intégrer. Cela peut prendre plusieurs minutes, souhaitez-vous les intégrer maintenant ?", invoicingConnectorTitle, false))
			{
				view.ShowWaitingDialog("Intégration de(s) ligne(s) de temps\nVeuillez patienter...");
				try
				{
					// InjectAsync returns the number of batches it processed, which decides
					// whether the summary message appears.
					processedBatches = await this.InjectAsync();
				}
				finally
				{
					view?.CloseWaitingDialog();
				}
			}
			if (processedBatches > 0)
			{
				view.ShowMessage("Des lignes de temps ont été traitées. Merci de consulter le superviseur des lots importés pour plus de détails.", invoicingConnectorTitle);
			}
		}

        /// <summary>
        /// Multi-payload publishing does nothing for invoicing and returns an already completed
        /// task.
        /// </summary>
        protected override Task PublishMultiDataAsync(string[] fileName, byte[][] datas, string[] contentType)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The synchronous multi-payload publish is likewise a no-op.
        /// </summary>
        protected override void PublishMultiDataSync(string[] fileName, byte[][] datas, string[] contentType)
        {
        }
    }
}
