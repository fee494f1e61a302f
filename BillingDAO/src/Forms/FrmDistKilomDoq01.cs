/*
 * Shows an editable grid of kilometric distances on files for all entities. Load reads the user's
 * billing rights and sets the title and help label. It then calls
 * Dossiers01.RensDossierQuatreForAllDossiers, builds the grid, and fills it through
 * DistKilomDoq02. Every grid operation packs the grid and the shared arguments into a fresh
 * StruDistKilomDoq before handing it to DistKilomDoq02. Three flags coordinate the grid events:
 * loading suppresses all validation, leaving the grid suppresses row checks, and a running row
 * check suppresses cell processing. Read-only users get a read-only grid with no validation
 * handlers attached.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

#endregion

namespace BillingDAO.Forms
{
    public class FrmDistKilomDoq01 : Form
    {
        /// <summary>
        /// Set by LoadCollaboAndDroitUtilisateurFrm, which must run before AddDataGridFrm reads
        /// gbDroitsLectureSeuleFrm.
        /// </summary>
        private bool gbDroitsLectureSeuleFrm;
        private bool gbDroitsAucunFrm;
        /// <summary>
        /// True only while the Load handler runs.
        /// </summary>
        private bool gLoadUnLoadFrm;

        /// <summary>
        /// Created in AddDataGridFrm at Load; null before then.
        /// </summary>
        private CustomDataGridView dtgGrid02;
        /// <summary>
        /// True while ChargerTableauGeneriqueForGridDistKilomDoqForForm fills the grid, so both
        /// validation handlers do nothing.
        /// </summary>
        private bool gbLoadDataGridDistKilomDoqFrm;
        /// <summary>
        /// Set on Leave and cleared on GotFocus; row checks are skipped while focus is outside the
        /// grid.
        /// </summary>
        private bool gbLeaveDtgGridDistKilomDoqFrm;
        /// <summary>
        /// True during a row check, so CellValidated events raised inside it skip their own
        /// processing.
        /// </summary>
        private bool gbRowValidatingDtgGridDistKilomDoqFrm;

        IContainer components;
        internal Panel panelLblAideDistanceKMAllEntAllColl;
        internal Panel panelGridAndButtons;
        public Label lblAideDistanceKMAllEntAllColl;
        internal Panel panelGridDistKilomDoq;
        internal Panel panelBoutonsDataGrid;
        internal Button cmdReafficherLignesGrid;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        private DataGridView01 DataGridView01 { get; set; }

        public FrmDistKilomDoq01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            // Helper that the generic grid handlers below forward to.
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);

            InitializeComponent();

            // Runs after InitializeComponent, so this replaces the icon that method loads from
            // resources.
            Icon = EnumResources.copieTableSqlSvr;

            Load += FrmDistKilomDoq01_Load;

            cmdReafficherLignesGrid.Click += cmdReafficherLignesGrid_Click;
        }

        /// <summary>
        /// Replaces whatever the caller passed with a new initialized instance. The instance
        /// carries dtgGrid02, so it must be called after AddDataGridFrm.
        /// </summary>
        private void TransfDatasToStruDistKilomDoqFrm(ref StruDistKilomDoq strDistKilomDoqArg)
        {
            strDistKilomDoqArg = new StruDistKilomDoq(ArgumentsDAO, ClassesDAO);
            strDistKilomDoqArg.Initialize();

            strDistKilomDoqArg.strArg = ArgumentsDAO.strArg;
            strDistKilomDoqArg.grdDataGrid02 = dtgGrid02;
        }

        private void AddDataGridFrm()
        {
            dtgGrid02 = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            if (gbDroitsLectureSeuleFrm)
            {
                dtgGrid02.ReadOnly = true;
            }

            // A control has a single parent, so the next Add moves the grid into the panel. With
            // Dock Fill it then sizes to the panel, and the Location and Size below serve only as
            // initial values.
            Controls.Add(dtgGrid02);
            panelGridDistKilomDoq.Controls.Add(dtgGrid02);
            dtgGrid02.Dock = DockStyle.Fill;
            dtgGrid02.Location = new Point(2, 2);
            dtgGrid02.Margin = new Padding(3, 3, 3, 3);
            dtgGrid02.Size = new Size(700, 550);

            dtgGrid02.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGrid02.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGrid02.CellLeave += dtgDataGridView_CellLeave;
            dtgGrid02.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGrid02.CellParsing += dtgDataGridView_CellParsing;

            // Edit validation is wired only for users allowed to write.
            if (!gbDroitsLectureSeuleFrm)
            {
                dtgGrid02.CellValidated += dtgViewForDistKilomDoq01_CellValidated;
                dtgGrid02.RowValidating += dtgViewForDistKilomDoq01_RowValidating;
                dtgGrid02.Leave += dtgViewForDistKilomDoq01_Leave;
                dtgGrid02.GotFocus += dtgViewForDistKilomDoq01_GotFocus;
            }
        }

        private void dtgViewForDistKilomDoq01_GotFocus(object sender, EventArgs e)
        {
            gbLeaveDtgGridDistKilomDoqFrm = false;
        }

        private void dtgViewForDistKilomDoq01_Leave(object sender, EventArgs e)
        {
            gbLeaveDtgGridDistKilomDoqFrm = true;
        }

        /// <summary>
        /// On a failed check the row change is cancelled and the cursor goes to the column named by
        /// lNoZoneInError in the same row.
        /// </summary>
        private void dtgViewForDistKilomDoq01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            gbRowValidatingDtgGridDistKilomDoqFrm = true;

            if (!gbLeaveDtgGridDistKilomDoqFrm && !gbLoadDataGridDistKilomDoqFrm)
            {
                StruDistKilomDoq strDistKilomDoqArg = new StruDistKilomDoq(ArgumentsDAO, ClassesDAO);

                TransfDatasToStruDistKilomDoqFrm(ref strDistKilomDoqArg);

                if (!ClassesDAO.DistKilomDoq02.bTesterOneLineForForDistKilomDoq(ref strDistKilomDoqArg, args.RowIndex, false, true))
                {
                    args.Cancel = true;
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGrid02, args.RowIndex, strDistKilomDoqArg.lNoZoneInError, true);
                }
            }

            gbRowValidatingDtgGridDistKilomDoqFrm = false;
        }

        private void dtgViewForDistKilomDoq01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (!gbRowValidatingDtgGridDistKilomDoqFrm && !gbLoadDataGridDistKilomDoqFrm)
            {
                StruDistKilomDoq strDistKilomDoqArg = new StruDistKilomDoq(ArgumentsDAO, ClassesDAO);

                // The placeholder row for new entries holds no data yet, so it is not processed.
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }

                TransfDatasToStruDistKilomDoqFrm(ref strDistKilomDoqArg);

                ClassesDAO.DistKilomDoq02.dtgViewForDistKilomDoqCellValidated01(ref strDistKilomDoqArg, e.RowIndex,
                    e.ColumnIndex);
            }
        }

        /// <summary>
        /// The flag brackets the fill so grid events raised while rows are added do not trigger
        /// validation.
        /// </summary>
        private void LoadGridDistKilomDoqFrm(ref StruDistKilomDoq strDistKilomDoqArg)
        {
            gbLoadDataGridDistKilomDoqFrm = true;

            ClassesDAO.DistKilomDoq02.ChargerTableauGeneriqueForGridDistKilomDoqForForm(ref strDistKilomDoqArg);

            gbLoadDataGridDistKilomDoqFrm = false;
        }

        private void LoadCollaboAndDroitUtilisateurFrm()
        {
            StruGestCollOnLoadForm strGestCollOnLoadForm = new StruGestCollOnLoadForm();
            strGestCollOnLoadForm.Initialize();

            // Reads the rights for the billing domain; the helper also supplies the title suffix
            // used below.
            ClassesDAO.CoalaIni02.LoadCollaboAndDroitUtilisateurForForm(ArgumentsDAO.strArg, ref strGestCollOnLoadForm,
                EnumDroitsUser.Facturation, true, true);

            gbDroitsAucunFrm = strGestCollOnLoadForm.bDroitsAucunAdmFact;

            gbDroitsLectureSeuleFrm = strGestCollOnLoadForm.bDroitsLectureSeuleAdmFact;

            string szTitreFen = "Saisie des distances kilométriques sur les dossiers : toutes entités";
            szTitreFen += strGestCollOnLoadForm.szFinTitreFenForFact;

            Text = szTitreFen;
        }

        /// <summary>
        /// Order matters here. Rights must be set before AddDataGridFrm chooses read-only mode and
        /// handlers, and the grid must exist before AfficherGridFrm packs it into the structure.
        /// </summary>
        private void FrmDistKilomDoq01_Load(object sender, EventArgs e)
        {
            gLoadUnLoadFrm = true;

            gbLoadDataGridDistKilomDoqFrm = false;
            gbLeaveDtgGridDistKilomDoqFrm = false;
            gbRowValidatingDtgGridDistKilomDoqFrm = false;

            LoadCollaboAndDroitUtilisateurFrm();

            lblAideDistanceKMAllEntAllColl.Text = ClassesDAO.DistKilomDoq01.szRenvMessForLblDistanceKMAllEntAllColl("",
                true);

            ClassesDAO.Dossiers01.RensDossierQuatreForAllDossiers(ArgumentsDAO.strArg);

            AddDataGridFrm();

            AfficherGridFrm();

            // Focus is given only when the grid can take it, for example once the form is visible
            // and enabled.
            if (dtgGrid02.CanFocus)
            {
                ActiveControl = dtgGrid02;
            }

            cmdReafficherLignesGrid.MouseHover += infoBulleReafficherLignesTableauPlus;

            gLoadUnLoadFrm = false;
        }

        /// <summary>
        /// Used both at Load and by the reload button, each time with a freshly built structure.
        /// </summary>
        private void AfficherGridFrm()
        {
            StruDistKilomDoq strDistKilomDoqArg = new StruDistKilomDoq(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruDistKilomDoqFrm(ref strDistKilomDoqArg);

            LoadGridDistKilomDoqFrm(ref strDistKilomDoqArg);
        }

        private void cmdReafficherLignesGrid_Click(object sender, EventArgs e)
        {
            AfficherGridFrm();
        }

        /// <summary>
        /// The next handlers forward grid events unchanged to the shared DataGridView01 helper.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }

        private void infoBulleReafficherLignesTableauPlus(object sender, EventArgs e)
        {
            DataGridView01.infoBulleReafficherLignesTableau(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The icon set here from resources is overwritten by the constructor right after this
        /// call.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDistKilomDoq01));
            this.panelLblAideDistanceKMAllEntAllColl = new System.Windows.Forms.Panel();
            this.lblAideDistanceKMAllEntAllColl = new System.Windows.Forms.Label();
            this.panelGridAndButtons = new System.Windows.Forms.Panel();
            this.panelGridDistKilomDoq = new System.Windows.Forms.Panel();
            this.panelBoutonsDataGrid = new System.Windows.Forms.Panel();
            this.cmdReafficherLignesGrid = new System.Windows.Forms.Button();
            this.panelLblAideDistanceKMAllEntAllColl.SuspendLayout();
            this.panelGridAndButtons.SuspendLayout();
            this.panelBoutonsDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLblAideDistanceKMAllEntAllColl
            // 
            this.panelLblAideDistanceKMAllEntAllColl.Controls.Add(this.lblAideDistanceKMAllEntAllColl);
            this.panelLblAideDistanceKMAllEntAllColl.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLblAideDistanceKMAllEntAllColl.Location = new System.Drawing.Point(0, 0);
            this.panelLblAideDistanceKMAllEntAllColl.Name = "panelLblAideDistanceKMAllEntAllColl";
            this.panelLblAideDistanceKMAllEntAllColl.Size = new System.Drawing.Size(884, 36);
            this.panelLblAideDistanceKMAllEntAllColl.TabIndex = 0;
            // 
            // lblAideDistanceKMAllEntAllColl
            // 
            this.lblAideDistanceKMAllEntAllColl.BackColor = System.Drawing.SystemColors.Control;
            this.lblAideDistanceKMAllEntAllColl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAideDistanceKMAllEntAllColl.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAideDistanceKMAllEntAllColl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAideDistanceKMAllEntAllColl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAideDistanceKMAllEntAllColl.Location = new System.Drawing.Point(0, 0);
            this.lblAideDistanceKMAllEntAllColl.Name = "lblAideDistanceKMAllEntAllColl";
            this.lblAideDistanceKMAllEntAllColl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAideDistanceKMAllEntAllColl.Size = new System.Drawing.Size(884, 36);
            this.lblAideDistanceKMAllEntAllColl.TabIndex = 1;
            this.lblAideDistanceKMAllEntAllColl.Text = "Si toutes vos entités ...";
            // 
            // panelGridAndButtons
            // 
            this.panelGridAndButtons.Controls.Add(this.panelGridDistKilomDoq);
            this.panelGridAndButtons.Controls.Add(this.panelBoutonsDataGrid);
            this.panelGridAndButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridAndButtons.Location = new System.Drawing.Point(0, 36);
            this.panelGridAndButtons.Name = "panelGridAndButtons";
            this.panelGridAndButtons.Size = new System.Drawing.Size(884, 626);
            this.panelGridAndButtons.TabIndex = 1;
            // 
            // panelGridDistKilomDoq
            // 
            this.panelGridDistKilomDoq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridDistKilomDoq.Location = new System.Drawing.Point(24, 0);
            this.panelGridDistKilomDoq.Name = "panelGridDistKilomDoq";
            this.panelGridDistKilomDoq.Size = new System.Drawing.Size(860, 626);
            this.panelGridDistKilomDoq.TabIndex = 45;
            // 
            // panelBoutonsDataGrid
            // 
            this.panelBoutonsDataGrid.Controls.Add(this.cmdReafficherLignesGrid);
            this.panelBoutonsDataGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelBoutonsDataGrid.Location = new System.Drawing.Point(0, 0);
            this.panelBoutonsDataGrid.Name = "panelBoutonsDataGrid";
            this.panelBoutonsDataGrid.Size = new System.Drawing.Size(24, 626);
            this.panelBoutonsDataGrid.TabIndex = 44;
            // 
            // cmdReafficherLignesGrid
            // 
            this.cmdReafficherLignesGrid.Image = EnumResources.ReinialiserCalendar;
            this.cmdReafficherLignesGrid.Location = new System.Drawing.Point(2, 15);
            this.cmdReafficherLignesGrid.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdReafficherLignesGrid.Name = "cmdReafficherLignesGrid";
            this.cmdReafficherLignesGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReafficherLignesGrid.Size = new System.Drawing.Size(19, 19);
            this.cmdReafficherLignesGrid.TabIndex = 31;
            this.cmdReafficherLignesGrid.UseVisualStyleBackColor = true;
            // 
            // FrmDistKilomDoq01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 662);
            this.Controls.Add(this.panelGridAndButtons);
            this.Controls.Add(this.panelLblAideDistanceKMAllEntAllColl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDistKilomDoq01";
            this.Text = "Saisie des distances kilométriques sur les dossiers";
            this.panelLblAideDistanceKMAllEntAllColl.ResumeLayout(false);
            this.panelGridAndButtons.ResumeLayout(false);
            this.panelBoutonsDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
