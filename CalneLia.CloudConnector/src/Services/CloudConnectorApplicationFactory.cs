/*
 * Builds an IConnectorApplication from a LocalApplication configuration. CreateApplication first
 * offers the configuration to the injected IConnectorApplicationFactory, and only when that
 * returns null does it pick a built-in class by application type. Each builder turns the
 * configuration's Generator, Injector and additional generators into payload generators and
 * injectors, using the two factories taken from that same IConnectorApplicationFactory. The Azure
 * client, archiver client, logger and config given to the constructor are shared by every
 * application this factory builds.
 */
using System;
using System.Collections.Generic;

using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;

namespace CalneLia.CloudConnector.Services
{
    public class CloudConnectorApplicationFactory
    {
        /// <summary>
        /// PayloadGeneratorFactory and PayloadInjectorFactory are read from applicationFactory
        /// once, here, so applicationFactory must not be null when the factory is constructed.
        /// </summary>
        public CloudConnectorApplicationFactory(ILogger logger,
            CloudConnectorAzureClient client, CloudConnectorArchiverClient archiverClient,
            IConnectorApplicationFactory applicationFactory, Core.Services.ICloudConnectorConfig config)
        {
            Logger = logger;
            ApplicationFactory = applicationFactory;
            PayloadGeneratorFactory = applicationFactory.PayloadGeneratorFactory;
            PayloadInjectorFactory = applicationFactory.PayloadInjectorFactory;
            Client = client;
            ArchiverClient = archiverClient;
            Config = config;
        }

        private ILogger Logger { get; }

        private CloudConnectorAzureClient Client { get; }

        private CloudConnectorArchiverClient ArchiverClient { get; }

        private IConnectorApplicationFactory ApplicationFactory { get; }

        private IPayloadGeneratorFactory PayloadGeneratorFactory { get; }

        private IPayloadInjectorFactory PayloadInjectorFactory { get; }

        private Core.Services.ICloudConnectorConfig Config { get; }

        /// <summary>
        /// A non-null custom result is returned whatever applicationType says. Example: with
        /// applicationType "Import" and a custom factory that returns null, the switch lowercases
        /// the type to import and builds an import application.
        /// </summary>
        public IConnectorApplication CreateApplication(string applicationType, CloudConnector.Model.LocalApplication localApplication, Guid companyId, Guid organizationId)
        {
            IConnectorApplication app = CreateCustomApplication(localApplication, companyId, organizationId);
            return app ?? CreateDefaultApplication(applicationType, localApplication, companyId, organizationId);
        }

        private IConnectorApplication CreateDefaultApplication(string applicationType, Model.LocalApplication localApplication, Guid companyId, Guid organizationId)
        {
            // Lowercasing makes type names case-insensitive, and a null applicationType throws
            // here. An unknown type throws NotSupportedException. The "custom" case calls the
            // injected factory again with the same arguments already used in CreateApplication.
            switch (applicationType.ToLower())
            {
                case "custom":
                    return CreateCustomApplication(localApplication, companyId, organizationId);
                case "export":
                    return CreateExportApplication(localApplication, companyId, organizationId);
                case "import":
                    return CreateImportApplication(localApplication, companyId, organizationId);
                case "importexport":
                    return CreateAccountingApplication(localApplication, companyId, organizationId);
                case "crm":
                    return CreateCrmApplication(localApplication, companyId, organizationId);
                case "invoicing":
                    return CreateInvoicingApplication(localApplication, companyId, organizationId);
                default:
                    throw new NotSupportedException($"{applicationType} is not supported");
            }
        }

        /// <summary>
        /// Generator is dereferenced with no null check, so an export configuration must have one;
        /// a missing generator Id defaults to main.
        /// </summary>
        private IConnectorApplication CreateExportApplication(Model.LocalApplication localApplication, Guid companyId, Guid organizationId)
        {
            return new Applications.CloudConnectorExportApplication(
                companyId, organizationId, localApplication.Id,
                Client,
                PayloadGeneratorFactory.Create(Logger, localApplication.Generator.Name, localApplication.Generator.Id ?? "main", localApplication.Generator.Payload, Config)
                );
        }

        /// <summary>
        /// An application named beeye in any letter case, such as BeEye, gets the Beeye class with
        /// PublishAfterInject turned off; every other name gets an accounting application. In both
        /// cases the generator and injector are optional and become null when they are absent.
        /// </summary>
        private IConnectorApplication CreateImportApplication(Model.LocalApplication localApplication, Guid companyId, Guid organizationId)
        {
            if (localApplication.Name.ToLowerInvariant() == "beeye")
            {
                return new Applications.BeeyeConnectorApplication(
                    companyId, organizationId, localApplication.Id, localApplication.Name,
                    Client, ArchiverClient,
                    localApplication.Generator != null
                                ? PayloadGeneratorFactory.Create(Logger, localApplication.Generator.Name, localApplication.Generator.Id ?? "main", localApplication.Generator.Payload, Config)
                                : null,
                    localApplication.Injector != null
                                ? PayloadInjectorFactory.Create(Logger, localApplication.Injector.Name, localApplication.Injector.Payload, Config)
                                : null)
                {
                    PublishAfterInject = false
                };
            }
            // The accounting constructor takes the injector before the generator, the reverse of
            // the order in the Beeye call above.
            return new Applications.AccountingConnectorApplication(
                                companyId, organizationId, localApplication.Id, localApplication.Name,
                                Client, ArchiverClient,
                                localApplication.Injector != null
                                    ? PayloadInjectorFactory.Create(Logger, localApplication.Injector.Name, localApplication.Injector.Payload, Config)
                                    : null,
                                localApplication.Generator != null
                                    ? PayloadGeneratorFactory.Create(Logger, localApplication.Generator.Name, localApplication.Generator.Id ?? "main", localApplication.Generator.Payload, Config)
                                    : null
                                );
        }

