using System;
using System.Collections.Generic;
using CalneLia.Core.Model.Contact;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Commands.Ged
{
    /// <summary>
    /// A document manager command on the items selected in the list: giving it the selection
    /// enables it as its check function says.
    /// </summary>
    internal abstract class GedItemsCommand : CommandBase
    {
        private List<GedItem> items;

        public List<GedItem> Items
        {
            get => items;
            set
            {
                items = value;
                if (CheckItemFunction != null)
                {
                    IsEnabled = CheckItemFunction(value);
                }
            }
        }

        public Func<List<GedItem>, bool> CheckItemFunction { get; set; }

        public EventAggregator EventAggregator { get; set; }

        public ICompanyRole CompanyRole { get; set; }

        public ICollaboratorRole CollaboratorRole { get; set; }

        public string CompanyCode { get; set; }
    }
}
