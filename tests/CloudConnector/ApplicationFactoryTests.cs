/*
 * Builds an application factory from real client objects aimed at an unreachable loopback
 * endpoint, then checks which concrete application class each pair of type string and application
 * name yields. Only construction is exercised. Before the factory is built, the site root gets a
 * local custom connectors folder. The asserts cover the known types, one type that yields no
 * application and one type the factory refuses.
 */
using System;
using System.IO;
using CalneLia.CloudConnector.Applications;
using CalneLia.CloudConnector.Model;
using CalneLia.CloudConnector.Services;
using CalneLia.Connectors;
using CalneLia.Core.Log;
using CalneLia.Json.ExporterBySchema;
using Xunit;

namespace Tests.CloudConnector
{
    public class ApplicationFactoryTests
    {
        [Fact]
        public void CreatesTheApplicationOfEachTypeAndRefusesUnknownTypes()
        {
            var logger = new Log4NetLogger("FileLogger", Path.GetTempFileName());
            // Port 1 on the loopback address gives endpoints that are set but not meant to answer.
            var config = new CloudConnectorConfig { EndPoint = "http://127.0.0.1:1/sdata/cloudconnector", AzureEndPoint = "http://127.0.0.1:1/azure", RootDirectory = Setup.NewSite() };
            Directory.CreateDirectory(Path.Combine(config.RootDirectory, "local", "connecteurs", "custom"));
            var client = new CloudConnectorAzureClient(logger, config.AzureEndPoint, new CloudConnectorApiAuthenticationManager(logger, config));
            var factory = new CloudConnectorApplicationFactory(logger, client, new CloudConnectorArchiverClient(logger, null),
                new ConnectorApplicationFactory(new PayloadGeneratorFactory(), new PayloadInjectorFactory(), config), config);
            // Every test application carries a generator named gen and an injector named inj; only
            // the name and the type vary between calls.
            LocalApplication App(string name) => new LocalApplication { Id = Guid.NewGuid(), Name = name, Generator = new LocalApplicationGenerator { Name = "gen" }, Injector = new LocalApplicationInjector { Name = "inj" } };

            Assert.IsType<CloudConnectorExportApplication>(factory.CreateApplication("Export", App("Export Compta"), Guid.NewGuid(), Guid.NewGuid()));
            Assert.IsType<AccountingConnectorApplication>(factory.CreateApplication("Import", App("Compta"), Guid.NewGuid(), Guid.NewGuid()));
            // A lower-case import is accepted, and with the name Beeye it gives the Beeye
            // application rather than the accounting one, so the name also takes part in the
            // choice.
            Assert.IsType<BeeyeConnectorApplication>(factory.CreateApplication("import", App("Beeye"), Guid.NewGuid(), Guid.NewGuid()));
            Assert.IsType<AccountingConnectorApplication>(factory.CreateApplication("ImportExport", App("Compta bis"), Guid.NewGuid(), Guid.NewGuid()));
            Assert.IsType<CloudConnectorCrmApplication>(factory.CreateApplication("Crm", App("Crm"), Guid.NewGuid(), Guid.NewGuid()));
            Assert.IsType<CloudConnectorInvoicingApplication>(factory.CreateApplication("Invoicing", App("Factures"), Guid.NewGuid(), Guid.NewGuid()));
            // The same Export type as the first call with a different name gives a generic
            // connector application.
            Assert.IsType<CalneLia.Connectors.ConnectorApplication>(factory.CreateApplication("Export", App("Custom"), Guid.NewGuid(), Guid.NewGuid()));
            // The lower-case custom type yields no application rather than an error.
            Assert.Null(factory.CreateApplication("custom", App("Autre"), Guid.NewGuid(), Guid.NewGuid()));
            // A type the factory does not know throws NotSupportedException.
            Assert.Throws<NotSupportedException>(() => factory.CreateApplication("Paie", App("Paie"), Guid.NewGuid(), Guid.NewGuid()));
        }
    }
}
