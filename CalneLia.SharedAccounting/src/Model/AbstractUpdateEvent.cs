/*
 * Abstract base for accounting update events that carry a typed payload. PreProcess picks one of
 * three subclass hooks (add, update or delete) based on Action, and subclasses supply Process
 * themselves. The remaining properties hold event metadata that is serialized with
 * Newtonsoft.Json. Origin defaults to "ComptaCollaborative" unless it is set or overwritten by
 * deserialization.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Services.Accounting;

namespace CalneLia.SharedAccounting.Model
{
    public abstract class AbstractUpdateEvent<TPayload> : IAccountingUpdateEvent<TPayload>
    {
        protected abstract AbstractEventExecuteResult PreProcessAdd(IAccountingInjectorContext context);
        protected abstract AbstractEventExecuteResult PreProcessUpdate(IAccountingInjectorContext context);
        protected abstract AbstractEventExecuteResult PreProcessDelete(IAccountingInjectorContext context);

        public AbstractEventExecuteResult PreProcess(IAccountingInjectorContext context)
        {
            switch (Action)
            {
                case UpdateAction.ADD:
                    return PreProcessAdd(context);

                case UpdateAction.UPDATE:
                    return PreProcessUpdate(context);

                case UpdateAction.DELETE:
                    return PreProcessDelete(context);

                default:
                    // Any Action value outside ADD, UPDATE and DELETE, such as an undefined
                    // integer cast to the enum, ends here with a plain Exception.
                    throw new Exception("Execute method called with invalid action.");
            }
        }

        public abstract void Process(IAccountingInjectorContext context);

        /// <summary>
        /// Replay is never read from or written to JSON, so a freshly deserialized event always
        /// starts with Replay false.
        /// </summary>
        [JsonIgnore]
        public bool Replay { get; set; }

        public Guid Uuid { get; set; }
        public DateTime Date { get; set; }
        public string Author { get; set; }
        public string Origin { get; set; } = "ComptaCollaborative";
        /// <summary>
        /// Action is written as its member name, for example "DELETE", rather than as its numeric
        /// value.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public UpdateAction Action { get; set; }

        public string ObjectType { get; set; }
        public TPayload Payload { get; set; }
    }
}
