/*
 * Connects the form's buttons and grid to their behaviour. Each Click handler forwards to a form
 * method that opens or refreshes another screen. Each MouseHover handler attaches a balloon
 * tooltip to the hovered control, either built here or built by ClassesDAO.BudgetsActivites03. The
 * grid handlers pass their events unchanged to the shared DataGridView01 helpers. Only the
 * model-creation tooltip reads form state, through gbModifModeleBudgetTempsFrm.
 */
using BillingDAO.Libraries;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using LanvaFen.Tools;

namespace BillingDAO.Forms
{
    public partial class FrmModeleBudget01 : System.Windows.Forms.Form
    {
        #region Variables
        #endregion

        #region Methods

        private void cmdGraphiqueModeleHeuresMois_MouseHover(object sender, EventArgs e)
        {
            // Each hover builds a new ToolTip and binds it to the sender; the cast to Control
            // means this handler must only be wired to controls.
            ToolTip buttonToolTip = new ToolTip();

            buttonToolTip.IsBalloon = true;
            buttonToolTip.ToolTipTitle = "Graphique du budget des temps";
            // AutomaticDelay also sets the other delays: 150 gives an initial delay of 150 ms, an
            // auto-pop delay of 1500 ms and a reshow delay of 30 ms.
            buttonToolTip.AutomaticDelay = 150;
            buttonToolTip.SetToolTip((Control)sender, "Visualiser le graphique du budget des temps du modèle : heures par mois");
        }

        private void cmdPlanifierTachesCollabo_Click(object sender, EventArgs e)
        {
            OuvrirPriberelPlanning01Frm();
        }

        private void cmdPlanifierTachesCollabo_MouseHover(object sender, EventArgs e)
        {
            // The tooltip for this button comes from BudgetsActivites03, which receives sender and
            // e exactly as the event supplied them; the other hover handlers that call it work the
            // same way.
            ClassesDAO.BudgetsActivites03.infoBulleButtonAffecterReporterCloturerActivites(sender, e);
        }

        private void cmdPeriodicitePriberel_Click(object sender, EventArgs e)
        {
            OuvrirPeriodicitesPriberelFrm();
        }

        private void cmdPeriodicitePriberel_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonOuvrirPeriodicitesBudgets(sender, e);
        }

        private void cmdModifPriberelAndMissions_Click(object sender, EventArgs e)
        {
            OpenModifPriberelAndMissionsFrm();
        }

        private void cmdModifPriberelAndMissions_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonOpenModifPriberelAndMissions(sender, e);
        }


        private void cmdAddOneModele_Click(object sender, EventArgs e)
        {
            AddOneModeleFrm();
        }

        private void cmdAddModele_MouseHover(object sender, EventArgs e)
        {
            ToolTip buttonToolTip = new ToolTip();
            string toolTipString;

            buttonToolTip.IsBalloon = true;
            buttonToolTip.ToolTipTitle = "Création d'un modèle";
            buttonToolTip.AutomaticDelay = 150;
            toolTipString = "Créer un modèle de ";

            // The title stays fixed while the text depends on the form's mode: true gives "Créer
            // un modèle de budget des temps", false gives "Créer un modèle de mission".
            if (gbModifModeleBudgetTempsFrm) toolTipString += "budget des temps";
            else toolTipString += "mission";
            buttonToolTip.SetToolTip((Control)sender, toolTipString);
        }

        private void cmdReafficherModeles_Click(object sender, EventArgs e)
        {
            ReafficherModelesFrm();
        }

        private void cmdReafficherModeles_MouseHover(object sender, EventArgs e)
        {
            ToolTip buttonToolTip = new ToolTip();

            buttonToolTip.IsBalloon = true;
            buttonToolTip.ToolTipTitle = "Réaffichage des modèles";
            buttonToolTip.AutomaticDelay = 150;
            buttonToolTip.SetToolTip((Control)sender, "Réafficher les modèles");
        }

        private void cmdOuvrirAbsences_Click(object sender, EventArgs e)
        {
            OuvrirAbsencesCollaboFrm();
        }

        private void cmdOuvrirAbsences_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAbsencesCollaboPriberel(sender, e);
        }
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose (disposing true), not
            // from a finalizer, and only if the container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last so the form's handle and controls are torn down after its
            // components.
            base.Dispose(disposing);
        }
        #endregion

        #region DATAGRIDVIEW01 RELATED
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The form adds no logic of its own to grid events; all behaviour lives in
            // DataGridView01, so changes there affect every grid wired to it.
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
            // Formatting (stored value to displayed text) and parsing, below, are both routed to
            // the same helper class.
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }
        #endregion
    }
}
