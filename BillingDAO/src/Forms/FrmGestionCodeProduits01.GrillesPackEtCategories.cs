/*
 * Sets up the product-code management window: the Load handler resets the form's state flags,
 * reads the main filter and the user's rights, and then either builds the grids, handlers, tree
 * view and menus or hides the working area. Each grid handler builds a fresh StruGestProdLoadForm,
 * calls Initialize on it, and passes it by ref through TransfererDatasToStruGestProdLoadFrm and
 * TransfererDatasToStruGestProdLoadFormForProduitTPOrFD. It passes the struct together with the
 * StruGestionProduit from the selected tree node. The pair then goes to a GestionCodeProduitNN
 * helper, which does the real work. The gbLoadGrid* flags shared with the rest of the class stop
 * the value-change handlers from running while a grid is being filled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using BillingDAO.ConstantsTypes;
using Newtonsoft.Json;
using BillingDAO.Libraries;
using BillingDAO.Forms;
using System.Drawing.Printing;
using System.Security;

namespace BillingDAO.Forms {
    public partial class FrmGestionCodeProduits01 : System.Windows.Forms.Form {


        /// <summary>
        /// Order matters: the state flags are reset first, then the rights are loaded, and only
        /// then is the UI built. gLoadUnLoadFrm stays true for the whole method so other handlers
        /// can tell the form is still loading.
        /// </summary>
        private void FrmGestionCodeProduits01_Load(System.Object sender, System.EventArgs e)
        {

            // This struct is only set up here and filled by the transfer call further down. It is
            // then handed by ref to the tree-view loader.
            var strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

            // Resets tree selection state: nothing is reselected and no node key, name or family
            // is remembered. The default data type is ProduitRF.
            gbTrvReselectPcdtFrm = false;
            gbLoadTreeViewFrm = false;
            gEnumTypeDataSelectGestProd = ConstantsTypes.EnumTypeDataSelectGestProd.ProduitRF;
            gszKeyNodeSelect = null;
            gszNameNodeSelect = null;
            gszNameFamilleOfNodeSelect = null;

            // Raised for the whole load and lowered on the method's last line.
            gLoadUnLoadFrm = true;
            gbAffficherDatasHistoHdd = false;
            gbReadAffichageOptionsDevisPM = false;

            this.grpGridDistKmSiteDoss.Text = "Distance kilométrique pour chaque site";
            // Prefills the pack valuation date with today's date, formatted through the library's
            // date helper.
            this.txtDateValorisationPackNam.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());


            strGestProdLoadForm.Initialize();

            // Both saved-record numbers start as null (no current record) for the degressive and
            // volume tariff grids.
            gvlNoEnregCurrentSauverVpeTarifDegr = default(int?);
            gvlNoEnregCurrentSauverVpeTarifVolu = default(int?);


            // The returned filter struct is kept in gStrFiltrePrcp01. Its product-category flags
            // decide below which menu entries stay visible. The argument field is passed by ref,
            // so the call may update it.
            gStrFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);


            // Must run before the rights test on the next line, because it is what sets
            // gbDroitsAucunFrm and the other right flags read later.
            LoadCollaboAndDroitUtilisateurFrm();

            // With no rights at all, none of the grids, handlers or tree below are created. Only
            // the else branch runs.
            if (!gbDroitsAucunFrm) {

                RensCtrlChkExpandTreeview();
                ReadReadAffichageOptionsDevisPMForForm(ArgumentsDAO.strArg);
                InitialiseContextMenuStripFrm();

                TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);

                // The grids are created and their events wired before the tree is loaded. Tree
                // selection can then fill grids that already exist.
                AddDataGridViewPeriodeTarifDegrOnForm();
                AddDataGridViewPeriodeTarifVoluOnForm();

                AddDataGridViewTarifsTarifsDegrOnForm();
                AddDataGridViewTarifsTarifsVoluOnForm();
                AddDataGridViewActiviteAllEntAllDosOnForm();
                AddDataGridViewActiviteEntDosOnForm();
                AddDataGridViewesPrestationsPackOnForm();
                AddDataGridViewesPrestationsQualitatOnForm();
                AddDataGridViewesProduitCategComptableOnForm();
                AddDataGridViewesPrestationsProdRegrptOnForm();

                AddDataGridViewHistoDossierOnForm();
                AddDataGridViewDistKmSiteDossOnForm();

                // Hooks the product TP/FD and distance-per-site controls after their grids exist.
                AddHandlerToControlsProduitTPFD();
                AddHandlerToControlsDistKMSiteDossFrm();

                LoadDbCombosCptSectAnaFDFrm();
                // The tree load gets the struct filled by TransfererDatasToStruGestProdLoadFrm
                // above.
                this.LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strGestProdLoadForm, false);

                // Binds each tab wrapper to its TabPage. All bindings are done before
                // HideAllOnglets runs.
                clsTabFamilleTP.tabPage = tabFamilleTP;
                clsTabTarifDegrVolu.tabPage = tabForTarifDegrVolu;
                clsTabFamilleFD.tabPage = tabFamilleFD;

                clsTabActivite01.tabPage = tabActivite01;
                clsTabActivite02.tabPage = tabActivite02;
                clsTabActivite03.tabPage = tabActivite03;
                clsTabActivite04.tabPage = tabActivite04;
                clsTabActivite05.tabPage = tabActivite05;
                clsTabFD02.tabPage = tabFD02;
                clsTabPackNam02.tabPage = tabPackNam02;
                clsTabQualitat02.tabPage = tabQualitat02;
                clsTabRemise02.tabPage = tabRemise02;
                clsTabBULI02.tabPage = tabBULI02;
                clsTabDatasHistoHdd01.tabPage = tabDatasHistoHdd01;
                clsTabDistanceKM.tabPage = tabPageDistanceKM;


                HideAllOnglets();

                // Each "redisplay" button shares one hover tooltip handler. The add-line and
                // delete-line buttons of the distance grid use their own two.
                cmdReafficherTarifTarifDegr.MouseHover += new System.EventHandler(infoBulleReafficherLignesTableauPlus);
                cmdReafficherPeriodeTarifDegr.MouseHover += new System.EventHandler(infoBulleReafficherLignesTableauPlus);
                cmdReafficherPeriodeTarifVolu.MouseHover += new System.EventHandler(infoBulleReafficherLignesTableauPlus);
                cmdReafficherTarifTarifVolu.MouseHover += new System.EventHandler(infoBulleReafficherLignesTableauPlus);

                cmdReafficherPeriodeActiviteEntDos.MouseHover += new System.EventHandler(infoBulleReafficherLignesTableauPlus);
                cmdReafficherPeriodeActiviteAllEntAllDos.MouseHover += new System.EventHandler(infoBulleReafficherLignesTableauPlus);

                cmdReafficherPeriodeHistoDos.MouseHover += new System.EventHandler(infoBulleReafficherLignesTableauPlus);
                cmdReafficherActivitePack.MouseHover += new System.EventHandler(infoBulleReafficherLignesTableauPlus);
                cmdReafficherActiviteQualitat.MouseHover += new System.EventHandler(infoBulleReafficherLignesTableauPlus);
                cmdReafficherProduitCategComptable.MouseHover += new System.EventHandler(infoBulleReafficherLignesTableauPlus);
                cmdReafficherPrestationsProdRegrpt.MouseHover += new System.EventHandler(infoBulleReafficherLignesTableauPlus);

                cmdReafficherGridDistKmSiteDoss.MouseHover += new System.EventHandler(infoBulleReafficherLignesTableauPlus);
                cmdAjoutLineDistKmSiteDoss.MouseHover += new System.EventHandler(infoBulleAjouterUneLigneTableauPlus);
                cmdSupprLineDistKmSiteDoss.MouseHover += new System.EventHandler(infoBulleSupprimerUneLigneTableauPlus);

                // Menu visibility follows the filter's product-category flags. If neither TP nor
                // FD is selected, the generic delete, rename and add-family entries are hidden.
                // Otherwise only the entries for the missing category are hidden. Example: TP
                // true, FD false hides the three FD entries and keeps the generic and TP ones.
                if (!gStrFiltrePrcp01.strSelProdCat.bSelProdTP && !gStrFiltrePrcp01.strSelProdCat.bSelProdFD) {
                    this.mnuSupprimerProduitsToolStripMenuItem.Visible = false;
                    this.mnuRenommerProduitsToolStripMenuItem.Visible = false;
                    this.mnuAddFamilleToolStripMenuItem.Visible = false;
                } else {
                    if (!gStrFiltrePrcp01.strSelProdCat.bSelProdTP) {
                        this.mnuSupprimerProduitsTPToolStripMenuItem.Visible = false;
                        this.mnuRenommerProduitsTPToolStripMenuItem.Visible = false;
                        this.mnuAddFamilleTPToolStripMenuItem.Visible = false;
                    }

                    if (!gStrFiltrePrcp01.strSelProdCat.bSelProdFD) {
                        this.mnuSupprimerProduitsFDToolStripMenuItem.Visible = false;
                        this.mnuRenommerProduitsFDToolStripMenuItem.Visible = false;
                        this.mnuAddFamilleFDToolStripMenuItem.Visible = false;
                    }
                }



            } else {
                // No-rights branch: hides the tree view, the tab control and the processing menu
                // so nothing can be edited or launched.
                trvActivites.Visible = false;
                onglet01.Visible = false;
                mnuTraitementsToolStripMenuItem.Visible = false;
            }

            // Lowered only after every step above, whichever branch ran.
            gLoadUnLoadFrm = false;

        }

        #region "procédure/fonction utilisées par le bouton cmdCalculerValorisationPackNam"


        /// <summary>
        /// Recomputes the pack valuation for the selected product and shows the resulting cost and
        /// sale prices.
        /// </summary>
        private void cmdCalculerValorisationPackNam_Click(System.Object sender, EventArgs e)
        {
            bool bFlagCalculerPack;


            // If the pack services grid holds unsaved edits, the user must confirm, and the
            // dialog's default button is No. With no pending edits, the calculation runs straight
            // away.
            if (gbModifDataGridPrestationsPack) {
                string msgAffich = "Attention, vous avez effectué des modifications, ";
                msgAffich += "sans les enregistrer, ";
                msgAffich += "dans le tableau " + ClassesDAO.Library.szEntourerChaineWithApostrophes(grpGridPrestationsPack.Text);
                msgAffich += ".\r\n";
                msgAffich += "Confirmez-vous le calcul de la valorisation des prestations ?";
                bFlagCalculerPack = ClassesDAO.Library.bDialogMess(true, msgAffich, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No);
            } else {
                bFlagCalculerPack = true;
            }

            if (bFlagCalculerPack) {

                // A new struct is built on each click, so no values carry over from an earlier
                // calculation.
                var strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

                var strGestProdArg = strRenvStruGestionProduitNodeSelected();
                //--> pour avoir les variables à false à false partout, 1er
                strGestProdLoadForm.Initialize();

                // Form data is transferred first, then the product data from the selected node.
                // The calculation receives both by ref.
                TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
                TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestProdArg);

                // The calculation writes its totals into the struct. The cost and sale prices are
                // read from vlfPrixRevientPackNam and vlfPrixVentePackNam just below.
                ClassesDAO.GestionCodeProduit06.LancerCalculerValorisationPackNam(ref strGestProdLoadForm, ref strGestProdArg);

                //restitution valorisation
                LoadDataGridHistoriquePrestationsPackFrm(ref strGestProdLoadForm, ref strGestProdArg);

                // Both prices use the unit-price decimal count from the library. The result goes
                // through szNullVide before it is shown.
                this.txtPrixRevientPackNam.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGestProdLoadForm.vlfPrixRevientPackNam, 
                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                this.txtPrixVentePackNam.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGestProdLoadForm.vlfPrixVentePackNam,
                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            }

        }

        #endregion "procédure/fonction utilisées par le bouton cmdCalculerValorisationPackNam"
        #region "procédure/fonction utilisées par le DataGridViewPrestationsPack"

        /// <summary>
        /// Creates the pack services grid at run time, places it inside its group box and wires the
        /// shared and grid-specific events.
        /// </summary>
        private void AddDataGridViewesPrestationsPackOnForm()
        {
            this.dtgPrestationsPack = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);
            // "==" binds tighter than "|", so this reads: read-only rights, or the dossier is not
            // an entity. Either one makes the grid read-only.
            if (gbDroitsLectureSeuleFrm | gbDossierEstEntiteFrm == false) {
                this.dtgPrestationsPack.ReadOnly = true;
            }


            // Adding the grid to the group box's Controls moves it out of the form's collection,
            // because a WinForms control has one parent. It ends up inside grpGridPrestationsPack.
            Controls.Add(dtgPrestationsPack);
            grpGridPrestationsPack.Controls.Add(dtgPrestationsPack);
            dtgPrestationsPack.Location = new System.Drawing.Point(28, 25);
            dtgPrestationsPack.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            // Fixed width of 663, with the height following the group box. Example: a
            // 200-pixel-high group gives a 165-pixel grid.
            dtgPrestationsPack.Size = new System.Drawing.Size(663, grpGridPrestationsPack.Height - 35);

            // Shared handlers common to every grid on the form. The pack-specific click,
            // value-change and validation handlers follow.
            dtgPrestationsPack.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;

            //*******
            dtgPrestationsPack.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgPrestationsPack.CellLeave += dtgDataGridView_CellLeave;
            dtgPrestationsPack.CellFormatting += dtgDataGridView_CellFormatting;
            dtgPrestationsPack.CellParsing += dtgDataGridView_CellParsing;
            //*******

            //*******
            dtgPrestationsPack.CellMouseClick += dtgPrestationsPack_CellMouseClick;
            // Right single click and double click both open the choice windows. Value change, cell
            // validation and row validation all go through one shared routine.
            dtgPrestationsPack.CellMouseDoubleClick += dtgPrestationsPack_CellMouseDoubleClick;
            dtgPrestationsPack.CellValueChanged += dtgViewForPrestationsPack_CellValueChanged;
            dtgPrestationsPack.CellValidated += dtgViewForPrestationsPack_CellValidated;
            dtgPrestationsPack.RowValidating += dtgViewForPrestationsPack_RowValidating;

            //'**
            dtgPrestationsPack.Visible = true;
        }

        //'**** grid: dtgDataGridView_CellMouseClick
        private void CellValueChangedOrValidedPrestationsPack(System.Object sender, int lRowIndexArg, int? vlColumnIndexArg = null)
        {
            // Shared by CellValueChanged, CellValidated and RowValidating. RowValidating passes a
            // null column index, so the helper gets a row-level call. Nothing happens while
            // gbLoadGridPrestationsPack is set, so filling the grid does not trigger it.
            ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm;

            if (gbLoadGridPrestationsPack == false) {

                strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

                // The grid's new row (the blank last row) is skipped: nothing is sent to the
                // helper and no flag is changed. The sender is cast to CustomDataGridView, so this
                // routine assumes it is one of those grids.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(sender) == false && ((BillingDAO.Libraries.CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow) {

                    return;
                }

                var strGestProdArg = strRenvStruGestionProduitNodeSelected();
                //--> pour avoir les variables à false à false partout, 1er
                strGestProdLoadForm.Initialize();

                TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
                TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestProdArg);

                // The helper gets the row index and the column index, which may be null. The flag
                // call below only runs after it returns.
                ClassesDAO.GestionCodeProduit06.dtgViewForDatasPrestaPackCellValueChanged01(ref strGestProdLoadForm, ref strGestProdArg, lRowIndexArg, vlColumnIndexArg);

                // Passes ToFalse for the PrestationsPack grid after each handled change.
                SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadForm, EnumGridGestProd.PrestationsPack, 
                    EnumSetFlagDataGrid.ToFalse);
            }

        }

        #region "'(réemploi de la méthode(EventHandler)'"
        //'**
        private void dtgViewForPrestationsPack_RowValidating(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            // The load flag is also tested in the shared routine; this test just skips the call
            // during loading.
            if (gbLoadGridPrestationsPack == false) {
                CellValueChangedOrValidedPrestationsPack(sender, args.RowIndex, default(int?));
            }
        }

        //'* je ne sais pas pourquoi,
        //'* mais avec dtgViewForPrestationsPack_CellValidated et dtgViewForPrestationsPack_RowValidating EN METHODES DISTINCTES,
        //'* le OnDataGridViewTableDistributCellValidated double ou triple par fois la valeur neg <-- ne sait plus si c'est le cas avec dernière MAJ
        private void dtgViewForPrestationsPack_CellValueChanged(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Same routine as CellValidated. Editing a cell and then leaving it calls the helper
            // once for each event.
            CellValueChangedOrValidedPrestationsPack(sender, e.RowIndex, e.ColumnIndex);

        }

        /// <summary>
        /// Same shared routine as CellValueChanged, with the cell's row and column.
        /// </summary>
        private void dtgViewForPrestationsPack_CellValidated(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedPrestationsPack(sender, e.RowIndex, e.ColumnIndex);

        }

        /// <summary>
        /// Header double clicks (RowIndex -1) are ignored. Any data cell, including the new row,
        /// opens the choice windows for that cell.
        /// </summary>
        private void dtgPrestationsPack_CellMouseDoubleClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm;

            if (e.RowIndex >= 0) {
                strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

                var strGestProdArg = strRenvStruGestionProduitNodeSelected();
                //--> pour avoir les variables à false à false partout, 1er
                strGestProdLoadForm.Initialize();

                TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
                TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestProdArg);

                ClassesDAO.GestionCodeProduit06.AppelFenetresChoixForPrestationsPack(ref strGestProdLoadForm, ref strGestProdArg, e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Only a right click on a data row opens the choice windows. It calls the same helper as
        /// the double click, so the two gestures act the same.
        /// </summary>
        private void dtgPrestationsPack_CellMouseClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm;

            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right) {
                strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

                var strGestProdArg = strRenvStruGestionProduitNodeSelected();
                //--> pour avoir les variables à false à false partout, 1er
                strGestProdLoadForm.Initialize();

                TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
                TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestProdArg);

                ClassesDAO.GestionCodeProduit06.AppelFenetresChoixForPrestationsPack(ref strGestProdLoadForm, ref strGestProdArg, e.RowIndex, e.ColumnIndex);
            }
        }
        #endregion "'(réemploi de la méthode(EventHandler)'"
        #endregion "procédure/fonction utilisées par le DataGridViewPrestationsPack"

        #region "procédure/fonction utilisées par les DataGridView"

        #region "'DataGridView dtgProduitCategComptable'"

        /// <summary>
        /// Same construction as the pack services grid. The width follows the group box too: for
        /// example, a 700-pixel-wide group gives a 660-pixel grid.
        /// </summary>
        private void AddDataGridViewesProduitCategComptableOnForm()
        {
            this.dtgProduitCategComptable = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);
            // Read-only when the user has read-only rights or the dossier is not an entity. The
            // comparison binds before "|".
            if (gbDroitsLectureSeuleFrm | gbDossierEstEntiteFrm == false) {
                this.dtgProduitCategComptable.ReadOnly = true;
            }

            Controls.Add(dtgProduitCategComptable);
            grpDataGridProduitCategComptable.Controls.Add(dtgProduitCategComptable);
            dtgProduitCategComptable.Location = new System.Drawing.Point(28, 25);
            dtgProduitCategComptable.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            dtgProduitCategComptable.Size = new System.Drawing.Size(grpDataGridProduitCategComptable.Width - 40, grpDataGridProduitCategComptable.Height - 35);


            dtgProduitCategComptable.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;

            //*******
            dtgProduitCategComptable.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgProduitCategComptable.CellLeave += dtgDataGridView_CellLeave;
            dtgProduitCategComptable.CellFormatting += dtgDataGridView_CellFormatting;
            dtgProduitCategComptable.CellParsing += dtgDataGridView_CellParsing;
            //*******

            //*******
            dtgProduitCategComptable.CellValueChanged += dtgViewForProduitCategComptable_CellValueChanged;
            // This grid has no mouse handlers: only value change, cell validation and row
            // validation, all routed to one shared routine.
            dtgProduitCategComptable.CellValidated += dtgViewForProduitCategComptable_CellValidated;
            dtgProduitCategComptable.RowValidating += dtgViewForProduitCategComptable_RowValidating;
            //*******

            //'**
            dtgProduitCategComptable.Visible = true;
        }

        //'**** grid: dtgDataGridView_CellMouseClick /ok'
        private void CellValueChangedOrValidedProduitCategComptable(System.Object sender, int lRowIndexArg, int? vlColumnIndexArg = null)
        {
            // Same flow as the pack routine, with the GestionCodeProduit08 helper and the
            // ProduitCategComptable flags.
            ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm;

            if (gbLoadGridProduitCategComptable == false) {

                strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

                // Blank new rows are ignored, so no helper call and no flag change happen for
                // them.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(sender) == false && ((BillingDAO.Libraries.CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow) {

                    return;
                }

                var strGestProdArg = strRenvStruGestionProduitNodeSelected();
                //--> pour avoir les variables à false à false partout, 1er
                strGestProdLoadForm.Initialize();

                TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
                TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestProdArg);

                // The helper gets the row and a column that is null on row validation.
                ClassesDAO.GestionCodeProduit08.dtgViewForDatasProduitCategComptableCellValueChanged01(ref strGestProdLoadForm, ref strGestProdArg, lRowIndexArg, vlColumnIndexArg);

                SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadForm, EnumGridGestProd.ProduitCategComptable, 
                    EnumSetFlagDataGrid.ToFalse);
            }

        }

        #region "'(réemploi de la méthode(EventHandler)'"
        //'**
        private void dtgViewForProduitCategComptable_RowValidating(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            // Row-level validation: the null column tells the helper that the whole row is
            // concerned.
            if (gbLoadGridProduitCategComptable == false) {
                CellValueChangedOrValidedProduitCategComptable(sender, args.RowIndex, default(int?));
            }
        }

        //'* je ne sais pas pourquoi,
        //'* mais avec dtgViewForProduitCategComptable_CellValidated et dtgViewForProduitCategComptable_RowValidating EN METHODES DISTINCTES,
        //'* le OnDataGridViewTableDistributCellValidated double ou triple par fois la valeur neg <-- ne sait plus si c'est le cas avec dernière MAJ
        private void dtgViewForProduitCategComptable_CellValueChanged(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Value change and validation of a cell both land in the same routine.
            CellValueChangedOrValidedProduitCategComptable(sender, e.RowIndex, e.ColumnIndex);

        }

        /// <summary>
        /// Called after a cell passes validation, with its row and column indices.
        /// </summary>
        private void dtgViewForProduitCategComptable_CellValidated(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedProduitCategComptable(sender, e.RowIndex, e.ColumnIndex);
        }
        #endregion "'(réemploi de la méthode(EventHandler)'"

        #endregion "'DataGridView dtgProduitCategComptable'"

        #region "'DataGridView dtgPrestationsProdRegrpt'"


        /// <summary>
        /// The structs are built and filled before the row test. A header double click still does
        /// this work but calls no helper.
        /// </summary>
        private void dtgPrestationsProdRegrpt_CellMouseDoubleClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {

            ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm;
            ConstantsTypes.StruGestionProduit strGestionProduit;


            strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            strGestionProduit = strRenvStruGestionProduitNodeSelected();
            //--> pour avoir les variables à false à false partout, 1er
            strGestProdLoadForm.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestionProduit);

            // Only data rows (index 0 or more) reach the GestionCodeProduit09 choice windows.
            if (e.RowIndex >= 0) {
                ClassesDAO.GestionCodeProduit09.AppelFenetresChoixForPrestationsProdRegrpt(ref strGestProdLoadForm, ref strGestionProduit, e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Right-click counterpart of the double click: the same fill order and the same helper.
        /// </summary>
        private void dtgPrestationsProdRegrpt_CellMouseClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {

            ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm;
            ConstantsTypes.StruGestionProduit strGestionProduit;


            strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            strGestionProduit = strRenvStruGestionProduitNodeSelected();
            //--> pour avoir les variables à false à false partout, 1er
            strGestProdLoadForm.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestionProduit);

            // Needs both a data row and the right mouse button. Any other click only builds and
            // fills the structs.
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right) {
                ClassesDAO.GestionCodeProduit09.AppelFenetresChoixForPrestationsProdRegrpt(ref strGestProdLoadForm, ref strGestionProduit, e.RowIndex, e.ColumnIndex);
            }
        }
        #region "'*******************************************************'"

        /// <summary>
        /// The grid sits inside grpPrestationsProdRegrpt, sized from the group box, with the same
        /// shared handlers as the other grids.
        /// </summary>
        private void AddDataGridViewesPrestationsProdRegrptOnForm()
        {

            //* F03.CI_FD_NA_BU_LI
            this.dtgPrestationsProdRegrpt = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);
            // Same rule as the other grids: read-only rights or a non-entity dossier make it
            // read-only.
            if (gbDroitsLectureSeuleFrm | gbDossierEstEntiteFrm == false) {
                this.dtgPrestationsProdRegrpt.ReadOnly = true;
            }

            Controls.Add(dtgPrestationsProdRegrpt);
            grpPrestationsProdRegrpt.Controls.Add(dtgPrestationsProdRegrpt);
            dtgPrestationsProdRegrpt.Location = new System.Drawing.Point(28, 25);
            dtgPrestationsProdRegrpt.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            // Width is the group width minus 40 and height is the group height minus 35, starting
            // at (28, 25).
            dtgPrestationsProdRegrpt.Size = new System.Drawing.Size(grpPrestationsProdRegrpt.Width - 40, grpPrestationsProdRegrpt.Height - 35);


            dtgPrestationsProdRegrpt.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;

            //*******
            dtgPrestationsProdRegrpt.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgPrestationsProdRegrpt.CellLeave += dtgDataGridView_CellLeave;
            dtgPrestationsProdRegrpt.CellFormatting += dtgDataGridView_CellFormatting;
            dtgPrestationsProdRegrpt.CellParsing += dtgDataGridView_CellParsing;
            //*******

            //*******
            dtgPrestationsProdRegrpt.CellMouseClick += dtgPrestationsProdRegrpt_CellMouseClick;
            // Both clicks and all three value events are wired, like the pack grid.
            dtgPrestationsProdRegrpt.CellMouseDoubleClick += dtgPrestationsProdRegrpt_CellMouseDoubleClick;
            dtgPrestationsProdRegrpt.CellValueChanged += dtgViewForPrestationsProdRegrpt_CellValueChanged;
            dtgPrestationsProdRegrpt.CellValidated += dtgViewForPrestationsProdRegrpt_CellValidated;
            dtgPrestationsProdRegrpt.RowValidating += dtgViewForPrestationsProdRegrpt_RowValidating;
            //*******

            //'**
            dtgPrestationsProdRegrpt.Visible = true;
        }

        //'**** grid: dtgDataGridView_CellMouseClick
        private void CellValueChangedOrValidedPrestationsProdRegrpt(System.Object sender, int lRowIndexArg, int? vlColumnIndexArg = null)
        {
            // Skipped while gbLoadGridPrestationsProdRegrpt is set. Otherwise the call goes to
            // GestionCodeProduit09 and then the PrestationsProdRegrpt flag is set.
            ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm;

            if (gbLoadGridPrestationsProdRegrpt == false) {

                strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

                // The blank new row is ignored, which keeps the helper from working on a row that
                // has no data yet.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(sender) == false && ((BillingDAO.Libraries.CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow) {

                    return;
                }

                var strGestProdArg = strRenvStruGestionProduitNodeSelected();
                //--> pour avoir les variables à false à false partout, 1er
                strGestProdLoadForm.Initialize();

                TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
                TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestProdArg);

                // Column is null when the call comes from row validation.
                ClassesDAO.GestionCodeProduit09.dtgViewForDatasPrestaProdRegrptCellValueChanged01(ref strGestProdLoadForm, ref strGestProdArg, lRowIndexArg, vlColumnIndexArg);

                // Passes ToFalse for the PrestationsProdRegrpt grid once the helper returns.
                SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadForm, EnumGridGestProd.PrestationsProdRegrpt, 
                    EnumSetFlagDataGrid.ToFalse);
            }

        }

        #region "'(réemploi de la méthode(EventHandler)'"
        //'**
        private void dtgViewForPrestationsProdRegrpt_RowValidating(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            // The flag is tested here and again in the shared routine. Either test alone blocks
            // calls during grid loading.
            if (gbLoadGridPrestationsProdRegrpt == false) {
                CellValueChangedOrValidedPrestationsProdRegrpt(sender, args.RowIndex, default(int?));
            }
        }

        //'* je ne sais pas pourquoi,
        //'* mais avec dtgViewForPrestationsProdRegrpt_CellValidated et dtgViewForPrestationsProdRegrpt_RowValidating EN METHODES DISTINCTES,
        //'* le OnDataGridViewTableDistributCellValidated double ou triple par fois la valeur neg <-- ne sait plus si c'est le cas avec dernière MAJ
        private void dtgViewForPrestationsProdRegrpt_CellValueChanged(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Same routine as CellValidated, with the edited cell's coordinates.
            CellValueChangedOrValidedPrestationsProdRegrpt(sender, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Also reaches the helper, so one edit can trigger several helper calls.
        /// </summary>
        private void dtgViewForPrestationsProdRegrpt_CellValidated(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedPrestationsProdRegrpt(sender, e.RowIndex, e.ColumnIndex);
        }
        #endregion "'(réemploi de la méthode(EventHandler)'"
        #endregion "'*******************************************************'"

        #endregion "'DataGridView dtgPrestationsProdRegrpt'"

        #region "DataGridView dtgPrestationsQualitat"

        /// <summary>
        /// This grid's double click also sets the modified flag with ToFalse after the choice
        /// windows close, which the pack and regrouping grids do not do.
        /// </summary>
        private void dtgPrestationsQualitat_CellMouseDoubleClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {

            if (e.RowIndex >= 0) {

                var strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
                var strGestionProduit = strRenvStruGestionProduitNodeSelected();
                //--> pour avoir les variables à false à false partout, 1er
                strGestProdLoadForm.Initialize();

                TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
                TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestionProduit);

                // The choice windows run first. The flag call only happens once the helper
                // returns.
                ClassesDAO.GestionCodeProduit05.AppelFenetresChoixForPrestationsQualitat(ref strGestProdLoadForm, ref strGestionProduit, e.RowIndex, e.ColumnIndex);
                // Passes ToFalse for the PrestationsQualitat grid.
                SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadForm, EnumGridGestProd.PrestationsQualitat,
                    EnumSetFlagDataGrid.ToFalse);
            }
        }

        /// <summary>
        /// Right-click counterpart for the qualitative services grid: the same helper, followed by
        /// the same flag update.
        /// </summary>
        private void dtgPrestationsQualitat_CellMouseClick(System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm;
            ConstantsTypes.StruGestionProduit strGestionProduit;


            // Header clicks and left or middle clicks are ignored. Nothing is built for them.
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right) {

                strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
                strGestionProduit = strRenvStruGestionProduitNodeSelected();
                //--> pour avoir les variables à false à false partout, 1er
                strGestProdLoadForm.Initialize();

                TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
                TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestionProduit);

                ClassesDAO.GestionCodeProduit05.AppelFenetresChoixForPrestationsQualitat(ref strGestProdLoadForm, ref strGestionProduit, e.RowIndex, e.ColumnIndex);
                SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadForm, EnumGridGestProd.PrestationsQualitat,
                    EnumSetFlagDataGrid.ToFalse);
            }
        }

        #endregion "DataGridView dtgPrestationsQualitat"

        #endregion "procédure/fonction utilisées par les DataGridView"

    }

}
