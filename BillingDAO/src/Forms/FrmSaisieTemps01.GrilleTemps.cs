/*
 * Sets up the time-entry grid on the form and saves mission expenses (FM) and kilometres (KM) tied
 * to the grid's current time line. AddDataGridTPFrm builds the grid and hooks its events. The
 * grid's Leave handler and the location field's Validating handler save the current line through
 * bEnregCurrentLineOnDtgGridTPFrm. Each FM or KM text box's Validating handler calls
 * EnregOneDataFMKMFrm with a category and product code. That method runs the current-line checks
 * in bLoadStruRechAndTesteDatasCurrentLineTempsFrm, reformats and parses the typed amounts, and
 * marks the entry for deletion when the amount is zero before saving through
 * ClassesDAO.SaisieTemps02. Each product's record number and GUID are kept in form fields
 * (gvlNoEnregPro..., gvszProGuid...), passed into the next save of that product and updated from
 * its result.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.Core;
using CalneLia.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmSaisieTemps01
    {

        /// <summary>
        /// Creates the custom time grid, places it in the entry panel and subscribes every event
        /// handler the time entry relies on; calling it twice would create a second grid and a
        /// second set of subscriptions.
        /// </summary>
        private void AddDataGridTPFrm()
        {

            // instancie les DataGridView qui seront utilisés :
            dtgGridTP = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // Ajoute le datagridview dans le formulaire :
            this.Controls.Add(dtgGridTP);
            // In WinForms a control has a single parent, so adding the grid to the panel here
            // takes it out of the form's collection it was just added to; the panel ends up as its
            // parent.
            panelDataGridSaisieTemps.Controls.Add(dtgGridTP);
            // With Dock set to Fill, the panel's layout decides the final bounds, so the Location
            // and Size set below are replaced at layout time.
            dtgGridTP.Dock = DockStyle.Fill;
            dtgGridTP.Location = new System.Drawing.Point(2, 2);
            dtgGridTP.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            dtgGridTP.Size = new System.Drawing.Size(700, 550);

            // événement de customisation du datagridview :
            dtgGridTP.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            dtgGridTP.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGridTP.CellLeave += dtgDataGridView_CellLeave;
            // Two CellFormatting handlers are attached and run in subscription order: the shared
            // formatting first, then the per-cell tooltip copy.
            dtgGridTP.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGridTP.CellFormatting += dtgViewGridSaisieTPAndFD_CellFormatting;
            dtgGridTP.CellParsing += dtgDataGridView_CellParsing;
            dtgGridTP.CellValidated += dtgViewForSaisieTemps_CellValidated;
            dtgGridTP.CellValidating += dtgViewForSaisieTemps_CellValidating;
            dtgGridTP.CellMouseClick += dtgViewForSaisieTemps_CellMouseClick;
            dtgGridTP.CellClick += dtgViewForSaisieTemps_CellClick;
            dtgGridTP.CellMouseDoubleClick += dtgViewForSaisieTemps_CellMouseDoubleClick;
            dtgGridTP.RowValidating += dtgViewForSaisieTemps_RowValidating;
            dtgGridTP.RowEnter += dtgViewForSaisieTemps_RowEnter;
            // Leave saves the current line silently, and GotFocus clears the flag that Leave sets,
            // so gbLeaveDtgGridSaisieTempsFrm is true only while focus is outside the grid.
            dtgGridTP.Leave += dtgViewForSaisieTemps_Leave;
            dtgGridTP.GotFocus += dtgViewForSaisieTemps_GotFocus;
            dtgGridTP.CellPainting += dtgDataGridView_CellPainting;
        }

        /// <summary>
        /// Forwards every paint request of the grid to the shared painting routine on
        /// DataGridView01, passing sender and event arguments unchanged.
        /// </summary>
        private void dtgDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            DataGridView01.dtgDataGridView_CellPainting(sender, e);

        }

        /// <summary>
        /// Copies the column's tooltip onto each data cell of the listed column indices, so
        /// hovering a cell shows the same hint as its header. Column 23 is the comments button
        /// column handled in the CellClick handler.
        /// </summary>
        private void dtgViewGridSaisieTPAndFD_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            CustomDataGridView dtgGridLocal = (CustomDataGridView)sender;

            // Header cells arrive with RowIndex -1; Rows[-1] would throw, so formatting stops here
            // for them.
            if (e.RowIndex < 0)
                return;

            switch (e.ColumnIndex)
            {

                // reprend l'info-bulle de la colonne sur la cellule :
                case 6:
                case 9:
                case 10:
                case 11:
                case 15:
                case 17:
                case 18:
                case 20:
                case 21:
                case 22:
                case 23:
                    {

                        dtgGridLocal.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridLocal.Columns[e.ColumnIndex].ToolTipText;
                        break;

                    }

            }

        }

        private void dtgViewForSaisieTemps_GotFocus(object sender, EventArgs e)
        {

            // Focus is back in the grid, so the flag set by the Leave handler is reset.
            gbLeaveDtgGridSaisieTempsFrm = false;

        }

        private void dtgViewForSaisieTemps_Leave(object sender, EventArgs e)
        {

            // Saves the line that was current when focus left, with no dialog, before the flag is
            // set.
            bEnregCurrentLineOnDtgGridTPFrm(false, EnumSetColumnSaisieTemps.Aucun);
            gbLeaveDtgGridSaisieTempsFrm = true;

        }

        /// <summary>
        /// Saves or checks the grid's current time line and returns the result of
        /// bTesterOneLineForForSaisieTemps. It returns false without calling it when the grid is
        /// empty or has no current row. Callers choose whether messages are shown (bDialogMessArg)
        /// and which column triggered the save.
        /// </summary>
        private bool bEnregCurrentLineOnDtgGridTPFrm(bool bDialogMessArg, EnumSetColumnSaisieTemps enumSetColumnSaisieTempsArg)
        {

            StruPlannCollPriberel strPlannCollPriberelLocal = new(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsLocal;
            bool bRenvTesteOneLine = false;

            // Each call starts from a fresh StruPlannCollPriberel filled from the form for the
            // time grid, plus the management data of the selected node, so no state carries over
            // between saves.
            strGestionSaisieTempsLocal = strRenvStruGestionSaisieTempsNodeSelected();
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelLocal, EnumGridSaisieTemps.Temps);
            if (bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlannCollPriberelLocal))
            {
                // The row index is not null here, because bRechIndexCurrentRowOnDtgGridTPFrm only
                // returns true after storing CurrentRow.Index; lNullZero just turns the nullable
                // value into a plain number.
                bRenvTesteOneLine = ClassesDAO.SaisieTemps02.bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelLocal, ref strGestionSaisieTempsLocal, ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelLocal.strSaisieTemps.vlRowIndexTPCurrent), bDialogMessArg, enumSetColumnSaisieTempsArg);
            }

            return bRenvTesteOneLine;

        }

        private void txtLieu_Validating(object sender, CancelEventArgs e)
        {

            // Leaving the location field saves the current time line with messages shown, flagged
            // as a change of the Lieu column.
            bEnregCurrentLineOnDtgGridTPFrm(true, EnumSetColumnSaisieTemps.Lieu);

        }

        /// <summary>
        /// Handles clicks on grid cells; only column 23 (the comments button) acts, opening the
        /// comment edit for the clicked row and column.
        /// </summary>
        private void dtgViewForSaisieTemps_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            StruPlannCollPriberel strPlannCollPriberelLocal = new(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsLocal;

            // Header clicks (RowIndex -1) are ignored before any struct is loaded.
            if (e.RowIndex >= 0)
            {

                strGestionSaisieTempsLocal = strRenvStruGestionSaisieTempsNodeSelected();
                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelLocal, EnumGridSaisieTemps.Temps);

                switch (e.ColumnIndex)
                {

                    // bouton modification des commentaires :
                    case 23:
                        {

                            ClassesDAO.SaisieTemps02.AppelModificationCommentaireForSaisieTemps(ref strPlannCollPriberelLocal, ref strGestionSaisieTempsLocal, EnumCategForLigFactSaisTps.Temps, e.RowIndex, e.ColumnIndex);
                            break;

                        }

                }

            }

        }

        /// <summary>
        /// Rewrites a text box's content as a formatted number with iNbreDecArg decimals. The text
        /// is first normalised for its decimal separator, then converted to a double and formatted
        /// back. szNullVide keeps the assigned value a string.
        /// </summary>
        private void FormateCtrlMontantTTCAndTVAFrm(ref TextBox txtMontantArg, int iNbreDecArg)
        {

            string szNombreLocal;

            // formate le nombre saisi :
            szNombreLocal = ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(txtMontantArg.Text);
            txtMontantArg.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szNombreLocal, true, true), iNbreDecArg, true));

        }

        /// <summary>
        /// Returns false and shows a message when the TVA amount is greater than the TTC amount,
        /// both taken through lfNullZero. Equal amounts pass, since the test is strictly greater;
        /// for example TTC 10 and TVA 12 fail, while TTC 10 and TVA 10 pass.
        /// </summary>
        private bool bTesterMontantTVAAndTTCFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {

            bool bRenvTestLocal;

            if (ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strSaisieTemps.vlfMontantTVAForFM) > ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strSaisieTemps.vlfMontantTTCForFM))
            {
                bRenvTestLocal = false;
                ClassesDAO.CopyLibrary.DialogMess(true, "Le montant TTC ne peut être inférieur au montant TVA.", "Sage Gestion Cabinet Experts");
            }
            else
            {
                bRenvTestLocal = true;
            }

            return bRenvTestLocal;

        }

        /// <summary>
        /// Decides deletion for an FM entry: true when the TTC amount, after lfNullZero, equals
        /// 0.0, whatever the TVA amount. For example TTC 0 with TVA 5 gives true.
        /// </summary>
        private bool bSupprOnEnregFMFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {

            bool bRenvTestLocal;

            if (ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strSaisieTemps.vlfMontantTTCForFM) == 0.0D)
            {
                bRenvTestLocal = true;
            }
            else
            {
                bRenvTestLocal = false;
            }

            return bRenvTestLocal;

        }

        /// <summary>
        /// Saves one FM or KM product for the current line and returns false only when the TVA/TTC
        /// check fails. In that case LoadDatasFMKMForOneLigneTempsFrm reloads the line's FM/KM data
        /// and nothing is saved.
        /// </summary>
        private bool bEnregOneProduitFMKMFrm(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg)
        {

            bool bRenvTestLocal = true;

            // Test les montant TTC et TVA saisis :
            if (!strPlannCollPriberelArg.strSaisieTemps.bSupprEnregFMKM)
            {
                // The amount check runs only when the entry is not being deleted, so clearing an
                // entry whose TTC is 0 still goes through even if a TVA amount is left that would
                // fail the check.
                if (bTesterMontantTVAAndTTCFrm(ref strPlannCollPriberelArg) == false)
                {
                    LoadDatasFMKMForOneLigneTempsFrm(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
                    bRenvTestLocal = false;
                }
            }

            // enregistre les FM ou KM :
            if (bRenvTestLocal)
            {
                // The save receives bSupprEnregFMKM as set by the caller, so the same call covers
                // both saving and removing the entry.
                ClassesDAO.SaisieTemps02.EnregOneEnregInProductionForFMKMSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
                bRenvTestLocal = true;
            }

            return bRenvTestLocal;

        }

        /// <summary>
        /// Checks that the grid's current time line can carry FM/KM or comment data. The grid must
        /// have rows, the current row must exist and not be the new row (when
        /// bTesterExistsCurrentRowArg is true), and the line must have a non-zero record number. It
        /// fills strOneLineSaisieTemps on the way and returns false with a message, shown according
        /// to bDialogMessArg, on the first failed rule.
        /// </summary>
        private bool bRechAndTesteDatasCurrentLineTempsFrm(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg, bool bDialogMessArg, bool bTesterExistsCurrentRowArg, int? vlRowIndexTPArg)
        {

            // id forms : FrmSaisieTemps01.
            // recherche et teste les données de la ligne courante dans le tableau lorsqu'un clic est effectué sur la colonne bouton des commentaires,
            // avant d'ouvrir le formulaire des commentaires :

            bool bTestGestLocal;
            string szMessLocal, szMess01Local, szMess02Local;
            EnumGridSaisieTemps enumGridSaisieTempsLocal;

            // Charge la variable temporaire :
            enumGridSaisieTempsLocal = strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps;
            // Charge les données nécessaires à la gestion de la saisie des temps sur le dossier :
            bTestGestLocal = true;
            // initialise les strings des messages :
            szMess01Local = "Saisie ou modification de cette donnée impossible :" + "\r\n";
            // szMess02Local ends up holding the message of the last rule that set it; it is only
            // displayed when a rule has failed.
            szMess02Local = "";

            // The struct's grid type is switched to Temps for these checks; the value saved just
            // above is put back at the end. Every path reaches that restore because the method has
            // no early return.
            SetToStruPlannCollPriberelTypeGridFrm(ref strPlannCollPriberelArg, EnumGridSaisieTemps.Temps);

            // Vérifie que la datagridView contient des données :
            if (strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows.Count == 0)
            {
                szMess02Local = szMess01Local + "aucune ligne de temps n'est présente dans le tableau de saisie.";
                bTestGestLocal = false;
                // On failure the stored line is reset, so callers never see data from a previous
                // line.
                strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.Initialize();
            }
            // Vérifie que la ligne courante ne soit pas en mode 'AddingNew' (ajout) :
            if (bTestGestLocal == true)
            {
                if (bTesterExistsCurrentRowArg == true)
                {
                    // The 'new row' message is prepared before the test; it stays unused if the
                    // current row turns out to be valid.
                    szMess02Local = szMess01Local + "la ligne courante est en mode 'ajout' dans le tableau de saisie.";
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow) == true))
                    {
                        // IsNewRow is true for the grid's blank row used to add entries; such a
                        // row has no saved data, so it is refused.
                        if (strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.Rows[strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP.CurrentRow.Index].IsNewRow == true)
                        {
                            bTestGestLocal = false;
                        }
                    }
                    else
                    {
                        bTestGestLocal = false;
                    }
                    if (bTestGestLocal == false)
                    {
                        strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.Initialize();
                    }
                }
            }

            if (bTestGestLocal == true)
            {
                // Charge les données sur la ligne courante de la datagridview :
                if (!(ClassesDAO.CopyLibrary.bTesteIsNull(vlRowIndexTPArg)))
                {
                    // With a row index, the grid line at that index is copied into
                    // strOneLineSaisieTemps. Without one, the line is reset to its initial values,
                    // which then fails the record number test below.
                    ClassesDAO.SaisieTemps02.TransfertOneLineOnStruOneLineSaisieTempsDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, ClassesDAO.CopyLibrary.lNullZero(vlRowIndexTPArg));
                }
                else
                {
                    strPlannCollPriberelArg.strOneLineSaisieTemps.Initialize();
                }
                // The struct-level line and the strSaisieTemps copy are kept in step through
                // Clone, so later steps reading strSaisieTemps.strOneLineSaisieTemps see this row.
                strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps = strPlannCollPriberelArg.strOneLineSaisieTemps.Clone();
                // vérifie que la ligne ait été enregistrée :
                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strSaisieTemps.strOneLineSaisieTemps.vlNoEnregPro) == 0)
                {
                    szMess02Local = szMess01Local + "la ligne courante de temps n'a pas été enregistrée (données manquantes).";
                    bTestGestLocal = false;
                }
            }

            // Affichage du message :
            if (bTestGestLocal == false)
            {
                szMessLocal = szMess02Local;
                // Messages des erreurs éventuelles :
                ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessLocal, "Sage Gestion Cabinet Experts");
            }

            // restaure la variable temporaire :
            SetToStruPlannCollPriberelTypeGridFrm(ref strPlannCollPriberelArg, enumGridSaisieTempsLocal);

            return bTestGestLocal;

        }

        // Charge les données de saisie des temps sur la ligne courante :
        private bool bLoadStruRechAndTesteDatasCurrentLineTempsFrm(EnumCategForLigFactSaisTps enumCategForLigFactSaisTpsArg, ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionSaisieTemps strGestionSaisieTempsArg)
        {

            bool bRenvTest;

            strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg, EnumGridSaisieTemps.Temps);

            // The boolean result is not used: if there is no current row, the index stays null and
            // the next call refuses the line on its empty-grid or missing-current-row test.
            bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlannCollPriberelArg);
            bRenvTest = bRechAndTesteDatasCurrentLineTempsFrm(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, true, true, strPlannCollPriberelArg.strSaisieTemps.vlRowIndexTPCurrent);
            if (bRenvTest == true)
            {
                // Runs only after the line checks passed, so the row index is set here.
                bRenvTest = ClassesDAO.SaisieTemps02.bTesteLigneFactureeMoisVerrouilleSaisieTemps(ref strPlannCollPriberelArg, enumCategForLigFactSaisTpsArg, ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strSaisieTemps.vlRowIndexTPCurrent), false, true);
            }
            if (bRenvTest == false)
            {
                SetCtrlFMKMToNullFrm(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, false, true, false);
            }

            return bRenvTest;

        }

        /// <summary>
        /// Stores the grid's current row index in vlRowIndexTPCurrent and returns true, or stores
        /// null and returns false when the grid is empty or has no current row. For example, with
        /// the third row selected, the value stored is 2.
        /// </summary>
        private bool bRechIndexCurrentRowOnDtgGridTPFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {

            bool bRenvTest;

            if (dtgGridTP.Rows.Count > 0)
            {
                if (!(ClassesDAO.CopyLibrary.bTesteIsNull(dtgGridTP.CurrentRow)))
                {
                    bRenvTest = true;
                    strPlannCollPriberelArg.strSaisieTemps.vlRowIndexTPCurrent = dtgGridTP.CurrentRow.Index;
                }
                else
                {
                    bRenvTest = false;
                    strPlannCollPriberelArg.strSaisieTemps.vlRowIndexTPCurrent = null;
                }
            }
            else
            {
                bRenvTest = false;
                strPlannCollPriberelArg.strSaisieTemps.vlRowIndexTPCurrent = null;
            }

            return bRenvTest;

        }

        private void cmdRensVpdTxtNombreKM_MouseHover(object sender, EventArgs e)
        {

            // Each hover builds a balloon tooltip that appears after 150 ms and explains that the
            // button looks up the file's default distance.
            ToolTip toolTipLocal = new() { IsBalloon = true, ToolTipTitle = "Rechercher la distance kilométrique", AutomaticDelay = 150 };

            toolTipLocal.SetToolTip((Control)sender, "Recherche la distance kilométrique définie par défaut " + "\r\n" + "dans les données de valorisation du dossier.");

        }

        /// <summary>
        /// Fills the kilometre box with the default distance, then saves it as a KM entry. It first
        /// runs the current-line checks for the Kilometres category and does nothing if they fail.
        /// </summary>
        private void cmdRensVpdTxtNombreKM_Click(object sender, EventArgs e)
        {

            StruPlannCollPriberel strPlannCollPriberelLocal = new(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsLocal = new();

            if (bLoadStruRechAndTesteDatasCurrentLineTempsFrm(EnumCategForLigFactSaisTps.Kilometres, ref strPlannCollPriberelLocal, ref strGestionSaisieTempsLocal))
            {
                ClassesDAO.SaisieTemps02.RechDistanceKMDossierCollabSaisieTemps(ref strPlannCollPriberelLocal, ref strGestionSaisieTempsLocal, ref txtNombreKM);
                // Saving goes through the same path as typing in the box, so the current-line
                // checks run again before the KM entry is written.
                EnregOneDataFMKMFrm(EnumCategForLigFactSaisTps.Kilometres, "KM", "KM");
            }

        }

        private void txtNombreKM_Validating(object sender, CancelEventArgs e)
        {

            EnregOneDataFMKMFrm(EnumCategForLigFactSaisTps.Kilometres, "KM", "KM");

        }

        #region EvtFM

        /// <summary>
        /// Each TTC box and its TVA box pass the same product code, so validating either one
        /// reformats and saves both amounts of that product together.
        /// </summary>
        private void txtFMTransportTTC_Validating(object sender, CancelEventArgs e)
        {

            EnregOneDataFMKMFrm(EnumCategForLigFactSaisTps.FraisMission, "FM", "TRANSP");

        }

        private void txtFMTransportTVA_Validating(object sender, CancelEventArgs e)
        {

            EnregOneDataFMKMFrm(EnumCategForLigFactSaisTps.FraisMission, "FM", "TRANSP");

        }

        private void txtFMParkingPeageTTC_Validating(object sender, CancelEventArgs e)
        {

            EnregOneDataFMKMFrm(EnumCategForLigFactSaisTps.FraisMission, "FM", "PEAGE");

        }

        private void txtFMParkingPeageTVA_Validating(object sender, CancelEventArgs e)
        {

            EnregOneDataFMKMFrm(EnumCategForLigFactSaisTps.FraisMission, "FM", "PEAGE");

        }

        private void txtFMRestaurantTTC_Validating(object sender, CancelEventArgs e)
        {

            EnregOneDataFMKMFrm(EnumCategForLigFactSaisTps.FraisMission, "FM", "REST");

        }

        private void txtFMRestaurantTVA_Validating(object sender, CancelEventArgs e)
        {

            EnregOneDataFMKMFrm(EnumCategForLigFactSaisTps.FraisMission, "FM", "REST");

        }

        private void txtFMAutresTTC_Validating(object sender, CancelEventArgs e)
        {

            EnregOneDataFMKMFrm(EnumCategForLigFactSaisTps.FraisMission, "FM", "FRAIS DEP");

        }

        private void txtFMAutresTVA_Validating(object sender, CancelEventArgs e)
        {

            EnregOneDataFMKMFrm(EnumCategForLigFactSaisTps.FraisMission, "FM", "FRAIS DEP");

        }

        /// <summary>
        /// Saves one FM or KM product for the grid's current line, picked by szCodeCategorieArg and
        /// szCodeProduitArg (for example "FM"/"REST" or "KM"/"KM"). After the current-line checks
        /// pass, it resets the FM/KM fields of a fresh struct and reads the product's text boxes.
        /// It then sets the deletion flag, saves, and keeps the returned record number and GUID in
        /// the matching form fields. An unknown code pair leaves the struct prepared but saves
        /// nothing.
        /// </summary>
        private void EnregOneDataFMKMFrm(EnumCategForLigFactSaisTps enumCategForLigFactSaisTpsArg, string szCodeCategorieArg, string szCodeProduitArg)
        {

            StruPlannCollPriberel strPlannCollPriberelLocal = new(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsLocal = new();

            // exemple : "FM/TRANSP" ou "KM/KM"
            if (bLoadStruRechAndTesteDatasCurrentLineTempsFrm(enumCategForLigFactSaisTpsArg, ref strPlannCollPriberelLocal, ref strGestionSaisieTempsLocal))
            {
                // Fields are reset before the switch so a product branch only carries its own
                // amounts, label and identifiers. Any pair that matches no case below reaches no
                // save call.
                strPlannCollPriberelLocal.strSaisieTemps.vlfMontantTTCForFM = null;
                strPlannCollPriberelLocal.strSaisieTemps.vlfMontantTVAForFM = null;
                //KM
                strPlannCollPriberelLocal.strSaisieTemps.vlfNombreForKM = 1;
                // ajout pour FM et KM :
                strPlannCollPriberelLocal.strSaisieTemps.vlNoEnregProFMKM = null;
                strPlannCollPriberelLocal.strSaisieTemps.vszProGuidFMKM = null;
                strPlannCollPriberelLocal.strSaisieTemps.vszLibelleForFMKM = null;
                strPlannCollPriberelLocal.strSaisieTemps.szCodeCategorieFMKM = szCodeCategorieArg;
                strPlannCollPriberelLocal.strSaisieTemps.szCodeProduitFMKM = szCodeProduitArg;
                strPlannCollPriberelLocal.strSaisieTemps.bSupprEnregFMKM = false;
                switch (szCodeCategorieArg)
                {

                    case "FM":
                        {

                            switch (szCodeProduitArg)
                            {

                                // s'il s'agit des autres frais :
                                case "FRAIS DEP":
                                    {

                                        // ajout pour FM et KM :
                                        strPlannCollPriberelLocal.strSaisieTemps.vlNoEnregProFMKM = gvlNoEnregProFraisDepAutres;
                                        strPlannCollPriberelLocal.strSaisieTemps.vszProGuidFMKM = gvszProGuidFraisDepAutres;
                                        strPlannCollPriberelLocal.strSaisieTemps.vszLibelleForFMKM = "Autres clients";
                                        // Formate les nombres saisis :
                                        FormateCtrlMontantTTCAndTVAFrm(ref txtFMAutresTTC, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                                        FormateCtrlMontantTTCAndTVAFrm(ref txtFMAutresTVA, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                                        // Amounts are parsed from the text after it has been
                                        // reformatted, so the saved values come from what the
                                        // boxes now display.
                                        strPlannCollPriberelLocal.strSaisieTemps.vlfMontantTTCForFM = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithStringAndFormateNombre(txtFMAutresTTC.Text, true, false);
                                        strPlannCollPriberelLocal.strSaisieTemps.vlfMontantTVAForFM = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithStringAndFormateNombre(txtFMAutresTVA.Text, true, false);
                                        // A TTC of 0 marks the entry for deletion;
                                        // bEnregOneProduitFMKMFrm then skips the TVA/TTC check.
                                        strPlannCollPriberelLocal.strSaisieTemps.bSupprEnregFMKM = bSupprOnEnregFMFrm(ref strPlannCollPriberelLocal);
                                        // Test les montant TTC et TVA saisis :
                                        if (bEnregOneProduitFMKMFrm(ref strPlannCollPriberelLocal, ref strGestionSaisieTempsLocal))
                                        {
                                            // The kept identifiers change only when the save
                                            // returned true. After a failed amount check they keep
                                            // their previous values, and the boxes hold the data
                                            // reloaded by LoadDatasFMKMForOneLigneTempsFrm.
                                            gvlNoEnregProFraisDepAutres = strPlannCollPriberelLocal.strSaisieTemps.vlNoEnregProFMKM;
                                            gvszProGuidFraisDepAutres = strPlannCollPriberelLocal.strSaisieTemps.vszProGuidFMKM;
                                        }
                                        if (strPlannCollPriberelLocal.strSaisieTemps.bSupprEnregFMKM == true)
                                        {
                                            // After a deletion both boxes are emptied so the form
                                            // matches the removed entry.
                                            txtFMAutresTTC.Text = "";
                                            txtFMAutresTVA.Text = "";
                                        }
                                        break;
                                    }

                                // s'il s'agit des parkings ou péages :
                                case "PEAGE":
                                    {

                                        strPlannCollPriberelLocal.strSaisieTemps.vlNoEnregProFMKM = gvlNoEnregProPeage;
                                        strPlannCollPriberelLocal.strSaisieTemps.vszProGuidFMKM = gvszProGuidPeage;
                                        strPlannCollPriberelLocal.strSaisieTemps.vszLibelleForFMKM = "Péage Clients";
                                        // Formate les nombres saisis :
                                        FormateCtrlMontantTTCAndTVAFrm(ref txtFMParkingPeageTTC, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                                        FormateCtrlMontantTTCAndTVAFrm(ref txtFMParkingPeageTVA, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                                        strPlannCollPriberelLocal.strSaisieTemps.vlfMontantTTCForFM = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithStringAndFormateNombre(txtFMParkingPeageTTC.Text, true, false);
                                        strPlannCollPriberelLocal.strSaisieTemps.vlfMontantTVAForFM = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithStringAndFormateNombre(txtFMParkingPeageTVA.Text, true, false);
                                        strPlannCollPriberelLocal.strSaisieTemps.bSupprEnregFMKM = bSupprOnEnregFMFrm(ref strPlannCollPriberelLocal);
                                        // Test les montant TTC et TVA saisis :
                                        if (bEnregOneProduitFMKMFrm(ref strPlannCollPriberelLocal, ref strGestionSaisieTempsLocal))
                                        {
                                            gvlNoEnregProPeage = strPlannCollPriberelLocal.strSaisieTemps.vlNoEnregProFMKM;
                                            gvszProGuidPeage = strPlannCollPriberelLocal.strSaisieTemps.vszProGuidFMKM;
                                        }
                                        if (strPlannCollPriberelLocal.strSaisieTemps.bSupprEnregFMKM == true)
                                        {
                                            txtFMParkingPeageTTC.Text = "";
                                            txtFMParkingPeageTVA.Text = "";
                                        }
                                        break;
                                    }

                                // s'il s'agit des restaurants :
                                case "REST":
                                    {

                                        strPlannCollPriberelLocal.strSaisieTemps.vlNoEnregProFMKM = gvlNoEnregProRestaurant;
                                        strPlannCollPriberelLocal.strSaisieTemps.vszProGuidFMKM = gvszProGuidRestaurant;
                                        strPlannCollPriberelLocal.strSaisieTemps.vszLibelleForFMKM = "Restaurant Client";
                                        // Formate les nombres saisis :
                                        FormateCtrlMontantTTCAndTVAFrm(ref txtFMRestaurantTTC, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                                        FormateCtrlMontantTTCAndTVAFrm(ref txtFMRestaurantTVA, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                                        strPlannCollPriberelLocal.strSaisieTemps.vlfMontantTTCForFM = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithStringAndFormateNombre(txtFMRestaurantTTC.Text, true, false);
                                        strPlannCollPriberelLocal.strSaisieTemps.vlfMontantTVAForFM = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithStringAndFormateNombre(txtFMRestaurantTVA.Text, true, false);
                                        strPlannCollPriberelLocal.strSaisieTemps.bSupprEnregFMKM = bSupprOnEnregFMFrm(ref strPlannCollPriberelLocal);
                                        // Test les montant TTC et TVA saisis :
                                        if (bEnregOneProduitFMKMFrm(ref strPlannCollPriberelLocal, ref strGestionSaisieTempsLocal))
                                        {
                                            gvlNoEnregProRestaurant = strPlannCollPriberelLocal.strSaisieTemps.vlNoEnregProFMKM;
                                            gvszProGuidRestaurant = strPlannCollPriberelLocal.strSaisieTemps.vszProGuidFMKM;
                                        }
                                        if (strPlannCollPriberelLocal.strSaisieTemps.bSupprEnregFMKM == true)
                                        {
                                            txtFMRestaurantTTC.Text = "";
                                            txtFMRestaurantTVA.Text = "";
                                        }
                                        break;
                                    }

                                // s'il s'agit des transports :
                                case "TRANSP":
                                    {

                                        strPlannCollPriberelLocal.strSaisieTemps.vlNoEnregProFMKM = gvlNoEnregProTransport;
                                        strPlannCollPriberelLocal.strSaisieTemps.vszProGuidFMKM = gvszProGuidTransport;
                                        strPlannCollPriberelLocal.strSaisieTemps.vszLibelleForFMKM = "Dép. Clients";
                                        // Formate les nombres saisis :
                                        FormateCtrlMontantTTCAndTVAFrm(ref txtFMTransportTTC, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                                        FormateCtrlMontantTTCAndTVAFrm(ref txtFMTransportTVA, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                                        strPlannCollPriberelLocal.strSaisieTemps.vlfMontantTTCForFM = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithStringAndFormateNombre(txtFMTransportTTC.Text, true, false);
                                        strPlannCollPriberelLocal.strSaisieTemps.vlfMontantTVAForFM = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithStringAndFormateNombre(txtFMTransportTVA.Text, true, false);
                                        strPlannCollPriberelLocal.strSaisieTemps.bSupprEnregFMKM = bSupprOnEnregFMFrm(ref strPlannCollPriberelLocal);
                                        // Test les montant TTC et TVA saisis :
                                        if (bEnregOneProduitFMKMFrm(ref strPlannCollPriberelLocal, ref strGestionSaisieTempsLocal))
                                        {
                                            gvlNoEnregProTransport = strPlannCollPriberelLocal.strSaisieTemps.vlNoEnregProFMKM;
                                            gvszProGuidTransport = strPlannCollPriberelLocal.strSaisieTemps.vszProGuidFMKM;
                                        }
                                        if (strPlannCollPriberelLocal.strSaisieTemps.bSupprEnregFMKM == true)
                                        {
                                            txtFMTransportTTC.Text = "";
                                            txtFMTransportTVA.Text = "";
                                        }
                                        break;
                                    }

                                // s'il s'agit des commentaires :
                                case "COMMENTAIRE":
                                    {

                                        strPlannCollPriberelLocal.strSaisieTemps.vlNoEnregProFMKM = gvlNoEnregProCommentaire;
                                        strPlannCollPriberelLocal.strSaisieTemps.vszProGuidFMKM = gvszProGuidCommentaire;
                                        // The comment text itself becomes the label; an empty
                                        // result marks the entry for deletion instead of saving an
                                        // empty comment.
                                        strPlannCollPriberelLocal.strSaisieTemps.vszLibelleForFMKM = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFMCommentaire.Text, true);
                                        if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelLocal.strSaisieTemps.vszLibelleForFMKM) == "")
                                        {
                                            strPlannCollPriberelLocal.strSaisieTemps.bSupprEnregFMKM = true;
                                        }
                                        // The amount check here works on the TTC and TVA fields
                                        // left null by the reset above, since this branch reads no
                                        // amount boxes.
                                        if (bEnregOneProduitFMKMFrm(ref strPlannCollPriberelLocal, ref strGestionSaisieTempsLocal))
                                        {
                                            gvlNoEnregProCommentaire = strPlannCollPriberelLocal.strSaisieTemps.vlNoEnregProFMKM;
                                            gvszProGuidCommentaire = strPlannCollPriberelLocal.strSaisieTemps.vszProGuidFMKM;
                                        }
                                        if (strPlannCollPriberelLocal.strSaisieTemps.bSupprEnregFMKM == true)
                                        {
                                            txtFMCommentaire.Text = "";
                                        }
                                        break;
                                    }

                            }

                            break;

                        }

                    case "KM":
                        {

                            switch (szCodeProduitArg)
                            {

                                case "KM":
                                    {

                                        // stocke la distance kilométrique :
                                        // Formate les nombres saisis :
                                        FormateCtrlMontantTTCAndTVAFrm(ref txtNombreKM, 2);
                                        strPlannCollPriberelLocal.strSaisieTemps.vlfNombreForKM = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithStringAndFormateNombre(txtNombreKM.Text, true, false);
                                        // ajout pour FM et KM :
                                        strPlannCollPriberelLocal.strSaisieTemps.vlNoEnregProFMKM = gvlNoEnregProKM;
                                        strPlannCollPriberelLocal.strSaisieTemps.vszProGuidFMKM = gvszProGuidKm;
                                        // The label joins the struct's location and the distance
                                        // converted with Convert.ToInt32, which rounds half to
                                        // even. For example, location Lyon and 42.6 km give "Dép.
                                        // Clients : Lyon (43 kms)", and 42.5 km gives 42.
                                        strPlannCollPriberelLocal.strSaisieTemps.vszLibelleForFMKM = "Dép. Clients" + Strings.Space(1) + ":" + Strings.Space(1) + strPlannCollPriberelLocal.strSaisieTemps.vszLieuSaisieTempsFrm + Strings.Space(1) + "(" + System.Convert.ToString(System.Convert.ToInt32(ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelLocal.strSaisieTemps.vlfNombreForKM))) + Strings.Space(1) + "kms)";
                                        // supprime l'enreg si la distance km est à 0 :
                                        if (ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelLocal.strSaisieTemps.vlfNombreForKM) == 0)
                                        {
                                            strPlannCollPriberelLocal.strSaisieTemps.bSupprEnregFMKM = true;
                                        }
                                        // KM entries are saved directly, without the TVA/TTC
                                        // check, and the kept record number and GUID are refreshed
                                        // after every save, whether it saved or deleted.
                                        ClassesDAO.SaisieTemps02.EnregOneEnregInProductionForFMKMSaisieTemps(ref strPlannCollPriberelLocal, ref strGestionSaisieTempsLocal);
                                        gvlNoEnregProKM = strPlannCollPriberelLocal.strSaisieTemps.vlNoEnregProFMKM;
                                        gvszProGuidKm = strPlannCollPriberelLocal.strSaisieTemps.vszProGuidFMKM;
                                        if (strPlannCollPriberelLocal.strSaisieTemps.bSupprEnregFMKM == true)
                                        {
                                            // After a deletion the distance box is emptied.
                                            txtNombreKM.Text = "";
                                        }
                                        break;
                                    }

                            }

                            break;

                        }

                }

            }

        }

        #endregion EvtFM

    }
}
