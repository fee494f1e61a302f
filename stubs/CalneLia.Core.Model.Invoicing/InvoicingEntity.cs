// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using CalneLia.Core.CloudConnector;
namespace CalneLia.Core.Model.Invoicing
{
    /// <summary>An invoicing context: the current entity and a list of other entities to publish in turn.</summary>
    public class InvoicingEntity : IContext
    {
        public string ContextName { get; set; } = "Invoicing";
        public InvoicingEntityEnum InvoicingEntityEnum { get; set; }
        public int IndiceInLstEntities { get; set; }
        public List<InvoicingEntity> ListEntities { get; set; } = new List<InvoicingEntity>();
        public Guid? EntityIdConnectorGE { get; set; }

        public bool IsListEntitiesFilled() => ListEntities != null && ListEntities.Count > 0;

        public InvoicingEntity GetEntityToPublish()
        {
            if (InvoicingEntityEnum == InvoicingEntityEnum.ListEntities && IndiceInLstEntities >= 0 && IndiceInLstEntities < ListEntities.Count)
            {
                return ListEntities[IndiceInLstEntities];
            }
            return this;
        }
    }
}
