/*
 * Manages a kilometre-distance setting for the current dossier, both as a single text field and as
 * an editable history grid. When the text field is validated, the handler opens the SQL Server
 * base, finds the dossier by its code, finds its fourth-part record by the dossier's record
 * number, then parses the typed distance and writes that record back. The grid is created in code,
 * placed in its group box and wired to the shared DataGridView01 helpers. Its validation handlers
 * are attached only when the controls are enabled. Three form flags keep loading the history,
 * leaving the grid and row checks from triggering each other's checks.
 */
#region Directives

using System;
using System.Windows.Forms;

using ADODB;
using DataSet = System.Data.DataSet;

using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;



#endregion

namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : Form
    {
        /// <summary>
        /// Runs after txtDistanceKilomAllEntAllColl passes validation and saves its value as the
        /// dossier's distance.
        /// </summary>
        private void controlDistKmSiteDoss_Validated(object sender, EventArgs e)
        {
            TableDossiers tabDossier = new TableDossiers();
            TableDossierQuatre tabDoss4 = new TableDossierQuatre();
            ConstantsTypes.StruGestProdLoadForm StruGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionProduit StruGestionProduit = strRenvStruGestionProduitNodeSelected();

            // Initialize must come first; the two transfers then fill strArg, which the open,
            // lookups, update and close below all use.
            StruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref StruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref StruGestProdLoadForm, ref StruGestionProduit);

            // The base opened here is closed at the end of this method through the same strArg, so
            // both calls must keep using one structure.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(StruGestProdLoadForm.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, 0, 0);

            // The dossier record is located from the form's dossier code; its record number and
            // GUID feed the fourth-part record below.
            tabDossier.vszDosCodeDossier = this.szRenvCodeDossierEntiteFrm();
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(StruGestProdLoadForm.strArg, tabDossier);

            // The fourth-part record is searched by the dossier record number found just above.
            tabDoss4.vlDoqNoEnregDos = tabDossier.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithNoEnregDos(StruGestProdLoadForm.strArg, tabDoss4);

            // The link fields are set again after the lookup, so the record written carries this
            // dossier's number and GUID.
            tabDoss4.vlDoqNoEnregDos = tabDossier.vlDosNoEnreg;
            tabDoss4.vszDoqRefGuidDos = tabDossier.vszDosGuid;

            //dossier 4 spécifique Code produit //DistanceKm
            tabDoss4.vlfDoqNombreKilometresFromEntite = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDistanceKilomAllEntAllColl.Text, false)), true, false);

            // Pas de if car toujours modif
            this.ClassesDAO.UpdateTables03.bUpdateEnregTableDossierQuatre(ref tabDoss4, ref tabDossier, ConstantsTypes.EnumCloseDatabase.Yes);

            // Closes the connection named by strTbaSql, matching the open above.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(StruGestProdLoadForm.strArg.strTbaSql);
        }



        /// <summary>
        /// Builds the distance history grid at runtime; when bEnableControlsDistKMSiteDossFrm is
        /// false the grid is read-only.
        /// </summary>
        private void AddDataGridViewDistKmSiteDossOnForm()
        {
            this.dtgDataDistKmSiteDoss = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            this.dtgDataDistKmSiteDoss.Enabled = true;
            if (!bEnableControlsDistKMSiteDossFrm())
            {
                this.dtgDataDistKmSiteDoss.ReadOnly = true;
            }

            // A control has one parent, so adding it to the group box next moves it there and the
            // group box is its final container.
            this.Controls.Add(this.dtgDataDistKmSiteDoss);
            this.grpGridDistKmSiteDoss.Controls.Add(this.dtgDataDistKmSiteDoss);

            this.dtgDataDistKmSiteDoss.Location = new System.Drawing.Point(30, 25);
            this.dtgDataDistKmSiteDoss.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            // Height is 260 plus 30, giving 290 pixels.
            this.dtgDataDistKmSiteDoss.Size = new System.Drawing.Size(655, 260 + 30);

            // These display and editing handlers are attached whether or not the grid is editable.
            this.dtgDataDistKmSiteDoss.CurrentCellDirtyStateChanged += new System.EventHandler(this.dtgGrid_CurrentCellDirtyStateChanged);
            this.dtgDataDistKmSiteDoss.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
            this.dtgDataDistKmSiteDoss.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
            this.dtgDataDistKmSiteDoss.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgDataGridView_CellFormatting);
            this.dtgDataDistKmSiteDoss.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dtgDataGridView_CellParsing);

            // Validation handlers are attached only for an editable grid, so a read-only grid
            // never runs the row or cell checks.
            if (bEnableControlsDistKMSiteDossFrm())
            {
                this.dtgDataDistKmSiteDoss.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgViewForDistKmSiteDoss01_CellValidated);
                this.dtgDataDistKmSiteDoss.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dtgViewForDistKmSiteDoss01_RowValidating);
                this.dtgDataDistKmSiteDoss.Leave += new System.EventHandler(this.dtgViewForDistKmSiteDoss01_Leave);
                this.dtgDataDistKmSiteDoss.GotFocus += new System.EventHandler(this.dtgViewForDistKmSiteDoss01_GotFocus);
            }

            this.dtgDataDistKmSiteDoss.Visible = true;
        }

        /// <summary>
        /// Clears the leave flag, so row checks run again while the grid has focus.
        /// </summary>
        private void dtgViewForDistKmSiteDoss01_GotFocus(object sender, EventArgs e)
        {
            gbLeaveDtgGridDistKmSiteDossFrm = false;
        }

        /// <summary>
        /// Sets the leave flag, so RowValidating raised as focus leaves the grid skips its check.
        /// </summary>
        private void dtgViewForDistKmSiteDoss01_Leave(object sender, EventArgs e)
        {
            gbLeaveDtgGridDistKmSiteDossFrm = true;
        }

        /// <summary>
        /// The flag is held true for this whole handler, so CellValidated, if raised meanwhile,
        /// skips its own check.
        /// </summary>
        private void dtgViewForDistKmSiteDoss01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            gbRowValidatingDtgGridDistKmSiteDossFrm = true;
            // No check while the grid is losing focus or being filled by
            // LoadGridDistKmSiteDossFrm.
            if (!gbLeaveDtgGridDistKmSiteDossFrm && !gbLoadDataGridDistKmSiteDossFrm)
            {
                ConstantsTypes.StruGestProdLoadForm StruGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
                ConstantsTypes.StruGestionProduit StruGestionProduit = strRenvStruGestionProduitNodeSelected();

                StruGestProdLoadForm.Initialize();
                TransfererDatasToStruGestProdLoadFrm(ref StruGestProdLoadForm);
                TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref StruGestProdLoadForm, ref StruGestionProduit);

                //RowValidating
                if (!ClassesDAO.GestionCodeProduit15.bTesterOneLineForDistKmSiteDoss(ref StruGestProdLoadForm, args.RowIndex, ConstantsTypes.EnumEventDataGrid.RowValidating, true))
                {
                    //Anuler la sortie, remettre la cellule en focus
                    args.Cancel = true;
                    // Puts the cursor back on the failing row at column lNoZoneInError, the zone
                    // reported by bTesterOneLineForDistKmSiteDoss.
                    DataGridView01.SetCurrentRowAndCurrentCell(ref this.dtgDataDistKmSiteDoss, args.RowIndex, StruGestProdLoadForm.lNoZoneInError, true);
                }
            }
            gbRowValidatingDtgGridDistKmSiteDossFrm = false;
        }

        private void dtgViewForDistKmSiteDoss01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Skipped during a row check or a load, so a cell edit is handled only once and loaded
            // values are not reprocessed.
            if (!gbRowValidatingDtgGridDistKmSiteDossFrm && !gbLoadDataGridDistKmSiteDossFrm)
            {
                ConstantsTypes.StruGestProdLoadForm StruGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

                // The empty new-row placeholder has no data yet, so nothing is validated for it.
                if ((sender as CustomDataGridView).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }

                ConstantsTypes.StruGestionProduit StruGestionProduit = strRenvStruGestionProduitNodeSelected();

                StruGestProdLoadForm.Initialize();
                TransfererDatasToStruGestProdLoadFrm(ref StruGestProdLoadForm);
                TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref StruGestProdLoadForm, ref StruGestionProduit);

                // Hands the edited row and column to the GestionCodeProduit15 cell logic, using a
                // structure rebuilt from the selected product.
                ClassesDAO.GestionCodeProduit15.dtgViewForDistKmSiteDossCellValidated01(ref StruGestProdLoadForm, e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Fills the distance history grid for the selected product.
        /// </summary>
        private void LoadGridDistKmSiteDossFrm()
        {
            ConstantsTypes.StruGestProdLoadForm StruGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionProduit StruGestionProduit = strRenvStruGestionProduitNodeSelected();

            StruGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref StruGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref StruGestProdLoadForm, ref StruGestionProduit);

            // The loading flag stays true while the grid is filled, so the row and cell handlers
            // do nothing for values set by the load.
            gbLoadDataGridDistKmSiteDossFrm = true;
            this.ClassesDAO.GestionCodeProduit15.ChargerTableauHistoriqueDistKmSiteDoss(ref StruGestProdLoadForm, ref StruGestionProduit);
            gbLoadDataGridDistKmSiteDossFrm = false;
        }

        #region Gestion Datagrid

        /// <summary>
        /// These handlers pass grid events straight to the shared DataGridView01 routines, so
        /// behaviour changes belong there.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        private void dtgDataGridView_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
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

        /// <summary>
        /// Tooltip handlers for redisplay, add and delete, likewise passed to DataGridView01.
        /// </summary>
        private void infoBulleReafficherLignesTableauPlus(object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleReafficherLignesTableau(sender, e);
        }

        private void infoBulleAjouterUneLigneTableauPlus(object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void infoBulleSupprimerUneLigneTableauPlus(object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        #endregion

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base form
        /// release its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
