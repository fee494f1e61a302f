/*
 * Finishes the form's designer setup by placing the sort, carry-forward and due-date option
 * groups, then resuming the suspended container layouts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ADODB;
using CalneLia.BillingCore;
using dao = ADODB.Recordset;

namespace BillingDAO.Forms
{
	public partial class FrmFactuEtats01 : System.Windows.Forms.Form
    {
		
		
		#region Méthodes Form



        /// <summary>
        /// Calls EndInit on SplitContainer1 before resuming its layout, and resumes the form's own
        /// layout last.
        /// </summary>
        private void InitializeComponentPart6()
        {
            //
            //optFactureEtatTrieSelonNomDossier
            //
            this.optFactureEtatTrieSelonNomDossier.UseVisualStyleBackColor = true;
            //
            //optFactureEtatTrieSelonCodeDossier
            //
            this.optFactureEtatTrieSelonCodeDossier.AutoSize = true;
            this.optFactureEtatTrieSelonCodeDossier.Checked = true;
            this.optFactureEtatTrieSelonCodeDossier.Location = new System.Drawing.Point(11, 19);
            this.optFactureEtatTrieSelonCodeDossier.Name = "optFactureEtatTrieSelonCodeDossier";
            this.optFactureEtatTrieSelonCodeDossier.Size = new System.Drawing.Size(86, 17);
            this.optFactureEtatTrieSelonCodeDossier.TabIndex = 0;
            this.optFactureEtatTrieSelonCodeDossier.TabStop = true;
            this.optFactureEtatTrieSelonCodeDossier.Text = "Code dossier";
            this.optFactureEtatTrieSelonCodeDossier.UseVisualStyleBackColor = true;
            //
            //grpFacturesRepriseAN
            //
            this.grpFacturesRepriseAN.Controls.Add(this.cmdAideGrpFacturesRepriseAN);
            this.grpFacturesRepriseAN.Controls.Add(this.optFacturesRepriseANToutes);
            this.grpFacturesRepriseAN.Controls.Add(this.optFacturesRepriseANRepriseAN);
            this.grpFacturesRepriseAN.Controls.Add(this.optFacturesRepriseANHorsRepriseAN);
            this.grpFacturesRepriseAN.Location = new System.Drawing.Point(232, 100);
            this.grpFacturesRepriseAN.Name = "grpFacturesRepriseAN";
            this.grpFacturesRepriseAN.Size = new System.Drawing.Size(311, 92);
            this.grpFacturesRepriseAN.TabIndex = 4;
            this.grpFacturesRepriseAN.TabStop = false;
            this.grpFacturesRepriseAN.Text = "Factures : reprise d\'à nouveaux";
            //
            //cmdAideGrpFacturesRepriseAN
            //
            this.cmdAideGrpFacturesRepriseAN.Location = new System.Drawing.Point(273, 17);
            this.cmdAideGrpFacturesRepriseAN.Name = "cmdAideGrpFacturesRepriseAN";
            this.cmdAideGrpFacturesRepriseAN.Size = new System.Drawing.Size(24, 19);
            this.cmdAideGrpFacturesRepriseAN.TabIndex = 9;
            this.cmdAideGrpFacturesRepriseAN.Text = "?";
            this.cmdAideGrpFacturesRepriseAN.UseVisualStyleBackColor = true;
            //
            //optFacturesRepriseANToutes
            //
            this.optFacturesRepriseANToutes.AutoSize = true;
            this.optFacturesRepriseANToutes.Location = new System.Drawing.Point(11, 65);
            this.optFacturesRepriseANToutes.Name = "optFacturesRepriseANToutes";
            this.optFacturesRepriseANToutes.Size = new System.Drawing.Size(286, 17);
            this.optFacturesRepriseANToutes.TabIndex = 2;
            this.optFacturesRepriseANToutes.Text = "\"Hors reprise d\'à nouveaux\" et \"Reprise d\'à nouveaux\"";
            this.optFacturesRepriseANToutes.UseVisualStyleBackColor = true;
            //
            //optFacturesRepriseANRepriseAN
            //
            this.optFacturesRepriseANRepriseAN.AutoSize = true;
            this.optFacturesRepriseANRepriseAN.Location = new System.Drawing.Point(11, 42);
            this.optFacturesRepriseANRepriseAN.Name = "optFacturesRepriseANRepriseAN";
            this.optFacturesRepriseANRepriseAN.Size = new System.Drawing.Size(128, 17);
            this.optFacturesRepriseANRepriseAN.TabIndex = 1;
            this.optFacturesRepriseANRepriseAN.Text = "Reprise d\'à nouveaux";
            this.optFacturesRepriseANRepriseAN.UseVisualStyleBackColor = true;
            //
            //optFacturesRepriseANHorsRepriseAN
            //
            this.optFacturesRepriseANHorsRepriseAN.AutoSize = true;
            this.optFacturesRepriseANHorsRepriseAN.Checked = true;
            this.optFacturesRepriseANHorsRepriseAN.Location = new System.Drawing.Point(11, 19);
            this.optFacturesRepriseANHorsRepriseAN.Name = "optFacturesRepriseANHorsRepriseAN";
            this.optFacturesRepriseANHorsRepriseAN.Size = new System.Drawing.Size(148, 17);
            this.optFacturesRepriseANHorsRepriseAN.TabIndex = 0;
            this.optFacturesRepriseANHorsRepriseAN.TabStop = true;
            this.optFacturesRepriseANHorsRepriseAN.Text = "Hors reprise d\'à nouveaux";
            this.optFacturesRepriseANHorsRepriseAN.UseVisualStyleBackColor = true;
            //
            //grpFactDateEcheance
            //
            this.grpFactDateEcheance.Controls.Add(this.txtFactDateEcheanceFin);
            this.grpFactDateEcheance.Controls.Add(this.txtFactDateEcheanceDebut);
            this.grpFactDateEcheance.Controls.Add(this.lblTxtFactDateEcheanceDebut);
            this.grpFactDateEcheance.Controls.Add(this.lblTxtFactDateEcheanceFin);
            this.grpFactDateEcheance.Location = new System.Drawing.Point(28, 257);
            this.grpFactDateEcheance.Name = "grpFactDateEcheance";
            this.grpFactDateEcheance.Size = new System.Drawing.Size(367, 48);
            this.grpFactDateEcheance.TabIndex = 7;
            this.grpFactDateEcheance.TabStop = false;
            this.grpFactDateEcheance.Text = "Date d\'échéance";
            //
            //txtFactDateEcheanceFin
            //
            this.txtFactDateEcheanceFin.Location = new System.Drawing.Point(270, 16);
            this.txtFactDateEcheanceFin.Mask = "00/00/0000";
            this.txtFactDateEcheanceFin.Name = "txtFactDateEcheanceFin";
            this.txtFactDateEcheanceFin.Size = new System.Drawing.Size(71, 20);
            this.txtFactDateEcheanceFin.TabIndex = 3;
            this.txtFactDateEcheanceFin.ValidatingType = typeof(System.DateTime);
            //
            //txtFactDateEcheanceDebut
            //
            this.txtFactDateEcheanceDebut.Location = new System.Drawing.Point(103, 16);
            this.txtFactDateEcheanceDebut.Mask = "00/00/0000";
            this.txtFactDateEcheanceDebut.Name = "txtFactDateEcheanceDebut";
            this.txtFactDateEcheanceDebut.Size = new System.Drawing.Size(71, 20);
            this.txtFactDateEcheanceDebut.TabIndex = 1;
            this.txtFactDateEcheanceDebut.ValidatingType = typeof(System.DateTime);
            //
            //lblTxtFactDateEcheanceDebut
            //
            this.lblTxtFactDateEcheanceDebut.AutoSize = true;
            this.lblTxtFactDateEcheanceDebut.Location = new System.Drawing.Point(21, 19);
            this.lblTxtFactDateEcheanceDebut.Name = "lblTxtFactDateEcheanceDebut";
            this.lblTxtFactDateEcheanceDebut.Size = new System.Drawing.Size(60, 13);
            this.lblTxtFactDateEcheanceDebut.TabIndex = 0;
            this.lblTxtFactDateEcheanceDebut.Text = "Date début";
            //
            //lblTxtFactDateEcheanceFin
            //
            this.lblTxtFactDateEcheanceFin.AutoSize = true;
            this.lblTxtFactDateEcheanceFin.Location = new System.Drawing.Point(201, 19);
            this.lblTxtFactDateEcheanceFin.Name = "lblTxtFactDateEcheanceFin";
            this.lblTxtFactDateEcheanceFin.Size = new System.Drawing.Size(44, 13);
            this.lblTxtFactDateEcheanceFin.TabIndex = 2;
            this.lblTxtFactDateEcheanceFin.Text = "Date fin";
            //
            //dbcFactModeReglement
            //
            this.dbcFactModeReglement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcFactModeReglement.FormattingEnabled = true;
            this.dbcFactModeReglement.Location = new System.Drawing.Point(187, 210);
            this.dbcFactModeReglement.Name = "dbcFactModeReglement";
            this.dbcFactModeReglement.Size = new System.Drawing.Size(204, 21);
            this.dbcFactModeReglement.TabIndex = 6;
            //
            //Label11
            //
            this.Label11.BackColor = System.Drawing.SystemColors.Control;
            this.Label11.Cursor = Cursors.Default;
            this.Label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label11.Location = new System.Drawing.Point(46, 210);
            this.Label11.Name = "Label11";
            this.Label11.RightToLeft = RightToLeft.No;
            this.Label11.Size = new System.Drawing.Size(135, 20);
            this.Label11.TabIndex = 5;
            this.Label11.Text = "Mode de règlement";
            //
            //Form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 573);
            this.Controls.Add(this.SplitContainer1);
            this.Name = "FrmFactuEtats01";
            this.Text = "Sage Gestion Cabinet Experts";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.tabPageProduits.ResumeLayout(false);
            this.tabPageZonesLibresII.ResumeLayout(false);
            this.grpEvtActDatasEvenements.ResumeLayout(false);
            this.grpEvtActDatasEvenements.PerformLayout();
            this.ebcEvtActCategoryAct.ResumeLayout(false);
            this.ebcEvtActCategoryAct.PerformLayout();
            this.grpEvtActBudgPlannFaitNonFait.ResumeLayout(false);
            this.grpEvtActBudgPlannFaitNonFait.PerformLayout();
            this.tabPageEvtAct.ResumeLayout(false);
            this.tabPageEvtAct.PerformLayout();
            this.grpSelectDatasEvtAct.ResumeLayout(false);
            this.grpSelectDatasEvtAct.PerformLayout();
            this.grpEvtActContactCollabor.ResumeLayout(false);
            this.grpEvtActContactCollabor.PerformLayout();
            this.grpEvtActStatutArchiveCollaborConcerne.ResumeLayout(false);
            this.grpEvtActStatutArchiveCollaborConcerne.PerformLayout();
            this.grpFactFacturesComptabilisees.ResumeLayout(false);
            this.grpFactFacturesComptabilisees.PerformLayout();
            this.grpFactFactures.ResumeLayout(false);
            this.grpFactFactures.PerformLayout();
            this.grpFactFacturesImprimees.ResumeLayout(false);
            this.grpFactFacturesImprimees.PerformLayout();
            this.grpFactVerrFacturePHF.ResumeLayout(false);
            this.grpFactVerrFacturePHF.PerformLayout();
            this.tabPageZonesLibresI.ResumeLayout(false);
            this.tabPageContacts.ResumeLayout(false);
            this.tabPageContacts.PerformLayout();
            this.grpContStatutCollabConcerne.ResumeLayout(false);
            this.grpContStatutCollabConcerne.PerformLayout();
            this.grpContTypeContact.ResumeLayout(false);
            this.grpContTypeContact.PerformLayout();
            this.grpContactsSelectDatas.ResumeLayout(false);
            this.grpContactsSelectDatas.PerformLayout();
            this.grpEtatCompFactuComptaTri.ResumeLayout(false);
            this.grpEtatCompFactuComptaTri.PerformLayout();
            this.grpEtatCompFactuCompta.ResumeLayout(false);
            this.grpEtatCompFactuCompta.PerformLayout();
            this.grpEtatCPTAGrdLivCliChoixEcr.ResumeLayout(false);
            this.grpEtatCPTAGrdLivCliChoixEcr.PerformLayout();
            this.tabPageValoriserBudgets.ResumeLayout(false);
            this.grpValorisationBudget.ResumeLayout(false);
            this.grpValorisationBudget.PerformLayout();
            this.grpEtatCPTAGrandLivreClient.ResumeLayout(false);
            this.grpEtatCPTAGrandLivreClient.PerformLayout();
            this.grpEtatPerfCollTypePourcentage.ResumeLayout(false);
            this.grpEtatPerfCollTypePourcentage.PerformLayout();
            this.grpEtatPerformancesCollaborateurs.ResumeLayout(false);
            this.tabPageAutre.ResumeLayout(false);
            this.tabPageOlg.ResumeLayout(false);
            this.tabPageOlg.PerformLayout();
            this.grpOlgTenueOlg.ResumeLayout(false);
            this.grpOlgTenueOlg.PerformLayout();
            this.grpOlgStatutOlg.ResumeLayout(false);
            this.grpOlgStatutOlg.PerformLayout();
            this.grpOlgPeriodicite.ResumeLayout(false);
            this.grpOlgPeriodicite.PerformLayout();
            this.grpStatutArchiveCollaborOlgPrevu.ResumeLayout(false);
            this.grpStatutArchiveCollaborOlgPrevu.PerformLayout();
            this.grpSelectionCatOlg.ResumeLayout(false);
            this.grpSelectionCatOlg.PerformLayout();
            this.grpSelectDatasOlg.ResumeLayout(false);
            this.grpSelectDatasOlg.PerformLayout();
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer1).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            this.panelAttributs.ResumeLayout(false);
            this.TabControlAttributs.ResumeLayout(false);
            this.tabPageCriteresPrincipaux.ResumeLayout(false);
            this.tabPageCriteresPrincipaux.PerformLayout();
            this.grpDateDebFin01Princip.ResumeLayout(false);
            this.grpDateDebFin01Princip.PerformLayout();
            this.grpDateDebFin02Princip.ResumeLayout(false);
            this.grpDateDebFin02Princip.PerformLayout();
            this.grpSelectionMission.ResumeLayout(false);
            this.grpSelectionMission.PerformLayout();
            this.grpStatutGroupeFacturation.ResumeLayout(false);
            this.grpStatutGroupeFacturation.PerformLayout();
            this.grpChoixCodeGroupeFacturation.ResumeLayout(false);
            this.grpChoixCodeGroupeFacturation.PerformLayout();
            this.grpChoixCodeMillesime.ResumeLayout(false);
            this.grpChoixCodeMillesime.PerformLayout();
            this.grpChoixCodeMission.ResumeLayout(false);
            this.grpChoixCodeMission.PerformLayout();
            this.tabPageDossiers.ResumeLayout(false);
            this.grpDossierCabinet.ResumeLayout(false);
            this.grpDossierCabinet.PerformLayout();
            this.grpDossierProprietaire.ResumeLayout(false);
            this.grpDossierProprietaire.PerformLayout();
            this.grpChoixCodeDossier.ResumeLayout(false);
            this.grpChoixCodeDossier.PerformLayout();
            this.grpCollabAffDossiers.ResumeLayout(false);
            this.grpCollabAffDossiers.PerformLayout();
            this.grpOtherDatasDossiers.ResumeLayout(false);
            this.grpOtherDatasDossiers.PerformLayout();
            this.grpStatutArchiveDossier.ResumeLayout(false);
            this.grpStatutArchiveDossier.PerformLayout();
            this.tabPageCollaborateurs.ResumeLayout(false);
            this.grpEntiteCollaborateur.ResumeLayout(false);
            this.grpEntiteCollaborateur.PerformLayout();
            this.grpChoixCodeCollabo.ResumeLayout(false);
            this.grpChoixCodeCollabo.PerformLayout();
            this.grpStatutArchiveCollaborateur.ResumeLayout(false);
            this.grpStatutArchiveCollaborateur.PerformLayout();
            this.tabPageMissions.ResumeLayout(false);
            this.grpStatutMission3Fact.ResumeLayout(false);
            this.grpStatutMission3Fact.PerformLayout();
            this.grpDateVerrouillageMission.ResumeLayout(false);
            this.grpDateVerrouillageMission.PerformLayout();
            this.grpMissionTransfert.ResumeLayout(false);
            this.grpMissionTransfert.PerformLayout();
            this.grpCollabAffMissions.ResumeLayout(false);
            this.grpCollabAffMissions.PerformLayout();
            this.grpDateDebutMission.ResumeLayout(false);
            this.grpDateDebutMission.PerformLayout();
            this.grpDateFinMission.ResumeLayout(false);
            this.grpDateFinMission.PerformLayout();
            this.grpStatutMission.ResumeLayout(false);
            this.grpStatutMission.PerformLayout();
            this.tabPageLignesProductionI.ResumeLayout(false);
            this.tabPageLignesProductionI.PerformLayout();
            this.grpLigProdDejaFacturees.ResumeLayout(false);
            this.grpLigProdDejaFacturees.PerformLayout();
            this.grpCalcPrixRevientPerf.ResumeLayout(false);
            this.grpChoixDataProdEtatSortie.ResumeLayout(false);
            this.grpChoixDataProdEtatSortie.PerformLayout();
            this.grpEcartProdFacture.ResumeLayout(false);
            this.grpEcartProdFacture.PerformLayout();
            this.grpLinesProdFactureesNonFacturees.ResumeLayout(false);
            this.grpLinesProdFactureesNonFacturees.PerformLayout();
            this.grpLinesProdFactNonFact.ResumeLayout(false);
            this.grpLinesProdFactNonFact.PerformLayout();
            this.grpMontantVenteLigProd.ResumeLayout(false);
            this.grpMontantVenteLigProd.PerformLayout();
            this.grpCategoriesProduction.ResumeLayout(false);
            this.grpCategoriesProduction.PerformLayout();
            this.tabPageLignesProductionII.ResumeLayout(false);
            this.grpStatutLigneProdEnCours.ResumeLayout(false);
            this.grpStatutLigneProdEnCours.PerformLayout();
            this.grpLignesProductionRepriseAN.ResumeLayout(false);
            this.grpLignesProductionRepriseAN.PerformLayout();
            this.tabPageFacturesI.ResumeLayout(false);
            this.grpFactFacturesAcompte.ResumeLayout(false);
            this.grpFactFacturesAcompte.PerformLayout();
            this.grpFactPrlvtHorsFact.ResumeLayout(false);
            this.grpFactPrlvtHorsFact.PerformLayout();
            this.grpFactFacturesProjet.ResumeLayout(false);
            this.grpFactFacturesProjet.PerformLayout();
            this.grpCategoriesLignesFactures.ResumeLayout(false);
            this.grpCategoriesLignesFactures.PerformLayout();
            this.tabPageFacturesII.ResumeLayout(false);
            this.grpFactureEtatTrieSelon.ResumeLayout(false);
            this.grpFactureEtatTrieSelon.PerformLayout();
            this.grpFacturesRepriseAN.ResumeLayout(false);
            this.grpFacturesRepriseAN.PerformLayout();
            this.grpFactDateEcheance.ResumeLayout(false);
            this.grpFactDateEcheance.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion Méthodes Form

    }
}
