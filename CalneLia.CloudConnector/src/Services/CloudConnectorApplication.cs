/*
 * Base class for connector applications that work through a CloudConnectorAzureClient; it passes
 * the company, organization and application ids to ConnectorApplication and exposes the client to
 * subclasses.
 */
using System;

using CalneLia.Core.CloudConnector;


namespace CalneLia.CloudConnector.Services
{
    public abstract class CloudConnectorApplication : ConnectorApplication
    {
        protected CloudConnectorApplication(Guid companyId, Guid organizationId, Guid applicationId,
            CloudConnectorAzureClient client) : base(companyId, organizationId, applicationId)
        {
            Client = client;
        }

        protected CloudConnectorAzureClient Client { get; }
    }
}
