/*
 * Runs the window that edits Ged templates and their items. The constructor builds a manager and a
 * dialog service, fills a dictionary of commands keyed by an enum, and wires view events to
 * handlers. When the view loads, it subscribes to aggregator messages, hands each command to the
 * view and fills the template list. It unsubscribes when the view closes. Selection changes point
 * the save, delete and item commands at the selected object and set whether each is enabled,
 * keyboard shortcuts are matched against the same dictionary, and label edits are checked through
 * the manager before the new text is applied.
 */
using CalneLia.MireVan.Controls.Ged;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Legacy.PortableMode;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.Core.Log;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.MireVan.Forms;
using CalneLia.SystemWrapper.IO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Commands.Ged;

namespace CalneLia.MireVan.Forms.Ged
{
	public class GedTemplatesPresenter : Presenter<IGedTemplatesView>
	{
		/// <summary>
		/// Template commands use values from 0 and item commands use 100 to 105. The item-command
		/// helpers pick commands by the range CreateTemplateItem..RenameTemplateItem, so a new item
		/// command needs a value inside that range and a template command must stay outside it.
		/// </summary>
		internal enum CommandName
		{
			// Commandes de modèles
			CreateTemplate = 0,
			SaveTemplate = 1,
			DeleteTemplate = 2,

			// Commandes d'éléments de modèle
			CreateTemplateItem = 100,
			DeleteTemplateItem = 101,
			CopyTemplateItem = 102,
			CutTemplateItem = 103,
			PasteTemplateItem = 104,
			RenameTemplateItem = 105,
		}

		public GedTemplatesPresenter(IGedTemplatesView view) : base(view)
		{
			// The logger writes to a Ged.log file in the directory returned by the temp-folder
			// helper.
			ILogger logger = new Log4NetLogger("FileLogger", Path.Combine(EnvironementHelper.NomRepertoireTemp(), "Ged.log"));
			IPortableModeService portableModeService = new PortableModeService(AdaptateurPortableNG.LAdaptateur);
			// This one Manager instance is shared by the dialog service and the three template
			// commands.
			Manager = new GedTemplatesManager(logger, new FileSystem(), App.Instance.UserSettingsService, portableModeService);
			DialogBoxDisplayService = new GedTemplatesDialogBoxDisplayService(Manager);

			// Commands are built after Manager and DialogBoxDisplayService are assigned, because
			// CreateCommands passes both into the template command constructors.
			Commands = CreateCommands();

			// View events are attached here, but aggregator subscription waits for Load so that it
			// pairs with the unsubscription done in FormClosed.
			View.Load += (s, e) => OnViewLoading();
			View.FormClosing += (s, e) => OnViewClosing(e);
			View.FormClosed += (s, e) => OnViewClosed();
			View.KeyDown  += (s, e) => OnViewKeyDown(e);
			View.SelectedTemplateChanged += (s, e) => OnViewSelectedTemplateChanged();
			View.SelectedTemplateItemChanged += (s, e) => this.OnViewSelectedTemplateItemChanged();
			View.EditingTemplateItem += (s, e) => this.OnViewEditingTemplateItem(e);
			View.EditedTemplateItem += (s, e) => this.OnViewEditedTemplateItem(e);
			View.AccountingPeriodsCountChanged += (s, e) => this.OnViewAccountinPeriodsCountChanged();
		}

		private GedTemplatesManager Manager { get; }

		private GedTemplatesDialogBoxDisplayService DialogBoxDisplayService { get; }

		private Dictionary<CommandName, Commands.ICommand> Commands { get; }

		/// <summary>
		/// Holds the template whose PropertyChanged is being observed, so the handler can be
		/// detached when another template is selected.
		/// </summary>
		private GedTemplate CurrentTemplate { get; set; }

