/*
 * Exports data from the current context to the cloud client through two actions. "generate" has
 * the generator write one payload into a memory stream and publishes those bytes as a single
 * period. "resync" asks the generator for all payloads of the context and publishes them in one
 * batch call. Every action reads the context fresh from ContextGetter and throws
 * ArgumentNullException when none is available. Client API failures are logged and not rethrown.
 */
using CalneLia.CloudConnector.Exceptions;
using CalneLia.CloudConnector.Model;
using CalneLia.CloudConnector.Services;
using CalneLia.Core.CloudConnector;
using System;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using CalneLia.CloudConnector.Model.Api;

namespace CalneLia.CloudConnector.Applications
{
	public class CloudConnectorExportApplication : CloudConnectorApplication
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="companyId"></param>
		/// <param name="organizationId"></param>
		/// <param name="applicationId"></param>
		/// <param name="client"></param>
		public CloudConnectorExportApplication(Guid companyId, Guid organizationId, Guid applicationId, CloudConnectorAzureClient client, IPayloadGenerator payloadGenerator) :
			base(companyId, organizationId, applicationId, client)
		{
			// Publish and the resync paths call the generator directly, so it must be set before
			// any action runs.
			Generator = payloadGenerator;
		}
		#endregion Constructors



		#region Properties
		public IPayloadGenerator Generator
		{
			get;
			set;
		}

		public void Publish()
		{
			Logger.Debug("Publish", () => new { });
			// When ContextGetter is unset, the null-conditional call yields null, which leads to
			// the exception below.
			var context = this.ContextGetter?.Invoke();
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context), "Context can not be defined");
			}

			using (var stream = new MemoryStream())
			{
				var payLoad = this.Generator.Generate(context, stream);
				// The stream is flushed when there is no payload, or when the generator reports
				// that it did not flush the stream itself.
				if (payLoad==null || (payLoad!=null && !payLoad.IsMemoryStreamFlushed))
				{
					stream.Flush();
				}

				// When the generator returns null there is nothing to send and the method returns
				// without error.
				if (payLoad != null)
				{
					// ToArray copies the whole buffer no matter where the stream's position is, so
					// all bytes the generator wrote are sent.
					var data = stream.ToArray();
					PublishPeriod(payLoad.PayloadInfo.Name, data, payLoad.PayloadInfo.ContentType);
				}
			}
		}



		/// <summary>
		/// The payload is published on a channel for this application's own company. A
		/// CloudConnectorAzureApiException is logged and swallowed.
		/// </summary>
		private void PublishPeriod(string fileName, byte[] data, string contentType)
		{
			Logger.Debug("Publish period", () => { });
			var channel = new Channel()
			{
				ApplicationId = ApplicationId,
				OrganizationId = OrganizationId,
				OperatingCompanyId = CompanyId
			};

			try
			{
				Client.PublishPeriod(fileName, channel, data, contentType);
			}
			catch (CloudConnectorAzureApiException e)
			{
				Logger.Error("Publish period failed", e);
			}
		}

		protected async Task ResyncAsync()
		{
			var context = this.ContextGetter?.Invoke();
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context), "Context can not be defined");
			}

			// Resync waits for generation and publishing to finish before it completes.
			await MultiPublishOneCompanyEntity(context);
		}

		protected void Resync()
		{
			var context = this.ContextGetter?.Invoke();
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context), "Context can not be defined");
			}

			this.MultiPublishOneCompanyEntitySync(context);
		}


		private async Task MultiPublishOneCompanyEntity(IContext context)
		{
			Logger.Debug("PublishAll", () => new { });

			// Each returned payload carries its bytes in Content rather than in a stream. A null
			// result publishes nothing.
			var payLoads = this.Generator.GenerateAll(context, false);
			if (payLoads != null)
			{
				// The content, name and content-type arrays are projected from the same sequence
				// in the same order. This keeps index i aligned across all three arrays when they
				// are passed to the client.
				var datas = payLoads.Select(i => i.Content).ToArray();
				await PublishMultiDataAsync(payLoads.Select(i => i.PayloadInfo.Name).ToArray(), datas, payLoads.Select(i => i.PayloadInfo.ContentType).ToArray()).ConfigureAwait(false);
			}
		}

		private void MultiPublishOneCompanyEntitySync(IContext context)
		{
			Logger.Debug("PublishAll", () => new { });

			var payLoads = this.Generator.GenerateAll(context, false);
			if (payLoads != null)
			{
				var datas = payLoads.Select(i => i.Content).ToArray();
				PublishMultiDataSync(payLoads.Select(i => i.PayloadInfo.Name).ToArray(), datas, payLoads.Select(i => i.PayloadInfo.ContentType).ToArray());
			}
		}

		protected async Task PublishMultiDataAsync(string[] fileNames, byte[][] datas, string[] contentTypes)
        {
            Logger.Debug("Publish period", () => { });
            var channel = new Channel()
            {
                ApplicationId = ApplicationId,
                OrganizationId = OrganizationId,
                OperatingCompanyId = CompanyId
            };

            try
            {
                // The whole batch goes to the client in one call. Because that call is
                // synchronous, the returned task is already complete.
                Client.PublishAllPeriods(fileNames, channel, datas, contentTypes);
            }
            catch (CloudConnectorAzureApiException e)
            {
                Logger.Error("Publish period failed", e);
            }
        }

        protected void PublishMultiDataSync(string[] fileNames, byte[][] datas, string[] contentTypes)
        {
            Logger.Debug("Publish period", () => { });
            var channel = new Channel()
            {
                ApplicationId = ApplicationId,
                OrganizationId = OrganizationId,
                OperatingCompanyId = CompanyId
            };

            try
            {
                // This is the blocking counterpart of PublishMultiDataAsync and has the same error
                // handling.
                Client.PublishAllPeriodsSync(fileNames, channel, datas, contentTypes);
            }
            catch (CloudConnectorAzureApiException e)
            {
                Logger.Error("Publish period failed", e);
            }
        }





		#endregion Properties
		/// <summary>
		/// Each action name maps to a synchronous method. An unknown name raises
		/// NotSupportedException.
		/// </summary>
		public override async Task ExecuteAction(string actionName)
		{
			switch (actionName)
			{
				case "generate":
					this.Publish();
					break;
				case "resync":
					this.Resync();
					break;
				default:
					throw new NotSupportedException("Action " + actionName + " not supported");
			}
		}

		public override async Task ExecuteActionAsync(string actionName, string editorName)
		{
			switch (actionName)
			{
				case "generate":
					// Even in the async dispatcher, "generate" runs the synchronous Publish. Only
					// "resync" uses the awaited path.
					this.Publish();
					break;
				case "resync":
					await this.ResyncAsync().ConfigureAwait(false);
					break;
				default:
					throw new NotSupportedException("Action " + actionName + " not supported");
			}
		}

	}
}
