using System;
using CalneLia.Core.Model.Contact;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Commands.Ged
{
    /// <summary>
    /// A document manager command on one item (the selected item or the opened folder): giving it
    /// an item enables it as its check function says.
    /// </summary>
    internal abstract class GedItemCommand : CommandBase
    {
        private GedItem item;

        public GedItem Item
        {
            get => item;
            set
            {
                item = value;
                if (CheckItemFunction != null)
                {
                    IsEnabled = CanExecute(value);
                }
            }
        }

        public Func<GedItem, bool> CheckItemFunction { get; set; }

        /// <summary>Whether the command applies to the item: its check function says so.</summary>
        public virtual bool CanExecute(GedItem item)
        {
            return CheckItemFunction == null || CheckItemFunction(item);
        }

        public EventAggregator EventAggregator { get; set; }

        public ICompanyRole CompanyRole { get; set; }

        public ICollaboratorRole CollaboratorRole { get; set; }

        public string CompanyCode { get; set; }
    }
}
