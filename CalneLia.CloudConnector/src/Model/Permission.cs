/*
 * Permission with id, name, description and type, implementing IPermission. Application's
 * permission list is read into objects of this class through its item converter.
 */
using Newtonsoft.Json;
using CalneLia.CloudConnector.Converter;
using CalneLia.Core.Model.CloudConnector;
using System;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class Permission : IPermission
    {
        [DataMember(Name = "id")]
        public Guid Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }
    }
}