		private Dictionary<CommandName, Commands.ICommand> CreateCommands()
		{
			// Only CreateTemplate starts enabled; the selection handlers enable the others later.
			// Shortcut keys combine flags, e.g. Keys.S | Keys.Control, and OnViewKeyDown compares
			// them with KeyEventArgs.KeyData.
			var commands = new Dictionary<CommandName, Commands.ICommand>
			{
				// Commandes de modèles
				[CommandName.CreateTemplate] = new CreateGedTemplateCommand(DialogBoxDisplayService, Manager)
				{
					IsEnabled = true,
					ShortcutKey = Keys.N | Keys.Control,
				},
				[CommandName.SaveTemplate] = new SaveGedTemplateCommand(DialogBoxDisplayService, Manager)
				{
					IsEnabled = false,
					ShortcutKey = Keys.S | Keys.Control
				},
				[CommandName.DeleteTemplate] = new DeleteGedTemplateCommand(DialogBoxDisplayService, Manager)
				{
					IsEnabled = false
				},

				// Commandes d'éléments de modèle
				[CommandName.CreateTemplateItem] = new CreateGedTemplateItemCommand()
				{
					IsEnabled = false,
				},
				[CommandName.DeleteTemplateItem] = new DeleteGedTemplateItemCommand()
				{
					IsEnabled = false,
					ShortcutKey = Keys.Delete
				},
				[CommandName.CopyTemplateItem] = new CopyGedTemplateItemCommand()
				{
					IsEnabled = false,
					ShortcutKey = Keys.C | Keys.Control
				},
				[CommandName.CutTemplateItem] = new CutGedTemplateItemCommand()
				{
					IsEnabled = false,
					ShortcutKey = Keys.X | Keys.Control
				},
				[CommandName.PasteTemplateItem] = new PasteGedTemplateItemCommand()
				{
					IsEnabled = false,
					ShortcutKey = Keys.V | Keys.Control
				},
				[CommandName.RenameTemplateItem] = new RenameGedTemplateItemCommand(View)
				{
					IsEnabled = false,
					ShortcutKey = Keys.F2
				},
			};

			return commands;
		}

		private void SubscribeEvents()
		{
			// Each handler added here must be removed in UnsubscribeEvents with the same method
			// group.
			EventAggregator.Instance.Subscribe<GedTemplateDeletedMessage>(OnGedTemplateDeleted);
			EventAggregator.Instance.Subscribe<GedTemplateCreatedMessage>(OnGedTemplateCreated);
			EventAggregator.Instance.Subscribe<GedTemplateItemCreatedMessage>(OnGedTemplateItemCreated);
			EventAggregator.Instance.Subscribe<GedTemplateItemDeletedMessage>(OnGedTemplateItemDeleted);
		}

		private void UnsubscribeEvents()
		{
			EventAggregator.Instance.Unsubscribe<GedTemplateDeletedMessage>(OnGedTemplateDeleted);
			EventAggregator.Instance.Unsubscribe<GedTemplateCreatedMessage>(OnGedTemplateCreated);
			EventAggregator.Instance.Unsubscribe<GedTemplateItemCreatedMessage>(OnGedTemplateItemCreated);
			EventAggregator.Instance.Unsubscribe<GedTemplateItemDeletedMessage>(OnGedTemplateItemDeleted);
		}

		private void OnViewLoading()
		{
			// Subscribing here and unsubscribing in OnViewClosed limits aggregator callbacks to
			// the time the view is open.
			SubscribeEvents();

			// On assigne les commandes aux contrôles de la vue
			// Commandes de modèles
			View.SetCreateTemplateCommand       (Commands[CommandName.CreateTemplate]);
			View.SetSaveTemplateCommand         (Commands[CommandName.SaveTemplate]);
			View.SetDeleteTemplateCommand       (Commands[CommandName.DeleteTemplate]);

			// Commandes d'éléments de modèle
			View.SetCreateTemplateItemCommand   (Commands[CommandName.CreateTemplateItem]);
			View.SetDeleteTemplateItemCommand   (Commands[CommandName.DeleteTemplateItem]);
			View.SetCopyTemplateItemCommand        (Commands[CommandName.CopyTemplateItem]);
			View.SetCutTemplateItemCommand       (Commands[CommandName.CutTemplateItem]);
			View.SetPasteTemplateItemCommand    (Commands[CommandName.PasteTemplateItem]);
			View.SetRenameTemplateItemCommand   (Commands[CommandName.RenameTemplateItem]);

			// No default template is passed here, unlike after a creation message.
			LoadGedTemplates();

			View.InitializeAccountingPeriodsCount(Manager.GetAccountingPeriodsCountSetting());
		}

		private void OnViewClosing(FormClosingEventArgs e)
		{
			// Only the save command knows which template may hold unsaved changes. If its Template
			// is null or not dirty, the window closes without asking.
			if (Commands[CommandName.SaveTemplate] is SaveGedTemplateCommand saveGedTemplateCommand &&
			    saveGedTemplateCommand.Template?.IsDirty == true)
			{
				// There are three outcomes. Null sets e.Cancel and keeps the window open; true
				// saves through the same command that Ctrl+S runs; false lets the window close
				// without saving.
				bool? wantToSave = DialogBoxDisplayService.AskUserToConfirmTemplateSaving(saveGedTemplateCommand.Template.Name);
				if (wantToSave == null)
				{
					e.Cancel = true;
					return;
				}

				if (wantToSave == true)
				{
					saveGedTemplateCommand.Execute();
				}
			}
		}