        /// <summary>
        /// Passes name and payload pairs instead of built generators and injectors, leaving their
        /// construction to the injected factory; a missing generator or injector becomes a null
        /// tuple.
        /// </summary>
        private IConnectorApplication CreateCustomApplication(Model.LocalApplication localApplication, Guid companyId, Guid organizationId)
        {
            var generatorConfig = localApplication.Generator != null ? new Tuple<string, Core.CloudConnector.IPayloadFormat>(localApplication.Generator.Name, localApplication.Generator.Payload) : null;
            var injectorConfig = localApplication.Injector != null ? new Tuple<string, Core.CloudConnector.IPayloadFormat>(localApplication.Injector.Name, localApplication.Injector.Payload) : null;

            return ApplicationFactory.CreateApplication(Logger, companyId, organizationId, localApplication.Id, localApplication.Name, generatorConfig, injectorConfig);
        }

        /// <summary>
        /// Each additional generator is created with its own Id as given, without the main default
        /// used for the primary generator. When AdditionalGenerators is null, the application
        /// receives null rather than an empty list.
        /// </summary>
        private IConnectorApplication CreateCrmApplication(Model.LocalApplication localApplication, Guid companyId, Guid organizationId)
        {
            List<IPayloadGenerator> additionnalGenerators = null;
            if (localApplication.AdditionalGenerators != null)
            {
                additionnalGenerators = new List<IPayloadGenerator>();
                localApplication.AdditionalGenerators.ForEach(lag =>
                {
                    additionnalGenerators.Add(PayloadGeneratorFactory.Create(Logger, lag.Name, lag.Id, lag.Payload, Config));
                });
            }

            // PublishAfterInject is set to false after construction, as it is for the Beeye and
            // invoicing applications.
            return new Applications.CloudConnectorCrmApplication(
                                companyId, organizationId, localApplication.Id, localApplication.Name, Client, ArchiverClient,
                                localApplication.Generator != null
                                    ? PayloadGeneratorFactory.Create(Logger, localApplication.Generator.Name, localApplication.Generator.Id ?? "main", localApplication.Generator.Payload, Config)
                                    : null,
                                localApplication.Injector != null
                                    ? PayloadInjectorFactory.Create(Logger, localApplication.Injector.Name, localApplication.Injector.Payload, Config)
                                    : null,
                                additionnalGenerators
                                )
            {
                PublishAfterInject = false
            };
        }

        /// <summary>
        /// Builds an invoicing application from the optional primary generator and injector, with
        /// PublishAfterInject turned off.
        /// </summary>
        private IConnectorApplication CreateInvoicingApplication(Model.LocalApplication localApplication, Guid companyId, Guid organizationId)
        {
            List<IPayloadGenerator> additionnalGenerators = null;
            if (localApplication.AdditionalGenerators != null)
            {
                additionnalGenerators = new List<IPayloadGenerator>();
                localApplication.AdditionalGenerators.ForEach(lag =>
                {
                    additionnalGenerators.Add(PayloadGeneratorFactory.Create(Logger, lag.Name, lag.Id, lag.Payload, Config));
                });
            }

            return new Applications.CloudConnectorInvoicingApplication(
                                companyId, organizationId, localApplication.Id, localApplication.Name, Client, ArchiverClient,
                                localApplication.Generator != null
                                    ? PayloadGeneratorFactory.Create(Logger, localApplication.Generator.Name, localApplication.Generator.Id ?? "main", localApplication.Generator.Payload, Config)
                                    : null,
                                localApplication.Injector != null
                                    ? PayloadInjectorFactory.Create(Logger, localApplication.Injector.Name, localApplication.Injector.Payload, Config)
                                    : null)
            {
                PublishAfterInject = false
            };
        }

        /// <summary>
        /// Reached for the importexport type. It builds the same accounting class as a non-Beeye
        /// import, passes the injector first and leaves PublishAfterInject at its default.
        /// </summary>
        private IConnectorApplication CreateAccountingApplication(Model.LocalApplication localApplication, Guid companyId, Guid organizationId)
        {
            List<IPayloadGenerator> additionnalGenerators = null;
            if (localApplication.AdditionalGenerators != null)
            {
                additionnalGenerators = new List<IPayloadGenerator>();
                localApplication.AdditionalGenerators.ForEach(lag =>
                {
                    additionnalGenerators.Add(PayloadGeneratorFactory.Create(Logger, lag.Name, lag.Id, lag.Payload, Config));
                });
            }

            return new Applications.AccountingConnectorApplication(
                                companyId, organizationId, localApplication.Id, localApplication.Name,
                                Client, ArchiverClient,
                                localApplication.Injector != null
                                    ? PayloadInjectorFactory.Create(Logger, localApplication.Injector.Name, localApplication.Injector.Payload, Config)
                                    : null,
                                localApplication.Generator != null
                                    ? PayloadGeneratorFactory.Create(Logger, localApplication.Generator.Name, localApplication.Generator.Id ?? "main", localApplication.Generator.Payload, Config)
                                    : null
            );
        }
    }
}
