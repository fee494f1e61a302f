/*
 * Builds the main window: a toolbar with two command buttons, a collapsible list of favourite
 * companies on the left of a split container, and an embedded MireVanControl on the right. The
 * presenter created in the constructor drives the view through the IMireVanView methods, while
 * SetCommands binds ICommand objects to the buttons in both directions. Controls are built in
 * OnLoad rather than in the constructor. A static reset event is set once the embedded control
 * completes a navigation, so other threads can wait for it. A borderless layered SplashForm, shown
 * and hidden through one static instance, draws its image with per-pixel alpha through the native
 * calls declared in API.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CalneLia.MireVan.Controls;
using CalneLia.MireVan.Models;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Documents;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Renderer;
using CalneLia.Kernel.Core.Gui.Widgets;
using static CalneLia.Kernel.Model.Site.SiteCoala;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Gui.Forms;
using CalneLia.MireVan.Commands;

namespace CalneLia.MireVan.Forms
{
    /// <summary>
    /// Serves both as the window and as the view the presenter talks to; the explicit IView members
    /// forward to the inherited Form events and methods.
    /// </summary>
    public class MainForm : WWindow, IMireVanView, IView
    {
        /// <summary>
        /// Created in the constructor with this form as its view; the same object is stored on App.
        /// </summary>
        private readonly MireVanPresenter presenter;
        private bool eventMireVanMouseDownAlreadyActive = false;

        #region Variables form
        private WList wList1;
        private WToolBar toolStrip1;
        private WToolBarButton toolStripButtonAddRemoveFavorite;
        private WToolBarButton toolStripButtonListFavorites;
        private WSplitContainer splitContainer1;

        private ComponentResourceManager resources;
        private System.Resources.ResourceManager rm;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created unset; MireVanControl1_NavigationCompleted sets it and nothing in this class
        /// resets it, so after the first completed navigation every later Wait returns at once.
        /// Being static, it is shared by all MainForm instances.
        /// </summary>
        static private readonly ManualResetEventSlim mireVanControlReadyEvent = new ManualResetEventSlim(false);
        #endregion

        public App App { get; private set; }

        /// <summary>
        /// Static and replaced each time InitializeComponent2 runs, so ShowMenu, ShowMenuStrip and
        /// SetMireVanModel act on the control of the most recently loaded form.
        /// </summary>
        public static MireVanControl mireVanControl1 { get; set; }
        /// <summary>
        /// Filled by SetCommands and keyed by the presenter's command names, including names that
        /// have no toolbar button.
        /// </summary>
        private Dictionary<MireVanPresenter.CommandName, ICommand> Commands { get; set; }
        /// <summary>
        /// Exposes the static event to callers that must wait until the embedded control has
        /// completed a navigation.
        /// </summary>
        public static ManualResetEventSlim MireVanControlReadyEvent => mireVanControlReadyEvent;

        /// <summary>
        /// The presenter is handed to app before anything else, because InitializeComponent2 later
        /// reads App.MireVanPresenter.MireVanVersion.
        /// </summary>
        public MainForm(App app)
        {
            presenter = new MireVanPresenter(this);
            app.MireVanPresenter = presenter;
            this.App = app;
            InitializeComponent();
            Icon = App.GetIcon();
            rm = new System.Resources.ResourceManager(typeof(MainForm));
        }

        /// <summary>
        /// Stores the map and wires each command that GetCommandButton maps to a button; other
        /// commands are kept but get no UI. The buttons exist only after OnLoad has run
        /// InitializeComponent2, so an earlier call finds null for both and wires nothing. Each
        /// call adds handlers without removing earlier ones, so two calls leave a button with two
        /// Click handlers.
        /// </summary>
        public void SetCommands(Dictionary<MireVanPresenter.CommandName, ICommand> commands)
        {
            Commands = commands;

            foreach (var c in commands)
            {
                ToolStripButton commandButton = GetCommandButton(c.Key);
                if (commandButton != null)
                {
                    ApplyCommandToButton(c.Value, commandButton);
                }
            }
        }

        /// <summary>
        /// Returns null for any other command name, and for both known names until
        /// InitializeComponent2 has created the buttons.
        /// </summary>
        private ToolStripButton GetCommandButton(MireVanPresenter.CommandName commandName)
        {
            switch (commandName)
            {
                case MireVanPresenter.CommandName.ToggleFavoriteCompany:
                    return toolStripButtonAddRemoveFavorite;
                case MireVanPresenter.CommandName.ToggleFavoritesCompaniesViewVisibility:
                    return toolStripButtonListFavorites;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Copies the command's current state onto the button, routes clicks to Execute, then
        /// mirrors later changes by property name. A null Icon keeps the resource image set in
        /// InitializeComponent2. IsChecked is compared with true, so on this first copy a null or
        /// false value leaves the button's Checked state as it was.
        /// </summary>
        private void ApplyCommandToButton(ICommand command, ToolStripButton button)
        {
            if (command.Icon != null)
            {
                button.Image = command.Icon;
            }
            if (command.IsChecked == true)
            {
                button.Checked = true;
            }
            button.ToolTipText = command.ToolTip;
            button.Enabled = command.IsEnabled;
            button.Click += (s, e) => command.Execute();
            // Values are read from the sender rather than the captured command. Each of the four
            // names is tested separately, so an unknown or null PropertyName changes nothing, and
            // here a null IsChecked does uncheck the button.
            command.PropertyChanged += (s, e) =>
            {
                ICommand commandSender = s as ICommand;

                if (e.PropertyName == "IsEnabled")
                {
                    button.Enabled = commandSender.IsEnabled;
                }
                if (e.PropertyName == "Icon")
                {
                    button.Image = commandSender.Icon;
                }
                if (e.PropertyName == "ToolTip")
                {
                    button.ToolTipText = commandSender.ToolTip;
                }
                if (e.PropertyName == "IsChecked")
                {
                    button.Checked = commandSender.IsChecked == true;
                }
            };
        }

        /// <summary>
        /// Reloads the list from the presenter every time the panel is opened.
        /// </summary>
        public void ShowFavoritesCompaniesView()
        {
            splitContainer1.Panel1Collapsed = false;
            wList1.DataSource = presenter.GetCompanies();
        }

        public void HideFavoritesCompaniesView()
        {
            splitContainer1.Panel1Collapsed = true;
        }

        /// <summary>
        /// Reloads only while the panel is open; while it is collapsed nothing happens, and
        /// ShowFavoritesCompaniesView reloads anyway when it is next opened.
        /// </summary>
        public void RefreshFavoritesCompaniesView()
        {
            if (!splitContainer1.Panel1Collapsed)
            {
                wList1.DataSource = presenter.GetCompanies();
            }
        }

        /// <summary>
        /// Uses wList1, so InitializeComponent2 must have run first; the list is loaded even though
        /// its panel starts collapsed.
        /// </summary>
        public void InitApplication()
        {
            InitializeMenus();
            wList1.DataSource = presenter.GetCompanies();
        }

        /// <summary>
        /// Runs from OnLoad and reads App.MireVanPresenter.MireVanVersion, which the constructor
        /// set. The two buttons are created by AddButton before layout is suspended, and layout is
        /// resumed only once every control has been added.
        /// </summary>
        private void InitializeComponent2()
        {
            components = new System.ComponentModel.Container();

            toolStrip1 = new WToolBar();
            toolStrip1.AutoSize = false;
            toolStrip1.Height = 40;

            // This resource image stays only while the command bound in SetCommands has a null
            // Icon.
            toolStripButtonAddRemoveFavorite = toolStrip1.AddButton(Properties.Resources.removeFromFavorites_24);
            toolStripButtonAddRemoveFavorite.Size = new Size(24, 24);

            toolStripButtonListFavorites = toolStrip1.AddButton(Properties.Resources.listFavorites_24);
            toolStripButtonListFavorites.Size = new Size(24, 24);

            toolStrip1.SuspendLayout();
            SuspendLayout();

            this.WindowState = FormWindowState.Maximized;

            // The left panel starts collapsed, so the favourites list is hidden until
            // ShowFavoritesCompaniesView opens it.
            splitContainer1 = new WSplitContainer
            {
                SplitterWidth = 8,
                Dock = DockStyle.Fill,
                Orientation = Orientation.Vertical,
                SplitterDistance = 10,
                Panel1Collapsed = true,
            };

            // In WinForms docking, controls added earlier are laid out last, so this Fill
            // container takes whatever space the bars added after it leave.
            Controls.Add(splitContainer1);

            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripButtonAddRemoveFavorite,
            toolStripButtonListFavorites});
            toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            toolStrip1.Location = new Point(0, 55);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Padding = new Padding(0, 20, 1, 20);
            // Replaces the height of 40 set above, so the bar ends up 50 pixels high with 20
            // pixels of padding above and below.
            toolStrip1.Size = new Size(824, 50);
            toolStrip1.TabIndex = 3;
            toolStrip1.Text = "toolStrip1";

            toolStripButtonAddRemoveFavorite.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButtonAddRemoveFavorite.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonAddRemoveFavorite.Name = "toolStripButton6";
            // Replaced by the command's ToolTip once SetCommands runs.
            toolStripButtonAddRemoveFavorite.ToolTipText = "Ajouter/Retirer dossier au favoris";
            toolStripButtonAddRemoveFavorite.Margin = new Padding(8, 0, 8, 0);
            toolStripButtonAddRemoveFavorite.TextImageRelation = TextImageRelation.ImageAboveText;

            toolStripButtonListFavorites.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButtonListFavorites.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonListFavorites.Name = "toolStripButton7";
            toolStripButtonListFavorites.ToolTipText = "Liste des favoris";
            toolStripButtonListFavorites.Margin = new Padding(8, 0, 8, 0);
            toolStripButtonListFavorites.TextImageRelation = TextImageRelation.ImageAboveText;

            SetStatusBar(new WStatusBar());
            Controls.Add(StatusBar);

            /* MENU BAR */
            SetMenuBar(new WMenuBar());
            Controls.Add(MenuBar);
            wList1 = new WList();
            wList1.BeDeselectable();
            wList1.Dock = DockStyle.Fill;
            // A change of selection, including a deselection, goes straight to the presenter.
            wList1.SelectedIndexChanged += List_SelectedIndexChanged;
            splitContainer1.Panel1.Controls.Add(wList1);

            // Replaces the static control, so from here on any code using the static sees this
            // form's control. The version is read through App, which the constructor pointed at
            // the same presenter as the local field.
            mireVanControl1 = new MireVanControl(App.MireVanPresenter.MireVanVersion)
            {
                Dock = DockStyle.Fill
            };
            // Each completed navigation raises MireVanModelChanged and then sets the static ready
            // event.
            mireVanControl1.NavigationCompleted += MireVanControl1_NavigationCompleted;
            splitContainer1.Panel2.Controls.Add(mireVanControl1);

            Controls.Add(toolStrip1);
            // Restyles the buttons only when the current renderer is SageRendererEx: image only,
            // 32 by 32, unscaled, with 4-pixel margins replacing the 24 by 24 size and 8-pixel
            // margins set above.
            foreach (ToolStripItem tItem in toolStrip1.Items)
            {
                if (tItem is WToolBarButton tButton && RendererManager.Renderer is SageRendererEx)
                {
                    tItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    tButton.ForeColor = System.Drawing.Color.Black;
                    tButton.ImageAlign = ContentAlignment.MiddleCenter;
                    tButton.TextAlign = ContentAlignment.BottomCenter;
                    tButton.TextImageRelation = TextImageRelation.ImageAboveText;
                    tButton.ImageScaling = ToolStripItemImageScaling.None;
                    tButton.AutoSize = false;
                    tButton.Height = tButton.Height;
                    tButton.Size = new System.Drawing.Size(32, 32);
                    tButton.Margin = new Padding(4, 0, 4, 0);
                }
            }
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

            // With the SFA service active the toolbar is hidden, but its buttons still exist and
            // SetCommands still wires them.
            if (siteCoalaClass._LeSite().SfaService.IsSfaActivated())
            {
                toolStrip1.Hide();
            }
        }

        /// <summary>
        /// Forwards to the static control, so it acts on the form loaded last and needs OnLoad to
        /// have run on some MainForm first, since the static is null until then.
        /// </summary>
        public void SetMireVanModel(MireVanModel model, bool reload = false)
        {
            mireVanControl1.SetModel(model, reload);
        }

        /// <summary>
        /// Registers this window with the entry-point objects and lets them create their view while
        /// layout is suspended.
        /// </summary>
        private void InitializeMenus()
        {
            SuspendLayout();
            PointEntreeCabinetInstance.LePointEntreeCabinet.InitStatusBarOn_(this);
            App.LePointEntreeCabinetMireVan.Window = this;
            App.LePointEntreeCabinetMireVan.McmCreateView();
            ResumeLayout(false);
        }

        public void ActivateCompanyOnLinkup()
        {
            // The wizard is opened modally for the current company's code, so this call blocks
            // until it closes.
            var linkUpWizard = new LinkUpWizard(CompanyModel.GetInstance().CurrentCompany.Code);
            linkUpWizard.ShowDialog();
        }
        public void NotifyUserActivateLinkupServiceFailed()
        {
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageInfo_(Properties.Resources.LU_ActivateServiceFailed);
        }
        public void NotifyUserActivateLinkupServiceSucceeded(string email, DateTime expiry, TimeSpan expiresIn)
        {
            // The success text is followed by a blank line and the token details. The custom
            // format shows the remaining time with French labels; for example 2 days, 3 hours and
            // 5 minutes prints as "2 jours 03 heures 05 minutes".
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageInfo_($"{Properties.Resources.LU_ActivateServiceSucceeded}\n\n{string.Format(Properties.Resources.LU_ServiceTokenDetail, email, expiry.ToLongDateString(), expiresIn.ToString(@"d\ \j\o\u\r\s\ hh\ \h\e\u\r\e\s\ mm\ \m\i\n\u\t\e\s"))}");
        }
        public void NotifyUserCannotAccessToServerEDI()
        {
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageWarning_(Kernel.Resources.EDI_UserCannotAccessToServer);
        }
        public void NotifyUserCanAccessToServerEDI()
        {
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageInfo_(Kernel.Resources.EDI_UserCanAccessToServer);
        }
        public void NotifyUserLinkupServiceNotActivated()
        {
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageInfo_($"{ Properties.Resources.LU_ServiceNotActivated }");
        }
        public void NotifyUserLinkupServiceActivated(string email, DateTime expiry, TimeSpan expiresIn)
        {
            // Same layout as the success notice, but it opens with the already-activated text.
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageInfo_($"{Properties.Resources.LU_ServiceActivated}\n\n{string.Format(Properties.Resources.LU_ServiceTokenDetail, email, expiry.ToLongDateString(), expiresIn.ToString(@"d\ \j\o\u\r\s\ hh\ \h\e\u\r\e\s\ mm\ \m\i\n\u\t\e\s"))}");
        }
        public void NotifyUserLinkupRootAdministratorNotFound()
        {
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageInfo_($"{Properties.Resources.LU_RootAdministratorNotFound}");
        }
        public void NotifyUserLinkupUserIsNotRootAdministrator()
        {
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageInfo_($"{Properties.Resources.LU_UserIsNotRootAdministrator}");
        }
        public void NotifyUserContactsError()
        {
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageInfo_($"{Properties.Resources.LU_ContactsError}");
        }
        public void NotifyUserContactsConflictError(string code)
        {
            // The code follows the message in parentheses.
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageInfo_($"{Properties.Resources.LU_ContactsConflictError} ({code})");
        }
        public void NotifyUserContactNotFoundError()
        {
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageInfo_($"{Properties.Resources.LU_ContactNotFoundError}");
        }
        public void NotifyUserOAuth2Error()
        {
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageInfo_($"{Properties.Resources.LU_OAuth2Error}");
        }
        public void NotifyUserLinkupServiceTokenToAuthenticate(TimeSpan expiresIn, string fullName, string email)
        {
            // The days, hours and minutes of the remaining time are passed as separate values at
            // positions 0 to 2, so the resource text places them itself, followed by name and
            // email at positions 3 and 4.
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageInfo_(string.Format(Properties.Resources.LU_ServiceTokenToAuthenticate, expiresIn.Days, expiresIn.Hours, expiresIn.Minutes, fullName, email));
        }
        public void NotifyUserLinkupServiceTokenDateExpiried(string fullName, string email)
        {
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageExclam_(string.Format(Properties.Resources.LU_ServiceTokenDateExpiried, fullName, email));
        }
        public void NotifyUserFolderNotFound()
        {
            Kernel.Gui.Dialog.CoalaCommonDialog.MessageStop_(Properties.Resources.FolderNotFound, "Erreur");
        }

        /// <summary>
        /// Any exception from App.Exit is written to the console and swallowed. Only the inner
        /// exception's text and the outer stack trace are printed, so without an inner exception
        /// that part is empty.
        /// </summary>
        private void exitMenu_Click(object sender, EventArgs e)
        {
            try
            {
                App.Exit();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Erreur à la fermeture " + ex.InnerException?.ToString() + " - " + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// The cursor's screen position is converted to the control's coordinates. The sender must
        /// be a WContextMenu, or the cast throws.
        /// </summary>
        public void ShowMenu(object sender, EventArgs e)
        {
            ((WContextMenu)sender).Show(mireVanControl1, mireVanControl1.PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Unlike ShowMenu, the position comes from the mouse event rather than from the cursor,
        /// and the sender must be a ContextMenuStrip.
        /// </summary>
        public void ShowMenuStrip(object sender, MouseEventArgs e)
        {
            ((ContextMenuStrip)sender).Show(mireVanControl1, mireVanControl1.PointToClient(e.Location));
        }

        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast gives null when nothing is selected or the item is not a Company, and
            // that null is passed to the presenter unchanged.
            var comp = wList1.SelectedItem as Company;

            presenter.OpenCompany(comp);
        }

        /// <summary>
        /// Order matters. The splash is hidden first and the controls are built on load, not in the
        /// constructor. AfterMirevanLoaded is raised before InitializeAsync is awaited, so its
        /// handlers run before the embedded control has finished initialising. Being async void, an
        /// exception after the await surfaces on the UI synchronisation context and cannot be
        /// caught by a caller.
        /// </summary>
        protected override async void OnLoad(EventArgs e)
        {
            SplashForm.ShowSplash(false);
            base.OnLoad(e);
            InitializeComponent2();
            OnAfterMirevanLoaded(EventArgs.Empty);
            await mireVanControl1.InitializeAsync();
        }
        /// <summary>
        /// Closing this form exits the whole application through App.Exit once the base handlers
        /// have run.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            App.Exit();
        }

        private void MireVanControl1_NavigationCompleted(object sender, EventArgs e)
        {
            // Model-changed subscribers are notified before anything waiting on the ready event is
            // released.
            OnMireVanModelChanged(EventArgs.Empty);
            mireVanControlReadyEvent.Set();
        }

        public event EventHandler MireVanModelChanged;

        protected virtual void OnMireVanModelChanged(EventArgs e)
        {
            MireVanModelChanged?.Invoke(this, e);
        }

        public event EventHandler AfterMirevanLoaded;

        protected virtual void OnAfterMirevanLoaded(EventArgs e)
        {
            AfterMirevanLoaded?.Invoke(this, e);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MainForm";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }
        #endregion

        #region Implement IView

        /// <summary>
        /// The explicit IView events forward to the Form's own events, so handlers added through
        /// the interface become ordinary Form handlers.
        /// </summary>
        event EventHandler IView.Load
        {
            add { this.Load += value; }
            remove { this.Load -= value; }
        }

        event KeyEventHandler IView.KeyDown
        {
            add { this.KeyDown += value; }
            remove { this.KeyDown -= value; }
        }

        event KeyEventHandler IView.KeyUp
        {
            add { this.KeyUp += value; }
            remove { this.KeyUp -= value; }
        }

        void IView.BringToFront()
        {
            this.BringToFront();
        }
        #endregion IView

        /// <summary>
        /// Disposes only the container created in InitializeComponent2 here; the base Dispose takes
        /// care of the child controls in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Borderless, centred splash window with a wait cursor that is not shown in the taskbar. It is
    /// layered and draws its image through UpdateLayeredWindow, and ShowSplash reuses one static
    /// instance of it.
    /// </summary>
    public class SplashForm : System.Windows.Forms.Form
    {
        internal System.Windows.Forms.Label Label1;
        private readonly System.ComponentModel.Container components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Forms Designer
        //It can be modified using the Windows Forms Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.AccessibleDescription = "";
            this.Label1.AccessibleName = "";
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold);
            this.Label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label1.Location = new System.Drawing.Point(8, 288);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(224, 24);
            this.Label1.TabIndex = 0;
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SplashForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = global::CalneLia.MireVan.Properties.Resources.Splash_GE;
            this.ClientSize = new System.Drawing.Size(690, 350);
            this.ControlBox = false;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #region Constructeurs
        /// <summary>
        /// Chooses the background in this order: coalaperso.bmp beside the executing assembly, else
        /// coala.png there, else the embedded Splash_GEC image, which replaces the Splash_GE set by
        /// InitializeComponent. The client area is then sized to the chosen image. Any exception,
        /// such as an unreadable file, is swallowed and keeps the image and size set before it.
        /// </summary>
        public SplashForm()
        {

            //This call is required by the Windows Form Designer.
            this.InitializeComponent();
            try
            {
                this.BackgroundImage = global::CalneLia.MireVan.Properties.Resources.Splash_GEC;

                // Files are looked up in the assembly's folder, not in the working directory.
                string path = new System.IO.FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName;
                string filename = System.IO.Path.Combine(path, "coalaperso.bmp");
                if (!System.IO.File.Exists(filename))
                {
                    filename = System.IO.Path.Combine(path, "coala.png");
                }

                if (System.IO.File.Exists(filename))
                {
                    this.BackgroundImage = Image.FromFile(filename);
                }

                this.ClientSize = new System.Drawing.Size(this.BackgroundImage.Width, this.BackgroundImage.Height);
            }
            catch { }
        }
        #endregion

        #region propriétés
        /// <summary>
        /// Reads and writes the label text directly, so it must be used on the UI thread.
        /// </summary>
        public string Message
        {
            set
            {
                Label1.Text = value;
            }

            get
            {
                return (Label1.Text);
            }
        }

        #endregion

        #region Implémentations de form

        /// <summary>
        /// UpdateLayeredWindow in UpdateFormDisplay needs this style on the window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // make form layered, necessary for transparent png images.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00080000; //WS_EX_LAYERED
                return cp;
            }
        }

        /// <summary>
        /// Draws the image onto the layered window at the form's current screen position. A copy of
        /// the image is selected into a memory DC compatible with the screen, and
        /// UpdateLayeredWindow blends it with constant alpha 255, so only the image's own alpha
        /// sets transparency. Any exception is swallowed.
        /// </summary>
        public void UpdateFormDisplay(Image backgroundImage)
        {
            IntPtr screenDc = API.GetDC(IntPtr.Zero);
            IntPtr memDc = API.CreateCompatibleDC(screenDc);
            IntPtr hBitmap = IntPtr.Zero;
            IntPtr hOldBitmap = IntPtr.Zero;

            try
            {
                Bitmap bitmap = new Bitmap(backgroundImage);

                // A fully transparent background colour keeps the alpha channel in the HBITMAP,
                // which AC_SRC_ALPHA relies on.
                hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));
                hOldBitmap = API.SelectObject(memDc, hBitmap);

                Size size = bitmap.Size;
                Point pointSource = new Point(0, 0);
                // The window keeps its current position and takes the image's size.
                Point topPos = new Point(this.Left, this.Top);

                API.BLENDFUNCTION blend = new API.BLENDFUNCTION();
                blend.BlendOp = API.AC_SRC_OVER;
                blend.BlendFlags = 0;
                blend.SourceConstantAlpha = 255;
                blend.AlphaFormat = API.AC_SRC_ALPHA;

                // The colour key of 0 has no effect, because ULW_ALPHA is passed instead of a
                // colour-key flag.
                API.UpdateLayeredWindow(this.Handle, screenDc, ref topPos, ref size, memDc, ref pointSource, 0, ref blend, API.ULW_ALPHA);

                bitmap.Dispose();
                API.ReleaseDC(IntPtr.Zero, screenDc);
                // The old bitmap is selected back into the memory DC before the HBITMAP is
                // deleted, since GDI should not delete a bitmap still selected in a DC.
                if (hBitmap != IntPtr.Zero)
                {
                    API.SelectObject(memDc, hOldBitmap);
                    API.DeleteObject(hBitmap);
                }
                API.DeleteDC(memDc);
            }
            catch (Exception)
            {
                // do nothing
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The first layered draw happens here, once the window handle exists.
            this.UpdateFormDisplay(this.BackgroundImage);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Painting goes through UpdateLayeredWindow and does not call base.OnPaint, so no
            // Paint handlers run.
            this.UpdateFormDisplay(this.BackgroundImage);
        }
        #endregion

        #region Splash

        /// <summary>
        /// Created on the first enabled call and kept after being hidden, so later calls reuse it.
        /// </summary>
        private static SplashForm _instance;

        /// <summary>
        /// true creates the instance if needed and shows it; false hides it when one exists and
        /// otherwise does nothing. The instance is never closed or disposed here.
        /// </summary>
        public static void ShowSplash(bool enable)
        {
            if (enable)
            {
                if (_instance == null)
                {
                    _instance = new SplashForm();
                }
               _instance.Show();
            }
            else
            {
                if (!enable && _instance != null)
                {
                    _instance.Hide();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Native declarations and constants that SplashForm.UpdateFormDisplay uses for layered-window
    /// drawing.
    /// </summary>
    class API
    {
        public const byte AC_SRC_OVER = 0;
        public const byte AC_SRC_ALPHA = 1;
        public const int ULW_ALPHA = 2;

        [DllImport("user32.dll", EntryPoint = "UpdateLayeredWindow", ExactSpelling = true, SetLastError = true)]
        public static extern bool UpdateLayeredWindow([In] IntPtr hwnd, [In] IntPtr hdcDst, [In] ref Point pptDst, [In] ref Size psize, [In] IntPtr hdcSrc, [In] ref Point pprSrc, [In] int crKey, [In] ref BLENDFUNCTION pblend, [In] int dwFlags);

        [DllImport("user32.dll", EntryPoint = "GetDC", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr GetDC([In] IntPtr hWnd);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC([In] IntPtr hDC);

        [DllImport("user32.dll", EntryPoint = "ReleaseDC", ExactSpelling = true)]
        public static extern int ReleaseDC([In] IntPtr hWnd, [In] IntPtr hDC);

        [DllImport("gdi32.dll", EntryPoint = "DeleteDC", ExactSpelling = true, SetLastError = true)]
        public static extern bool DeleteDC([In] IntPtr hdc);

        [DllImport("gdi32.dll", EntryPoint = "SelectObject", ExactSpelling = true)]
        public static extern IntPtr SelectObject([In] IntPtr hDC, [In] IntPtr hObject);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject", ExactSpelling = true, SetLastError = true)]
        public static extern bool DeleteObject([In] IntPtr hObject);

        /// <summary>
        /// Four bytes packed with no padding in the native field order, so the struct can be passed
        /// by reference to UpdateLayeredWindow.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }
    }
}
