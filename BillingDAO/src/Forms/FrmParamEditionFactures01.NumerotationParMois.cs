/*
 * Lets the user edit the invoice numbering settings and the per-month and per-year counter grids
 * on this form. Each option, check box and text box change is written straight away: its handler
 * calls EnregistrerGetParamNumerotationFactresFrm, which finds or creates the dossier's
 * Params_Numerotation record, copies every control into it and updates it. The month grid is
 * created on demand, then its edits are checked row by row and cell by cell through
 * ClassesDAO.NuPerCpteurMois01. The Remove and Add helpers show or hide tab pages and tear down
 * the grids. The gb flags shared by these methods keep creation and event wiring idempotent and
 * stop validation handlers from running into each other.
 */
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.Forms;
using System.ComponentModel;
using ConstantsTypes = BillingDAO.ConstantsTypes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
    {
    public partial class FrmParamEditionFactures01 : System.Windows.Forms.Form
        {
        /// <summary>
        /// Month counter grid, built at run time by AddDataGridNuPerMois and disposed by
        /// RemoveTabPageNuPerParamNumMois; it is null or disposed whenever gbCreateDtgGridNuPerMois
        /// is false.
        /// </summary>
        private CustomDataGridView dtgGridNuPerMois;
        private CustomDataGridView dtgGridNuPerAnnee;
        /// <summary>
        /// Each gbCreate / gbAssociation flag records whether a grid exists or a handler set is
        /// attached, so the Add and Remove methods can be called repeatedly without creating a grid
        /// twice or double-subscribing or double-removing handlers.
        /// </summary>
        private bool gbCreateDtgGridNuPerAnnee;
        private bool gbAssociationEvenements01DtgGridNuPerAnneeFrm;
        private bool gbAssociationEvenements02DtgGridNuPerAnneeFrm;
        private bool gbCreateDtgGridNuPerMois;
        /// <summary>
        /// Set when focus leaves the month grid; while true, RowValidating skips its row check.
        /// </summary>
        private bool gbLeaveDtgGridNuPerMois;
        /// <summary>
        /// True only for the duration of dtgViewForNuPerMois_RowValidating, so the cell-level
        /// handler ignores any CellValidated raised inside that window and the row is not checked
        /// twice.
        /// </summary>
        private bool gbRowValidatingDtgGridNuPerMoisFrm;
        /// <summary>
        /// While true, RowValidating skips its check, the same way it does after a Leave.
        /// </summary>
        private bool gbLoadDtgGridNuPerMoisFrm;
        private bool gbAssociationEvenements01DtgGridNuPerMoisFrm;
        private bool gbAssociationEvenements02DtgGridNuPerMoisFrm;
        /// <summary>
        /// Gate for every save and reload handler in this file: while false, control changes are
        /// not written to the database and the grids are not reloaded.
        /// </summary>
        private bool gbCtrlFrm;
        internal TabControl TabControl1456;
        private TabPage TabPageNumFact;
        internal RadioButton OptNumFactPersonnalisee;
        internal RadioButton OptNumFactStandard;
        public TextBox TxtNuPerPrefixe;
        internal RadioButton OptNuPerFormatAnneeAAAA;
        internal RadioButton OptNuPerFormatAnneeAA;
        public TextBox TxtNuPerMoisChev;
        public TextBox TxtNuPerNombreCaracteres;
        internal RadioButton OptNuPerNumerotationParMois;
        internal RadioButton OptNuPerNumerotationParAnnee;
        private CheckBox ChkNuPerObligationLegaleRespectee;
        private TabControl TabCtrlNuPer;
        private TabPage TabPageNuPerParamNumAnnee;
        private TabPage TabPageNuPerParamNumMois;
        public TextBox TxtNuPerMoisPos1M;
        public TextBox TxtNuPerMoisPos7M;
        public TextBox TxtNuPerMoisPos6M;
        public TextBox TxtNuPerMoisPos5M;
        public TextBox TxtNuPerMoisPos4M;
        public TextBox TxtNuPerMoisPos3M;
        public TextBox TxtNuPerMoisPos2M;
        public TextBox TxtNuPerAnneePos6A;
        public TextBox TxtNuPerAnneePos5A;
        public TextBox TxtNuPerAnneePos4A;
        public TextBox TxtNuPerAnneePos3A;
        public TextBox TxtNuPerAnneePos2A;
        public TextBox TxtNuPerAnneePos1A;
        private Panel PanelDtgNuPerCompteurAnnee;
        private Panel PanelDtgNuPerCompteurMois;
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Only raises the flag; RowValidating reads it to decide whether to test the row.
        /// </summary>
        private void dtgViewForNuPerMois_Leave(object sender, System.EventArgs e)
            {
            gbLeaveDtgGridNuPerMois = true;
            }

        /// <summary>
        /// Reloads the month grid only when the last counter check set bRechargerTableauNuPerMois
        /// on the structure, so that the callers can always call it after a check.
        /// </summary>
        private void RechargerTableauForNuPerMoisFrm(ref StruModeleCrw strModeleCrwArg)
            {
            if (strModeleCrwArg.bRechargerTableauNuPerMois)
                {
                LoadGridNuPerMoisFrm(ref strModeleCrwArg);
                }
            }

        /// <summary>
        /// Checks the row being left against the counter rules. Example: if the test fails
        /// (abFlagOk false) and no reload was requested, the row change is cancelled and the
        /// current cell moves to column lNoZoneInError of that row. If the test fails but the grid
        /// was reloaded, the cancel is skipped, because the reload already replaced the rows.
        /// </summary>
        private void dtgViewForNuPerMois_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
            {
            // Raised before the check so that cell validations fired by the reload or by moving
            // the current cell are ignored by the other handler.
            gbRowValidatingDtgGridNuPerMoisFrm = true;
            if (!gbLeaveDtgGridNuPerMois && !gbLoadDtgGridNuPerMoisFrm)
                {
                // A fresh structure is filled from the form on each call, so the check always sees
                // the current control values.
                StruModeleCrw strModeleCrw = new StruModeleCrw(ArgumentsDAO, ClassesDAO);
                RensStruModeleCrwFrm(ref strModeleCrw);
                // The trailing true and the row index are passed through unchanged; the result and
                // the structure's lNoZoneInError / bRechargerTableauNuPerMois fields drive what
                // follows.
                bool abFlagOk = ClassesDAO.NuPerCpteurMois01.bTesterOneLineForForNuPerCompteurMois(ref strModeleCrw, args.RowIndex, true);
                // Must run before the test below, because the cancel decision depends on the
                // reload flag this step acts on.
                RechargerTableauForNuPerMoisFrm(ref strModeleCrw);
                if (!abFlagOk && !strModeleCrw.bRechargerTableauNuPerMois)
                    {
                    args.Cancel = true;
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridNuPerMois, args.RowIndex, strModeleCrw.lNoZoneInError, true);
                    }
                }

            // Cleared on every path, including when the check was skipped, so later cell
            // validations are handled again.
            gbRowValidatingDtgGridNuPerMoisFrm = false;
            }

        /// <summary>
        /// Index-based worker: builds a current structure, lets the counter class handle the edited
        /// cell, then reloads the grid if that handling asked for it.
        /// </summary>
        private void dtgViewForNuPerMois_CellValidated(int lRowIndexArg, int lColumnIndexArg)
            {
            var strModeleCrw = new StruModeleCrw(ArgumentsDAO, ClassesDAO);
            RensStruModeleCrwFrm(ref strModeleCrw);
            ClassesDAO.NuPerCpteurMois01.dtgViewForNuPerCompteurMoisCellValidated01(ref strModeleCrw, lRowIndexArg, lColumnIndexArg);
            RechargerTableauForNuPerMoisFrm(ref strModeleCrw);
            }

        /// <summary>
        /// Grid event entry point. It does nothing during row validation, and it skips the
        /// placeholder new row, which has no counter record yet to validate.
        /// </summary>
        private void dtgViewForNuPerMois_CellValidated(object sender, DataGridViewCellEventArgs e)
            {
            if (!gbRowValidatingDtgGridNuPerMoisFrm)
                {
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                    return;
                dtgViewForNuPerMois_CellValidated(e.RowIndex, e.ColumnIndex);
                }
            }

        /// <summary>
        /// Idempotent setup of the month grid in three stages: create once, attach display handlers
        /// once, then attach validation handlers and set ReadOnly according to the user's rights.
        /// Every call re-evaluates ReadOnly, so rights or setting changes take effect on the next
        /// call.
        /// </summary>
        private void AddDataGridNuPerMois()
            {
            if (!gbCreateDtgGridNuPerMois)
                {
                dtgGridNuPerMois = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
                // A control has a single parent, so the following Add to the panel moves the grid
                // out of the form's collection; the panel is where it ends up.
                Controls.Add(dtgGridNuPerMois);
                PanelDtgNuPerCompteurMois.Controls.Add(dtgGridNuPerMois);
                // With Fill docking the panel's layout sizes the grid; the location, margin and
                // size below are the values the grid carries alongside that.
                dtgGridNuPerMois.Dock = DockStyle.Fill;
                Point localPoint9350() { Point arglocation = new Point(); arglocation.X = 2; arglocation.Y = 2; return arglocation; }

                dtgGridNuPerMois.Location = localPoint9350();
                Padding localPadding9392() { Padding argmargin = new Padding(); argmargin.Bottom = 3; argmargin.Left = 3; argmargin.Right = 3; argmargin.Top = 3; return argmargin; }

                dtgGridNuPerMois.Margin = localPadding9392();
                Size localSize9433() { Size argsize = new Size(); argsize.Width = 700; argsize.Height = 550; return argsize; }

                dtgGridNuPerMois.Size = localSize9433();
                gbCreateDtgGridNuPerMois = true;
                }

            // Display and parsing handlers are shared with other grids of the form and are
            // attached regardless of edit rights.
            if (!gbAssociationEvenements01DtgGridNuPerMoisFrm)
                {
                dtgGridNuPerMois.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
                dtgGridNuPerMois.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
                dtgGridNuPerMois.CellLeave += dtgDataGridView_CellLeave;
                dtgGridNuPerMois.CellFormatting += dtgDataGridView_CellFormatting;
                dtgGridNuPerMois.CellParsing += dtgDataGridView_CellParsing;
                gbAssociationEvenements01DtgGridNuPerMoisFrm = true;
                }

            // The validation handlers are attached only when this rights test passes; otherwise
            // the grid is simply read-only. Handlers attached on an earlier call stay until
            // RemoveAssociationEvenement02DtgGridMois runs.
            if (bDroitModifDtgGridCompteurMoisAnnee(ConstantsTypes.Enums.EnumSansTestObligRespectee.No))
                {
                if (!gbAssociationEvenements02DtgGridNuPerMoisFrm)
                    {
                    dtgGridNuPerMois.CellValidated += dtgViewForNuPerMois_CellValidated;
                    dtgGridNuPerMois.RowValidating += dtgViewForNuPerMois_RowValidating;
                    dtgGridNuPerMois.Leave += dtgViewForNuPerMois_Leave;
                    dtgGridNuPerMois.GotFocus += dtgViewForNuPerMois_GotFocus;
                    gbAssociationEvenements02DtgGridNuPerMoisFrm = true;
                    }

                // Even with the right to edit, the grid is locked when this boolean setting, read
                // from the local settings for the section and key shown, is true.
                if (ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "MA_VERR_COMPTEURS"))
                    {
                    dtgGridNuPerMois.ReadOnly = true;
                    }
                else
                    {
                    dtgGridNuPerMois.ReadOnly = false;
                    }
                }
            else
                {
                dtgGridNuPerMois.ReadOnly = true;
                }
            }

        /// <summary>
        /// Like every text box Validated handler down to TxtNuPerAnneePos1A_Validated, this one
        /// saves the whole numbering record, not only the field that changed, and only when
        /// gbCtrlFrm is set.
        /// </summary>
        private void TxtNuPerPrefixe_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerMoisChev_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerNombreCaracteres_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerMoisPos1M_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerMoisPos7M_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerMoisPos6M_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerMoisPos5M_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerMoisPos4M_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerMoisPos3M_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerMoisPos2M_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerAnneePos6A_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerAnneePos5A_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerAnneePos4A_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerAnneePos3A_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerAnneePos2A_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void TxtNuPerAnneePos1A_Validated(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        /// <summary>
        /// Runs before the Validated save for this box, so the integer handling of the text is done
        /// first; the cancel argument is not set, so focus is never held here.
        /// </summary>
        private void TxtNuPerMoisChev_Validating(object sender, CancelEventArgs e)
            {
            ClassesDAO.Library.OnEventValidatingTextBoxInteger(ref TxtNuPerMoisChev);
            }

        private void TxtNuPerNombreCaracteres_Validating(object sender, CancelEventArgs e)
            {
            ClassesDAO.Library.OnEventValidatingTextBoxInteger(ref TxtNuPerNombreCaracteres);
            }

        /// <summary>
        /// Option changes save first and then redisplay, so the display is rebuilt from the values
        /// just written.
        /// </summary>
        private void OptNumFactPersonnalisee_CheckedChanged(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                AfficheDatasNumerotationFacturesFrm();
                }
            }

        /// <summary>
        /// Switching between the two radio buttons raises CheckedChanged on both, so this save and
        /// redisplay run once for each of them.
        /// </summary>
        private void OptNumFactStandard_CheckedChanged(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                AfficheDatasNumerotationFacturesFrm();
                }
            }

        /// <summary>
        /// Year-format options only save; nothing on screen depends on them here.
        /// </summary>
        private void OptNuPerFormatAnneeAAAA_CheckedChanged(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void OptNuPerFormatAnneeAA_CheckedChanged(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                }
            }

        private void OptNuPerNumerotationParMois_CheckedChanged(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                AfficheDatasNumerotationFacturesFrm();
                }
            }

        private void OptNuPerNumerotationParAnnee_CheckedChanged(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                AfficheDatasNumerotationFacturesFrm();
                }
            }

        /// <summary>
        /// Only reloads the month grid with the current form values; nothing is saved.
        /// </summary>
        private void ChkNuPerAffAllMonths_CheckedChanged(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                var strModeleCrw = new StruModeleCrw(ArgumentsDAO, ClassesDAO);
                RensStruModeleCrwFrm(ref strModeleCrw);
                LoadGridNuPerMoisFrm(ref strModeleCrw);
                }
            }

        /// <summary>
        /// Same as the month variant, but reloads the year grid.
        /// </summary>
        private void ChkNuPerAffAllYears_CheckedChanged(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                var strModeleCrw = new StruModeleCrw(ArgumentsDAO, ClassesDAO);
                RensStruModeleCrwFrm(ref strModeleCrw);
                LoadGridNuPerAnneeFrm(ref strModeleCrw);
                }
            }

        /// <summary>
        /// The legal obligation box saves and redisplays, as the numbering mode options do.
        /// </summary>
        private void ChkNuPerObligationLegaleRespectee_CheckedChanged(object sender, EventArgs e)
            {
            if (gbCtrlFrm)
                {
                EnregistrerGetParamNumerotationFactresFrm();
                AfficheDatasNumerotationFacturesFrm();
                }
            }

        /// <summary>
        /// Writes every numbering control into the Params_Numerotation record of the dossier
        /// selected in the header filter. It opens the database, finds the dossier by code, finds
        /// its numbering record or inserts a new one, fills the fields from the controls, updates
        /// the record and closes the database. If the dossier is not found, nothing is written, but
        /// the database is still closed.
        /// </summary>
        private void EnregistrerGetParamNumerotationFactresFrm()
            {
            var oGererBaseSql = new GererBaseDonneeSqlADODB(ArgumentsDAO, ClassesDAO);
            var oDetDos = new TableDossiers();
            var oDetNum = new TableParams_Numerotation();
            var strModeleCrw = new StruModeleCrw(ArgumentsDAO, ClassesDAO);
            RensStruModeleCrwFrm(ref strModeleCrw);
            // The connection is opened through strModeleCrw.strArg, and the same argument is used
            // for the insert, the update and the close below.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrw.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            oDetDos.vszDosCodeDossier = ArgumentsDAO.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            if (ClassesDAO.RechEnregTables03.bRechEnregTableDossiersWithCodeSqlConnection(oDetDos, oGererBaseSql))
                {
                // The numbering record is searched by the dossier's record number.
                oDetNum.vlPanNoEnregDos = oDetDos.vlDosNoEnreg;
                if (!(ClassesDAO.RechEnregTables03.bRechEnregTableParams_NumerotationSqlConnection(oDetNum, oGererBaseSql)))
                    {
                    // No numbering record exists yet, so one is inserted, tied to the dossier's
                    // number and GUID under a new GUID.
                    string vszGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
                    oDetNum.vlPanNoEnregDos = oDetDos.vlDosNoEnreg;
                    oDetNum.vszPanRefGuidDos = oDetDos.vszDosGuid;
                    oDetNum.vszPanGuid = vszGuid;
                    ClassesDAO.ReecritAjoutEnreg01.AddEnregInTableParams_Numerotation(ref strModeleCrw.strArg, ref oDetNum);
                    oDetNum.vszPanGuid = vszGuid;
                    // The record is re-read by the new GUID; the update below runs only when
                    // vlPanNoEnreg is non-null, which after an insert depends on this lookup.
                    ClassesDAO.RechEnregTables03.bRechEnregTableParams_NumerotationSqlConnectionWithGuid(oDetNum, oGererBaseSql);
                    }

                if (oDetNum.vlPanNoEnreg != null)
                    {
                    // Each pair of radio buttons maps to three cases: neither checked gives null,
                    // one checked gives that value. If both were checked, no branch would match
                    // and the value read from the database would be kept.
                    if (!OptNumFactPersonnalisee.Checked && !OptNumFactStandard.Checked)
                        oDetNum.viPanNumerotationActivee = null;
                    // Personalised numbering is stored as the integer for true, standard numbering
                    // as the integer for false.
                    if (OptNumFactPersonnalisee.Checked && !OptNumFactStandard.Checked)
                        oDetNum.viPanNumerotationActivee = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    if (!OptNumFactPersonnalisee.Checked && OptNumFactStandard.Checked)
                        oDetNum.viPanNumerotationActivee = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                    oDetNum.vszPanPrefixe = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerPrefixe.Text, true);
                    // The text is turned into a variant string first, then into an integer; the
                    // same conversion is used for the changeover month.
                    oDetNum.vlPanNbCaract = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerNombreCaracteres.Text, true), true, true);
                    oDetNum.vlPanMoisChev = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerMoisChev.Text, true), true, true);
                    oDetNum.viPanObligationLegaleRespectee = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkNuPerObligationLegaleRespectee, false));
                    // The year format is stored as the bracketed token of the checked option, or
                    // null when neither is checked.
                    if (!OptNuPerFormatAnneeAAAA.Checked && !OptNuPerFormatAnneeAA.Checked)
                        oDetNum.vszPanFormatAnnee = null;
                    if (OptNuPerFormatAnneeAAAA.Checked && !OptNuPerFormatAnneeAA.Checked)
                        oDetNum.vszPanFormatAnnee = "[AAAA]";
                    if (!OptNuPerFormatAnneeAAAA.Checked && OptNuPerFormatAnneeAA.Checked)
                        oDetNum.vszPanFormatAnnee = "[AA]";
                    if (!OptNuPerNumerotationParMois.Checked && !OptNuPerNumerotationParAnnee.Checked)
                        {
                        oDetNum.viPanCompteurAnnee = null;
                        oDetNum.viPanCompteurMois = null;
                        }

                    // The monthly and yearly counters are stored as complementary flags. Example:
                    // with monthly checked, viPanCompteurAnnee gets the integer for false and
                    // viPanCompteurMois the integer for true; with yearly checked, the two are
                    // swapped.
                    if (OptNuPerNumerotationParMois.Checked && !OptNuPerNumerotationParAnnee.Checked)
                        {
                        oDetNum.viPanCompteurAnnee = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        oDetNum.viPanCompteurMois = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        }

                    if (!OptNuPerNumerotationParMois.Checked && OptNuPerNumerotationParAnnee.Checked)
                        {
                        oDetNum.viPanCompteurAnnee = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        oDetNum.viPanCompteurMois = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        }

                    // The six year positions and the seven month positions are copied as they
                    // stand, with the same string conversion used for the prefix.
                    oDetNum.vszPanPos1A = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerAnneePos1A.Text, true);
                    oDetNum.vszPanPos2A = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerAnneePos2A.Text, true);
                    oDetNum.vszPanPos3A = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerAnneePos3A.Text, true);
                    oDetNum.vszPanPos4A = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerAnneePos4A.Text, true);
                    oDetNum.vszPanPos5A = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerAnneePos5A.Text, true);
                    oDetNum.vszPanPos6A = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerAnneePos6A.Text, true);
                    oDetNum.vszPanPos1M = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerMoisPos1M.Text, true);
                    oDetNum.vszPanPos2M = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerMoisPos2M.Text, true);
                    oDetNum.vszPanPos3M = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerMoisPos3M.Text, true);
                    oDetNum.vszPanPos4M = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerMoisPos4M.Text, true);
                    oDetNum.vszPanPos5M = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerMoisPos5M.Text, true);
                    oDetNum.vszPanPos6M = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerMoisPos6M.Text, true);
                    oDetNum.vszPanPos7M = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(TxtNuPerMoisPos7M.Text, true);
                    ClassesDAO.ReecritAjoutEnreg01.bUpdateEnregTableParams_Numerotation(ref strModeleCrw.strArg, ref oDetNum);
                    }
                }

            // Runs whether or not the dossier or numbering record was found, so the connection
            // opened above is closed on each normal exit.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrw.strArg.strTbaSql);
            }

        /// <summary>
        /// The Contains guards make this pair idempotent: the tab page is removed or added at most
        /// once, whatever its current state.
        /// </summary>
        private void RemoveTabPageNumFact()
            {
            if (TabControl1456.TabPages.Contains(TabPageNumFact))
                {
                TabControl1456.TabPages.Remove(TabPageNumFact);
                }
            }

        private void AddTabPageNumFact()
            {
            if (!TabControl1456.TabPages.Contains(TabPageNumFact))
                {
                TabControl1456.TabPages.Add(TabPageNumFact);
                }
            }

        /// <summary>
        /// Detaches the year grid's display handlers only if they are attached. Resetting the flag
        /// lets a newly created grid get them again.
        /// </summary>
        private void RemoveAssociationEvenement01DtgGridAnnee()
            {
            if (gbAssociationEvenements01DtgGridNuPerAnneeFrm)
                {
                dtgGridNuPerAnnee.CurrentCellDirtyStateChanged -= dtgGrid_CurrentCellDirtyStateChanged;
                dtgGridNuPerAnnee.PreviewKeyDown -= dtgDataGridView_PreviewKeyDown;
                dtgGridNuPerAnnee.CellLeave -= dtgDataGridView_CellLeave;
                dtgGridNuPerAnnee.CellFormatting -= dtgDataGridView_CellFormatting;
                dtgGridNuPerAnnee.CellParsing -= dtgDataGridView_CellParsing;
                gbAssociationEvenements01DtgGridNuPerAnneeFrm = false;
                }
            }

        /// <summary>
        /// Detaches the year grid's validation handlers, mirroring the month version; the flag
        /// reset allows them to be attached again later.
        /// </summary>
        private void RemoveAssociationEvenement02DtgGridAnnee()
            {
            if (gbAssociationEvenements02DtgGridNuPerAnneeFrm)
                {
                dtgGridNuPerAnnee.CellValidated -= dtgViewForNuPerAnnee_CellValidated;
                dtgGridNuPerAnnee.RowValidating -= dtgViewForNuPerAnnee_RowValidating;
                dtgGridNuPerAnnee.Leave -= dtgViewForNuPerAnnee_Leave;
                dtgGridNuPerAnnee.GotFocus -= dtgViewForNuPerAnnee_GotFocus;
                gbAssociationEvenements02DtgGridNuPerAnneeFrm = false;
                }
            }

        /// <summary>
        /// Hides the year tab and, if the year grid sits in its panel, detaches its handlers,
        /// removes it and disposes it. gbCreateDtgGridNuPerAnnee is cleared so the next setup
        /// builds a new grid rather than reusing the disposed one.
        /// </summary>
        private void RemoveTabPageNuPerParamNumAnnee()
            {
            if (TabCtrlNuPer.TabPages.Contains(TabPageNuPerParamNumAnnee))
                {
                TabCtrlNuPer.TabPages.Remove(TabPageNuPerParamNumAnnee);
                }

            // The grid is disposed only when it is in the panel; a grid that was never added there
            // is left as is.
            if (PanelDtgNuPerCompteurAnnee.Controls.Contains(dtgGridNuPerAnnee))
                {
                RemoveAssociationEvenement01DtgGridAnnee();
                RemoveAssociationEvenement02DtgGridAnnee();
                PanelDtgNuPerCompteurAnnee.Controls.Remove(dtgGridNuPerAnnee);
                dtgGridNuPerAnnee.Dispose();
                gbCreateDtgGridNuPerAnnee = false;
                }
            }

        /// <summary>
        /// Counterpart of the first handler set attached in AddDataGridNuPerMois; it runs only when
        /// that set is recorded as attached.
        /// </summary>
        private void RemoveAssociationEvenement01DtgGridMois()
            {
            if (gbAssociationEvenements01DtgGridNuPerMoisFrm)
                {
                dtgGridNuPerMois.CurrentCellDirtyStateChanged -= dtgGrid_CurrentCellDirtyStateChanged;
                dtgGridNuPerMois.PreviewKeyDown -= dtgDataGridView_PreviewKeyDown;
                dtgGridNuPerMois.CellLeave -= dtgDataGridView_CellLeave;
                dtgGridNuPerMois.CellFormatting -= dtgDataGridView_CellFormatting;
                dtgGridNuPerMois.CellParsing -= dtgDataGridView_CellParsing;
                gbAssociationEvenements01DtgGridNuPerMoisFrm = false;
                }
            }

        /// <summary>
        /// Counterpart of the validation handler set, including the Leave and GotFocus handlers, so
        /// none of them can fire on a disposed grid.
        /// </summary>
        private void RemoveAssociationEvenement02DtgGridMois()
            {
            if (gbAssociationEvenements02DtgGridNuPerMoisFrm)
                {
                dtgGridNuPerMois.CellValidated -= dtgViewForNuPerMois_CellValidated;
                dtgGridNuPerMois.RowValidating -= dtgViewForNuPerMois_RowValidating;
                dtgGridNuPerMois.Leave -= dtgViewForNuPerMois_Leave;
                dtgGridNuPerMois.GotFocus -= dtgViewForNuPerMois_GotFocus;
                gbAssociationEvenements02DtgGridNuPerMoisFrm = false;
                }
            }

        /// <summary>
        /// Same teardown as the year version, for the month grid. Because both association flags
        /// and gbCreateDtgGridNuPerMois are cleared, a later AddDataGridNuPerMois call creates and
        /// wires a new grid from scratch.
        /// </summary>
        private void RemoveTabPageNuPerParamNumMois()
            {
            if (TabCtrlNuPer.TabPages.Contains(TabPageNuPerParamNumMois))
                {
                TabCtrlNuPer.TabPages.Remove(TabPageNuPerParamNumMois);
                }

            if (PanelDtgNuPerCompteurMois.Controls.Contains(dtgGridNuPerMois))
                {
                // Handlers are detached before Dispose, while the grid is still a valid object.
                RemoveAssociationEvenement01DtgGridMois();
                RemoveAssociationEvenement02DtgGridMois();
                PanelDtgNuPerCompteurMois.Controls.Remove(dtgGridNuPerMois);
                dtgGridNuPerMois.Dispose();
                gbCreateDtgGridNuPerMois = false;
                }
            }

        /// <summary>
        /// Adds the month parameters tab only if absent. The grid itself is built separately by
        /// AddDataGridNuPerMois.
        /// </summary>
        private void AddTabPageNuPerParamNumMois()
            {
            if (!TabCtrlNuPer.TabPages.Contains(TabPageNuPerParamNumMois))
                {
                TabCtrlNuPer.TabPages.Add(TabPageNuPerParamNumMois);
                }
            }

        /// <summary>
        /// Adds the year parameters tab only if absent; the year grid is built separately.
        /// </summary>
        private void AddTabPageNuPerParamNumAnnee()
            {
            if (!TabCtrlNuPer.TabPages.Contains(TabPageNuPerParamNumAnnee))
                {
                TabCtrlNuPer.TabPages.Add(TabPageNuPerParamNumAnnee);
                }
            }
        }
    }
