/*
 * Drives the due-date grid of the SEPA direct-debit window and the buttons and menu items around
 * it. Most handlers follow one path: build a new StruPrlvtSepa from ArgumentsDAO and ClassesDAO,
 * fill it from the window with TransfDatasToStruPrlvtSepaFrm, and pass it by ref to a PrelvtSEPA
 * or MP100Factures07 helper. The EnumPrlvtSepaOrigData value given at fill time tells which data
 * source the action works on: fresh due dates, a history entry, an existing XML file, or none.
 * After a deletion or generation, the form reloads its combos and lists and clears or refills its
 * header text boxes from what the helpers left in the structure. The grid field dtgGridEcheances,
 * the gate flag gbEvtValidatedActivateFrm and the generated record number gvlNoEnregPsaGenereFrm
 * are form state shared with the other parts of this partial class.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;

namespace BillingDAO.Forms
{
    public partial class FrmPrelvtSEPA01 : System.Windows.Forms.Form
    {
        #region Evènement des boutons de modifs

        /// <summary>
        /// Each hover creates a new balloon ToolTip with a 150 ms AutomaticDelay and attaches it to
        /// the hovered control. The text warns that deleting the file also clears history data and
        /// the generation date of the linked due dates or invoices.
        /// </summary>
        private void cmdDelOneLineFilePrlvtHisto_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip()
            {
                IsBalloon = true,
                ToolTipTitle = "Supprimer un fichier de prélèvement",
                AutomaticDelay = 150
            };

            toolTip1.SetToolTip(sender as Control, "Supprimer le fichier de prélèvement courant." + "\r\n" + "Cela effacera les données dans l'historique et" + "\r\n" + "mettra à nul la date de génération du prélèvement" + "\r\n" + "des échéances ou factures correspondantes.");
        }

        /// <summary>
        /// The structure is filled in history mode because the file being deleted is the one
        /// selected in the history list. The order is delete, then refresh, so the reloaded lists
        /// no longer show the removed entry.
        /// </summary>
        private void cmdDelOneLineFilePrlvtHisto_Click(object sender, EventArgs e)
        {
            StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            // ---------------------------------------------------------------------------------------
            // Récupérer les données de la fenêtre

            TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto);
            // Passed by ref, so whatever the helper writes into strPrlvtSepaV is what the refresh
            // step below reads.
            ClassesDAO.PrelvtSEPA12.SuppressionLigPrlvtSepaWithStruOneLinePrlvtSepaFiles(ref strPrlvtSepaV);

            // Rebuilds the history list and combos from the header record still selected in the
            // combo, or clears the history section if none remains.
            AfterSupprFilePrlvtHistoOrRazLinesEcheancesFrm(ref strPrlvtSepaV);
        }

        // ---------------------------------------------------------------------------------------

        private void AddDataGridEcheancesFrm()
        {
            // ---------------------------------------------------------------------------------------
            // Instancier la datagrid

            dtgGridEcheances = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            // A control has only one parent, so adding the grid to the panel right after the form
            // moves it: the panel is where it finally lives.
            this.Controls.Add(dtgGridEcheances);
            panelGridEcheances.Controls.Add(dtgGridEcheances);

            // With Dock set to Fill, the panel's layout sets the final bounds. The 2,2 location
            // and the 700x550 size below only apply until layout runs.
            dtgGridEcheances.Dock = System.Windows.Forms.DockStyle.Fill;
            Point point1 = new Point() { X = 2, Y = 2 };
            dtgGridEcheances.Location = point1;

            System.Windows.Forms.Padding padding1 = new System.Windows.Forms.Padding
            {
                Bottom = 3,
                Left = 3,
                Right = 3,
                Top = 3
            };

            dtgGridEcheances.Margin = padding1;
            Size size1 = new Size() { Width = 700, Height = 550 };
            dtgGridEcheances.Size = size1;

            // Events are wired once, when the grid is created here; the grid's behaviour depends
            // entirely on these subscriptions.
            dtgGridEcheances.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;

            dtgGridEcheances.CellLeave += dtgDataGridView_CellLeave;
            // Two handlers share CellFormatting and run in subscription order: the generic
            // dtgDataGridView_CellFormatting first, then this file's tooltip handler.
            dtgGridEcheances.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGridEcheances.CellFormatting += dtgViewForPrlvtSepaEcheances_CellFormatting;
            dtgGridEcheances.CellParsing += dtgDataGridView_CellParsing;
            dtgGridEcheances.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;

            // The same handler serves both CellValidated and CellValueChanged. Business checks
            // therefore run when the user leaves an edited cell and also whenever a cell value
            // changes from code, unless gbEvtValidatedActivateFrm is false.
            dtgGridEcheances.CellValidated += dtgGridPrlvtSepaEcheances_CellValidated;
            dtgGridEcheances.CellValueChanged += dtgGridPrlvtSepaEcheances_CellValidated;
            // Right clicks go through CellMouseClick and double clicks through
            // CellMouseDoubleClick. Both end in appelFenetresChoixForPrlvtEcheancesFrm, while
            // CellClick only reacts on column 14.
            dtgGridEcheances.CellMouseClick += dtgViewForPrlvtSepaEcheances_CellMouseClick;
            dtgGridEcheances.CellMouseDoubleClick += dtgViewForPrlvtSepaEcheances_CellMouseDoubleClick;
            dtgGridEcheances.CellClick += dtgViewForPrlvtSepaEcheances_CellClick;
        }

        /// <summary>
        /// Sets per-cell tooltips as cells are formatted. Columns 1, 10, 14, 15 and 16 copy their
        /// column's tooltip onto the cell. Column 9 gets a text computed by PrelvtSEPA02 for that
        /// row. Any other column is left unchanged.
        /// </summary>
        private void dtgViewForPrlvtSepaEcheances_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CustomDataGridView dtgGridV = (CustomDataGridView)sender;

            // A negative row index means a header cell; Rows[-1] would throw, so header formatting
            // is skipped.
            if (e.RowIndex < 0)
                return;

            // Example: formatting row 3, column 15 copies Columns[15].ToolTipText into
            // Rows[3].Cells[15].ToolTipText, so hovering any cell of that column shows the
            // header's help text.
            switch (e.ColumnIndex)
            {
                case 1:
                    dtgGridV.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridV.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 10:
                    dtgGridV.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridV.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 15:
                    dtgGridV.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridV.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 16:
                    dtgGridV.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridV.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 14:
                    dtgGridV.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGridV.Columns[e.ColumnIndex].ToolTipText;
                    break;
                // CellFormatting fires each time the cell is painted, so this branch rebuilds and
                // refills the whole structure from the window for every column-9 cell drawn.
                case 9:
                    StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

                    // ---------------------------------------------------------------------------------------
                    // Récupérer les données de la fenêtre

                    TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir);
                    // The helper receives the row and column indexes and writes the tooltip
                    // itself; this handler does not read the result.
                    ClassesDAO.PrelvtSEPA02.SetToolTipTextColPrlvtSepaChkAmendementNew(ref strPrlvtSepaV, e.RowIndex, e.ColumnIndex);
                    break;
            }
        }

        /// <summary>
        /// Header clicks are ignored. For any data cell the structure is filled, but only column 14
        /// leads to an action.
        /// </summary>
        private void dtgViewForPrlvtSepaEcheances_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

                // ---------------------------------------------------------------------------------------
                // Récupérer les données de la fenêtre

                TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir);

                // Column 14 opens the invoice list of the dossier tied to the clicked due-date
                // row, found by the helper from the row index.
                if (e.ColumnIndex == 14)
                {
                    // ---------------------------------------------------------------------------------------
                    // Ouvrir la liste des dossiers des factures de l'échéance sélectionné

                    ClassesDAO.PrelvtSEPA02.LancerImprimerListeFacturesOneDossierOnGridPrlvtSepa(ref strPrlvtSepaV, e.RowIndex, e.ColumnIndex);
                }
            }
        }

        /// <summary>
        /// Shared entry point for double clicks and right clicks on data cells. It fills the
        /// structure in fresh-due-date mode and forwards the row, the column and the mouse
        /// arguments to AppelFenetresChoixPrlvtSepa01, so the helper also sees which button was
        /// used and where.
        /// </summary>
        private void appelFenetresChoixForPrlvtEcheancesFrm(int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            // ---------------------------------------------------------------------------------------
            // Récupérer les données de la fenêtre

            TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir);
            ClassesDAO.PrelvtSEPA02.AppelFenetresChoixPrlvtSepa01(ref strPrlvtSepaV, lRowIndexArg, iColumnIndexArg, e);
        }

        /// <summary>
        /// Any mouse button counts for a double click; header rows are excluded by the index check.
        /// </summary>
        private void dtgViewForPrlvtSepaEcheances_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForPrlvtEcheancesFrm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        private void dtgViewForPrlvtSepaEcheances_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Only the right button is handled here; left clicks are covered by CellClick and
                // the double-click handler.
                if (e.Button == MouseButtons.Right)
                {
                    appelFenetresChoixForPrlvtEcheancesFrm(e.RowIndex, e.ColumnIndex, e);
                }
            }
        }

        /// <summary>
        /// Runs the row-level checks of PrelvtSEPA02 after an edit. When gbEvtValidatedActivateFrm
        /// is false the handler does nothing, which lets the form change cells without triggering
        /// these checks.
        /// </summary>
        private void dtgGridPrlvtSepaEcheances_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (gbEvtValidatedActivateFrm)
            {
                StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

                // The placeholder row used for adding new lines holds no due date, so it is never
                // validated.
                if (!((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    // ---------------------------------------------------------------------------------
                    // Récupérer les données de la fenêtre

                    TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir);
                    ClassesDAO.PrelvtSEPA02.dtgViewForPrlvtSepaCellValidated01(ref strPrlvtSepaV, e.RowIndex, e.ColumnIndex);
                }
            }
        }

        /// <summary>
        /// Same tooltip pattern as the other hover handlers: a new balloon ToolTip is attached on
        /// each hover.
        /// </summary>
        private void cmdModifDatesEchOnGrid_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip()
            {
                IsBalloon = true,
                ToolTipTitle = "Modifier la date d'échéance",
                AutomaticDelay = 150
            };

            toolTip1.SetToolTip(sender as Control, "Modifier toutes les dates d'échéances dans le tableau");
        }

        /// <summary>
        /// Changes the due date of every line in the grid at once through PrelvtSEPA02, using the
        /// window data gathered in the structure.
        /// </summary>
        private void cmdModifDatesEchOnGrid_Click(object sender, EventArgs e)
        {
            StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            // ---------------------------------------------------------------------------------------
            // Récupérer les données de la fenêtre

            TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir);
            ClassesDAO.PrelvtSEPA02.LancerModifDateEcheanceOnGridPrlvtSepa(ref strPrlvtSepaV);
        }

        /// <summary>
        /// Uses the shared tooltip helper for deleting one grid line instead of building a ToolTip
        /// locally.
        /// </summary>
        private void cmdDelOneLineGridEcheances_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        /// <summary>
        /// Deletes the current grid line through PrelvtSEPA02, then refreshes the history-related
        /// controls only if the grid was showing a history entry.
        /// </summary>
        private void cmdDelOneLineGridEcheances_Click(object sender, EventArgs e)
        {
            StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            // ---------------------------------------------------------------------------------------
            // Récupérer les données de la fenêtre

            TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir);
            ClassesDAO.PrelvtSEPA02.SuppressionLigPrlvtSepaWithStruOneLinePrlvtSepa(ref strPrlvtSepaV);

            AfterSupprOneLineEcheancesFrm(ref strPrlvtSepaV);
        }

        /// <summary>
        /// Hover help for the button that clears every line of the debit grid.
        /// </summary>
        private void cmdRazLinesGridEcheances_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip()
            {
                IsBalloon = true,
                ToolTipTitle = "Supprimer toutes les lignes du tableau des prélèvements",
                AutomaticDelay = 150
            };

            toolTip1.SetToolTip(sender as Control, "Supprimer toutes les lignes du tableau des prélèvements");
        }

        /// <summary>
        /// Works out which data source the window is showing by testing in a fixed priority order.
        /// The first test that returns true wins: a generated file pending, then a selected history
        /// entry, then an existing XML file, then fresh due dates. If none matches, the result is
        /// NoData. Example: with both a history entry and an XML file selected, the result is
        /// ciPrlvtSepaOnePrlvtInHisto, because the history test comes first. Each test is called
        /// with false as its second argument.
        /// </summary>
        private EnumPrlvtSepaOrigData enumRechEnumPrlvtSepaOrigDataFrm(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            if (ClassesDAO.PrelvtSEPA01.bTesterFilePrlvtDejaGenereCurrentExists(ref strPrlvtSepaArg, false))
            {
                return EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours;
            }
            else
            {
                if (ClassesDAO.PrelvtSEPA01.bListePrlvtIssueHistoPrlvtSepa(ref strPrlvtSepaArg, false))
                {
                    return EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto;
                }
                else
                {
                    if (ClassesDAO.PrelvtSEPA01.bListePrlvtIssueFileXmlExistant(ref strPrlvtSepaArg, false))
                    {
                        return EnumPrlvtSepaOrigData.ciPrlvtSepaOneFilePrlvt;
                    }
                    else
                    {
                        if (ClassesDAO.PrelvtSEPA01.bTesterFilePrlvtFromTimAndTirExists(ref strPrlvtSepaArg, false))
                        {
                            return EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir;
                        }
                        else
                        {
                            return EnumPrlvtSepaOrigData.ciPrlvtSepaNoData;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the form only when the source is a history entry; for other sources nothing is
        /// reloaded here. If the header data can be read again from the combo but the detail lines
        /// cannot be refilled from the one-line structure, the history list and file combo are
        /// reloaded. If the header cannot be read, the combos are reloaded and the history section
        /// is cleared.
        /// </summary>
        private void AfterSupprOneLineEcheancesFrm(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // ---------------------------------------------------------------------------------------
            // Action selon enum 'EnumPrlvtSepaOrigData'

            if (enumRechEnumPrlvtSepaOrigDataFrm(ref strPrlvtSepaArg) == EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto)
            {
                if (ClassesDAO.PrelvtSEPA01.bRensDatasPsaFromDbComboInStruPrlvtSepa(ref strPrlvtSepaArg, true))
                {
                    if (!ClassesDAO.PrelvtSEPA01.bRensDatasPseFromStruOneLinePrlvtSepaFiles(ref strPrlvtSepaArg, true))
                    {
                        LoadGridLstFilesHistoPrlvtFrm(true);
                        LoadDbcComboFilePrlvtSepaFrm(ref strPrlvtSepaArg);
                    }
                }
                else
                {
                    LoadDbcComboFileOrHistoPrlvtSepaFrm(ref strPrlvtSepaArg);
                    SetControlsHistoPrlvtXmlSepaToNullFrm();
                }
            }
        }

        /// <summary>
        /// Unlike AfterSupprOneLineEcheancesFrm, this refresh does not depend on the data source.
        /// It reloads the history list with false instead of true when the header record can still
        /// be read from the combo, and otherwise reloads the combos and clears the history
        /// controls.
        /// </summary>
        private void AfterSupprFilePrlvtHistoOrRazLinesEcheancesFrm(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // ---------------------------------------------------------------------------------------
            // Action selon enum 'EnumPrlvtSepaOrigData'

            if (ClassesDAO.PrelvtSEPA01.bRensDatasPsaFromDbComboInStruPrlvtSepa(ref strPrlvtSepaArg, true))
            {
                LoadGridLstFilesHistoPrlvtFrm(false);
                LoadDbcComboFilePrlvtSepaFrm(ref strPrlvtSepaArg);
            }
            else
            {
                LoadDbcComboFileOrHistoPrlvtSepaFrm(ref strPrlvtSepaArg);
                SetControlsHistoPrlvtXmlSepaToNullFrm();
            }
        }

        /// <summary>
        /// Clears every line of the grid. The structure is filled with NoData, so no
        /// source-specific data is loaded into it.
        /// </summary>
        private void cmdRazLinesGridEcheances_Click(object sender, EventArgs e)
        {
            StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            // ---------------------------------------------------------------------------------------
            // Récupérer les données de la fenêtre

            TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);
            enumRechEnumPrlvtSepaOrigDataFrm(ref strPrlvtSepaV);

            // ---------------------------------------------------------------------------------------
            // Raz du grid

            if (ClassesDAO.PrelvtSEPA02.bBeforeRazAllLinesGridInPrlvtSepa(ref strPrlvtSepaV))
            {

                AfterSupprFilePrlvtHistoOrRazLinesEcheancesFrm(ref strPrlvtSepaV);
            }
        }

        /// <summary>
        /// Hides the panel used to move between several generated files, then loads the grid from
        /// fresh due dates with all four load flags set. It then reports how many rows were kept.
        /// </summary>
        private void PreparerPrlvtsFrm()
        {
            string lszMessConcatFrm;

            SetPanelButtonsOnTitreEcheancesVisibleFrm(false);
            LoadGridPrlvtFrm(true, true, true, true, EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir);

            // ------------------------------------------------------------------------------------------
            // Nombre d'échéances retenues

            int lNbreEcheancesFrm = dtgGridEcheances.RowCount;
            lszMessConcatFrm = "Préparation des prélèvements :" + "\r\n";
            // Example: 0 rows gives the "none kept" text, 1 row the singular sentence, and 7 rows
            // "7 échéances ont été retenues.".
            if (lNbreEcheancesFrm == 0)
            {
                lszMessConcatFrm = lszMessConcatFrm + "Aucune échéance n'a été retenue.";
            }
            else
            {
                if (lNbreEcheancesFrm == 1)
                {
                    lszMessConcatFrm = lszMessConcatFrm + "Une échéance a été retenue.";
                }
                else
                {
                    lszMessConcatFrm = lszMessConcatFrm + Convert.ToString(lNbreEcheancesFrm) + " échéances ont été retenues.";
                }
            }

            ClassesDAO.CopyLibrary.DialogMess(true, lszMessConcatFrm, "Application Comptable");
        }

        /// <summary>
        /// Menu entry that only delegates to PreparerPrlvtsFrm.
        /// </summary>
        private void mnuPreparerPrlvtsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PreparerPrlvtsFrm();
        }

        #endregion

        #region Evès boutons

        /// <summary>
        /// Empties the header fields of the existing-file section. It touches no grid and no combo.
        /// </summary>
        private void SetControlsFilePrlvtXmlSepaToNullFrm()
        {
            txtEmplacementFilePrlvtExistant.Text = "";
            txtDateHeureGenerFilePrlvt.Text = "";
            txtIdentifInterneFilePrlvt.Text = "";
            txtSommeTotaleFilePrlvt.Text = "";
            txtNombrePrlvtsFilePrlvt.Text = "";
            txtNameEmetteurEntiteFilePrlvt.Text = "";
            txtIbanEntiteFilePrlvt.Text = "";
            txtCodeBICEntiteFilePrlvt.Text = "";
            txtSiretEntiteFilePrlvt.Text = "";
        }

        /// <summary>
        /// Besides emptying the history header fields, this reloads the history list with true and
        /// resets the group caption to its text without a generation date.
        /// </summary>
        private void SetControlsHistoPrlvtXmlSepaToNullFrm()
        {
            LoadGridLstFilesHistoPrlvtFrm(true);
            grpDatasEntiteHistoPrlvt.Text = "Données d'entête du prélèvement sélectionné";
            txtSommeTotalePrlvtHisto.Text = "";
            txtNombrePrlvtsPrlvtHisto.Text = "";
            txtNameEmetteurEntitePrlvtHisto.Text = "";
            txtIbanEntitePrlvtHisto.Text = "";
            txtCodeBICEntitePrlvtHisto.Text = "";
            txtSiretEntitePrlvtHisto.Text = "";
        }

        /// <summary>
        /// Fills the history header section from strDatasEnteteHistoSepa. The generation date and
        /// time is appended to the group caption.
        /// </summary>
        private void SetControlsHistoPrlvtXmlSepaWithDatasFrm(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            grpDatasEntiteHistoPrlvt.Text = "Données d'entête du prélèvement sélectionné - Date + heure génération : " + strPrlvtSepaArg.strDatasEnteteHistoSepa.vszDateHeureGeneration;
            // The total is formatted with the number of decimals returned by
            // lRenvNbreDecimalesForMonnaie, then passed through szNullVide before display.
            txtSommeTotalePrlvtHisto.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strPrlvtSepaArg.strDatasEnteteHistoSepa.vlfSommeTotale, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            txtNombrePrlvtsPrlvtHisto.Text = ClassesDAO.Library.vszFixWithInteger(strPrlvtSepaArg.strDatasEnteteHistoSepa.vlNbreEcheances);
            txtNameEmetteurEntitePrlvtHisto.Text = strPrlvtSepaArg.strDatasEnteteHistoSepa.vszNameEmetteurEntite;
            txtIbanEntitePrlvtHisto.Text = strPrlvtSepaArg.strDatasEnteteHistoSepa.vszIBANFormate;
            txtCodeBICEntitePrlvtHisto.Text = strPrlvtSepaArg.strDatasEnteteHistoSepa.vszCodeBIC;
            txtSiretEntitePrlvtHisto.Text = strPrlvtSepaArg.strDatasEnteteHistoSepa.vszSiret;
            txtIdentifCreancierSEPAHistoPrlvt.Text = strPrlvtSepaArg.strDatasEnteteHistoSepa.vszIdentifiantCreancierSEPA;
        }

        /// <summary>
        /// Clears both the existing-file section and the history section; the history part also
        /// reloads the history list.
        /// </summary>
        private void SetControlsFileOrHistoPrlvtXmlSepaToNull()
        {
            SetControlsFilePrlvtXmlSepaToNullFrm();
            SetControlsHistoPrlvtXmlSepaToNullFrm();
        }

        /// <summary>
        /// Common end of both confirmed deletions. The enum tells MP100Factures07 whether a file or
        /// a history entry is removed. The reloads come after the delete so that the combo and
        /// entity data no longer include it.
        /// </summary>
        private void SupprOneFileOrHistoPrlvtFrm(ref StruPrlvtSepa strPrlvtSepaArg, EnumPrlvtSepaSupprData enumPrlvtSepaSupprDataArg)
        {
            ClassesDAO.MP100Factures07.LancerSupprFileXmlSepaWithTimTir(ref strPrlvtSepaArg, enumPrlvtSepaSupprDataArg);

            LoadDbcComboFileOrHistoPrlvtSepaFrm(ref strPrlvtSepaArg);
            SetControlsFileOrHistoPrlvtXmlSepaToNull();
            // Reloads the entity's data with the same flags used after a colour change.
            LoadDatasForOneEntiteAfterChgtFrm(false, true);
        }

        /// <summary>
        /// Deletes the debit selected in history after two confirmations. Both dialogs default to
        /// No, and lbSupprConfirmeFrm stays true only if the user answers yes to both. Without a
        /// history selection, a message names the history list through the lblLstPrlvtsHisto
        /// caption and nothing is deleted.
        /// </summary>
        private void SupprimerOneSupraPrlvtInHistoFrm()
        {
            StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            // ---------------------------------------------
            // Transfert pour check des données

            TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto);

            string lszMessConcatFrm;

            if (ClassesDAO.PrelvtSEPA01.bListePrlvtIssueHistoPrlvtSepa(ref strPrlvtSepaV, false))
            {
                bool lbSupprConfirmeFrm = true;
                lszMessConcatFrm = "Confirmez-vous la suppression du prélèvement ";
                // The question shows the debit number from strPsa, passed through lNullZero, and
                // its generation date formatted by szRenvoieDatePourExportCoala.
                lszMessConcatFrm = lszMessConcatFrm + "ayant le numéro " + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaV.strPsa.vlPsaNoVirement)) + "\r\n";
                lszMessConcatFrm = lszMessConcatFrm + "généré le " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strPrlvtSepaV.strPsa.vPsaDateHeureGeneration);
                lszMessConcatFrm = lszMessConcatFrm + Strings.Space(1) + "?" + "\r\n" + "\r\n";
                // Extra lines from PrelvtSEPA02 for this kind of deletion are appended below the
                // question.
                lszMessConcatFrm = lszMessConcatFrm + ClassesDAO.PrelvtSEPA02.szRenvMessSupplForFilePrlvtSepa(ref strPrlvtSepaV, EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneSupraPrlvtInHisto);
                if (!ClassesDAO.Library.bDialogMess(true, lszMessConcatFrm, "Application Comptable", EnumDefaultButtonMsgBoxYesNo.No))
                {
                    lbSupprConfirmeFrm = false;
                }

                // The second, final dialog appears only if the first was accepted.
                if (lbSupprConfirmeFrm)
                {
                    lszMessConcatFrm = "Dernier message de confirmation." + "\r\n";
                    lszMessConcatFrm = lszMessConcatFrm + "Etes-vous sûr d'" + "effacer " + "ce prélèvement ?";
                    if (!ClassesDAO.Library.bDialogMess(true, lszMessConcatFrm, "Application Comptable", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        lbSupprConfirmeFrm = false;
                    }
                }

                // ---------------------------------------------
                // Suppression du fichier

                if (lbSupprConfirmeFrm)
                {
                    SupprOneFileOrHistoPrlvtFrm(ref strPrlvtSepaV, EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneSupraPrlvtInHisto);
                }
            }
            else
            {
                lszMessConcatFrm = "Vous n'avez pas sélectionné un prélèvement dans '";
                lszMessConcatFrm = lszMessConcatFrm + lblLstPrlvtsHisto.Text + "'.";
                ClassesDAO.CopyLibrary.DialogMess(true, lszMessConcatFrm, "Application Comptable");
            }
        }

        /// <summary>
        /// Same two-step confirmation as the history deletion, but for the XML file selected in the
        /// existing-files list. The first dialog shows its full path from strFileSepaExistant.
        /// </summary>
        private void SupprimerOneFilePrlvtFrm()
        {
            StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            // ---------------------------------------------
            // Transfert pour check des données

            TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaOneFilePrlvt);

            string lszMessConcatFrm;

            if (ClassesDAO.PrelvtSEPA01.bListePrlvtIssueFileXmlExistant(ref strPrlvtSepaV, false))
            {
                bool lbSupprConfirmeFrm = true;
                lszMessConcatFrm = "Confirmez-vous la suppression du fichier : " + "\r\n";
                lszMessConcatFrm = lszMessConcatFrm + strPrlvtSepaV.strFileSepaExistant.szPathFileNamePrlvt;
                lszMessConcatFrm = lszMessConcatFrm + Strings.Space(1) + "?" + "\r\n" + "\r\n";
                lszMessConcatFrm = lszMessConcatFrm + ClassesDAO.PrelvtSEPA02.szRenvMessSupplForFilePrlvtSepa(ref strPrlvtSepaV, EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneFilePrlvt);
                if (!ClassesDAO.Library.bDialogMess(true, lszMessConcatFrm, "Application Comptable", EnumDefaultButtonMsgBoxYesNo.No))
                {
                    lbSupprConfirmeFrm = false;
                }

                if (lbSupprConfirmeFrm)
                {
                    lszMessConcatFrm = "Dernier message de confirmation." + "\r\n";
                    lszMessConcatFrm = lszMessConcatFrm + "Etes-vous sûr d'" + "effacer " + "ce fichier de prélèvement ?";
                    if (!ClassesDAO.Library.bDialogMess(true, lszMessConcatFrm, "Application Comptable", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        lbSupprConfirmeFrm = false;
                    }
                }

                // ---------------------------------------------
                // Suppression du fichier

                if (lbSupprConfirmeFrm)
                {
                    SupprOneFileOrHistoPrlvtFrm(ref strPrlvtSepaV, EnumPrlvtSepaSupprData.ciPrlvtSepaSupprOneFilePrlvt);
                }
            }
            else
            {
                // Without a selected file, the message quotes the lblLstFilesPrlvtsExistants
                // caption and nothing is deleted.
                lszMessConcatFrm = "Vous n'avez pas sélectionné de fichier dans '";
                lszMessConcatFrm = lszMessConcatFrm + lblLstFilesPrlvtsExistants.Text + "'.";
                ClassesDAO.CopyLibrary.DialogMess(true, lszMessConcatFrm, "Application Comptable");
            }
        }

        /// <summary>
        /// Generates the SEPA file or files from the grid. The window is refreshed and a message
        /// shown only when the helper sets bFileProduit; otherwise this method shows nothing.
        /// </summary>
        private void ProduireFilePrlvtSepaFrm()
        {
            StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            // ---------------------------------------------
            // Transfert pour check des données

            TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaFromTimAndTir);
            ClassesDAO.PrelvtSEPA02.LancerGenererFilePrvltSepaWithGrid(ref strPrlvtSepaV);

            if (strPrlvtSepaV.bFileProduit)
            {
                // -------------------------------------------------------------------------------------------------
                // Mettre à jour les contenus de la DbCbo des prlvts historisés

                LoadDbcComboFileOrHistoPrlvtSepaFrm(ref strPrlvtSepaV);

                SetControlsFileOrHistoPrlvtXmlSepaToNull();
                // The record number of the generated header is stored in form state before the
                // in-progress file list is reloaded.
                gvlNoEnregPsaGenereFrm = strPrlvtSepaV.strPsa.vlPsaNoEnreg;
                LoadGridLstFilesPrlvtEnCoursFrm(false);

                string lszMessConcatFrm;
                // lNoFilePrelevement holds the number of files produced. Example: with 1, the
                // message gives the file path and the navigation panel stays hidden. With 3, the
                // message says three files were made and that the grid shows the first one, and
                // the panel is shown so the user can move to the others.
                if (strPrlvtSepaV.lNoFilePrelevement == 1)
                {
                    lszMessConcatFrm = "Le fichier " + strPrlvtSepaV.vszPathFileNamePrlvtToGenere + "\r\n";
                    lszMessConcatFrm = lszMessConcatFrm + "a été généré.";
                    SetPanelButtonsOnTitreEcheancesVisibleFrm(false);
                }
                else
                {
                    lszMessConcatFrm = Convert.ToString(strPrlvtSepaV.lNoFilePrelevement);
                    lszMessConcatFrm = lszMessConcatFrm + " fichiers de prélèvements ";
                    lszMessConcatFrm = lszMessConcatFrm + "ont été générés." + "\r\n";
                    lszMessConcatFrm = lszMessConcatFrm + "Le tableau des échéances affiche le contenu du premier fichier." + "\r\n";
                    lszMessConcatFrm = lszMessConcatFrm + "Pour consulter les fichiers suivants, cliquer sur les flêches.";
                    SetPanelButtonsOnTitreEcheancesVisibleFrm(true);
                }

                ClassesDAO.CopyLibrary.DialogMess(true, lszMessConcatFrm, "Application Comptable");
            }
        }

        /// <summary>
        /// Menu entry that only delegates to ProduireFilePrlvtSepaFrm.
        /// </summary>
        private void mnuProduireFichierSEPAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProduireFilePrlvtSepaFrm();
        }

        /// <summary>
        /// Menu entry for deleting a history debit; the confirmations are in
        /// SupprimerOneSupraPrlvtInHistoFrm.
        /// </summary>
        private void mnuSupprimerOnePrlvtHistoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SupprimerOneSupraPrlvtInHistoFrm();
        }

        /// <summary>
        /// Opens the grid colour dialog for the current user, whose code comes from
        /// GetUserIdCoalaFrm. Entity data is reloaded only when the dialog was validated, so the
        /// new colours show; a cancel changes nothing.
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmChoiceColorsGrid01 FrmChoiceColorsGrid01 = new FrmChoiceColorsGrid01(ArgumentsDAO, ClassesDAO)
            {
                gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm()
            };
            FrmChoiceColorsGrid01.ShowDialog();

            if (FrmChoiceColorsGrid01.gbValiderFrm)
            {
                LoadDatasForOneEntiteAfterChgtFrm(false, true);
            }
        }

        /// <summary>
        /// Opens the print settings for the preprinted SEPA form. Only the structure's strArg is
        /// passed on, so the NoData fill serves only to build those arguments.
        /// </summary>
        private void mnuParamEditionPreImprSEPAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            // ---------------------------------------------
            // Transfert pour check des données

            TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

            ClassesDAO.PrelvtSEPA06.LancerOuvrirParametresEditionPreImprSepa(strPrlvtSepaV.strArg);
        }

        /// <summary>
        /// Opens the batch mandate print window with the current filters copied from the structure:
        /// the month range from the combo, the selected due-date range, the year, the entity code
        /// and the entity dossier record number.
        /// </summary>
        private void mnuImprimerMandatSEPAEnRafaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmPrelvtSEPA06 frmPrelvtSEPA06V = new FrmPrelvtSEPA06(ArgumentsDAO, ClassesDAO);

            StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            // ---------------------------------------------
            // Transfert pour check des données

            TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

            // -------------------------------------------------------------------------------------
            // Valeurs des filtres

            frmPrelvtSEPA06V.gvDateDebutMoisDbComboFrm = strPrlvtSepaV.vDateDebutPrlvtFromDbComboMonth;
            frmPrelvtSEPA06V.gvDateFinMoisDbComboFrm = strPrlvtSepaV.vDateFinPrlvtFromDbComboMonth;
            frmPrelvtSEPA06V.gvDateDebutMoisSelEcheanceFrm = strPrlvtSepaV.vDateDebutPrlvtSelEcheance;
            frmPrelvtSEPA06V.gvDateFinMoisSelEcheanceFrm = strPrlvtSepaV.vDateFinPrlvtSelEcheance;
            frmPrelvtSEPA06V.gvlYearPrlvtFrm = strPrlvtSepaV.vlYearPrlvt;
            frmPrelvtSEPA06V.gszCodeEntiteFrm = strPrlvtSepaV.szCodeEntitePrlvt;
            frmPrelvtSEPA06V.gvlNoEnregDosEntiteFrm = strPrlvtSepaV.strDosEntite.vlDosNoEnreg;
            frmPrelvtSEPA06V.ShowDialog();
        }

        /// <summary>
        /// Lets the user pick one dossier, then prints its mandate. RazElementsForResultat clears
        /// any previous choice before the filters are set. The filters are group 1, archives
        /// excluded, prospects or quotes allowed, and the entity dossier allowed.
        /// </summary>
        private void mnuImprimerMandatSEPAOneDossierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmPrelvtSEPA04 frmPrelvtSEPA04 = new FrmPrelvtSEPA04(ArgumentsDAO, ClassesDAO);

            FrmChoixDossier01 FrmChoixDossier01 = new FrmChoixDossier01(ArgumentsDAO, ClassesDAO);

            StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            // ---------------------------------------------
            // Transfert pour check des données

            TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

            FrmChoixDossier01.clsChoixDossier03VpdFrm.RazElementsForResultat();
            FrmChoixDossier01.clsChoixDossier03VpdFrm.gviGrpDosArchiveVpdFrm = 1;
            FrmChoixDossier01.clsChoixDossier03VpdFrm.gbChoixOnDossiersArchivesVpdFrm = false;
            FrmChoixDossier01.clsChoixDossier03VpdFrm.gbChoixOnDossiersProspectsOrDevisVpdFrm = true;
            FrmChoixDossier01.clsChoixDossier03VpdFrm.gbChoixOnDossierEntiteVpdFrm = true;

            FrmChoixDossier01.ShowDialog();
            // Cancelling the chooser skips printing. On validation, SEPA04 is opened in
            // one-dossier mode with the chosen dossier, the entity dossier and the presentation
            // application code taken from the quote filter.
            if (FrmChoixDossier01.gbValider)
            {
                frmPrelvtSEPA04.gbImprimerOneDossierFrm = true;
                frmPrelvtSEPA04.gszCodeApplicationForEditionDevisPresentation = strPrlvtSepaV.strFiltrePrcp01.strFiltreDevisLM.szCodeApplicationForEditionDevisPresentation;
                frmPrelvtSEPA04.gvszCodeDossierDossierFrm = FrmChoixDossier01.gszCodeDossier;
                frmPrelvtSEPA04.gvszCodeDossierEntiteFrm = strPrlvtSepaV.strDosEntite.vszDosCodeDossier;
                frmPrelvtSEPA04.ShowDialog();
            }
        }

        /// <summary>
        /// Prints the simplified preprinted SEPA data through PrelvtSEPA01, using the window data
        /// gathered with no particular source.
        /// </summary>
        private void mnuImpressionDataPreimprimeSEPASimplifieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruPrlvtSepa strPrlvtSepaV = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            // ---------------------------------------------
            // Transfert pour check des données

            TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaV, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

            ClassesDAO.PrelvtSEPA01.LancerImprimerDatasPreImprimeSepaSimplifie(ref strPrlvtSepaV);
        }

        #endregion
    }
}
