/*
 * Converts update-log text, a run of comma-separated JSON objects with no enclosing brackets, into
 * a list of update events. Parse wraps the text into a JSON array and hands each element to
 * UpdateEventFactory, which builds the typed event. Any failure during deserialization or event
 * creation is rethrown as a BadFormatException that wraps the cause.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CalneLia.Core.Model.Accounting;
using CalneLia.Exceptions;
using CalneLia.SharedAccounting.Model;
using System;
using System.Collections.Generic;

namespace CalneLia.SharedAccounting.Services
{
    public class SharedAccountingUpdateParser
    {
        public List<IAccountingUpdateEvent> Parse(string rawJson)
        {
            var updateEvents = new List<IAccountingUpdateEvent>();
            var updateLogJson = ClearAndFormatJson(rawJson);

            try
            {
                var jArray = JsonConvert.DeserializeObject(updateLogJson) as JArray;

                foreach (var jToken in jArray)
                {
                    var jObject = jToken.ToObject<JObject>();

                    var updateEvent = UpdateEventFactory.CreateUpdateEvent(jObject);

                    updateEvents.Add(updateEvent);
                }

                return updateEvents;
            }
            catch (Exception e)
            {
                throw new BadFormatException(
                    "Update.log parse failed. Cannot convert input to UpdateEvent list.",
                    e);
            }
        }

        private string ClearAndFormatJson(string rawText)
        {
            // Only one trailing comma is removed, so "{a},{b}," becomes "[{a},{b}]". Null or empty
            // input becomes "[]", which parses to an empty list.
            if (!string.IsNullOrEmpty(rawText) && rawText.EndsWith(","))
            {
                rawText = rawText.Substring(0, rawText.Length - 1);
            }

            return "[" + rawText + "]";
        }
    }
}
