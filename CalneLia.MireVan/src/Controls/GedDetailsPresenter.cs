/*
 * Links the list view of a document store to a set of toolbar commands. The view's events (load,
 * double-click, selection change, file drop, drag start and drag end) turn into calls on
 * GedService and into messages published through EventAggregator. The presenter also listens for
 * folder-opened, item-changed and context-changed messages, which set RootItem and the commands'
 * context. Each command's CheckItemFunction reads RootItem. SetEventAggregator must be called
 * before any handler that publishes, because the aggregator is not set until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Logger = CalneLia.Core.Log.Log4NetLogger;
using SiteCoala = CalneLia.Kernel.Model.Site.SiteCoala;
using CalneLia.Core.Services;
using CalneLia.MireVan.Commands.Ged;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Ged;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.SystemWrapper.IO;

namespace CalneLia.MireVan.Controls;

public class GedDetailsPresenter : Presenter<IGedDetailsView>
{
    /// <summary>
    /// Contacts service taken from the site in the constructor; it is passed to GedService and to
    /// the email command.
    /// </summary>
    private IContactsService ContactsService { get; }
    /// <summary>
    /// Reads and writes items on disk. Every file, paste, delete and refresh operation here goes
    /// through it.
    /// </summary>
    public GedService GedService { get; }
    private GedExtensions GedExtensions { get; }
    private GedLibrary GedLibrary { get; }
    private IDocumentsService DocumentsService { get; }
    /// <summary>
    /// Shows the user notifications, such as a missing destination folder or a failed delete.
    /// </summary>
    private GedDialogBoxDisplayService GedDialogBoxDisplayService { get;}
    /// <summary>
    /// Null until SetEventAggregator runs, so the commands built in the constructor receive a null
    /// aggregator at first.
    /// </summary>
    private EventAggregator EventAggregator { get; set; }
    /// <summary>
    /// Every command the view shows, keyed by name; the numeric range of a key decides whether it
    /// follows the root item or the selection.
    /// </summary>
    private Dictionary<GedCommandName, Commands.ICommand> CommandsGed { get; }
        
    /// <summary>
    /// The folder the list currently shows. The CheckItemFunction lambdas dereference it, so they
    /// rely on SetRootItem having run first.
    /// </summary>
    private GedItem RootItem { get; set; }

    /// <summary>
    /// Builds the services first, then the commands that take them as constructor arguments, then
    /// subscribes to the view's events.
    /// </summary>
    public GedDetailsPresenter(IGedDetailsView view) : base(view)
    {
            // Creates a file logger writing Ged.log in the temporary folder, used only by this
            // presenter's GedService.
            var Log = new Logger("FileLogger", System.IO.Path.Combine(EnvironementHelper.NomRepertoireTemp(),"Ged.log"));

            ContactsService = SiteCoala.siteCoalaClass._LeSite().ContactsService;
            GedService = new GedService(Log, new FileSystem(), ContactsService, SiteCoala.siteCoalaClass._LeSite().LinkUpService);
            GedDialogBoxDisplayService = new GedDialogBoxDisplayService();
            DocumentsService = SiteCoala.siteCoalaClass._LeSite().DocumentsService;
            GedExtensions = new GedExtensions();
            // GedLibrary takes GedExtensions and GedService, so both must exist before this line.
            GedLibrary = new GedLibrary(GedExtensions, GedService);
            // Must come after every service assignment above: the command constructors receive the
            // property values as they are at this point.
            CommandsGed = CreateCommands();

            // The handlers are lambdas that call private methods, so they stay in place for the
            // presenter's lifetime.
            base.View.Load += (s, e) => OnViewLoading();
            base.View.ItemDoubleClick += (s, e)=> OnViewItemDoubleClick(e);
            base.View.SelectedItemsChanged += (s, e) => OnViewSelectedItemsChanged();
            base.View.DropFiles += (s, e)=> OnViewDropFiles(e);
            base.View.DragDropStarted += (s, e) => OnViewDragDropStarted();
            base.View.DragDropCompleted += (s, e) => OnViewDragDropCompleted(e);
    }

    /// <summary>
    /// Creates each command with its tooltip, shortcut, icon and enabling rule. Every command
    /// starts disabled, and its CheckItemFunction combines the RootItem type with the item or items
    /// passed in. A single-item rule tests item is { } (non-null). A multi-item rule tests
    /// items?.Count &gt; 0, which is false for both null and empty lists.
    /// </summary>
    private Dictionary<GedCommandName, Commands.ICommand> CreateCommands()
    {
        // One watcher instance is shared by the Delete, Copy, Cut and Paste commands.
        var fileSystemWatcher = new System.IO.FileSystemWatcher();
        // Keys from GedCommandName; a duplicate key here would throw in the collection
        // initializer.
        return new Dictionary<GedCommandName, Commands.ICommand>()
        {
            {
                GedCommandName.Add, new AddGedItemCommand(GedService, GedDialogBoxDisplayService, EventAggregator)
                {
                    IsEnabled = false,
                    ToolTip = "Ajouter",
                    CheckItemFunction = item => item is { } && RootItem.Type != GedItemType.None && !RootItem.ReadOnly
                }
            },
            {
                GedCommandName.AddScan, new AddScanGedItemCommand(GedService, GedDialogBoxDisplayService, EventAggregator)
                {
                    IsEnabled = false,
                    ToolTip = "Ajouter un document scanné",
                    CheckItemFunction = item => item is { } && RootItem.Type == GedItemType.RootGedDocuments && !RootItem.ReadOnly
                }
            },
            {
                GedCommandName.AddFromTemplate, new AddGedItemFromTemplateCommand(GedService, GedDialogBoxDisplayService, EventAggregator)
                {
                    IsEnabled = false,
                    ToolTip = "Ajouter à partir d'un modèle",
                    CheckItemFunction = item => item is { } && RootItem.Type == GedItemType.RootGedDocuments && !RootItem.ReadOnly
                }
            },
            {
                GedCommandName.AddDirectory, new AddFolderGedItemCommand(GedService, GedDialogBoxDisplayService, EventAggregator)
                {
                    IsEnabled = false,
                    Icon = CoalaImage.GetResourceFromName("add_folder_24"),
                    ToolTip = "Ajouter un répertoire",
                    CheckItemFunction = item => item is { } && RootItem.Type == GedItemType.RootGedDocuments && !RootItem.ReadOnly
                }
            },
            {
                GedCommandName.Delete, new DeleteGedItemsCommand(GedService, GedDialogBoxDisplayService, fileSystemWatcher, EventAggregator)
                {
                    IsEnabled = false,
                    ShortcutKey = Keys.Delete,
                    Icon = CoalaImage.GetResourceFromName("garbage_24"),
                    ToolTip = "Supprimer",
                    CheckItemFunction = items => RootItem.Type == GedItemType.RootGedDocuments && items?.Count > 0
                }
            },
            {
                GedCommandName.Print, new PrintGedItemsCommand(GedLibrary, GedDialogBoxDisplayService)
                {
                    IsEnabled = false,
                    ShortcutKey = Keys.Control | Keys.P,
                    Icon = CoalaImage.GetResourceFromName("print_24"),
                    ToolTip = "Imprimer",
                    CheckItemFunction = items =>
                    {
                        // Printing is allowed only from the document roots or the office document
                        // roots.
                        if (RootItem.Type == GedItemType.RootGedDocuments || RootItem.Type == GedItemType.RootOfficeDocuments)
                        {
                            if (items?.Count > 0)
                            {
                                // Every selected item must be a file or archive file; one folder
                                // in the selection disables printing.
                                return items.All(i => GedLibrary.IsFileOrArchiveFileSubType(i));
                            }
                        }
                        // Reached for other roots, a null list or an empty list.
                        return false;
                    }
                }
            },
            {
                GedCommandName.Copy, new CopyGedItemsCommand(fileSystemWatcher)
                {
                    IsEnabled = false,
                    ShortcutKey = Keys.Control | Keys.C,
                    Icon = CoalaImage.GetResourceFromName("copy_24"),
                    ToolTip = "Copier",
                    CheckItemFunction = items =>
                    {
                        // Same rule as Print, with the two tests in the reverse order; the result
                        // is the same in every case.
                        if (items?.Count > 0)
                        {
                            if (RootItem.Type == GedItemType.RootGedDocuments || RootItem.Type == GedItemType.RootOfficeDocuments)
                            {
                                return items.All(i => GedLibrary.IsFileOrArchiveFileSubType(i));
                            }
                        }
                        return false;
                    }
                }
            },
            {
                GedCommandName.Cut, new CutGedItemsCommand(GedService, GedDialogBoxDisplayService, fileSystemWatcher, EventAggregator)
                {
                    IsEnabled = false,
                    ShortcutKey = Keys.Control | Keys.X,
                    Icon = CoalaImage.GetResourceFromName("cut_24"),
                    ToolTip = "Couper",
                    CheckItemFunction = items =>
                    {
                        // Unlike Copy, Cut needs a writable document root, since the items are
                        // removed from it.
                        return items?.Count > 0 && RootItem.Type == GedItemType.RootGedDocuments && !RootItem.ReadOnly;
                    }
                }
            },
            {
                GedCommandName.Paste, new PasteGedItemCommand(GedService, GedDialogBoxDisplayService, fileSystemWatcher, EventAggregator)
                {
                    IsEnabled = false,
                    ShortcutKey = Keys.Control | Keys.V,
                    Icon = CoalaImage.GetResourceFromName("paste_24"),
                    ToolTip = "Coller",
                    CheckItemFunction = item => item is { } && RootItem.Type == GedItemType.RootGedDocuments && !RootItem.ReadOnly
                }
            },
            {
                GedCommandName.OpenInExplorer, new OpenGedItemInExplorerCommand()
                {
                    IsEnabled = false,
                    ShortcutKey = Keys.F6,
                    Icon = CoalaImage.GetResourceFromName("open_folder_24"),
                    ToolTip = "Ouvrir dans l'explorateur de fichiers",
                    CheckItemFunction = item => item is { } && RootItem.Type == GedItemType.RootGedDocuments
                }
            },
            {
                GedCommandName.Refresh, new RefreshGedItemCommand(GedService, EventAggregator)
                {
                    IsEnabled = false,
                    ShortcutKey = Keys.F5,
                    Icon = CoalaImage.GetResourceFromName("refresh_24"),
                    ToolTip = "Actualiser",
                    CheckItemFunction = item => item is not null && (RootItem.Type == GedItemType.RootGedDocuments || RootItem.Type == GedItemType.RootModels || RootItem.Type == GedItemType.RootOfficeDocuments)
                }
            },
            {
                GedCommandName.Rename, new RenameGedItemCommand(GedService, GedDialogBoxDisplayService)
                {
                    IsEnabled = false,
                    ShortcutKey = Keys.F2,
                    Icon = CoalaImage.GetResourceFromName("rename_24"),
                    ToolTip = "Renommer",
                    CheckItemFunction = item => item is { } && RootItem.Type == GedItemType.RootGedDocuments && !item.ReadOnly
                }
            },
            {
                GedCommandName.SaveAs, new SaveAsGedItemCommand(GedService, GedDialogBoxDisplayService)
                {
                    IsEnabled = false,
                    Icon = CoalaImage.GetResourceFromName("save_as_24"),
                    ToolTip = "Enregistrer sous",
                    CheckItemFunction = item => item is { } && ((RootItem.Type == GedItemType.RootGedDocuments && item.Type == GedItemType.File) || (RootItem.Type == GedItemType.RootModels && item.Type == GedItemType.FileRtf))
                }
            },
            {
                GedCommandName.Publish, new PublishGedItemsCommand(GedService, SiteCoala.siteCoalaClass._LeSite().ContactsService, GedDialogBoxDisplayService)
                {
                    IsEnabled = false,
                    Icon = CoalaImage.GetResourceFromName("upload_24"),
                    ToolTip = "Publier",
                    CheckItemFunction = items => RootItem.Type == GedItemType.RootGedDocuments && items?.Count > 0 && items.All(x => x.Type == GedItemType.File)
                }
            },
            {
                GedCommandName.PublishWithScanExperts, new PublishWithScanExpertsGedItemsCommand(GedService, SiteCoala.siteCoalaClass._LeSite().ContactsService, GedDialogBoxDisplayService)
                {
                    IsEnabled = false,
                    Icon = CoalaImage.GetResourceFromName("upload_24"),
                    ToolTip = "Publier via Sage LinkUp Scan Experts",
                    CheckItemFunction = items => RootItem.Type == GedItemType.RootGedDocuments && items?.Count > 0 && items.All(x => x.Type == GedItemType.File)
                }
            },
            {
                GedCommandName.SendByEmail, new SendGedItemsByEmailCommand(ContactsService, new MailService(), DocumentsService, GedLibrary, GedDialogBoxDisplayService)
                {
                    IsEnabled = false,
                    Icon = CoalaImage.GetResourceFromName("email_24"),
                    ToolTip = "Envoyer par email",
                    CheckItemFunction = items =>
                    {
                        // Same root and file-type test as Print and Copy.
                        if (RootItem.Type == GedItemType.RootGedDocuments || RootItem.Type == GedItemType.RootOfficeDocuments)
                        {
                            if (items?.Count > 0)
                            {
                                return items.All(x => GedLibrary.IsFileOrArchiveFileSubType(x));
                            }
                        }
                        return false;
                    }
                }
            },
            {
                GedCommandName.OpenFile, new OpenFileGedItemCommand(GedService, GedLibrary, GedDialogBoxDisplayService)
                {
                    IsEnabled = false,
                    ToolTip = "Ouvrir",
                    CheckItemFunction = item =>
                    {
                        // The allowed item type depends on the root. For example, an RTF file
                        // opens under the model root but not under the document root.
                        if (item is { })
                        {
                            // Each root pairs with exactly one item type; any other combination,
                            // or a null item, gives false.
                            if (
                                (RootItem.Type == GedItemType.RootGedDocuments && item.Type == GedItemType.File) ||
                                (RootItem.Type == GedItemType.RootModels && item.Type == GedItemType.FileRtf) ||
                                (RootItem.Type == GedItemType.RootOfficeDocuments && item.Type == GedItemType.FileArchive)
                            )
                            {
                                return true;
                            }
                        }
                        return false;
                    }
                }
            },
            {
                GedCommandName.SetFileReadOnly, new SetFileReadOnlyGedItemCommand(GedService, GedDialogBoxDisplayService)
                {
                    IsEnabled = false,
                    ShortcutKey = Keys.F2,
                    Icon = CoalaImage.GetResourceFromName("lockc_24"),
                    ToolTip = "Mettre en lecture seule",
                    CheckItemFunction = item =>
                    {
                        // Offered only inside the document root, for the root itself or for plain
                        // files.
                        if (item is { } && RootItem.Type == GedItemType.RootGedDocuments)
                        {
                            // The read-only command and the not-read-only command below test the
                            // same types. Their results are opposite, so for a given item only one
                            // of the two can be enabled.
                            if (item.Type == GedItemType.RootGedDocuments || item.Type == GedItemType.File)
                            {
                                return !item.ReadOnly;
                            }
                        }
                        return false;
                    }
                }
            },
            {
                GedCommandName.SetFileNotReadOnly, new SetFileNotReadOnlyGedItemCommand(GedService, GedDialogBoxDisplayService)
                {
                    IsEnabled = false,
                    ShortcutKey = Keys.F2,
                    Icon = CoalaImage.GetResourceFromName("locko_24"),
                    ToolTip = "Enlever l'état 'lecture seule'",
                    CheckItemFunction = item =>
                    {
                        // Mirror of the read-only rule above; it returns true only for items that
                        // are already read-only.
                        if (item is { } && RootItem.Type == GedItemType.RootGedDocuments)
                        {
                            if (item.Type == GedItemType.RootGedDocuments || item.Type == GedItemType.File)
                            {
                                // For example, a file with ReadOnly true enables this command and
                                // disables the read-only command.
                                return item.ReadOnly;
                            }
                        }
                        return false;
                    }
                }
            }
        };
    }

    /// <summary>
    /// Stores the aggregator, subscribes the three message handlers and hands the aggregator to
    /// each command of the two item command types. Commands of any other type keep the value they
    /// were built with.
    /// </summary>
    public void SetEventAggregator(EventAggregator eventAggregator)
    {
        EventAggregator = eventAggregator;

        // Calling this method twice would subscribe the handlers a second time.
        eventAggregator.Subscribe<GedFolderOpenedMessage>(OnGedItemOpened);
        eventAggregator.Subscribe<GedItemChangedMessage>(OnGedItemChanged);
        eventAggregator.Subscribe<GedContextChangedMessage>(OnGedContextChanged);
            
            
        // A command may match both type tests; it then gets the aggregator assigned twice, with
        // the same value.
        CommandsGed.Values.ToList().ForEach(c =>
        {
            if (c is GedItemCommand gc)
            {
                gc.EventAggregator = eventAggregator;
            }

            if (c is GedItemsCommand gcs)
            {
                gcs.EventAggregator = eventAggregator;
            }
        });
    }

    /// <summary>
    /// Passes the company code to GedService, which uses it in later lookups.
    /// </summary>
    public void SetCompanyCodeGed(string companyCode)
    {
        GedService?.SetCompanyCodeGed(companyCode);
    }

    /// <summary>
    /// Assigns RootItem before updating the commands so that their CheckItemFunction lambdas see
    /// the new root. itemAdded lets the view point out the item that was just added.
    /// </summary>
    private void SetRootItem(GedItem gedItem, GedItem itemAdded = null)
    {
        RootItem = gedItem;
        base.View.SetRootItem(gedItem, itemAdded);
        UpdateRootItemCommands(gedItem);
    }
        
    /// <summary>
    /// Reacts only to folders opened from the tree. Folders opened from the list publish with the
    /// List source, so this handler does not react to them.
    /// </summary>
    private void OnGedItemOpened(GedFolderOpenedMessage message)
    {
        if (message.Source == GedFolderOpenedMessage.MessageSource.Tree)
        {
            SetRootItem(message.Item);
        }
    }

    /// <summary>
    /// Refreshes the view only when the changed item is the current root, compared by Path. Changes
    /// to any other folder are ignored.
    /// </summary>
    private void OnGedItemChanged(GedItemChangedMessage message)
    {
        if (message.Item is { })
        {
            if (RootItem?.Path == message.Item.Path)
            {
                SetRootItem(message.Item, message.ItemAdded);
            }
        }
    }

    /// <summary>
    /// Copies the context into every command first, then hides both publish commands unless a
    /// company role is present with LinkUpEnabled set.
    /// </summary>
    private void OnGedContextChanged(GedContextChangedMessage message)
    {
        UpdateCommandsContext(message);
        if(message is null || message.CompanyRole is null || !message.CompanyRole.LinkUpEnabled)
        {
            base.View.HideCommands(new List<GedCommandName>() { GedCommandName.Publish, GedCommandName.PublishWithScanExperts });
        }
    }
        
    /// <summary>
    /// The commands are handed to the view only once its Load event fires.
    /// </summary>
    private void OnViewLoading()
    {
        base.View.SetCommands(CommandsGed);
    }

    /// <summary>
    /// Opens a folder by publishing a folder-opened message. Opens a file through the OpenFile
    /// command, but only when that command is enabled.
    /// </summary>
    private void ViewItemCommand(GedItem newItem)
    {
        // Folders return right away, so the file branch never runs for them.
        if (GedLibrary.IsFolderSubType(newItem.Type))
        {
            EventAggregator.Publish(new GedFolderOpenedMessage(newItem, GedFolderOpenedMessage.MessageSource.List));
            return;
        }

        if (GedLibrary.IsFileSubType(newItem))
        {
            // The cast yields null if the OpenFile entry holds another command type, and the next
            // line would then throw.
            var openFileGedItemCommand = CommandsGed[GedCommandName.OpenFile] as OpenFileGedItemCommand;

            openFileGedItemCommand.Item = newItem;
            // Setting Item happens before this check so that the command's enabled state can
            // reflect the double-clicked file.
            if (openFileGedItemCommand.IsEnabled)
            {
                openFileGedItemCommand.Execute();
            }
        }
    }

    /// <summary>
    /// GedService builds a fully loaded item from the view's item before ViewItemCommand decides
    /// between folder and file.
    /// </summary>
    private void OnViewItemDoubleClick(GedViewEventArgs e)
    {
        var item = GedService.InitializeItem(e.Item);
        ViewItemCommand(item);
    }

    /// <summary>
    /// Publishes which file is now selected, then gives the selection to the selection-driven
    /// commands.
    /// </summary>
    private void OnViewSelectedItemsChanged()
    {
        var selectedItems = base.View.SelectedItems;

        // A file is published only when exactly one item is selected; zero or several selected
        // items count as null.
        var item = selectedItems.Count == 1 ? selectedItems[0] : null;

        var file = GedLibrary.IsFileSubType(item) ? item : null;

        if (file is { })
        {
            if (GedLibrary.IsFileOrArchiveFileSubType(file))
            {
                // For an extension found in the Excel list, compared in lower case, a modified
                // copy is published instead of the selected item.
                if (GedExtensions.ExtensionsMicrosoftExcel.Contains(file.Extension.ToLower()))
                {
                    // Clone leaves the selected item unchanged; only the copy gets the suffixes.
                    var newGedItem = (GedItem)file.Clone();

                    // The same new GUID string is appended to Extension, Path and Text. For
                    // example, a Path "a.xlsx" becomes "a.xlsx" followed by the 36-character GUID,
                    // so each selection yields a different value.
                    var guid = Guid.NewGuid().ToString();
                    newGedItem.Extension += guid;
                    newGedItem.Path += guid;
                    newGedItem.Text += guid;

                    EventAggregator.Publish(new GedFileOpenedMessage(newGedItem));
                }
                else
                {
                    EventAggregator.Publish(new GedFileOpenedMessage(file));
                }
            }
            else
            {
                EventAggregator.Publish(new GedFileOpenedMessage(file));
            }
        }
        else
        {
            // With no single file selected the message carries null.
            EventAggregator.Publish(new GedFileOpenedMessage(file));
        }

        // Runs on every selection change, including an empty selection.
        UpdateCommands(selectedItems);
    }

    /// <summary>
    /// Asks GedLibrary to make sure the root's destination folder exists. On failure it shows
    /// GedLibrary's error message and returns false.
    /// </summary>
    private bool TestAndCreateDirectoryDocDestination()
    {
        var isDirectoryExists = GedLibrary.TestAndCreateDirectoryDocDestination(RootItem);
        if (!isDirectoryExists)
            GedDialogBoxDisplayService.NotifyUserAddGedItemFromTemplateCommand(GedLibrary.GedMessError);

        return isDirectoryExists;
    }

    /// <summary>
    /// Files dropped on the view are pasted into RootItem, as a copy or a move depending on the
    /// drag effect. The changed item is then published.
    /// </summary>
    private void OnViewDropFiles(GedViewDropEventArgs e)
    {
        if (TestAndCreateDirectoryDocDestination())
        {
            // SubstituteRtfDocument.True is passed on to the paste for RTF handling.
            var item = GedService.PasteItemsIn(RootItem, e.GedDatasToDrag.IsEffectDragDropCopy(),
                e.GedDatasToDrag.PathsDragged, SubstituteRtfDocument.True);
            // The null-conditional publish skips the message while no aggregator has been set.
            EventAggregator?.Publish(new GedItemChangedMessage(item));
        }
    }

    /// <summary>
    /// Drags only the selected plain files and document roots; other item types are filtered out
    /// before the drag starts.
    /// </summary>
    private void OnViewDragDropStarted()
    {
        // The filter runs over SelectedItems, which may be null; the null-conditional calls give
        // null in that case.
        var selectedItems = base.View.SelectedItems?.Where(i => i.Type == GedItemType.File || i.Type == GedItemType.RootGedDocuments).ToList();

        if (selectedItems?.Count > 0)
        {
            // Publishes an empty file selection before starting the drag.
            EventAggregator?.Publish(new GedFileOpenedMessage(null));

            var files = selectedItems?.Select(i => i.Path).ToList();
            // The view receives both the paths and the items for the drag operation.
            base.View.DoDragDrop(files, selectedItems);
        }
    }

    /// <summary>
    /// After a move the copied source items are deleted and the root is reloaded. In every case the
    /// tree's last drop target gets its colors reset and the command interface is refreshed.
    /// </summary>
    private void OnViewDragDropCompleted(GedViewDropEventArgs e)
    {
        // A copy leaves the source items in place, so deletion and reload happen only for a move.
        if (e.GedDatasToDrag.IsEffectDragDropMove())
        {
            try
            {
                // The first failing delete stops the loop and shows its message; items after it
                // are not deleted, but the reload below still runs.
                e.GedDatasToDrag.ItemsCopied?.ForEach(i => { GedService.DeleteItem(i); });
            }
            catch (Exception ex)
            {
                GedDialogBoxDisplayService.NotifyUserDeleteOperationFailed(ex.Message);
            }

            // Reloads the root with a forced tree-view update so that both views show the new
            // content.
            var gedIem = RootItem;
            var refreshedItem = GedService.InitializeItem(gedIem, GedLoadItemUpdate.ForceUpdateTreeView);
            EventAggregator?.Publish(new GedItemChangedMessage(refreshedItem));
        }
        // Each link in the chain may be null, and a null link skips the call.
        e.GedDatasToDrag?.GedDragDropTreeView?.SetOldColorsAndNewElementsToLastNodeDroped();
        GedCommandLibrary gcl = new GedCommandLibrary();
        // A new GedCommandLibrary is created on each call; it refreshes the interface for the full
        // command set.
        gcl.RefreshInterfaceGed(CommandsGed);
    }

    /// <summary>
    /// Only commands whose key value lies between 100 and 199 follow the selection; keys outside
    /// that range are left alone.
    /// </summary>
    private void UpdateCommands(List<GedItem> selectedItems)
    {
        // ToList copies the filtered pairs before ForEach runs.
        CommandsGed.Where(kvp => kvp.Key >= (GedCommandName)100 && kvp.Key <= (GedCommandName)199)
            .ToList()
            .ForEach(kvp =>
            {
                UpdateCommand(kvp.Value, selectedItems);
            });
    }
        
    /// <summary>
    /// Multi-item commands receive the whole list; single-item commands receive the item only when
    /// exactly one is selected.
    /// </summary>
    private void UpdateCommand(Commands.ICommand command, List<GedItem> selectedItems)
    {
        var count = selectedItems.Count;
        if (command is GedItemsCommand itemsCommand)
        {
            // The list is assigned by reference, not copied.
            itemsCommand.Items = selectedItems;
        }
        if (command is GedItemCommand itemCommand)
        {
            // For example, two selected items give null here and one selected item gives that
            // item.
            itemCommand.Item = count == 1 ? selectedItems[0] : null;
        }
    }

    /// <summary>
    /// Commands whose key value lies between 0 and 99 take the root folder itself as their item.
    /// </summary>
    private void UpdateRootItemCommands(GedItem rootItem)
    {
        CommandsGed.Where(kvp => kvp.Key >= (GedCommandName)0 && kvp.Key <= (GedCommandName)99)
            .ToList()
            .ForEach(kvp =>
            {
                UpdateRootItemCommand(kvp.Value, rootItem);
            });
    }
        
    /// <summary>
    /// Only single-item commands are updated; a multi-item command in this range keeps its previous
    /// items.
    /// </summary>
    private void UpdateRootItemCommand(Commands.ICommand command, GedItem rootItem)
    {
        if (command is GedItemCommand itemCommand)
        {
            itemCommand.Item = rootItem;
        }
    }

    /// <summary>
    /// Applies the context message to every command, whatever its key.
    /// </summary>
    private void UpdateCommandsContext(GedContextChangedMessage message)
    {
        CommandsGed.ToList().ForEach(kvp => UpdateCommandContext(kvp.Value, message));
    }

    /// <summary>
    /// Both command types get the same three values: the company role, the collaborator role and
    /// the company code.
    /// </summary>
    private void UpdateCommandContext(Commands.ICommand command, GedContextChangedMessage message)
    {
        if (command is GedItemsCommand itemsCommand)
        {
            itemsCommand.CompanyRole = message.CompanyRole;
            itemsCommand.CollaboratorRole = message.CollaboratorRole;
            itemsCommand.CompanyCode = message.CompanyCode;
        }
        if (command is GedItemCommand itemCommand)
        {
            itemCommand.CompanyRole = message.CompanyRole;
            itemCommand.CollaboratorRole = message.CollaboratorRole;
            itemCommand.CompanyCode = message.CompanyCode;
        }
    }
}
