/*
 * Handles cell-validated events on a mission grid and also holds the designer layout of the
 * window. Each handler builds a new StruGridGenerForm, initializes it, fills it through
 * TransfDatasToStruGridGenerFrm, then acts according to the edited column. The renewal handler
 * keeps the amount and increase rate in columns 11 and 12 in step with the plan columns 17 and 18.
 * The budget handler puts stored budget dates back from the database when a date is empty or out
 * of order. The mission-creation handler copies rental dates into other columns and clears a
 * vintage code that fails its check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;




namespace BillingDAO.Forms
{
    public partial class FrmVerrDeverrMiss01 : Form
    {

        /// <summary>
        /// Reacts to edits of the renewal amount (column 11) or increase rate (column 12). Changes
        /// are pushed to the plan columns only when the mission value differs from the plan value.
        /// </summary>
        private void dtgDataGridView_CellValidatedForRecondMissAvecPlan(object sender, DataGridViewCellEventArgs e)
        {
            // recalcule le plan de facturation après Changement du taux de reconduction sur la mission ou sur le plan
            StruGridGenerForm strGridGener = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGener.Initialize();

            // Transfert les données Strutures dans libGridGener
            TransfDatasToStruGridGenerFrm(ref strGridGener);

            String szChaine;
            // The sender is cast directly, so this handler only works when it is attached to a
            // CustomDataGridView.
            CustomDataGridView dtgImport = (CustomDataGridView)sender;

            // For columns other than 11 and 12 the structure is still built and filled, but
            // nothing else happens.
            switch (e.ColumnIndex)
            {
                case 11:        // MontantReconductionMiss
                    // Runs before column 11 is read, so whatever it writes into the row is what
                    // the following reads see.
                    ArrondirMontantFuturMontantRecondPlanFact(sender, e, strGridGener);

                    szChaine = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(dtgImport[11, e.RowIndex].Value);
                    // Each cell is turned into a formatted string and then parsed back into a
                    // nullable double.
                    Double? dMontantRecond = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szChaine, true, true);

                    szChaine = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(dtgImport[17, e.RowIndex].Value);
                    Double? dMontantRecondPlan = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szChaine, true, true);

                    // Total Montant facturé
                    szChaine = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(dtgImport[10, e.RowIndex].Value);
                    Double? dMntTotFactClipass = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szChaine, true, true);

                    // Both sides go through lfNullZero before being compared. When they are equal,
                    // the rate columns are left untouched.
                    if (ClassesDAO.CopyLibrary.lfNullZero(dMontantRecond) != ClassesDAO.CopyLibrary.lfNullZero(dMontantRecondPlan))
                    {
                        // Test car ce n'est pas la bone valeur qui est reporté sur la dépendante
                        // Calcul du taux augmentation qui correspond
                        Double? dTauxAugmentation;
                        // A zero billed total or a zero renewal amount gives a rate of 0 instead
                        // of a division by zero.
                        if (ClassesDAO.CopyLibrary.lfNullZero(dMntTotFactClipass) == 0 || ClassesDAO.CopyLibrary.lfNullZero(dMontantRecond) == 0)
                        {
                            dTauxAugmentation = 0;
                        }
                        else
                        {
                            // Example: a billed total of 1000 and a renewal amount of 1050 give
                            // (1050 / 1000 - 1) * 100 = 5.
                            dTauxAugmentation = (dMontantRecond / (Double)dMntTotFactClipass - 1) * 100;
                        }

                        // The same rate, fixed to 2 decimals, goes into both the mission rate
                        // (column 12) and the plan rate (column 18). This keeps the two columns
                        // equal for the comparison made when column 12 is validated.
                        dtgImport.Rows[e.RowIndex].Cells[12].Value = ClassesDAO.CopyLibrary.szNullVide
                                                                        (ClassesDAO.Library.
                                                                            vszFixWithDouble(dTauxAugmentation, 2, true));

                        dtgImport.Rows[e.RowIndex].Cells[18].Value = ClassesDAO.CopyLibrary.szNullVide
                                                                        (ClassesDAO.Library.
                                                                            vszFixWithDouble(dTauxAugmentation, 2, true));
                    }
                    break;
                case 12:        // TauxAugmentationMiss
                    szChaine = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(dtgImport[12, e.RowIndex].Value);
                    Double? dTauxAugm = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szChaine, true, true);

                    szChaine = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(dtgImport[18, e.RowIndex].Value);
                    Double? dTauxAugmPlanFact = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szChaine, true, true);

                    // Column 12 is compared with the plan rate in column 18. The plan is
                    // recalculated only when they differ.
                    if (ClassesDAO.CopyLibrary.lfNullZero(dTauxAugm) != ClassesDAO.CopyLibrary.lfNullZero(dTauxAugmPlanFact))
                    {
                        // Test car ce n'est pas la bone valeur qui est reporté sur la dépendante
                        // Fixation du Taux augmentation spécifique sur la grid
                        strGridGener.strAddMissionGrid01.vlfTauxAugmentationPlanFactFixerFrm = dTauxAugm;
                        strGridGener.strAddMissionGrid01.vlfArrondiPlanFactFixerFrm = strGridGener.strAddMissionGrid01.vlfArrondiPlanFactDefFrm;
                        strGridGener.strAddMissionGrid01.bAppliquerReglesCO_PourcentageFixerFrm = true;
                        strGridGener.strAddMissionGrid01.bAppliquerOnLignesSelectionneesOnlyFixerFrm = false;
                        strGridGener.strAddMissionGrid01.enumTypeAugmHonorMissFixerFrm = EnumTypeAugmHonorMiss.TauxAugmentation;

                        // Applique augmentation on one Line
                        ClassesDAO.GestionMissions01.FixerTauxAugmentationPlanFactOnOneLineDataGridView(ref strGridGener, dtgImport.Rows[e.RowIndex]);
                    }
                    break;
            }
        }

        /// <summary>
        /// Checks the budget start date (column 6) and end date (column 7). Any date flagged as
        /// wrong is replaced by the value stored for the mission identified by column 17.
        /// </summary>
        private void dtgDataGridView_CellValidatedForModifDatesBudget(object sender, DataGridViewCellEventArgs e)
        {
            // Modif les dates si faut

            StruGridGenerForm strGridGener = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGener.Initialize();

            // Transfert les données Strutures dans libGridGener
            TransfDatasToStruGridGenerFrm(ref strGridGener);


            CustomDataGridView dtgImport = (CustomDataGridView)sender;
            DateTime? dDateDebBudget;
            DateTime? dDateFinBudget;
            Boolean bErrDateDebBudget = false;
            Boolean bErrDateFinBudget = false;


            // Both dates are parsed before the switch, so each case can test the other date too.
            dDateDebBudget = ClassesDAO.CopyLibrary.vRenvoieDateWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(dtgImport[6, e.RowIndex].Value));
            dDateFinBudget = ClassesDAO.CopyLibrary.vRenvoieDateWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(dtgImport[7, e.RowIndex].Value));

            // MisNoEncreg
            int ? MisNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(dtgImport[17, e.RowIndex].Value));

            switch (e.ColumnIndex)
            {
                // Start date edited: an empty start flags only the start. When iCompDate(start,
                // end) returns zero or less, both dates are flagged. When the end is empty, only
                // the end is flagged.
                case 6:     // Date Debut Budget
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(dDateDebBudget))
                    {
                        bErrDateDebBudget = true;
                    }
                    else if (ClassesDAO.CopyLibrary.bTesteIsNull(dDateFinBudget) == false)
                    {// Test si le DateDeb est < DateFin = sinon mise null à la Fin
                        if (ClassesDAO.CopyLibrary.iCompDate(dDateDebBudget, dDateFinBudget) <= 0)
                        {
                            bErrDateDebBudget = true;
                            bErrDateFinBudget = true;
                        }
                    }
                    else
                    {
                        bErrDateFinBudget = true;
                    }
                    break;
                // End date edited, mirroring column 6: an empty end flags the end, the same
                // comparison flags both, and an empty start flags the start.
                case 7:     // Date Fin Budget
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(dDateFinBudget))
                    {
                        bErrDateFinBudget = true;
                    }
                    else if (ClassesDAO.CopyLibrary.bTesteIsNull(dDateDebBudget) == false)
                    {   // Test si le DateDeb est < DateFin = sinon mise null à la Fin
                        if (ClassesDAO.CopyLibrary.iCompDate(dDateDebBudget, dDateFinBudget) <= 0)
                        {
                            bErrDateDebBudget = true;
                            bErrDateFinBudget = true;
                        }
                    }
                    else
                    {
                        bErrDateDebBudget = true;
                    }
                    break;
            }

            // Edits to any other column leave both flags false, so no database access occurs.
            if (bErrDateDebBudget || bErrDateFinBudget)
            {
                // Opens the database with the structure's arguments and looks up the mission by
                // record number. Only the flagged cells are overwritten with the stored budget
                // dates. If the record is not found, the cells keep what was typed.
                StruTablesMission clTableDetailMission = new StruTablesMission();
                clTableDetailMission.Initialize();

                // Reset Mission
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGener.strArg, 
                                                                3, ConstantsTypes.EnumBaseOpened.BaseGI, 
                                                                CalneLia.BillingCore.Database.EnumAffDialogException.No, 
                                                                CalneLia.BillingCore.Database.EnumEndPrgException.No);

                clTableDetailMission.strMis.vlMisNoEnreg = MisNoEnreg;
                if (ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strGridGener.strArg,
                                                    clTableDetailMission.strMis,
                                                    clTableDetailMission.strMia,
                                                    clTableDetailMission.strMic,
                                                    clTableDetailMission.strMim))
                {
                    if (bErrDateDebBudget)
                    {
                        dtgImport.Rows[e.RowIndex].Cells[6].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(clTableDetailMission.strMia.vMiaDateDebutBudget);
                    }
                    if (bErrDateFinBudget)
                    {
                        dtgImport.Rows[e.RowIndex].Cells[7].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(clTableDetailMission.strMia.vMiaDateFinBudget);
                    }
                }
                // Reached whether or not the record was found, after the open above.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGener.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Handles rental start date (column 4), rental end date (column 5) and vintage code
        /// (column 6). Every other column returns at once.
        /// </summary>
        private void dtgDataGridView_CellValidatedForCreerMission01(object sender, DataGridViewCellEventArgs e)
        {
            // Crée Mission pour Tout le DataGridView => Pour le moment uniquement les cellules loca

            StruGridGenerForm strGridGener = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGener.Initialize();

            // Transfert les données Strutures dans libGridGener
            TransfDatasToStruGridGenerFrm(ref strGridGener);


            CustomDataGridView dtgImport = (CustomDataGridView)sender;

            switch (e.ColumnIndex)
            {
                // The default case comes first, but switch order does not matter. Any column other
                // than 4, 5 or 6 returns here, after the structure has already been built.
                default:
                    return;
                case 4:     // DateDebLocMission
                    // A parsed start date is written, formatted, into column 9. An unparsable or
                    // empty entry leaves column 9 unchanged.
                    strGridGener.strOneLineGrid01.vDateDebutMisLoc = ClassesDAO.CopyLibrary.vRenvoieDateWithString(
                                                                        ClassesDAO.Library.vszRenvoieVariantChaineWithObject(dtgImport[4, e.RowIndex].Value));
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strGridGener.strOneLineGrid01.vDateDebutMisLoc) == false)
                    {
                        dtgImport.Rows[e.RowIndex].Cells[9].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGridGener.strOneLineGrid01.vDateDebutMisLoc);
                    }
                    break;
                case 5: // DateFin LOC
                    // Same pattern as column 4: a valid end date is copied, formatted, into column
                    // 10.
                    strGridGener.strOneLineGrid01.vDateFinMisLoc = ClassesDAO.CopyLibrary.vRenvoieDateWithString(
                                                                        ClassesDAO.Library.vszRenvoieVariantChaineWithObject(dtgImport[5, e.RowIndex].Value));
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strGridGener.strOneLineGrid01.vDateFinMisLoc) == false)
                    {
                        dtgImport.Rows[e.RowIndex].Cells[10].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGridGener.strOneLineGrid01.vDateFinMisLoc);
                    }
                    break;
                case 6: // Millesime => On ne raffiche pas le Mil NUM ou le corriger
                    // The code is passed through szNullVide before bTesteMilNumYYYY checks it. A
                    // code that fails the check is cleared from the cell, and no corrected value
                    // is written back.
                    strGridGener.strOneLineGrid01.szCodeMillesime = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(dtgImport[6, e.RowIndex].Value);
                    if (ClassesDAO.Library.bTesteMilNumYYYY(ClassesDAO.CopyLibrary.szNullVide(strGridGener.strOneLineGrid01.szCodeMillesime)) == false)
                    {
                        dtgImport.Rows[e.RowIndex].Cells[6].Value = null;
                    }
                    break;
            }
        }

        #region Initialise Composant

        /// <summary>
        /// Disposes the designer's component container only when called with disposing true, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the menu, counter label and panels are built, then resumed at
        /// the end. The grid panel is docked Fill and added first, so it takes the space left
        /// between the top menu and the 31-pixel counter panel docked at the bottom. The window
        /// opens maximized and centered, with its icon loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVerrDeverrMiss01));
            this.MnuStrip01 = new System.Windows.Forms.MenuStrip();
            this.TraitementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuTraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.panelGrid01 = new System.Windows.Forms.Panel();
            this.MnuStrip01.SuspendLayout();
            this.panelCompteur01.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuStrip01
            // 
            this.MnuStrip01.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TraitementToolStripMenuItem,
            this.MnuTraitementsToolStripMenuItem});
            this.MnuStrip01.Location = new System.Drawing.Point(0, 0);
            this.MnuStrip01.Name = "mnuStrip01";
            this.MnuStrip01.Size = new System.Drawing.Size(909, 24);
            this.MnuStrip01.TabIndex = 2;
            this.MnuStrip01.Text = "mnuStrip01";
            // 
            // TraitementToolStripMenuItem
            // 
            this.TraitementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FermerToolStripMenuItem});
            this.TraitementToolStripMenuItem.Name = "TraitementToolStripMenuItem";
            this.TraitementToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.TraitementToolStripMenuItem.Text = "Fichier";
            // 
            // FermerToolStripMenuItem
            // 
            this.FermerToolStripMenuItem.Name = "FermerToolStripMenuItem";
            this.FermerToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.FermerToolStripMenuItem.Text = "Fermer";
            // 
            // mnuTraitementsToolStripMenuItem
            // 
            this.MnuTraitementsToolStripMenuItem.Name = "mnuTraitementsToolStripMenuItem";
            this.MnuTraitementsToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.MnuTraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // lblCompteur01
            // 
            this.lblCompteur01.AutoSize = true;
            this.lblCompteur01.Location = new System.Drawing.Point(9, 9);
            this.lblCompteur01.Name = "lblCompteur01";
            this.lblCompteur01.Size = new System.Drawing.Size(74, 13);
            this.lblCompteur01.TabIndex = 3;
            this.lblCompteur01.Text = "lblCompteur01";
            // 
            // panelCompteur01
            // 
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(0, 608);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(909, 31);
            this.panelCompteur01.TabIndex = 5;
            // 
            // panelGrid01
            // 
            this.panelGrid01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid01.Location = new System.Drawing.Point(0, 24);
            this.panelGrid01.Name = "panelGrid01";
            this.panelGrid01.Size = new System.Drawing.Size(909, 584);
            this.panelGrid01.TabIndex = 4;
            // 
            // FrmVerrDeverrMiss01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 639);
            this.Controls.Add(this.panelGrid01);
            this.Controls.Add(this.panelCompteur01);
            this.Controls.Add(this.MnuStrip01);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmVerrDeverrMiss01";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Missions à déverrouiller pour le groupe";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.MnuStrip01.ResumeLayout(false);
            this.MnuStrip01.PerformLayout();
            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
