/*
 * Loads and tracks the data grids and tab pages of the product-code form. Each grid loader raises
 * that grid's loading flag, hands a StruGestProdLoadForm and StruGestionProduit pair to a
 * ClassesDAO.GestionCodeProduitNN helper, lowers the flag, then copies the grid's modification
 * flag from the structure into a form field. The cell and row handlers of the volumetric tariff
 * grid test the loading flag, so events raised while that grid is filled are skipped. The eleven
 * gbModifDataGrid fields are the form's shared modified state; they are cleared together and
 * tested together. Tab pages are removed and re-added through ClsTabControl.bSupprime, and helpers
 * fill the structure with the degressive (type 1) or volumetric (type 2) grids and keys.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : Form
    {
        /// <summary>
        /// Common path for the three events of the volumetric tariff grid. Nothing runs while
        /// gbLoadGridTarifsTarifsVolu is set; the two degressive/volumetric loaders below set that
        /// flag around their load for type 2, so events raised during filling never reach the
        /// helper. vlColumnIndexArg is null for row validation and the edited column for cell
        /// events, and it is forwarded unchanged to GestionCodeProduit12.
        /// </summary>
        private void CellValueChangedOrValidedTarifsTarifsVolu(System.Object sender, int lRowIndexArg, int? vlColumnIndexArg = null)
        {
            if (!gbLoadGridTarifsTarifsVolu)
            {
                // The structure is built before the new-row test, so it is simply dropped when the
                // method returns there.
                var strGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
                // A null sender skips the new-row test and goes on with lRowIndexArg as given. For
                // a grid sender, the empty insertion row at the bottom ends the call before any
                // data is gathered.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(sender))
                {
                    // Do nothing...
                }
                else if (((CustomDataGridView)sender).Rows[lRowIndexArg].IsNewRow)
                {
                    return;
                }

                // The product of the tree node selected right now is read again on every event, so
                // an edit always applies to the current selection.
                var strGestionProduit = strRenvStruGestionProduitNodeSelected();
                // Order matters: Initialize first, then the common form data, then the volumetric
                // fields (type 2, Volu grids, saved record number), which also clone the category
                // data from strGestionProduit.
                strGestProdLoadForm.Initialize();
                TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
                TransfererDatasToStruGestProdLoadFormTarifVolu(ref strGestProdLoadForm, ref strGestionProduit);
                // Both structures go by ref, so any modification flags the helper sets in
                // strGestProdLoadForm are visible to the next line.
                ClassesDAO.GestionCodeProduit12.dtgViewForDatasTarifForfaitaireDegrAndVoluValueChanged01(ref strGestProdLoadForm, ref strGestionProduit, lRowIndexArg, vlColumnIndexArg);
                // With ToFalse the grid argument never matches, so only flags that are true in the
                // structure are copied into the form. Example: the helper sets
                // bModifDataGridTarifsTarifsVolu to true, then gbModifDataGridTarifsTarifsVolu
                // becomes true; if it stays false, an earlier true in the form field is kept.
                SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadForm, BillingDAO.ConstantsTypes.EnumGridGestProd.TarifsTarifsVolu, BillingDAO.ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
            }
        }

        /// <summary>
        /// Passes a null column so the helper receives a row-level call; the loading flag is tested
        /// here and again inside the shared method.
        /// </summary>
        private void dtgViewForTarifsTarifsVolu_RowValidating(System.Object sender, DataGridViewCellCancelEventArgs args)
        {
            if (!gbLoadGridTarifsTarifsVolu)
            {
                CellValueChangedOrValidedTarifsTarifsVolu(sender, args.RowIndex, null);
            }
        }

        private void dtgViewForTarifsTarifsVolu_CellValueChanged(System.Object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedTarifsTarifsVolu(sender, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Shares the path with CellValueChanged, so one edit that raises both events can call the
        /// helper twice with the same row and column.
        /// </summary>
        private void dtgViewForTarifsTarifsVolu_CellValidated(System.Object sender, DataGridViewCellEventArgs e)
        {
            CellValueChangedOrValidedTarifsTarifsVolu(sender, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Type 1 is degressive and type 2 volumetric; for that type both the period grid and the
        /// tariff grid get their loading flags, so handlers that test them skip events raised
        /// during the load. Any other type raises no flag but the load below still runs.
        /// </summary>
        private void LoadDataGridPeriodesAndTarifsDegrAndVoluFrm(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            switch (strGestProdLoadFormArg.vlVpfTypeValorisation)
            {
                case 1: // vbUse VPF_DEGRESSIF_DEVIS
                       {

                            gbLoadGridTarifsTarifsDegr = true;
                            gbLoadGridPeriodeTarifDegr = true;
                            break;
                       }

                case 2: // vbUse VPF_VOLUMETRIQUE_DEVIS
                       {
                            gbLoadGridTarifsTarifsVolu = true;
                            gbLoadGridPeriodeTarifVolu = true;
                            break;
                       }

            }

            // Loads periods and tariffs through GestionCodeProduit12 with both structures by ref,
            // so the modification flags it leaves in strGestProdLoadFormArg are read by the switch
            // below.
            ClassesDAO.GestionCodeProduit12.ChargerTableauDatasPeriodesAndTarifsDegrAndVolu(ref strGestProdLoadFormArg, ref strGestionProduitArg);
            // Loading flags are lowered only after the load returns, then both grids' modification
            // flags are copied with ToTrue, which assigns the structure's value even when it is
            // false. Example: the load leaves bModifDataGridPeriodeTarifVolu false, so
            // gbModifDataGridPeriodeTarifVolu is set to false and an earlier true is cleared. Any
            // other type lowers nothing and copies nothing.
            switch (strGestProdLoadFormArg.vlVpfTypeValorisation)
            {
                case 1: // vbUse VPF_DEGRESSIF_DEVIS
                       {
                            gbLoadGridTarifsTarifsDegr = false;
                            gbLoadGridPeriodeTarifDegr = false;
                            SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadFormArg, EnumGridGestProd.PeriodeTarifDegr, EnumSetFlagDataGrid.ToTrue);
                            SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadFormArg, EnumGridGestProd.TarifsTarifsDegr, EnumSetFlagDataGrid.ToTrue);
                            break;
                       }

                case 2: // vbUse VPF_VOLUMETRIQUE_DEVIS
                       {
                            gbLoadGridTarifsTarifsVolu = false;
                            gbLoadGridPeriodeTarifVolu = false;
                            SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadFormArg, EnumGridGestProd.PeriodeTarifVolu, EnumSetFlagDataGrid.ToTrue);
                            SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadFormArg, EnumGridGestProd.TarifsTarifsVolu, EnumSetFlagDataGrid.ToTrue);
                            break;
                       }

            }

        }

        /// <summary>
        /// Same shape as the period loader but only the tariff grid of the chosen type is guarded,
        /// so events from the period grid still run during this load.
        /// </summary>
        private void LoadDataGridTarifForfaitaireDegrAndVoluFrm(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            switch (strGestProdLoadFormArg.vlVpfTypeValorisation)
            {
                case 1: // vbUse VPF_DEGRESSIF_DEVIS
                       {
                            gbLoadGridTarifsTarifsDegr = true;
                            break;
                       }

                case 2: // vbUse VPF_VOLUMETRIQUE_DEVIS
                       {
                            gbLoadGridTarifsTarifsVolu = true;
                            break;
                       }

            }

            // Loads the flat-rate tariffs through GestionCodeProduit12; the type read afterwards
            // is the one left in the structure, since it is passed by ref.
            ClassesDAO.GestionCodeProduit12.ChargerTableauDatasTarifForfaitaireDegrAndVolu(ref strGestProdLoadFormArg, ref strGestionProduitArg);
            switch (strGestProdLoadFormArg.vlVpfTypeValorisation)
            {
                case 1: // vbUse VPF_DEGRESSIF_DEVIS
                       {
                            gbLoadGridTarifsTarifsDegr = false;
                            SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadFormArg, EnumGridGestProd.TarifsTarifsDegr, EnumSetFlagDataGrid.ToTrue);
                            break;
                       }

                case 2: // vbUse VPF_VOLUMETRIQUE_DEVIS
                       {
                            gbLoadGridTarifsTarifsVolu = false;
                            SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadFormArg, EnumGridGestProd.TarifsTarifsVolu, EnumSetFlagDataGrid.ToTrue);
                            break;
                       }

            }

        }

        /// <summary>
        /// Raise flag, load through GestionCodeProduit06, copy the modification flag with ToTrue,
        /// lower flag. Here the flag is lowered after the copy, unlike the degressive/volumetric
        /// loaders; SetFlagsDataGridModifiedFromDataGridFrm reads no loading flag, so both orders
        /// leave the same fields.
        /// </summary>
        private void LoadDataGridHistoriquePrestationsPackFrm(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            gbLoadGridPrestationsPack = true;
            ClassesDAO.GestionCodeProduit06.ChargerTableauHistoriquePrestationsPack(ref strGestProdLoadFormArg, ref strGestionProduitArg);
            SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadFormArg, EnumGridGestProd.PrestationsPack, EnumSetFlagDataGrid.ToTrue);
            gbLoadGridPrestationsPack = false;
        }

        /// <summary>
        /// Only the form structure reaches GestionCodeProduit14; strGestionProduitArg is accepted
        /// but not used here.
        /// </summary>
        private void LoadDataGridTarifActiviteAllEntAllDosFrm(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            gbLoadGridActiviteAllEntAllDos = true;
            ClassesDAO.GestionCodeProduit14.ChargerTableauTarifActiviteAllEntAllDos(ref strGestProdLoadFormArg);
            SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadFormArg, EnumGridGestProd.ActiviteAllEntAllDos, EnumSetFlagDataGrid.ToTrue);
            gbLoadGridActiviteAllEntAllDos = false;
        }

        /// <summary>
        /// As with the all-entities loader, only the form structure is passed, here to
        /// GestionCodeProduit03.
        /// </summary>
        private void LoadDataGridTarifActiviteEntDosFrm(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            gbLoadGridActiviteEntDos = true;
            ClassesDAO.GestionCodeProduit03.ChargerTableauTarifActiviteEntDos(ref strGestProdLoadFormArg);
            SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadFormArg, EnumGridGestProd.ActiviteEntDos, EnumSetFlagDataGrid.ToTrue);
            gbLoadGridActiviteEntDos = false;
        }

        /// <summary>
        /// Loads through GestionCodeProduit08 with both structures, then copies the
        /// accounting-category flag with ToTrue.
        /// </summary>
        private void LoadDataGridHistoriqueProduitCategComptableFrm(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            gbLoadGridProduitCategComptable = true;
            ClassesDAO.GestionCodeProduit08.ChargerTableauHistoriqueProduitCategComptable(ref strGestProdLoadFormArg, ref strGestionProduitArg);
            SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadFormArg, EnumGridGestProd.ProduitCategComptable, EnumSetFlagDataGrid.ToTrue);
            gbLoadGridProduitCategComptable = false;
        }

        /// <summary>
        /// strGestionProduitArg is not passed on; GestionCodeProduit07 gets only the form
        /// structure.
        /// </summary>
        private void LoadDataGridHistoOneDossierFrm(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            gbLoadGridDataHistoOneDos = true;
            ClassesDAO.GestionCodeProduit07.ChargerTableauDatasHistoOneDossier(ref strGestProdLoadFormArg);
            SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadFormArg, EnumGridGestProd.DataHistoDos, EnumSetFlagDataGrid.ToTrue);
            gbLoadGridDataHistoOneDos = false;
        }

        /// <summary>
        /// Loads through GestionCodeProduit05 with both structures under its own loading flag.
        /// </summary>
        private void LoadDataGridHistoriquePrestationsQualitatFrm(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            gbLoadGridPrestationsQualitat = true;
            ClassesDAO.GestionCodeProduit05.ChargerTableauHistoriquePrestationsQualitat(ref strGestProdLoadFormArg, ref strGestionProduitArg);
            SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadFormArg, EnumGridGestProd.PrestationsQualitat, EnumSetFlagDataGrid.ToTrue);
            gbLoadGridPrestationsQualitat = false;
        }

        /// <summary>
        /// Loads through GestionCodeProduit09 with both structures under its own loading flag.
        /// </summary>
        private void LoadDataGridHistoriquePrestationsProdRegrptFrm(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            gbLoadGridPrestationsProdRegrpt = true;
            ClassesDAO.GestionCodeProduit09.ChargerTableauHistoriquePrestationsProdRegrpt(ref strGestProdLoadFormArg, ref strGestionProduitArg);
            SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadFormArg, EnumGridGestProd.PrestationsProdRegrpt, EnumSetFlagDataGrid.ToTrue);
            gbLoadGridPrestationsProdRegrpt = false;
        }

        /// <summary>
        /// Each of the eleven tests reads as structure flag OR (ToTrue AND this grid), since
        /// &amp;&amp; binds tighter than ||. A flag that is true in the structure is always copied,
        /// whatever the arguments; a false is copied only for the named grid with ToTrue. So no
        /// call here can turn a form field true unless the structure holds true, and ToFalse never
        /// clears anything.
        /// </summary>
        private void SetFlagsDataGridModifiedFromDataGridFrm(ref StruGestProdLoadForm strGestProdLoadFormArg, EnumGridGestProd enumGridGestProdArg, EnumSetFlagDataGrid enumSetFlagDataGridArg)
        {
            if (strGestProdLoadFormArg.bModifDataGridPeriodeTarifDegr || enumSetFlagDataGridArg == EnumSetFlagDataGrid.ToTrue && enumGridGestProdArg == EnumGridGestProd.PeriodeTarifDegr)
            {
                gbModifDataGridPeriodeTarifDegr = strGestProdLoadFormArg.bModifDataGridPeriodeTarifDegr;
            }

            if (strGestProdLoadFormArg.bModifDataGridPeriodeTarifVolu || enumSetFlagDataGridArg == EnumSetFlagDataGrid.ToTrue && enumGridGestProdArg == EnumGridGestProd.PeriodeTarifVolu)
            {
                gbModifDataGridPeriodeTarifVolu = strGestProdLoadFormArg.bModifDataGridPeriodeTarifVolu;
            }

            if (strGestProdLoadFormArg.bModifDataGridTarifsTarifsDegr || enumSetFlagDataGridArg == EnumSetFlagDataGrid.ToTrue && enumGridGestProdArg == EnumGridGestProd.TarifsTarifsDegr)
            {
                gbModifDataGridTarifsTarifsDegr = strGestProdLoadFormArg.bModifDataGridTarifsTarifsDegr;
            }

            if (strGestProdLoadFormArg.bModifDataGridTarifsTarifsVolu || enumSetFlagDataGridArg == EnumSetFlagDataGrid.ToTrue && enumGridGestProdArg == EnumGridGestProd.TarifsTarifsVolu)
            {
                gbModifDataGridTarifsTarifsVolu = strGestProdLoadFormArg.bModifDataGridTarifsTarifsVolu;
            }

            if (strGestProdLoadFormArg.bModifDataGridActiviteAllEntAllDos || enumSetFlagDataGridArg == EnumSetFlagDataGrid.ToTrue && enumGridGestProdArg == EnumGridGestProd.ActiviteAllEntAllDos)
            {
                gbModifDataGridActiviteAllEntAllDos = strGestProdLoadFormArg.bModifDataGridActiviteAllEntAllDos;
            }

            if (strGestProdLoadFormArg.bModifDataGridActiviteEntDos || enumSetFlagDataGridArg == EnumSetFlagDataGrid.ToTrue && enumGridGestProdArg == EnumGridGestProd.ActiviteEntDos)
            {
                gbModifDataGridActiviteEntDos = strGestProdLoadFormArg.bModifDataGridActiviteEntDos;
            }

            if (strGestProdLoadFormArg.bModifDataGridPrestationsPack || enumSetFlagDataGridArg == EnumSetFlagDataGrid.ToTrue && enumGridGestProdArg == EnumGridGestProd.PrestationsPack)
            {
                gbModifDataGridPrestationsPack = strGestProdLoadFormArg.bModifDataGridPrestationsPack;
            }

            if (strGestProdLoadFormArg.bModifDataGridPrestationsQualitat || enumSetFlagDataGridArg == EnumSetFlagDataGrid.ToTrue && enumGridGestProdArg == EnumGridGestProd.PrestationsQualitat)
            {
                gbModifDataGridPrestationsQualitat = strGestProdLoadFormArg.bModifDataGridPrestationsQualitat;
            }

            if (strGestProdLoadFormArg.bModifDataGridPrestationsProdRegrpt || enumSetFlagDataGridArg == EnumSetFlagDataGrid.ToTrue && enumGridGestProdArg == EnumGridGestProd.PrestationsProdRegrpt)
            {
                gbModifDataGridPrestationsProdRegrpt = strGestProdLoadFormArg.bModifDataGridPrestationsProdRegrpt;
            }

            if (strGestProdLoadFormArg.bModifDataGridProduitCategComptable || enumSetFlagDataGridArg == EnumSetFlagDataGrid.ToTrue && enumGridGestProdArg == EnumGridGestProd.ProduitCategComptable)
            {
                gbModifDataGridProduitCategComptable = strGestProdLoadFormArg.bModifDataGridProduitCategComptable;
            }

            if (strGestProdLoadFormArg.bModifDataGridDataHistoDos || enumSetFlagDataGridArg == EnumSetFlagDataGrid.ToTrue && enumGridGestProdArg == EnumGridGestProd.DataHistoDos)
            {
                gbModifDataGridDataHistoDos = strGestProdLoadFormArg.bModifDataGridDataHistoDos;
            }
        }

        /// <summary>
        /// Clears all eleven modification fields, so bAreFlagsDataGridModifiedTrueFrm returns false
        /// until some grid flag is copied in again.
        /// </summary>
        private void SetFlagsDataGridModifiedToFalseFrm()
        {
            gbModifDataGridPeriodeTarifDegr = false;
            gbModifDataGridPeriodeTarifVolu = false;
            gbModifDataGridTarifsTarifsDegr = false;
            gbModifDataGridTarifsTarifsVolu = false;
            gbModifDataGridActiviteAllEntAllDos = false;
            gbModifDataGridActiviteEntDos = false;
            gbModifDataGridPrestationsPack = false;
            gbModifDataGridPrestationsQualitat = false;
            gbModifDataGridPrestationsProdRegrpt = false;
            gbModifDataGridProduitCategComptable = false;
            gbModifDataGridDataHistoDos = false;
        }

        /// <summary>
        /// True when at least one of the eleven modification fields is set, false otherwise; the
        /// fields are only read.
        /// </summary>
        private bool bAreFlagsDataGridModifiedTrueFrm()
        {
            bool bAreFlagsDataGridModifiedTrueFrmRet = default;
            if (gbModifDataGridPeriodeTarifDegr || gbModifDataGridPeriodeTarifVolu || gbModifDataGridTarifsTarifsDegr || gbModifDataGridTarifsTarifsVolu || gbModifDataGridActiviteAllEntAllDos || gbModifDataGridActiviteEntDos || gbModifDataGridPrestationsPack || gbModifDataGridPrestationsQualitat || gbModifDataGridPrestationsProdRegrpt || gbModifDataGridProduitCategComptable || gbModifDataGridDataHistoDos)
            {
                bAreFlagsDataGridModifiedTrueFrmRet = true;
            }

            return bAreFlagsDataGridModifiedTrueFrmRet;
        }

        /// <summary>
        /// Hides onglet01, then removes each of the fifteen tab pages still in its collection.
        /// bSupprime records that a page is out of TabPages, so a page is never removed twice and
        /// AfficherTabPageFrm knows which pages to re-add. The control stays hidden until
        /// AfficherTabPageFrm runs.
        /// </summary>
        private void HideAllOnglets()
        {
            onglet01.Visible = false;
            if (!clsTabFamilleTP.bSupprime)
            {
                clsTabFamilleTP.bSupprime = true;
                onglet01.TabPages.Remove(clsTabFamilleTP.tabPage);
            }

            if (!clsTabTarifDegrVolu.bSupprime)
            {
                clsTabTarifDegrVolu.bSupprime = true;
                onglet01.TabPages.Remove(clsTabTarifDegrVolu.tabPage);
            }

            if (!clsTabFamilleFD.bSupprime)
            {
                clsTabFamilleFD.bSupprime = true;
                onglet01.TabPages.Remove(clsTabFamilleFD.tabPage);
            }

            if (!clsTabActivite01.bSupprime)
            {
                clsTabActivite01.bSupprime = true;
                onglet01.TabPages.Remove(clsTabActivite01.tabPage);
            }

            if (!clsTabActivite02.bSupprime)
            {
                clsTabActivite02.bSupprime = true;
                onglet01.TabPages.Remove(clsTabActivite02.tabPage);
            }

            if (!clsTabActivite03.bSupprime)
            {
                clsTabActivite03.bSupprime = true;
                onglet01.TabPages.Remove(clsTabActivite03.tabPage);
            }

            if (!clsTabActivite04.bSupprime)
            {
                clsTabActivite04.bSupprime = true;
                onglet01.TabPages.Remove(clsTabActivite04.tabPage);
            }

            if (!clsTabActivite05.bSupprime)
            {
                clsTabActivite05.bSupprime = true;
                onglet01.TabPages.Remove(clsTabActivite05.tabPage);
            }

            if (!clsTabFD02.bSupprime)
            {
                clsTabFD02.bSupprime = true;
                onglet01.TabPages.Remove(clsTabFD02.tabPage);
            }

            if (!clsTabPackNam02.bSupprime)
            {
                clsTabPackNam02.bSupprime = true;
                onglet01.TabPages.Remove(clsTabPackNam02.tabPage);
            }

            if (!clsTabQualitat02.bSupprime)
            {
                clsTabQualitat02.bSupprime = true;
                onglet01.TabPages.Remove(clsTabQualitat02.tabPage);
            }

            if (!clsTabRemise02.bSupprime)
            {
                clsTabRemise02.bSupprime = true;
                onglet01.TabPages.Remove(clsTabRemise02.tabPage);
            }

            if (!clsTabBULI02.bSupprime)
            {
                clsTabBULI02.bSupprime = true;
                onglet01.TabPages.Remove(clsTabBULI02.tabPage);
            }

            if (!clsTabDatasHistoHdd01.bSupprime)
            {
                clsTabDatasHistoHdd01.bSupprime = true;
                onglet01.TabPages.Remove(clsTabDatasHistoHdd01.tabPage);
            }

            if (!clsTabDistanceKM.bSupprime)
            {
                clsTabDistanceKM.bSupprime = true;
                onglet01.TabPages.Remove(clsTabDistanceKM.tabPage);
            }

        }

        /// <summary>
        /// Re-adds the page only when it was removed. TabPages.Add appends at the end, so the
        /// visible tab order follows the order of calls made after HideAllOnglets. The argument is
        /// passed by ref so the bSupprime update is written back to the field passed in.
        /// </summary>
        private void AfficherTabPageFrm(ref ClsTabControl clsTabControlArg)
        {
            if (clsTabControlArg.bSupprime)
            {
                onglet01.TabPages.Add(clsTabControlArg.tabPage);
                clsTabControlArg.bSupprime = false;
            }

            // The control is made visible even when the page was already present.
            onglet01.Visible = true;
        }

        /// <summary>
        /// Shows the BULI02 tab only when gbAffichageOptionsDevisPM is set; otherwise nothing
        /// changes, including onglet01's visibility.
        /// </summary>
        private void AfficherTabBULI02Frm()
        {
            if (gbAffichageOptionsDevisPM)
            {
                AfficherTabPageFrm(ref clsTabBULI02);
            }
        }

        /// <summary>
        /// Same gate on gbAffichageOptionsDevisPM for the third activity tab.
        /// </summary>
        private void AfficherTabActivite03Frm()
        {
            if (gbAffichageOptionsDevisPM)
            {
                AfficherTabPageFrm(ref clsTabActivite03);
            }
        }

        /// <summary>
        /// Same gate for the fourth activity tab.
        /// </summary>
        private void AfficherTabActivite04Frm()
        {
            if (gbAffichageOptionsDevisPM)
            {
                AfficherTabPageFrm(ref clsTabActivite04);
            }
        }

        /// <summary>
        /// Same gate for the fifth activity tab.
        /// </summary>
        private void AfficherTabActivite05Frm()
        {
            if (gbAffichageOptionsDevisPM)
            {
                AfficherTabPageFrm(ref clsTabActivite05);
            }
        }

        /// <summary>
        /// The category data is copied with Clone before the switch. A null category code becomes
        /// "" and matches no case; for any unmatched code the product, type and category strings
        /// keep the values they already had.
        /// </summary>
        private void TransfererDatasToStruGestProdLoadFormTarifDegrOrVolu(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            strGestProdLoadFormArg.strCaf = strGestionProduitArg.strCaf.Clone();
            switch (strGestionProduitArg.strCaf.vszCafCodeCategorie ?? "")
            {
                // BU and LI use the fixed product code "Info" instead of the product's own code;
                // type and category are both the category code.
                case "BU":
                    {
                        strGestProdLoadFormArg.szCodeProduit = "Info";
                        strGestProdLoadFormArg.szTypeProduit = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        strGestProdLoadFormArg.szCodeCategorie = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        break;
                    }

                case "LI":
                    {
                        strGestProdLoadFormArg.szCodeProduit = "Info";
                        strGestProdLoadFormArg.szTypeProduit = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        strGestProdLoadFormArg.szCodeCategorie = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        break;
                    }

                // TP keeps "TP" as type but replaces the category with the fixed "FOAC". Example:
                // category TP, product X gives code X, type TP, category FOAC.
                case "TP":
                    {
                        strGestProdLoadFormArg.szCodeProduit = strGestionProduitArg.strPrd.vszPrdCodeProduit;
                        strGestProdLoadFormArg.szTypeProduit = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        strGestProdLoadFormArg.szCodeCategorie = "FOAC";
                        break;
                    }

                // FD and every case below it take the product code from strPrd and use the
                // category code for both type and category.
                case "FD":
                    {
                        strGestProdLoadFormArg.szCodeProduit = strGestionProduitArg.strPrd.vszPrdCodeProduit;
                        strGestProdLoadFormArg.szTypeProduit = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        strGestProdLoadFormArg.szCodeCategorie = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        break;
                    }

                case "PACKNAM":
                    {
                        strGestProdLoadFormArg.szCodeProduit = strGestionProduitArg.strPrd.vszPrdCodeProduit;
                        strGestProdLoadFormArg.szTypeProduit = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        strGestProdLoadFormArg.szCodeCategorie = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        break;
                    }

                case "ECRITURENAM":
                    {
                        strGestProdLoadFormArg.szCodeProduit = strGestionProduitArg.strPrd.vszPrdCodeProduit;
                        strGestProdLoadFormArg.szTypeProduit = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        strGestProdLoadFormArg.szCodeCategorie = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        break;
                    }

                case "FACTURENAM":
                    {
                        strGestProdLoadFormArg.szCodeProduit = strGestionProduitArg.strPrd.vszPrdCodeProduit;
                        strGestProdLoadFormArg.szTypeProduit = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        strGestProdLoadFormArg.szCodeCategorie = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        break;
                    }

                case "COEFFQUALITATNAM":
                    {
                        strGestProdLoadFormArg.szCodeProduit = strGestionProduitArg.strPrd.vszPrdCodeProduit;
                        strGestProdLoadFormArg.szTypeProduit = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        strGestProdLoadFormArg.szCodeCategorie = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        break;
                    }

                case "QUALITATIFNAM":
                    {
                        strGestProdLoadFormArg.szCodeProduit = strGestionProduitArg.strPrd.vszPrdCodeProduit;
                        strGestProdLoadFormArg.szTypeProduit = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        strGestProdLoadFormArg.szCodeCategorie = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        break;
                    }

                case "RC":
                    {
                        strGestProdLoadFormArg.szCodeProduit = strGestionProduitArg.strPrd.vszPrdCodeProduit;
                        strGestProdLoadFormArg.szTypeProduit = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        strGestProdLoadFormArg.szCodeCategorie = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        break;
                    }

                case "RF":
                    {
                        strGestProdLoadFormArg.szCodeProduit = strGestionProduitArg.strPrd.vszPrdCodeProduit;
                        strGestProdLoadFormArg.szTypeProduit = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        strGestProdLoadFormArg.szCodeCategorie = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                        break;
                    }

            }

        }

        /// <summary>
        /// Common fields first, then the degressive ones: type 1, the saved degressive record
        /// number and both Degr grids. The affected-data text box is the same one the volumetric
        /// path uses.
        /// </summary>
        private void TransfererDatasToStruGestProdLoadFormTarifDegrFrm(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            TransfererDatasToStruGestProdLoadFormTarifDegrOrVolu(ref strGestProdLoadFormArg, ref strGestionProduitArg);
            strGestProdLoadFormArg.vlVpfTypeValorisation = 1; // VPF_DEGRESSIF
            strGestProdLoadFormArg.vlVpeNoEnregCurrentSauver = gvlNoEnregCurrentSauverVpeTarifDegr;
            strGestProdLoadFormArg.grdDataGridTarif = dtgTarifsTarifsDegr;
            strGestProdLoadFormArg.grdDataGridPeriode = dtgPeriodeTarifDegr;
            strGestProdLoadFormArg.txtTextBoxDonneesAffectees = txtDatasAffecteesTarifVolDegr;
        }

        /// <summary>
        /// Mirror of the degressive version: type 2, the saved volumetric record number and both
        /// Volu grids, with the same shared text box.
        /// </summary>
        private void TransfererDatasToStruGestProdLoadFormTarifVolu(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            TransfererDatasToStruGestProdLoadFormTarifDegrOrVolu(ref strGestProdLoadFormArg, ref strGestionProduitArg);
            // VPF_VOLUMETRIQUE
            strGestProdLoadFormArg.vlVpfTypeValorisation = 2;
            strGestProdLoadFormArg.vlVpeNoEnregCurrentSauver = gvlNoEnregCurrentSauverVpeTarifVolu;
            strGestProdLoadFormArg.grdDataGridTarif = dtgTarifsTarifsVolu;
            strGestProdLoadFormArg.grdDataGridPeriode = dtgPeriodeTarifVolu;
            strGestProdLoadFormArg.txtTextBoxDonneesAffectees = txtDatasAffecteesTarifVolDegr;
        }

        /// <summary>
        /// Both ref arguments are replaced with fresh values, so whatever the caller held before is
        /// discarded.
        /// </summary>
        private void LoadStruGestProdLoadFormAndStruGestionProduitForTarifFrm(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg, bool bDegrArg, bool bVolArg)
        {
            strGestProdLoadFormArg = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            strGestProdLoadFormArg.Initialize();
            strGestionProduitArg = strRenvStruGestionProduitNodeSelected();
            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);
            // strOneLinePeriodeFOAC is initialized here so it stays blank when the period grid has
            // no current row below.
            strGestProdLoadFormArg.strOneLinePeriodeFOAC.Initialize();
            // bVolArg is tested after bDegrArg, so passing both true gives type 2. With both false
            // the type is whatever the earlier calls left, and the switch may match neither case.
            if (bDegrArg)
            {
                strGestProdLoadFormArg.vlVpfTypeValorisation = 1; // VPF_DEGRESSIF
            }

            if (bVolArg)
            {
                strGestProdLoadFormArg.vlVpfTypeValorisation = 2; // VPF_VOLUMETRIQUE
            }

            switch (strGestProdLoadFormArg.vlVpfTypeValorisation)
            {
                case 1: // vbUse VPF_DEGRESSIF
                       {
                            TransfererDatasToStruGestProdLoadFormTarifDegrFrm(ref strGestProdLoadFormArg, ref strGestionProduitArg);
                            break;
                       }

                case 2: // vbUse VPF_VOLUMETRIQUE
                       {
                            TransfererDatasToStruGestProdLoadFormTarifVolu(ref strGestProdLoadFormArg, ref strGestionProduitArg);
                            break;
                       }

            }
            // Rows.Count and CurrentRow are tested first so that the index is only read when the grid has a current row.
            if (strGestProdLoadFormArg.grdDataGridPeriode.Rows.Count > 0 && strGestProdLoadFormArg.grdDataGridPeriode.CurrentRow != null && strGestProdLoadFormArg.grdDataGridPeriode.CurrentRow.Index >= 0)
            {
                // The current row's index of the chosen period grid tells GestionCodeProduit13
                // which line to copy into strOneLinePeriodeFOAC.
                int vlLigneCurrentSelect = strGestProdLoadFormArg.grdDataGridPeriode.CurrentRow.Index;
                ClassesDAO.GestionCodeProduit13.TransfertOneLineOnStruOneLinePeriodeFOACDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLinePeriodeFOAC, vlLigneCurrentSelect);
            }

        }

    }

}
