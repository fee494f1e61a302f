/*
 * Builds six grids for the product-code form at run time and sends their edits to per-grid
 * processing. Each AddDataGridView…OnForm method creates a CustomDataGridView and makes it
 * read-only according to the form's rights flags. It then places the grid in a group box at a
 * fixed position, wires shared keyboard, formatting and parsing handlers plus its own change and
 * validation handlers, and shows it. For a grid's cell changes, cell validation and row
 * validation, one CellValueChangedOrValided method does the work. That method skips the new-row
 * placeholder and builds a StruGestProdLoadForm from the form and the product structure. It passes
 * both to a GestionCodeProduit class in ClassesDAO, then calls
 * SetFlagsDataGridModifiedFromDataGridFrm with ToFalse for that grid. While a grid's gbLoadGrid
 * flag is true, changes to its cells, including changes made by code, go through without any of
 * this processing.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Drawing;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : Form
    {
        #region "DataGridView PrestationsQualitat"
        /// <summary>
        /// Creates the PrestationsQualitat grid. Of the six grids, only this one and
        /// ActiviteAllEntAllDos also become read-only when gbDossierEstEntiteFrm is false, and only
        /// this one gets mouse click and double-click handlers.
        /// </summary>
        private void AddDataGridViewesPrestationsQualitatOnForm()
        {

            // The grid receives the form's ArgumentsDAO and ClassesDAO, the same objects the
            // processing method below uses to build its structures and reach the
            // GestionCodeProduit classes.
            dtgPrestationsQualitat = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // Either condition alone locks the grid: gbDroitsLectureSeuleFrm being true or
            // gbDossierEstEntiteFrm being false.
            if (gbDroitsLectureSeuleFrm || !gbDossierEstEntiteFrm)
            {
                // Lecture seule à mettre avant les Controls.Add
                dtgPrestationsQualitat.ReadOnly = true;
            }

            // A WinForms control belongs to only one Controls collection at a time. The second Add
            // moves the grid from the form into the group box, so the group box is its final
            // parent.
            this.Controls.Add(dtgPrestationsQualitat);
            grpPrestationsQualitat.Controls.Add(dtgPrestationsQualitat);
            // This position is relative to grpPrestationsQualitat, because the group box is now
            // the parent.
            dtgPrestationsQualitat.Location = new Point(28, 25);
            dtgPrestationsQualitat.Margin = new Padding(3, 3, 3, 3);
            // The height follows the group box when this runs. For example, a 300-pixel box gives
            // 265, so a grid whose top is at 25 ends at 290 and leaves 10 pixels below it. The
            // width is fixed at 663.
            dtgPrestationsQualitat.Size = new Size(663, grpPrestationsQualitat.Height - 35);

            // All six grids in this file subscribe the same five shared handlers listed first, so
            // changing any of them affects every grid.
            dtgPrestationsQualitat.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgPrestationsQualitat.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgPrestationsQualitat.CellLeave += dtgDataGridView_CellLeave;
            dtgPrestationsQualitat.CellFormatting += dtgDataGridView_CellFormatting;
            dtgPrestationsQualitat.CellParsing += dtgDataGridView_CellParsing;
            // The click and double-click handlers are specific to this grid and are not attached
            // to any of the other five.
            dtgPrestationsQualitat.CellMouseClick += dtgPrestationsQualitat_CellMouseClick;
            dtgPrestationsQualitat.CellMouseDoubleClick += dtgPrestationsQualitat_CellMouseDoubleClick;
            // Value change, cell validation and row validation all call
            // CellValueChangedOrValidedPrestationsQualitat. A single edit can therefore run the
            // processing more than once: when the value is committed, again when the cell is
            // validated, and again when the row is left.
            dtgPrestationsQualitat.CellValueChanged += dtgViewForPrestationsQualitat_CellValueChanged;
            dtgPrestationsQualitat.CellValidated += dtgViewForPrestationsQualitat_CellValidated;
            dtgPrestationsQualitat.RowValidating += dtgViewForPrestationsQualitat_RowValidating;

            // The grid is made visible only after all of its handlers are attached.
            dtgPrestationsQualitat.Visible = true;

        }

        /// <summary>
        /// Runs the shared processing for the PrestationsQualitat grid. lRowIndexArg is the
        /// affected row. vlColumnIndexArg holds the edited column for cell events and is null when
        /// the call comes from RowValidating; either way it is passed unchanged to
        /// GestionCodeProduit05.
        /// </summary>
        private void CellValueChangedOrValidedPrestationsQualitat(object sender, int lRowIndexArg, int? vlColumnIndexArg = null)
        {
            // While gbLoadGridPrestationsQualitat is true, the method does nothing: no structure
            // is filled, no handler is called and the modified flags are left alone.
            if (!gbLoadGridPrestationsQualitat)
            {
                // The structure is built before the new-row test, so it is created even when the
                // method then returns early.
                ConstantsTypes.StruGestProdLoadForm sStruGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
                // Skips the blank new-row placeholder, which holds no data yet. The cast assumes
                // the sender is a CustomDataGridView. When CopyLibrary.bTesteIsNull reports the
                // sender as null, the && short-circuits, the row is not inspected and processing
                // continues.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(sender) && ((CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow == true)
                {
                    return;
                }
                // Takes the product structure returned by strRenvStruGestionProduitNodeSelected.
                // It is passed by ref to both the transfer step and the handler, so either can
                // change this local value.
                ConstantsTypes.StruGestionProduit sStruGestionProduit = strRenvStruGestionProduitNodeSelected();
                // The order matters. Initialize runs on the new structure first. Then the general
                // form values are copied in, and then the values specific to this kind of grid, so
                // each step works on what the earlier steps wrote.
                sStruGestProdLoadForm.Initialize();
                TransfererDatasToStruGestProdLoadFrm(ref sStruGestProdLoadForm);
                TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref sStruGestProdLoadForm, ref sStruGestionProduit);
                // GestionCodeProduit05 receives both structures by ref, together with the row and
                // the optional column.
                ClassesDAO.GestionCodeProduit05.dtgViewForDatasPrestaQualitatCellValueChanged01(ref sStruGestProdLoadForm,
                                                                                        ref sStruGestionProduit, lRowIndexArg, vlColumnIndexArg);
                // Runs only after the handler returns. It reports the PrestationsQualitat grid
                // kind with ToFalse; what is done with that flag is decided inside
                // SetFlagsDataGridModifiedFromDataGridFrm.
                SetFlagsDataGridModifiedFromDataGridFrm(ref sStruGestProdLoadForm, 
                                                        ConstantsTypes.EnumGridGestProd.PrestationsQualitat, 
                                                        ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
            }
        }

        /// <summary>
        /// This is the row-level entry, so no column is passed and vlColumnIndexArg stays null.
        /// args.Cancel is never set, so this handler never keeps the user on the current row.
        /// </summary>
        private void dtgViewForPrestationsQualitat_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            if (!gbLoadGridPrestationsQualitat)
            {
                // The load flag is tested here and again inside the called method. During loading,
                // the call is skipped before it is made.
                CellValueChangedOrValidedPrestationsQualitat(sender, args.RowIndex);
            }
        }

        /// <summary>
        /// Cell-level entry, carrying the edited column index.
        /// </summary>
        private void dtgViewForPrestationsQualitat_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedPrestationsQualitat(sender, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// In WinForms, CellValidated fires whenever a cell finishes validating, even if it was not
        /// edited. Simply moving through cells can therefore run the processing.
        /// </summary>
        private void dtgViewForPrestationsQualitat_CellValidated(object sender,
                                                                 DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedPrestationsQualitat(sender, e.RowIndex, e.ColumnIndex);
        }

        #endregion

        #region "DataGridView ActiviteAllEntAllDos"
        /// <summary>
        /// Uses the same construction steps as the PrestationsQualitat grid, with the same two-flag
        /// read-only rule, but with a fixed height and no mouse handlers.
        /// </summary>
        private void AddDataGridViewActiviteAllEntAllDosOnForm()
        {

            dtgActiviteAllEntAllDos = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // As with PrestationsQualitat, the grid becomes read-only when either
            // gbDroitsLectureSeuleFrm is true or gbDossierEstEntiteFrm is false.
            if (gbDroitsLectureSeuleFrm || !gbDossierEstEntiteFrm)
            {
                // Lecture seule à mettre avant les Controls.Add
                dtgActiviteAllEntAllDos.ReadOnly = true;
            }

            // The second Add moves the grid into grpTarifActiviteAllEntAllDos, which becomes its
            // final parent.
            this.Controls.Add(dtgActiviteAllEntAllDos);
            grpTarifActiviteAllEntAllDos.Controls.Add(dtgActiviteAllEntAllDos);
            dtgActiviteAllEntAllDos.Location = new Point(28, 25);
            dtgActiviteAllEntAllDos.Margin = new Padding(3, 3, 3, 3);
            // Fixed size: unlike PrestationsQualitat, the height does not depend on the group box.
            // With its top at 25, the grid ends at 185 in the group box.
            dtgActiviteAllEntAllDos.Size = new Size(663, 160);

            dtgActiviteAllEntAllDos.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgActiviteAllEntAllDos.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgActiviteAllEntAllDos.CellLeave += dtgDataGridView_CellLeave;
            dtgActiviteAllEntAllDos.CellFormatting += dtgDataGridView_CellFormatting;
            dtgActiviteAllEntAllDos.CellParsing += dtgDataGridView_CellParsing;
            // All three events call CellValueChangedOrValidedAllEntAllDos, so one edit can trigger
            // the processing more than once.
            dtgActiviteAllEntAllDos.CellValueChanged += dtgViewForAllEntAllDos_CellValueChanged;
            dtgActiviteAllEntAllDos.CellValidated += dtgViewForAllEntAllDos_CellValidated;
            dtgActiviteAllEntAllDos.RowValidating += dtgViewForAllEntAllDos_RowValidating;

            dtgActiviteAllEntAllDos.Visible = true;

        }

        /// <summary>
        /// Follows the same steps as CellValueChangedOrValidedPrestationsQualitat. It is guarded by
        /// gbLoadGridActiviteAllEntAllDos, and the grid-specific work is done by
        /// GestionCodeProduit14.
        /// </summary>
        private void CellValueChangedOrValidedAllEntAllDos(object sender, int lRowIndexArg, int? vlColumnIndexArg = null)
        {
            if (!gbLoadGridActiviteAllEntAllDos)
            {
                ConstantsTypes.StruGestProdLoadForm sStruGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
                // The new-row placeholder is skipped. The test runs only when bTesteIsNull reports
                // the sender as not null.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(sender) && ((CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow == true)
                {
                    return;
                }
                ConstantsTypes.StruGestionProduit sStruGestionProduit = strRenvStruGestionProduitNodeSelected();
                sStruGestProdLoadForm.Initialize();
                TransfererDatasToStruGestProdLoadFrm(ref sStruGestProdLoadForm);
                // Same grid-specific transfer as PrestationsQualitat and ActiviteEntDos:
                // TransfererDatasToStruGestProdLoadFormForProduitTPOrFD.
                TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref sStruGestProdLoadForm, ref sStruGestionProduit);
                // Called with both structures by ref, after Initialize and the two transfer steps.
                ClassesDAO.GestionCodeProduit14.dtgViewForDatasAllEntAllDosValueChanged01(
                    ref sStruGestProdLoadForm, ref sStruGestionProduit, lRowIndexArg, vlColumnIndexArg);
                // Reports the ActiviteAllEntAllDos grid kind with ToFalse, after the handler has
                // run.
                SetFlagsDataGridModifiedFromDataGridFrm(ref sStruGestProdLoadForm, 
                                                        ConstantsTypes.EnumGridGestProd.ActiviteAllEntAllDos, 
                                                        ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
            }
        }

        /// <summary>
        /// Leaves args.Cancel untouched, so this handler never holds the user on the row. The
        /// column is omitted and arrives as null.
        /// </summary>
        private void dtgViewForAllEntAllDos_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            if (!gbLoadGridActiviteAllEntAllDos)
            {
                CellValueChangedOrValidedAllEntAllDos(sender, args.RowIndex);
            }
        }

        /// <summary>
        /// Cell-level entry with the edited column.
        /// </summary>
        private void dtgViewForAllEntAllDos_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedAllEntAllDos(sender, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Fires on every cell validation, whether or not the cell was edited.
        /// </summary>
        private void dtgViewForAllEntAllDos_CellValidated(object sender,
                                                          DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedAllEntAllDos(sender, e.RowIndex, e.ColumnIndex);
        }
        #endregion

        #region "DataGridView ActiviteEntDos"
        /// <summary>
        /// Creates the ActiviteEntDos grid in grpTarifActiviteEntDos.
        /// </summary>
        private void AddDataGridViewActiviteEntDosOnForm()
        {

            dtgActiviteEntDos = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // Only gbDroitsLectureSeuleFrm makes this grid read-only. Unlike the two grids above,
            // gbDossierEstEntiteFrm is not consulted, so the grid stays editable when that flag is
            // false.
            if (gbDroitsLectureSeuleFrm)
            {
                // Lecture seule à mettre avant les Controls.Add
                dtgActiviteEntDos.ReadOnly = true;
            }

            // The second Add moves the grid into grpTarifActiviteEntDos, which becomes its final
            // parent.
            this.Controls.Add(dtgActiviteEntDos);
            grpTarifActiviteEntDos.Controls.Add(dtgActiviteEntDos);
            // Placed lower than the two grids above, at 56 instead of 25, so its fixed 160-pixel
            // height ends at 216 in the group box.
            dtgActiviteEntDos.Location = new Point(28, 56);
            dtgActiviteEntDos.Margin = new Padding(3, 3, 3, 3);
            dtgActiviteEntDos.Size = new Size(663, 160);

            dtgActiviteEntDos.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgActiviteEntDos.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgActiviteEntDos.CellLeave += dtgDataGridView_CellLeave;
            dtgActiviteEntDos.CellFormatting += dtgDataGridView_CellFormatting;
            dtgActiviteEntDos.CellParsing += dtgDataGridView_CellParsing;
            // All three events call CellValueChangedOrValidedEntDos.
            dtgActiviteEntDos.CellValueChanged += dtgViewForEntDos_CellValueChanged;
            dtgActiviteEntDos.CellValidated += dtgViewForEntDos_CellValidated;
            dtgActiviteEntDos.RowValidating += dtgViewForEntDos_RowValidating;

            dtgActiviteEntDos.Visible = true;

        }

        /// <summary>
        /// Follows the same steps as the other processing methods. It is guarded by
        /// gbLoadGridActiviteEntDos, and the grid-specific work is done by GestionCodeProduit03.
        /// </summary>
        private void CellValueChangedOrValidedEntDos(object sender, int lRowIndexArg, int? vlColumnIndexArg = null)
        {
            if (!gbLoadGridActiviteEntDos)
            {
                ConstantsTypes.StruGestProdLoadForm sStruGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
                // Returns before any transfer when the row is the new-row placeholder of a
                // non-null sender.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(sender) && ((CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow == true)
                {
                    return;
                }
                ConstantsTypes.StruGestionProduit sStruGestionProduit = strRenvStruGestionProduitNodeSelected();
                sStruGestProdLoadForm.Initialize();
                TransfererDatasToStruGestProdLoadFrm(ref sStruGestProdLoadForm);
                // Uses the same grid-specific transfer as PrestationsQualitat and
                // ActiviteAllEntAllDos.
                TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref sStruGestProdLoadForm, ref sStruGestionProduit);
                // Both structures are passed by ref, with the column null for row-level calls.
                ClassesDAO.GestionCodeProduit03.dtgViewForDatasEntDosValueChanged01(ref sStruGestProdLoadForm, 
                                                                                    ref sStruGestionProduit, 
                                                                                    lRowIndexArg, 
                                                                                    vlColumnIndexArg);
                // Reports the ActiviteEntDos grid kind with ToFalse once the handler has run.
                SetFlagsDataGridModifiedFromDataGridFrm(ref sStruGestProdLoadForm, 
                                                        ConstantsTypes.EnumGridGestProd.ActiviteEntDos, 
                                                        ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
            }
        }

        /// <summary>
        /// Row-level entry. The column is left null, and the row change is never cancelled here.
        /// </summary>
        private void dtgViewForEntDos_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            if (!gbLoadGridActiviteEntDos)
            {
                CellValueChangedOrValidedEntDos(sender, args.RowIndex);
            }
        }

        /// <summary>
        /// Cell-level entry with the edited column.
        /// </summary>
        private void dtgViewForEntDos_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedEntDos(sender, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Also runs for cells that are left without being edited.
        /// </summary>
        private void dtgViewForEntDos_CellValidated(object sender,
                                                DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedEntDos(sender, e.RowIndex, e.ColumnIndex);
        }
        #endregion

        #region "DataGridView PeriodeTarifDegr"
        /// <summary>
        /// First of two grids that share grpDataGridsTarifDegr. The second is TarifsTarifsDegr,
        /// placed just below it.
        /// </summary>
        private void AddDataGridViewPeriodeTarifDegrOnForm()
        {

            dtgPeriodeTarifDegr = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // Only gbDroitsLectureSeuleFrm makes this grid read-only.
            if (gbDroitsLectureSeuleFrm)
            {
                // Lecture seule à mettre avant les Controls.Add
                dtgPeriodeTarifDegr.ReadOnly = true;
            }

            // The second Add moves the grid into grpDataGridsTarifDegr, which becomes its final
            // parent.
            this.Controls.Add(dtgPeriodeTarifDegr);
            grpDataGridsTarifDegr.Controls.Add(dtgPeriodeTarifDegr);
            // The top at 36 with a height of 82 ends at 118, three pixels above TarifsTarifsDegr
            // at 121 in the same group box. Changing one layout without the other makes the grids
            // overlap or drift apart.
            dtgPeriodeTarifDegr.Location = new Point(28, 36);
            dtgPeriodeTarifDegr.Margin = new Padding(3, 3, 3, 3);
            dtgPeriodeTarifDegr.Size = new Size(663, 82);

            dtgPeriodeTarifDegr.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgPeriodeTarifDegr.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgPeriodeTarifDegr.CellLeave += dtgDataGridView_CellLeave;
            dtgPeriodeTarifDegr.CellFormatting += dtgDataGridView_CellFormatting;
            dtgPeriodeTarifDegr.CellParsing += dtgDataGridView_CellParsing;
            // Besides the three processing events, this grid also subscribes RowEnter. Of the
            // grids here, only it and PeriodeTarifVolu do.
            dtgPeriodeTarifDegr.RowEnter += dtgPeriodeTarifDegr_RowEnter;
            dtgPeriodeTarifDegr.CellValueChanged += dtgViewForPeriodeTarifDegr_CellValueChanged;
            dtgPeriodeTarifDegr.CellValidated += dtgViewForPeriodeTarifDegr_CellValidated;
            dtgPeriodeTarifDegr.RowValidating += dtgViewForPeriodeTarifDegr_RowValidating;

            dtgPeriodeTarifDegr.Visible = true;

        }

        /// <summary>
        /// Guarded by gbLoadGridPeriodeTarifDegr. The grid-specific transfer is
        /// TransfererDatasToStruGestProdLoadFormTarifDegrFrm, and the work is done by
        /// GestionCodeProduit13.
        /// </summary>
        private void CellValueChangedOrValidedPeriodeTarifDegr(object sender, int lRowIndexArg, int? vlColumnIndexArg = null)
        {
            if (!gbLoadGridPeriodeTarifDegr)
            {
                ConstantsTypes.StruGestProdLoadForm sStruGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
                // The new-row placeholder is skipped before any structure is filled.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(sender) && ((CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow == true)
                {
                    return;
                }
                ConstantsTypes.StruGestionProduit sStruGestionProduit = strRenvStruGestionProduitNodeSelected();
                sStruGestProdLoadForm.Initialize();
                TransfererDatasToStruGestProdLoadFrm(ref sStruGestProdLoadForm);
                // TarifsTarifsDegr uses this same transfer; the three Activite and Prestations
                // grids use a different one.
                TransfererDatasToStruGestProdLoadFormTarifDegrFrm(ref sStruGestProdLoadForm, ref sStruGestionProduit);
                // GestionCodeProduit13 also handles the PeriodeTarifVolu grid. The two callers
                // differ only in the transfer step before this call and in the grid kind passed to
                // the flag method after it.
                ClassesDAO.GestionCodeProduit13.dtgViewForDatasPeriodeFOACCellValueChanged01(ref sStruGestProdLoadForm, 
                                                                                             ref sStruGestionProduit, lRowIndexArg, vlColumnIndexArg);
                // Reporting the PeriodeTarifDegr grid kind here is what keeps the flags of the two
                // period grids apart, even though both use the same handler.
                SetFlagsDataGridModifiedFromDataGridFrm(ref sStruGestProdLoadForm, 
                                                        ConstantsTypes.EnumGridGestProd.PeriodeTarifDegr, 
                                                        ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
            }
        }

        /// <summary>
        /// Row-level entry. The column is left null, and args.Cancel is not set.
        /// </summary>
        private void dtgViewForPeriodeTarifDegr_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            if (!gbLoadGridPeriodeTarifDegr)
            {
                CellValueChangedOrValidedPeriodeTarifDegr(sender, args.RowIndex);
            }
        }

        /// <summary>
        /// Cell-level entry with the edited column.
        /// </summary>
        private void dtgViewForPeriodeTarifDegr_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedPeriodeTarifDegr(sender, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Also runs when a cell is left without being edited.
        /// </summary>
        private void dtgViewForPeriodeTarifDegr_CellValidated(object sender,
                                                          DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedPeriodeTarifDegr(sender, e.RowIndex, e.ColumnIndex);
        }
        #endregion

        #region "DataGridView PeriodeTarifVolu"
        /// <summary>
        /// First of two grids that share grpDataGridsTarifVolu. The second is TarifsTarifsVolu,
        /// placed just below it.
        /// </summary>
        private void AddDataGridViewPeriodeTarifVoluOnForm()
        {

            dtgPeriodeTarifVolu = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // Only gbDroitsLectureSeuleFrm makes this grid read-only.
            if (gbDroitsLectureSeuleFrm)
            {
                // Lecture seule à mettre avant les Controls.Add
                dtgPeriodeTarifVolu.ReadOnly = true;
            }

            // The second Add moves the grid into grpDataGridsTarifVolu, which becomes its final
            // parent.
            this.Controls.Add(dtgPeriodeTarifVolu);
            grpDataGridsTarifVolu.Controls.Add(dtgPeriodeTarifVolu);
            // Same layout as PeriodeTarifDegr: from 36 to 118, three pixels above TarifsTarifsVolu
            // at 121.
            dtgPeriodeTarifVolu.Location = new Point(28, 36);
            dtgPeriodeTarifVolu.Margin = new Padding(3, 3, 3, 3);
            dtgPeriodeTarifVolu.Size = new Size(663, 82);

            dtgPeriodeTarifVolu.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgPeriodeTarifVolu.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgPeriodeTarifVolu.CellLeave += dtgDataGridView_CellLeave;
            dtgPeriodeTarifVolu.CellFormatting += dtgDataGridView_CellFormatting;
            dtgPeriodeTarifVolu.CellParsing += dtgDataGridView_CellParsing;
            // Subscribes its own RowEnter handler, as PeriodeTarifDegr does.
            dtgPeriodeTarifVolu.RowEnter += dtgPeriodeTarifVolu_RowEnter;
            dtgPeriodeTarifVolu.CellValueChanged += dtgViewForPeriodeTarifVolu_CellValueChanged;
            dtgPeriodeTarifVolu.CellValidated += dtgViewForPeriodeTarifVolu_CellValidated;
            dtgPeriodeTarifVolu.RowValidating += dtgViewForPeriodeTarifVolu_RowValidating;

            dtgPeriodeTarifVolu.Visible = true;
        }

        /// <summary>
        /// Guarded by gbLoadGridPeriodeTarifVolu. It uses
        /// TransfererDatasToStruGestProdLoadFormTarifVolu, then calls the same GestionCodeProduit13
        /// method as the PeriodeTarifDegr grid.
        /// </summary>
        private void CellValueChangedOrValidedPeriodeTarifVolu(object sender, int lRowIndexArg, int? vlColumnIndexArg = null)
        {
            if (!gbLoadGridPeriodeTarifVolu)
            {
                ConstantsTypes.StruGestProdLoadForm sStruGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
                // Returns early for the new-row placeholder of a non-null sender.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(sender) && ((CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow == true)
                {
                    return;
                }
                ConstantsTypes.StruGestionProduit sStruGestionProduit = strRenvStruGestionProduitNodeSelected();
                sStruGestProdLoadForm.Initialize();
                TransfererDatasToStruGestProdLoadFrm(ref sStruGestProdLoadForm);
                // This transfer is what distinguishes the PeriodeTarifVolu call from the
                // PeriodeTarifDegr call to the same handler.
                TransfererDatasToStruGestProdLoadFormTarifVolu(ref sStruGestProdLoadForm, ref sStruGestionProduit);
                // Both structures are passed by ref, after Initialize and both transfer steps.
                ClassesDAO.GestionCodeProduit13.dtgViewForDatasPeriodeFOACCellValueChanged01(ref sStruGestProdLoadForm, 
                                                                                             ref sStruGestionProduit, 
                                                                                             lRowIndexArg, vlColumnIndexArg);
                // Reports the PeriodeTarifVolu grid kind with ToFalse.
                SetFlagsDataGridModifiedFromDataGridFrm(ref sStruGestProdLoadForm, 
                                                       ConstantsTypes.EnumGridGestProd.PeriodeTarifVolu, 
                                                       ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
            }
        }

        /// <summary>
        /// Row-level entry. No column is passed, and the row change is never cancelled.
        /// </summary>
        private void dtgViewForPeriodeTarifVolu_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            if (!gbLoadGridPeriodeTarifVolu)
            {
                CellValueChangedOrValidedPeriodeTarifVolu(sender, args.RowIndex);
            }
        }

        /// <summary>
        /// Cell-level entry with the edited column.
        /// </summary>
        private void dtgViewForPeriodeTarifVolu_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedPeriodeTarifVolu(sender, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Also fires when a cell is left without being edited.
        /// </summary>
        private void dtgViewForPeriodeTarifVolu_CellValidated(object sender,
                                                              DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedPeriodeTarifVolu(sender, e.RowIndex, e.ColumnIndex);
        }
        #endregion

        #region "DataGridView TarifsTarifsDegr"
        /// <summary>
        /// Creates the lower grid of grpDataGridsTarifDegr.
        /// </summary>
        private void AddDataGridViewTarifsTarifsDegrOnForm()
        {
            dtgTarifsTarifsDegr = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // Only gbDroitsLectureSeuleFrm makes this grid read-only.
            if (gbDroitsLectureSeuleFrm)
            {
                // Lecture seule à mettre avant les Controls.Add
                dtgTarifsTarifsDegr.ReadOnly = true;
            }

            // The second Add moves the grid into grpDataGridsTarifDegr, so it shares that parent
            // with PeriodeTarifDegr.
            this.Controls.Add(dtgTarifsTarifsDegr);
            grpDataGridsTarifDegr.Controls.Add(dtgTarifsTarifsDegr);
            // Starts three pixels below PeriodeTarifDegr, which ends at 118, and with a height of
            // 149 reaches 270 in the group box.
            dtgTarifsTarifsDegr.Location = new Point(28, 121);
            dtgTarifsTarifsDegr.Margin = new Padding(3, 3, 3, 3);
            dtgTarifsTarifsDegr.Size = new Size(663, 149);

            dtgTarifsTarifsDegr.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgTarifsTarifsDegr.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgTarifsTarifsDegr.CellLeave += dtgDataGridView_CellLeave;
            dtgTarifsTarifsDegr.CellFormatting += dtgDataGridView_CellFormatting;
            dtgTarifsTarifsDegr.CellParsing += dtgDataGridView_CellParsing;
            // All three events call CellValueChangedOrValidedTarifsTarifsDegr.
            dtgTarifsTarifsDegr.CellValueChanged += dtgViewForTarifsTarifsDegr_CellValueChanged;
            dtgTarifsTarifsDegr.CellValidated += dtgViewForTarifsTarifsDegr_CellValidated;
            dtgTarifsTarifsDegr.RowValidating += dtgViewForTarifsTarifsDegr_RowValidating;

            dtgTarifsTarifsDegr.Visible = true;
        }

        /// <summary>
        /// Guarded by gbLoadGridTarifsTarifsDegr. It shares its transfer step with
        /// PeriodeTarifDegr, but the work is done by GestionCodeProduit12.
        /// </summary>
        private void CellValueChangedOrValidedTarifsTarifsDegr(object sender, int lRowIndexArg, int? vlColumnIndexArg = null)
        {
            if (!gbLoadGridTarifsTarifsDegr)
            {
                ConstantsTypes.StruGestProdLoadForm sStruGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
                // The new-row placeholder is skipped when the sender is not null.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(sender) && ((CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow == true)
                {
                    return;
                }
                ConstantsTypes.StruGestionProduit sStruGestionProduit = strRenvStruGestionProduitNodeSelected();
                sStruGestProdLoadForm.Initialize();
                TransfererDatasToStruGestProdLoadFrm(ref sStruGestProdLoadForm);
                // Same grid-specific transfer as PeriodeTarifDegr, so both grids of this group box
                // fill the structure the same way.
                TransfererDatasToStruGestProdLoadFormTarifDegrFrm(ref sStruGestProdLoadForm, ref sStruGestionProduit);
                // GestionCodeProduit12 receives both structures by ref, with the row and the
                // optional column.
                ClassesDAO.GestionCodeProduit12.dtgViewForDatasTarifForfaitaireDegrAndVoluValueChanged01(ref sStruGestProdLoadForm, 
                                                                                                         ref sStruGestionProduit,
                                                                                                         lRowIndexArg, vlColumnIndexArg);
                // Reports the TarifsTarifsDegr grid kind with ToFalse after the handler has run.
                SetFlagsDataGridModifiedFromDataGridFrm(ref sStruGestProdLoadForm,
                                                        ConstantsTypes.EnumGridGestProd.TarifsTarifsDegr, 
                                                        ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
            }
        }

        /// <summary>
        /// Row-level entry. The column is left null, and args.Cancel is not set.
        /// </summary>
        private void dtgViewForTarifsTarifsDegr_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {
            if (!gbLoadGridTarifsTarifsDegr)
            {
                CellValueChangedOrValidedTarifsTarifsDegr(sender, args.RowIndex);
            }
        }
        
        /// <summary>
        /// Cell-level entry with the edited column.
        /// </summary>
        private void dtgViewForTarifsTarifsDegr_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedTarifsTarifsDegr(sender, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Fires on every cell validation, including for cells that were not edited.
        /// </summary>
        private void dtgViewForTarifsTarifsDegr_CellValidated(object sender,
                                                              DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedTarifsTarifsDegr(sender, e.RowIndex, e.ColumnIndex);
        }
        #endregion

        #region "DataGridView TarifsTarifsVolu"
        /// <summary>
        /// Creates the lower grid of grpDataGridsTarifVolu, using the same construction steps as
        /// TarifsTarifsDegr.
        /// </summary>
        private void AddDataGridViewTarifsTarifsVoluOnForm()
        {
            dtgTarifsTarifsVolu = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // Only gbDroitsLectureSeuleFrm makes this grid read-only.
            if (gbDroitsLectureSeuleFrm)
            {
                // Lecture seule à mettre avant les Controls.Add
                dtgTarifsTarifsVolu.ReadOnly = true;
            }

            // The second Add moves the grid into grpDataGridsTarifVolu, alongside
            // PeriodeTarifVolu.
            this.Controls.Add(dtgTarifsTarifsVolu);
            grpDataGridsTarifVolu.Controls.Add(dtgTarifsTarifsVolu);
            // Mirrors TarifsTarifsDegr: from 121 to 270, directly below PeriodeTarifVolu, which
            // ends at 118.
            dtgTarifsTarifsVolu.Location = new Point(28, 121);
            dtgTarifsTarifsVolu.Margin = new Padding(3, 3, 3, 3);
            dtgTarifsTarifsVolu.Size = new Size(663, 149);

            dtgTarifsTarifsVolu.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgTarifsTarifsVolu.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgTarifsTarifsVolu.CellLeave += dtgDataGridView_CellLeave;
            dtgTarifsTarifsVolu.CellFormatting += dtgDataGridView_CellFormatting;
            dtgTarifsTarifsVolu.CellParsing += dtgDataGridView_CellParsing;
            // Its value change, cell validation and row validation go to the
            // dtgViewForTarifsTarifsVolu handlers named here.
            dtgTarifsTarifsVolu.CellValueChanged += dtgViewForTarifsTarifsVolu_CellValueChanged;
            dtgTarifsTarifsVolu.CellValidated += dtgViewForTarifsTarifsVolu_CellValidated;
            dtgTarifsTarifsVolu.RowValidating += dtgViewForTarifsTarifsVolu_RowValidating;

            // As with every grid in this file, it is shown only after all of its handlers are
            // attached.
            dtgTarifsTarifsVolu.Visible = true;
        }
        #endregion

    }// end FrmGestionCodeProduits01
}// end BillingDAO.Forms