		private void OnViewClosed()
		{
			UnsubscribeEvents();
		}

		private void OnViewKeyDown(KeyEventArgs keyEventArgs)
		{
			// The first command whose ShortcutKey equals the full key data is chosen, so Ctrl+S
			// matches SaveTemplate while plain S matches nothing. A disabled command leaves
			// Handled untouched.
			var command = Commands.Values.FirstOrDefault(c => c.ShortcutKey == keyEventArgs.KeyData);
			if (command != null && command.IsEnabled)
			{
				command.Execute();
				keyEventArgs.Handled = true;
			}
		}

		private void OnViewSelectedTemplateChanged()
		{
			// note : on pourrait faire un gestionnaire de commande personnalisé qui remplace les commandes d'un presenter quand le template change, mais Ca serait inefficace car la logique reste la même :)
			if (Commands[CommandName.SaveTemplate] is SaveGedTemplateCommand saveGedTemplateCommand && Commands[CommandName.DeleteTemplate] is DeleteGedTemplateCommand deleteGedTemplateCommand)
			{
				// Detaching from the previous template stops its IsDirty changes from toggling the
				// save command after the selection has moved.
				if (CurrentTemplate != null)
				{
					CurrentTemplate.PropertyChanged -= OnCurrentTemplatePropertyChanged;
				}

				// Both commands are switched off first, so a null selection leaves them disabled.
				saveGedTemplateCommand.IsEnabled = false;
				deleteGedTemplateCommand.IsEnabled = false;

				var selectedTemplate = View.SelectedTemplate;
				if (selectedTemplate != null)
				{
					CurrentTemplate = selectedTemplate;
					CurrentTemplate.PropertyChanged += OnCurrentTemplatePropertyChanged;

					saveGedTemplateCommand.Template = selectedTemplate;
					// Save starts enabled only if the newly selected template already has unsaved
					// changes. Later changes arrive through OnCurrentTemplatePropertyChanged.
					saveGedTemplateCommand.IsEnabled = selectedTemplate.IsDirty;

					deleteGedTemplateCommand.Template = selectedTemplate;
					deleteGedTemplateCommand.IsEnabled = true;

					View.UpdateTemplate(selectedTemplate);
				}
				else
				{
					View.UpdateTemplate(null); // note : ce cas n'arrive pas actuellement
				}
			}
		}

		private void OnCurrentTemplatePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (sender is GedTemplate template)
			{
				// Only IsDirty notifications change the save command; other properties are
				// ignored.
				if (e.PropertyName == nameof(GedTemplate.IsDirty))
				{
					// note : on n'agit que si on a un gedtemplate pour éviter de faire un cast plus contraignant avec iget<Gedtemplate>
					(Commands[CommandName.SaveTemplate] as SaveGedTemplateCommand).IsEnabled = template.IsDirty;
				}
			}
		}

		private void OnGedTemplateDeleted(GedTemplateDeletedMessage message)
		{
			LoadGedTemplates();
		}

		private void OnGedTemplateCreated(GedTemplateCreatedMessage message)
		{
			// Passing the new template as the default lets the view select it once the list is
			// rebuilt. A deletion reloads without a default.
			LoadGedTemplates(message.Template);
		}

		private void OnGedTemplateItemCreated(GedTemplateItemCreatedMessage message)
		{
			// The parent node is refreshed so the new child appears. When editing is requested,
			// the label edit goes through OnViewEditingTemplateItem and OnViewEditedTemplateItem.
			View.RefreshTemplateItem(message.TemplateItem.Parent, false);

			if (message.Edit)
			{
				View.EditTemplateItem(message.TemplateItem);
			}
		}

		private void OnGedTemplateItemDeleted(GedTemplateItemDeletedMessage message)
		{
			// The source item is selected, when asked, before it is refreshed.
			if (message.SelectParent)
			{
				View.SelectTemplateItem(message.SourceTemplateItem);
			}

			View.RefreshTemplateItem(message.SourceTemplateItem, false);
		}

		private void LoadGedTemplates(GedTemplate defaultTemplate = null)
		{
			List<GedTemplate> templates = Manager.GetLocalTemplates();
			View.InitializeTemplates(templates, defaultTemplate);
		}

