/*
 * Defines the GED details pane. The enum names its commands, and the interface lets a presenter
 * show a root item, hand over or hide commands, start drag operations, and hear about selection,
 * double-clicks and drops.
 */
using System;
using System.Collections.Generic;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.MireVan.Controls
{
    public enum GedCommandName
    {
        Add,
        AddScan,
        AddFromTemplate,
        AddDirectory,
        Paste, //Coller
        OpenInExplorer,
        Refresh,
        /// <summary>
        /// Print starts a second numbering block at 100, so Copy through SetFileNotReadOnly take
        /// 101 to 111, while Add through Refresh are 0 to 6.
        /// </summary>
        Print = 100,
        Copy,
        Cut,
        Delete,
        Rename,
        SaveAs,
        Publish, //Publier
        PublishWithScanExperts,
        SendByEmail,
        OpenFile,
        SetFileReadOnly,
        SetFileNotReadOnly
    }

    public interface IGedDetailsView : IView
    {
        void SetRootItem(GedItem item, GedItem itemAdded = null);

        void SetCommands(Dictionary<GedCommandName, ICommand> commandsGed);

        void HideCommands(List<GedCommandName> commandNames);
        
        void DoDragDrop(List<string> paths, List<GedItem> items);

        List<GedItem> SelectedItems { get; }

        event EventHandler<GedViewEventArgs> ItemDoubleClick; //Double-click on file


        event EventHandler SelectedItemsChanged;

        event EventHandler<GedViewDropEventArgs> DropFiles; //Drag & drop files over to GED control

        event EventHandler DragDropStarted;
        
        event EventHandler<GedViewDropEventArgs> DragDropCompleted;
    }
}
