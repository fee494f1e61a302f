using System;
using System.Resources;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmRelevesRelances01
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRelevesRelances01));
            this.splitContainer01 = new System.Windows.Forms.SplitContainer();
            this.panelHautForm01 = new System.Windows.Forms.Panel();
            this.LabelEnteteForm01 = new System.Windows.Forms.Label();
            this.splitContainer02 = new System.Windows.Forms.SplitContainer();
            this.panelBasRelRel = new System.Windows.Forms.Panel();
            this.cmdEnvoiParMail = new System.Windows.Forms.Button();
            this.cmdQuitter = new System.Windows.Forms.Button();
            this.cmdPreparer = new System.Windows.Forms.Button();
            this.cmdEditer = new System.Windows.Forms.Button();
            this.panelTabControl = new System.Windows.Forms.Panel();
            this.TabControl01 = new System.Windows.Forms.TabControl();
            this.panelPrincipal01 = new System.Windows.Forms.TabPage();
            this.grpLigNePasRelancer = new System.Windows.Forms.GroupBox();
            this.optLigNePasRelancerPrendre = new System.Windows.Forms.RadioButton();
            this.optLigNePasRelancerAlimMontant = new System.Windows.Forms.RadioButton();
            this.optLigNePasRelancerNon = new System.Windows.Forms.RadioButton();
            this.PanelMtMiniMaxi = new System.Windows.Forms.Panel();
            this.Label10 = new System.Windows.Forms.Label();
            this.dbcDosExpertComptable = new System.Windows.Forms.ComboBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.dbcDosResponsableDossier = new System.Windows.Forms.ComboBox();
            this.txtMontantMaximum = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.txtMontantMinimum = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.PanelDatesSaisir = new System.Windows.Forms.Panel();
            this.cmdAideTxtDateEdition = new System.Windows.Forms.Button();
            this.cmdAideTxtDateFactureMaximum = new System.Windows.Forms.Button();
            this.cmdAideTxtDateLimiteEcheance = new System.Windows.Forms.Button();
            this.cmdAideTxtDateLigneComptableMaximum = new System.Windows.Forms.Button();
            this.txtDateEdition = new System.Windows.Forms.MaskedTextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtDateFactureMaximum = new System.Windows.Forms.MaskedTextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtDateLimiteEcheance = new System.Windows.Forms.MaskedTextBox();
            this.lblTxtDateLimiteEcheance = new System.Windows.Forms.Label();
            this.txtDateLigneComptableMaximum = new System.Windows.Forms.MaskedTextBox();
            this.lblTxtDateLigneComptableMaximum = new System.Windows.Forms.Label();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.optChoixTypeSortieReleve = new System.Windows.Forms.RadioButton();
            this.optChoixTypeSortieRelance = new System.Windows.Forms.RadioButton();
            this.grpStatutMission3Fact = new System.Windows.Forms.GroupBox();
            this.optRechClientsLesDeux = new System.Windows.Forms.RadioButton();
            this.optRechClientsCrediteurs = new System.Windows.Forms.RadioButton();
            this.optRechClientsDebiteurs = new System.Windows.Forms.RadioButton();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.optListeRelevesRelancesVersExcel = new System.Windows.Forms.RadioButton();
            this.optListeRelevesRelancesSynthese = new System.Windows.Forms.RadioButton();
            this.optAvecDatePieceEcheanceModeRegltMillesimeLibelleMontant = new System.Windows.Forms.RadioButton();
            this.optAvecDatePieceMillesimeLibelleMontant = new System.Windows.Forms.RadioButton();
            this.optAvecDatePieceEcheanceMillesimeLibelleMontant = new System.Windows.Forms.RadioButton();
            this.optAvecDatePieceEcheanceLibelleMontant = new System.Windows.Forms.RadioButton();
            this.optAvecDatePieceLibelleMontant = new System.Windows.Forms.RadioButton();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdAideChkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise = new System.Windows.Forms.Button();
            this.chkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise = new System.Windows.Forms.CheckBox();
            this.cmdAideChkPrendreComptesAvecEcrituresLettrees = new System.Windows.Forms.Button();
            this.chkPrendreComptesAvecEcrituresLettrees = new System.Windows.Forms.CheckBox();
            this.cmdAideChkUnCompteClientPlusieursDossiers = new System.Windows.Forms.Button();
            this.cmdAideChkSansPrendreEnCompteDelaiReglement = new System.Windows.Forms.Button();
            this.cmdAideChkPriseEnCompteSeulsClientsSansNoPiece = new System.Windows.Forms.Button();
            this.cmdAideChkExclureClientsSansFactureDansGroupe = new System.Windows.Forms.Button();
            this.cmdAideChkRegrpSansNoPiece = new System.Windows.Forms.Button();
            this.chkExclureClientsSansFactureDansGroupe = new System.Windows.Forms.CheckBox();
            this.chkUnCompteClientPlusieursDossiers = new System.Windows.Forms.CheckBox();
            this.chkSansPrendreEnCompteDelaiReglement = new System.Windows.Forms.CheckBox();
            this.chkPriseEnCompteSeulsClientsSansNoPiece = new System.Windows.Forms.CheckBox();
            this.chkRegrpSansNoPiece = new System.Windows.Forms.CheckBox();
            this.PanelEntiteExoGrp = new System.Windows.Forms.Panel();
            this.lblDateMajExoComptable = new System.Windows.Forms.Label();
            this.dbcDatesExerciceEntite = new System.Windows.Forms.ComboBox();
            this.txtNoCompteClientFin = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtNoCompteClientDebut = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.dbcGroupeFacturation = new System.Windows.Forms.ComboBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.dbcCodeEntite = new System.Windows.Forms.ComboBox();
            this.optCiviliteSansTitre = new System.Windows.Forms.TabPage();
            this.GroupBox8 = new System.Windows.Forms.GroupBox();
            this.cmdAideChkMajDateDerniereRelance = new System.Windows.Forms.Button();
            this.chkEditionAdresseNomEntite = new System.Windows.Forms.CheckBox();
            this.chkEditerDetailLignes = new System.Windows.Forms.CheckBox();
            this.chkMajDateDerniereRelance = new System.Windows.Forms.CheckBox();
            this.chkEditionSansActiviteClient = new System.Windows.Forms.CheckBox();
            this.chkAfficherAllErrors = new System.Windows.Forms.CheckBox();
            this.chkEditionAvecAdresseMission = new System.Windows.Forms.CheckBox();
            this.grpEditionNomResponsableCabinet = new System.Windows.Forms.GroupBox();
            this.optNomRspCabExpSignFromDP = new System.Windows.Forms.RadioButton();
            this.cmdAideEditionNomResponsableCabinet = new System.Windows.Forms.Button();
            this.txtNomRspCab = new System.Windows.Forms.TextBox();
            this.optNomRspCabNomSaisiCiDessous = new System.Windows.Forms.RadioButton();
            this.optNomRspCabNomSaisiDPClient = new System.Windows.Forms.RadioButton();
            this.optNomRspCabSansNom = new System.Windows.Forms.RadioButton();
            this.grpEditionCiviliteRspCabinet = new System.Windows.Forms.GroupBox();
            this.cmdAideEditionCiviliteRspCabinet = new System.Windows.Forms.Button();
            this.txtTitreCiviliteRspCab = new System.Windows.Forms.TextBox();
            this.optCiviliteRspCabTitreSaisiCiDessous = new System.Windows.Forms.RadioButton();
            this.optCiviliteRspCabTitreSaisiDPClient = new System.Windows.Forms.RadioButton();
            this.optCiviliteRspCabSansTitre = new System.Windows.Forms.RadioButton();
            this.grpEditionCiviliteClient = new System.Windows.Forms.GroupBox();
            this.cmdAideEditionCiviliteClient = new System.Windows.Forms.Button();
            this.txtTitreCiviliteClient = new System.Windows.Forms.TextBox();
            this.optCiviliteClientTitreSaisiCiDessous = new System.Windows.Forms.RadioButton();
            this.optCiviliteClientTitreSaisiDPClient = new System.Windows.Forms.RadioButton();
            this.optCiviliteClientSansTitre = new System.Windows.Forms.RadioButton();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.optEnteteDPClient = new System.Windows.Forms.RadioButton();
            this.optEnteteEntite = new System.Windows.Forms.RadioButton();
            this.tabPageListeRelevesRelances = new System.Windows.Forms.TabPage();
            this.panelListeRelevesRelances = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer01)).BeginInit();
            this.splitContainer01.Panel1.SuspendLayout();
            this.splitContainer01.Panel2.SuspendLayout();
            this.splitContainer01.SuspendLayout();
            this.panelHautForm01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer02)).BeginInit();
            this.splitContainer02.Panel1.SuspendLayout();
            this.splitContainer02.Panel2.SuspendLayout();
            this.splitContainer02.SuspendLayout();
            this.panelBasRelRel.SuspendLayout();
            this.panelTabControl.SuspendLayout();
            this.TabControl01.SuspendLayout();
            this.panelPrincipal01.SuspendLayout();
            this.grpLigNePasRelancer.SuspendLayout();
            this.PanelMtMiniMaxi.SuspendLayout();
            this.PanelDatesSaisir.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.grpStatutMission3Fact.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.PanelEntiteExoGrp.SuspendLayout();
            this.optCiviliteSansTitre.SuspendLayout();
            this.GroupBox8.SuspendLayout();
            this.grpEditionNomResponsableCabinet.SuspendLayout();
            this.grpEditionCiviliteRspCabinet.SuspendLayout();
            this.grpEditionCiviliteClient.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.tabPageListeRelevesRelances.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer01
            // 
            this.splitContainer01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer01.Location = new System.Drawing.Point(0, 0);
            this.splitContainer01.Name = "splitContainer01";
            this.splitContainer01.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer01.Panel1.Controls.Add(this.panelHautForm01);
            this.splitContainer01.Panel2.Controls.Add(this.splitContainer02);
            this.splitContainer01.Size = new System.Drawing.Size(894, 726);
            this.splitContainer01.SplitterDistance = 40;
            this.splitContainer01.TabIndex = 18;
            // 
            // panelHautForm01
            // 
            this.panelHautForm01.Controls.Add(this.LabelEnteteForm01);
            this.panelHautForm01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHautForm01.Location = new System.Drawing.Point(0, 0);
            this.panelHautForm01.Name = "panelHautForm01";
            this.panelHautForm01.Size = new System.Drawing.Size(894, 40);
            this.panelHautForm01.TabIndex = 16;
            // 
            // LabelEnteteForm01
            // 
            this.LabelEnteteForm01.BackColor = System.Drawing.SystemColors.Control;
            this.LabelEnteteForm01.Cursor = System.Windows.Forms.Cursors.Default;
            this.LabelEnteteForm01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelEnteteForm01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelEnteteForm01.Location = new System.Drawing.Point(0, 0);
            this.LabelEnteteForm01.Name = "LabelEnteteForm01";
            this.LabelEnteteForm01.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LabelEnteteForm01.Size = new System.Drawing.Size(894, 40);
            this.LabelEnteteForm01.TabIndex = 3;
            this.LabelEnteteForm01.Text = resources.GetString("LabelEnteteForm01.Text");
            // 
            // splitContainer02
            // 
            this.splitContainer02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer02.Location = new System.Drawing.Point(0, 0);
            this.splitContainer02.Name = "splitContainer02";
            this.splitContainer02.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer02.Panel1.Controls.Add(this.panelTabControl);
            this.splitContainer02.Panel2.Controls.Add(this.panelBasRelRel);
            this.splitContainer02.Size = new System.Drawing.Size(894, 682);
            this.splitContainer02.SplitterDistance = 636;
            this.splitContainer02.TabIndex = 0;
            // 
            // panelBasRelRel
            // 
            this.panelBasRelRel.Controls.Add(this.cmdEnvoiParMail);
            this.panelBasRelRel.Controls.Add(this.cmdQuitter);
            this.panelBasRelRel.Controls.Add(this.cmdPreparer);
            this.panelBasRelRel.Controls.Add(this.cmdEditer);
            this.panelBasRelRel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBasRelRel.Location = new System.Drawing.Point(0, 0);
            this.panelBasRelRel.Name = "panelBasRelRel";
            this.panelBasRelRel.Size = new System.Drawing.Size(894, 42);
            this.panelBasRelRel.TabIndex = 17;
            // 
            // cmdEnvoiParMail
            // 
            this.cmdEnvoiParMail.Location = new System.Drawing.Point(494, 4);
            this.cmdEnvoiParMail.Name = "cmdEnvoiParMail";
            this.cmdEnvoiParMail.Size = new System.Drawing.Size(115, 29);
            this.cmdEnvoiParMail.TabIndex = 3;
            this.cmdEnvoiParMail.Text = "Envoyer par mail";
            this.cmdEnvoiParMail.UseVisualStyleBackColor = true;
            // 
            // cmdQuitter
            // 
            this.cmdQuitter.Location = new System.Drawing.Point(622, 4);
            this.cmdQuitter.Name = "cmdQuitter";
            this.cmdQuitter.Size = new System.Drawing.Size(115, 29);
            this.cmdQuitter.TabIndex = 2;
            this.cmdQuitter.Text = "&Quitter";
            this.cmdQuitter.UseVisualStyleBackColor = true;
            // 
            // cmdPreparer
            // 
            this.cmdPreparer.Location = new System.Drawing.Point(235, 4);
            this.cmdPreparer.Name = "cmdPreparer";
            this.cmdPreparer.Size = new System.Drawing.Size(115, 29);
            this.cmdPreparer.TabIndex = 0;
            this.cmdPreparer.Text = "Préparer";
            this.cmdPreparer.UseVisualStyleBackColor = true;
            // 
            // cmdEditer
            // 
            this.cmdEditer.Location = new System.Drawing.Point(364, 4);
            this.cmdEditer.Name = "cmdEditer";
            this.cmdEditer.Size = new System.Drawing.Size(115, 29);
            this.cmdEditer.TabIndex = 1;
            this.cmdEditer.Text = "Editer / Exporter";
            this.cmdEditer.UseVisualStyleBackColor = true;
            // 
            // panelTabControl
            // 
            this.panelTabControl.Controls.Add(this.TabControl01);
            this.panelTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTabControl.Location = new System.Drawing.Point(0, 0);
            this.panelTabControl.Name = "panelTabControl";
            this.panelTabControl.Size = new System.Drawing.Size(894, 636);
            this.panelTabControl.TabIndex = 18;
            // 
            // TabControl01
            // 
            this.TabControl01.Controls.Add(this.panelPrincipal01);
            this.TabControl01.Controls.Add(this.optCiviliteSansTitre);
            this.TabControl01.Controls.Add(this.tabPageListeRelevesRelances);
            this.TabControl01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl01.Location = new System.Drawing.Point(0, 0);
            this.TabControl01.Name = "TabControl01";
            this.TabControl01.SelectedIndex = 0;
            this.TabControl01.Size = new System.Drawing.Size(894, 636);
            this.TabControl01.TabIndex = 0;
            // 
            // panelPrincipal01
            // 
            this.panelPrincipal01.Controls.Add(this.grpLigNePasRelancer);
            this.panelPrincipal01.Controls.Add(this.PanelMtMiniMaxi);
            this.panelPrincipal01.Controls.Add(this.PanelDatesSaisir);
            this.panelPrincipal01.Controls.Add(this.GroupBox3);
            this.panelPrincipal01.Controls.Add(this.grpStatutMission3Fact);
            this.panelPrincipal01.Controls.Add(this.GroupBox2);
            this.panelPrincipal01.Controls.Add(this.GroupBox1);
            this.panelPrincipal01.Controls.Add(this.PanelEntiteExoGrp);
            this.panelPrincipal01.Location = new System.Drawing.Point(4, 22);
            this.panelPrincipal01.Name = "panelPrincipal01";
            this.panelPrincipal01.Padding = new System.Windows.Forms.Padding(3);
            this.panelPrincipal01.Size = new System.Drawing.Size(886, 624);
            this.panelPrincipal01.TabIndex = 0;
            this.panelPrincipal01.Text = "Choix de l'état";
            this.panelPrincipal01.UseVisualStyleBackColor = true;
            // 
            // grpLigNePasRelancer
            // 
            this.grpLigNePasRelancer.Controls.Add(this.optLigNePasRelancerPrendre);
            this.grpLigNePasRelancer.Controls.Add(this.optLigNePasRelancerAlimMontant);
            this.grpLigNePasRelancer.Controls.Add(this.optLigNePasRelancerNon);
            this.grpLigNePasRelancer.Location = new System.Drawing.Point(522, 240);
            this.grpLigNePasRelancer.Name = "grpLigNePasRelancer";
            this.grpLigNePasRelancer.Size = new System.Drawing.Size(329, 107);
            this.grpLigNePasRelancer.TabIndex = 1;
            this.grpLigNePasRelancer.TabStop = false;
            this.grpLigNePasRelancer.Text = "Lignes comptables marquées 'Ne pas relancer'";
            // 
            // optLigNePasRelancerPrendre
            // 
            this.optLigNePasRelancerPrendre.AutoSize = true;
            this.optLigNePasRelancerPrendre.Location = new System.Drawing.Point(11, 65);
            this.optLigNePasRelancerPrendre.Name = "optLigNePasRelancerPrendre";
            this.optLigNePasRelancerPrendre.Size = new System.Drawing.Size(266, 30);
            this.optLigNePasRelancerPrendre.TabIndex = 2;
            this.optLigNePasRelancerPrendre.Text = "Prendre en compte comme une ligne non lettrée et \r\nalimenter le montant 'ne pas relancer'";
            this.optLigNePasRelancerPrendre.UseVisualStyleBackColor = true;
            // 
            // optLigNePasRelancerAlimMontant
            // 
            this.optLigNePasRelancerAlimMontant.AutoSize = true;
            this.optLigNePasRelancerAlimMontant.Location = new System.Drawing.Point(11, 42);
            this.optLigNePasRelancerAlimMontant.Name = "optLigNePasRelancerAlimMontant";
            this.optLigNePasRelancerAlimMontant.Size = new System.Drawing.Size(200, 17);
            this.optLigNePasRelancerAlimMontant.TabIndex = 1;
            this.optLigNePasRelancerAlimMontant.Text = "Alimenter le montant 'ne pas relancer'";
            this.optLigNePasRelancerAlimMontant.UseVisualStyleBackColor = true;
            // 
            // optLigNePasRelancerNon
            // 
            this.optLigNePasRelancerNon.AutoSize = true;
            this.optLigNePasRelancerNon.Checked = true;
            this.optLigNePasRelancerNon.Location = new System.Drawing.Point(11, 19);
            this.optLigNePasRelancerNon.Name = "optLigNePasRelancerNon";
            this.optLigNePasRelancerNon.Size = new System.Drawing.Size(151, 17);
            this.optLigNePasRelancerNon.TabIndex = 0;
            this.optLigNePasRelancerNon.TabStop = true;
            this.optLigNePasRelancerNon.Text = "Ne pas prendre en compte";
            this.optLigNePasRelancerNon.UseVisualStyleBackColor = true;
            // 
            // PanelMtMiniMaxi
            // 
            this.PanelMtMiniMaxi.Controls.Add(this.Label10);
            this.PanelMtMiniMaxi.Controls.Add(this.dbcDosExpertComptable);
            this.PanelMtMiniMaxi.Controls.Add(this.Label17);
            this.PanelMtMiniMaxi.Controls.Add(this.dbcDosResponsableDossier);
            this.PanelMtMiniMaxi.Controls.Add(this.txtMontantMaximum);
            this.PanelMtMiniMaxi.Controls.Add(this.Label9);
            this.PanelMtMiniMaxi.Controls.Add(this.txtMontantMinimum);
            this.PanelMtMiniMaxi.Controls.Add(this.Label8);
            this.PanelMtMiniMaxi.Location = new System.Drawing.Point(17, 311);
            this.PanelMtMiniMaxi.Name = "PanelMtMiniMaxi";
            this.PanelMtMiniMaxi.Size = new System.Drawing.Size(481, 115);
            this.PanelMtMiniMaxi.TabIndex = 2;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(14, 91);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(85, 13);
            this.Label10.TabIndex = 6;
            this.Label10.Text = "Expert signataire";
            // 
            // dbcDosExpertComptable
            // 
            this.dbcDosExpertComptable.FormattingEnabled = true;
            this.dbcDosExpertComptable.Location = new System.Drawing.Point(175, 88);
            this.dbcDosExpertComptable.Name = "dbcDosExpertComptable";
            this.dbcDosExpertComptable.Size = new System.Drawing.Size(293, 21);
            this.dbcDosExpertComptable.TabIndex = 7;
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(14, 64);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(105, 13);
            this.Label17.TabIndex = 4;
            this.Label17.Text = "Responsable dossier";
            // 
            // dbcDosResponsableDossier
            // 
            this.dbcDosResponsableDossier.FormattingEnabled = true;
            this.dbcDosResponsableDossier.Location = new System.Drawing.Point(175, 61);
            this.dbcDosResponsableDossier.Name = "dbcDosResponsableDossier";
            this.dbcDosResponsableDossier.Size = new System.Drawing.Size(293, 21);
            this.dbcDosResponsableDossier.TabIndex = 5;
            // 
            // txtMontantMaximum
            // 
            this.txtMontantMaximum.AcceptsReturn = true;
            this.txtMontantMaximum.BackColor = System.Drawing.SystemColors.Window;
            this.txtMontantMaximum.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMontantMaximum.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMontantMaximum.Location = new System.Drawing.Point(175, 35);
            this.txtMontantMaximum.MaxLength = 0;
            this.txtMontantMaximum.Name = "txtMontantMaximum";
            this.txtMontantMaximum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMontantMaximum.Size = new System.Drawing.Size(114, 20);
            this.txtMontantMaximum.TabIndex = 3;
            // 
            // Label9
            // 
            this.Label9.BackColor = System.Drawing.SystemColors.Control;
            this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label9.Location = new System.Drawing.Point(14, 35);
            this.Label9.Name = "Label9";
            this.Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label9.Size = new System.Drawing.Size(151, 19);
            this.Label9.TabIndex = 2;
            this.Label9.Text = "Montant maximum (solde)";
            // 
            // txtMontantMinimum
            // 
            this.txtMontantMinimum.AcceptsReturn = true;
            this.txtMontantMinimum.BackColor = System.Drawing.SystemColors.Window;
            this.txtMontantMinimum.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMontantMinimum.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMontantMinimum.Location = new System.Drawing.Point(175, 9);
            this.txtMontantMinimum.MaxLength = 0;
            this.txtMontantMinimum.Name = "txtMontantMinimum";
            this.txtMontantMinimum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMontantMinimum.Size = new System.Drawing.Size(114, 20);
            this.txtMontantMinimum.TabIndex = 1;
            // 
            // Label8
            // 
            this.Label8.BackColor = System.Drawing.SystemColors.Control;
            this.Label8.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label8.Location = new System.Drawing.Point(14, 12);
            this.Label8.Name = "Label8";
            this.Label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label8.Size = new System.Drawing.Size(151, 19);
            this.Label8.TabIndex = 0;
            this.Label8.Text = "Montant minimum (solde)";
            // 
            // PanelDatesSaisir
            // 
            this.PanelDatesSaisir.Controls.Add(this.cmdAideTxtDateEdition);
            this.PanelDatesSaisir.Controls.Add(this.cmdAideTxtDateFactureMaximum);
            this.PanelDatesSaisir.Controls.Add(this.cmdAideTxtDateLimiteEcheance);
            this.PanelDatesSaisir.Controls.Add(this.cmdAideTxtDateLigneComptableMaximum);
            this.PanelDatesSaisir.Controls.Add(this.txtDateEdition);
            this.PanelDatesSaisir.Controls.Add(this.Label7);
            this.PanelDatesSaisir.Controls.Add(this.txtDateFactureMaximum);
            this.PanelDatesSaisir.Controls.Add(this.Label6);
            this.PanelDatesSaisir.Controls.Add(this.txtDateLimiteEcheance);
            this.PanelDatesSaisir.Controls.Add(this.lblTxtDateLimiteEcheance);
            this.PanelDatesSaisir.Controls.Add(this.txtDateLigneComptableMaximum);
            this.PanelDatesSaisir.Controls.Add(this.lblTxtDateLigneComptableMaximum);
            this.PanelDatesSaisir.Location = new System.Drawing.Point(522, 112);
            this.PanelDatesSaisir.Name = "PanelDatesSaisir";
            this.PanelDatesSaisir.Size = new System.Drawing.Size(329, 115);
            this.PanelDatesSaisir.TabIndex = 0;
            // 
            // cmdAideTxtDateEdition
            // 
            this.cmdAideTxtDateEdition.Location = new System.Drawing.Point(298, 84);
            this.cmdAideTxtDateEdition.Name = "cmdAideTxtDateEdition";
            this.cmdAideTxtDateEdition.Size = new System.Drawing.Size(27, 20);
            this.cmdAideTxtDateEdition.TabIndex = 11;
            this.cmdAideTxtDateEdition.Text = "?";
            this.cmdAideTxtDateEdition.UseVisualStyleBackColor = true;
            // 
            // cmdAideTxtDateFactureMaximum
            // 
            this.cmdAideTxtDateFactureMaximum.Location = new System.Drawing.Point(298, 58);
            this.cmdAideTxtDateFactureMaximum.Name = "cmdAideTxtDateFactureMaximum";
            this.cmdAideTxtDateFactureMaximum.Size = new System.Drawing.Size(27, 20);
            this.cmdAideTxtDateFactureMaximum.TabIndex = 8;
            this.cmdAideTxtDateFactureMaximum.Text = "?";
            this.cmdAideTxtDateFactureMaximum.UseVisualStyleBackColor = true;
            // 
            // cmdAideTxtDateLimiteEcheance
            // 
            this.cmdAideTxtDateLimiteEcheance.Location = new System.Drawing.Point(298, 33);
            this.cmdAideTxtDateLimiteEcheance.Name = "cmdAideTxtDateLimiteEcheance";
            this.cmdAideTxtDateLimiteEcheance.Size = new System.Drawing.Size(27, 20);
            this.cmdAideTxtDateLimiteEcheance.TabIndex = 5;
            this.cmdAideTxtDateLimiteEcheance.Text = "?";
            this.cmdAideTxtDateLimiteEcheance.UseVisualStyleBackColor = true;
            // 
            // cmdAideTxtDateLigneComptableMaximum
            // 
            this.cmdAideTxtDateLigneComptableMaximum.Location = new System.Drawing.Point(298, 9);
            this.cmdAideTxtDateLigneComptableMaximum.Name = "cmdAideTxtDateLigneComptableMaximum";
            this.cmdAideTxtDateLigneComptableMaximum.Size = new System.Drawing.Size(27, 20);
            this.cmdAideTxtDateLigneComptableMaximum.TabIndex = 2;
            this.cmdAideTxtDateLigneComptableMaximum.Text = "?";
            this.cmdAideTxtDateLigneComptableMaximum.UseVisualStyleBackColor = true;
            // 
            // txtDateEdition
            // 
            this.txtDateEdition.Location = new System.Drawing.Point(221, 85);
            this.txtDateEdition.Mask = "00/00/0000";
            this.txtDateEdition.Name = "txtDateEdition";
            this.txtDateEdition.Size = new System.Drawing.Size(71, 20);
            this.txtDateEdition.TabIndex = 10;
            this.txtDateEdition.ValidatingType = typeof(System.DateTime);
            // 
            // Label7
            // 
            this.Label7.BackColor = System.Drawing.SystemColors.Control;
            this.Label7.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label7.Location = new System.Drawing.Point(11, 88);
            this.Label7.Name = "Label7";
            this.Label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label7.Size = new System.Drawing.Size(190, 19);
            this.Label7.TabIndex = 9;
            this.Label7.Text = "Date d'édition";
            // 
            // txtDateFactureMaximum
            // 
            this.txtDateFactureMaximum.Location = new System.Drawing.Point(221, 59);
            this.txtDateFactureMaximum.Mask = "00/00/0000";
            this.txtDateFactureMaximum.Name = "txtDateFactureMaximum";
            this.txtDateFactureMaximum.Size = new System.Drawing.Size(71, 20);
            this.txtDateFactureMaximum.TabIndex = 7;
            this.txtDateFactureMaximum.ValidatingType = typeof(System.DateTime);
            // 
            // Label6
            // 
            this.Label6.BackColor = System.Drawing.SystemColors.Control;
            this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label6.Location = new System.Drawing.Point(11, 62);
            this.Label6.Name = "Label6";
            this.Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label6.Size = new System.Drawing.Size(190, 19);
            this.Label6.TabIndex = 6;
            this.Label6.Text = "Date de facture maximum";
            // 
            // txtDateLimiteEcheance
            // 
            this.txtDateLimiteEcheance.Location = new System.Drawing.Point(221, 33);
            this.txtDateLimiteEcheance.Mask = "00/00/0000";
            this.txtDateLimiteEcheance.Name = "txtDateLimiteEcheance";
            this.txtDateLimiteEcheance.Size = new System.Drawing.Size(71, 20);
            this.txtDateLimiteEcheance.TabIndex = 4;
            this.txtDateLimiteEcheance.ValidatingType = typeof(System.DateTime);
            // 
            // lblTxtDateLimiteEcheance
            // 
            this.lblTxtDateLimiteEcheance.BackColor = System.Drawing.SystemColors.Control;
            this.lblTxtDateLimiteEcheance.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTxtDateLimiteEcheance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTxtDateLimiteEcheance.Location = new System.Drawing.Point(11, 36);
            this.lblTxtDateLimiteEcheance.Name = "lblTxtDateLimiteEcheance";
            this.lblTxtDateLimiteEcheance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTxtDateLimiteEcheance.Size = new System.Drawing.Size(177, 19);
            this.lblTxtDateLimiteEcheance.TabIndex = 3;
            this.lblTxtDateLimiteEcheance.Text = "Date limite d'échéance";
            // 
            // txtDateLigneComptableMaximum
            // 
            this.txtDateLigneComptableMaximum.Location = new System.Drawing.Point(221, 7);
            this.txtDateLigneComptableMaximum.Mask = "00/00/0000";
            this.txtDateLigneComptableMaximum.Name = "txtDateLigneComptableMaximum";
            this.txtDateLigneComptableMaximum.Size = new System.Drawing.Size(71, 20);
            this.txtDateLigneComptableMaximum.TabIndex = 1;
            this.txtDateLigneComptableMaximum.ValidatingType = typeof(System.DateTime);
            // 
            // lblTxtDateLigneComptableMaximum
            // 
            this.lblTxtDateLigneComptableMaximum.BackColor = System.Drawing.SystemColors.Control;
            this.lblTxtDateLigneComptableMaximum.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTxtDateLigneComptableMaximum.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTxtDateLigneComptableMaximum.Location = new System.Drawing.Point(11, 10);
            this.lblTxtDateLigneComptableMaximum.Name = "lblTxtDateLigneComptableMaximum";
            this.lblTxtDateLigneComptableMaximum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTxtDateLigneComptableMaximum.Size = new System.Drawing.Size(177, 19);
            this.lblTxtDateLigneComptableMaximum.TabIndex = 0;
            this.lblTxtDateLigneComptableMaximum.Text = "Date ligne comptable maximum";
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.optChoixTypeSortieReleve);
            this.GroupBox3.Controls.Add(this.optChoixTypeSortieRelance);
            this.GroupBox3.Location = new System.Drawing.Point(703, 380);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(148, 74);
            this.GroupBox3.TabIndex = 4;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Choix du type de sortie";
            // 
            // optChoixTypeSortieReleve
            // 
            this.optChoixTypeSortieReleve.AutoSize = true;
            this.optChoixTypeSortieReleve.Checked = true;
            this.optChoixTypeSortieReleve.Location = new System.Drawing.Point(11, 42);
            this.optChoixTypeSortieReleve.Name = "optChoixTypeSortieReleve";
            this.optChoixTypeSortieReleve.Size = new System.Drawing.Size(59, 17);
            this.optChoixTypeSortieReleve.TabIndex = 1;
            this.optChoixTypeSortieReleve.TabStop = true;
            this.optChoixTypeSortieReleve.Text = "Relevé";
            this.optChoixTypeSortieReleve.UseVisualStyleBackColor = true;
            // 
            // optChoixTypeSortieRelance
            // 
            this.optChoixTypeSortieRelance.AutoSize = true;
            this.optChoixTypeSortieRelance.Location = new System.Drawing.Point(11, 19);
            this.optChoixTypeSortieRelance.Name = "optChoixTypeSortieRelance";
            this.optChoixTypeSortieRelance.Size = new System.Drawing.Size(65, 17);
            this.optChoixTypeSortieRelance.TabIndex = 0;
            this.optChoixTypeSortieRelance.Text = "Relance";
            this.optChoixTypeSortieRelance.UseVisualStyleBackColor = true;
            // 
            // grpStatutMission3Fact
            // 
            this.grpStatutMission3Fact.Controls.Add(this.optRechClientsLesDeux);
            this.grpStatutMission3Fact.Controls.Add(this.optRechClientsCrediteurs);
            this.grpStatutMission3Fact.Controls.Add(this.optRechClientsDebiteurs);
            this.grpStatutMission3Fact.Location = new System.Drawing.Point(522, 380);
            this.grpStatutMission3Fact.Name = "grpStatutMission3Fact";
            this.grpStatutMission3Fact.Size = new System.Drawing.Size(148, 92);
            this.grpStatutMission3Fact.TabIndex = 3;
            this.grpStatutMission3Fact.TabStop = false;
            this.grpStatutMission3Fact.Text = "Rechercher les clients";
            // 
            // optRechClientsLesDeux
            // 
            this.optRechClientsLesDeux.AutoSize = true;
            this.optRechClientsLesDeux.Location = new System.Drawing.Point(11, 65);
            this.optRechClientsLesDeux.Name = "optRechClientsLesDeux";
            this.optRechClientsLesDeux.Size = new System.Drawing.Size(68, 17);
            this.optRechClientsLesDeux.TabIndex = 2;
            this.optRechClientsLesDeux.Text = "Les deux";
            this.optRechClientsLesDeux.UseVisualStyleBackColor = true;
            // 
            // optRechClientsCrediteurs
            // 
            this.optRechClientsCrediteurs.AutoSize = true;
            this.optRechClientsCrediteurs.Location = new System.Drawing.Point(11, 42);
            this.optRechClientsCrediteurs.Name = "optRechClientsCrediteurs";
            this.optRechClientsCrediteurs.Size = new System.Drawing.Size(72, 17);
            this.optRechClientsCrediteurs.TabIndex = 1;
            this.optRechClientsCrediteurs.Text = "Créditeurs";
            this.optRechClientsCrediteurs.UseVisualStyleBackColor = true;
            // 
            // optRechClientsDebiteurs
            // 
            this.optRechClientsDebiteurs.AutoSize = true;
            this.optRechClientsDebiteurs.Checked = true;
            this.optRechClientsDebiteurs.Location = new System.Drawing.Point(11, 19);
            this.optRechClientsDebiteurs.Name = "optRechClientsDebiteurs";
            this.optRechClientsDebiteurs.Size = new System.Drawing.Size(70, 17);
            this.optRechClientsDebiteurs.TabIndex = 0;
            this.optRechClientsDebiteurs.TabStop = true;
            this.optRechClientsDebiteurs.Text = "Débiteurs";
            this.optRechClientsDebiteurs.UseVisualStyleBackColor = true;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.optListeRelevesRelancesVersExcel);
            this.GroupBox2.Controls.Add(this.optListeRelevesRelancesSynthese);
            this.GroupBox2.Controls.Add(this.optAvecDatePieceEcheanceModeRegltMillesimeLibelleMontant);
            this.GroupBox2.Controls.Add(this.optAvecDatePieceMillesimeLibelleMontant);
            this.GroupBox2.Controls.Add(this.optAvecDatePieceEcheanceMillesimeLibelleMontant);
            this.GroupBox2.Controls.Add(this.optAvecDatePieceEcheanceLibelleMontant);
            this.GroupBox2.Controls.Add(this.optAvecDatePieceLibelleMontant);
            this.GroupBox2.Location = new System.Drawing.Point(17, 433);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(482, 172);
            this.GroupBox2.TabIndex = 5;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Choix de l'état de sortie";
            // 
            // optListeRelevesRelancesVersExcel
            // 
            this.optListeRelevesRelancesVersExcel.AutoSize = true;
            this.optListeRelevesRelancesVersExcel.Location = new System.Drawing.Point(12, 150);
            this.optListeRelevesRelancesVersExcel.Name = "optListeRelevesRelancesVersExcel";
            this.optListeRelevesRelancesVersExcel.Size = new System.Drawing.Size(283, 17);
            this.optListeRelevesRelancesVersExcel.TabIndex = 6;
            this.optListeRelevesRelancesVersExcel.TabStop = true;
            this.optListeRelevesRelancesVersExcel.Text = "Liste des relevés et relances (détail) : export vers Excel";
            this.optListeRelevesRelancesVersExcel.UseVisualStyleBackColor = true;
            // 
            // optListeRelevesRelancesSynthese
            // 
            this.optListeRelevesRelancesSynthese.AutoSize = true;
            this.optListeRelevesRelancesSynthese.Location = new System.Drawing.Point(12, 128);
            this.optListeRelevesRelancesSynthese.Name = "optListeRelevesRelancesSynthese";
            this.optListeRelevesRelancesSynthese.Size = new System.Drawing.Size(210, 17);
            this.optListeRelevesRelancesSynthese.TabIndex = 5;
            this.optListeRelevesRelancesSynthese.Text = "Liste des relevés et relances (synthèse)";
            this.optListeRelevesRelancesSynthese.UseVisualStyleBackColor = true;
            // 
            // optAvecDatePieceEcheanceModeRegltMillesimeLibelleMontant
            // 
            this.optAvecDatePieceEcheanceModeRegltMillesimeLibelleMontant.AutoSize = true;
            this.optAvecDatePieceEcheanceModeRegltMillesimeLibelleMontant.Location = new System.Drawing.Point(12, 106);
            this.optAvecDatePieceEcheanceModeRegltMillesimeLibelleMontant.Name = "optAvecDatePieceEcheanceModeRegltMillesimeLibelleMontant";
            this.optAvecDatePieceEcheanceModeRegltMillesimeLibelleMontant.Size = new System.Drawing.Size(372, 17);
            this.optAvecDatePieceEcheanceModeRegltMillesimeLibelleMontant.TabIndex = 4;
            this.optAvecDatePieceEcheanceModeRegltMillesimeLibelleMontant.Text = "Edition avec date, pièce, échéance, mode reglt, millésime, libellé, montant";
            this.optAvecDatePieceEcheanceModeRegltMillesimeLibelleMontant.UseVisualStyleBackColor = true;
            // 
            // optAvecDatePieceMillesimeLibelleMontant
            // 
            this.optAvecDatePieceMillesimeLibelleMontant.AutoSize = true;
            this.optAvecDatePieceMillesimeLibelleMontant.Location = new System.Drawing.Point(12, 84);
            this.optAvecDatePieceMillesimeLibelleMontant.Name = "optAvecDatePieceMillesimeLibelleMontant";
            this.optAvecDatePieceMillesimeLibelleMontant.Size = new System.Drawing.Size(263, 17);
            this.optAvecDatePieceMillesimeLibelleMontant.TabIndex = 3;
            this.optAvecDatePieceMillesimeLibelleMontant.Text = "Edition avec date, pièce, millésime, libellé, montant";
            this.optAvecDatePieceMillesimeLibelleMontant.UseVisualStyleBackColor = true;
            // 
            // optAvecDatePieceEcheanceMillesimeLibelleMontant
            // 
            this.optAvecDatePieceEcheanceMillesimeLibelleMontant.AutoSize = true;
            this.optAvecDatePieceEcheanceMillesimeLibelleMontant.Location = new System.Drawing.Point(12, 62);
            this.optAvecDatePieceEcheanceMillesimeLibelleMontant.Name = "optAvecDatePieceEcheanceMillesimeLibelleMontant";
            this.optAvecDatePieceEcheanceMillesimeLibelleMontant.Size = new System.Drawing.Size(317, 17);
            this.optAvecDatePieceEcheanceMillesimeLibelleMontant.TabIndex = 2;
            this.optAvecDatePieceEcheanceMillesimeLibelleMontant.Text = "Edition avec date, pièce, échéance, millésime, libellé, montant";
            this.optAvecDatePieceEcheanceMillesimeLibelleMontant.UseVisualStyleBackColor = true;
            // 
            // optAvecDatePieceEcheanceLibelleMontant
            // 
            this.optAvecDatePieceEcheanceLibelleMontant.AutoSize = true;
            this.optAvecDatePieceEcheanceLibelleMontant.Location = new System.Drawing.Point(12, 40);
            this.optAvecDatePieceEcheanceLibelleMontant.Name = "optAvecDatePieceEcheanceLibelleMontant";
            this.optAvecDatePieceEcheanceLibelleMontant.Size = new System.Drawing.Size(270, 17);
            this.optAvecDatePieceEcheanceLibelleMontant.TabIndex = 1;
            this.optAvecDatePieceEcheanceLibelleMontant.Text = "Edition avec date, pièce, échéance, libellé, montant";
            this.optAvecDatePieceEcheanceLibelleMontant.UseVisualStyleBackColor = true;
            // 
            // optAvecDatePieceLibelleMontant
            // 
            this.optAvecDatePieceLibelleMontant.AutoSize = true;
            this.optAvecDatePieceLibelleMontant.Checked = true;
            this.optAvecDatePieceLibelleMontant.Location = new System.Drawing.Point(12, 18);
            this.optAvecDatePieceLibelleMontant.Name = "optAvecDatePieceLibelleMontant";
            this.optAvecDatePieceLibelleMontant.Size = new System.Drawing.Size(216, 17);
            this.optAvecDatePieceLibelleMontant.TabIndex = 0;
            this.optAvecDatePieceLibelleMontant.TabStop = true;
            this.optAvecDatePieceLibelleMontant.Text = "Edition avec date, pièce, libellé, montant";
            this.optAvecDatePieceLibelleMontant.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.cmdAideChkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise);
            this.GroupBox1.Controls.Add(this.chkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise);
            this.GroupBox1.Controls.Add(this.cmdAideChkPrendreComptesAvecEcrituresLettrees);
            this.GroupBox1.Controls.Add(this.chkPrendreComptesAvecEcrituresLettrees);
            this.GroupBox1.Controls.Add(this.cmdAideChkUnCompteClientPlusieursDossiers);
            this.GroupBox1.Controls.Add(this.cmdAideChkSansPrendreEnCompteDelaiReglement);
            this.GroupBox1.Controls.Add(this.cmdAideChkPriseEnCompteSeulsClientsSansNoPiece);
            this.GroupBox1.Controls.Add(this.cmdAideChkExclureClientsSansFactureDansGroupe);
            this.GroupBox1.Controls.Add(this.cmdAideChkRegrpSansNoPiece);
            this.GroupBox1.Controls.Add(this.chkExclureClientsSansFactureDansGroupe);
            this.GroupBox1.Controls.Add(this.chkUnCompteClientPlusieursDossiers);
            this.GroupBox1.Controls.Add(this.chkSansPrendreEnCompteDelaiReglement);
            this.GroupBox1.Controls.Add(this.chkPriseEnCompteSeulsClientsSansNoPiece);
            this.GroupBox1.Controls.Add(this.chkRegrpSansNoPiece);
            this.GroupBox1.Location = new System.Drawing.Point(16, 106);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(481, 196);
            this.GroupBox1.TabIndex = 1;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Sélection des lignes comptables";
            // 
            // cmdAideChkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise
            // 
            this.cmdAideChkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise.Location = new System.Drawing.Point(441, 161);
            this.cmdAideChkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise.Name = "cmdAideChkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise";
            this.cmdAideChkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise.Size = new System.Drawing.Size(27, 20);
            this.cmdAideChkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise.TabIndex = 13;
            this.cmdAideChkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise.Text = "?";
            this.cmdAideChkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise.UseVisualStyleBackColor = true;
            // 
            // chkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise
            // 
            this.chkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise.AutoSize = true;
            this.chkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise.Location = new System.Drawing.Point(15, 157);
            this.chkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise.Name = "chkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise";
            this.chkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise.Size = new System.Drawing.Size(380, 30);
            this.chkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise.TabIndex = 12;
            this.chkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise.Text = "Prise en compte des comptes clients n'ayant que des écritures non lettrées \r\ndans le journal de vente du groupe précisé";
            this.chkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise.UseVisualStyleBackColor = true;
            // 
            // cmdAideChkPrendreComptesAvecEcrituresLettrees
            // 
            this.cmdAideChkPrendreComptesAvecEcrituresLettrees.Location = new System.Drawing.Point(441, 131);
            this.cmdAideChkPrendreComptesAvecEcrituresLettrees.Name = "cmdAideChkPrendreComptesAvecEcrituresLettrees";
            this.cmdAideChkPrendreComptesAvecEcrituresLettrees.Size = new System.Drawing.Size(27, 20);
            this.cmdAideChkPrendreComptesAvecEcrituresLettrees.TabIndex = 11;
            this.cmdAideChkPrendreComptesAvecEcrituresLettrees.Text = "?";
            this.cmdAideChkPrendreComptesAvecEcrituresLettrees.UseVisualStyleBackColor = true;
            // 
            // chkPrendreComptesAvecEcrituresLettrees
            // 
            this.chkPrendreComptesAvecEcrituresLettrees.AutoSize = true;
            this.chkPrendreComptesAvecEcrituresLettrees.Location = new System.Drawing.Point(14, 134);
            this.chkPrendreComptesAvecEcrituresLettrees.Name = "chkPrendreComptesAvecEcrituresLettrees";
            this.chkPrendreComptesAvecEcrituresLettrees.Size = new System.Drawing.Size(377, 17);
            this.chkPrendreComptesAvecEcrituresLettrees.TabIndex = 10;
            this.chkPrendreComptesAvecEcrituresLettrees.Text = "Prise en compte des comptes clients n'ayant que des écritures non lettrées";
            this.chkPrendreComptesAvecEcrituresLettrees.UseVisualStyleBackColor = true;
            // 
            // cmdAideChkUnCompteClientPlusieursDossiers
            // 
            this.cmdAideChkUnCompteClientPlusieursDossiers.Location = new System.Drawing.Point(441, 108);
            this.cmdAideChkUnCompteClientPlusieursDossiers.Name = "cmdAideChkUnCompteClientPlusieursDossiers";
            this.cmdAideChkUnCompteClientPlusieursDossiers.Size = new System.Drawing.Size(27, 20);
            this.cmdAideChkUnCompteClientPlusieursDossiers.TabIndex = 9;
            this.cmdAideChkUnCompteClientPlusieursDossiers.Text = "?";
            this.cmdAideChkUnCompteClientPlusieursDossiers.UseVisualStyleBackColor = true;
            // 
            // cmdAideChkSansPrendreEnCompteDelaiReglement
            // 
            this.cmdAideChkSansPrendreEnCompteDelaiReglement.Location = new System.Drawing.Point(441, 85);
            this.cmdAideChkSansPrendreEnCompteDelaiReglement.Name = "cmdAideChkSansPrendreEnCompteDelaiReglement";
            this.cmdAideChkSansPrendreEnCompteDelaiReglement.Size = new System.Drawing.Size(27, 20);
            this.cmdAideChkSansPrendreEnCompteDelaiReglement.TabIndex = 7;
            this.cmdAideChkSansPrendreEnCompteDelaiReglement.Text = "?";
            this.cmdAideChkSansPrendreEnCompteDelaiReglement.UseVisualStyleBackColor = true;
            // 
            // cmdAideChkPriseEnCompteSeulsClientsSansNoPiece
            // 
            this.cmdAideChkPriseEnCompteSeulsClientsSansNoPiece.Location = new System.Drawing.Point(441, 61);
            this.cmdAideChkPriseEnCompteSeulsClientsSansNoPiece.Name = "cmdAideChkPriseEnCompteSeulsClientsSansNoPiece";
            this.cmdAideChkPriseEnCompteSeulsClientsSansNoPiece.Size = new System.Drawing.Size(27, 20);
            this.cmdAideChkPriseEnCompteSeulsClientsSansNoPiece.TabIndex = 5;
            this.cmdAideChkPriseEnCompteSeulsClientsSansNoPiece.Text = "?";
            this.cmdAideChkPriseEnCompteSeulsClientsSansNoPiece.UseVisualStyleBackColor = true;
            // 
            // cmdAideChkExclureClientsSansFactureDansGroupe
            // 
            this.cmdAideChkExclureClientsSansFactureDansGroupe.Location = new System.Drawing.Point(441, 38);
            this.cmdAideChkExclureClientsSansFactureDansGroupe.Name = "cmdAideChkExclureClientsSansFactureDansGroupe";
            this.cmdAideChkExclureClientsSansFactureDansGroupe.Size = new System.Drawing.Size(27, 20);
            this.cmdAideChkExclureClientsSansFactureDansGroupe.TabIndex = 3;
            this.cmdAideChkExclureClientsSansFactureDansGroupe.Text = "?";
            this.cmdAideChkExclureClientsSansFactureDansGroupe.UseVisualStyleBackColor = true;
            // 
            // cmdAideChkRegrpSansNoPiece
            // 
            this.cmdAideChkRegrpSansNoPiece.Location = new System.Drawing.Point(441, 15);
            this.cmdAideChkRegrpSansNoPiece.Name = "cmdAideChkRegrpSansNoPiece";
            this.cmdAideChkRegrpSansNoPiece.Size = new System.Drawing.Size(27, 20);
            this.cmdAideChkRegrpSansNoPiece.TabIndex = 1;
            this.cmdAideChkRegrpSansNoPiece.Text = "?";
            this.cmdAideChkRegrpSansNoPiece.UseVisualStyleBackColor = true;
            // 
            // chkExclureClientsSansFactureDansGroupe
            // 
            this.chkExclureClientsSansFactureDansGroupe.AutoSize = true;
            this.chkExclureClientsSansFactureDansGroupe.Location = new System.Drawing.Point(14, 42);
            this.chkExclureClientsSansFactureDansGroupe.Name = "chkExclureClientsSansFactureDansGroupe";
            this.chkExclureClientsSansFactureDansGroupe.Size = new System.Drawing.Size(328, 17);
            this.chkExclureClientsSansFactureDansGroupe.TabIndex = 2;
            this.chkExclureClientsSansFactureDansGroupe.Text = "Exclure les clients n'ayant pas de facture dans le groupe précisé";
            this.chkExclureClientsSansFactureDansGroupe.UseVisualStyleBackColor = true;
            // 
            // chkUnCompteClientPlusieursDossiers
            // 
            this.chkUnCompteClientPlusieursDossiers.AutoSize = true;
            this.chkUnCompteClientPlusieursDossiers.Location = new System.Drawing.Point(14, 111);
            this.chkUnCompteClientPlusieursDossiers.Name = "chkUnCompteClientPlusieursDossiers";
            this.chkUnCompteClientPlusieursDossiers.Size = new System.Drawing.Size(274, 17);
            this.chkUnCompteClientPlusieursDossiers.TabIndex = 8;
            this.chkUnCompteClientPlusieursDossiers.Text = "Un compte client peut appartenir à plusieurs dossiers";
            this.chkUnCompteClientPlusieursDossiers.UseVisualStyleBackColor = true;
            // 
            // chkSansPrendreEnCompteDelaiReglement
            // 
            this.chkSansPrendreEnCompteDelaiReglement.AutoSize = true;
            this.chkSansPrendreEnCompteDelaiReglement.Location = new System.Drawing.Point(14, 88);
            this.chkSansPrendreEnCompteDelaiReglement.Name = "chkSansPrendreEnCompteDelaiReglement";
            this.chkSansPrendreEnCompteDelaiReglement.Size = new System.Drawing.Size(225, 17);
            this.chkSansPrendreEnCompteDelaiReglement.TabIndex = 6;
            this.chkSansPrendreEnCompteDelaiReglement.Text = "Ne pas tenir compte du délai de règlement";
            this.chkSansPrendreEnCompteDelaiReglement.UseVisualStyleBackColor = true;
            // 
            // chkPriseEnCompteSeulsClientsSansNoPiece
            // 
            this.chkPriseEnCompteSeulsClientsSansNoPiece.AutoSize = true;
            this.chkPriseEnCompteSeulsClientsSansNoPiece.Location = new System.Drawing.Point(14, 65);
            this.chkPriseEnCompteSeulsClientsSansNoPiece.Name = "chkPriseEnCompteSeulsClientsSansNoPiece";
            this.chkPriseEnCompteSeulsClientsSansNoPiece.Size = new System.Drawing.Size(397, 17);
            this.chkPriseEnCompteSeulsClientsSansNoPiece.TabIndex = 4;
            this.chkPriseEnCompteSeulsClientsSansNoPiece.Text = "Prise en compte des seuls clients n'ayant que des lignes sans numéro de pièce";
            this.chkPriseEnCompteSeulsClientsSansNoPiece.UseVisualStyleBackColor = true;
            // 
            // chkRegrpSansNoPiece
            // 
            this.chkRegrpSansNoPiece.AutoSize = true;
            this.chkRegrpSansNoPiece.Location = new System.Drawing.Point(14, 19);
            this.chkRegrpSansNoPiece.Name = "chkRegrpSansNoPiece";
            this.chkRegrpSansNoPiece.Size = new System.Drawing.Size(277, 17);
            this.chkRegrpSansNoPiece.TabIndex = 0;
            this.chkRegrpSansNoPiece.Text = "Regroupement des règlements sans numéro de pièce";
            this.chkRegrpSansNoPiece.UseVisualStyleBackColor = true;
            // 
            // PanelEntiteExoGrp
            // 
            this.PanelEntiteExoGrp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelEntiteExoGrp.Controls.Add(this.lblDateMajExoComptable);
            this.PanelEntiteExoGrp.Controls.Add(this.dbcDatesExerciceEntite);
            this.PanelEntiteExoGrp.Controls.Add(this.txtNoCompteClientFin);
            this.PanelEntiteExoGrp.Controls.Add(this.Label3);
            this.PanelEntiteExoGrp.Controls.Add(this.txtNoCompteClientDebut);
            this.PanelEntiteExoGrp.Controls.Add(this.Label2);
            this.PanelEntiteExoGrp.Controls.Add(this.Label1);
            this.PanelEntiteExoGrp.Controls.Add(this.Label16);
            this.PanelEntiteExoGrp.Controls.Add(this.dbcGroupeFacturation);
            this.PanelEntiteExoGrp.Controls.Add(this.Label19);
            this.PanelEntiteExoGrp.Controls.Add(this.dbcCodeEntite);
            this.PanelEntiteExoGrp.Location = new System.Drawing.Point(16, 11);
            this.PanelEntiteExoGrp.Name = "PanelEntiteExoGrp";
            this.PanelEntiteExoGrp.Size = new System.Drawing.Size(835, 89);
            this.PanelEntiteExoGrp.TabIndex = 0;
            // 
            // lblDateMajExoComptable
            // 
            this.lblDateMajExoComptable.BackColor = System.Drawing.SystemColors.Control;
            this.lblDateMajExoComptable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDateMajExoComptable.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDateMajExoComptable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDateMajExoComptable.Location = new System.Drawing.Point(340, 42);
            this.lblDateMajExoComptable.Name = "lblDateMajExoComptable";
            this.lblDateMajExoComptable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDateMajExoComptable.Size = new System.Drawing.Size(219, 34);
            this.lblDateMajExoComptable.TabIndex = 10;
            this.lblDateMajExoComptable.Text = "No compte client fin";
            // 
            // dbcDatesExerciceEntite
            // 
            this.dbcDatesExerciceEntite.FormattingEnabled = true;
            this.dbcDatesExerciceEntite.Location = new System.Drawing.Point(437, 12);
            this.dbcDatesExerciceEntite.Name = "dbcDatesExerciceEntite";
            this.dbcDatesExerciceEntite.Size = new System.Drawing.Size(122, 21);
            this.dbcDatesExerciceEntite.TabIndex = 3;
            // 
            // txtNoCompteClientFin
            // 
            this.txtNoCompteClientFin.AcceptsReturn = true;
            this.txtNoCompteClientFin.BackColor = System.Drawing.SystemColors.Window;
            this.txtNoCompteClientFin.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNoCompteClientFin.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNoCompteClientFin.Location = new System.Drawing.Point(709, 38);
            this.txtNoCompteClientFin.MaxLength = 0;
            this.txtNoCompteClientFin.Name = "txtNoCompteClientFin";
            this.txtNoCompteClientFin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNoCompteClientFin.Size = new System.Drawing.Size(114, 20);
            this.txtNoCompteClientFin.TabIndex = 9;
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(565, 39);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(142, 19);
            this.Label3.TabIndex = 8;
            this.Label3.Text = "No compte client fin";
            // 
            // txtNoCompteClientDebut
            // 
            this.txtNoCompteClientDebut.AcceptsReturn = true;
            this.txtNoCompteClientDebut.BackColor = System.Drawing.SystemColors.Window;
            this.txtNoCompteClientDebut.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNoCompteClientDebut.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNoCompteClientDebut.Location = new System.Drawing.Point(709, 12);
            this.txtNoCompteClientDebut.MaxLength = 0;
            this.txtNoCompteClientDebut.Name = "txtNoCompteClientDebut";
            this.txtNoCompteClientDebut.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNoCompteClientDebut.Size = new System.Drawing.Size(114, 20);
            this.txtNoCompteClientDebut.TabIndex = 5;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(565, 15);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(138, 19);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "No compte client début";
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(340, 15);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(94, 19);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Date d'exercice";
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(13, 42);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(110, 13);
            this.Label16.TabIndex = 6;
            this.Label16.Text = "Groupe de facturation";
            // 
            // dbcGroupeFacturation
            // 
            this.dbcGroupeFacturation.FormattingEnabled = true;
            this.dbcGroupeFacturation.Location = new System.Drawing.Point(131, 39);
            this.dbcGroupeFacturation.Name = "dbcGroupeFacturation";
            this.dbcGroupeFacturation.Size = new System.Drawing.Size(198, 21);
            this.dbcGroupeFacturation.TabIndex = 7;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(13, 15);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(34, 13);
            this.Label19.TabIndex = 0;
            this.Label19.Text = "Entité";
            // 
            // dbcCodeEntite
            // 
            this.dbcCodeEntite.FormattingEnabled = true;
            this.dbcCodeEntite.Location = new System.Drawing.Point(72, 12);
            this.dbcCodeEntite.Name = "dbcCodeEntite";
            this.dbcCodeEntite.Size = new System.Drawing.Size(257, 21);
            this.dbcCodeEntite.TabIndex = 1;
            // 
            // optCiviliteSansTitre
            // 
            this.optCiviliteSansTitre.Controls.Add(this.GroupBox8);
            this.optCiviliteSansTitre.Controls.Add(this.grpEditionNomResponsableCabinet);
            this.optCiviliteSansTitre.Controls.Add(this.grpEditionCiviliteRspCabinet);
            this.optCiviliteSansTitre.Controls.Add(this.grpEditionCiviliteClient);
            this.optCiviliteSansTitre.Controls.Add(this.GroupBox4);
            this.optCiviliteSansTitre.Location = new System.Drawing.Point(4, 22);
            this.optCiviliteSansTitre.Name = "optCiviliteSansTitre";
            this.optCiviliteSansTitre.Padding = new System.Windows.Forms.Padding(3);
            this.optCiviliteSansTitre.Size = new System.Drawing.Size(886, 610);
            this.optCiviliteSansTitre.TabIndex = 1;
            this.optCiviliteSansTitre.Text = "Paramètres d'impression";
            this.optCiviliteSansTitre.UseVisualStyleBackColor = true;
            // 
            // GroupBox8
            // 
            this.GroupBox8.Controls.Add(this.cmdAideChkMajDateDerniereRelance);
            this.GroupBox8.Controls.Add(this.chkEditionAdresseNomEntite);
            this.GroupBox8.Controls.Add(this.chkEditerDetailLignes);
            this.GroupBox8.Controls.Add(this.chkMajDateDerniereRelance);
            this.GroupBox8.Controls.Add(this.chkEditionSansActiviteClient);
            this.GroupBox8.Controls.Add(this.chkAfficherAllErrors);
            this.GroupBox8.Controls.Add(this.chkEditionAvecAdresseMission);
            this.GroupBox8.Location = new System.Drawing.Point(413, 274);
            this.GroupBox8.Name = "GroupBox8";
            this.GroupBox8.Size = new System.Drawing.Size(358, 167);
            this.GroupBox8.TabIndex = 4;
            this.GroupBox8.TabStop = false;
            this.GroupBox8.Text = "Autres paramètres";
            // 
            // cmdAideChkMajDateDerniereRelance
            // 
            this.cmdAideChkMajDateDerniereRelance.Location = new System.Drawing.Point(312, 108);
            this.cmdAideChkMajDateDerniereRelance.Name = "cmdAideChkMajDateDerniereRelance";
            this.cmdAideChkMajDateDerniereRelance.Size = new System.Drawing.Size(27, 20);
            this.cmdAideChkMajDateDerniereRelance.TabIndex = 5;
            this.cmdAideChkMajDateDerniereRelance.Text = "?";
            this.cmdAideChkMajDateDerniereRelance.UseVisualStyleBackColor = true;
            // 
            // chkEditionAdresseNomEntite
            // 
            this.chkEditionAdresseNomEntite.AutoSize = true;
            this.chkEditionAdresseNomEntite.Location = new System.Drawing.Point(14, 134);
            this.chkEditionAdresseNomEntite.Name = "chkEditionAdresseNomEntite";
            this.chkEditionAdresseNomEntite.Size = new System.Drawing.Size(203, 17);
            this.chkEditionAdresseNomEntite.TabIndex = 6;
            this.chkEditionAdresseNomEntite.Text = "Imprimer le nom et l'adresse de l'entité";
            this.chkEditionAdresseNomEntite.UseVisualStyleBackColor = true;
            // 
            // chkEditerDetailLignes
            // 
            this.chkEditerDetailLignes.AutoSize = true;
            this.chkEditerDetailLignes.Location = new System.Drawing.Point(14, 42);
            this.chkEditerDetailLignes.Name = "chkEditerDetailLignes";
            this.chkEditerDetailLignes.Size = new System.Drawing.Size(238, 17);
            this.chkEditerDetailLignes.TabIndex = 1;
            this.chkEditerDetailLignes.Text = "Impression avec détail des lignes comptables";
            this.chkEditerDetailLignes.UseVisualStyleBackColor = true;
            // 
            // chkMajDateDerniereRelance
            // 
            this.chkMajDateDerniereRelance.AutoSize = true;
            this.chkMajDateDerniereRelance.Location = new System.Drawing.Point(14, 111);
            this.chkMajDateDerniereRelance.Name = "chkMajDateDerniereRelance";
            this.chkMajDateDerniereRelance.Size = new System.Drawing.Size(214, 17);
            this.chkMajDateDerniereRelance.TabIndex = 4;
            this.chkMajDateDerniereRelance.Text = "Mettre à jour la date de dernière relance";
            this.chkMajDateDerniereRelance.UseVisualStyleBackColor = true;
            // 
            // chkEditionSansActiviteClient
            // 
            this.chkEditionSansActiviteClient.AutoSize = true;
            this.chkEditionSansActiviteClient.Location = new System.Drawing.Point(14, 88);
            this.chkEditionSansActiviteClient.Name = "chkEditionSansActiviteClient";
            this.chkEditionSansActiviteClient.Size = new System.Drawing.Size(167, 17);
            this.chkEditionSansActiviteClient.TabIndex = 3;
            this.chkEditionSansActiviteClient.Text = "Edition sans l'activité du client";
            this.chkEditionSansActiviteClient.UseVisualStyleBackColor = true;
            // 
            // chkAfficherAllErrors
            // 
            this.chkAfficherAllErrors.AutoSize = true;
            this.chkAfficherAllErrors.Location = new System.Drawing.Point(14, 65);
            this.chkAfficherAllErrors.Name = "chkAfficherAllErrors";
            this.chkAfficherAllErrors.Size = new System.Drawing.Size(209, 17);
            this.chkAfficherAllErrors.TabIndex = 2;
            this.chkAfficherAllErrors.Text = "Afficher toutes les erreurs de traitement";
            this.chkAfficherAllErrors.UseVisualStyleBackColor = true;
            // 
            // chkEditionAvecAdresseMission
            // 
            this.chkEditionAvecAdresseMission.AutoSize = true;
            this.chkEditionAvecAdresseMission.Location = new System.Drawing.Point(14, 19);
            this.chkEditionAvecAdresseMission.Name = "chkEditionAvecAdresseMission";
            this.chkEditionAvecAdresseMission.Size = new System.Drawing.Size(191, 17);
            this.chkEditionAvecAdresseMission.TabIndex = 0;
            this.chkEditionAvecAdresseMission.Text = "Edition avec l'adresse des missions";
            this.chkEditionAvecAdresseMission.UseVisualStyleBackColor = true;
            // 
            // grpEditionNomResponsableCabinet
            // 
            this.grpEditionNomResponsableCabinet.Controls.Add(this.optNomRspCabExpSignFromDP);
            this.grpEditionNomResponsableCabinet.Controls.Add(this.cmdAideEditionNomResponsableCabinet);
            this.grpEditionNomResponsableCabinet.Controls.Add(this.txtNomRspCab);
            this.grpEditionNomResponsableCabinet.Controls.Add(this.optNomRspCabNomSaisiCiDessous);
            this.grpEditionNomResponsableCabinet.Controls.Add(this.optNomRspCabNomSaisiDPClient);
            this.grpEditionNomResponsableCabinet.Controls.Add(this.optNomRspCabSansNom);
            this.grpEditionNomResponsableCabinet.Location = new System.Drawing.Point(413, 28);
            this.grpEditionNomResponsableCabinet.Name = "grpEditionNomResponsableCabinet";
            this.grpEditionNomResponsableCabinet.Size = new System.Drawing.Size(358, 230);
            this.grpEditionNomResponsableCabinet.TabIndex = 3;
            this.grpEditionNomResponsableCabinet.TabStop = false;
            this.grpEditionNomResponsableCabinet.Text = "Edition du nom du responsable du cabinet";
            // 
            // optNomRspCabExpSignFromDP
            // 
            this.optNomRspCabExpSignFromDP.AutoSize = true;
            this.optNomRspCabExpSignFromDP.Location = new System.Drawing.Point(11, 78);
            this.optNomRspCabExpSignFromDP.Name = "optNomRspCabExpSignFromDP";
            this.optNomRspCabExpSignFromDP.Size = new System.Drawing.Size(293, 43);
            this.optNomRspCabExpSignFromDP.TabIndex = 5;
            this.optNomRspCabExpSignFromDP.Text = "Avec le nom de l'expert comptable signataire affecté \r\nau dossier (dans le DP). Si donnée inconnue dans le DP,\r\nalors prendre le nom saisi ci-dessous.\r\n";
            this.optNomRspCabExpSignFromDP.UseVisualStyleBackColor = true;
            // 
            // cmdAideEditionNomResponsableCabinet
            // 
            this.cmdAideEditionNomResponsableCabinet.Location = new System.Drawing.Point(298, 52);
            this.cmdAideEditionNomResponsableCabinet.Name = "cmdAideEditionNomResponsableCabinet";
            this.cmdAideEditionNomResponsableCabinet.Size = new System.Drawing.Size(27, 20);
            this.cmdAideEditionNomResponsableCabinet.TabIndex = 2;
            this.cmdAideEditionNomResponsableCabinet.Text = "?";
            this.cmdAideEditionNomResponsableCabinet.UseVisualStyleBackColor = true;
            // 
            // txtNomRspCab
            // 
            this.txtNomRspCab.AcceptsReturn = true;
            this.txtNomRspCab.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomRspCab.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNomRspCab.Enabled = false;
            this.txtNomRspCab.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNomRspCab.Location = new System.Drawing.Point(24, 150);
            this.txtNomRspCab.MaxLength = 0;
            this.txtNomRspCab.Multiline = true;
            this.txtNomRspCab.Name = "txtNomRspCab";
            this.txtNomRspCab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNomRspCab.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtNomRspCab.Size = new System.Drawing.Size(287, 66);
            this.txtNomRspCab.TabIndex = 4;
            // 
            // optNomRspCabNomSaisiCiDessous
            // 
            this.optNomRspCabNomSaisiCiDessous.AutoSize = true;
            this.optNomRspCabNomSaisiCiDessous.Location = new System.Drawing.Point(11, 125);
            this.optNomRspCabNomSaisiCiDessous.Name = "optNomRspCabNomSaisiCiDessous";
            this.optNomRspCabNomSaisiCiDessous.Size = new System.Drawing.Size(166, 17);
            this.optNomRspCabNomSaisiCiDessous.TabIndex = 3;
            this.optNomRspCabNomSaisiCiDessous.Text = "Avec le nom saisi ci-dessous :";
            this.optNomRspCabNomSaisiCiDessous.UseVisualStyleBackColor = true;
            // 
            // optNomRspCabNomSaisiDPClient
            // 
            this.optNomRspCabNomSaisiDPClient.AutoSize = true;
            this.optNomRspCabNomSaisiDPClient.Checked = true;
            this.optNomRspCabNomSaisiDPClient.Location = new System.Drawing.Point(11, 42);
            this.optNomRspCabNomSaisiDPClient.Name = "optNomRspCabNomSaisiDPClient";
            this.optNomRspCabNomSaisiDPClient.Size = new System.Drawing.Size(273, 30);
            this.optNomRspCabNomSaisiDPClient.TabIndex = 1;
            this.optNomRspCabNomSaisiDPClient.TabStop = true;
            this.optNomRspCabNomSaisiDPClient.Text = "Avec le nom saisi dans le DP. Si nom non saisi dans \r\nle DP, alors prendre le nom saisi ci-dessous.";
            this.optNomRspCabNomSaisiDPClient.UseVisualStyleBackColor = true;
            // 
            // optNomRspCabSansNom
            // 
            this.optNomRspCabSansNom.AutoSize = true;
            this.optNomRspCabSansNom.Location = new System.Drawing.Point(11, 19);
            this.optNomRspCabSansNom.Name = "optNomRspCabSansNom";
            this.optNomRspCabSansNom.Size = new System.Drawing.Size(83, 17);
            this.optNomRspCabSansNom.TabIndex = 0;
            this.optNomRspCabSansNom.Text = "Sans le nom";
            this.optNomRspCabSansNom.UseVisualStyleBackColor = true;
            // 
            // grpEditionCiviliteRspCabinet
            // 
            this.grpEditionCiviliteRspCabinet.Controls.Add(this.cmdAideEditionCiviliteRspCabinet);
            this.grpEditionCiviliteRspCabinet.Controls.Add(this.txtTitreCiviliteRspCab);
            this.grpEditionCiviliteRspCabinet.Controls.Add(this.optCiviliteRspCabTitreSaisiCiDessous);
            this.grpEditionCiviliteRspCabinet.Controls.Add(this.optCiviliteRspCabTitreSaisiDPClient);
            this.grpEditionCiviliteRspCabinet.Controls.Add(this.optCiviliteRspCabSansTitre);
            this.grpEditionCiviliteRspCabinet.Location = new System.Drawing.Point(28, 274);
            this.grpEditionCiviliteRspCabinet.Name = "grpEditionCiviliteRspCabinet";
            this.grpEditionCiviliteRspCabinet.Size = new System.Drawing.Size(331, 141);
            this.grpEditionCiviliteRspCabinet.TabIndex = 2;
            this.grpEditionCiviliteRspCabinet.TabStop = false;
            this.grpEditionCiviliteRspCabinet.Text = "Edition de la civilité du responsable du cabinet";
            // 
            // cmdAideEditionCiviliteRspCabinet
            // 
            this.cmdAideEditionCiviliteRspCabinet.Location = new System.Drawing.Point(298, 52);
            this.cmdAideEditionCiviliteRspCabinet.Name = "cmdAideEditionCiviliteRspCabinet";
            this.cmdAideEditionCiviliteRspCabinet.Size = new System.Drawing.Size(27, 20);
            this.cmdAideEditionCiviliteRspCabinet.TabIndex = 2;
            this.cmdAideEditionCiviliteRspCabinet.Text = "?";
            this.cmdAideEditionCiviliteRspCabinet.UseVisualStyleBackColor = true;
            // 
            // txtTitreCiviliteRspCab
            // 
            this.txtTitreCiviliteRspCab.AcceptsReturn = true;
            this.txtTitreCiviliteRspCab.BackColor = System.Drawing.SystemColors.Window;
            this.txtTitreCiviliteRspCab.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTitreCiviliteRspCab.Enabled = false;
            this.txtTitreCiviliteRspCab.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTitreCiviliteRspCab.Location = new System.Drawing.Point(24, 101);
            this.txtTitreCiviliteRspCab.MaxLength = 0;
            this.txtTitreCiviliteRspCab.Name = "txtTitreCiviliteRspCab";
            this.txtTitreCiviliteRspCab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTitreCiviliteRspCab.Size = new System.Drawing.Size(287, 20);
            this.txtTitreCiviliteRspCab.TabIndex = 4;
            // 
            // optCiviliteRspCabTitreSaisiCiDessous
            // 
            this.optCiviliteRspCabTitreSaisiCiDessous.AutoSize = true;
            this.optCiviliteRspCabTitreSaisiCiDessous.Location = new System.Drawing.Point(11, 78);
            this.optCiviliteRspCabTitreSaisiCiDessous.Name = "optCiviliteRspCabTitreSaisiCiDessous";
            this.optCiviliteRspCabTitreSaisiCiDessous.Size = new System.Drawing.Size(163, 17);
            this.optCiviliteRspCabTitreSaisiCiDessous.TabIndex = 3;
            this.optCiviliteRspCabTitreSaisiCiDessous.Text = "Avec le titre saisi ci-dessous :";
            this.optCiviliteRspCabTitreSaisiCiDessous.UseVisualStyleBackColor = true;
            // 
            // optCiviliteRspCabTitreSaisiDPClient
            // 
            this.optCiviliteRspCabTitreSaisiDPClient.AutoSize = true;
            this.optCiviliteRspCabTitreSaisiDPClient.Checked = true;
            this.optCiviliteRspCabTitreSaisiDPClient.Location = new System.Drawing.Point(11, 42);
            this.optCiviliteRspCabTitreSaisiDPClient.Name = "optCiviliteRspCabTitreSaisiDPClient";
            this.optCiviliteRspCabTitreSaisiDPClient.Size = new System.Drawing.Size(267, 30);
            this.optCiviliteRspCabTitreSaisiDPClient.TabIndex = 1;
            this.optCiviliteRspCabTitreSaisiDPClient.TabStop = true;
            this.optCiviliteRspCabTitreSaisiDPClient.Text = "Avec le titre saisi dans le DP. Si titre non saisi dans \r\nle DP, alors prendre le titre saisi ci-dessous.";
            this.optCiviliteRspCabTitreSaisiDPClient.UseVisualStyleBackColor = true;
            // 
            // optCiviliteRspCabSansTitre
            // 
            this.optCiviliteRspCabSansTitre.AutoSize = true;
            this.optCiviliteRspCabSansTitre.Location = new System.Drawing.Point(11, 19);
            this.optCiviliteRspCabSansTitre.Name = "optCiviliteRspCabSansTitre";
            this.optCiviliteRspCabSansTitre.Size = new System.Drawing.Size(127, 17);
            this.optCiviliteRspCabSansTitre.TabIndex = 0;
            this.optCiviliteRspCabSansTitre.Text = "Sans le titre de civilité";
            this.optCiviliteRspCabSansTitre.UseVisualStyleBackColor = true;
            // 
            // grpEditionCiviliteClient
            // 
            this.grpEditionCiviliteClient.Controls.Add(this.cmdAideEditionCiviliteClient);
            this.grpEditionCiviliteClient.Controls.Add(this.txtTitreCiviliteClient);
            this.grpEditionCiviliteClient.Controls.Add(this.optCiviliteClientTitreSaisiCiDessous);
            this.grpEditionCiviliteClient.Controls.Add(this.optCiviliteClientTitreSaisiDPClient);
            this.grpEditionCiviliteClient.Controls.Add(this.optCiviliteClientSansTitre);
            this.grpEditionCiviliteClient.Location = new System.Drawing.Point(28, 123);
            this.grpEditionCiviliteClient.Name = "grpEditionCiviliteClient";
            this.grpEditionCiviliteClient.Size = new System.Drawing.Size(331, 141);
            this.grpEditionCiviliteClient.TabIndex = 1;
            this.grpEditionCiviliteClient.TabStop = false;
            this.grpEditionCiviliteClient.Text = "Edition de la civilité du client";
            // 
            // cmdAideEditionCiviliteClient
            // 
            this.cmdAideEditionCiviliteClient.Location = new System.Drawing.Point(298, 52);
            this.cmdAideEditionCiviliteClient.Name = "cmdAideEditionCiviliteClient";
            this.cmdAideEditionCiviliteClient.Size = new System.Drawing.Size(27, 20);
            this.cmdAideEditionCiviliteClient.TabIndex = 2;
            this.cmdAideEditionCiviliteClient.Text = "?";
            this.cmdAideEditionCiviliteClient.UseVisualStyleBackColor = true;
            // 
            // txtTitreCiviliteClient
            // 
            this.txtTitreCiviliteClient.AcceptsReturn = true;
            this.txtTitreCiviliteClient.BackColor = System.Drawing.SystemColors.Window;
            this.txtTitreCiviliteClient.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTitreCiviliteClient.Enabled = false;
            this.txtTitreCiviliteClient.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTitreCiviliteClient.Location = new System.Drawing.Point(24, 101);
            this.txtTitreCiviliteClient.MaxLength = 0;
            this.txtTitreCiviliteClient.Name = "txtTitreCiviliteClient";
            this.txtTitreCiviliteClient.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTitreCiviliteClient.Size = new System.Drawing.Size(287, 20);
            this.txtTitreCiviliteClient.TabIndex = 4;
            // 
            // optCiviliteClientTitreSaisiCiDessous
            // 
            this.optCiviliteClientTitreSaisiCiDessous.AutoSize = true;
            this.optCiviliteClientTitreSaisiCiDessous.Location = new System.Drawing.Point(11, 78);
            this.optCiviliteClientTitreSaisiCiDessous.Name = "optCiviliteClientTitreSaisiCiDessous";
            this.optCiviliteClientTitreSaisiCiDessous.Size = new System.Drawing.Size(163, 17);
            this.optCiviliteClientTitreSaisiCiDessous.TabIndex = 3;
            this.optCiviliteClientTitreSaisiCiDessous.Text = "Avec le titre saisi ci-dessous :";
            this.optCiviliteClientTitreSaisiCiDessous.UseVisualStyleBackColor = true;
            // 
            // optCiviliteClientTitreSaisiDPClient
            // 
            this.optCiviliteClientTitreSaisiDPClient.AutoSize = true;
            this.optCiviliteClientTitreSaisiDPClient.Checked = true;
            this.optCiviliteClientTitreSaisiDPClient.Location = new System.Drawing.Point(11, 42);
            this.optCiviliteClientTitreSaisiDPClient.Name = "optCiviliteClientTitreSaisiDPClient";
            this.optCiviliteClientTitreSaisiDPClient.Size = new System.Drawing.Size(267, 30);
            this.optCiviliteClientTitreSaisiDPClient.TabIndex = 1;
            this.optCiviliteClientTitreSaisiDPClient.TabStop = true;
            this.optCiviliteClientTitreSaisiDPClient.Text = "Avec le titre saisi dans le DP. Si titre non saisi dans \r\nle DP, alors prendre le titre saisi ci-dessous.";
            this.optCiviliteClientTitreSaisiDPClient.UseVisualStyleBackColor = true;
            // 
            // optCiviliteClientSansTitre
            // 
            this.optCiviliteClientSansTitre.AutoSize = true;
            this.optCiviliteClientSansTitre.Location = new System.Drawing.Point(11, 19);
            this.optCiviliteClientSansTitre.Name = "optCiviliteClientSansTitre";
            this.optCiviliteClientSansTitre.Size = new System.Drawing.Size(127, 17);
            this.optCiviliteClientSansTitre.TabIndex = 0;
            this.optCiviliteClientSansTitre.Text = "Sans le titre de civilité";
            this.optCiviliteClientSansTitre.UseVisualStyleBackColor = true;
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.optEnteteDPClient);
            this.GroupBox4.Controls.Add(this.optEnteteEntite);
            this.GroupBox4.Location = new System.Drawing.Point(28, 28);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(331, 89);
            this.GroupBox4.TabIndex = 0;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "Entête et pied des relevés - relances";
            // 
            // optEnteteDPClient
            // 
            this.optEnteteDPClient.AutoSize = true;
            this.optEnteteDPClient.Location = new System.Drawing.Point(11, 42);
            this.optEnteteDPClient.Name = "optEnteteDPClient";
            this.optEnteteDPClient.Size = new System.Drawing.Size(241, 30);
            this.optEnteteDPClient.TabIndex = 1;
            this.optEnteteDPClient.Text = "Prendre ceux du dossier permanent du client, \r\ns'ils existent, sinon ceux de l'entité.";
            this.optEnteteDPClient.UseVisualStyleBackColor = true;
            // 
            // optEnteteEntite
            // 
            this.optEnteteEntite.AutoSize = true;
            this.optEnteteEntite.Checked = true;
            this.optEnteteEntite.Location = new System.Drawing.Point(11, 19);
            this.optEnteteEntite.Name = "optEnteteEntite";
            this.optEnteteEntite.Size = new System.Drawing.Size(136, 17);
            this.optEnteteEntite.TabIndex = 0;
            this.optEnteteEntite.TabStop = true;
            this.optEnteteEntite.Text = "Prendre ceux de l'entité";
            this.optEnteteEntite.UseVisualStyleBackColor = true;
            // 
            // tabPageListeRelevesRelances
            // 
            this.tabPageListeRelevesRelances.Controls.Add(this.panelListeRelevesRelances);
            this.tabPageListeRelevesRelances.Location = new System.Drawing.Point(4, 22);
            this.tabPageListeRelevesRelances.Name = "tabPageListeRelevesRelances";
            this.tabPageListeRelevesRelances.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageListeRelevesRelances.Size = new System.Drawing.Size(699, 517);
            this.tabPageListeRelevesRelances.TabIndex = 2;
            this.tabPageListeRelevesRelances.Text = "Liste des relevés - relances";
            this.tabPageListeRelevesRelances.UseVisualStyleBackColor = true;
            // 
            // panelListeRelevesRelances
            // 
            this.panelListeRelevesRelances.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListeRelevesRelances.Location = new System.Drawing.Point(3, 3);
            this.panelListeRelevesRelances.Name = "panelListeRelevesRelances";
            this.panelListeRelevesRelances.Size = new System.Drawing.Size(693, 511);
            this.panelListeRelevesRelances.TabIndex = 0;
            // 
            // FrmRelevesRelances01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 726);
            this.Controls.Add(this.splitContainer01);
            this.Name = "FrmRelevesRelances01";
            this.Text = "Relevés et relances";
            this.splitContainer01.Panel1.ResumeLayout(false);
            this.splitContainer01.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer01)).EndInit();
            this.splitContainer01.ResumeLayout(false);
            this.panelHautForm01.ResumeLayout(false);
            this.splitContainer02.Panel1.ResumeLayout(false);
            this.splitContainer02.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer02)).EndInit();
            this.splitContainer02.ResumeLayout(false);
            this.panelBasRelRel.ResumeLayout(false);
            this.panelTabControl.ResumeLayout(false);
            this.TabControl01.ResumeLayout(false);
            this.panelPrincipal01.ResumeLayout(false);
            this.grpLigNePasRelancer.ResumeLayout(false);
            this.grpLigNePasRelancer.PerformLayout();
            this.PanelMtMiniMaxi.ResumeLayout(false);
            this.PanelMtMiniMaxi.PerformLayout();
            this.PanelDatesSaisir.ResumeLayout(false);
            this.PanelDatesSaisir.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.grpStatutMission3Fact.ResumeLayout(false);
            this.grpStatutMission3Fact.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.PanelEntiteExoGrp.ResumeLayout(false);
            this.PanelEntiteExoGrp.PerformLayout();
            this.optCiviliteSansTitre.ResumeLayout(false);
            this.GroupBox8.ResumeLayout(false);
            this.GroupBox8.PerformLayout();
            this.grpEditionNomResponsableCabinet.ResumeLayout(false);
            this.grpEditionNomResponsableCabinet.PerformLayout();
            this.grpEditionCiviliteRspCabinet.ResumeLayout(false);
            this.grpEditionCiviliteRspCabinet.PerformLayout();
            this.grpEditionCiviliteClient.ResumeLayout(false);
            this.grpEditionCiviliteClient.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.tabPageListeRelevesRelances.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private SplitContainer splitContainer01;
        internal Panel panelHautForm01;
        public Label LabelEnteteForm01;
        private SplitContainer splitContainer02;
        internal Panel panelTabControl;
        internal TabControl TabControl01;
        internal TabPage panelPrincipal01;
        internal GroupBox grpLigNePasRelancer;
        internal RadioButton optLigNePasRelancerPrendre;
        internal RadioButton optLigNePasRelancerAlimMontant;
        internal RadioButton optLigNePasRelancerNon;
        internal Panel PanelMtMiniMaxi;
        internal Label Label10;
        internal ComboBox dbcDosExpertComptable;
        internal Label Label17;
        internal ComboBox dbcDosResponsableDossier;
        public TextBox txtMontantMaximum;
        public Label Label9;
        public TextBox txtMontantMinimum;
        public Label Label8;
        internal Panel PanelDatesSaisir;
        internal Button cmdAideTxtDateEdition;
        internal Button cmdAideTxtDateFactureMaximum;
        internal Button cmdAideTxtDateLimiteEcheance;
        internal Button cmdAideTxtDateLigneComptableMaximum;
        internal MaskedTextBox txtDateEdition;
        public Label Label7;
        internal MaskedTextBox txtDateFactureMaximum;
        public Label Label6;
        internal MaskedTextBox txtDateLimiteEcheance;
        public Label lblTxtDateLimiteEcheance;
        internal MaskedTextBox txtDateLigneComptableMaximum;
        public Label lblTxtDateLigneComptableMaximum;
        internal GroupBox GroupBox3;
        internal RadioButton optChoixTypeSortieReleve;
        internal RadioButton optChoixTypeSortieRelance;
        internal GroupBox grpStatutMission3Fact;
        internal RadioButton optRechClientsLesDeux;
        internal RadioButton optRechClientsCrediteurs;
        internal RadioButton optRechClientsDebiteurs;
        internal GroupBox GroupBox2;
        internal RadioButton optListeRelevesRelancesVersExcel;
        internal RadioButton optListeRelevesRelancesSynthese;
        internal RadioButton optAvecDatePieceEcheanceModeRegltMillesimeLibelleMontant;
        internal RadioButton optAvecDatePieceMillesimeLibelleMontant;
        internal RadioButton optAvecDatePieceEcheanceMillesimeLibelleMontant;
        internal RadioButton optAvecDatePieceEcheanceLibelleMontant;
        internal RadioButton optAvecDatePieceLibelleMontant;
        internal GroupBox GroupBox1;
        internal System.Windows.Forms.Button cmdAideChkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise;
        internal CheckBox chkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise;
        internal System.Windows.Forms.Button cmdAideChkPrendreComptesAvecEcrituresLettrees;
        internal CheckBox chkPrendreComptesAvecEcrituresLettrees;
        internal System.Windows.Forms.Button cmdAideChkUnCompteClientPlusieursDossiers;
        internal System.Windows.Forms.Button cmdAideChkSansPrendreEnCompteDelaiReglement;
        internal System.Windows.Forms.Button cmdAideChkPriseEnCompteSeulsClientsSansNoPiece;
        internal System.Windows.Forms.Button cmdAideChkExclureClientsSansFactureDansGroupe;
        internal System.Windows.Forms.Button cmdAideChkRegrpSansNoPiece;
        internal CheckBox chkExclureClientsSansFactureDansGroupe;
        internal CheckBox chkUnCompteClientPlusieursDossiers;
        internal CheckBox chkSansPrendreEnCompteDelaiReglement;
        internal CheckBox chkPriseEnCompteSeulsClientsSansNoPiece;
        internal CheckBox chkRegrpSansNoPiece;
        internal Panel PanelEntiteExoGrp;
        public Label lblDateMajExoComptable;
        internal ComboBox dbcDatesExerciceEntite;
        public TextBox txtNoCompteClientFin;
        public Label Label3;
        public TextBox txtNoCompteClientDebut;
        public Label Label2;
        public Label Label1;
        internal Label Label16;
        internal ComboBox dbcGroupeFacturation;
        internal Label Label19;
        internal ComboBox dbcCodeEntite;
        internal TabPage optCiviliteSansTitre;
        internal GroupBox GroupBox8;
        internal System.Windows.Forms.Button cmdAideChkMajDateDerniereRelance;
        internal CheckBox chkEditionAdresseNomEntite;
        internal CheckBox chkEditerDetailLignes;
        internal CheckBox chkMajDateDerniereRelance;
        internal CheckBox chkEditionSansActiviteClient;
        internal CheckBox chkAfficherAllErrors;
        internal CheckBox chkEditionAvecAdresseMission;
        internal GroupBox grpEditionNomResponsableCabinet;
        internal RadioButton optNomRspCabExpSignFromDP;
        internal System.Windows.Forms.Button cmdAideEditionNomResponsableCabinet;
        public TextBox txtNomRspCab;
        internal RadioButton optNomRspCabNomSaisiCiDessous;
        internal RadioButton optNomRspCabNomSaisiDPClient;
        internal RadioButton optNomRspCabSansNom;
        internal GroupBox grpEditionCiviliteRspCabinet;
        internal System.Windows.Forms.Button cmdAideEditionCiviliteRspCabinet;
        public TextBox txtTitreCiviliteRspCab;
        internal RadioButton optCiviliteRspCabTitreSaisiCiDessous;
        internal RadioButton optCiviliteRspCabTitreSaisiDPClient;
        internal RadioButton optCiviliteRspCabSansTitre;
        internal GroupBox grpEditionCiviliteClient;
        internal System.Windows.Forms.Button cmdAideEditionCiviliteClient;
        public TextBox txtTitreCiviliteClient;
        internal RadioButton optCiviliteClientTitreSaisiCiDessous;
        internal RadioButton optCiviliteClientTitreSaisiDPClient;
        internal RadioButton optCiviliteClientSansTitre;
        internal GroupBox GroupBox4;
        internal RadioButton optEnteteDPClient;
        internal RadioButton optEnteteEntite;
        internal TabPage tabPageListeRelevesRelances;
        internal Panel panelListeRelevesRelances;
        internal Panel panelBasRelRel;
        internal Button cmdEnvoiParMail;
        internal Button cmdQuitter;
        internal Button cmdPreparer;
        internal Button cmdEditer;
    }

}
