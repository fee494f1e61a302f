/*
 * Builds the entity, collaborator, rule-order and fiscal-power history grids inside their tab
 * panels, and routes their edits to the matching GestionDatasHistoEntColNN handler. Each grid's
 * CellValueChanged, CellValidated and RowValidating events go to one per-grid method. Unless that
 * grid's load flag is set, the method skips the new-row placeholder and reads the
 * StruGestionHistoEntCol held in the selected tree node's Tag. It then fills a
 * StruDatasHistoEntCol with form state and the grid references, calls the business handler, and
 * resets the grid's modified flag. Menu actions reload the tree once
 * bCanLeaveCurrentDataOnTreeViewFrm allows it, and the reload hides the tab pages, whose presence
 * is tracked by each ClsTabControl's bSupprime flag.
 */
namespace BillingDAO.Forms
{
    partial class FrmDatasHistoEntCol01 : System.Windows.Forms.Form
    {
        #region Méthodes D'Ajout De Datagridviewes Sur Les Onglets Formulaire

        /// <summary>
        /// Creates the fiscal-power history grid, makes it read-only when the form was opened with
        /// read-only rights, and wires its events. The grid is added to the form's Controls first
        /// and then to the panel. In WinForms a control has a single parent, so the panel ends up
        /// as its parent. Dock Fill, set last, makes the Location and Size values only starting
        /// values, because the grid then follows the panel's size.
        /// </summary>
        private void AddDataGridViewesPuissFiscaleVehicOnForm()
        {
            dtgDataHistoPuissFiscaleVehic = new Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);
            
            dtgDataHistoPuissFiscaleVehic.Enabled = true;
            
            if (gbDroitsLectureSeuleFrm == true)
            {
                dtgDataHistoPuissFiscaleVehic.ReadOnly = true;
            }

            Controls.Add(dtgDataHistoPuissFiscaleVehic);
            panelDataHistoGridPuissFiscaleVehic.Controls.Add(dtgDataHistoPuissFiscaleVehic);
            dtgDataHistoPuissFiscaleVehic.Location = new System.Drawing.Point(28, 25);
            
