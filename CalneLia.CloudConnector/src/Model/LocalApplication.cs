/*
 * Root description of a local application read from JSON: identity and display fields plus nested
 * sections for the UI, generator, injector, database, configuration and links. The constructor
 * pre-fills Database, Links and Options, while UserInterface, Generator, Injector, Configuration
 * and AdditionalGenerators start null. Options is not a data member; it is filled in code and read
 * by LocalApplicationQueryEvaluator.
 */
using CalneLia.Core.Services;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class LocalApplication : ILocalApplication
    {
        /// <summary>
        /// A serializer that skips constructors, as DataContractSerializer does, leaves these three
        /// null.
        /// </summary>
        public LocalApplication()
        {
            Database = new LocalApplicationDatabase();
            Links = new List<LocalApplicationLink>();
            Options = new Dictionary<string, object>();
        }

        [DataMember(Name = "id")]
        public Guid Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "url")]
        public string Url { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "logo")]
        public string Logo { get; set; }

        [DataMember(Name = "logoType")]
        public string LogoType { get; set; }

        /// <summary>
        /// An int rather than a bool; its values are not checked here.
        /// </summary>
        [DataMember(Name = "openMarketPlaceApplication")]
        public int OpenMarketPlaceApplication { get; set; }

        [DataMember(Name = "context")]
        public string Context { get; set; }

        [DataMember(Name = "ui")]
        public LocalApplicationUserInterface UserInterface { get; set; }

        [DataMember(Name = "generator")]
        public LocalApplicationGenerator Generator { get; set; }

        [DataMember(Name = "injector")]
        public LocalApplicationInjector Injector { get; set; }

        [DataMember(Name = "database")]
        public LocalApplicationDatabase Database { get; set; }

        [DataMember(Name = "configuration")]
        public LocalApplicationConfiguration Configuration { get; set; }

        [DataMember(Name = "links")]
        public List<LocalApplicationLink> Links { get; set; }

        /// <summary>
        /// Because the class is a DataContract, both DataContractSerializer and Json.NET ignore
        /// this property, since it has no DataMember attribute.
        /// </summary>
        public Dictionary<string, object> Options { get; set; }

        [DataMember(Name = "additionalGenerators")]
        public List<LocalApplicationGenerator> AdditionalGenerators { get; set; }
    }
}
