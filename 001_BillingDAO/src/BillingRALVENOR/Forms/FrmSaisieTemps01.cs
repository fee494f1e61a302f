using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmSaisieTemps01 : Form
    {
        /// <summary>
        /// Each click builds a fresh struct from the current form data and reads the selected node,
        /// so nothing is carried over from one click to the next.
        /// </summary>
        private void cmdAddOneLineSaisieTemps_Click(object sender, EventArgs e)
        {
            // Variables
            ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelFrm = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsNodeSelected = strRenvStruGestionSaisieTempsNodeSelected();
            // Initialisations
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelFrm, ConstantsTypes.EnumGridSaisieTemps.Temps);

            // The struct and node are passed by ref and are local copies, so any updates made by
            // the callee are dropped once the handler returns.
            ClassesDAO.SaisieTemps02.bAddOneLineInDataGridPriberelWithStruOneLineSaisieTemps(ref strPlannCollPriberelFrm, ref strGestionSaisieTempsNodeSelected, true);
        }
        private void cmdDelOneLineSaisieTemps_Click(object sender, EventArgs e)
        {
            // Variables
            ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelFrm = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsNodeSelected = strRenvStruGestionSaisieTempsNodeSelected();
            // Initialisations
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelFrm, ConstantsTypes.EnumGridSaisieTemps.Temps);

            // PRIBEREL.
            ClassesDAO.SaisieTemps02.SuppressionLigModBudgDetailleWithStruOneLineSaisieTemps(ref strPlannCollPriberelFrm, ref strGestionSaisieTempsNodeSelected);
        }
        private void cmdReafficherSaisieTemps_Click(object sender, EventArgs e)
        {
            // Variables
            ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelFrm = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsNodeSelected = strRenvStruGestionSaisieTempsNodeSelected();
            // Initialisations
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelFrm, ConstantsTypes.EnumGridSaisieTemps.Temps);

            LoadGridSaisieTempsFrm(ref strPlannCollPriberelFrm, ref strGestionSaisieTempsNodeSelected);
        }
        private void cmdVoirCompteClient_Click(object sender, EventArgs e)
        {
            // Variables
            ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelFrm = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsNodeSelected = strRenvStruGestionSaisieTempsNodeSelected();
            // Initialisations
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelFrm, ConstantsTypes.EnumGridSaisieTemps.Temps);

            ClassesDAO.SaisieTemps02.VoirCompteClientLigneTempsWithStruOneLineSaisieTemps(ref strPlannCollPriberelFrm, ref strGestionSaisieTempsNodeSelected);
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

        /// <summary>
        /// Shared by print and export. Export passes "XL" and print passes "E" as the output code,
        /// and both pass true for the menu-call flag.
        /// </summary>
        private void ImprimerExportVersExcelSaisieTempsFrm(string szCodeChoixSortieArg, ConstantsTypes.EnumGridSaisieTemps enumGridSaisieTempsArg, ConstantsTypes.EnumImprSaisieTemps enumImprSaisieTempsArg, bool bAppelFromMenuArg)
        {
            // Variables
            ConstantsTypes.StruPlannCollPriberel strPlannCollPriberelFrm = new ConstantsTypes.StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionSaisieTemps strGestionSaisieTempsNodeSelected = strRenvStruGestionSaisieTempsNodeSelected();
            // Initialisations
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelFrm, enumGridSaisieTempsArg);
            // Assigned after the transfer so the caller's print type is what the edit call
            // receives, whatever the transfer left there.
            strPlannCollPriberelFrm.strSaisieTemps.enumImprSaisieTemps = enumImprSaisieTempsArg;

            // Only the FraisDeboursOnglet grid re-reads and checks its current line first. Other
            // grids go straight to the edit call.
            if (enumGridSaisieTempsArg == ConstantsTypes.EnumGridSaisieTemps.FraisDeboursOnglet)
            {
                // If no current row is found, the check is skipped. The edit call still runs,
                // because both boolean results are ignored here.
                if (bRechIndexCurrentRowOnDtgGridTPFrm(ref strPlannCollPriberelFrm))
                {
                    bRechAndTesteDatasCurrentLineTempsFrm(ref strPlannCollPriberelFrm, ref strGestionSaisieTempsNodeSelected, false, true, strPlannCollPriberelFrm.strSaisieTemps.vlRowIndexTPCurrent);
                }
            }

            // The struct is passed by ref, so changes made during editing are visible here but are
            // dropped when this method returns.
            ClassesDAO.ElementsFacturation02.LancerEditerEltFacWithStruPlannCollPriberel(ref strPlannCollPriberelFrm, ref strGestionSaisieTempsNodeSelected, szCodeChoixSortieArg, bAppelFromMenuArg);
        }
        private void cmdExportExcelSaisieTemps_Click(object sender, EventArgs e)
        {
            // Export shows no options dialog. It always uses the Temps grid with the
            // RuptureDossier print type.
            ImprimerExportVersExcelSaisieTempsFrm("XL", ConstantsTypes.EnumGridSaisieTemps.Temps, ConstantsTypes.EnumImprSaisieTemps.RuptureDossier, true);
        }

        private void cmdExportExcelSaisieTemps_MouseHover(object sender, EventArgs e)
        {
            ToolTip InfoBulle1 = new ToolTip();
            InfoBulle1.IsBalloon = true;
            InfoBulle1.ToolTipTitle = "Exporter vers Excel";
            InfoBulle1.AutomaticDelay = 150;
            InfoBulle1.SetToolTip((Control)sender, "Exporter vers Excel les données des lignes de temps");
        }

        private void cmdImprimerSaisieTemps_Click(object sender, EventArgs e)
        {
            // Variables
            FrmSaisieTemps04 frmSaisieTemps04 = new FrmSaisieTemps04(ArgumentsDAO, ClassesDAO);

            // This call is modal. The result fields are read only after the dialog closes.
            frmSaisieTemps04.ShowDialog();
            // If the dialog is not validated, nothing is printed.
            if (frmSaisieTemps04.gbValiderResFrm)
            {
                // The print type comes from the dialog, unlike export, which fixes it.
                ImprimerExportVersExcelSaisieTempsFrm("E", ConstantsTypes.EnumGridSaisieTemps.Temps, frmSaisieTemps04.gEnumImprSaisieTempsResFrm, true);
            }
        }

        private void cmdImprimerSaisieTemps_MouseHover(object sender, EventArgs e)
        {
            ToolTip InfoBulle1 = new ToolTip();
            InfoBulle1.IsBalloon = true;
            InfoBulle1.ToolTipTitle = "Imprimer";
            InfoBulle1.AutomaticDelay = 150;
            InfoBulle1.SetToolTip((Control)sender, "Imprimer les données des lignes de temps");
        }

        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        private void dtgDataGridView_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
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

        private void cmdVoirCompteClientSaisieTemps_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.SaisieTemps02.cmdVoirCompteClientSaisieTemps_MouseHover(sender, e);
        }

        #region Code généré par le Concepteur Windows Form
#pragma warning disable IDE1006 // Styles de nom
        protected override void Dispose(bool disposing)
#pragma warning restore IDE1006 // Styles de nom
        {
            // When disposing is false, managed members are left alone. The components container
            // can be null if the designer added no components.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

    }
}
