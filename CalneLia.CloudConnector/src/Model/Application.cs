/*
 * Data contract for an application record, with each JSON key fixed by a DataMember name.
 * Permissions is declared as a list of the IPermission interface, so reading it needs the item
 * converter to produce Permission objects.
 */
using Newtonsoft.Json;
using CalneLia.CloudConnector.Converter;
using CalneLia.Core.Model.CloudConnector;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class Application : IApplication
    {
        [DataMember(Name = "id")]
        public Guid Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "private")]
        public bool Private { get; set; }

        [DataMember(Name = "url")]
        public string Url { get; set; }

        [DataMember(Name = "logoUrl")]
        public string LogoUrl { get; set; }

        [DataMember(Name = "logo")]
        public string Logo { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        /// <summary>
        /// The JSON key is "editor" but the property holds an id. Both sides must stay in step when
        /// either is renamed.
        /// </summary>
        [DataMember(Name = "editor")]
        public Guid EditorId { get; set; }

        [DataMember(Name = "editorName")]
        public string EditorName { get; set; }

        /// <summary>
        /// Json.NET cannot create an interface, so each entry of the "permissions" array goes
        /// through a converter that names Permission as the concrete type for IPermission.
        /// </summary>
        [DataMember(Name = "permissions")]
        [JsonProperty("permissions", ItemConverterType = typeof(ConcreteConverter<IPermission, Permission>))]
        public List<IPermission> Permissions { get; set; }

        [DataMember(Name = "enabled")]
        public bool Enabled { get; set; }

        [DataMember(Name = "scope")]
        public ApplicationScope Scope { get; set; }
    }
}
