/*
 * Builds the main window: a list of dossiers sits beside a tree of the selected dossier's nodes,
 * and the widgets, toolbar, status bar and context menus come from the shared entry point
 * PointEntreeCabinetInstance.LePointEntreeCabinet. OnLoad sets the current title, then puts the
 * list and selector on the left and the tree on the right of a split container. Menus combine
 * fixed File entries with text descriptions returned by Coala rubrics; those descriptions are
 * parsed by tab indentation into nested items whose clicks go back to the entry point. Tree
 * children are built one level at a time, lazily on first expansion, and the double-click handler
 * opens the node's editor.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Database;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;

using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;

using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Forms;
using LanvaFen.Gui;

namespace LanvaFen.Gui
{
	public class MainForm : WWindow
	{

		#region Membres privés
		/// <summary>
		/// Selector widget owned by the entry point; it is docked at the top of the left panel,
		/// above the list.
		/// </summary>
		private IWDropDownList combo;
		private WSplitLabel splitLabel;
		/// <summary>
		/// Tree shown in the right panel; each TreeItem's Tag holds the NoeudArbre it was built
		/// from.
		/// </summary>
		private WTree diagram;
		private WSplitContainer container;
		private CalneLia.Kernel.Core.Gui.Widgets.WList list;
		private CalneLia.Kernel.Core.Gui.Widgets.WMenuBar menuBar;
		private System.ComponentModel.IContainer components;
		#endregion


		/// <summary>
		/// Only the designer settings are applied here; the entry-point widgets are built later, in
		/// OnLoad.
		/// </summary>
		public MainForm()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Form
			//
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Force la création du titre 
			// de l'explorateur à Dossier pour avoir le
			// même comportement que l'oleserveur de Coala
			PointEntreeCabinetInstance.LePointEntreeCabinet.TitreCourant = "Dossiers";


			// Runs after TitreCourant is set, so the titles and widgets created below see the
			// "Dossiers" title.
			InitializeComponent2();

			// Called only after the whole layout has been built.
			SplashForm.ShowSplash(false);
		}

		private void InitializeComponent2()
		{
			// Layout is suspended while the entry point creates and docks its widgets, so docking
			// is computed once at the end.
			this.SuspendLayout();

			PointEntreeCabinetInstance.LePointEntreeCabinet.CreateTitles_((WWindow)this);

			// The droplist
			combo = PointEntreeCabinetInstance.LePointEntreeCabinet.WidgetSelector;
			combo.Dock = DockStyle.Top;

			// The List
			PointEntreeCabinetInstance.LePointEntreeCabinet.CreateList_top_((WWindow)this, null);
			this.list = PointEntreeCabinetInstance.LePointEntreeCabinet.WidgetList;
			this.list.Dock = DockStyle.Fill;

			// WTree
			PointEntreeCabinetInstance.LePointEntreeCabinet.CreateTree_top_((WWindow)this, null);
			diagram = PointEntreeCabinetInstance.LePointEntreeCabinet.WidgetTree;

			diagram.Dock = DockStyle.Fill;
			diagram.BackColor = Color.White;
			// Only the context-menu event is wired here.
			diagram.ItemContextMenuStripNeeded += new EventHandler<TreeItemContextMenuStripNeededEventArgs>(diagram_ItemContextMenuStripNeeded);

			this.container = new WSplitContainer();
			this.container.Dock = DockStyle.Fill;
			this.container.Orientation = Orientation.Vertical;
			this.container.BorderStyle = BorderStyle.FixedSingle;
			// WinForms docks the controls added last first, so the Fill list goes in before the
			// Top-docked combo; the combo then takes the top edge and the list fills the rest.
			this.container.Panel1.Controls.Add(this.list);
			this.container.Panel1.Controls.Add((Control)(object)combo);
			this.container.Panel1.Controls.Add(this.splitLabel);
			this.container.Panel2.Controls.Add(this.diagram);

			Controls.Add(this.container);

			// The toolbar, status bar and view are created after the split container is on the
			// form.
			PointEntreeCabinetInstance.LePointEntreeCabinet.CreateToolBar_((WWindow)this);
			((EditeurGOO)PointEntreeCabinetInstance.LePointEntreeCabinet).InitStatusBarOn_((WWindow)this);
			((Editor)PointEntreeCabinetInstance.LePointEntreeCabinet).McmCreateView();

			ResumeLayout(false);
		}


		#region Gestionnaire de menus

		#region Ccreateurs de menus

		// Menu "Fichier"
		private WMenuBar CreateMenuBar()
		{
			WMenuBarItem menu;

			// The File menu is always added; each other menu is added only when CreateMenu returns
			// a non-null item.
			WMenuBar menuBar = new WMenuBar();

			menu = CreateFileMenuBarItem();
			menuBar.AddMenuItem(menu, "&Fichier");

			menu = CreateProcessMenuBarItem();
			if (menu != null) menuBar.AddMenuItem(menu, "Traitements");

			menu = CreateAdminMenuBarItem();
			if (menu != null) menuBar.AddMenuItem(menu, "Administration");

			// The development menu is considered only when _EnDev() is true.
			if (ConfigurerCoala.configurerCoalaClass._EnDev())
			{
				menu = CreateDevelopmentMenuBarItem();
				if (menu != null) menuBar.AddMenuItem(menu, "Développement");
			}

			return menuBar;

		}

		private WMenuBarItem CreateFileMenuBarItem()
		{
			var menu = new WMenuBarItem();

			menu.AddMenuItem("Nouveau...", "Création d'un nouveau dossier.").Click += delegate (object e, EventArgs p)
			{
				PointEntreeCabinetInstance.LePointEntreeCabinet.MenuNouveau();
			};
			menu.AddSeparator();
			menu.AddMenuItem("Ouvrir...", "Ouvre un dossier").Click += delegate (object e, EventArgs p)
			{
				PointEntreeCabinetInstance.LePointEntreeCabinet.MenuCharger();
			};
			menu.AddMenuItem("Fermer", "Ferme le dossier sélectionné").Click += delegate (object e, EventArgs p)
			{
				PointEntreeCabinetInstance.LePointEntreeCabinet.SupprimerDossier();
			};
			menu.AddSeparator();
			menu.AddMenuItem("Enregistrer", "Enregistre les dernières modifications").Click += delegate (object e, EventArgs p)
			{
				PointEntreeCabinetInstance.LePointEntreeCabinet.MenuEnregistrer();
			};
			menu.AddSeparator();

			WMenuBarItem wi;

			wi = menu.AddMenuItem("Quitter", "Ferme la fenêtre et effectue une sauvegarde");
			// The "fonction" property tags the item with a function name, as ParseMenu does for
			// the items it builds.
			wi.Properties["fonction"] = "menuFileQuit";
			wi.Click += delegate (object e, EventArgs p)
			{
				PointEntreeCabinetInstance.LePointEntreeCabinet.MenuFileQuit();

			};

			wi = menu.AddMenuItem("Quitter sans sauver", "Quitte l'application en ignorant les dernières modifications");
			wi.Properties["fonction"] = "quitterSansSauver";
			wi.Click += new EventHandler(wmenubaritem_Click);

			return menu;
		}

		private WMenuBarItem CreateProcessMenuBarItem()
		{
			return CreateMenu("MENU_TRAITEMENTS");
		}

		private WMenuBarItem CreateAdminMenuBarItem()
		{
			return CreateMenu("MENU_ADMINISTRATION");
		}

		private WMenuBarItem CreateDevelopmentMenuBarItem()
		{
			return CreateMenu("MENU_DEVELOPPEMENT");
		}

		private WMenuBarItem CreateMenu(string name)
		{
			// No menu is built on a site where EstCDER() is true; a null result makes
			// CreateMenuBar leave that menu out.
			if (!SiteCoala.siteCoalaClass._LeSite().EstCDER())
			{
				// The rubric with this name is evaluated for today's date and returns the menu
				// description text parsed by ParseMenu.
				string leMenu = PointEntreeCabinetInstance.LePointEntreeCabinet.EtatCoala.ExecuterRubriqueChaineDeNom_au_(name, CoalaDateTime.Aujourdhui());
				if (!string.IsNullOrEmpty(leMenu))
				{
					return ParseMenu(leMenu);
				}
			}
			return null;

		}

		private void wmenubaritem_Click(object sender, EventArgs e)
		{
		}

		private void list_RenderItem(object sender, ListBoxExItemRenderEventArgs e)
		{
			// The index is checked against List so that an out-of-range render request leaves the
			// text unchanged.
			if (List != null && e.Index >= 0 && e.Index < List.Count)
			{
				var i = List[e.Index];
				var d = i as Dossier;
				e.Text = d.NomDossier();
			}
		}

		private void list_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Selecting a dossier rebuilds the tree from scratch for that dossier.
			var dos = List[list.SelectedIndex];
			if (dos != null)
				InitializeTree(dos);
		}

		private void diagram_ItemDoubleClick(object sender, TreeItemEventArgs e)
		{
			NavigateTo(e.Item);
		}

		private void diagram_ItemContextMenuStripNeeded(object sender, TreeItemContextMenuStripNeededEventArgs e)
		{
			// The clicked item is made the current node before the menu is requested from the
			// entry point.
			PointEntreeCabinetInstance.LePointEntreeCabinet.SetCurrentNode(e.Item);
			e.ContextMenuStrip = ComputeContextMenu();
		}

		WContextMenu ComputeContextMenu()
		{
			var menu = PointEntreeCabinetInstance.LePointEntreeCabinet.ArbreGetMenu();
			// A null menu means no context menu is shown for this item.
			if (menu == null)
				return null;

			EventHandler lelci = delegate (object sender, EventArgs e)
			{
				PointEntreeCabinetInstance.LePointEntreeCabinet.ExecMenuItem_(sender as WMenuBarItem);
			};

			// One shared handler is installed on each top-level item; it passes the clicked item
			// to ExecMenuItem_.
			var items = menu.Items;
			for (int i = 0, n = items.Count; i < n; ++i)
			{
				var mi = items[i] as ToolStripItem;
				PointEntreeCabinetInstance.LePointEntreeCabinet.BasicInstallCallback_onItem_(lelci, mi);
			}

			return menu;
		}
		#endregion ccreateurs de menus

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			// Closing the main window ends the whole application.
			App.Instance.Exit();
		}

		private void ExecuteMenu(IWidgetComponent menu)
		{
			PointEntreeCabinetInstance.LePointEntreeCabinet.ExecuterMenu_(menu);
		}

		private string ExecuteCommandCoala(string cmd)
		{
			// A background thread that calls Application.DoEvents every 50 ms runs while the
			// blocking Request_ call waits, and it is aborted once the reply is returned;
			// IsBackground keeps the thread from holding the process open.
			var th = new Thread(DoEventsLoop);
			th.IsBackground = true;
			th.Priority = ThreadPriority.Highest;
			th.Start();

			string sOut = PointEntreeCabinetInstance.LePointEntreeCabinet.ServeurOle.Request_(cmd);

			th.Abort();

			return sOut;
		}

		/// <summary>
		/// Never returns on its own; the loop ends only when its thread is aborted or the process
		/// exits.
		/// </summary>
		static void DoEventsLoop()
		{
			while (true)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		private WMenuBarItem ParseMenu(string descMenu)
		{
			// The description is split on carriage returns into one entry per line; the collection
			// is read 1-based through At_.
			CoalaCollection descLignes = new CoalaCollection();

			CoalaReadStream _in = CoalaString.ReadStreamOn(descMenu);
			while (!_in.AtEnd())
			{
				descLignes.Add(_in.UpTo_(CoalaCharacter.Cr));
			}

			WMenuBarItem leMenu = new WMenuBarItem();
			// Stack of containers per indentation level: position 1 is the root menu, and position
			// n+1 holds the container for lines indented by n tabs.
			CoalaCollection niveaux = CoalaCollection.Array(leMenu);

			for (int numLigne = 1; numLigne <= descLignes.Count; numLigne++)
			{
				string laLigne = (string)descLignes.At_(numLigne);
				if (laLigne != "")
				{
					_in = CoalaString.ReadStreamOn(laLigne);
					int leNiveau = PointEntreeCabinetInstance.LePointEntreeCabinet.NbTabulations_(laLigne);
					_in.Skip_(leNiveau);
					// A line is a leaf command unless the next line is indented deeper, in which
					// case it opens a submenu. The next line is not read when this is the last
					// line.
					bool estLaDerniereLigne = numLigne == descLignes.Count || PointEntreeCabinetInstance.LePointEntreeCabinet.NbTabulations_((string)descLignes.At_(numLigne + 1)) <= leNiveau;

					// Everything before "--" is the item text; what follows it is kept as the
					// item's comment.
					string texte = _in.UpToAll_("--");
					texte = CoalaString.SansSeparateursEnFin(texte);
					string destinataire = null;
					// When IndexOf does not return 0, the text before '[' becomes the label and
					// the text up to ']' becomes the recipient. For example, "Ouvrir_Fiche
					// [Client]" gives function "Ouvrir_Fiche", label "Ouvrir Fiche" and recipient
					// "Client".
					if (CoalaString.IndexOf(texte, '[') != 0)
					{
						CoalaReadStream _inN = CoalaString.ReadStreamOn(texte);
						texte = CoalaString.SansSeparateursEnFin(_inN.UpTo_('['));
						destinataire = _inN.UpTo_(']');
					}

					// The function name keeps its underscores; only the displayed label has them
					// replaced by spaces.
					string function = texte;
					texte = texte.Replace("_", " ");

					if (!_in.AtEnd())
						_in.Skip_(2);
					string comment = _in.UpToEnd();

					IMenuBarItemContainer wmenu = (IMenuBarItemContainer)niveaux.At_(leNiveau + 1);
					// A line whose text is empty or starts with "--" becomes a separator in the
					// container for its level.
					if (texte == "" || texte.StartsWith("--"))
					{
						wmenu.AddSeparator();
						continue;
					}
					if (estLaDerniereLigne)
					{
						WMenuBarItem wmenuitem = wmenu.AddMenuItem(texte);
						wmenuitem.Click += delegate (object sender, EventArgs e)
						{
							// A leaf click hands the item, with its fonction, destinataire and
							// comments properties, to ExecuterMenu_ on the entry point.
							ExecuteMenu((IWidgetComponent)sender);
						};

						wmenuitem.Properties["fonction"] = function;
						if (destinataire != null)
							wmenuitem.Properties["destinataire"] = destinataire;
						if (comment != "")
							wmenuitem.Properties["comments"] = comment;
					}
					else
					{
						WMenuBarItem sousmenu = new WMenuBarItem();
						sousmenu.Text = texte;
						wmenu.AddMenuItem(sousmenu);
						// Entries deeper than this level are dropped before the new submenu is
						// pushed, so a later line with one more tab is added to this submenu.
						while (niveaux.Count > leNiveau + 1)
							niveaux.RemoveAt(niveaux.Count - 1);
						niveaux.Add(sousmenu);
					}
				}
			}

			return leMenu;
		}
		#endregion

		// LE LIEN ENTRE LE PROGRAMME ET COALA EST LE CURSEUR DOSSIER
		#region arbre

		public List<Dossier> GetData()
		{
			// Keeps only the Dossier objects from the connected collaborator's used dossiers, in
			// their original order.
			var result = new List<Dossier>();
			var dossiers = SiteCoala.siteCoalaClass._CollaborateurConnecte().DossiersUtilises;
			foreach (ObjectEs dosobj in dossiers)
			{
				if (dosobj is Dossier)
				{
					result.Add(dosobj as Dossier);
				}
			}

			return result;
		}

		private void InitializeTree(Dossier dos)
		{
			// A new root labelled with the dossier name replaces the previous tree; only the
			// dossier's direct children are created now.
			diagram.RootItem = new TreeItem();
			diagram.RootItem.Expanded = true;
			diagram.RootItem.Label = dos.NomDossier();
			diagram.RootItem.Items = new List<TreeItem>();

			this.InitializeItem(diagram.RootItem, dos.Fils);
			this.diagram.Invalidate();
		}

		private void InitializeItem(TreeItem item, CoalaCollection lst)
		{
			// A null collection adds nothing, and in that case Items is not created.
			if (lst == null)
				return;

			// Once Items is non-null, OpenNode no longer reloads this item's children.
			if (item.Items == null)
				item.Items = new List<TreeItem>();

			int n = lst.Count;
			for (int i = 0; i < n; i++)
			{
				var node = lst[i] as NoeudArbre;
				// Entries that are not NoeudArbre are skipped.
				if (node == null)
					continue;
				TreeItem ti = new TreeItem();
				ti.Label = node.Nom;
				ti.Tag = node;
				// An icon is set only when a file named after the node's Appli exists under
				// bin\images in the site directory.
				if (File.Exists(Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), @"bin\images\" + node.Appli + ".png")))
				{
					ti.Image = (Image)EditeurCoala.editeurCoalaClass._ImageDeNom_((string)(node.Appli + ".png"), null, null);
				}

				item.Items.Add(ti);
			}
		}
		private void NavigateTo(TreeItem node)
		{
			var nv = node.Tag as NoeudArbre;
			// Nothing happens for an item without a NoeudArbre tag, such as the root, or for a
			// node that has no editor.
			if (nv == null)
				return;

			var edit = nv.Editeur();
			if (edit == null)
				return;

			edit.OpenEditorFrom_(PointEntreeCabinetInstance.LePointEntreeCabinet);
		}
		private void OpenNode(TreeItem node)
		{
			// Children are loaded only on the first expansion, while Items is still null.
			if (node.Collapsed)
			{
				if (node.Items == null)
				{
					var nv = node.Tag as NoeudArbre;
					if (nv == null)
						return;

					InitializeItem(node, nv.Fils());
				}
			}
			node.Toggle();
			// Bounds are reset from the root because expanding or collapsing changes the position
			// of every item below.
			this.diagram.RootItem.ResetBounds();
			this.diagram.Invalidate();
		}
		private void CloseNode(TreeItem node)
		{
			// Collapsing keeps the loaded children, so reopening the node does not rebuild them.
			node.Expanded = false;
			this.diagram.RootItem.ResetBounds();
			this.diagram.Invalidate();
		}

		#endregion

		#region props
		List<Dossier> List { get; set; }
		#endregion

		/// <summary> 
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer components are disposed only on an explicit Dispose, not from the
			// finalizer path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(494, 346);
			this.Name = "MainForm";
			this.Text = "Form1";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
