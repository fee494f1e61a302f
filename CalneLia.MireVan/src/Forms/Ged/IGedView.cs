using System.Collections.Generic;
using System.Windows.Forms;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.MireVan.Forms.Ged
{
    /// <summary>The document manager's window for one company: its tree's roots and the shared event aggregator.</summary>
    public interface IGedView : IView
    {
        string CompanyCode { get; }

        event FormClosedEventHandler FormClosed;

        void SetEventAggregator(EventAggregator eventAggregator);

        void SetRootItems(List<GedItem> items);
    }
}
