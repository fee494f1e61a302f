namespace BillingDAO.Forms
{
    partial class FrmAffecterAcomptesMaroc
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The date masks need a full DD/MM/YYYY entry, the order LoadDatasSaisies parses. The
        /// invoice mask "99999999" accepts up to eight optional digits. No radio button is checked
        /// here, so the group, client file and invoice choices start unset and validation demands
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAffecterAcomptesMaroc));
            this.txtNoEnregFacture = new System.Windows.Forms.MaskedTextBox();
            this.lblDateFinBudget = new System.Windows.Forms.Label();
            this.txtDateFinBudget = new System.Windows.Forms.MaskedTextBox();
            this.lblDateDebutBudget = new System.Windows.Forms.Label();
            this.txtDateDebutBudget = new System.Windows.Forms.MaskedTextBox();
            this.optChoixFactureUneFacture = new System.Windows.Forms.RadioButton();
            this.optChoixFactureToutesFactures = new System.Windows.Forms.RadioButton();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.txtMontantMaximum = new System.Windows.Forms.TextBox();
            this.txtMontantMinimum = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Panel4 = new System.Windows.Forms.Panel();
            this.txtLibelleAcompteDevise = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.grpTraitementTransfert = new System.Windows.Forms.GroupBox();
            this.optTraitementChoixNonEffectue = new System.Windows.Forms.RadioButton();
            this.optTraitementAcompteVersDeviseFactures = new System.Windows.Forms.RadioButton();
            this.optTraitementDeviseVersAcompteFactures = new System.Windows.Forms.RadioButton();
            this.cmdAide = new System.Windows.Forms.Button();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.grpChoixGroupeFacturation = new System.Windows.Forms.GroupBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.optChoixGroupeFactUnGroupe = new System.Windows.Forms.RadioButton();
            this.optChoixGroupeFactTousGroupes = new System.Windows.Forms.RadioButton();
            this.dbcGroupeFacturationSelMis = new System.Windows.Forms.ComboBox();
            this.grpChoixDossier = new System.Windows.Forms.GroupBox();
            this.dbcDossierClientChangerOld = new System.Windows.Forms.ComboBox();
            this.optChoixDossierUnDossier = new System.Windows.Forms.RadioButton();
            this.optChoixDossierTousDossiers = new System.Windows.Forms.RadioButton();
            this.grpChoixFacture = new System.Windows.Forms.GroupBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.txtEntiteFacturation = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Panel3.SuspendLayout();
            this.Panel4.SuspendLayout();
            this.grpTraitementTransfert.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.grpChoixGroupeFacturation.SuspendLayout();
            this.grpChoixDossier.SuspendLayout();
            this.grpChoixFacture.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNoEnregFacture
            // 
            this.txtNoEnregFacture.Location = new System.Drawing.Point(142, 67);
            this.txtNoEnregFacture.Mask = "99999999";
            this.txtNoEnregFacture.Name = "txtNoEnregFacture";
            this.txtNoEnregFacture.Size = new System.Drawing.Size(67, 20);
            this.txtNoEnregFacture.TabIndex = 3;
            // 
            // lblDateFinBudget
            // 
            this.lblDateFinBudget.AutoSize = true;
            this.lblDateFinBudget.Location = new System.Drawing.Point(11, 57);
            this.lblDateFinBudget.Name = "lblDateFinBudget";
            this.lblDateFinBudget.Size = new System.Drawing.Size(44, 13);
            this.lblDateFinBudget.TabIndex = 3;
            this.lblDateFinBudget.Text = "Date fin";
            // 
            // txtDateFinBudget
            // 
            this.txtDateFinBudget.Location = new System.Drawing.Point(159, 54);
            this.txtDateFinBudget.Mask = "00/00/0000";
            this.txtDateFinBudget.Name = "txtDateFinBudget";
            this.txtDateFinBudget.Size = new System.Drawing.Size(71, 20);
            this.txtDateFinBudget.TabIndex = 4;
            this.txtDateFinBudget.ValidatingType = typeof(System.DateTime);
            // 
            // lblDateDebutBudget
            // 
            this.lblDateDebutBudget.AutoSize = true;
            this.lblDateDebutBudget.Location = new System.Drawing.Point(11, 32);
            this.lblDateDebutBudget.Name = "lblDateDebutBudget";
            this.lblDateDebutBudget.Size = new System.Drawing.Size(60, 13);
            this.lblDateDebutBudget.TabIndex = 1;
            this.lblDateDebutBudget.Text = "Date début";
            // 
            // txtDateDebutBudget
            // 
            this.txtDateDebutBudget.Location = new System.Drawing.Point(159, 29);
            this.txtDateDebutBudget.Mask = "00/00/0000";
            this.txtDateDebutBudget.Name = "txtDateDebutBudget";
            this.txtDateDebutBudget.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebutBudget.TabIndex = 2;
            this.txtDateDebutBudget.ValidatingType = typeof(System.DateTime);
            // 
            // optChoixFactureUneFacture
            // 
            this.optChoixFactureUneFacture.AutoSize = true;
            this.optChoixFactureUneFacture.Location = new System.Drawing.Point(15, 42);
            this.optChoixFactureUneFacture.Name = "optChoixFactureUneFacture";
            this.optChoixFactureUneFacture.Size = new System.Drawing.Size(119, 17);
            this.optChoixFactureUneFacture.TabIndex = 1;
            this.optChoixFactureUneFacture.TabStop = true;
            this.optChoixFactureUneFacture.Text = "Choisir une facture :";
            this.optChoixFactureUneFacture.UseVisualStyleBackColor = true;
            // 
            // optChoixFactureToutesFactures
            // 
            this.optChoixFactureToutesFactures.AutoSize = true;
            this.optChoixFactureToutesFactures.Location = new System.Drawing.Point(15, 19);
            this.optChoixFactureToutesFactures.Name = "optChoixFactureToutesFactures";
            this.optChoixFactureToutesFactures.Size = new System.Drawing.Size(115, 17);
            this.optChoixFactureToutesFactures.TabIndex = 0;
            this.optChoixFactureToutesFactures.TabStop = true;
            this.optChoixFactureToutesFactures.Text = "Toutes les factures";
            this.optChoixFactureToutesFactures.UseVisualStyleBackColor = true;
            // 
            // Panel3
            // 
            this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel3.Controls.Add(this.txtMontantMaximum);
            this.Panel3.Controls.Add(this.txtMontantMinimum);
            this.Panel3.Controls.Add(this.Label5);
            this.Panel3.Controls.Add(this.Label6);
            this.Panel3.Controls.Add(this.Label7);
            this.Panel3.Location = new System.Drawing.Point(17, 344);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(277, 112);
            this.Panel3.TabIndex = 19;
            // 
            // txtMontantMaximum
            // 
            this.txtMontantMaximum.Location = new System.Drawing.Point(158, 81);
            this.txtMontantMaximum.Name = "txtMontantMaximum";
            this.txtMontantMaximum.Size = new System.Drawing.Size(93, 20);
            this.txtMontantMaximum.TabIndex = 4;
            // 
            // txtMontantMinimum
            // 
            this.txtMontantMinimum.Location = new System.Drawing.Point(158, 56);
            this.txtMontantMinimum.Name = "txtMontantMinimum";
            this.txtMontantMinimum.Size = new System.Drawing.Size(93, 20);
            this.txtMontantMinimum.TabIndex = 2;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(11, 84);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(92, 13);
            this.Label5.TabIndex = 3;
            this.Label5.Text = "Montant maximum";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(11, 59);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(89, 13);
            this.Label6.TabIndex = 1;
            this.Label6.Text = "Montant minimum";
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(11, 5);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(261, 43);
            this.Label7.TabIndex = 0;
            this.Label7.Text = "Sélection des factures selon le montant de «\u00a0Cours de change\u00a0» / «\u00a0Montant" +
    " acompte\u00a0» (c\'est la donnée transférée qui est prise en compte)";
            // 
            // Panel4
            // 
            this.Panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel4.Controls.Add(this.txtLibelleAcompteDevise);
            this.Panel4.Controls.Add(this.Label9);
            this.Panel4.Controls.Add(this.Label10);
            this.Panel4.Location = new System.Drawing.Point(312, 343);
            this.Panel4.Name = "Panel4";
            this.Panel4.Size = new System.Drawing.Size(277, 90);
            this.Panel4.TabIndex = 20;
            // 
            // txtLibelleAcompteDevise
            // 
            this.txtLibelleAcompteDevise.Location = new System.Drawing.Point(67, 56);
            this.txtLibelleAcompteDevise.Name = "txtLibelleAcompteDevise";
            this.txtLibelleAcompteDevise.Size = new System.Drawing.Size(200, 20);
            this.txtLibelleAcompteDevise.TabIndex = 2;
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(11, 59);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(37, 13);
            this.Label9.TabIndex = 1;
            this.Label9.Text = "Libellé";
            // 
            // Label10
            // 
            this.Label10.Location = new System.Drawing.Point(6, 6);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(261, 43);
            this.Label10.TabIndex = 0;
            this.Label10.Text = "Sélection des factures selon le libellé de «\u00a0Libellé devise étrangère\u00a0» / «" +
    "\u00a0Libellé de l\'acompte\u00a0» (c\'est la donnée transférée qui est prise en compte" +
    ")";
            // 
            // grpTraitementTransfert
            // 
            this.grpTraitementTransfert.Controls.Add(this.optTraitementChoixNonEffectue);
            this.grpTraitementTransfert.Controls.Add(this.optTraitementAcompteVersDeviseFactures);
            this.grpTraitementTransfert.Controls.Add(this.optTraitementDeviseVersAcompteFactures);
            this.grpTraitementTransfert.Location = new System.Drawing.Point(604, 344);
            this.grpTraitementTransfert.Name = "grpTraitementTransfert";
            this.grpTraitementTransfert.Size = new System.Drawing.Size(201, 93);
            this.grpTraitementTransfert.TabIndex = 21;
            this.grpTraitementTransfert.TabStop = false;
            this.grpTraitementTransfert.Text = "Traitement : transfert des données";
            // 
            // optTraitementChoixNonEffectue
            // 
            this.optTraitementChoixNonEffectue.AutoSize = true;
            this.optTraitementChoixNonEffectue.Location = new System.Drawing.Point(15, 65);
            this.optTraitementChoixNonEffectue.Name = "optTraitementChoixNonEffectue";
            this.optTraitementChoixNonEffectue.Size = new System.Drawing.Size(114, 17);
            this.optTraitementChoixNonEffectue.TabIndex = 2;
            this.optTraitementChoixNonEffectue.TabStop = true;
            this.optTraitementChoixNonEffectue.Text = "Choix non effectué";
            this.optTraitementChoixNonEffectue.UseVisualStyleBackColor = true;
            // 
            // optTraitementAcompteVersDeviseFactures
            // 
            this.optTraitementAcompteVersDeviseFactures.AutoSize = true;
            this.optTraitementAcompteVersDeviseFactures.Location = new System.Drawing.Point(15, 42);
            this.optTraitementAcompteVersDeviseFactures.Name = "optTraitementAcompteVersDeviseFactures";
            this.optTraitementAcompteVersDeviseFactures.Size = new System.Drawing.Size(171, 17);
            this.optTraitementAcompteVersDeviseFactures.TabIndex = 1;
            this.optTraitementAcompteVersDeviseFactures.TabStop = true;
            this.optTraitementAcompteVersDeviseFactures.Text = "Acompte vers devise : factures";
            this.optTraitementAcompteVersDeviseFactures.UseVisualStyleBackColor = true;
            // 
            // optTraitementDeviseVersAcompteFactures
            // 
            this.optTraitementDeviseVersAcompteFactures.AutoSize = true;
            this.optTraitementDeviseVersAcompteFactures.Location = new System.Drawing.Point(15, 19);
            this.optTraitementDeviseVersAcompteFactures.Name = "optTraitementDeviseVersAcompteFactures";
            this.optTraitementDeviseVersAcompteFactures.Size = new System.Drawing.Size(166, 17);
            this.optTraitementDeviseVersAcompteFactures.TabIndex = 0;
            this.optTraitementDeviseVersAcompteFactures.TabStop = true;
            this.optTraitementDeviseVersAcompteFactures.Text = "Devise vers compte : factures";
            this.optTraitementDeviseVersAcompteFactures.UseVisualStyleBackColor = true;
            // 
            // cmdAide
            // 
            this.cmdAide.Location = new System.Drawing.Point(17, 94);
            this.cmdAide.Name = "cmdAide";
            this.cmdAide.Size = new System.Drawing.Size(19, 19);
            this.cmdAide.TabIndex = 13;
            this.cmdAide.Text = "?";
            this.cmdAide.UseVisualStyleBackColor = true;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(12, 69);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(124, 13);
            this.Label4.TabIndex = 2;
            this.Label4.Text = "Numéro d\'enregistrement";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(11, 6);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(184, 13);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Sélection des factures selon leur date";
            // 
            // Panel2
            // 
            this.Panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel2.Controls.Add(this.lblDateFinBudget);
            this.Panel2.Controls.Add(this.txtDateFinBudget);
            this.Panel2.Controls.Add(this.lblDateDebutBudget);
            this.Panel2.Controls.Add(this.txtDateDebutBudget);
            this.Panel2.Controls.Add(this.Label2);
            this.Panel2.Location = new System.Drawing.Point(17, 248);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(277, 82);
            this.Panel2.TabIndex = 17;
            // 
            // grpChoixGroupeFacturation
            // 
            this.grpChoixGroupeFacturation.Controls.Add(this.Label16);
            this.grpChoixGroupeFacturation.Controls.Add(this.optChoixGroupeFactUnGroupe);
            this.grpChoixGroupeFacturation.Controls.Add(this.optChoixGroupeFactTousGroupes);
            this.grpChoixGroupeFacturation.Controls.Add(this.dbcGroupeFacturationSelMis);
            this.grpChoixGroupeFacturation.Location = new System.Drawing.Point(17, 143);
            this.grpChoixGroupeFacturation.Name = "grpChoixGroupeFacturation";
            this.grpChoixGroupeFacturation.Size = new System.Drawing.Size(339, 93);
            this.grpChoixGroupeFacturation.TabIndex = 15;
            this.grpChoixGroupeFacturation.TabStop = false;
            this.grpChoixGroupeFacturation.Text = "Groupe de facturation";
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(29, 65);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(110, 13);
            this.Label16.TabIndex = 2;
            this.Label16.Text = "Groupe de facturation";
            // 
            // optChoixGroupeFactUnGroupe
            // 
            this.optChoixGroupeFactUnGroupe.AutoSize = true;
            this.optChoixGroupeFactUnGroupe.Location = new System.Drawing.Point(15, 42);
            this.optChoixGroupeFactUnGroupe.Name = "optChoixGroupeFactUnGroupe";
            this.optChoixGroupeFactUnGroupe.Size = new System.Drawing.Size(113, 17);
            this.optChoixGroupeFactUnGroupe.TabIndex = 1;
            this.optChoixGroupeFactUnGroupe.TabStop = true;
            this.optChoixGroupeFactUnGroupe.Text = "Choisir un groupe :";
            this.optChoixGroupeFactUnGroupe.UseVisualStyleBackColor = true;
            // 
            // optChoixGroupeFactTousGroupes
            // 
            this.optChoixGroupeFactTousGroupes.AutoSize = true;
            this.optChoixGroupeFactTousGroupes.Location = new System.Drawing.Point(15, 19);
            this.optChoixGroupeFactTousGroupes.Name = "optChoixGroupeFactTousGroupes";
            this.optChoixGroupeFactTousGroupes.Size = new System.Drawing.Size(106, 17);
            this.optChoixGroupeFactTousGroupes.TabIndex = 0;
            this.optChoixGroupeFactTousGroupes.TabStop = true;
            this.optChoixGroupeFactTousGroupes.Text = "Tous les groupes";
            this.optChoixGroupeFactTousGroupes.UseVisualStyleBackColor = true;
            // 
            // dbcGroupeFacturationSelMis
            // 
            this.dbcGroupeFacturationSelMis.FormattingEnabled = true;
            this.dbcGroupeFacturationSelMis.Location = new System.Drawing.Point(160, 62);
            this.dbcGroupeFacturationSelMis.Name = "dbcGroupeFacturationSelMis";
            this.dbcGroupeFacturationSelMis.Size = new System.Drawing.Size(173, 21);
            this.dbcGroupeFacturationSelMis.TabIndex = 3;
            // 
            // grpChoixDossier
            // 
            this.grpChoixDossier.Controls.Add(this.dbcDossierClientChangerOld);
            this.grpChoixDossier.Controls.Add(this.optChoixDossierUnDossier);
            this.grpChoixDossier.Controls.Add(this.optChoixDossierTousDossiers);
            this.grpChoixDossier.Location = new System.Drawing.Point(373, 143);
            this.grpChoixDossier.Name = "grpChoixDossier";
            this.grpChoixDossier.Size = new System.Drawing.Size(419, 93);
            this.grpChoixDossier.TabIndex = 16;
            this.grpChoixDossier.TabStop = false;
            this.grpChoixDossier.Text = "Dossier";
            // 
            // dbcDossierClientChangerOld
            // 
            this.dbcDossierClientChangerOld.FormattingEnabled = true;
            this.dbcDossierClientChangerOld.Location = new System.Drawing.Point(15, 62);
            this.dbcDossierClientChangerOld.Name = "dbcDossierClientChangerOld";
            this.dbcDossierClientChangerOld.Size = new System.Drawing.Size(388, 21);
            this.dbcDossierClientChangerOld.TabIndex = 2;
            // 
            // optChoixDossierUnDossier
            // 
            this.optChoixDossierUnDossier.AutoSize = true;
            this.optChoixDossierUnDossier.Location = new System.Drawing.Point(15, 42);
            this.optChoixDossierUnDossier.Name = "optChoixDossierUnDossier";
            this.optChoixDossierUnDossier.Size = new System.Drawing.Size(113, 17);
            this.optChoixDossierUnDossier.TabIndex = 1;
            this.optChoixDossierUnDossier.TabStop = true;
            this.optChoixDossierUnDossier.Text = "Choisir un dossier :";
            this.optChoixDossierUnDossier.UseVisualStyleBackColor = true;
            // 
            // optChoixDossierTousDossiers
            // 
            this.optChoixDossierTousDossiers.AutoSize = true;
            this.optChoixDossierTousDossiers.Location = new System.Drawing.Point(15, 19);
            this.optChoixDossierTousDossiers.Name = "optChoixDossierTousDossiers";
            this.optChoixDossierTousDossiers.Size = new System.Drawing.Size(106, 17);
            this.optChoixDossierTousDossiers.TabIndex = 0;
            this.optChoixDossierTousDossiers.TabStop = true;
            this.optChoixDossierTousDossiers.Text = "Tous les dossiers";
            this.optChoixDossierTousDossiers.UseVisualStyleBackColor = true;
            // 
            // grpChoixFacture
            // 
            this.grpChoixFacture.Controls.Add(this.txtNoEnregFacture);
            this.grpChoixFacture.Controls.Add(this.Label4);
            this.grpChoixFacture.Controls.Add(this.optChoixFactureUneFacture);
            this.grpChoixFacture.Controls.Add(this.optChoixFactureToutesFactures);
            this.grpChoixFacture.Location = new System.Drawing.Point(312, 243);
            this.grpChoixFacture.Name = "grpChoixFacture";
            this.grpChoixFacture.Size = new System.Drawing.Size(248, 93);
            this.grpChoixFacture.TabIndex = 18;
            this.grpChoixFacture.TabStop = false;
            this.grpChoixFacture.Text = "Facture";
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(17, 10);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(775, 65);
            this.Label3.TabIndex = 12;
            this.Label3.Text = resources.GetString("Label3.Text");
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(373, 470);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 23;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(189, 470);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 22;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // Panel1
            // 
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.txtEntiteFacturation);
            this.Panel1.Controls.Add(this.Label1);
            this.Panel1.Location = new System.Drawing.Point(49, 87);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(743, 41);
            this.Panel1.TabIndex = 14;
            // 
            // txtEntiteFacturation
            // 
            this.txtEntiteFacturation.Location = new System.Drawing.Point(194, 9);
            this.txtEntiteFacturation.Name = "txtEntiteFacturation";
            this.txtEntiteFacturation.ReadOnly = true;
            this.txtEntiteFacturation.Size = new System.Drawing.Size(495, 20);
            this.txtEntiteFacturation.TabIndex = 1;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(24, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(102, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Entité de facturation";
            // 
            // FrmAffecterAcomptesMaroc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 509);
            this.Controls.Add(this.Panel3);
            this.Controls.Add(this.Panel4);
            this.Controls.Add(this.grpTraitementTransfert);
            this.Controls.Add(this.cmdAide);
            this.Controls.Add(this.Panel2);
            this.Controls.Add(this.grpChoixGroupeFacturation);
            this.Controls.Add(this.grpChoixDossier);
            this.Controls.Add(this.grpChoixFacture);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Panel1);
            this.Name = "FrmAffecterAcomptesMaroc";
            this.Text = "Sage Maroc - factures - acompte et devise étrangère";
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.Panel4.ResumeLayout(false);
            this.Panel4.PerformLayout();
            this.grpTraitementTransfert.ResumeLayout(false);
            this.grpTraitementTransfert.PerformLayout();
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.grpChoixGroupeFacturation.ResumeLayout(false);
            this.grpChoixGroupeFacturation.PerformLayout();
            this.grpChoixDossier.ResumeLayout(false);
            this.grpChoixDossier.PerformLayout();
            this.grpChoixFacture.ResumeLayout(false);
            this.grpChoixFacture.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.MaskedTextBox txtNoEnregFacture;
        internal System.Windows.Forms.Label lblDateFinBudget;
        internal System.Windows.Forms.MaskedTextBox txtDateFinBudget;
        internal System.Windows.Forms.Label lblDateDebutBudget;
        internal System.Windows.Forms.MaskedTextBox txtDateDebutBudget;
        internal System.Windows.Forms.RadioButton optChoixFactureUneFacture;
        internal System.Windows.Forms.RadioButton optChoixFactureToutesFactures;
        internal System.Windows.Forms.Panel Panel3;
        internal System.Windows.Forms.TextBox txtMontantMaximum;
        internal System.Windows.Forms.TextBox txtMontantMinimum;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Panel Panel4;
        internal System.Windows.Forms.TextBox txtLibelleAcompteDevise;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.GroupBox grpTraitementTransfert;
        /// <summary>
        /// Checked in Load. Leaving it selected blocks validation.
        /// </summary>
        internal System.Windows.Forms.RadioButton optTraitementChoixNonEffectue;
        internal System.Windows.Forms.RadioButton optTraitementAcompteVersDeviseFactures;
        internal System.Windows.Forms.RadioButton optTraitementDeviseVersAcompteFactures;
        internal System.Windows.Forms.Button cmdAide;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Panel Panel2;
        internal System.Windows.Forms.GroupBox grpChoixGroupeFacturation;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.RadioButton optChoixGroupeFactUnGroupe;
        internal System.Windows.Forms.RadioButton optChoixGroupeFactTousGroupes;
        /// <summary>
        /// Filled and bound in Load; its SelectedValue is the group code.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcGroupeFacturationSelMis;
        internal System.Windows.Forms.GroupBox grpChoixDossier;
        /// <summary>
        /// Filled and bound in Load; its SelectedValue is the client file code.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcDossierClientChangerOld;
        internal System.Windows.Forms.RadioButton optChoixDossierUnDossier;
        internal System.Windows.Forms.RadioButton optChoixDossierTousDossiers;
        internal System.Windows.Forms.GroupBox grpChoixFacture;
        public System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.TextBox txtEntiteFacturation;
        internal System.Windows.Forms.Label Label1;
    }
}
