/*
 * Builds and drives a three-page Windows Forms wizard over a bound staff table. The constructor
 * creates the pages, links them into a chain, lays out each page and then hands them to the base
 * wizard. Grid handlers limit editing to the email cell of rows whose cloud flag is not set,
 * validate and forward email edits, draw status icons and open a per-row archive menu, and each of
 * these reaches the presenter through an event. The presenter sends data back through
 * SetCollaborators, page selection, Next-button state and failure messages, and it decides whether
 * the typed confirmation enables Finish. One resource manager supplies every text and image.
 */
using CalneLia.Core.Services;
using CalneLia.MireVan.Validators;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Forms.Grid;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.Gui.Widgets.Wizard;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Editors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace CalneLia.MireVan.Forms.SolviVanMigration
{
  /// <summary>
  /// A three-page wizard: information, staff list check, then typed confirmation. It raises user
  /// actions as events for SolviVanMigrationPresenter and shows what the presenter sends back.
  /// </summary>
  internal class SolviVanMigrationWizard : Wizard, ISolviVanMigrationView, IView<SolviVanMigrationPresenter>, IView
  {
    /// <summary>
    /// Grid on the check page, bound to the presenter's DataTable. Its columns are built by hand,
    /// so only the listed DataPropertyNames are shown.
    /// </summary>
    private GridExt usersGrid;
    private WGridTextBoxColumn codeColumn;
    private WGridTextBoxColumn firstNameColumn;
    private WGridTextBoxColumn lastNameColumn;
    private WGridTextBoxColumn profileColumn;
    private WGridTextBoxColumn emailColumn;
    private WGridTextBoxColumn entityColumn;
    private WGridCheckBoxColumn adminColumn;
    private WGridCheckBoxColumn solviVanColumn;
    private WGridTextBoxColumn statusColumn;
    private WGridTextBoxColumn errorColumn;
    private DataGridViewButtonColumn actionColumn;
    /// <summary>
    /// Column positions cached after the columns are added, so handlers can compare event indices
    /// without looking up names. With the AddRange order they are code 0, email 6, cloud flag 7,
    /// status 8, error 9 and action 10.
    /// </summary>
    private int codeColumnIndex;
    private int statusColumnIndex;
    private int actionColumnIndex;
    private int emailColumnIndex;
    private int solviVanColumnIndex;
    private int errorColumnIndex;
    /// <summary>
    /// Status icons, loaded only at run time; at design time they stay null and GetStatusIcon
    /// returns null for every status.
    /// </summary>
    private Bitmap checkedIcon;
    private Bitmap blockedIcon;
    private WLabel labelTitle;
    private WLabel labelDescriptionRed;
    private WLabel labelDescription;
    private WLabel labelConfirmation;
    private WText confirmTextControl;
    private WizardPage informationPage;
    private WizardPage checkUsersPage;
    private WizardPage confirmPage;
    /// <summary>
    /// Built in the constructor before InitializeComponent, because every page initializer and
    /// InitializeComponent itself read strings and images from it.
    /// </summary>
    private ResourceManager rm;
    private Panel informationPageContainer;
    private PictureBox informationImage;
    private PictureBox informationSageLogo;
    /// <summary>
    /// True when the form is hosted by the designer; it stops the icon lookups in
    /// InitializeCheckUsersPage from running there.
    /// </summary>
    private bool designMode;
    private IContainer components;

    /// <summary>
    /// Lays out the check page as a fixed 120-pixel description strip above a filling panel that
    /// holds the grid with a 20-pixel margin. Layout is suspended on every container until all
    /// children are in place.
    /// </summary>
    private void InitializeCheckUsersPage(bool designMode)
    {
      SuspendLayout();
      checkUsersPage.SuspendLayout();
      checkUsersPage.BackColor = Color.White;
      Panel panel1 = new Panel()
      {
        Dock = DockStyle.Top,
        Height = 120
      };
      panel1.SuspendLayout();
      Panel panel2 = new Panel()
      {
        Dock = DockStyle.Fill
      };
      panel2.SuspendLayout();
      // The Fill panel is added before the Top panel because docking is laid out from the
      // last-added control backwards. The strip therefore claims the top first and the grid panel
      // fills what is left.
      this.checkUsersPage.Controls.Add((Control) panel2);
      this.checkUsersPage.Controls.Add((Control) panel1);
      WLabel wlabel = new WLabel();
      wlabel.Text = this.rm.GetString("CheckUsersDescription");
      wlabel.AutoSize = true;
      wlabel.Padding = new Padding(20);
      Control control = (Control) wlabel;
      panel1.Controls.Add(control);
      // Size is taken from the fill panel before it has been docked. The four-sided anchor then
      // keeps the 20-pixel margin as the page resizes.
      this.usersGrid = new GridExt()
      {
        Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
        Location = new Point(20, 20),
        Width = panel2.Width - 40,
        Height = panel2.Height - 40
      };
      this.usersGrid.SuspendLayout();
      this.InitializeUsersGrid();
      panel2.Controls.Add((Control) this.usersGrid);
      this.usersGrid.ResumeLayout(false);
      panel1.ResumeLayout(false);
      panel2.ResumeLayout(false);
      this.checkUsersPage.ResumeLayout(false);
      this.ResumeLayout(false);
      // Stops before the image lookups so the designer never calls the editor singleton.
      if (designMode)
        return;
      this.checkedIcon = ((EditeurGOOClass) EditeurCoala.editeurCoalaClass)._ImageDeNom_("positive.png", 16);
      this.blockedIcon = ((EditeurGOOClass) EditeurCoala.editeurCoalaClass)._ImageDeNom_("blocked.png", 16);
    }

    /// <summary>
    /// Defines eleven columns, turns off row adding, deleting, selection and filtering, caches the
    /// column indices that the handlers compare against, and wires those handlers.
    /// </summary>
    private void InitializeUsersGrid()
    {
      // The FillWeight values of the eleven columns add up to 100, so once Fill mode is set in
      // UsersGrid_DataBindingComplete each weight is that column's share of the width as a
      // percentage. For example, email gets 20 and status gets 5.
      this.codeColumn = new WGridTextBoxColumn()
      {
        Name = "CodeColumn",
        DataPropertyName = "Code",
        HeaderText = "Code",
        ReadOnly = true,
        FillWeight = 10f
      };
      this.firstNameColumn = new WGridTextBoxColumn()
      {
        Name = "FirstNameColumn",
        DataPropertyName = "FirstName",
        HeaderText = "Prénom",
        ReadOnly = true,
        FillWeight = 10f
      };
      this.lastNameColumn = new WGridTextBoxColumn()
      {
        Name = "LastNameColumn",
        DataPropertyName = "LastName",
        HeaderText = "Nom",
        ReadOnly = true,
        FillWeight = 10f
      };
      this.profileColumn = new WGridTextBoxColumn()
      {
        Name = "ProfileColumn",
        DataPropertyName = "Profile",
        HeaderText = "Profil",
        ReadOnly = true,
        FillWeight = 10f
      };
      this.entityColumn = new WGridTextBoxColumn()
      {
        Name = "EntityColumn",
        DataPropertyName = "Entity",
        HeaderText = "Entité",
        ReadOnly = true,
        FillWeight = 10f
      };
      this.adminColumn = new WGridCheckBoxColumn()
      {
        Name = "AdminColumn",
        DataPropertyName = "IsAdministrator",
        HeaderText = "Administrateur",
        ReadOnly = true,
        FillWeight = 5f
      };
      // Email is the only column not marked read-only. UsersGrid_CellBeginEdit narrows this
      // further to rows whose cloud flag is not set.
      this.emailColumn = new WGridTextBoxColumn()
      {
        Name = "EmailColumn",
        DataPropertyName = "Email",
        HeaderText = "Email",
        FillWeight = 20f
      };
      // Bound to HasCloudId. UsersGrid_CellBeginEdit reads this cell's value to decide whether the
      // row's email may be edited.
      this.solviVanColumn = new WGridCheckBoxColumn()
      {
        Name = "SolviVanColumn",
        DataPropertyName = "HasCloudId",
        HeaderText = "SolviVan",
        ReadOnly = true,
        FillWeight = 5f
      };
      this.statusColumn = new WGridTextBoxColumn()
      {
        Name = "StatusColumn",
        DataPropertyName = "MigrationStatus",
        HeaderText = "Statut",
        ReadOnly = true,
        FillWeight = 5f
      };
      this.errorColumn = new WGridTextBoxColumn()
      {
        Name = "ErrorColumn",
        DataPropertyName = "MigrationError",
        HeaderText = "Erreur",
        ReadOnly = true,
        FillWeight = 10f
      };
      // An unbound button column that shows "..." on every row. Clicks are handled in
      // UsersGrid_MouseClick through a hit test, not through cell events.
      this.actionColumn = new DataGridViewButtonColumn()
      {
        Name = "ActionColumn",
        HeaderText = "Action",
        Text = "...",
        UseColumnTextForButtonValue = true,
        ReadOnly = true,
        FillWeight = 5f
      };
      // Turned off so that binding a DataTable does not append a column for each of the table's
      // own fields.
      this.usersGrid.AutoGenerateColumns = false;
      this.usersGrid.AllowFiltering = false;
      this.usersGrid.AllowSelection = false;
      this.usersGrid.AllowUserToAddRows = false;
      this.usersGrid.AllowUserToDeleteRows = false;
      this.usersGrid.AllowUserToResizeRows = false;
      this.usersGrid.BackgroundColor = SystemColors.Window;
      this.usersGrid.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
      this.usersGrid.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
      this.usersGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.usersGrid.Columns.AddRange((DataGridViewColumn) this.codeColumn, (DataGridViewColumn) this.firstNameColumn, (DataGridViewColumn) this.lastNameColumn, (DataGridViewColumn) this.profileColumn, (DataGridViewColumn) this.entityColumn, (DataGridViewColumn) this.adminColumn, (DataGridViewColumn) this.emailColumn, (DataGridViewColumn) this.solviVanColumn, (DataGridViewColumn) this.statusColumn, (DataGridViewColumn) this.errorColumn, (DataGridViewColumn) this.actionColumn);
      // With EditOnEnter every cell tries to enter edit mode on focus, so UsersGrid_CellBeginEdit
      // cancels that for every cell except an editable email.
      this.usersGrid.EditMode = DataGridViewEditMode.EditOnEnter;
      this.usersGrid.Name = "UsersGrid";
      this.usersGrid.RowHeadersVisible = false;
      this.usersGrid.RowTemplate.Height = 18;
      this.usersGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.usersGrid.ShowCellToolTips = false;
      // These indices are read only after AddRange, so they reflect the final column order.
      this.codeColumnIndex = this.usersGrid.Columns.IndexOf((DataGridViewColumn) this.codeColumn);
      this.statusColumnIndex = this.usersGrid.Columns.IndexOf((DataGridViewColumn) this.statusColumn);
      this.actionColumnIndex = this.usersGrid.Columns.IndexOf((DataGridViewColumn) this.actionColumn);
      this.emailColumnIndex = this.usersGrid.Columns.IndexOf((DataGridViewColumn) this.emailColumn);
      this.solviVanColumnIndex = this.usersGrid.Columns.IndexOf((DataGridViewColumn) this.solviVanColumn);
      this.errorColumnIndex = this.usersGrid.Columns.IndexOf((DataGridViewColumn) this.errorColumn);
      this.usersGrid.CellPainting += new DataGridViewCellPaintingEventHandler(this.UsersGrid_CellPainting);
      this.usersGrid.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.UsersGrid_CellBeginEdit);
      this.usersGrid.CellValidating += new DataGridViewCellValidatingEventHandler(this.UsersGrid_CellValidating);
      this.usersGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.UsersGrid_CellFormatting);
      this.usersGrid.CellEndEdit += new DataGridViewCellEventHandler(this.UsersGrid_CellEndEdit);
      this.usersGrid.MouseClick += new MouseEventHandler(this.UsersGrid_MouseClick);
      this.usersGrid.CellValueChanged += new DataGridViewCellEventHandler(this.UsersGrid_CellValueChanged);
      this.usersGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.UsersGrid_DataBindingComplete);
    }

    /// <summary>
    /// Rebinds the grid to a new table while keeping the user's sort. The email-change handler is
    /// detached during binding so that loading data does not raise CollaboratorEmailChanged for
    /// every row.
    /// </summary>
    public void SetCollaborators(DataTable users)
    {
      // With no current sort, SortedColumn is null and the direction captured here goes unused.
      ListSortDirection direction = this.usersGrid.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;
      string name = this.usersGrid.SortedColumn?.Name;
      this.usersGrid.CellValueChanged -= new DataGridViewCellEventHandler(this.UsersGrid_CellValueChanged);
      this.usersGrid.SuspendLayout();
      this.usersGrid.DataSource = users;
      this.usersGrid.ResumeLayout(true);
      // Columns are looked up by name, which is stable across rebinding because the columns are
      // not regenerated.
      if (!string.IsNullOrEmpty(name))
        this.usersGrid.Sort(this.usersGrid.Columns[name], direction);
      this.usersGrid.CellValueChanged += new DataGridViewCellEventHandler(this.UsersGrid_CellValueChanged);
    }

    /// <summary>
    /// "Migrated" and "ReadyToMigrate" share the check icon and "Blocked" gets its own. Any other
    /// value, including null, gets no icon, so the status cell is left blank.
    /// </summary>
    private Bitmap GetStatusIcon(string status)
    {
      switch (status)
      {
        case "Migrated":
        case "ReadyToMigrate":
          return this.checkedIcon;
        case "Blocked":
          return this.blockedIcon;
        default:
          return null;
      }
    }

    /// <summary>
    /// Looks up the resource named by the prefix plus the error code, so an error of "X" reads the
    /// key "SolviVanMigrationError_X". A code with no matching resource shows as empty text.
    /// </summary>
    private string GetErrorDescription(string error) => this.rm.GetString("SolviVanMigrationError_" + error) ?? string.Empty;

    /// <summary>
    /// Shows a stop dialog with a generic message. When one is available, the description for the
    /// specific error code is added on a new line.
    /// </summary>
    public void NotifyArchiveCollaboratorFailed(CollaboratorServiceErrorCode errorCode)
    {
      string text = this.rm.GetString("ArchiveCollaboratorFailed");
      // Error codes whose integer value is 0 or 1 never add a detail line. Higher codes add one
      // only if a resource named after the enum member exists.
      if ((int) errorCode > 1)
      {
        string errorText = this.rm.GetString("CollaboratorServiceError_" + errorCode.ToString());
        if (!string.IsNullOrEmpty(errorText))
        {
          text += Environment.NewLine;
          text += errorText;
        }
      }
      CoalaCommonDialog.MessageStop_(text);
    }

    /// <summary>
    /// Same layout as the archive failure message but with its own heading.
    /// UsersGrid_CellValidating also calls it for a locally detected invalid address.
    /// </summary>
    public void NotifyChangeCollaboratorEmailFailed(CollaboratorServiceErrorCode errorCode)
    {
      string text = this.rm.GetString("ChangeCollaboratorEmailFailed");
      if ((int) errorCode > 1)
      {
        string errorText = this.rm.GetString("CollaboratorServiceError_" + errorCode.ToString());
        if (!string.IsNullOrEmpty(errorText))
        {
          text += Environment.NewLine;
          text += errorText;
        }
      }
      CoalaCommonDialog.MessageStop_(text);
    }

    /// <summary>
    /// Fill mode is switched on only after binding completes, so the FillWeight shares are applied
    /// to the bound columns.
    /// </summary>
    private void UsersGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
      if (!(sender is DataGridView dataGridView))
        return;
      dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
    }

    /// <summary>
    /// Replaces the default drawing of status cells with an icon centred in the cell, so the status
    /// text itself is never drawn. Header cells and all other columns keep the default painting.
    /// </summary>
    private void UsersGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      if (e.RowIndex < 0)
        return;
      Rectangle rectangle = e.CellBounds;
      if (e.ColumnIndex != this.statusColumnIndex)
        return;
      // The selection colours are painted first, so a selected row still highlights its status
      // cell even when there is no icon.
      e.PaintBackground(rectangle, true);
      string status = e.Value as string;
      if (GetStatusIcon(status) is Bitmap statusIcon)
      {
        // The icon slot is at least 22 pixels wide. For a 16-pixel icon in a cell spanning x 200
        // to 300, the slot is 22 wide and its left edge is 300 - 50 - 11 = 239, which centres it
        // in the cell.
        int iconWidth = statusIcon.Width > 22 ? statusIcon.Width : 22;
        int iconLeft = rectangle.Right - rectangle.Width / 2 - iconWidth / 2;
        Rectangle location = new Rectangle(iconLeft, rectangle.Top, iconWidth, rectangle.Height);
        GuiHelper.DrawImage(e.Graphics, statusIcon, location);
      }
      // Set even when no icon was drawn, so the grid never paints the raw status string over the
      // background.
      e.Handled = true;
    }

    /// <summary>
    /// Cancels editing in every column except email. Email is also blocked when the row's cloud
    /// flag holds true, while a false, null or DBNull flag leaves it editable.
    /// </summary>
    private void UsersGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      if (e.RowIndex < 0)
        return;
      if (e.ColumnIndex == this.emailColumnIndex)
      {
        object hasCloudId = this.usersGrid.Rows[e.RowIndex].Cells[this.solviVanColumnIndex].Value;
        if (!(hasCloudId is bool) || !(bool) hasCloudId)
          return;
        e.Cancel = true;
      }
      else
        e.Cancel = true;
    }

    /// <summary>
    /// Opens the per-row context menu on a left click in the action column. It is anchored to the
    /// cell's bottom-right corner and opens below and to the left.
    /// </summary>
    private void UsersGrid_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Left)
        return;
      DataGridView.HitTestInfo hitTestInfo = this.usersGrid.HitTest(e.X, e.Y);
      if (hitTestInfo.RowIndex < 0 || hitTestInfo.ColumnIndex != this.actionColumnIndex)
        return;
      // While an email cell is still being edited with a validation error, the click is ignored,
      // so the menu cannot open over an unresolved invalid value.
      if ((this.usersGrid.CurrentCell?.IsInEditMode ?? false) && !string.IsNullOrEmpty(this.usersGrid.CurrentCell?.ErrorText))
        return;
      if (!(this.usersGrid[hitTestInfo.ColumnIndex, hitTestInfo.RowIndex] is DataGridViewCell dataGridViewCell) || dataGridViewCell.ColumnIndex != this.actionColumnIndex)
        return;
      Rectangle cellDisplayRectangle = dataGridViewCell.DataGridView.GetCellDisplayRectangle(dataGridViewCell.ColumnIndex, dataGridViewCell.RowIndex, false);
      // Uses the cell's rectangle in grid client coordinates, which matches the Show overload that
      // takes the grid as its reference control.
      Point screenLoc = new Point(cellDisplayRectangle.X + cellDisplayRectangle.Width, cellDisplayRectangle.Y + cellDisplayRectangle.Height);
      string collaboratorCode = this.usersGrid[this.codeColumnIndex, dataGridViewCell.RowIndex].Value as string;
      WContextMenu wcontextMenu = new WContextMenu();
      // The row's code is captured when the menu is built, so choosing the item raises
      // ArchiveCollaboratorClick for the row that was clicked even if the grid changes before the
      // click.
      wcontextMenu.AddMenuItem("Archiver ce collaborateur").Click += (s, ea) => this.ArchiveCollaboratorClick?.Invoke(collaboratorCode);
      ((ToolStripDropDown) wcontextMenu).Show((Control) this.usersGrid, screenLoc, ToolStripDropDownDirection.BelowLeft);
    }

    /// <summary>
    /// Raised after an edited email is committed. It passes the row's code and the new email to the
    /// presenter. While SetCollaborators binds data this handler is detached.
    /// </summary>
    private void UsersGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex < 0 || e.ColumnIndex != this.emailColumnIndex)
        return;
      string code = this.usersGrid[this.codeColumnIndex, e.RowIndex].Value as string;
      string email = this.usersGrid[this.emailColumnIndex, e.RowIndex].Value as string;
      this.CollaboratorEmailChanged?.Invoke(code, email);
    }

    /// <summary>
    /// Raised with the collaborator code chosen from the action menu. The code may be null if the
    /// row's code cell holds no string.
    /// </summary>
    public event Action<string> ArchiveCollaboratorClick;

    /// <summary>
    /// An empty email is accepted. A non-empty address that the validator rejects marks the cell
    /// with an error, shows the failure dialog and keeps the user in the cell.
    /// </summary>
    private void UsersGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      if (e.RowIndex < 0 || e.ColumnIndex != this.emailColumnIndex)
        return;
      // Uses FormattedValue, which is the text being typed, because the cell value has not yet
      // been updated at validation time.
      if (e.FormattedValue is string email && !string.IsNullOrEmpty(email) && !new EmailValidator().Validate(email).IsValid)
      {
        this.usersGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "Email invalide";
        this.NotifyChangeCollaboratorEmailFailed(CollaboratorServiceErrorCode.EmailNotValid);
        // Cancelling keeps the edit open, which also keeps UsersGrid_MouseClick from opening the
        // action menu while the error text is set.
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Clears any error mark once editing ends, so a corrected or abandoned edit leaves no stale
    /// error.
    /// </summary>
    private void UsersGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e) => this.usersGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = string.Empty;

    /// <summary>
    /// Replaces the stored error code in the error column with its localized description for
    /// display only; the bound value keeps the code.
    /// </summary>
    private void UsersGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (e.RowIndex < 0 || e.ColumnIndex != this.errorColumnIndex)
        return;
      string error = (string) e.Value;
      string errorDescription = this.GetErrorDescription(error);
      e.Value = errorDescription;
      e.FormattingApplied = true;
    }

    /// <summary>
    /// Raised with the collaborator code and the new email text, in that order.
    /// </summary>
    public event Action<string, string> CollaboratorEmailChanged;

    /// <summary>
    /// Lays out the confirmation page: a 340-pixel image column on the left and, on the right, a
    /// title, a description, a prompt, a bold text box for the typed confirmation and a red
    /// warning. Each control is placed relative to the bottom of the one above it.
    /// </summary>
    private void InitializeConfirmationPage()
    {
      SuspendLayout();
      confirmPage.SuspendLayout();
      confirmPage.BackColor = Color.White;
      Panel panel1 = new Panel()
        {
          Dock = DockStyle.Left,
          Width = 340
        };
      panel1.SuspendLayout();
      Panel panel2 = new Panel()
        {
          Dock = DockStyle.Fill
        };
      panel2.SuspendLayout();
      // Same docking order as the check page: the Fill panel is added first so the fixed-width
      // left panel claims its side first.
      this.confirmPage.Controls.Add((Control) panel2);
      this.confirmPage.Controls.Add((Control) panel1);
      PictureBox pictureBox1 = new PictureBox()
        {
          Image = (Image) (Bitmap) this.rm.GetObject("SageLogo"),
          Width = 70,
          Height = 40,
          Location = new Point(20, 20),
          SizeMode = PictureBoxSizeMode.Zoom
        };
      panel1.Controls.Add((Control) pictureBox1);
      PictureBox pictureBox2 = new PictureBox()
        {
          Image = (Image) (Bitmap) this.rm.GetObject("ConnectedImg"),
          Width = 300,
          Height = 300,
          Location = new Point(pictureBox1.Left, pictureBox1.Bottom + 40),
          SizeMode = PictureBoxSizeMode.Zoom
        };
      panel1.Controls.Add((Control) pictureBox2);
      this.labelTitle = new WLabel()
      {
        Text = this.rm.GetString("ConfirmationLabelTitle"),
        AutoSize = true,
        Location = new Point(20, 40)
      };
      this.labelTitle.BeBold();
      panel2.Controls.Add((Control) this.labelTitle);
      this.labelDescription = new WLabel()
      {
        Text = this.rm.GetString("DescriptionConfirm"),
        AutoSize = true,
        Location = new Point(20, this.labelTitle.Bottom + 40),
        Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
      };
      panel2.Controls.Add((Control) this.labelDescription);
      this.labelConfirmation = new WLabel()
      {
        Text = this.rm.GetString("ConfirmationLabelText"),
        AutoSize = true,
        Location = new Point(this.labelDescription.Left, this.labelDescription.Bottom + 60)
      };
      panel2.Controls.Add((Control) this.labelConfirmation);
      // Matches the prompt label's auto-sized width at creation time, so the box is as wide as the
      // prompt text.
      this.confirmTextControl = new WText()
      {
        Width = this.labelConfirmation.Width,
        Location = new Point(this.labelConfirmation.Left, this.labelConfirmation.Bottom + 10),
        Height = 20
      };
      this.confirmTextControl.Font = new Font(this.confirmTextControl.Font, FontStyle.Bold);
      this.confirmTextControl.TextChanged += new EventHandler(this.OnConfirmTextChanged);
      // This focus call happens before the box is added to its panel; the same call in
      // OnConfirmTextChanged keeps focus there once the user types.
      this.confirmTextControl.Focus();
      panel2.Controls.Add((Control) this.confirmTextControl);
      this.labelDescriptionRed = new WLabel()
      {
        Text = this.rm.GetString("RedDescriptionConfirm"),
        AutoSize = true,
        Location = new Point(20, this.confirmTextControl.Bottom + 20),
        ForeColor = Color.Red
      };
      this.labelDescriptionRed.BeBold();
      panel2.Controls.Add((Control) this.labelDescriptionRed);
      panel1.ResumeLayout(false);
      panel2.ResumeLayout(false);
      this.confirmPage.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Forces the typed confirmation to upper case, restores the caret and lets the presenter
    /// decide whether Finish is enabled. Presenter must be assigned before the user can type here.
    /// </summary>
    private void OnConfirmTextChanged(object sender, EventArgs e)
    {
      // The presenter always receives upper-case text, so mixed-case input like "yes" reaches it
      // as "YES".
      this.confirmTextControl.Text = this.confirmTextControl.Text.ToUpper();
      this.confirmTextControl.Focus();
      // Replacing Text moves the caret, so it is put back at the end to let typing continue
      // naturally.
      this.confirmTextControl.SelectionStart = this.confirmTextControl.TextLength;
      // Finish starts disabled on the confirmation page and is only enabled through this check, on
      // every change of the text.
      this.WizardFinishButton.Enabled = this.Presenter.ConfirmTextIsValid(this.confirmTextControl.Text);
    }

    /// <summary>
    /// Shows the end-of-process message as an information dialog rather than a stop dialog.
    /// </summary>
    public void NotifyRestartApplicationRequired() => CoalaCommonDialog.MessageInfo_(this.rm.GetString("InformationEndProcess"));

    /// <summary>
    /// The order matters: the resource manager, then the base form setup, then the three pages,
    /// their links, their layout, and last the Pages assignment inside BeginInit and EndInit.
    /// </summary>
    public SolviVanMigrationWizard()
    {
        // Evaluated before anything else so that InitializeCheckUsersPage can skip run-time-only
        // work in the designer.
        this.designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
      this.ControlBox = true;
      this.MinimizeBox = true;
      this.MaximizeBox = true;
      this.SizeGripStyle = SizeGripStyle.Show;
      this.FormBorderStyle = FormBorderStyle.Sizable;
      this.ShowInTaskbar = true;
      this.rm = new ResourceManager(typeof (SolviVanMigrationWizard));
      this.InitializeComponent();
      // Replaces the 800 by 450 client size set in InitializeComponent, and makes this outer size
      // the smallest the sizable window can shrink to.
      this.Size = new Size(1200, 600);
      this.MinimumSize = this.Size;
      // Object initializers here run while the other page fields are still null, so the NextPage
      // and PreviousPage values that point forward are null at this point.
      this.informationPage = new WizardPage()
      {
        Title = this.rm.GetString("InformationPageTitle"),
        NextPage = ((WizardPage) this.checkUsersPage),
        FinishVisible = false,
        FinishEnabled = false,
        BackVisible = false,
        BackEnabled = false,
        NextEnabled = true,
        NextVisible = true,
        HelpVisible = true,
        HelpEnabled = true
      };
      this.checkUsersPage = new WizardPage()
      {
        Title = this.rm.GetString("CheckUsersPageTitle"),
        PreviousPage = ((WizardPage) this.informationPage),
        NextPage = ((WizardPage) this.confirmPage),
        FinishVisible = false,
        FinishEnabled = false,
        BackVisible = true,
        BackEnabled = true,
        NextEnabled = true,
        NextVisible = true,
        HelpVisible = true,
        HelpEnabled = true
      };
      this.confirmPage = new WizardPage()
      {
        Title = this.rm.GetString("ConfirmPageTitle"),
        PreviousPage = ((WizardPage) this.checkUsersPage),
        BackVisible = true,
        BackEnabled = true,
        NextVisible = false,
        NextEnabled = false,
        FinishVisible = true,
        FinishEnabled = false,
        CancelVisible = true,
        HelpVisible = true,
        HelpEnabled = true
      };
      // Re-links the forward pages now that all three exist. The back links need no repair because
      // each one points to a page created earlier.
      this.informationPage.NextPage = this.checkUsersPage;
      this.checkUsersPage.NextPage = this.confirmPage;
      this.InitializeInformationPage();
      this.InitializeCheckUsersPage(this.designMode);
      this.InitializeConfirmationPage();
      // Pages are assigned between BeginInit and EndInit so the base wizard sees the complete page
      // list at once.
      this.BeginInit();
      this.Pages = new WizardPage[3]
      {
        this.informationPage,
        (WizardPage) this.checkUsersPage,
        (WizardPage) this.confirmPage
      };
      this.EndInit();
    }

    public SolviVanMigrationPresenter Presenter { get; set; }

    /// <summary>
    /// Maps a page object to the enum used by the presenter. Any page that is neither the check
    /// page nor the confirmation page, including null, maps to WelcomePage.
    /// </summary>
    private SolviVanMigrationWizardPage GetWizardPage(WizardPage p)
    {
      WizardPage wizardPage = p;
      if (wizardPage == checkUsersPage)
        return SolviVanMigrationWizardPage.CheckUsersPage;
      return wizardPage == confirmPage ? SolviVanMigrationWizardPage.ConfirmPage : SolviVanMigrationWizardPage.WelcomePage;
    }

    /// <summary>
    /// The reverse mapping; an unknown enum value falls back to the information page.
    /// </summary>
    private WizardPage GetWizardPage(SolviVanMigrationWizardPage page)
    {
      switch (page)
      {
        case SolviVanMigrationWizardPage.WelcomePage:
          return informationPage;
        case SolviVanMigrationWizardPage.CheckUsersPage:
          return checkUsersPage;
        case SolviVanMigrationWizardPage.ConfirmPage:
          return confirmPage;
        default:
          return informationPage;
      }
    }

    /// <summary>
    /// Reports the base wizard's selected page as the presenter's enum value.
    /// </summary>
    public SolviVanMigrationWizardPage GetCurrentWizardPage() => this.GetWizardPage(this.SelectedPage);

    /// <summary>
    /// Selects the page for the given value. An unknown value leaves the current selection
    /// unchanged, unlike GetWizardPage, which falls back to the first page.
    /// </summary>
    public void SetCurrentWizardPage(SolviVanMigrationWizardPage page)
    {
      switch (page)
      {
        case SolviVanMigrationWizardPage.WelcomePage:
          this.SelectedPage = this.informationPage;
          break;
        case SolviVanMigrationWizardPage.CheckUsersPage:
          this.SelectedPage = this.checkUsersPage;
          break;
        case SolviVanMigrationWizardPage.ConfirmPage:
          this.SelectedPage = this.confirmPage;
          break;
      }
    }

    /// <summary>
    /// Exposes the same resource manager so the presenter can read the wizard's own strings.
    /// </summary>
    public ResourceManager GetResourceManager() => this.rm;

    /// <summary>
    /// Lays out the information page with the same left image column as the confirmation page and
    /// one 600-pixel-wide description label on the right.
    /// </summary>
    private void InitializeInformationPage()
    {
      SuspendLayout();
      informationPage.SuspendLayout();
      informationPage.BackColor = Color.White;
      Panel panel1 = new Panel()
        {
          Dock = DockStyle.Left,
          Width = 340
        };
      panel1.SuspendLayout();
      Panel panel2 = new Panel()
        {
          Dock = DockStyle.Fill
        };
      panel2.SuspendLayout();
      // The Fill panel is added before the docked-left panel, for the same docking order reason as
      // the other pages.
      this.informationPage.Controls.Add((Control) panel2);
      this.informationPage.Controls.Add((Control) panel1);
      PictureBox pictureBox1 = new PictureBox()
        {
          Image = (Image) (Bitmap) this.rm.GetObject("SageLogo"),
          Width = 70,
          Height = 40,
          Location = new Point(20, 20),
          SizeMode = PictureBoxSizeMode.Zoom
        };
      panel1.Controls.Add((Control) pictureBox1);
      PictureBox pictureBox2 = new PictureBox()
        {
          Image = (Image) (Bitmap) this.rm.GetObject("ConnectedImg"),
          Width = 300,
          Height = 300,
          Location = new Point(pictureBox1.Left, pictureBox1.Bottom + 40),
          SizeMode = PictureBoxSizeMode.Zoom
        };
      panel1.Controls.Add((Control) pictureBox2);
      WLabel wlabel = new WLabel();
      wlabel.Text = this.rm.GetString("InformationDescription");
      wlabel.Width = 600;
      wlabel.AutoSize = true;
      wlabel.Location = new Point(20, 40);
      Control control = (Control) wlabel;
      panel2.Controls.Add(control);
      panel1.ResumeLayout(false);
      panel2.ResumeLayout(false);
      this.informationPage.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Raised with the page about to be shown, so the presenter can load that page's data before
    /// the page is displayed.
    /// </summary>
    public event Action<SolviVanMigrationWizardPage> LoadPage;

    /// <summary>
    /// The base handling runs first, then the target page is reported to the presenter through
    /// LoadPage.
    /// </summary>
    protected override void OnBeforePageSelect(WizardPageSelectEventArgs e)
    {
      base.OnBeforePageSelect(e);
      WizardPage page = e.Page;
      this.LoadPage?.Invoke(this.GetWizardPage(page));
    }

    /// <summary>
    /// Stores the state on the page and also applies it to the live Next button, so it takes effect
    /// on the page already showing and is kept when the page is reselected.
    /// </summary>
    public void SetNextButtonEnabled(SolviVanMigrationWizardPage page, bool enable)
    {
      this.GetWizardPage(page).NextEnabled = enable;
      // Assigns the button directly even when the given page is not the current one, so the
      // visible button follows the last call.
      this.WizardNextButton.Enabled = enable;
      this.WizardNextButton.Refresh();
      this.WizardNextButton.Invalidate();
    }

    /// <summary>
    /// Disposes the component container if one was created, then lets the base form release its
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the component container and the base size and title. It reads rm, which the
    /// constructor sets before calling it.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(800, 450);
      this.Text = this.rm.GetString("WizardTitle");
    }

    /// <summary>
    /// Explicit interface members that forward to the base wizard's own dialog method and events,
    /// so the presenter can depend on the view interfaces alone.
    /// </summary>
    void ISolviVanMigrationView.OpenDialog(IWin32Window owner) => this.OpenDialog(owner);

    event CancelEventHandler ISolviVanMigrationView.BeforeCancel
    {
      add => this.BeforeCancel += value;
      remove => this.BeforeCancel -= value;
    }

    event EventHandler ISolviVanMigrationView.Back
    {
      add => this.Back += value;
      remove => this.Back -= value;
    }

    event EventHandler ISolviVanMigrationView.Next
    {
      add => this.Next += value;
      remove => this.Next -= value;
    }

    event CancelEventHandler ISolviVanMigrationView.BeforeFinish
    {
      add => this.BeforeFinish += value;
      remove => this.BeforeFinish -= value;
    }

    event EventHandler ISolviVanMigrationView.Finish
    {
      add => this.Finish += value;
      remove => this.Finish -= value;
    }

    event EventHandler ISolviVanMigrationView.Help
    {
      add => this.Help += value;
      remove => this.Help -= value;
    }

    /// <summary>
    /// The IView events forward to the form's standard Load, KeyDown and KeyUp events.
    /// </summary>
    event EventHandler IView.Load
    {
      add => this.Load += value;
      remove => this.Load -= value;
    }

    event KeyEventHandler IView.KeyDown
    {
      add => this.KeyDown += value;
      remove => this.KeyDown -= value;
    }

    event KeyEventHandler IView.KeyUp
    {
      add => this.KeyUp += value;
      remove => this.KeyUp -= value;
    }

    /// <summary>
    /// Forwards to the form's own BringToFront.
    /// </summary>
    void IView.BringToFront() => this.BringToFront();
  }
}
