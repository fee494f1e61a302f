/*
 * Loads, redisplays, saves, resets and deletes the degressive and volume tariff tables of the
 * selected product, and moves the two destination flags between the product record and their
 * checkboxes. Each button routine builds a fresh StruGestProdLoadForm and StruGestionProduit,
 * fills them through LoadStruGestProdLoadFormAndStruGestionProduitForTarifFrm, and calls a
 * ClassesDAO.GestionCodeProduit12 or GestionCodeProduit13 routine. When that routine succeeds, the
 * grids are rebuilt by LoadDataGridForTarifDegrVoluFrm, chosen by vlVpfTypeValorisation. The form
 * fields gvlNoEnregCurrentSauverVpeTarifDegr and gvlNoEnregCurrentSauverVpeTarifVolu hold the
 * record number left by the latest load, and the gbLoadGridPeriodeTarif flags stop the RowEnter
 * handlers while they are set.
 */
using BillingDAO;
using BillingDAO.Libraries;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;

using Enumere = BillingDAO.ConstantsTypes;
using TypeStruct = BillingDAO.ConstantsTypes;
using TablesDAO = BillingDAO.Tables;

namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : Form
    {
        #region Procedures utilisées dans la fonction Load

        /// <summary>
        /// Fills the load structure from the product's category, family and product code, then
        /// attaches this form's grid controls so later loaders write into them.
        /// </summary>
        private void TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref StruGestProdLoadForm strGestProdLoadFormArg, ref StruGestionProduit strGestionProduitArg)
        {
            strGestProdLoadFormArg.strCaf = strGestionProduitArg.strCaf.Clone();
            strGestProdLoadFormArg.strFam = strGestionProduitArg.strFam.Clone();

            strGestProdLoadFormArg.szCodeProduit = strGestionProduitArg.strPrd.vszPrdCodeProduit;
            strGestProdLoadFormArg.szTypeProduit = strGestionProduitArg.strCaf.vszCafCodeCategorie;
            // Category "TP" is stored under code category "FOAC", and any other category is copied
            // unchanged; for example, "FD" gives szCodeCategorie "FD".
            if (strGestionProduitArg.strCaf.vszCafCodeCategorie == "TP")
            {
                strGestProdLoadFormArg.szCodeCategorie = "FOAC";
            }
            else
            {
                strGestProdLoadFormArg.szCodeCategorie = strGestionProduitArg.strCaf.vszCafCodeCategorie;
            }
            // The valorisation type is set to 3 whatever the category is.
            strGestProdLoadFormArg.vlVpfTypeValorisation = 3;

            // DataGridView is a reference type, so these fields point to the form's own controls
            // rather than to separate grids.
            strGestProdLoadFormArg.grdDataGridAllEntAllDos = this.dtgActiviteAllEntAllDos;
            strGestProdLoadFormArg.grdDataGridEntDos = this.dtgActiviteEntDos;
            strGestProdLoadFormArg.grdDataGridHistoDossier = this.dtgDataHistoDos;
            strGestProdLoadFormArg.grdDataDistKmSiteDoss = this.dtgDataDistKmSiteDoss;
            strGestProdLoadFormArg.grdDataGridPrestationsPack = this.dtgPrestationsPack;
            strGestProdLoadFormArg.grdDataGridPrestationsQualitat = this.dtgPrestationsQualitat;
            strGestProdLoadFormArg.grdDataGridPrestationsProdRegrpt = this.dtgPrestationsProdRegrpt;
            strGestProdLoadFormArg.grdDataGridProduitCategComptable = this.dtgProduitCategComptable;
        }

        #endregion

        #region Procedures / fonctions liées bout. Afficher/Save/Raz tarifs dégr/vol.

        /// <summary>
        /// The boolean arguments only steer how the structures are filled; which grid gets reloaded
        /// depends on vlVpfTypeValorisation. TierValoriseeProduit reloads the degressive grids,
        /// TierValoriseeFD reloads the volume grids, and any other value redisplays nothing.
        /// </summary>
        private void ReafficherTableauPeriodeTarifDegrOrVoluFrm(bool bDegrArg, bool bVolArg)
        {
            StruGestProdLoadForm strGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            StruGestionProduit strGestionProduit = new StruGestionProduit(ArgumentsDAO, ClassesDAO);

            this.LoadStruGestProdLoadFormAndStruGestionProduitForTarifFrm(ref strGestProdLoadForm, ref strGestionProduit, bDegrArg, bVolArg);

            switch (strGestProdLoadForm.vlVpfTypeValorisation)
            {
                case (int)Enumere.EnumTierTypeValorisation.TierValoriseeProduit:
                    this.LoadDataGridForTarifDegrVoluFrm(ref strGestionProduit, true, false);
                    break;
                case (int)Enumere.EnumTierTypeValorisation.TierValoriseeFD:
                    this.LoadDataGridForTarifDegrVoluFrm(ref strGestionProduit, false, true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// bEnregOrRaz starts false, so an enum value that is neither Save nor Raz, or a failed
        /// save or reset, leaves the grids untouched.
        /// </summary>
        private void SaveOrRazTableauxTarifDegrOrVoluFrm(bool bDegrArg, bool bVolArg, EnumSaveRazDataGrid enumSaveRazDataGridArg)
        {
            StruGestProdLoadForm strGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            StruGestionProduit strGestionProduit = new StruGestionProduit(ArgumentsDAO, ClassesDAO);
            bool bEnregOrRaz = false;
            string szCaptionGroupBox = "";

            this.LoadStruGestProdLoadFormAndStruGestionProduitForTarifFrm(ref strGestProdLoadForm, ref strGestionProduit, bDegrArg, bVolArg);

            if (enumSaveRazDataGridArg == EnumSaveRazDataGrid.Save)
            {
                // The coherence check and the save are one call, and its boolean result decides
                // whether the grids are reloaded.
                bEnregOrRaz = ClassesDAO.GestionCodeProduit12.bTesterCoherenceEnregistrerTarifDegrAndVolu(ref strGestProdLoadForm, ref strGestionProduit);
            }
            else if (enumSaveRazDataGridArg == EnumSaveRazDataGrid.Raz)
            {
                // The volume test comes second, so its group box caption wins when both flags are
                // true; when neither flag is set, the reset routine gets an empty caption.
                if (bDegrArg)
                {
                    szCaptionGroupBox = grpDataGridsTarifDegr.Text;
                }
                if (bVolArg)
                {
                    szCaptionGroupBox = grpDataGridsTarifVolu.Text;
                }

                bEnregOrRaz = ClassesDAO.GestionCodeProduit12.bRazGridProduitTarifDegrAndVolu(ref strGestProdLoadForm, ref strGestionProduit, szCaptionGroupBox);
            }
            // After a successful save or reset, the same valorisation switch as the redisplay
            // routine picks the grids to rebuild.
            if (bEnregOrRaz)
            {
                switch (strGestProdLoadForm.vlVpfTypeValorisation)
                {
                    case ((int)Enumere.EnumTierTypeValorisation.TierValoriseeProduit):
                        this.LoadDataGridForTarifDegrVoluFrm(ref strGestionProduit, true, false);
                        break;
                    case ((int)Enumere.EnumTierTypeValorisation.TierValoriseeFD):
                        this.LoadDataGridForTarifDegrVoluFrm(ref strGestionProduit, false, true);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Deletes one tariff period through bSupprimerOnePeriodeTarifFOAC and, if that succeeds,
        /// rebuilds the grids matching the valorisation type and clears the matching modified flag.
        /// Nothing is reloaded when the deletion returns false.
        /// </summary>
        private void SupprimerTableauOnePeriodeTarifDegrOrVoluFrm(bool bDegrArg, bool bVolArg)
        {
            StruGestProdLoadForm strGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            StruGestionProduit strGestionProduit = new StruGestionProduit(ArgumentsDAO, ClassesDAO);

            this.LoadStruGestProdLoadFormAndStruGestionProduitForTarifFrm(ref strGestProdLoadForm, ref strGestionProduit, bDegrArg, bVolArg);

            if (ClassesDAO.GestionCodeProduit13.bSupprimerOnePeriodeTarifFOAC(ref strGestProdLoadForm))
            {
                switch (strGestProdLoadForm.vlVpfTypeValorisation)
                {
                    case ((int)Enumere.EnumTierTypeValorisation.TierValoriseeProduit):
                        LoadDataGridForTarifDegrVoluFrm(ref strGestionProduit, true, false);
                        // The flag is cleared on the structure and then passed through
                        // SetFlagsDataGridModifiedFromDataGridFrm for the same grid, so both agree
                        // after the reload.
                        strGestProdLoadForm.bModifDataGridPeriodeTarifDegr = false;
                        SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadForm, TypeStruct.EnumGridGestProd.PeriodeTarifDegr, TypeStruct.EnumSetFlagDataGrid.ToFalse);
                        break;
                    case ((int)Enumere.EnumTierTypeValorisation.TierValoriseeFD):
                        LoadDataGridForTarifDegrVoluFrm(ref strGestionProduit, false, true);
                        strGestProdLoadForm.bModifDataGridPeriodeTarifVolu = false;
                        SetFlagsDataGridModifiedFromDataGridFrm(ref strGestProdLoadForm, TypeStruct.EnumGridGestProd.PeriodeTarifVolu, TypeStruct.EnumSetFlagDataGrid.ToFalse);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The degressive and volume passes share one local structure, and Initialize runs before
        /// each pass so values from the first pass do not carry into the second. Each pass ends by
        /// storing vlVpeNoEnregCurrentSauver in its own form field, which the RowEnter handlers
        /// later overwrite.
        /// </summary>
        private void LoadDataGridForTarifDegrVoluFrm(ref StruGestionProduit strGestionProduitArg, bool bDegrArg, bool bVoluArg)
        {
            StruGestProdLoadForm strGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

            if (bDegrArg)
            {
                strGestProdLoadForm.Initialize();

                this.TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
                this.TransfererDatasToStruGestProdLoadFormTarifDegrFrm(ref strGestProdLoadForm, ref strGestionProduitArg);

                this.LoadDataGridPeriodesAndTarifsDegrAndVoluFrm(ref strGestProdLoadForm, ref strGestionProduitArg);

                gvlNoEnregCurrentSauverVpeTarifDegr = strGestProdLoadForm.vlVpeNoEnregCurrentSauver;
            }

            if (bVoluArg)
            {
                strGestProdLoadForm.Initialize();

                this.TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
                this.TransfererDatasToStruGestProdLoadFormTarifVolu(ref strGestProdLoadForm, ref strGestionProduitArg);

                this.LoadDataGridPeriodesAndTarifsDegrAndVoluFrm(ref strGestProdLoadForm, ref strGestionProduitArg);

                gvlNoEnregCurrentSauverVpeTarifVolu = strGestProdLoadForm.vlVpeNoEnregCurrentSauver;
            }

            // The tab is captioned and shown after the passes, including when both flags are false
            // and no grid was loaded.
            this.clsTabTarifDegrVolu.tabPage.Text = "Tarif dégressif";
            this.AfficherTabPageFrm(ref this.clsTabTarifDegrVolu);
        }

        /// <summary>
        /// Reloads the degressive forfait tariffs for the period row just entered. The handler does
        /// nothing while gbLoadGridPeriodeTarifDegr is set, when the row index is negative, or when
        /// the grid has no rows.
        /// </summary>
        private void dtgPeriodeTarifDegr_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (!gbLoadGridPeriodeTarifDegr)
            {
                StruGestProdLoadForm strGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

                if (e.RowIndex >= 0)
                {
                    if (dtgPeriodeTarifDegr.Rows.Count > 0)
                    {
                        // The product comes from the currently selected node, not from a stored
                        // copy.
                        StruGestionProduit strGestionProduit = this.strRenvStruGestionProduitNodeSelected();

                        strGestProdLoadForm.Initialize();
                        // Both construction flags are set to true after Initialize, because
                        // Initialize would otherwise reset them before the tariff grid is loaded.
                        strGestProdLoadForm.bTableauTarifConstruit = true;
                        strGestProdLoadForm.bTableauPeriodeConstruit = true;

                        int viIndexLigneSelect = e.RowIndex;

                        // Recherche en base à partir de la ligne sélectionnée
                        this.TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
                        this.TransfererDatasToStruGestProdLoadFormTarifDegrFrm(ref strGestProdLoadForm, ref strGestionProduit);
                        // Copies the grid row at e.RowIndex into strOneLinePeriodeFOAC, which
                        // identifies the period whose tariffs are loaded next; for example,
                        // entering row 2 loads the period held in row 2.
                        ClassesDAO.GestionCodeProduit13.TransfertOneLineOnStruOneLinePeriodeFOACDataGrid(ref strGestProdLoadForm, ref strGestProdLoadForm.strOneLinePeriodeFOAC, viIndexLigneSelect);

                        this.LoadDataGridTarifForfaitaireDegrAndVoluFrm(ref strGestProdLoadForm, ref strGestionProduit);
                        gvlNoEnregCurrentSauverVpeTarifDegr = strGestProdLoadForm.vlVpeNoEnregCurrentSauver;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the degressive handler for the volume period grid, using the volume load flag,
        /// the volume transfer routine and the volume record-number field.
        /// </summary>
        private void dtgPeriodeTarifVolu_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (!gbLoadGridPeriodeTarifVolu)
            {
                StruGestProdLoadForm strGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

                if (e.RowIndex >= 0)
                {
                    if (dtgPeriodeTarifVolu.Rows.Count > 0)
                    {
                        StruGestionProduit strGestionProduit = this.strRenvStruGestionProduitNodeSelected();

                        strGestProdLoadForm.Initialize();
                        strGestProdLoadForm.bTableauTarifConstruit = true;
                        strGestProdLoadForm.bTableauPeriodeConstruit = true;

                        int viIndexLigneSelect = e.RowIndex;

                        // Recherche en base à partir de la ligne sélectionnée
                        this.TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
                        this.TransfererDatasToStruGestProdLoadFormTarifVolu(ref strGestProdLoadForm, ref strGestionProduit);
                        ClassesDAO.GestionCodeProduit13.TransfertOneLineOnStruOneLinePeriodeFOACDataGrid(ref strGestProdLoadForm, ref strGestProdLoadForm.strOneLinePeriodeFOAC, viIndexLigneSelect);

                        this.LoadDataGridTarifForfaitaireDegrAndVoluFrm(ref strGestProdLoadForm, ref strGestionProduit);
                        gvlNoEnregCurrentSauverVpeTarifVolu = strGestProdLoadForm.vlVpeNoEnregCurrentSauver;
                    }
                }
            }
        }
        #endregion

        #region Procedures Onglet Destination \ PTE (chkPtePrestationForMissionDevisPrestationNam et chkPtePrestationForEnteteDevisDimTravailNam)

        /// <summary>
        /// When bOnlyForPrestationMissionArg is true, the checkboxes are ignored: the header flag
        /// is stored as false and the mission flag as true. Otherwise each flag is read from its
        /// checkbox, with false passed as the fallback value, and stored as an integer through
        /// iRenvIntegerWithBoolean.
        /// </summary>
        private void EnregCtrlDestinationPrestationOnPteDevisFrm(ref TablesDAO.TableProduitTer strPteArg, bool bOnlyForPrestationMissionArg)
        {
            // Si tarifs spécifiques en ligne de devis FD et/ou tarif spécifique de la mission en Prestation alors impossible de TRUE sur chk PtePrestationForEnteteDevisDimTravailNam
            if (bOnlyForPrestationMissionArg)
            {
                strPteArg.viPtePrestationForEnteteDevisDimTravailNam = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                strPteArg.viPtePrestationForMissionDevisPrestationNam = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
            }
            else
            {
                strPteArg.viPtePrestationForEnteteDevisDimTravailNam = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationForEnteteDevisDimTravailNam, false));
                strPteArg.viPtePrestationForMissionDevisPrestationNam = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPtePrestationForMissionDevisPrestationNam, false));
            }
        }

        /// <summary>
        /// Does the reverse of the save routine: each integer flag is turned back into a boolean
        /// and then into a checkbox state through bChkNullFalse.
        /// </summary>
        private void LoadCtrlDestinationPrestationWithPteDevisFrm(ref TablesDAO.TableProduitTer strPteArg)
        {
            chkPtePrestationForEnteteDevisDimTravailNam.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPteArg.viPtePrestationForEnteteDevisDimTravailNam));
            chkPtePrestationForMissionDevisPrestationNam.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPteArg.viPtePrestationForMissionDevisPrestationNam));
        }

        #endregion
    }
}
