/*
 * Handles the buttons and grid events of the time-entry (Temps) grid on FrmSaisieTemps01. The add,
 * delete, redisplay and client-account actions each run in the same order. First they create a
 * fresh StruPlannCollPriberel and get the StruGestionSaisieTemps of the selected tree node.
 * TransfDatasToStruPlannCollPriberelFrm then copies the grid data into the first struct, and one
 * call takes both by reference. Print and export share one method that differs only by its output
 * code. Hover handlers show tooltips, and grid events are forwarded unchanged.
 */
using System;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    // The time-grid (Temps) buttons and grid handlers that this form wires and does not hold,
    // written as FrmSaisieTemps03 holds them, on this form's Temps grid.
    public partial class FrmSaisieTemps01 : Form
    {
        /// <summary>
        /// Prints ("E") or exports to Excel ("XL") the lines of the chosen grid with the chosen
        /// break, through the billing-elements report.
        /// </summary>
        private void ImprimerExportVersExcelSaisieTempsFrm(string szCodeChoixSortieArg, EnumGridSaisieTemps enumGridSaisieTempsArg, EnumImprSaisieTemps enumImprSaisieTempsArg, bool bAppelFromMenuArg)
        {
            // A new struct is built on every call, so nothing from an earlier click carries over
            // into this one.
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

            // This must come first: it fills the struct from the chosen grid that both the print
            // mode and the report call rely on.
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg, enumGridSaisieTempsArg);
            // The break is set after the transfer, so this value is the one the report receives.
            strPlannCollPriberelArg.strSaisieTemps.enumImprSaisieTemps = enumImprSaisieTempsArg;

            // Both structs go by reference. The output code "E" or "XL" and the menu flag are
            // passed through as given.
            ClassesDAO.ElementsFacturation02.LancerEditerEltFacWithStruPlannCollPriberel(ref strPlannCollPriberelArg,
                ref strGestionSaisieTempsArg, szCodeChoixSortieArg, bAppelFromMenuArg);
        }

        private void cmdAddOneLineSaisieTemps_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

            // The grid data is copied before the add call, so the new line is added against the
            // grid's current content.
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg, EnumGridSaisieTemps.Temps);

            ClassesDAO.SaisieTemps02.bAddOneLineInDataGridPriberelWithStruOneLineSaisieTemps
                (ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, true);
        }

        private void cmdDelOneLineSaisieTemps_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

            // Same preparation as the add button, so the delete call sees the grid as it stands at
            // the click.
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg, EnumGridSaisieTemps.Temps);

            ClassesDAO.SaisieTemps02.SuppressionLigModBudgDetailleWithStruOneLineSaisieTemps
                (ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
        }

        private void cmdReafficherSaisieTemps_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg, EnumGridSaisieTemps.Temps);

            // Redisplay reloads through the form's own LoadGridSaisieTempsFrm instead of a
            // SaisieTemps02 method.
            LoadGridSaisieTempsFrm(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
        }

        private void cmdVoirCompteClient_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGestionSaisieTemps strGestionSaisieTempsArg = strRenvStruGestionSaisieTempsNodeSelected();

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg, EnumGridSaisieTemps.Temps);

            // The account shown depends on the grid data copied just above.
            ClassesDAO.SaisieTemps02.VoirCompteClientLigneTempsWithStruOneLineSaisieTemps
                (ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
        }

        private void cmdExportExcelSaisieTemps_Click(object sender, EventArgs e)
        {
            // Uses the "XL" output code with a break by file (RuptureDossier) and is marked as
            // called from the menu, the same as printing.
            ImprimerExportVersExcelSaisieTempsFrm("XL", EnumGridSaisieTemps.Temps, EnumImprSaisieTemps.RuptureDossier, true);
        }

        private void cmdImprimerSaisieTemps_Click(object sender, EventArgs e)
        {
            // Same call as the export, with the "E" output code.
            ImprimerExportVersExcelSaisieTempsFrm("E", EnumGridSaisieTemps.Temps, EnumImprSaisieTemps.RuptureDossier, true);
        }

        private void cmdReafficherSaisieTemps_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleReafficherLignesTableau(sender, e);
        }

        private void cmdAddOneLIneSaisieTemps_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdDelOneLineSaisieTemps_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        private void cmdExportExcelSaisieTemps_MouseHover(object sender, EventArgs e)
        {
            // A new balloon ToolTip is made on each hover, with a 150 ms automatic delay, and
            // attached to the hovered button.
            ToolTip toolTip1 = new ToolTip() { IsBalloon = true, ToolTipTitle = "Exporter vers Excel", AutomaticDelay = 150 };
            toolTip1.SetToolTip((Control)sender, "Exporter vers Excel les données des temps");
        }

        private void cmdImprimerSaisieTemps_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip() { IsBalloon = true, ToolTipTitle = "Imprimer", AutomaticDelay = 150 };
            toolTip1.SetToolTip((Control)sender, "Imprimer les données des temps");
        }

        private void cmdVoirCompteClientSaisieTemps_MouseHover(object sender, EventArgs e)
        {
            // Unlike the other hover handlers, this one goes through the ClassesDAO.SaisieTemps02
            // instance rather than DataGridView01.
            ClassesDAO.SaisieTemps02.cmdVoirCompteClientSaisieTemps_MouseHover(sender, e);
        }

        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Sender and arguments are passed on unchanged, so DataGridView01 works on whichever
            // grid raised the event.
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
    }
}
