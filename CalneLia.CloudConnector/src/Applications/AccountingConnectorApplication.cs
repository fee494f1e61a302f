/*
 * Imports accounting-period batches and publishes accounting-period payloads to the cloud client.
 * An incoming batch is matched to a target period by treating the context as an
 * IAccountingPeriodReference and searching it with the batch type and date range. The three
 * publish overrides each build the same channel from the application, organization and company ids
 * and hand the data to the client. A CloudConnectorAzureApiException from the client is logged and
 * not rethrown, so the caller cannot tell a failed publish from a successful one.
 */
using CalneLia.CloudConnector.Exceptions;
using CalneLia.CloudConnector.Model;
using CalneLia.CloudConnector.Model.Api;
using CalneLia.CloudConnector.Services;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Model.Accounting;
using System;
using System.Threading.Tasks;

namespace CalneLia.CloudConnector.Applications
{
	public class AccountingConnectorApplication : CloudConnectorImportApplication
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="companyId"></param>
		/// <param name="organizationId"></param>
		/// <param name="applicationId"></param>
		/// <param name="client"></param>
		public AccountingConnectorApplication(Guid companyId, Guid organizationId, Guid applicationId, string applicationName, CloudConnectorAzureClient client, CloudConnectorArchiverClient archiverClient,IPayloadInjector payloadInjector, IPayloadGenerator payloadGenerator) :
			base(companyId, organizationId, applicationId, applicationName, client, archiverClient, payloadInjector, payloadGenerator)
		{
		}
		#endregion Constructors

		protected override FindContextResult GetContext(IContext context, BatchMetadata batchMetaData)
		{
			// The cast throws InvalidCastException for any context that does not implement
			// IAccountingPeriodReference. The batch type is passed in its string form, together
			// with the start and end dates of the batch.
			return((IAccountingPeriodReference)context).FindContext(batchMetaData.Type.ToString(), batchMetaData.StartDate, batchMetaData.EndDate);
		}
			

		/// <summary>
		/// The context argument is not used: the channel always targets this application's own
		/// CompanyId. The client call is synchronous, so the returned task is already complete when
		/// the method returns.
		/// </summary>
		protected override async Task PublishDataAsync(IContext context, string fileName, byte[] data, string contentType)
        {
            Logger.Debug("Publish period", () => { });
            var channel = new Channel()
            {
                ApplicationId = ApplicationId,
                OrganizationId = OrganizationId,
                OperatingCompanyId = CompanyId
            };

            // Only CloudConnectorAzureApiException is caught. Any other exception from the client
            // reaches the caller.
            try
            {
                Client.PublishPeriod(fileName, channel, data, contentType);
            }
            catch (CloudConnectorAzureApiException e)
            {
                Logger.Error("Publish period failed", e);
            }
        }

        protected override async Task PublishMultiDataAsync(string[] fileNames, byte[][] datas, string[] contentTypes)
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
                // The three arrays are matched by index, so fileNames[i], datas[i] and
                // contentTypes[i] must describe the same payload.
                Client.PublishAllPeriods(fileNames, channel, datas, contentTypes);
            }
            catch (CloudConnectorAzureApiException e)
            {
                Logger.Error("Publish period failed", e);
            }
        }

        protected override void PublishMultiDataSync(string[] fileNames, byte[][] datas, string[] contentTypes)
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
                // This is the blocking counterpart of PublishMultiDataAsync and applies the same
                // channel and the same error handling.
                Client.PublishAllPeriodsSync(fileNames, channel, datas, contentTypes);
            }
            catch (CloudConnectorAzureApiException e)
            {
                Logger.Error("Publish period failed", e);
            }
        }
    }
}
