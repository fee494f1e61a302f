using System;
using System.ComponentModel;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelEtats01 : Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPageAfficher = new TabPage();
            this.tabControlZonesLibresAff = new TabControl();
            this.tabPageZoneLibreAff = new TabPage();
            this.cmdAideZonesLibresAff = new Button();
            this.chkAfficherZoneLibre20 = new CheckBox();
            this.chkAfficherZoneLibre19 = new CheckBox();
            this.chkAfficherZoneLibre18 = new CheckBox();
            this.chkAfficherZoneLibre17 = new CheckBox();
            this.chkAfficherZoneLibre16 = new CheckBox();
            this.chkAfficherZoneLibre15 = new CheckBox();
            this.chkAfficherZoneLibre14 = new CheckBox();
            this.chkAfficherZoneLibre13 = new CheckBox();
            this.chkAfficherZoneLibre12 = new CheckBox();
            this.chkAfficherZoneLibre11 = new CheckBox();
            this.chkAfficherZoneLibre10 = new CheckBox();
            this.chkAfficherZoneLibre09 = new CheckBox();
            this.chkAfficherZoneLibre08 = new CheckBox();
            this.chkAfficherZoneLibre07 = new CheckBox();
            this.chkAfficherZoneLibre06 = new CheckBox();
            this.chkAfficherZoneLibre05 = new CheckBox();
            this.chkAfficherZoneLibre04 = new CheckBox();
            this.chkAfficherZoneLibre03 = new CheckBox();
            this.chkAfficherZoneLibre02 = new CheckBox();
            this.chkAfficherZoneLibre01 = new CheckBox();
            this.chkAfficherZoneLibre40 = new CheckBox();
            this.chkAfficherZoneLibre39 = new CheckBox();
            this.chkAfficherZoneLibre38 = new CheckBox();
            this.chkAfficherZoneLibre37 = new CheckBox();
            this.chkAfficherZoneLibre36 = new CheckBox();
            this.chkAfficherZoneLibre35 = new CheckBox();
            this.chkAfficherZoneLibre34 = new CheckBox();
            this.chkAfficherZoneLibre33 = new CheckBox();
            this.chkAfficherZoneLibre32 = new CheckBox();
            this.chkAfficherZoneLibre31 = new CheckBox();
            this.chkAfficherZoneLibre30 = new CheckBox();
            this.chkAfficherZoneLibre29 = new CheckBox();
            this.chkAfficherZoneLibre28 = new CheckBox();
            this.chkAfficherZoneLibre27 = new CheckBox();
            this.chkAfficherZoneLibre26 = new CheckBox();
            this.chkAfficherZoneLibre25 = new CheckBox();
            this.chkAfficherZoneLibre24 = new CheckBox();
            this.chkAfficherZoneLibre23 = new CheckBox();
            this.chkAfficherZoneLibre22 = new CheckBox();
            this.chkAfficherZoneLibre21 = new CheckBox();
            this.tabPageAutreAff = new TabPage();
            this.chkAffRaisonSocialeDossier = new CheckBox();
            this.chkAffCodeDossier = new CheckBox();
            this.chkAffNomCompteClient = new CheckBox();
            this.chkAffNomRespDossier = new CheckBox();
            this.chkAffExpNomComptableSign = new CheckBox();
            this.Panel1 = new Panel();
            this.cmdAideChkAffDatasDescrOnEnteteDossier = new Button();
            this.chkAffDatasDescrOnEnteteDossier = new CheckBox();
            this.chkSelFactCatRALI = new CheckBox();
            this.chkSelFactCatRABU = new CheckBox();
            this.chkSelFactCatACLI = new CheckBox();
            this.chkSelFactCatACBU = new CheckBox();
            this.cmdSelectAllCatFactures = new Button();
            this.chkSelFactCatEXTP = new CheckBox();
            this.chkSelFactCatEXFOAC = new CheckBox();
            this.chkSelFactCatRF = new CheckBox();
            this.chkSelFactCatRC = new CheckBox();
            this.chkSelFactCatPR = new CheckBox();
            this.chkSelFactCatRA = new CheckBox();
            this.chkSelFactCatFO = new CheckBox();
            this.chkSelFactCatAC = new CheckBox();
            this.chkSelFactCatTP = new CheckBox();
            this.chkSelFactCatFD = new CheckBox();
            this.chkSelFactCatRAFO = new CheckBox();
            this.chkSelFactCatACFO = new CheckBox();
            this.chkSelFactCatAN = new CheckBox();
            this.chkSelFactCatFOAC = new CheckBox();
            this.chkSelFactCatFM = new CheckBox();
            this.chkSelFactCatBU = new CheckBox();
            this.chkSelFactCatLI = new CheckBox();
            this.tabPageCategFactures = new TabPage();
            this.chkSelFactCatCO = new CheckBox();
            this.optStatutMissVerrouilleeOuPas3Fact = new RadioButton();
            this.optStatutMissNonVerrouillee2Fact = new RadioButton();
            this.optStatutMissVerrouillee1Fact = new RadioButton();
            this.grpStatutMission1Fact = new GroupBox();
            this.optStatutMissClotureeOuPas3Fact = new RadioButton();
            this.optStatutMissNonCloturee2Fact = new RadioButton();
            this.chkImpressionEnDetail = new CheckBox();
            this.Label12 = new Label();
            this.chkRuptureParMission = new CheckBox();
            this.chkRuptureParActivite = new CheckBox();
            this.chkRuptureParCollaborateur = new CheckBox();
            this.chkRuptureParRespDossier = new CheckBox();
            this.chkRuptureParExpertSignataire = new CheckBox();
            this.grpRuptures = new GroupBox();
            this.chkValorisation = new CheckBox();
            this.Label10 = new Label();
            this.dbcDosExpertComptable = new ComboBox();
            this.Label17 = new Label();
            this.dbcDosResponsableDossierOld = new ComboBox();
            this.grpSelectionMission = new GroupBox();
            this.Label1 = new Label();
            this.dbcMillesimeSelMilFin = new ComboBox();
            this.dbcCodeLibelleMissionSelMis = new ComboBox();
            this.dbcGroupeFacturationSelMis = new ComboBox();
            this.Label16 = new Label();
            this.dbcCodeEntiteSelMis = new ComboBox();
            this.Label15 = new Label();
            this.Label19 = new Label();
            this.Label14 = new Label();
            this.dbcDossierClientSelMis = new ComboBox();
            this.Label18 = new Label();
            this.dbcMillesimeSelMilDebut = new ComboBox();
            this.SplitContainer1 = new SplitContainer();
            this.trvEtatsPriberel = new TreeView();
            this.panelAttributs = new Panel();
            this.TabControlAttributs = new TabControl();
            this.TabPageAttributsI = new TabPage();
            this.cmdAideEtatPriberel = new Button();
            this.lblTexteExplicatifForDates = new Label();
            this.grpOtherDatas = new GroupBox();
            this.Label2 = new Label();
            this.dbcModeValorPrixVente = new ComboBox();
            this.dbcResponsableEquipe = new ComboBox();
            this.Label3 = new Label();
            this.Label4 = new Label();
            this.dbcCollaborateur = new ComboBox();
            this.txtDateFin = new MaskedTextBox();
            this.Label11 = new Label();
            this.txtDateDebut = new MaskedTextBox();
            this.TabPageAttributsII = new TabPage();
            this.grpDateVerrouillageMission = new GroupBox();
            this.txtDateVerrMissInfEgale = new MaskedTextBox();
            this.Label5 = new Label();
            this.txtDateVerrMissEgale = new MaskedTextBox();
            this.txtDateVerrMissSupEgale = new MaskedTextBox();
            this.optDateVerrMissEgale = new RadioButton();
            this.optDateVerrMissSupEgaleInEgale = new RadioButton();
            this.optDateVerrMissToutes = new RadioButton();
            this.grpDateDebutMission = new GroupBox();
            this.txtDateDebMissDateEgale = new MaskedTextBox();
            this.txtDateDebMissDateInfEgale = new MaskedTextBox();
            this.optDateDebMissDateEgale = new RadioButton();
            this.optDateDebMissDateInfEgale = new RadioButton();
            this.optDateDebMissToutes = new RadioButton();
            this.grpDateFinMission = new GroupBox();
            this.txtDateFinMissDateEgale = new MaskedTextBox();
            this.txtDateFinMissDateSupEgale = new MaskedTextBox();
            this.optDateFinMissDateEgale = new RadioButton();
            this.optDateFinMissDateSupEgale = new RadioButton();
            this.optDateFinMissToutes = new RadioButton();
            this.grpStatutArchiveCollaborateur = new GroupBox();
            this.optStatutArchCollTous = new RadioButton();
            this.optStatutArchCollArchive = new RadioButton();
            this.optStatutArchCollNonArchive = new RadioButton();
            this.grpStatutArchiveDossier = new GroupBox();
            this.optStatutArchDossTous = new RadioButton();
            this.optStatutArchDossArchive = new RadioButton();
            this.optStatutArchDossNonArchive = new RadioButton();
            this.grpStatutClotBudget = new GroupBox();
            this.optStatutBudgMissClotureOuPas = new RadioButton();
            this.optStatutBudgMissNonCloture = new RadioButton();
            this.optStatutBudgMissCloture = new RadioButton();
            this.grpStatutVerrBudget = new GroupBox();
            this.optStatutBudgMissVerrouilleOuPas = new RadioButton();
            this.optStatutBudgMissNonVerrouille = new RadioButton();
            this.optStatutBudgMissVerrouille = new RadioButton();
            this.grpStatutMission3Fact = new GroupBox();
            this.optStatutMissCloturee1Fact = new RadioButton();
            this.tabPageAfficher.SuspendLayout();
            this.tabControlZonesLibresAff.SuspendLayout();
            this.tabPageZoneLibreAff.SuspendLayout();
            this.tabPageAutreAff.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.tabPageCategFactures.SuspendLayout();
            this.grpStatutMission1Fact.SuspendLayout();
            this.grpRuptures.SuspendLayout();
            this.grpSelectionMission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.panelAttributs.SuspendLayout();
            this.TabControlAttributs.SuspendLayout();
            this.TabPageAttributsI.SuspendLayout();
            this.grpOtherDatas.SuspendLayout();
            this.TabPageAttributsII.SuspendLayout();
            this.grpDateVerrouillageMission.SuspendLayout();
            this.grpDateDebutMission.SuspendLayout();
            this.grpDateFinMission.SuspendLayout();
            this.grpStatutArchiveCollaborateur.SuspendLayout();
            this.grpStatutArchiveDossier.SuspendLayout();
            this.grpStatutClotBudget.SuspendLayout();
            this.grpStatutVerrBudget.SuspendLayout();
            this.grpStatutMission3Fact.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageAfficher
            // 
            this.tabPageAfficher.Controls.Add(this.tabControlZonesLibresAff);
            this.tabPageAfficher.Controls.Add(this.Panel1);
            this.tabPageAfficher.Location = new System.Drawing.Point(4, 22);
            this.tabPageAfficher.Name = "tabPageAfficher";
            this.tabPageAfficher.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAfficher.Size = new System.Drawing.Size(621, 596);
            this.tabPageAfficher.TabIndex = 3;
            this.tabPageAfficher.Text = "Afficher";
            this.tabPageAfficher.UseVisualStyleBackColor = true;
            // 
            // tabControlZonesLibresAff
            // 
            this.tabControlZonesLibresAff.Controls.Add(this.tabPageZoneLibreAff);
            this.tabControlZonesLibresAff.Controls.Add(this.tabPageAutreAff);
            this.tabControlZonesLibresAff.Dock = DockStyle.Fill;
            this.tabControlZonesLibresAff.Location = new System.Drawing.Point(3, 37);
            this.tabControlZonesLibresAff.Name = "tabControlZonesLibresAff";
            this.tabControlZonesLibresAff.SelectedIndex = 0;
            this.tabControlZonesLibresAff.Size = new System.Drawing.Size(615, 556);
            this.tabControlZonesLibresAff.TabIndex = 1;
            // 
            // tabPageZoneLibreAff
            // 
            this.tabPageZoneLibreAff.Controls.Add(this.cmdAideZonesLibresAff);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre20);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre19);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre18);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre17);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre16);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre15);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre14);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre13);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre12);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre11);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre10);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre09);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre08);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre07);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre06);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre05);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre04);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre03);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre02);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre01);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre40);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre39);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre38);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre37);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre36);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre35);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre34);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre33);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre32);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre31);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre30);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre29);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre28);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre27);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre26);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre25);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre24);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre23);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre22);
            this.tabPageZoneLibreAff.Controls.Add(this.chkAfficherZoneLibre21);
            this.tabPageZoneLibreAff.Location = new System.Drawing.Point(4, 22);
            this.tabPageZoneLibreAff.Name = "tabPageZoneLibreAff";
            this.tabPageZoneLibreAff.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageZoneLibreAff.Size = new System.Drawing.Size(607, 530);
            this.tabPageZoneLibreAff.TabIndex = 1;
            this.tabPageZoneLibreAff.Text = "Zones libres";
            this.tabPageZoneLibreAff.UseVisualStyleBackColor = true;
            // 
            // cmdAideZonesLibresAff
            // 
            this.cmdAideZonesLibresAff.Location = new System.Drawing.Point(21, 4);
            this.cmdAideZonesLibresAff.Name = "cmdAideZonesLibresAff";
            this.cmdAideZonesLibresAff.Size = new System.Drawing.Size(24, 19);
            this.cmdAideZonesLibresAff.TabIndex = 0;
            this.cmdAideZonesLibresAff.Text = "?";
            this.cmdAideZonesLibresAff.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre20
            // 
            this.chkAfficherZoneLibre20.AutoSize = true;
            this.chkAfficherZoneLibre20.Location = new System.Drawing.Point(6, 507);
            this.chkAfficherZoneLibre20.Name = "chkAfficherZoneLibre20";
            this.chkAfficherZoneLibre20.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre20.TabIndex = 39;
            this.chkAfficherZoneLibre20.Text = "Zone 20";
            this.chkAfficherZoneLibre20.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre19
            // 
            this.chkAfficherZoneLibre19.AutoSize = true;
            this.chkAfficherZoneLibre19.Location = new System.Drawing.Point(6, 481);
            this.chkAfficherZoneLibre19.Name = "chkAfficherZoneLibre19";
            this.chkAfficherZoneLibre19.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre19.TabIndex = 37;
            this.chkAfficherZoneLibre19.Text = "Zone 19";
            this.chkAfficherZoneLibre19.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre18
            // 
            this.chkAfficherZoneLibre18.AutoSize = true;
            this.chkAfficherZoneLibre18.Location = new System.Drawing.Point(6, 456);
            this.chkAfficherZoneLibre18.Name = "chkAfficherZoneLibre18";
            this.chkAfficherZoneLibre18.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre18.TabIndex = 35;
            this.chkAfficherZoneLibre18.Text = "Zone 18";
            this.chkAfficherZoneLibre18.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre17
            // 
            this.chkAfficherZoneLibre17.AutoSize = true;
            this.chkAfficherZoneLibre17.Location = new System.Drawing.Point(6, 431);
            this.chkAfficherZoneLibre17.Name = "chkAfficherZoneLibre17";
            this.chkAfficherZoneLibre17.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre17.TabIndex = 33;
            this.chkAfficherZoneLibre17.Text = "Zone 17";
            this.chkAfficherZoneLibre17.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre16
            // 
            this.chkAfficherZoneLibre16.AutoSize = true;
            this.chkAfficherZoneLibre16.Location = new System.Drawing.Point(6, 406);
            this.chkAfficherZoneLibre16.Name = "chkAfficherZoneLibre16";
            this.chkAfficherZoneLibre16.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre16.TabIndex = 31;
            this.chkAfficherZoneLibre16.Text = "Zone 16";
            this.chkAfficherZoneLibre16.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre15
            // 
            this.chkAfficherZoneLibre15.AutoSize = true;
            this.chkAfficherZoneLibre15.Location = new System.Drawing.Point(6, 381);
            this.chkAfficherZoneLibre15.Name = "chkAfficherZoneLibre15";
            this.chkAfficherZoneLibre15.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre15.TabIndex = 29;
            this.chkAfficherZoneLibre15.Text = "Zone 15";
            this.chkAfficherZoneLibre15.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre14
            // 
            this.chkAfficherZoneLibre14.AutoSize = true;
            this.chkAfficherZoneLibre14.Location = new System.Drawing.Point(6, 356);
            this.chkAfficherZoneLibre14.Name = "chkAfficherZoneLibre14";
            this.chkAfficherZoneLibre14.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre14.TabIndex = 27;
            this.chkAfficherZoneLibre14.Text = "Zone 14";
            this.chkAfficherZoneLibre14.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre13
            // 
            this.chkAfficherZoneLibre13.AutoSize = true;
            this.chkAfficherZoneLibre13.Location = new System.Drawing.Point(6, 331);
            this.chkAfficherZoneLibre13.Name = "chkAfficherZoneLibre13";
            this.chkAfficherZoneLibre13.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre13.TabIndex = 25;
            this.chkAfficherZoneLibre13.Text = "Zone 13";
            this.chkAfficherZoneLibre13.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre12
            // 
            this.chkAfficherZoneLibre12.AutoSize = true;
            this.chkAfficherZoneLibre12.Location = new System.Drawing.Point(6, 306);
            this.chkAfficherZoneLibre12.Name = "chkAfficherZoneLibre12";
            this.chkAfficherZoneLibre12.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre12.TabIndex = 23;
            this.chkAfficherZoneLibre12.Text = "Zone 12";
            this.chkAfficherZoneLibre12.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre11
            // 
            this.chkAfficherZoneLibre11.AutoSize = true;
            this.chkAfficherZoneLibre11.Location = new System.Drawing.Point(6, 281);
            this.chkAfficherZoneLibre11.Name = "chkAfficherZoneLibre11";
            this.chkAfficherZoneLibre11.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre11.TabIndex = 21;
            this.chkAfficherZoneLibre11.Text = "Zone 11";
            this.chkAfficherZoneLibre11.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre10
            // 
            this.chkAfficherZoneLibre10.AutoSize = true;
            this.chkAfficherZoneLibre10.Location = new System.Drawing.Point(6, 256);
            this.chkAfficherZoneLibre10.Name = "chkAfficherZoneLibre10";
            this.chkAfficherZoneLibre10.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre10.TabIndex = 19;
            this.chkAfficherZoneLibre10.Text = "Zone 10";
            this.chkAfficherZoneLibre10.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre09
            // 
            this.chkAfficherZoneLibre09.AutoSize = true;
            this.chkAfficherZoneLibre09.Location = new System.Drawing.Point(6, 231);
            this.chkAfficherZoneLibre09.Name = "chkAfficherZoneLibre09";
            this.chkAfficherZoneLibre09.Size = new System.Drawing.Size(60, 17);
            this.chkAfficherZoneLibre09.TabIndex = 17;
            this.chkAfficherZoneLibre09.Text = "Zone 9";
            this.chkAfficherZoneLibre09.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre08
            // 
            this.chkAfficherZoneLibre08.AutoSize = true;
            this.chkAfficherZoneLibre08.Location = new System.Drawing.Point(6, 206);
            this.chkAfficherZoneLibre08.Name = "chkAfficherZoneLibre08";
            this.chkAfficherZoneLibre08.Size = new System.Drawing.Size(60, 17);
            this.chkAfficherZoneLibre08.TabIndex = 15;
            this.chkAfficherZoneLibre08.Text = "Zone 8";
            this.chkAfficherZoneLibre08.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre07
            // 
            this.chkAfficherZoneLibre07.AutoSize = true;
            this.chkAfficherZoneLibre07.Location = new System.Drawing.Point(6, 181);
            this.chkAfficherZoneLibre07.Name = "chkAfficherZoneLibre07";
            this.chkAfficherZoneLibre07.Size = new System.Drawing.Size(60, 17);
            this.chkAfficherZoneLibre07.TabIndex = 13;
            this.chkAfficherZoneLibre07.Text = "Zone 7";
            this.chkAfficherZoneLibre07.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre06
            // 
            this.chkAfficherZoneLibre06.AutoSize = true;
            this.chkAfficherZoneLibre06.Location = new System.Drawing.Point(6, 156);
            this.chkAfficherZoneLibre06.Name = "chkAfficherZoneLibre06";
            this.chkAfficherZoneLibre06.Size = new System.Drawing.Size(60, 17);
            this.chkAfficherZoneLibre06.TabIndex = 11;
            this.chkAfficherZoneLibre06.Text = "Zone 6";
            this.chkAfficherZoneLibre06.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre05
            // 
            this.chkAfficherZoneLibre05.AutoSize = true;
            this.chkAfficherZoneLibre05.Location = new System.Drawing.Point(6, 131);
            this.chkAfficherZoneLibre05.Name = "chkAfficherZoneLibre05";
            this.chkAfficherZoneLibre05.Size = new System.Drawing.Size(60, 17);
            this.chkAfficherZoneLibre05.TabIndex = 9;
            this.chkAfficherZoneLibre05.Text = "Zone 5";
            this.chkAfficherZoneLibre05.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre04
            // 
            this.chkAfficherZoneLibre04.AutoSize = true;
            this.chkAfficherZoneLibre04.Location = new System.Drawing.Point(6, 106);
            this.chkAfficherZoneLibre04.Name = "chkAfficherZoneLibre04";
            this.chkAfficherZoneLibre04.Size = new System.Drawing.Size(60, 17);
            this.chkAfficherZoneLibre04.TabIndex = 7;
            this.chkAfficherZoneLibre04.Text = "Zone 4";
            this.chkAfficherZoneLibre04.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre03
            // 
            this.chkAfficherZoneLibre03.AutoSize = true;
            this.chkAfficherZoneLibre03.Location = new System.Drawing.Point(6, 81);
            this.chkAfficherZoneLibre03.Name = "chkAfficherZoneLibre03";
            this.chkAfficherZoneLibre03.Size = new System.Drawing.Size(60, 17);
            this.chkAfficherZoneLibre03.TabIndex = 5;
            this.chkAfficherZoneLibre03.Text = "Zone 3";
            this.chkAfficherZoneLibre03.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre02
            // 
            this.chkAfficherZoneLibre02.AutoSize = true;
            this.chkAfficherZoneLibre02.Location = new System.Drawing.Point(6, 56);
            this.chkAfficherZoneLibre02.Name = "chkAfficherZoneLibre02";
            this.chkAfficherZoneLibre02.Size = new System.Drawing.Size(60, 17);
            this.chkAfficherZoneLibre02.TabIndex = 3;
            this.chkAfficherZoneLibre02.Text = "Zone 2";
            this.chkAfficherZoneLibre02.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre01
            // 
            this.chkAfficherZoneLibre01.AutoSize = true;
            this.chkAfficherZoneLibre01.Location = new System.Drawing.Point(6, 32);
            this.chkAfficherZoneLibre01.Name = "chkAfficherZoneLibre01";
            this.chkAfficherZoneLibre01.Size = new System.Drawing.Size(60, 17);
            this.chkAfficherZoneLibre01.TabIndex = 1;
            this.chkAfficherZoneLibre01.Text = "Zone 1";
            this.chkAfficherZoneLibre01.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre40
            // 
            this.chkAfficherZoneLibre40.AutoSize = true;
            this.chkAfficherZoneLibre40.Location = new System.Drawing.Point(304, 509);
            this.chkAfficherZoneLibre40.Name = "chkAfficherZoneLibre40";
            this.chkAfficherZoneLibre40.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre40.TabIndex = 40;
            this.chkAfficherZoneLibre40.Text = "Zone 40";
            this.chkAfficherZoneLibre40.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre39
            // 
            this.chkAfficherZoneLibre39.AutoSize = true;
            this.chkAfficherZoneLibre39.Location = new System.Drawing.Point(304, 483);
            this.chkAfficherZoneLibre39.Name = "chkAfficherZoneLibre39";
            this.chkAfficherZoneLibre39.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre39.TabIndex = 38;
            this.chkAfficherZoneLibre39.Text = "Zone 39";
            this.chkAfficherZoneLibre39.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre38
            // 
            this.chkAfficherZoneLibre38.AutoSize = true;
            this.chkAfficherZoneLibre38.Location = new System.Drawing.Point(304, 458);
            this.chkAfficherZoneLibre38.Name = "chkAfficherZoneLibre38";
            this.chkAfficherZoneLibre38.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre38.TabIndex = 36;
            this.chkAfficherZoneLibre38.Text = "Zone 38";
            this.chkAfficherZoneLibre38.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre37
            // 
            this.chkAfficherZoneLibre37.AutoSize = true;
            this.chkAfficherZoneLibre37.Location = new System.Drawing.Point(304, 433);
            this.chkAfficherZoneLibre37.Name = "chkAfficherZoneLibre37";
            this.chkAfficherZoneLibre37.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre37.TabIndex = 34;
            this.chkAfficherZoneLibre37.Text = "Zone 37";
            this.chkAfficherZoneLibre37.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre36
            // 
            this.chkAfficherZoneLibre36.AutoSize = true;
            this.chkAfficherZoneLibre36.Location = new System.Drawing.Point(304, 408);
            this.chkAfficherZoneLibre36.Name = "chkAfficherZoneLibre36";
            this.chkAfficherZoneLibre36.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre36.TabIndex = 32;
            this.chkAfficherZoneLibre36.Text = "Zone 36";
            this.chkAfficherZoneLibre36.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre35
            // 
            this.chkAfficherZoneLibre35.AutoSize = true;
            this.chkAfficherZoneLibre35.Location = new System.Drawing.Point(304, 383);
            this.chkAfficherZoneLibre35.Name = "chkAfficherZoneLibre35";
            this.chkAfficherZoneLibre35.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre35.TabIndex = 30;
            this.chkAfficherZoneLibre35.Text = "Zone 35";
            this.chkAfficherZoneLibre35.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre34
            // 
            this.chkAfficherZoneLibre34.AutoSize = true;
            this.chkAfficherZoneLibre34.Location = new System.Drawing.Point(304, 358);
            this.chkAfficherZoneLibre34.Name = "chkAfficherZoneLibre34";
            this.chkAfficherZoneLibre34.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre34.TabIndex = 28;
            this.chkAfficherZoneLibre34.Text = "Zone 34";
            this.chkAfficherZoneLibre34.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre33
            // 
            this.chkAfficherZoneLibre33.AutoSize = true;
            this.chkAfficherZoneLibre33.Location = new System.Drawing.Point(304, 333);
            this.chkAfficherZoneLibre33.Name = "chkAfficherZoneLibre33";
            this.chkAfficherZoneLibre33.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre33.TabIndex = 26;
            this.chkAfficherZoneLibre33.Text = "Zone 33";
            this.chkAfficherZoneLibre33.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre32
            // 
            this.chkAfficherZoneLibre32.AutoSize = true;
            this.chkAfficherZoneLibre32.Location = new System.Drawing.Point(304, 308);
            this.chkAfficherZoneLibre32.Name = "chkAfficherZoneLibre32";
            this.chkAfficherZoneLibre32.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre32.TabIndex = 24;
            this.chkAfficherZoneLibre32.Text = "Zone 32";
            this.chkAfficherZoneLibre32.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre31
            // 
            this.chkAfficherZoneLibre31.AutoSize = true;
            this.chkAfficherZoneLibre31.Location = new System.Drawing.Point(304, 283);
            this.chkAfficherZoneLibre31.Name = "chkAfficherZoneLibre31";
            this.chkAfficherZoneLibre31.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre31.TabIndex = 22;
            this.chkAfficherZoneLibre31.Text = "Zone 31";
            this.chkAfficherZoneLibre31.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre30
            // 
            this.chkAfficherZoneLibre30.AutoSize = true;
            this.chkAfficherZoneLibre30.Location = new System.Drawing.Point(304, 258);
            this.chkAfficherZoneLibre30.Name = "chkAfficherZoneLibre30";
            this.chkAfficherZoneLibre30.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre30.TabIndex = 20;
            this.chkAfficherZoneLibre30.Text = "Zone 30";
            this.chkAfficherZoneLibre30.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre29
            // 
            this.chkAfficherZoneLibre29.AutoSize = true;
            this.chkAfficherZoneLibre29.Location = new System.Drawing.Point(304, 233);
            this.chkAfficherZoneLibre29.Name = "chkAfficherZoneLibre29";
            this.chkAfficherZoneLibre29.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre29.TabIndex = 18;
            this.chkAfficherZoneLibre29.Text = "Zone 29";
            this.chkAfficherZoneLibre29.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre28
            // 
            this.chkAfficherZoneLibre28.AutoSize = true;
            this.chkAfficherZoneLibre28.Location = new System.Drawing.Point(304, 208);
            this.chkAfficherZoneLibre28.Name = "chkAfficherZoneLibre28";
            this.chkAfficherZoneLibre28.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre28.TabIndex = 16;
            this.chkAfficherZoneLibre28.Text = "Zone 28";
            this.chkAfficherZoneLibre28.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre27
            // 
            this.chkAfficherZoneLibre27.AutoSize = true;
            this.chkAfficherZoneLibre27.Location = new System.Drawing.Point(304, 183);
            this.chkAfficherZoneLibre27.Name = "chkAfficherZoneLibre27";
            this.chkAfficherZoneLibre27.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre27.TabIndex = 14;
            this.chkAfficherZoneLibre27.Text = "Zone 27";
            this.chkAfficherZoneLibre27.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre26
            // 
            this.chkAfficherZoneLibre26.AutoSize = true;
            this.chkAfficherZoneLibre26.Location = new System.Drawing.Point(304, 158);
            this.chkAfficherZoneLibre26.Name = "chkAfficherZoneLibre26";
            this.chkAfficherZoneLibre26.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre26.TabIndex = 12;
            this.chkAfficherZoneLibre26.Text = "Zone 26";
            this.chkAfficherZoneLibre26.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre25
            // 
            this.chkAfficherZoneLibre25.AutoSize = true;
            this.chkAfficherZoneLibre25.Location = new System.Drawing.Point(304, 133);
            this.chkAfficherZoneLibre25.Name = "chkAfficherZoneLibre25";
            this.chkAfficherZoneLibre25.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre25.TabIndex = 10;
            this.chkAfficherZoneLibre25.Text = "Zone 25";
            this.chkAfficherZoneLibre25.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre24
            // 
            this.chkAfficherZoneLibre24.AutoSize = true;
            this.chkAfficherZoneLibre24.Location = new System.Drawing.Point(304, 108);
            this.chkAfficherZoneLibre24.Name = "chkAfficherZoneLibre24";
            this.chkAfficherZoneLibre24.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre24.TabIndex = 8;
            this.chkAfficherZoneLibre24.Text = "Zone 24";
            this.chkAfficherZoneLibre24.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre23
            // 
            this.chkAfficherZoneLibre23.AutoSize = true;
            this.chkAfficherZoneLibre23.Location = new System.Drawing.Point(304, 83);
            this.chkAfficherZoneLibre23.Name = "chkAfficherZoneLibre23";
            this.chkAfficherZoneLibre23.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre23.TabIndex = 6;
            this.chkAfficherZoneLibre23.Text = "Zone 23";
            this.chkAfficherZoneLibre23.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre22
            // 
            this.chkAfficherZoneLibre22.AutoSize = true;
            this.chkAfficherZoneLibre22.Location = new System.Drawing.Point(304, 58);
            this.chkAfficherZoneLibre22.Name = "chkAfficherZoneLibre22";
            this.chkAfficherZoneLibre22.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre22.TabIndex = 4;
            this.chkAfficherZoneLibre22.Text = "Zone 22";
            this.chkAfficherZoneLibre22.UseVisualStyleBackColor = true;
            // 
            // chkAfficherZoneLibre21
            // 
            this.chkAfficherZoneLibre21.AutoSize = true;
            this.chkAfficherZoneLibre21.Location = new System.Drawing.Point(304, 34);
            this.chkAfficherZoneLibre21.Name = "chkAfficherZoneLibre21";
            this.chkAfficherZoneLibre21.Size = new System.Drawing.Size(66, 17);
            this.chkAfficherZoneLibre21.TabIndex = 2;
            this.chkAfficherZoneLibre21.Text = "Zone 21";
            this.chkAfficherZoneLibre21.UseVisualStyleBackColor = true;
            // 
            // tabPageAutreAff
            // 
            this.tabPageAutreAff.Controls.Add(this.chkAffRaisonSocialeDossier);
            this.tabPageAutreAff.Controls.Add(this.chkAffCodeDossier);
            this.tabPageAutreAff.Controls.Add(this.chkAffNomCompteClient);
            this.tabPageAutreAff.Controls.Add(this.chkAffNomRespDossier);
            this.tabPageAutreAff.Controls.Add(this.chkAffExpNomComptableSign);
            this.tabPageAutreAff.Location = new System.Drawing.Point(4, 22);
            this.tabPageAutreAff.Name = "tabPageAutreAff";
            this.tabPageAutreAff.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAutreAff.Size = new System.Drawing.Size(607, 530);
            this.tabPageAutreAff.TabIndex = 2;
            this.tabPageAutreAff.Text = "Autre";
            this.tabPageAutreAff.UseVisualStyleBackColor = true;
            // 
            // chkAffRaisonSocialeDossier
            // 
            this.chkAffRaisonSocialeDossier.AutoSize = true;
            this.chkAffRaisonSocialeDossier.Location = new System.Drawing.Point(19, 104);
            this.chkAffRaisonSocialeDossier.Name = "chkAffRaisonSocialeDossier";
            this.chkAffRaisonSocialeDossier.Size = new System.Drawing.Size(191, 17);
            this.chkAffRaisonSocialeDossier.TabIndex = 5;
            this.chkAffRaisonSocialeDossier.Text = "Afficher la raison sociale du dossier";
            this.chkAffRaisonSocialeDossier.UseVisualStyleBackColor = true;
            // 
            // chkAffCodeDossier
            // 
            this.chkAffCodeDossier.AutoSize = true;
            this.chkAffCodeDossier.Location = new System.Drawing.Point(19, 81);
            this.chkAffCodeDossier.Name = "chkAffCodeDossier";
            this.chkAffCodeDossier.Size = new System.Drawing.Size(136, 17);
            this.chkAffCodeDossier.TabIndex = 4;
            this.chkAffCodeDossier.Text = "Afficher le code dossier";
            this.chkAffCodeDossier.UseVisualStyleBackColor = true;
            // 
            // chkAffNomCompteClient
            // 
            this.chkAffNomCompteClient.AutoSize = true;
            this.chkAffNomCompteClient.Location = new System.Drawing.Point(19, 58);
            this.chkAffNomCompteClient.Name = "chkAffNomCompteClient";
            this.chkAffNomCompteClient.Size = new System.Drawing.Size(139, 17);
            this.chkAffNomCompteClient.TabIndex = 3;
            this.chkAffNomCompteClient.Text = "Afficher le compte client";
            this.chkAffNomCompteClient.UseVisualStyleBackColor = true;
            // 
            // chkAffNomRespDossier
            // 
            this.chkAffNomRespDossier.AutoSize = true;
            this.chkAffNomRespDossier.Location = new System.Drawing.Point(19, 35);
            this.chkAffNomRespDossier.Name = "chkAffNomRespDossier";
            this.chkAffNomRespDossier.Size = new System.Drawing.Size(207, 17);
            this.chkAffNomRespDossier.TabIndex = 2;
            this.chkAffNomRespDossier.Text = "Afficher le nom du responsable dossier";
            this.chkAffNomRespDossier.UseVisualStyleBackColor = true;
            // 
            // chkAffExpNomComptableSign
            // 
            this.chkAffExpNomComptableSign.AutoSize = true;
            this.chkAffExpNomComptableSign.Location = new System.Drawing.Point(19, 12);
            this.chkAffExpNomComptableSign.Name = "chkAffExpNomComptableSign";
            this.chkAffExpNomComptableSign.Size = new System.Drawing.Size(247, 17);
            this.chkAffExpNomComptableSign.TabIndex = 1;
            this.chkAffExpNomComptableSign.Text = "Afficher le nom de l\'expert comptable signataire";
            this.chkAffExpNomComptableSign.UseVisualStyleBackColor = true;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.cmdAideChkAffDatasDescrOnEnteteDossier);
            this.Panel1.Controls.Add(this.chkAffDatasDescrOnEnteteDossier);
            this.Panel1.Dock = DockStyle.Top;
            this.Panel1.Location = new System.Drawing.Point(3, 3);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(615, 34);
            this.Panel1.TabIndex = 0;
            // 
            // cmdAideChkAffDatasDescrOnEnteteDossier
            // 
            this.cmdAideChkAffDatasDescrOnEnteteDossier.Location = new System.Drawing.Point(573, 6);
            this.cmdAideChkAffDatasDescrOnEnteteDossier.Name = "cmdAideChkAffDatasDescrOnEnteteDossier";
            this.cmdAideChkAffDatasDescrOnEnteteDossier.Size = new System.Drawing.Size(24, 19);
            this.cmdAideChkAffDatasDescrOnEnteteDossier.TabIndex = 1;
            this.cmdAideChkAffDatasDescrOnEnteteDossier.Text = "?";
            this.cmdAideChkAffDatasDescrOnEnteteDossier.UseVisualStyleBackColor = true;
            // 
            // chkAffDatasDescrOnEnteteDossier
            // 
            this.chkAffDatasDescrOnEnteteDossier.AutoSize = true;
            this.chkAffDatasDescrOnEnteteDossier.Location = new System.Drawing.Point(15, 7);
            this.chkAffDatasDescrOnEnteteDossier.Name = "chkAffDatasDescrOnEnteteDossier";
            this.chkAffDatasDescrOnEnteteDossier.Size = new System.Drawing.Size(290, 17);
            this.chkAffDatasDescrOnEnteteDossier.TabIndex = 0;
            this.chkAffDatasDescrOnEnteteDossier.Text = "Afficher des données supplémentaires sur l\'état de sortie";
            this.chkAffDatasDescrOnEnteteDossier.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatRALI
            // 
            this.chkSelFactCatRALI.AutoSize = true;
            this.chkSelFactCatRALI.Location = new System.Drawing.Point(31, 400);
            this.chkSelFactCatRALI.Name = "chkSelFactCatRALI";
            this.chkSelFactCatRALI.Size = new System.Drawing.Size(201, 17);
            this.chkSelFactCatRALI.TabIndex = 21;
            this.chkSelFactCatRALI.Text = "Régularisation acomptes ACLI - RALI";
            this.chkSelFactCatRALI.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatRABU
            // 
            this.chkSelFactCatRABU.AutoSize = true;
            this.chkSelFactCatRABU.Location = new System.Drawing.Point(31, 382);
            this.chkSelFactCatRABU.Name = "chkSelFactCatRABU";
            this.chkSelFactCatRABU.Size = new System.Drawing.Size(213, 17);
            this.chkSelFactCatRABU.TabIndex = 20;
            this.chkSelFactCatRABU.Text = "Régularisation acomptes ACBU - RABU";
            this.chkSelFactCatRABU.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatACLI
            // 
            this.chkSelFactCatACLI.AutoSize = true;
            this.chkSelFactCatACLI.Location = new System.Drawing.Point(31, 364);
            this.chkSelFactCatACLI.Name = "chkSelFactCatACLI";
            this.chkSelFactCatACLI.Size = new System.Drawing.Size(201, 17);
            this.chkSelFactCatACLI.TabIndex = 19;
            this.chkSelFactCatACLI.Text = "Acompte saisie informatique LI - ACLI";
            this.chkSelFactCatACLI.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatACBU
            // 
            this.chkSelFactCatACBU.AutoSize = true;
            this.chkSelFactCatACBU.Location = new System.Drawing.Point(31, 346);
            this.chkSelFactCatACBU.Name = "chkSelFactCatACBU";
            this.chkSelFactCatACBU.Size = new System.Drawing.Size(218, 17);
            this.chkSelFactCatACBU.TabIndex = 18;
            this.chkSelFactCatACBU.Text = "Acompte bulletins de salaires BU - ACBU";
            this.chkSelFactCatACBU.UseVisualStyleBackColor = true;
            // 
            // cmdSelectAllCatFactures
            // 
            this.cmdSelectAllCatFactures.Location = new System.Drawing.Point(369, 190);
            this.cmdSelectAllCatFactures.Name = "cmdSelectAllCatFactures";
            this.cmdSelectAllCatFactures.Size = new System.Drawing.Size(115, 29);
            this.cmdSelectAllCatFactures.TabIndex = 22;
            this.cmdSelectAllCatFactures.Text = "Tout sélectionner";
            this.cmdSelectAllCatFactures.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatEXTP
            // 
            this.chkSelFactCatEXTP.AutoSize = true;
            this.chkSelFactCatEXTP.Location = new System.Drawing.Point(31, 328);
            this.chkSelFactCatEXTP.Name = "chkSelFactCatEXTP";
            this.chkSelFactCatEXTP.Size = new System.Drawing.Size(187, 17);
            this.chkSelFactCatEXTP.TabIndex = 17;
            this.chkSelFactCatEXTP.Text = "Temps passés non prévus - EXTP";
            this.chkSelFactCatEXTP.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatEXFOAC
            // 
            this.chkSelFactCatEXFOAC.AutoSize = true;
            this.chkSelFactCatEXFOAC.Location = new System.Drawing.Point(31, 310);
            this.chkSelFactCatEXFOAC.Name = "chkSelFactCatEXFOAC";
            this.chkSelFactCatEXFOAC.Size = new System.Drawing.Size(212, 17);
            this.chkSelFactCatEXFOAC.TabIndex = 16;
            this.chkSelFactCatEXFOAC.Text = "Forfait par activité non prévu - EXFOAC";
            this.chkSelFactCatEXFOAC.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatRF
            // 
            this.chkSelFactCatRF.AutoSize = true;
            this.chkSelFactCatRF.Location = new System.Drawing.Point(31, 292);
            this.chkSelFactCatRF.Name = "chkSelFactCatRF";
            this.chkSelFactCatRF.Size = new System.Drawing.Size(133, 17);
            this.chkSelFactCatRF.TabIndex = 15;
            this.chkSelFactCatRF.Text = "Remise financière - RF";
            this.chkSelFactCatRF.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatRC
            // 
            this.chkSelFactCatRC.AutoSize = true;
            this.chkSelFactCatRC.Location = new System.Drawing.Point(31, 274);
            this.chkSelFactCatRC.Name = "chkSelFactCatRC";
            this.chkSelFactCatRC.Size = new System.Drawing.Size(147, 17);
            this.chkSelFactCatRC.TabIndex = 14;
            this.chkSelFactCatRC.Text = "Remise commerciale - RC";
            this.chkSelFactCatRC.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatPR
            // 
            this.chkSelFactCatPR.AutoSize = true;
            this.chkSelFactCatPR.Location = new System.Drawing.Point(31, 256);
            this.chkSelFactCatPR.Name = "chkSelFactCatPR";
            this.chkSelFactCatPR.Size = new System.Drawing.Size(175, 17);
            this.chkSelFactCatPR.TabIndex = 13;
            this.chkSelFactCatPR.Text = "Prélèvements sans facture - PR";
            this.chkSelFactCatPR.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatRA
            // 
            this.chkSelFactCatRA.AutoSize = true;
            this.chkSelFactCatRA.Location = new System.Drawing.Point(31, 166);
            this.chkSelFactCatRA.Name = "chkSelFactCatRA";
            this.chkSelFactCatRA.Size = new System.Drawing.Size(166, 17);
            this.chkSelFactCatRA.TabIndex = 8;
            this.chkSelFactCatRA.Text = "Régularisation acomptes - RA";
            this.chkSelFactCatRA.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatFO
            // 
            this.chkSelFactCatFO.AutoSize = true;
            this.chkSelFactCatFO.Location = new System.Drawing.Point(31, 238);
            this.chkSelFactCatFO.Name = "chkSelFactCatFO";
            this.chkSelFactCatFO.Size = new System.Drawing.Size(78, 17);
            this.chkSelFactCatFO.TabIndex = 12;
            this.chkSelFactCatFO.Text = "Forfait - FO";
            this.chkSelFactCatFO.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatAC
            // 
            this.chkSelFactCatAC.AutoSize = true;
            this.chkSelFactCatAC.Location = new System.Drawing.Point(31, 220);
            this.chkSelFactCatAC.Name = "chkSelFactCatAC";
            this.chkSelFactCatAC.Size = new System.Drawing.Size(91, 17);
            this.chkSelFactCatAC.TabIndex = 11;
            this.chkSelFactCatAC.Text = "Acompte - AC";
            this.chkSelFactCatAC.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatTP
            // 
            this.chkSelFactCatTP.AutoSize = true;
            this.chkSelFactCatTP.Location = new System.Drawing.Point(31, 112);
            this.chkSelFactCatTP.Name = "chkSelFactCatTP";
            this.chkSelFactCatTP.Size = new System.Drawing.Size(117, 17);
            this.chkSelFactCatTP.TabIndex = 5;
            this.chkSelFactCatTP.Text = "Temps passés - TP";
            this.chkSelFactCatTP.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatFD
            // 
            this.chkSelFactCatFD.AutoSize = true;
            this.chkSelFactCatFD.Location = new System.Drawing.Point(31, 130);
            this.chkSelFactCatFD.Name = "chkSelFactCatFD";
            this.chkSelFactCatFD.Size = new System.Drawing.Size(124, 17);
            this.chkSelFactCatFD.TabIndex = 6;
            this.chkSelFactCatFD.Text = "Frais et débours - FD";
            this.chkSelFactCatFD.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatRAFO
            // 
            this.chkSelFactCatRAFO.AutoSize = true;
            this.chkSelFactCatRAFO.Location = new System.Drawing.Point(31, 148);
            this.chkSelFactCatRAFO.Name = "chkSelFactCatRAFO";
            this.chkSelFactCatRAFO.Size = new System.Drawing.Size(180, 17);
            this.chkSelFactCatRAFO.TabIndex = 7;
            this.chkSelFactCatRAFO.Text = "Régularisation acomptes - RAFO";
            this.chkSelFactCatRAFO.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatACFO
            // 
            this.chkSelFactCatACFO.AutoSize = true;
            this.chkSelFactCatACFO.Location = new System.Drawing.Point(31, 202);
            this.chkSelFactCatACFO.Name = "chkSelFactCatACFO";
            this.chkSelFactCatACFO.Size = new System.Drawing.Size(105, 17);
            this.chkSelFactCatACFO.TabIndex = 10;
            this.chkSelFactCatACFO.Text = "Acompte - ACFO";
            this.chkSelFactCatACFO.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatAN
            // 
            this.chkSelFactCatAN.AutoSize = true;
            this.chkSelFactCatAN.Location = new System.Drawing.Point(31, 22);
            this.chkSelFactCatAN.Name = "chkSelFactCatAN";
            this.chkSelFactCatAN.Size = new System.Drawing.Size(107, 17);
            this.chkSelFactCatAN.TabIndex = 0;
            this.chkSelFactCatAN.Text = "A nouveaux - AN";
            this.chkSelFactCatAN.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatFOAC
            // 
            this.chkSelFactCatFOAC.AutoSize = true;
            this.chkSelFactCatFOAC.Location = new System.Drawing.Point(31, 40);
            this.chkSelFactCatFOAC.Name = "chkSelFactCatFOAC";
            this.chkSelFactCatFOAC.Size = new System.Drawing.Size(147, 17);
            this.chkSelFactCatFOAC.TabIndex = 1;
            this.chkSelFactCatFOAC.Text = "Forfait par activité - FOAC";
            this.chkSelFactCatFOAC.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatFM
            // 
            this.chkSelFactCatFM.AutoSize = true;
            this.chkSelFactCatFM.Location = new System.Drawing.Point(31, 58);
            this.chkSelFactCatFM.Name = "chkSelFactCatFM";
            this.chkSelFactCatFM.Size = new System.Drawing.Size(129, 17);
            this.chkSelFactCatFM.TabIndex = 2;
            this.chkSelFactCatFM.Text = "Frais de missions - FM";
            this.chkSelFactCatFM.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatBU
            // 
            this.chkSelFactCatBU.AutoSize = true;
            this.chkSelFactCatBU.Location = new System.Drawing.Point(31, 94);
            this.chkSelFactCatBU.Name = "chkSelFactCatBU";
            this.chkSelFactCatBU.Size = new System.Drawing.Size(142, 17);
            this.chkSelFactCatBU.TabIndex = 4;
            this.chkSelFactCatBU.Text = "Bulletins de salaires - BU";
            this.chkSelFactCatBU.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatLI
            // 
            this.chkSelFactCatLI.AutoSize = true;
            this.chkSelFactCatLI.Location = new System.Drawing.Point(31, 76);
            this.chkSelFactCatLI.Name = "chkSelFactCatLI";
            this.chkSelFactCatLI.Size = new System.Drawing.Size(132, 17);
            this.chkSelFactCatLI.TabIndex = 3;
            this.chkSelFactCatLI.Text = "Saisie informatique - LI";
            this.chkSelFactCatLI.UseVisualStyleBackColor = true;
            // 
            // tabPageCategFactures
            // 
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatRALI);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatRABU);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatACLI);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatACBU);
            this.tabPageCategFactures.Controls.Add(this.cmdSelectAllCatFactures);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatEXTP);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatEXFOAC);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatRF);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatRC);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatPR);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatRA);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatFO);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatAC);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatTP);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatFD);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatRAFO);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatACFO);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatCO);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatAN);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatFOAC);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatFM);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatBU);
            this.tabPageCategFactures.Controls.Add(this.chkSelFactCatLI);
            this.tabPageCategFactures.Location = new System.Drawing.Point(4, 22);
            this.tabPageCategFactures.Name = "tabPageCategFactures";
            this.tabPageCategFactures.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCategFactures.Size = new System.Drawing.Size(621, 596);
            this.tabPageCategFactures.TabIndex = 1;
            this.tabPageCategFactures.Text = "Catégories - factures";
            this.tabPageCategFactures.UseVisualStyleBackColor = true;
            // 
            // chkSelFactCatCO
            // 
            this.chkSelFactCatCO.AutoSize = true;
            this.chkSelFactCatCO.Location = new System.Drawing.Point(31, 184);
            this.chkSelFactCatCO.Name = "chkSelFactCatCO";
            this.chkSelFactCatCO.Size = new System.Drawing.Size(154, 17);
            this.chkSelFactCatCO.TabIndex = 9;
            this.chkSelFactCatCO.Text = "Frais complémentaires - CO";
            this.chkSelFactCatCO.UseVisualStyleBackColor = true;
            // 
            // optStatutMissVerrouilleeOuPas3Fact
            // 
            this.optStatutMissVerrouilleeOuPas3Fact.AutoSize = true;
            this.optStatutMissVerrouilleeOuPas3Fact.Checked = true;
            this.optStatutMissVerrouilleeOuPas3Fact.Location = new System.Drawing.Point(11, 65);
            this.optStatutMissVerrouilleeOuPas3Fact.Name = "optStatutMissVerrouilleeOuPas3Fact";
            this.optStatutMissVerrouilleeOuPas3Fact.Size = new System.Drawing.Size(109, 17);
            this.optStatutMissVerrouilleeOuPas3Fact.TabIndex = 2;
            this.optStatutMissVerrouilleeOuPas3Fact.TabStop = true;
            this.optStatutMissVerrouilleeOuPas3Fact.Text = "Verrouillée ou pas";
            this.optStatutMissVerrouilleeOuPas3Fact.UseVisualStyleBackColor = true;
            // 
            // optStatutMissNonVerrouillee2Fact
            // 
            this.optStatutMissNonVerrouillee2Fact.AutoSize = true;
            this.optStatutMissNonVerrouillee2Fact.Location = new System.Drawing.Point(11, 42);
            this.optStatutMissNonVerrouillee2Fact.Name = "optStatutMissNonVerrouillee2Fact";
            this.optStatutMissNonVerrouillee2Fact.Size = new System.Drawing.Size(96, 17);
            this.optStatutMissNonVerrouillee2Fact.TabIndex = 1;
            this.optStatutMissNonVerrouillee2Fact.Text = "Non verrouillée";
            this.optStatutMissNonVerrouillee2Fact.UseVisualStyleBackColor = true;
            // 
            // optStatutMissVerrouillee1Fact
            // 
            this.optStatutMissVerrouillee1Fact.AutoSize = true;
            this.optStatutMissVerrouillee1Fact.Location = new System.Drawing.Point(11, 19);
            this.optStatutMissVerrouillee1Fact.Name = "optStatutMissVerrouillee1Fact";
            this.optStatutMissVerrouillee1Fact.Size = new System.Drawing.Size(74, 17);
            this.optStatutMissVerrouillee1Fact.TabIndex = 0;
            this.optStatutMissVerrouillee1Fact.Text = "Verrouillée";
            this.optStatutMissVerrouillee1Fact.UseVisualStyleBackColor = true;
            // 
            // grpStatutMission1Fact
            // 
            this.grpStatutMission1Fact.Controls.Add(this.optStatutMissVerrouilleeOuPas3Fact);
            this.grpStatutMission1Fact.Controls.Add(this.optStatutMissNonVerrouillee2Fact);
            this.grpStatutMission1Fact.Controls.Add(this.optStatutMissVerrouillee1Fact);
            this.grpStatutMission1Fact.Location = new System.Drawing.Point(34, 132);
            this.grpStatutMission1Fact.Name = "grpStatutMission1Fact";
            this.grpStatutMission1Fact.Size = new System.Drawing.Size(187, 92);
            this.grpStatutMission1Fact.TabIndex = 2;
            this.grpStatutMission1Fact.TabStop = false;
            this.grpStatutMission1Fact.Text = "Statut de la mission";
            // 
            // optStatutMissClotureeOuPas3Fact
            // 
            this.optStatutMissClotureeOuPas3Fact.AutoSize = true;
            this.optStatutMissClotureeOuPas3Fact.Checked = true;
            this.optStatutMissClotureeOuPas3Fact.Location = new System.Drawing.Point(11, 65);
            this.optStatutMissClotureeOuPas3Fact.Name = "optStatutMissClotureeOuPas3Fact";
            this.optStatutMissClotureeOuPas3Fact.Size = new System.Drawing.Size(99, 17);
            this.optStatutMissClotureeOuPas3Fact.TabIndex = 2;
            this.optStatutMissClotureeOuPas3Fact.TabStop = true;
            this.optStatutMissClotureeOuPas3Fact.Text = "Clôturée ou pas";
            this.optStatutMissClotureeOuPas3Fact.UseVisualStyleBackColor = true;
            // 
            // optStatutMissNonCloturee2Fact
            // 
            this.optStatutMissNonCloturee2Fact.AutoSize = true;
            this.optStatutMissNonCloturee2Fact.Location = new System.Drawing.Point(11, 42);
            this.optStatutMissNonCloturee2Fact.Name = "optStatutMissNonCloturee2Fact";
            this.optStatutMissNonCloturee2Fact.Size = new System.Drawing.Size(86, 17);
            this.optStatutMissNonCloturee2Fact.TabIndex = 1;
            this.optStatutMissNonCloturee2Fact.Text = "Non clôturée";
            this.optStatutMissNonCloturee2Fact.UseVisualStyleBackColor = true;
            // 
            // chkImpressionEnDetail
            // 
            this.chkImpressionEnDetail.AutoSize = true;
            this.chkImpressionEnDetail.Location = new System.Drawing.Point(40, 513);
            this.chkImpressionEnDetail.Name = "chkImpressionEnDetail";
            this.chkImpressionEnDetail.Size = new System.Drawing.Size(119, 17);
            this.chkImpressionEnDetail.TabIndex = 10;
            this.chkImpressionEnDetail.Text = "Impression en détail";
            this.chkImpressionEnDetail.UseVisualStyleBackColor = true;
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(290, 17);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(44, 13);
            this.Label12.TabIndex = 2;
            this.Label12.Text = "Date fin";
            // 
            // chkRuptureParMission
            // 
            this.chkRuptureParMission.AutoSize = true;
            this.chkRuptureParMission.Location = new System.Drawing.Point(15, 19);
            this.chkRuptureParMission.Name = "chkRuptureParMission";
            this.chkRuptureParMission.Size = new System.Drawing.Size(61, 17);
            this.chkRuptureParMission.TabIndex = 0;
            this.chkRuptureParMission.Text = "Mission";
            this.chkRuptureParMission.UseVisualStyleBackColor = true;
            // 
            // chkRuptureParActivite
            // 
            this.chkRuptureParActivite.AutoSize = true;
            this.chkRuptureParActivite.Location = new System.Drawing.Point(15, 40);
            this.chkRuptureParActivite.Name = "chkRuptureParActivite";
            this.chkRuptureParActivite.Size = new System.Drawing.Size(61, 17);
            this.chkRuptureParActivite.TabIndex = 3;
            this.chkRuptureParActivite.Text = "Activité";
            this.chkRuptureParActivite.UseVisualStyleBackColor = true;
            // 
            // chkRuptureParCollaborateur
            // 
            this.chkRuptureParCollaborateur.AutoSize = true;
            this.chkRuptureParCollaborateur.Location = new System.Drawing.Point(180, 19);
            this.chkRuptureParCollaborateur.Name = "chkRuptureParCollaborateur";
            this.chkRuptureParCollaborateur.Size = new System.Drawing.Size(88, 17);
            this.chkRuptureParCollaborateur.TabIndex = 1;
            this.chkRuptureParCollaborateur.Text = "Collaborateur";
            this.chkRuptureParCollaborateur.UseVisualStyleBackColor = true;
            // 
            // chkRuptureParRespDossier
            // 
            this.chkRuptureParRespDossier.AutoSize = true;
            this.chkRuptureParRespDossier.Location = new System.Drawing.Point(371, 19);
            this.chkRuptureParRespDossier.Name = "chkRuptureParRespDossier";
            this.chkRuptureParRespDossier.Size = new System.Drawing.Size(124, 17);
            this.chkRuptureParRespDossier.TabIndex = 2;
            this.chkRuptureParRespDossier.Text = "Responsable dossier";
            this.chkRuptureParRespDossier.UseVisualStyleBackColor = true;
            // 
            // chkRuptureParExpertSignataire
            // 
            this.chkRuptureParExpertSignataire.AutoSize = true;
            this.chkRuptureParExpertSignataire.Location = new System.Drawing.Point(180, 40);
            this.chkRuptureParExpertSignataire.Name = "chkRuptureParExpertSignataire";
            this.chkRuptureParExpertSignataire.Size = new System.Drawing.Size(156, 17);
            this.chkRuptureParExpertSignataire.TabIndex = 4;
            this.chkRuptureParExpertSignataire.Text = "Expert comptable signataire";
            this.chkRuptureParExpertSignataire.UseVisualStyleBackColor = true;
            // 
            // grpRuptures
            // 
            this.grpRuptures.Controls.Add(this.chkRuptureParMission);
            this.grpRuptures.Controls.Add(this.chkRuptureParActivite);
            this.grpRuptures.Controls.Add(this.chkRuptureParCollaborateur);
            this.grpRuptures.Controls.Add(this.chkRuptureParRespDossier);
            this.grpRuptures.Controls.Add(this.chkRuptureParExpertSignataire);
            this.grpRuptures.Location = new System.Drawing.Point(23, 421);
            this.grpRuptures.Name = "grpRuptures";
            this.grpRuptures.Size = new System.Drawing.Size(549, 67);
            this.grpRuptures.TabIndex = 8;
            this.grpRuptures.TabStop = false;
            this.grpRuptures.Text = "Ruptures par...";
            // 
            // chkValorisation
            // 
            this.chkValorisation.AutoSize = true;
            this.chkValorisation.Checked = true;
            this.chkValorisation.CheckState = CheckState.Checked;
            this.chkValorisation.Location = new System.Drawing.Point(40, 494);
            this.chkValorisation.Name = "chkValorisation";
            this.chkValorisation.Size = new System.Drawing.Size(80, 17);
            this.chkValorisation.TabIndex = 9;
            this.chkValorisation.Text = "Valorisation";
            this.chkValorisation.UseVisualStyleBackColor = true;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(17, 206);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(85, 13);
            this.Label10.TabIndex = 14;
            this.Label10.Text = "Expert signataire";
            // 
            // dbcDosExpertComptable
            // 
            this.dbcDosExpertComptable.FormattingEnabled = true;
            this.dbcDosExpertComptable.Location = new System.Drawing.Point(223, 203);
            this.dbcDosExpertComptable.Name = "dbcDosExpertComptable";
            this.dbcDosExpertComptable.Size = new System.Drawing.Size(307, 21);
            this.dbcDosExpertComptable.TabIndex = 15;
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(17, 179);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(105, 13);
            this.Label17.TabIndex = 12;
            this.Label17.Text = "Responsable dossier";
            // 
            // dbcDosResponsableDossierOld
            // 
            this.dbcDosResponsableDossierOld.FormattingEnabled = true;
            this.dbcDosResponsableDossierOld.Location = new System.Drawing.Point(223, 176);
            this.dbcDosResponsableDossierOld.Name = "dbcDosResponsableDossierOld";
            this.dbcDosResponsableDossierOld.Size = new System.Drawing.Size(307, 21);
            this.dbcDosResponsableDossierOld.TabIndex = 13;
            // 
            // grpSelectionMission
            // 
            this.grpSelectionMission.Controls.Add(this.Label10);
            this.grpSelectionMission.Controls.Add(this.dbcDosExpertComptable);
            this.grpSelectionMission.Controls.Add(this.Label17);
            this.grpSelectionMission.Controls.Add(this.dbcDosResponsableDossierOld);
            this.grpSelectionMission.Controls.Add(this.Label1);
            this.grpSelectionMission.Controls.Add(this.dbcMillesimeSelMilFin);
            this.grpSelectionMission.Controls.Add(this.dbcCodeLibelleMissionSelMis);
            this.grpSelectionMission.Controls.Add(this.dbcGroupeFacturationSelMis);
            this.grpSelectionMission.Controls.Add(this.Label16);
            this.grpSelectionMission.Controls.Add(this.dbcCodeEntiteSelMis);
            this.grpSelectionMission.Controls.Add(this.Label15);
            this.grpSelectionMission.Controls.Add(this.Label19);
            this.grpSelectionMission.Controls.Add(this.Label14);
            this.grpSelectionMission.Controls.Add(this.dbcDossierClientSelMis);
            this.grpSelectionMission.Controls.Add(this.Label18);
            this.grpSelectionMission.Controls.Add(this.dbcMillesimeSelMilDebut);
            this.grpSelectionMission.Location = new System.Drawing.Point(20, 72);
            this.grpSelectionMission.Name = "grpSelectionMission";
            this.grpSelectionMission.Size = new System.Drawing.Size(549, 239);
            this.grpSelectionMission.TabIndex = 6;
            this.grpSelectionMission.TabStop = false;
            this.grpSelectionMission.Text = "Sélection des missions";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(17, 152);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(63, 13);
            this.Label1.TabIndex = 10;
            this.Label1.Text = "Millésime fin";
            // 
            // dbcMillesimeSelMilFin
            // 
            this.dbcMillesimeSelMilFin.FormattingEnabled = true;
            this.dbcMillesimeSelMilFin.Location = new System.Drawing.Point(223, 149);
            this.dbcMillesimeSelMilFin.Name = "dbcMillesimeSelMilFin";
            this.dbcMillesimeSelMilFin.Size = new System.Drawing.Size(307, 21);
            this.dbcMillesimeSelMilFin.TabIndex = 11;
            // 
            // dbcCodeLibelleMissionSelMis
            // 
            this.dbcCodeLibelleMissionSelMis.FormattingEnabled = true;
            this.dbcCodeLibelleMissionSelMis.Location = new System.Drawing.Point(223, 98);
            this.dbcCodeLibelleMissionSelMis.Name = "dbcCodeLibelleMissionSelMis";
            this.dbcCodeLibelleMissionSelMis.Size = new System.Drawing.Size(307, 21);
            this.dbcCodeLibelleMissionSelMis.TabIndex = 7;
            // 
            // dbcGroupeFacturationSelMis
            // 
            this.dbcGroupeFacturationSelMis.FormattingEnabled = true;
            this.dbcGroupeFacturationSelMis.Location = new System.Drawing.Point(223, 44);
            this.dbcGroupeFacturationSelMis.Name = "dbcGroupeFacturationSelMis";
            this.dbcGroupeFacturationSelMis.Size = new System.Drawing.Size(307, 21);
            this.dbcGroupeFacturationSelMis.TabIndex = 3;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(17, 48);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(110, 13);
            this.Label16.TabIndex = 2;
            this.Label16.Text = "Groupe de facturation";
            // 
            // dbcCodeEntiteSelMis
            // 
            this.dbcCodeEntiteSelMis.FormattingEnabled = true;
            this.dbcCodeEntiteSelMis.Location = new System.Drawing.Point(223, 19);
            this.dbcCodeEntiteSelMis.Name = "dbcCodeEntiteSelMis";
            this.dbcCodeEntiteSelMis.Size = new System.Drawing.Size(307, 21);
            this.dbcCodeEntiteSelMis.TabIndex = 1;
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(17, 126);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(79, 13);
            this.Label15.TabIndex = 8;
            this.Label15.Text = "Millésime début";
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(17, 22);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(34, 13);
            this.Label19.TabIndex = 0;
            this.Label19.Text = "Entité";
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(17, 100);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(42, 13);
            this.Label14.TabIndex = 6;
            this.Label14.Text = "Mission";
            // 
            // dbcDossierClientSelMis
            // 
            this.dbcDossierClientSelMis.FormattingEnabled = true;
            this.dbcDossierClientSelMis.Location = new System.Drawing.Point(223, 71);
            this.dbcDossierClientSelMis.Name = "dbcDossierClientSelMis";
            this.dbcDossierClientSelMis.Size = new System.Drawing.Size(307, 21);
            this.dbcDossierClientSelMis.TabIndex = 5;
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(17, 74);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(42, 13);
            this.Label18.TabIndex = 4;
            this.Label18.Text = "Dossier";
            // 
            // dbcMillesimeSelMilDebut
            // 
            this.dbcMillesimeSelMilDebut.FormattingEnabled = true;
            this.dbcMillesimeSelMilDebut.Location = new System.Drawing.Point(223, 124);
            this.dbcMillesimeSelMilDebut.Name = "dbcMillesimeSelMilDebut";
            this.dbcMillesimeSelMilDebut.Size = new System.Drawing.Size(307, 21);
            this.dbcMillesimeSelMilDebut.TabIndex = 9;
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Dock = DockStyle.Fill;
            this.SplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer1.Name = "SplitContainer1";
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.Controls.Add(this.trvEtatsPriberel);
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.Controls.Add(this.panelAttributs);
            this.SplitContainer1.Size = new System.Drawing.Size(982, 622);
            this.SplitContainer1.SplitterDistance = 349;
            this.SplitContainer1.TabIndex = 1;
            // 
            // trvEtatsPriberel
            // 
            this.trvEtatsPriberel.Dock = DockStyle.Fill;
            this.trvEtatsPriberel.Location = new System.Drawing.Point(0, 0);
            this.trvEtatsPriberel.Name = "trvEtatsPriberel";
            this.trvEtatsPriberel.Size = new System.Drawing.Size(349, 622);
            this.trvEtatsPriberel.TabIndex = 0;
            // 
            // panelAttributs
            // 
            this.panelAttributs.Controls.Add(this.TabControlAttributs);
            this.panelAttributs.Dock = DockStyle.Fill;
            this.panelAttributs.Location = new System.Drawing.Point(0, 0);
            this.panelAttributs.Name = "panelAttributs";
            this.panelAttributs.Size = new System.Drawing.Size(629, 622);
            this.panelAttributs.TabIndex = 1;
            // 
            // TabControlAttributs
            // 
            this.TabControlAttributs.Controls.Add(this.TabPageAttributsI);
            this.TabControlAttributs.Controls.Add(this.TabPageAttributsII);
            this.TabControlAttributs.Controls.Add(this.tabPageCategFactures);
            this.TabControlAttributs.Controls.Add(this.tabPageAfficher);
            this.TabControlAttributs.Dock = DockStyle.Fill;
            this.TabControlAttributs.Location = new System.Drawing.Point(0, 0);
            this.TabControlAttributs.Name = "TabControlAttributs";
            this.TabControlAttributs.SelectedIndex = 0;
            this.TabControlAttributs.Size = new System.Drawing.Size(629, 622);
            this.TabControlAttributs.TabIndex = 0;
            // 
            // TabPageAttributsI
            // 
            this.TabPageAttributsI.Controls.Add(this.cmdAideEtatPriberel);
            this.TabPageAttributsI.Controls.Add(this.lblTexteExplicatifForDates);
            this.TabPageAttributsI.Controls.Add(this.grpOtherDatas);
            this.TabPageAttributsI.Controls.Add(this.grpSelectionMission);
            this.TabPageAttributsI.Controls.Add(this.grpRuptures);
            this.TabPageAttributsI.Controls.Add(this.chkImpressionEnDetail);
            this.TabPageAttributsI.Controls.Add(this.chkValorisation);
            this.TabPageAttributsI.Controls.Add(this.Label12);
            this.TabPageAttributsI.Controls.Add(this.txtDateFin);
            this.TabPageAttributsI.Controls.Add(this.Label11);
            this.TabPageAttributsI.Controls.Add(this.txtDateDebut);
            this.TabPageAttributsI.Location = new System.Drawing.Point(4, 22);
            this.TabPageAttributsI.Name = "TabPageAttributsI";
            this.TabPageAttributsI.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageAttributsI.Size = new System.Drawing.Size(621, 596);
            this.TabPageAttributsI.TabIndex = 0;
            this.TabPageAttributsI.Text = "Attributs (I)";
            this.TabPageAttributsI.UseVisualStyleBackColor = true;
            // 
            // cmdAideEtatPriberel
            // 
            this.cmdAideEtatPriberel.Location = new System.Drawing.Point(16, 45);
            this.cmdAideEtatPriberel.Name = "cmdAideEtatPriberel";
            this.cmdAideEtatPriberel.Size = new System.Drawing.Size(24, 19);
            this.cmdAideEtatPriberel.TabIndex = 4;
            this.cmdAideEtatPriberel.UseVisualStyleBackColor = true;
            // 
            // lblTexteExplicatifForDates
            // 
            this.lblTexteExplicatifForDates.AutoSize = true;
            this.lblTexteExplicatifForDates.BorderStyle = BorderStyle.FixedSingle;
            this.lblTexteExplicatifForDates.Location = new System.Drawing.Point(46, 46);
            this.lblTexteExplicatifForDates.Name = "lblTexteExplicatifForDates";
            this.lblTexteExplicatifForDates.Size = new System.Drawing.Size(126, 15);
            this.lblTexteExplicatifForDates.TabIndex = 5;
            this.lblTexteExplicatifForDates.Text = "Texte explicatif sur dates";
            // 
            // grpOtherDatas
            // 
            this.grpOtherDatas.Controls.Add(this.Label2);
            this.grpOtherDatas.Controls.Add(this.dbcModeValorPrixVente);
            this.grpOtherDatas.Controls.Add(this.dbcResponsableEquipe);
            this.grpOtherDatas.Controls.Add(this.Label3);
            this.grpOtherDatas.Controls.Add(this.Label4);
            this.grpOtherDatas.Controls.Add(this.dbcCollaborateur);
            this.grpOtherDatas.Location = new System.Drawing.Point(20, 317);
            this.grpOtherDatas.Name = "grpOtherDatas";
            this.grpOtherDatas.Size = new System.Drawing.Size(549, 98);
            this.grpOtherDatas.TabIndex = 7;
            this.grpOtherDatas.TabStop = false;
            this.grpOtherDatas.Text = "Autres données";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(17, 74);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(184, 13);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Mode de valorisation du prix de vente";
            // 
            // dbcModeValorPrixVente
            // 
            this.dbcModeValorPrixVente.FormattingEnabled = true;
            this.dbcModeValorPrixVente.Location = new System.Drawing.Point(223, 71);
            this.dbcModeValorPrixVente.Name = "dbcModeValorPrixVente";
            this.dbcModeValorPrixVente.Size = new System.Drawing.Size(307, 21);
            this.dbcModeValorPrixVente.TabIndex = 5;
            // 
            // dbcResponsableEquipe
            // 
            this.dbcResponsableEquipe.FormattingEnabled = true;
            this.dbcResponsableEquipe.Location = new System.Drawing.Point(223, 19);
            this.dbcResponsableEquipe.Name = "dbcResponsableEquipe";
            this.dbcResponsableEquipe.Size = new System.Drawing.Size(307, 21);
            this.dbcResponsableEquipe.TabIndex = 1;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(17, 48);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(69, 13);
            this.Label3.TabIndex = 2;
            this.Label3.Text = "Collaborateur";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(17, 22);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(112, 13);
            this.Label4.TabIndex = 0;
            this.Label4.Text = "Responsable d\'équipe";
            // 
            // dbcCollaborateur
            // 
            this.dbcCollaborateur.FormattingEnabled = true;
            this.dbcCollaborateur.Location = new System.Drawing.Point(223, 45);
            this.dbcCollaborateur.Name = "dbcCollaborateur";
            this.dbcCollaborateur.Size = new System.Drawing.Size(307, 21);
            this.dbcCollaborateur.TabIndex = 3;
            // 
            // txtDateFin
            // 
            this.txtDateFin.Location = new System.Drawing.Point(391, 14);
            this.txtDateFin.Mask = "00/00/0000";
            this.txtDateFin.Name = "txtDateFin";
            this.txtDateFin.Size = new System.Drawing.Size(71, 20);
            this.txtDateFin.TabIndex = 3;
            this.txtDateFin.ValidatingType = typeof(System.DateTime);
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(44, 18);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(60, 13);
            this.Label11.TabIndex = 0;
            this.Label11.Text = "Date début";
            // 
            // txtDateDebut
            // 
            this.txtDateDebut.Location = new System.Drawing.Point(145, 14);
            this.txtDateDebut.Mask = "00/00/0000";
            this.txtDateDebut.Name = "txtDateDebut";
            this.txtDateDebut.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebut.TabIndex = 1;
            this.txtDateDebut.ValidatingType = typeof(System.DateTime);
            // 
            // TabPageAttributsII
            // 
            this.TabPageAttributsII.Controls.Add(this.grpDateVerrouillageMission);
            this.TabPageAttributsII.Controls.Add(this.grpDateDebutMission);
            this.TabPageAttributsII.Controls.Add(this.grpDateFinMission);
            this.TabPageAttributsII.Controls.Add(this.grpStatutArchiveCollaborateur);
            this.TabPageAttributsII.Controls.Add(this.grpStatutArchiveDossier);
            this.TabPageAttributsII.Controls.Add(this.grpStatutClotBudget);
            this.TabPageAttributsII.Controls.Add(this.grpStatutVerrBudget);
            this.TabPageAttributsII.Controls.Add(this.grpStatutMission3Fact);
            this.TabPageAttributsII.Controls.Add(this.grpStatutMission1Fact);
            this.TabPageAttributsII.Location = new System.Drawing.Point(4, 22);
            this.TabPageAttributsII.Name = "TabPageAttributsII";
            this.TabPageAttributsII.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageAttributsII.Size = new System.Drawing.Size(621, 596);
            this.TabPageAttributsII.TabIndex = 2;
            this.TabPageAttributsII.Text = "Attributs (II)";
            this.TabPageAttributsII.UseVisualStyleBackColor = true;
            // 
            // grpDateVerrouillageMission
            // 
            this.grpDateVerrouillageMission.Controls.Add(this.txtDateVerrMissInfEgale);
            this.grpDateVerrouillageMission.Controls.Add(this.Label5);
            this.grpDateVerrouillageMission.Controls.Add(this.txtDateVerrMissEgale);
            this.grpDateVerrouillageMission.Controls.Add(this.txtDateVerrMissSupEgale);
            this.grpDateVerrouillageMission.Controls.Add(this.optDateVerrMissEgale);
            this.grpDateVerrouillageMission.Controls.Add(this.optDateVerrMissSupEgaleInEgale);
            this.grpDateVerrouillageMission.Controls.Add(this.optDateVerrMissToutes);
            this.grpDateVerrouillageMission.Location = new System.Drawing.Point(34, 432);
            this.grpDateVerrouillageMission.Name = "grpDateVerrouillageMission";
            this.grpDateVerrouillageMission.Size = new System.Drawing.Size(371, 87);
            this.grpDateVerrouillageMission.TabIndex = 8;
            this.grpDateVerrouillageMission.TabStop = false;
            this.grpDateVerrouillageMission.Text = "Date de verrouillage de mission";
            // 
            // txtDateVerrMissInfEgale
            // 
            this.txtDateVerrMissInfEgale.Location = new System.Drawing.Point(282, 35);
            this.txtDateVerrMissInfEgale.Mask = "00/00/0000";
            this.txtDateVerrMissInfEgale.Name = "txtDateVerrMissInfEgale";
            this.txtDateVerrMissInfEgale.Size = new System.Drawing.Size(71, 20);
            this.txtDateVerrMissInfEgale.TabIndex = 4;
            this.txtDateVerrMissInfEgale.ValidatingType = typeof(System.DateTime);
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(245, 38);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(31, 13);
            this.Label5.TabIndex = 3;
            this.Label5.Text = "et <=";
            // 
            // txtDateVerrMissEgale
            // 
            this.txtDateVerrMissEgale.Location = new System.Drawing.Point(163, 58);
            this.txtDateVerrMissEgale.Mask = "00/00/0000";
            this.txtDateVerrMissEgale.Name = "txtDateVerrMissEgale";
            this.txtDateVerrMissEgale.Size = new System.Drawing.Size(71, 20);
            this.txtDateVerrMissEgale.TabIndex = 6;
            this.txtDateVerrMissEgale.ValidatingType = typeof(System.DateTime);
            // 
            // txtDateVerrMissSupEgale
            // 
            this.txtDateVerrMissSupEgale.Location = new System.Drawing.Point(163, 35);
            this.txtDateVerrMissSupEgale.Mask = "00/00/0000";
            this.txtDateVerrMissSupEgale.Name = "txtDateVerrMissSupEgale";
            this.txtDateVerrMissSupEgale.Size = new System.Drawing.Size(71, 20);
            this.txtDateVerrMissSupEgale.TabIndex = 2;
            this.txtDateVerrMissSupEgale.ValidatingType = typeof(System.DateTime);
            // 
            // optDateVerrMissEgale
            // 
            this.optDateVerrMissEgale.AutoSize = true;
            this.optDateVerrMissEgale.Location = new System.Drawing.Point(11, 59);
            this.optDateVerrMissEgale.Name = "optDateVerrMissEgale";
            this.optDateVerrMissEgale.Size = new System.Drawing.Size(117, 17);
            this.optDateVerrMissEgale.TabIndex = 5;
            this.optDateVerrMissEgale.Text = "Edition avec date =";
            this.optDateVerrMissEgale.UseVisualStyleBackColor = true;
            // 
            // optDateVerrMissSupEgaleInEgale
            // 
            this.optDateVerrMissSupEgaleInEgale.AutoSize = true;
            this.optDateVerrMissSupEgaleInEgale.Location = new System.Drawing.Point(11, 36);
            this.optDateVerrMissSupEgaleInEgale.Name = "optDateVerrMissSupEgaleInEgale";
            this.optDateVerrMissSupEgaleInEgale.Size = new System.Drawing.Size(123, 17);
            this.optDateVerrMissSupEgaleInEgale.TabIndex = 1;
            this.optDateVerrMissSupEgaleInEgale.Text = "Edition avec date >=";
            this.optDateVerrMissSupEgaleInEgale.UseVisualStyleBackColor = true;
            // 
            // optDateVerrMissToutes
            // 
            this.optDateVerrMissToutes.AutoSize = true;
            this.optDateVerrMissToutes.Checked = true;
            this.optDateVerrMissToutes.Location = new System.Drawing.Point(11, 16);
            this.optDateVerrMissToutes.Name = "optDateVerrMissToutes";
            this.optDateVerrMissToutes.Size = new System.Drawing.Size(103, 17);
            this.optDateVerrMissToutes.TabIndex = 0;
            this.optDateVerrMissToutes.TabStop = true;
            this.optDateVerrMissToutes.Text = "Toutes les dates";
            this.optDateVerrMissToutes.UseVisualStyleBackColor = true;
            // 
            // grpDateDebutMission
            // 
            this.grpDateDebutMission.Controls.Add(this.txtDateDebMissDateEgale);
            this.grpDateDebutMission.Controls.Add(this.txtDateDebMissDateInfEgale);
            this.grpDateDebutMission.Controls.Add(this.optDateDebMissDateEgale);
            this.grpDateDebutMission.Controls.Add(this.optDateDebMissDateInfEgale);
            this.grpDateDebutMission.Controls.Add(this.optDateDebMissToutes);
            this.grpDateDebutMission.Location = new System.Drawing.Point(34, 339);
            this.grpDateDebutMission.Name = "grpDateDebutMission";
            this.grpDateDebutMission.Size = new System.Drawing.Size(251, 87);
            this.grpDateDebutMission.TabIndex = 6;
            this.grpDateDebutMission.TabStop = false;
            this.grpDateDebutMission.Text = "Date de début de mission";
            // 
            // txtDateDebMissDateEgale
            // 
            this.txtDateDebMissDateEgale.Location = new System.Drawing.Point(163, 58);
            this.txtDateDebMissDateEgale.Mask = "00/00/0000";
            this.txtDateDebMissDateEgale.Name = "txtDateDebMissDateEgale";
            this.txtDateDebMissDateEgale.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebMissDateEgale.TabIndex = 4;
            this.txtDateDebMissDateEgale.ValidatingType = typeof(System.DateTime);
            // 
            // txtDateDebMissDateInfEgale
            // 
            this.txtDateDebMissDateInfEgale.Location = new System.Drawing.Point(163, 35);
            this.txtDateDebMissDateInfEgale.Mask = "00/00/0000";
            this.txtDateDebMissDateInfEgale.Name = "txtDateDebMissDateInfEgale";
            this.txtDateDebMissDateInfEgale.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebMissDateInfEgale.TabIndex = 2;
            this.txtDateDebMissDateInfEgale.ValidatingType = typeof(System.DateTime);
            // 
            // optDateDebMissDateEgale
            // 
            this.optDateDebMissDateEgale.AutoSize = true;
            this.optDateDebMissDateEgale.Location = new System.Drawing.Point(11, 59);
            this.optDateDebMissDateEgale.Name = "optDateDebMissDateEgale";
            this.optDateDebMissDateEgale.Size = new System.Drawing.Size(117, 17);
            this.optDateDebMissDateEgale.TabIndex = 3;
            this.optDateDebMissDateEgale.Text = "Edition avec date =";
            this.optDateDebMissDateEgale.UseVisualStyleBackColor = true;
            // 
            // optDateDebMissDateInfEgale
            // 
            this.optDateDebMissDateInfEgale.AutoSize = true;
            this.optDateDebMissDateInfEgale.Location = new System.Drawing.Point(11, 36);
            this.optDateDebMissDateInfEgale.Name = "optDateDebMissDateInfEgale";
            this.optDateDebMissDateInfEgale.Size = new System.Drawing.Size(123, 17);
            this.optDateDebMissDateInfEgale.TabIndex = 1;
            this.optDateDebMissDateInfEgale.Text = "Edition avec date <=";
            this.optDateDebMissDateInfEgale.UseVisualStyleBackColor = true;
            // 
            // optDateDebMissToutes
            // 
            this.optDateDebMissToutes.AutoSize = true;
            this.optDateDebMissToutes.Checked = true;
            this.optDateDebMissToutes.Location = new System.Drawing.Point(11, 16);
            this.optDateDebMissToutes.Name = "optDateDebMissToutes";
            this.optDateDebMissToutes.Size = new System.Drawing.Size(103, 17);
            this.optDateDebMissToutes.TabIndex = 0;
            this.optDateDebMissToutes.TabStop = true;
            this.optDateDebMissToutes.Text = "Toutes les dates";
            this.optDateDebMissToutes.UseVisualStyleBackColor = true;
            // 
            // grpDateFinMission
            // 
            this.grpDateFinMission.Controls.Add(this.txtDateFinMissDateEgale);
            this.grpDateFinMission.Controls.Add(this.txtDateFinMissDateSupEgale);
            this.grpDateFinMission.Controls.Add(this.optDateFinMissDateEgale);
            this.grpDateFinMission.Controls.Add(this.optDateFinMissDateSupEgale);
            this.grpDateFinMission.Controls.Add(this.optDateFinMissToutes);
            this.grpDateFinMission.Location = new System.Drawing.Point(316, 339);
            this.grpDateFinMission.Name = "grpDateFinMission";
            this.grpDateFinMission.Size = new System.Drawing.Size(251, 87);
            this.grpDateFinMission.TabIndex = 7;
            this.grpDateFinMission.TabStop = false;
            this.grpDateFinMission.Text = "Date de fin de mission";
            // 
            // txtDateFinMissDateEgale
            // 
            this.txtDateFinMissDateEgale.Location = new System.Drawing.Point(163, 58);
            this.txtDateFinMissDateEgale.Mask = "00/00/0000";
            this.txtDateFinMissDateEgale.Name = "txtDateFinMissDateEgale";
            this.txtDateFinMissDateEgale.Size = new System.Drawing.Size(71, 20);
            this.txtDateFinMissDateEgale.TabIndex = 4;
            this.txtDateFinMissDateEgale.ValidatingType = typeof(System.DateTime);
            // 
            // txtDateFinMissDateSupEgale
            // 
            this.txtDateFinMissDateSupEgale.Location = new System.Drawing.Point(163, 35);
            this.txtDateFinMissDateSupEgale.Mask = "00/00/0000";
            this.txtDateFinMissDateSupEgale.Name = "txtDateFinMissDateSupEgale";
            this.txtDateFinMissDateSupEgale.Size = new System.Drawing.Size(71, 20);
            this.txtDateFinMissDateSupEgale.TabIndex = 2;
            this.txtDateFinMissDateSupEgale.ValidatingType = typeof(System.DateTime);
            // 
            // optDateFinMissDateEgale
            // 
            this.optDateFinMissDateEgale.AutoSize = true;
            this.optDateFinMissDateEgale.Location = new System.Drawing.Point(11, 59);
            this.optDateFinMissDateEgale.Name = "optDateFinMissDateEgale";
            this.optDateFinMissDateEgale.Size = new System.Drawing.Size(117, 17);
            this.optDateFinMissDateEgale.TabIndex = 3;
            this.optDateFinMissDateEgale.Text = "Edition avec date =";
            this.optDateFinMissDateEgale.UseVisualStyleBackColor = true;
            // 
            // optDateFinMissDateSupEgale
            // 
            this.optDateFinMissDateSupEgale.AutoSize = true;
            this.optDateFinMissDateSupEgale.Location = new System.Drawing.Point(11, 36);
            this.optDateFinMissDateSupEgale.Name = "optDateFinMissDateSupEgale";
            this.optDateFinMissDateSupEgale.Size = new System.Drawing.Size(123, 17);
            this.optDateFinMissDateSupEgale.TabIndex = 1;
            this.optDateFinMissDateSupEgale.Text = "Edition avec date >=";
            this.optDateFinMissDateSupEgale.UseVisualStyleBackColor = true;
            // 
            // optDateFinMissToutes
            // 
            this.optDateFinMissToutes.AutoSize = true;
            this.optDateFinMissToutes.Checked = true;
            this.optDateFinMissToutes.Location = new System.Drawing.Point(11, 16);
            this.optDateFinMissToutes.Name = "optDateFinMissToutes";
            this.optDateFinMissToutes.Size = new System.Drawing.Size(103, 17);
            this.optDateFinMissToutes.TabIndex = 0;
            this.optDateFinMissToutes.TabStop = true;
            this.optDateFinMissToutes.Text = "Toutes les dates";
            this.optDateFinMissToutes.UseVisualStyleBackColor = true;
            // 
            // grpStatutArchiveCollaborateur
            // 
            this.grpStatutArchiveCollaborateur.Controls.Add(this.optStatutArchCollTous);
            this.grpStatutArchiveCollaborateur.Controls.Add(this.optStatutArchCollArchive);
            this.grpStatutArchiveCollaborateur.Controls.Add(this.optStatutArchCollNonArchive);
            this.grpStatutArchiveCollaborateur.Location = new System.Drawing.Point(254, 24);
            this.grpStatutArchiveCollaborateur.Name = "grpStatutArchiveCollaborateur";
            this.grpStatutArchiveCollaborateur.Size = new System.Drawing.Size(187, 92);
            this.grpStatutArchiveCollaborateur.TabIndex = 1;
            this.grpStatutArchiveCollaborateur.TabStop = false;
            this.grpStatutArchiveCollaborateur.Text = "Statut du collaborateur";
            // 
            // optStatutArchCollTous
            // 
            this.optStatutArchCollTous.AutoSize = true;
            this.optStatutArchCollTous.Location = new System.Drawing.Point(11, 65);
            this.optStatutArchCollTous.Name = "optStatutArchCollTous";
            this.optStatutArchCollTous.Size = new System.Drawing.Size(134, 17);
            this.optStatutArchCollTous.TabIndex = 2;
            this.optStatutArchCollTous.Text = "Tous les collaborateurs";
            this.optStatutArchCollTous.UseVisualStyleBackColor = true;
            // 
            // optStatutArchCollArchive
            // 
            this.optStatutArchCollArchive.AutoSize = true;
            this.optStatutArchCollArchive.Location = new System.Drawing.Point(11, 42);
            this.optStatutArchCollArchive.Name = "optStatutArchCollArchive";
            this.optStatutArchCollArchive.Size = new System.Drawing.Size(61, 17);
            this.optStatutArchCollArchive.TabIndex = 1;
            this.optStatutArchCollArchive.Text = "Archivé";
            this.optStatutArchCollArchive.UseVisualStyleBackColor = true;
            // 
            // optStatutArchCollNonArchive
            // 
            this.optStatutArchCollNonArchive.AutoSize = true;
            this.optStatutArchCollNonArchive.Checked = true;
            this.optStatutArchCollNonArchive.Location = new System.Drawing.Point(11, 19);
            this.optStatutArchCollNonArchive.Name = "optStatutArchCollNonArchive";
            this.optStatutArchCollNonArchive.Size = new System.Drawing.Size(83, 17);
            this.optStatutArchCollNonArchive.TabIndex = 0;
            this.optStatutArchCollNonArchive.TabStop = true;
            this.optStatutArchCollNonArchive.Text = "Non archivé";
            this.optStatutArchCollNonArchive.UseVisualStyleBackColor = true;
            // 
            // grpStatutArchiveDossier
            // 
            this.grpStatutArchiveDossier.Controls.Add(this.optStatutArchDossTous);
            this.grpStatutArchiveDossier.Controls.Add(this.optStatutArchDossArchive);
            this.grpStatutArchiveDossier.Controls.Add(this.optStatutArchDossNonArchive);
            this.grpStatutArchiveDossier.Location = new System.Drawing.Point(34, 24);
            this.grpStatutArchiveDossier.Name = "grpStatutArchiveDossier";
            this.grpStatutArchiveDossier.Size = new System.Drawing.Size(187, 92);
            this.grpStatutArchiveDossier.TabIndex = 0;
            this.grpStatutArchiveDossier.TabStop = false;
            this.grpStatutArchiveDossier.Text = "Statut du dossier";
            // 
            // optStatutArchDossTous
            // 
            this.optStatutArchDossTous.AutoSize = true;
            this.optStatutArchDossTous.Checked = true;
            this.optStatutArchDossTous.Location = new System.Drawing.Point(11, 65);
            this.optStatutArchDossTous.Name = "optStatutArchDossTous";
            this.optStatutArchDossTous.Size = new System.Drawing.Size(106, 17);
            this.optStatutArchDossTous.TabIndex = 2;
            this.optStatutArchDossTous.TabStop = true;
            this.optStatutArchDossTous.Text = "Tous les dossiers";
            this.optStatutArchDossTous.UseVisualStyleBackColor = true;
            // 
            // optStatutArchDossArchive
            // 
            this.optStatutArchDossArchive.AutoSize = true;
            this.optStatutArchDossArchive.Location = new System.Drawing.Point(11, 42);
            this.optStatutArchDossArchive.Name = "optStatutArchDossArchive";
            this.optStatutArchDossArchive.Size = new System.Drawing.Size(61, 17);
            this.optStatutArchDossArchive.TabIndex = 1;
            this.optStatutArchDossArchive.Text = "Archivé";
            this.optStatutArchDossArchive.UseVisualStyleBackColor = true;
            // 
            // optStatutArchDossNonArchive
            // 
            this.optStatutArchDossNonArchive.AutoSize = true;
            this.optStatutArchDossNonArchive.Location = new System.Drawing.Point(11, 19);
            this.optStatutArchDossNonArchive.Name = "optStatutArchDossNonArchive";
            this.optStatutArchDossNonArchive.Size = new System.Drawing.Size(83, 17);
            this.optStatutArchDossNonArchive.TabIndex = 0;
            this.optStatutArchDossNonArchive.Text = "Non archivé";
            this.optStatutArchDossNonArchive.UseVisualStyleBackColor = true;
            // 
            // grpStatutClotBudget
            // 
            this.grpStatutClotBudget.Controls.Add(this.optStatutBudgMissClotureOuPas);
            this.grpStatutClotBudget.Controls.Add(this.optStatutBudgMissNonCloture);
            this.grpStatutClotBudget.Controls.Add(this.optStatutBudgMissCloture);
            this.grpStatutClotBudget.Location = new System.Drawing.Point(254, 232);
            this.grpStatutClotBudget.Name = "grpStatutClotBudget";
            this.grpStatutClotBudget.Size = new System.Drawing.Size(187, 92);
            this.grpStatutClotBudget.TabIndex = 5;
            this.grpStatutClotBudget.TabStop = false;
            this.grpStatutClotBudget.Text = "Statut du budget de la mission";
            // 
            // optStatutBudgMissClotureOuPas
            // 
            this.optStatutBudgMissClotureOuPas.AutoSize = true;
            this.optStatutBudgMissClotureOuPas.Checked = true;
            this.optStatutBudgMissClotureOuPas.Location = new System.Drawing.Point(11, 65);
            this.optStatutBudgMissClotureOuPas.Name = "optStatutBudgMissClotureOuPas";
            this.optStatutBudgMissClotureOuPas.Size = new System.Drawing.Size(93, 17);
            this.optStatutBudgMissClotureOuPas.TabIndex = 2;
            this.optStatutBudgMissClotureOuPas.TabStop = true;
            this.optStatutBudgMissClotureOuPas.Text = "Clôturé ou pas";
            this.optStatutBudgMissClotureOuPas.UseVisualStyleBackColor = true;
            // 
            // optStatutBudgMissNonCloture
            // 
            this.optStatutBudgMissNonCloture.AutoSize = true;
            this.optStatutBudgMissNonCloture.Location = new System.Drawing.Point(11, 42);
            this.optStatutBudgMissNonCloture.Name = "optStatutBudgMissNonCloture";
            this.optStatutBudgMissNonCloture.Size = new System.Drawing.Size(80, 17);
            this.optStatutBudgMissNonCloture.TabIndex = 1;
            this.optStatutBudgMissNonCloture.Text = "Non clôturé";
            this.optStatutBudgMissNonCloture.UseVisualStyleBackColor = true;
            // 
            // optStatutBudgMissCloture
            // 
            this.optStatutBudgMissCloture.AutoSize = true;
            this.optStatutBudgMissCloture.Location = new System.Drawing.Point(11, 19);
            this.optStatutBudgMissCloture.Name = "optStatutBudgMissCloture";
            this.optStatutBudgMissCloture.Size = new System.Drawing.Size(58, 17);
            this.optStatutBudgMissCloture.TabIndex = 0;
            this.optStatutBudgMissCloture.Text = "Clôturé";
            this.optStatutBudgMissCloture.UseVisualStyleBackColor = true;
            // 
            // grpStatutVerrBudget
            // 
            this.grpStatutVerrBudget.Controls.Add(this.optStatutBudgMissVerrouilleOuPas);
            this.grpStatutVerrBudget.Controls.Add(this.optStatutBudgMissNonVerrouille);
            this.grpStatutVerrBudget.Controls.Add(this.optStatutBudgMissVerrouille);
            this.grpStatutVerrBudget.Location = new System.Drawing.Point(34, 232);
            this.grpStatutVerrBudget.Name = "grpStatutVerrBudget";
            this.grpStatutVerrBudget.Size = new System.Drawing.Size(187, 92);
            this.grpStatutVerrBudget.TabIndex = 4;
            this.grpStatutVerrBudget.TabStop = false;
            this.grpStatutVerrBudget.Text = "Statut du budget de la mission";
            // 
            // optStatutBudgMissVerrouilleOuPas
            // 
            this.optStatutBudgMissVerrouilleOuPas.AutoSize = true;
            this.optStatutBudgMissVerrouilleOuPas.Checked = true;
            this.optStatutBudgMissVerrouilleOuPas.Location = new System.Drawing.Point(11, 65);
            this.optStatutBudgMissVerrouilleOuPas.Name = "optStatutBudgMissVerrouilleOuPas";
            this.optStatutBudgMissVerrouilleOuPas.Size = new System.Drawing.Size(103, 17);
            this.optStatutBudgMissVerrouilleOuPas.TabIndex = 2;
            this.optStatutBudgMissVerrouilleOuPas.TabStop = true;
            this.optStatutBudgMissVerrouilleOuPas.Text = "Verrouillé ou pas";
            this.optStatutBudgMissVerrouilleOuPas.UseVisualStyleBackColor = true;
            // 
            // optStatutBudgMissNonVerrouille
            // 
            this.optStatutBudgMissNonVerrouille.AutoSize = true;
            this.optStatutBudgMissNonVerrouille.Location = new System.Drawing.Point(11, 42);
            this.optStatutBudgMissNonVerrouille.Name = "optStatutBudgMissNonVerrouille";
            this.optStatutBudgMissNonVerrouille.Size = new System.Drawing.Size(90, 17);
            this.optStatutBudgMissNonVerrouille.TabIndex = 1;
            this.optStatutBudgMissNonVerrouille.Text = "Non verrouillé";
            this.optStatutBudgMissNonVerrouille.UseVisualStyleBackColor = true;
            // 
            // optStatutBudgMissVerrouille
            // 
            this.optStatutBudgMissVerrouille.AutoSize = true;
            this.optStatutBudgMissVerrouille.Location = new System.Drawing.Point(11, 19);
            this.optStatutBudgMissVerrouille.Name = "optStatutBudgMissVerrouille";
            this.optStatutBudgMissVerrouille.Size = new System.Drawing.Size(68, 17);
            this.optStatutBudgMissVerrouille.TabIndex = 0;
            this.optStatutBudgMissVerrouille.Text = "Verrouillé";
            this.optStatutBudgMissVerrouille.UseVisualStyleBackColor = true;
            // 
            // grpStatutMission3Fact
            // 
            this.grpStatutMission3Fact.Controls.Add(this.optStatutMissClotureeOuPas3Fact);
            this.grpStatutMission3Fact.Controls.Add(this.optStatutMissNonCloturee2Fact);
            this.grpStatutMission3Fact.Controls.Add(this.optStatutMissCloturee1Fact);
            this.grpStatutMission3Fact.Location = new System.Drawing.Point(254, 132);
            this.grpStatutMission3Fact.Name = "grpStatutMission3Fact";
            this.grpStatutMission3Fact.Size = new System.Drawing.Size(187, 92);
            this.grpStatutMission3Fact.TabIndex = 3;
            this.grpStatutMission3Fact.TabStop = false;
            this.grpStatutMission3Fact.Text = "Statut de la mission";
            // 
            // optStatutMissCloturee1Fact
            // 
            this.optStatutMissCloturee1Fact.AutoSize = true;
            this.optStatutMissCloturee1Fact.Location = new System.Drawing.Point(11, 19);
            this.optStatutMissCloturee1Fact.Name = "optStatutMissCloturee1Fact";
            this.optStatutMissCloturee1Fact.Size = new System.Drawing.Size(64, 17);
            this.optStatutMissCloturee1Fact.TabIndex = 0;
            this.optStatutMissCloturee1Fact.Text = "Clôturée";
            this.optStatutMissCloturee1Fact.UseVisualStyleBackColor = true;
            // 
            // FrmPriberelEtats01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 622);
            this.Controls.Add(this.SplitContainer1);
            this.Name = "FrmPriberelEtats01";
            this.Text = "FrmPriberelEtats01";
            this.tabPageAfficher.ResumeLayout(false);
            this.tabControlZonesLibresAff.ResumeLayout(false);
            this.tabPageZoneLibreAff.ResumeLayout(false);
            this.tabPageZoneLibreAff.PerformLayout();
            this.tabPageAutreAff.ResumeLayout(false);
            this.tabPageAutreAff.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.tabPageCategFactures.ResumeLayout(false);
            this.tabPageCategFactures.PerformLayout();
            this.grpStatutMission1Fact.ResumeLayout(false);
            this.grpStatutMission1Fact.PerformLayout();
            this.grpRuptures.ResumeLayout(false);
            this.grpRuptures.PerformLayout();
            this.grpSelectionMission.ResumeLayout(false);
            this.grpSelectionMission.PerformLayout();
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            this.panelAttributs.ResumeLayout(false);
            this.TabControlAttributs.ResumeLayout(false);
            this.TabPageAttributsI.ResumeLayout(false);
            this.TabPageAttributsI.PerformLayout();
            this.grpOtherDatas.ResumeLayout(false);
            this.grpOtherDatas.PerformLayout();
            this.TabPageAttributsII.ResumeLayout(false);
            this.grpDateVerrouillageMission.ResumeLayout(false);
            this.grpDateVerrouillageMission.PerformLayout();
            this.grpDateDebutMission.ResumeLayout(false);
            this.grpDateDebutMission.PerformLayout();
            this.grpDateFinMission.ResumeLayout(false);
            this.grpDateFinMission.PerformLayout();
            this.grpStatutArchiveCollaborateur.ResumeLayout(false);
            this.grpStatutArchiveCollaborateur.PerformLayout();
            this.grpStatutArchiveDossier.ResumeLayout(false);
            this.grpStatutArchiveDossier.PerformLayout();
            this.grpStatutClotBudget.ResumeLayout(false);
            this.grpStatutClotBudget.PerformLayout();
            this.grpStatutVerrBudget.ResumeLayout(false);
            this.grpStatutVerrBudget.PerformLayout();
            this.grpStatutMission3Fact.ResumeLayout(false);
            this.grpStatutMission3Fact.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
