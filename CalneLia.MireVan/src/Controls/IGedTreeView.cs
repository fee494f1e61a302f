/*
 * Defines the GED folder tree pane. Its commands are keyed by the presenter's own command names,
 * and it reports selection changes through an event.
 */
using System;
using System.Collections.Generic;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.MireVan.Controls
{
    public interface IGedTreeView : IView
    {
        // Propriétés
        GedItem SelectedItem { get; }

        // Méthodes
        void SetTitle(string title);
        void SetCommands(Dictionary<GedTreePresenter.CommandName, ICommand> commands);
        void HideCommands(List<GedTreePresenter.CommandName> commandNames);
        /// <summary>
        /// The tree receives its event aggregator from outside rather than holding one of its own.
        /// </summary>
        void SetEventAggregator(EventAggregator eventAggregator);
        void UpdateFolderItem(GedItem item);
        void UpdateSelectedFolderItem(GedItem item, bool fromList);

        // Évènements
        event EventHandler<GedViewEventArgs> SelectedItemChanged;
    }
}