            dtgDataHistoPuissFiscaleVehic.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            dtgDataHistoPuissFiscaleVehic.Size = new System.Drawing.Size(663, 330);
            // The dirty-state, key, cell-leave, formatting and parsing handlers are shared by
            // every grid built in this file, so a change to any of them affects all of them.
            dtgDataHistoPuissFiscaleVehic.CurrentCellDirtyStateChanged += new System.EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            dtgDataHistoPuissFiscaleVehic.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgDataHistoPuissFiscaleVehic.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            dtgDataHistoPuissFiscaleVehic.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgDataHistoPuissFiscaleVehic.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);
            // All three grid-specific events go to CellValueChangedOrValidedHistoPuisFiscVehi.
            // RowValidating passes a null column so the business handler can tell a whole-row
            // check from a single-cell change.
            dtgDataHistoPuissFiscaleVehic.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dtgViewForHistoPuisFiscVehi_CellValueChanged);
            dtgDataHistoPuissFiscaleVehic.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(dtgViewForHistoPuisFiscVehi_CellValidated);
            dtgDataHistoPuissFiscaleVehic.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(dtgViewForHistoPuisFiscVehi_RowValidating);
            
            dtgDataHistoPuissFiscaleVehic.Visible = true;
            dtgDataHistoPuissFiscaleVehic.Dock = System.Windows.Forms.DockStyle.Fill;

        }

        #endregion

        /// <summary>
        /// Turns a change or validation on the fiscal-power grid into a call to
        /// GestionDatasHistoEntCol02. It does nothing while gbLoadDataGridHistoPuissFiscaleVehic is
        /// set, so rows filled in code during a load are not processed as user edits. The context
        /// comes from the selected tree node, and the data struct is filled in two passes before
        /// the handler runs. Afterwards the grid's modified flag is reset to false through
        /// SetFlagsDataGridModifiedFromDataGridFrm.
        /// </summary>
        private void CellValueChangedOrValidedHistoPuisFiscVehi(object sender, int lRowIndexArg, int? vlColumnIndexArg)
        {
            if (gbLoadDataGridHistoPuissFiscaleVehic == false)
            {
                var strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

                // The new-row check needs the grid, so it is skipped when sender is null, and
                // processing then continues with the row index alone.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(sender) == false)
                {
                    // The grid's trailing placeholder row holds no record yet, so edits on it are
                    // not forwarded. The row is only handled once it stops being the new row.
                    if (((Libraries.CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow == true)
                    {
                        return;
                    }
                }

                // Fetched before the data struct is filled because the second transfer pass copies
                // the entity, collaborator and product codes out of this node context.
                ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColLoc = strRenvStruGestionHistoEntColNodeSelected();
                strDatasHistoEntColLoc.Initialize();

                // The first pass sets form-level state (arguments, filter, tree, rights,
                // activation flags, context menus). The second sets the codes taken from the node
                // and the five grid references, so the handler sees both.
                TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);
                TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc);

                // The row index always comes from the event. The column index is null when the
                // call comes from RowValidating.
                ClassesDAO.GestionDatasHistoEntCol02.dtgViewForDatasHistoPuiFiscVehicCellValueChanged01(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc,
                    lRowIndexArg, vlColumnIndexArg);

                // Clears the grid's modified flag after the handler has run. If the handler
                // changes grid cells and raises CellValueChanged again, the flag still ends up
                // false.
                this.SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntColLoc, ConstantsTypes.EnumGridEntCol.HistoPuissFiscaleVehic,
                                                             ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
            }
        }

        /// <summary>
        /// Tests the load flag before delegating, even though the called method tests it too. The
        /// same row is therefore ignored during a load either way.
        /// </summary>
        private void dtgViewForHistoPuisFiscVehi_RowValidating(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            if (gbLoadDataGridHistoPuissFiscaleVehic == false)
            {
                CellValueChangedOrValidedHistoPuisFiscVehi(sender, args.RowIndex, null);
            }
        }

        void dtgViewForHistoPuisFiscVehi_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedHistoPuisFiscVehi(sender, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// CellValidated fires every time focus leaves a cell, whether or not its value changed.
        /// The same row can reach the business handler several times for one edit.
        /// </summary>
        void dtgViewForHistoPuisFiscVehi_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedHistoPuisFiscVehi(sender, e.RowIndex, e.ColumnIndex);
        }

        #region Méthodes D'Ajout De Datagridviewes Sur Les Onglets Formulaire

        /// <summary>
        /// Builds the entity history grid with the same layout, rights check and shared handlers as
        /// the other grids. It also adds a second CellFormatting handler that sets cell tooltips.
        /// </summary>
        private void AddDataGridViewesEntiteOnForm()
        {
            dtgDataHistoEnt = new Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO); 
            
            dtgDataHistoEnt.Enabled = true;
            
            if (gbDroitsLectureSeuleFrm == true)
            {
                dtgDataHistoEnt.ReadOnly = true;
            }

            Controls.Add(dtgDataHistoEnt);
            panelDataHistoGridEntite.Controls.Add(dtgDataHistoEnt);

            dtgDataHistoEnt.Location = new System.Drawing.Point(28, 25);

            dtgDataHistoEnt.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            dtgDataHistoEnt.Size = new System.Drawing.Size(663, 330);
            dtgDataHistoEnt.CurrentCellDirtyStateChanged += new System.EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            dtgDataHistoEnt.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgDataHistoEnt.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            dtgDataHistoEnt.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgDataHistoEnt.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);
            dtgDataHistoEnt.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dtgViewForHistoEnt_CellValueChanged);
            dtgDataHistoEnt.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(dtgViewForHistoEnt_CellValidated);
            dtgDataHistoEnt.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(dtgViewForHistoEnt_RowValidating);
            // This second CellFormatting subscription runs after the shared
            // dtgDataGridView_CellFormatting, because the event invokes handlers in the order they
            // were added.
            dtgDataHistoEnt.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dtgViewForHistoEnt_CellFormatting);

            dtgDataHistoEnt.Visible = true;
            dtgDataHistoEnt.Dock = System.Windows.Forms.DockStyle.Fill;

        }

        #endregion

        /// <summary>
        /// Entity-grid counterpart of the fiscal-power method. It is guarded by
        /// gbLoadDataGridHistoEnt, skips the new row, fills the structs in the same two passes,
        /// calls GestionDatasHistoEntCol06 and then clears the HistoEnt modified flag.
        /// </summary>
        private void CellValueChangedValidedHistoEnt(object sender, int lRowIndexArg, int? vlColumnIndexArg)
        {
            if (gbLoadDataGridHistoEnt == false)
            {
                var strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

                if (ClassesDAO.CopyLibrary.bTesteIsNull(sender) == false)
                {
                    if (((Libraries.CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow == true)
                    {
                        return;
                    }
                }

                ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColLoc = strRenvStruGestionHistoEntColNodeSelected();
                strDatasHistoEntColLoc.Initialize();

                TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);
                TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc);

                ClassesDAO.GestionDatasHistoEntCol06.dtgViewForDatasHistoEntCellValueChanged01(ref strDatasHistoEntColLoc,
                                                                                               ref strGestionHistoEntColLoc, lRowIndexArg, vlColumnIndexArg);

                this.SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntColLoc, ConstantsTypes.EnumGridEntCol.HistoEnt,
                                                             ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void dtgViewForHistoEnt_RowValidating(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            if (gbLoadDataGridHistoEnt == false)
            {
                CellValueChangedValidedHistoEnt(sender, args.RowIndex, null);
            }
        }

        /// <summary>
        /// Copies the column's tooltip onto each formatted cell of columns 8 and 9, so the hint
        /// also shows when hovering over the data cells. For example, formatting row 3, column 8
        /// sets that cell's ToolTipText to column 8's ToolTipText. All other columns are left as
        /// they are.
        /// </summary>
        public void dtgViewForHistoEnt_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            var dtgViewLoc = (Libraries.CustomDataGridView)sender;

            // Header cells are formatted with RowIndex -1, and Rows[-1] would throw, so they are
            // skipped here.
            if (e.RowIndex < 0)
                return;

            switch (e.ColumnIndex)
            {
                case 8:

                    dtgViewLoc.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgViewLoc.Columns[e.ColumnIndex].ToolTipText;
                    break;

                case 9:

                    dtgViewLoc.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgViewLoc.Columns[e.ColumnIndex].ToolTipText;
                    break;
            }
        }

        void dtgViewForHistoEnt_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            CellValueChangedValidedHistoEnt(sender, e.RowIndex, e.ColumnIndex);
        }

        void dtgViewForHistoEnt_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            CellValueChangedValidedHistoEnt(sender, e.RowIndex, e.ColumnIndex);
        }

        #region Méthodes D'Ajout De Datagridviewes Sur Les Onglets Formulaire

        /// <summary>
        /// Builds the rule-order grid in the same way as the other history grids. Its
        /// value-changed, validated and row-validating events go to
        /// CellValueChangedOrValidedOrdreRegleEnt.
        /// </summary>
        private void AddDataGridViewesOrdreRegleOnForm()
        {
            dtgDataOrdreRegle = new Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO); 
            
            dtgDataOrdreRegle.Enabled = true;
            
            if (gbDroitsLectureSeuleFrm == true)
            {
                dtgDataOrdreRegle.ReadOnly = true;
            }

            Controls.Add(dtgDataOrdreRegle);
            panelGridOrdreRegle.Controls.Add(dtgDataOrdreRegle);

            dtgDataOrdreRegle.Location = new System.Drawing.Point(28, 25);

            dtgDataOrdreRegle.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            dtgDataOrdreRegle.Size = new System.Drawing.Size(663, 330);
            dtgDataOrdreRegle.CurrentCellDirtyStateChanged += new System.EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            dtgDataOrdreRegle.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgDataOrdreRegle.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            dtgDataOrdreRegle.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgDataOrdreRegle.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);
            dtgDataOrdreRegle.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dtgViewForOrdreRegleEntite_CellValueChanged);
            dtgDataOrdreRegle.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(dtgViewForOrdreRegleEntite_CellValidated);
            dtgDataOrdreRegle.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(dtgViewForOrdreRegleEntite_RowValidating);

            dtgDataOrdreRegle.Visible = true;
            dtgDataOrdreRegle.Dock = System.Windows.Forms.DockStyle.Fill;

        }

        #endregion

        /// <summary>
        /// Rule-order counterpart of the per-grid dispatch. It is guarded by
        /// gbLoadDataGridOrdreRegle, calls GestionDatasHistoEntCol04, then clears the OrdreRegle
        /// modified flag. The new-row skip and the two-pass struct fill follow the same order as
        /// for the other grids.
        /// </summary>
        private void CellValueChangedOrValidedOrdreRegleEnt(object sender, int lRowIndexArg, int? vlColumnIndexArg)
        {
            if (gbLoadDataGridOrdreRegle == false)
            {
                var strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

                if (ClassesDAO.CopyLibrary.bTesteIsNull(sender) == false)
                {
                    if (((Libraries.CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow == true)
                    {
                        return;
                    }
                }

                ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColLoc = strRenvStruGestionHistoEntColNodeSelected();
                strDatasHistoEntColLoc.Initialize();

                TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);
                TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc);

                ClassesDAO.GestionDatasHistoEntCol04.dtgViewForDatasOrdreRegleEntiteValueChanged01(ref strDatasHistoEntColLoc,
                                                                                                   ref strGestionHistoEntColLoc, lRowIndexArg,
                                                                                                   vlColumnIndexArg);
                this.SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntColLoc,
                                                             ConstantsTypes.EnumGridEntCol.OrdreRegle, ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
            }
        }

        /// <summary>
        /// Passes a null column so the handler treats the call as a whole-row validation.
        /// </summary>
        private void dtgViewForOrdreRegleEntite_RowValidating(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            if (gbLoadDataGridOrdreRegle == false)
            {
                CellValueChangedOrValidedOrdreRegleEnt(sender, args.RowIndex, null);
            }
        }

        void dtgViewForOrdreRegleEntite_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedOrdreRegleEnt(sender, e.RowIndex, e.ColumnIndex);
        }

        void dtgViewForOrdreRegleEntite_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedOrdreRegleEnt(sender, e.RowIndex, e.ColumnIndex);
        }

        #region Méthodes D'Ajout De Datagridviewes Sur Les Onglets Formulaire

        /// <summary>
        /// Builds the collaborator history grid inside panelGridDataHistoCollabo with the same
        /// sizing, read-only rule and shared handlers. Its grid-specific events go to
        /// CellValueChangedOrValidedHistoColl.
        /// </summary>
        private void AddDataGridViewesCollaboOnForm()
        {
            dtgDataHistoCol = new Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO); 
            
            dtgDataHistoCol.Enabled = true;
            
            if (gbDroitsLectureSeuleFrm == true)
            {
                dtgDataHistoCol.ReadOnly = true;
            }
            Controls.Add(dtgDataHistoCol);
            panelGridDataHistoCollabo.Controls.Add(dtgDataHistoCol);

            dtgDataHistoCol.Location = new System.Drawing.Point(28, 25);

            dtgDataHistoCol.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            dtgDataHistoCol.Size = new System.Drawing.Size(663, 330);
            dtgDataHistoCol.CurrentCellDirtyStateChanged += new System.EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            dtgDataHistoCol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgDataHistoCol.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            dtgDataHistoCol.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgDataHistoCol.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);
            dtgDataHistoCol.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dtgViewForHistoColl_CellValueChanged);
            dtgDataHistoCol.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(dtgViewForHistoColl_CellValidated);
            dtgDataHistoCol.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(dtgViewForHistoColl_RowValidating);

            dtgDataHistoCol.Visible = true;
            dtgDataHistoCol.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        #endregion

        /// <summary>
        /// Collaborator counterpart of the per-grid dispatch. It is guarded by
        /// gbLoadDataGridHistoCol, calls GestionDatasHistoEntCol03, then clears the HistoCol
        /// modified flag.
        /// </summary>
        private void CellValueChangedOrValidedHistoColl(object sender, int lRowIndexArg, int? vlColumnIndexArg)
        {
            if (gbLoadDataGridHistoCol == false)
            {
                var strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

                if (ClassesDAO.CopyLibrary.bTesteIsNull(sender) == false)
                {
                    if (((Libraries.CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow == true)
                    {
                        return;
                    }
                }

                ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColLoc = strRenvStruGestionHistoEntColNodeSelected();
                strDatasHistoEntColLoc.Initialize();

                TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);
                TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc);

                ClassesDAO.GestionDatasHistoEntCol03.dtgViewForDatasHistoColCellValueChanged01(ref strDatasHistoEntColLoc,
                                                                                               ref strGestionHistoEntColLoc, lRowIndexArg, vlColumnIndexArg);

                this.SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntColLoc, ConstantsTypes.EnumGridEntCol.HistoCol,
                                                             ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
            }
        }

        private void dtgViewForHistoColl_RowValidating(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            if (gbLoadDataGridHistoCol == false)
            {
                CellValueChangedOrValidedHistoColl(sender, args.RowIndex, null);
            }
        }

        void dtgViewForHistoColl_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedHistoColl(sender, e.RowIndex, e.ColumnIndex);
        }

        void dtgViewForHistoColl_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedHistoColl(sender, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Reloads the tree from the current filter and rights. Only the form-level pass is run, so
        /// the struct carries no node codes or grid references. Passing true hides every tab page
        /// before the load.
        /// </summary>
        private void LoadReafficherTreeViewFrm()
        {
            var strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);
            strDatasHistoEntColLoc.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);
            LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strDatasHistoEntColLoc, true);
        }

        #region Méthodes Gérant Les Gestions Evenementielles des Menus Strip

        /// <summary>
        /// Opens the colour-choice dialog only if leaving the current data is allowed. The dialog
        /// is given the current user id and shown modally, and the tree is reloaded only when the
        /// dialog's gbValiderFrm reports that the choice was confirmed.
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (bCanLeaveCurrentDataOnTreeViewFrm(ConstantsTypes.EnumUserActionOnForm.menuStrip))
            {
                var frmChoiceColorsGrid01Obj = new FrmChoiceColorsGrid01(ArgumentsDAO, ClassesDAO);
                frmChoiceColorsGrid01Obj.gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm();

                frmChoiceColorsGrid01Obj.ShowDialog();

                if (frmChoiceColorsGrid01Obj.gbValiderFrm == true)
                {
                    LoadReafficherTreeViewFrm();
                }
            }
        }

        /// <summary>
        /// Close raises the form's closing events, so any checks attached to them still run.
        /// </summary>
        private void mnuFermerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reloads the tree only after bCanLeaveCurrentDataOnTreeViewFrm agrees, so the user's
        /// current data gets its chance to be handled first.
        /// </summary>
        private void mnuReafficherDonneesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (bCanLeaveCurrentDataOnTreeViewFrm(ConstantsTypes.EnumUserActionOnForm.menuStrip))
            {
                LoadReafficherTreeViewFrm();
            }
        }
        #endregion

        #region Méthodes Gérant Le Transfert Des Datas Programme Et Form

        /// <summary>
        /// Second transfer pass. It copies the codes for the selected node into the data struct,
        /// then attaches the five grid references so the business handlers can read and write the
        /// grids directly.
        /// </summary>
        private void TransfererDatasToStruDatasHistoEntCol(
            ref ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg, ref ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColArg)
        {
            TransfererDatasToStruDatasHistoEntColTarifDegrOrVolu(ref strDatasHistoEntColArg, ref strGestionHistoEntColArg);

            strDatasHistoEntColArg.grdDataGridHistoCol = dtgDataHistoCol;
            strDatasHistoEntColArg.grdDataGridHistoEnt = dtgDataHistoEnt;
            strDatasHistoEntColArg.grdDataGridOrdreRegle = dtgDataOrdreRegle;
            strDatasHistoEntColArg.grdDataGridHistoQual = dtgDataHistoQual;
            strDatasHistoEntColArg.grdDataGridHistoPuissFiscaleVehic = dtgDataHistoPuissFiscaleVehic;
        }

        /// <summary>
        /// First transfer pass. It copies form-wide state into the data struct: arguments, main
        /// filter, tree view, read-only rights, the two activation flags and both context menus.
        /// </summary>
        private void TransfererDatasToStruDatasHistoEntCol(ref ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            strDatasHistoEntColArg.strArg = ArgumentsDAO.strArg;
            strDatasHistoEntColArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            strDatasHistoEntColArg.trvTreeView = trvEntCol;
            strDatasHistoEntColArg.bDroitsLectureSeule = gbDroitsLectureSeuleFrm;
            strDatasHistoEntColArg.bFactActPrevActivation = gbFactActPrevActivationFrm;
            strDatasHistoEntColArg.bReglesACRABULIActivation = gbReglesACRABULIActivationFrm;
            strDatasHistoEntColArg.contextMenuQual = contextMenuQualFrm;
            strDatasHistoEntColArg.contextMenuPuissFiscaleVehic = contextMenuPuissFiscaleVehicFrm;
        }

        /// <summary>
        /// Copies codes from the node context according to its type flags. The flags are tested
        /// independently, so more than one block can run. The qualification and fiscal-power blocks
        /// write the same dossier code to szCodeEntite as the entity block. Both take strPrd's
        /// product code and record number, but store them in different target fields. When no flag
        /// is set, the target fields keep their Initialize values.
        /// </summary>
        private void TransfererDatasToStruDatasHistoEntColTarifDegrOrVolu(
            ref ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg, ref ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColArg)
        {
            if (strGestionHistoEntColArg.bEstCollabo == true)
            {
                strDatasHistoEntColArg.szCodeCollabo = strGestionHistoEntColArg.strCol.vszColCodeCollabo;
            }

            if (strGestionHistoEntColArg.bEstEntite == true)
            {
                strDatasHistoEntColArg.szCodeEntite = strGestionHistoEntColArg.strDos.vszDosCodeDossier;
            }

            if (strGestionHistoEntColArg.bEstQualification == true)
            {
                strDatasHistoEntColArg.szCodeEntite = strGestionHistoEntColArg.strDos.vszDosCodeDossier;

                strDatasHistoEntColArg.szCodeQualification = strGestionHistoEntColArg.strPrd.vszPrdCodeProduit;
                strDatasHistoEntColArg.vlNoEnregPrdQual = strGestionHistoEntColArg.strPrd.vlPrdNoEnreg;
            }

            if (strGestionHistoEntColArg.bEstPuissFiscaleVehic == true)
            {
                strDatasHistoEntColArg.szCodeEntite = strGestionHistoEntColArg.strDos.vszDosCodeDossier;

                strDatasHistoEntColArg.szCodePuissFiscaleVehic = strGestionHistoEntColArg.strPrd.vszPrdCodeProduit;
                strDatasHistoEntColArg.vlNoEnregPrdPuissFiscaleVehic = strGestionHistoEntColArg.strPrd.vlPrdNoEnreg;
            }
        }

        #endregion




        #region Méthodes Gérant L'Affichage Ou Non Des Onglet d'Informations No 2

        /// <summary>
        /// Shows a tab page again. A page is appended to onglet01 only if its bSupprime flag says
        /// it was removed, which keeps the same page from being added twice. Pages appear in the
        /// order this method is called for them.
        /// </summary>
        private void AfficherTabPageFrm(ref Libraries.ClsTabControl clsTabControlArg)
        {
            if (clsTabControlArg.bSupprime == true)
            {
                onglet01.TabPages.Add(clsTabControlArg.tabPage);
                clsTabControlArg.bSupprime = false;
            }

            onglet01.Visible = true;
        }

        /// <summary>
        /// Hides the tab control, then removes each of the five tracked pages that is currently
        /// shown and sets its bSupprime flag. AfficherTabPageFrm can then add them back one by one.
        /// </summary>
        private void HideAllOnglets()
        {
            onglet01.Visible = false;

            if (clsTabEntite01.bSupprime == false)
            {
                clsTabEntite01.bSupprime = true;
                onglet01.TabPages.Remove(clsTabEntite01.tabPage);
            }

            if (clsTabEntite02.bSupprime == false)
            {
                clsTabEntite02.bSupprime = true;
                onglet01.TabPages.Remove(clsTabEntite02.tabPage);
            }

            if (clsTabCollabo.bSupprime == false)
            {
                clsTabCollabo.bSupprime = true;
                onglet01.TabPages.Remove(clsTabCollabo.tabPage);
            }

            if (clsTabQualification.bSupprime == false)
            {
                clsTabQualification.bSupprime = true;
                onglet01.TabPages.Remove(clsTabQualification.tabPage);
            }

            if (clsTabPuissFiscaleVehic.bSupprime == false)
            {
                clsTabPuissFiscaleVehic.bSupprime = true;
                onglet01.TabPages.Remove(clsTabPuissFiscaleVehic.tabPage);
            }
        }

        #endregion 

        /// <summary>
        /// Returns the context stored in the selected tree node's Tag. When no node is selected, it
        /// returns a freshly constructed default instead. The cast requires every node's Tag to
        /// hold a StruGestionHistoEntCol.
        /// </summary>
        private ConstantsTypes.StruGestionHistoEntCol strRenvStruGestionHistoEntColNodeSelected()
        {
            System.Windows.Forms.TreeNode vfrmNode; //Node
            var strGestionHistoEntColLoc = new ConstantsTypes.StruGestionHistoEntCol(ArgumentsDAO, ClassesDAO);

            vfrmNode = trvEntCol.SelectedNode;

            if (ClassesDAO.CopyLibrary.bTesteIsNull(vfrmNode) == false)
            {
                strGestionHistoEntColLoc = (ConstantsTypes.StruGestionHistoEntCol)vfrmNode.Tag;
            }

            return strGestionHistoEntColLoc;
        }

        #region Méthodes gérant les menus contextuels

        /// <summary>
        /// Clears the items before adding the single delete entry, so repeated calls rebuild the
        /// menu instead of stacking duplicate items.
        /// </summary>
        private void InitialiseContextMenuStripQual()
        {
            contextMenuQualFrm.Items.Clear();
            var vcmdMenuItem_supprimerQualification = new System.Windows.Forms.ToolStripMenuItem();

            vcmdMenuItem_supprimerQualification.Name = "supprimerQualification";
            vcmdMenuItem_supprimerQualification.Text = "Supprimer la qualification";
            contextMenuQualFrm.Items.Add(vcmdMenuItem_supprimerQualification);
            vcmdMenuItem_supprimerQualification.Click += new System.EventHandler(contextMenuQualFrm_Click);
        }

        /// <summary>
        /// Rebuilds the fiscal-power context menu in the same way. The item's Click is wired to
        /// contextMenuQualFrm_Click, the handler used by the qualification item, and the two items
        /// differ only by Name and Text.
        /// </summary>
        private void InitialiseContextMenuStripPuissFiscaleVehic()
        {
            contextMenuPuissFiscaleVehicFrm.Items.Clear();
            var vcmdMenuItem_supprimerPuissFiscaleVehic = new System.Windows.Forms.ToolStripMenuItem();

            vcmdMenuItem_supprimerPuissFiscaleVehic.Name = "supprimerPuissFiscaleVehic";
            vcmdMenuItem_supprimerPuissFiscaleVehic.Text = "Supprimer la puissance fiscale";
            contextMenuPuissFiscaleVehicFrm.Items.Add(vcmdMenuItem_supprimerPuissFiscaleVehic);
            vcmdMenuItem_supprimerPuissFiscaleVehic.Click += new System.EventHandler(contextMenuQualFrm_Click);
        }

        #endregion

        /// <summary>
        /// Sets gbTrvAfterSelectFrm to false and gbLoadTreeViewFrm to true while
        /// GestionDatasHistoEntCol01 repopulates the tree. Other handlers can then tell that the
        /// tree is being loaded. Both flags are restored only when the load returns normally.
        /// </summary>
        private void LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg,
                                                                        bool bHideOngletsArg)
        {
            gbTrvAfterSelectFrm = false;
            gbLoadTreeViewFrm = true;

            if (bHideOngletsArg == true)
            {
                HideAllOnglets();
            }

            ClassesDAO.GestionDatasHistoEntCol01.LancerChargerTreeViewForGestionDatasHistoColEnt(ref strDatasHistoEntColArg);

            gbTrvAfterSelectFrm = true;
            gbLoadTreeViewFrm = false;
        }

        #region Procédures Additionnelle Après InitializeComponent

        /// <summary>
        /// In read-only mode, disables the add, delete and save buttons of all four history
        /// sections and the qualification and fiscal-power edit fields. Otherwise, attaches
        /// controlProduit_Validating to the three editable text boxes. Those Validating handlers
        /// are therefore never attached in read-only mode.
        /// </summary>
        private void AddHandlerToControls()
        {

            if (gbDroitsLectureSeuleFrm == true)
            {
                cmdAjoutPeriodeHistoCol.Enabled = false;
                cmdSupprPeriodeHistoCol.Enabled = false;
                cmdSauverPeriodeHistoCol.Enabled = false;

                cmdAjoutPeriodeHistoEnt.Enabled = false;
                cmdSupprPeriodeHistoEnt.Enabled = false;
                cmdSauverPeriodeHistoEnt.Enabled = false;

                cmdAjoutPeriodeHistoQual.Enabled = false;
                cmdSupprPeriodeHistoQual.Enabled = false;
                cmdSauverPeriodeHistoQual.Enabled = false;

                cmdAjoutPeriodeHistoPuissFiscaleVehic.Enabled = false;
                cmdSupprPeriodeHistoPuissFiscaleVehic.Enabled = false;
                cmdSauverPeriodeHistoPuissFiscaleVehic.Enabled = false;

                txtNomQualification.Enabled = false; 
                txtCommentaireQualification.Enabled = false;
                cmdChgtCodeQualification.Enabled = false;

                txtCommentairePuissFiscaleVehic.Enabled = false;
                cmdChgtCodePuissFiscaleVehic.Enabled = false;
            } 
            else
            {
                txtNomQualification.Validating += new System.ComponentModel.CancelEventHandler(controlProduit_Validating);
                txtCommentaireQualification.Validating += new System.ComponentModel.CancelEventHandler(controlProduit_Validating);

                txtCommentairePuissFiscaleVehic.Validating += new System.ComponentModel.CancelEventHandler(controlProduit_Validating);
            }
        }

        #endregion

        /// <summary>
        /// Stores the right-clicked node in the tree's Tag and clears it for any other button. A
        /// WinForms TreeView does not select a node on right-click, so this Tag can point to a
        /// different node than SelectedNode.
        /// </summary>
        private void trvEntCol_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            switch (e.Button)
            {

                case System.Windows.Forms.MouseButtons.Right:

                    trvEntCol.Tag = e.Node;
                    break;

                default:
                    trvEntCol.Tag = null;
                    break;
            }
        }
    }
}