		private void OnViewSelectedTemplateItemChanged()
		{
			// Everything is disabled first, so with no selected item all item commands stay off.
			DisableTemplateItemCommands();

			GedTemplateItem templateItem = this.View.SelectedTemplateItem;
			if (templateItem != null)
			{
				EnableTemplateItemCommands(templateItem);
			}
		}

		private void DisableTemplateItemCommands()
		{
			var templateItemCommands = Commands.Where(kvp => kvp.Key >= CommandName.CreateTemplateItem && kvp.Key <= CommandName.RenameTemplateItem);
			templateItemCommands.ToList().ForEach(kvp =>
			{
				kvp.Value.IsEnabled = false;
			});
		}

		private void EnableTemplateItemCommands(GedTemplateItem templateItem)
		{
			var templateItemCommands = Commands.Where(kvp => kvp.Key >= CommandName.CreateTemplateItem && kvp.Key <= CommandName.RenameTemplateItem);
			templateItemCommands.ToList().ForEach(kvp =>
			{
				// Commands that implement IGedTemplateItemCommand receive the selected item before
				// their enabled state is computed.
				if (kvp.Value is IGedTemplateItemCommand templateItemCommand)
				{
					templateItemCommand.TemplateItem = templateItem;
				}

				kvp.Value.IsEnabled = TemplateItemCommandIsEnabledFor(kvp.Key, kvp.Value, templateItem);
			});
		}

		private bool TemplateItemCommandIsEnabledFor(CommandName commandName, Commands.ICommand command, GedTemplateItem templateItem)
		{
			// Create is always allowed, Paste depends on the clipboard, and Delete, Copy, Cut and
			// Rename need a Movement item. For example, selecting a non-Movement item enables only
			// Create and, if the clipboard has data, Paste.
			switch (commandName)
			{
				case CommandName.CreateTemplateItem:
					return true;
				case CommandName.PasteTemplateItem:
					return ((PasteGedTemplateItemCommand) command).ClipboardContainsData();
				case CommandName.DeleteTemplateItem:
				case CommandName.CopyTemplateItem:
				case CommandName.CutTemplateItem:
				case CommandName.RenameTemplateItem:
					// Mais pas 'Type.MetadonneesAuto' ni 'Type.GetStock'
					return templateItem.Type == GedTemplateItemType.Movement;
				default:
					return false;
			}
		}

		private void OnViewEditingTemplateItem(GedTemplateItemEditEventArgs e)
		{
			// Label editing starts only for Movement items. For other types it is cancelled and
			// the user is told, using the item's current text.
			if (e.TemplateItem != null && e.TemplateItem.Type != GedTemplateItemType.Movement)
			{
				e.Cancel = true;
				DialogBoxDisplayService.NotifyUserEditingTemplateItemNotAllowed(e.TemplateItem.Text);
			}
		}

		private void OnViewEditedTemplateItem(GedTemplateItemEditEventArgs e)
		{
			GedTemplateItem gti = e.TemplateItem;
			// The checks run in order: type, name validity, duplicate under the same parent, then
			// special name. The first failure cancels the edit, so the view keeps the old label.
			if (gti == null || gti.Type != GedTemplateItemType.Movement)
			{
				e.Cancel = true;
				return;
			}

			if (Manager.IsValidTemplateItemName(e.Label) == false)
			{
				e.Cancel = true;
				DialogBoxDisplayService.NotifyUserInvalidTemplateItemName();
				return;
			}

			if (Manager.IsUsedTemplateItemName(e.Label, e.TemplateItem.Parent))
			{
				e.Cancel = true;
				DialogBoxDisplayService.NotifyUserAlreadyUsedTemplateItemName(e.Label);
				return;
			}

			// A special name converts the item through the manager instead of setting its text,
			// and the node is refreshed with the second argument true.
			if (Manager.IsSpecialTemplateItemName(e.Label))
			{
				Manager.ChangeToSpecialTemplateItem(e.TemplateItem, e.Label);

				View.RefreshTemplateItem(e.TemplateItem, true);
				OnViewSelectedTemplateItemChanged(); // Met à jour le menu contextuel ainsi que les commandes dépendants de l'élément sélectionné.
			}
			else
			{
				// Important pour sauvegarder le modèle
				e.TemplateItem.SetText(e.Label);
			}
		}

		private void OnViewAccountinPeriodsCountChanged()
		{
			// Each change of the count in the view is written to the setting at once through the
			// manager.
			Manager.SetAccountingPeriodsCountSetting(View.AccountingPeriodsCount);
		}
	}
}
