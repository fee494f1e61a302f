/*
 * Handles the buttons and grid events for editing the history periods of one entity on this form.
 * Each button handler builds a new StruDatasHistoEntCol from ArgumentsDAO and ClassesDAO,
 * initializes it, and fills it with two TransfererDatasToStruDatasHistoEntCol calls: the first
 * takes only the structure, the second also takes the structure returned by
 * strRenvStruGestionHistoEntColNodeSelected. The filled structure then goes to a ClassesDAO helper
 * or to a grid loading method. Adding or removing a row, or a successful save, ends with
 * SetFlagsDataGridModifiedFromDataGridFrm. Cell, keyboard and tooltip events on the grids are
 * forwarded to DataGridView01.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmDatasHistoEntCol01 : Form
    {
        /// <summary>
        /// Every handler that builds a StruDatasHistoEntCol passes this value to it, so it must be
        /// set before any button is clicked.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Several handlers dereference this without a null check, to reach helpers such as
        /// GestionDatasHistoEntCol06, GestionCodeProduit01 and CopyLibrary, so it must be assigned
        /// before the buttons can be used.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// All the grid and tooltip event handlers below forward to this object without a null
        /// check.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Enregistrement d'une période d'une entité
        /// </summary>
        private void cmdSauverPeriodeHistoEnt_Click(object sender, EventArgs e)
        {
            // A new structure is built on each click, so nothing is carried from one click to the
            // next except through the form's controls and the shared DAO objects.
            StruDatasHistoEntCol strDatasHistoEntiteEnreg = new StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);
            StruGestionHistoEntCol strCollDatasNodSelected = strRenvStruGestionHistoEntColNodeSelected();

            // Initialize runs before the two transfers, so the transfers write into an initialized
            // structure.
            strDatasHistoEntiteEnreg.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntiteEnreg);
            // This overload also receives the structure for the selected node by ref, so both
            // structures can be read or changed by it.
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntiteEnreg, ref strCollDatasNodSelected);

            // The flag call with ToTrue runs only when the save helper returns true; when it
            // returns false the form is left unchanged.
            if (ClassesDAO.GestionDatasHistoEntCol06.bEnregistrerDatasPeriodeHistoEnt(ref strDatasHistoEntiteEnreg))
            {
                SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntiteEnreg, EnumGridEntCol.HistoEnt, EnumSetFlagDataGrid.ToTrue);
            }
        }

        /// <summary>
        /// Ajout d'une période à l'entité sur le dtgDataHistoEnt
        /// </summary>
        private void cmdAjoutPeriodeHistoEnt_Click(object sender, EventArgs e)
        {
            StruDatasHistoEntCol strDatasHistoEntiteEnreg = new StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);
            StruGestionHistoEntCol strCollDatasNodSelected = strRenvStruGestionHistoEntColNodeSelected();

            strDatasHistoEntiteEnreg.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntiteEnreg);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntiteEnreg, ref strCollDatasNodSelected);

            // A row is added only when this check, called with 0, returns true; otherwise the
            // click does nothing.
            if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref dtgDataHistoEnt, 0))
            {
                // The helpers that follow work on the last grid line, so the row must be added
                // before they run. The number, the copied data and the start date (columns 1 and
                // 2) are set in that order.
                dtgDataHistoEnt.Rows.Add();

                ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref dtgDataHistoEnt);
                ClassesDAO.GestionDatasHistoEntCol01.CopierDatasAfterAddLineOnTableauDataGridViewHistoEnt(ref dtgDataHistoEnt);
                ClassesDAO.GestionCodeProduit01.SetDateDebutToLastLineAddedTableauDataGridView(ref dtgDataHistoEnt, 1, 2);

                // The structure is marked as changed before it is passed with ToFalse.
                strDatasHistoEntiteEnreg.bModifDataGridHistoEnt = true;

                SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntiteEnreg, EnumGridEntCol.HistoEnt, EnumSetFlagDataGrid.ToFalse);
            }
        }

        /// <summary>
        /// Afficher les datas de l'ordre des règles des entités
        /// </summary>
        private void cmdReafficherOrdreRegle_Click(object sender, EventArgs e)
        {
            StruDatasHistoEntCol strDatasHistoEntiteEnreg = new StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);
            StruGestionHistoEntCol strCollDatasNodSelected = strRenvStruGestionHistoEntColNodeSelected();

            strDatasHistoEntiteEnreg.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntiteEnreg);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntiteEnreg, ref strCollDatasNodSelected);

            // Unlike the period buttons, this reloads the rule order grid from the filled
            // structure.
            LoadDataGridEntiteOrdreRegleFrm(ref strDatasHistoEntiteEnreg);
        }

        /// <summary>
        /// Afficher les datas des périodes de l'entité dans le dtgDataHistoEnt
        /// </summary> 
        private void cmdReafficherPeriodeHistoEnt_Click(object sender, EventArgs e)
        {
            StruDatasHistoEntCol strDatasHistoEntiteEnreg = new StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);
            StruGestionHistoEntCol strCollDatasNodSelected = strRenvStruGestionHistoEntColNodeSelected();

            strDatasHistoEntiteEnreg.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntiteEnreg);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntiteEnreg, ref strCollDatasNodSelected);

            LoadDataGridHistoOneEntiteFrm(ref strDatasHistoEntiteEnreg);
        }

        /// <summary>
        /// Remise à 0 des datas de l'entité
        /// </summary> 
        private void cmdRazDatasHistoEntite_Click(object sender, EventArgs e)
        {
            StruDatasHistoEntCol strDatasHistoEntiteEnreg = new StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);
            StruGestionHistoEntCol strCollDatasNodSelected = strRenvStruGestionHistoEntColNodeSelected();

            strDatasHistoEntiteEnreg.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntiteEnreg);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntiteEnreg, ref strCollDatasNodSelected);

            // The delete runs first and the reload second, so the grid shows what is left after
            // the delete.
            ClassesDAO.GestionDatasHistoEntCol06.SuppressionRazAllDatasHistoOneEntite(ref strDatasHistoEntiteEnreg);

            LoadDataGridHistoOneEntiteFrm(ref strDatasHistoEntiteEnreg);
        }

        /// <summary>
        /// Message d'info sur le boutons de suppression des données de l'entité sélectionnée
        /// </summary>
        private void cmdRazDatasHistoEntite_MouseHover(object sender, EventArgs e)
        {
            // A new ToolTip is created on each hover, and its texts use the group box caption at
            // that moment. For example, a caption of "Périodes" gives the title "Supprimer les
            // 'Périodes'".
            ToolTip tipMessage = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Supprimer les '" + grpDatasHistoEntite.Text + "'",
                AutomaticDelay = 150
            };
            tipMessage.SetToolTip((Control)sender, "Supprimer toutes les '" + grpDatasHistoEntite.Text + "'");
        }

        /// <summary>
        /// Supprimer une ligne sur le tableau des datas de l'historique de l'entité
        /// </summary>
        private void cmdSupprPeriodeHistoEnt_Click(object sender, EventArgs e)
        {
            StruDatasHistoEntCol strDatasHistoEntiteEnreg = new StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);
            StruGestionHistoEntCol strCollDatasNodSelected = strRenvStruGestionHistoEntColNodeSelected();

            strDatasHistoEntiteEnreg.Initialize();

            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntiteEnreg);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntiteEnreg, ref strCollDatasNodSelected);

            // Both checks must pass: the grid has rows, and bTesteIsNull reports that CurrentRow
            // is not null. This stops CurrentRow.Index from being read when no row is current.
            if (dtgDataHistoEnt.Rows.Count > 0 && ClassesDAO.CopyLibrary.bTesteIsNull(dtgDataHistoEnt.CurrentRow) == false)
            {
                // Only the grid row is removed; this handler makes no ClassesDAO call, so the
                // change stays in the grid.
                dtgDataHistoEnt.Rows.RemoveAt(dtgDataHistoEnt.CurrentRow.Index);

                strDatasHistoEntiteEnreg.bModifDataGridHistoEnt = true;

                SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntiteEnreg, EnumGridEntCol.HistoEnt, EnumSetFlagDataGrid.ToFalse);
            }
        }

        /// <summary>
        /// This handler and the cell handlers below pass the sender and event args to
        /// DataGridView01 unchanged, so grid behaviour is defined there.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        /// <summary>
        /// Controle clavier pour rendre actif la procédure 'dtgDataGridView_CellLeave'
        /// </summary>
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        /// <summary>
        /// Per the existing note above PreviewKeyDown, the key handling exists so that this
        /// CellLeave forwarding is triggered.
        /// </summary>
        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        /// <summary>
        /// CellFormatting and CellParsing are forwarded as a pair, so display formatting and
        /// parsing of input are handled in the same place.
        /// </summary>
        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }

        #region Message d'infobulle

        /// <summary>
        /// Libellé d'informations sur l'action pour la recherche d'enreg du tableau des datas de l'entité sélectionnée
        /// </summary>
        private void infoBulleReafficherLignesTableauPlus(object sender, EventArgs e)
        {
            // Each tooltip handler in this region calls the DataGridView01 method with the same
            // base name, without the "Plus" suffix.
            DataGridView01.infoBulleReafficherLignesTableau(sender, e);
        }

        /// <summary>
        /// Libellé d'informations sur l'Ajout d'enreg sur le tableau des datas de l'entité sélectionnée
        /// </summary>
        private void infoBulleAjouterUneLigneTableauPlus(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        /// <summary>
        /// Libellé d'informations sur la suppression d'enreg sur le tableau des datas de l'entité sélectionnée
        /// </summary>
        private void infoBulleSupprimerUneLigneTableauPlus(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        /// <summary>
        /// Libellé d'informations sur 'enregistrement du tableau des datas de l'entité sélectionnée
        /// </summary>
        private void infoBulleEnregistrerLignesTableauPlus(object sender, EventArgs e)
        {
            DataGridView01.infoBulleEnregistrerLignesTableau(sender, e);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true and it exists; base.Dispose is
            // called in every case.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region IContainer

        /// <summary>
        /// This container holds the form's components and is released in Dispose above.
        /// </summary>
        private System.ComponentModel.IContainer components;

        internal GroupBox grpDatasHistoEntite;
        /// <summary>
        /// This grid is passed by ref to the DataGridView01 and ClassesDAO helpers that add rows,
        /// set values on the last line and copy data.
        /// </summary>
        private CustomDataGridView dtgDataHistoEnt;

        #endregion
    }
}
