/*
 * Json.NET converter that reads JSON declared as interface IInterface into concrete class
 * TConcrete; it only matches that exact interface type and only reads.
 */
using Newtonsoft.Json;
using System;

namespace CalneLia.CloudConnector.Converter
{
    public class ConcreteConverter<IInterface, TConcrete> : JsonConverter where TConcrete : IInterface
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(IInterface) == objectType;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Deserializing as TConcrete, not objectType, spares the serializer from constructing
            // an interface.
            return serializer.Deserialize<TConcrete>(reader);
        }

        public override bool CanWrite => false;

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException("This converter does not support writing.");
        }
    }
}
