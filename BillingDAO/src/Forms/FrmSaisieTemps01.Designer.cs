using System.Windows.Forms;
using System.Drawing;

namespace BillingDAO.Forms
{
    public partial class FrmSaisieTemps01 : Form
    {
		private delegate void AddNewRowAfterRowEnterSaisieFDDelegate();
		private delegate void AddNewRowAfterRowEnterSaisieTempsDelegate();

        private void InitializeComponent()
        {
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprSaisieTempsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprSaisieTempsRuptDossierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprSaisieTempsRuptJourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprFraisMissionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprSaisieFraisDeboursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportExcelTempsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportExcelFraisMissionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportExcelFraisDeboursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOuvrirPlanningPriberelOneCollabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaisieFraisDeboursAllTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOuvrirAbsencesCollaborateurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOuvrirLesAlertesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTraiterLignesTpsActivitesNonPrevuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ParamètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelGridAndDbCombo = new System.Windows.Forms.Panel();
            this.panelChoixCollabo = new System.Windows.Forms.Panel();
            this.Label19 = new System.Windows.Forms.Label();
            this.dbcCollaborateur = new System.Windows.Forms.ComboBox();
            this.cmdAideDbcCollaborateur = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.cmdYearPcdt = new System.Windows.Forms.Button();
            this.cmdMoisPcdt = new System.Windows.Forms.Button();
            this.dbcMoisPlanning = new System.Windows.Forms.ComboBox();
            this.cmdMoisSvt = new System.Windows.Forms.Button();
            this.cmdYearSvt = new System.Windows.Forms.Button();
            this.chkAfficherAllDaysInYearColl = new System.Windows.Forms.CheckBox();
            this.cmdPlanningCollabo = new System.Windows.Forms.Button();
            this.cmdOuvrirAbsences = new System.Windows.Forms.Button();
            this.cmdAlertesCollabo = new System.Windows.Forms.Button();
            this.cmdVoirCompteClient = new System.Windows.Forms.Button();
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.lblTotalHeuresTP = new System.Windows.Forms.Label();
            this.splitContainerPrincipal = new System.Windows.Forms.SplitContainer();
            this.splitContainerMoisSemFMKMFD = new System.Windows.Forms.SplitContainer();
            this.trvMoisSemaines = new System.Windows.Forms.TreeView();
            this.tabControlFMKMFD = new System.Windows.Forms.TabControl();
            this.tabPageFMKM = new System.Windows.Forms.TabPage();
            this.panelForFMKMFD = new System.Windows.Forms.Panel();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtNombreKM = new System.Windows.Forms.TextBox();
            this.cmdRensVpdTxtNombreKM = new System.Windows.Forms.Button();
            this.Label16 = new System.Windows.Forms.Label();
            this.txtLieu = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtFMTransportTTC = new System.Windows.Forms.TextBox();
            this.txtFMTransportTVA = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtFMParkingPeageTTC = new System.Windows.Forms.TextBox();
            this.txtFMParkingPeageTVA = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtFMRestaurantTTC = new System.Windows.Forms.TextBox();
            this.txtFMRestaurantTVA = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtFMAutresTTC = new System.Windows.Forms.TextBox();
            this.txtFMAutresTVA = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtFMCommentaire = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.tabPageFD = new System.Windows.Forms.TabPage();
            this.tabPageCommentaireFacturation = new System.Windows.Forms.TabPage();
            this.panelForTxtCommentaireFactu = new System.Windows.Forms.Panel();
            this.txtCommentaireFacturation = new System.Windows.Forms.TextBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.panelForDbComboCommentaireFactu = new System.Windows.Forms.Panel();
            this.Label17 = new System.Windows.Forms.Label();
            this.dbcCommentaire = new System.Windows.Forms.ComboBox();
            this.panelDataGridSaisieFD = new System.Windows.Forms.Panel();
            this.panelButtonDatasSaisieFD = new System.Windows.Forms.Panel();
            this.cmdAddOneLineSaisieFD = new System.Windows.Forms.Button();
            this.cmdDelOneLineSaisieFD = new System.Windows.Forms.Button();
            this.cmdReafficherSaisieFD = new System.Windows.Forms.Button();
            this.cmdExportExcelSaisieFD = new System.Windows.Forms.Button();
            this.cmdImprimerSaisieFD = new System.Windows.Forms.Button();
            this.panelGrid012 = new System.Windows.Forms.Panel();
            this.panelButtonsAndGridTP = new System.Windows.Forms.Panel();
            this.panelSubButtonsAndGridTP = new System.Windows.Forms.Panel();
            this.panelDataGridSaisieTemps = new System.Windows.Forms.Panel();
            this.panelButtonDatasSaisieTemps = new System.Windows.Forms.Panel();
            this.cmdAddOneLineSaisieTemps = new System.Windows.Forms.Button();
            this.cmdDelOneLineSaisieTemps = new System.Windows.Forms.Button();
            this.cmdReafficherSaisieTemps = new System.Windows.Forms.Button();
            this.cmdExportExcelSaisieTemps = new System.Windows.Forms.Button();
            this.cmdImprimerSaisieTemps = new System.Windows.Forms.Button();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.MenuStrip1.SuspendLayout();
            this.panelGridAndDbCombo.SuspendLayout();
            this.panelChoixCollabo.SuspendLayout();
            this.panelCompteur01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPrincipal)).BeginInit();
            this.splitContainerPrincipal.Panel1.SuspendLayout();
            this.splitContainerPrincipal.Panel2.SuspendLayout();
            this.splitContainerPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMoisSemFMKMFD)).BeginInit();
            this.splitContainerMoisSemFMKMFD.Panel1.SuspendLayout();
            this.splitContainerMoisSemFMKMFD.Panel2.SuspendLayout();
            this.splitContainerMoisSemFMKMFD.SuspendLayout();
            this.tabControlFMKMFD.SuspendLayout();
            this.tabPageFMKM.SuspendLayout();
            this.panelForFMKMFD.SuspendLayout();
            this.tabPageFD.SuspendLayout();
            this.tabPageCommentaireFacturation.SuspendLayout();
            this.panelForTxtCommentaireFactu.SuspendLayout();
            this.panelForDbComboCommentaireFactu.SuspendLayout();
            this.panelDataGridSaisieFD.SuspendLayout();
            this.panelButtonDatasSaisieFD.SuspendLayout();
            this.panelGrid012.SuspendLayout();
            this.panelButtonsAndGridTP.SuspendLayout();
            this.panelSubButtonsAndGridTP.SuspendLayout();
            this.panelDataGridSaisieTemps.SuspendLayout();
            this.panelButtonDatasSaisieTemps.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.TraitementsToolStripMenuItem,
            this.ParamètresToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Size = new System.Drawing.Size(1184, 24);
            this.MenuStrip1.Text = "MenuStrip1";
            this.MenuStrip1.Name = "MenuStrip1";
            // 
            // FichierToolStripMenuItem
            // 
            this.FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFermerToolStripMenuItem});
            this.FichierToolStripMenuItem.Text = "&Fichier";
            this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            // 
            // mnuFermerToolStripMenuItem
            // 
            this.mnuFermerToolStripMenuItem.Text = "&Fermer";
            this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            // 
            // TraitementsToolStripMenuItem
            // 
            this.TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImprimerToolStripMenuItem,
            this.mnuExportExcelToolStripMenuItem,
            this.ToolStripSeparator1,
            this.mnuOuvrirPlanningPriberelOneCollabToolStripMenuItem,
            this.mnuSaisieFraisDeboursAllTimeToolStripMenuItem,
            this.mnuOuvrirAbsencesCollaborateurToolStripMenuItem,
            this.mnuOuvrirLesAlertesToolStripMenuItem,
            this.ToolStripSeparator2,
            this.mnuTraiterLignesTpsActivitesNonPrevuesToolStripMenuItem});
            this.TraitementsToolStripMenuItem.Text = "&Traitements";
            this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            // 
            // mnuImprimerToolStripMenuItem
            // 
            this.mnuImprimerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImprSaisieTempsToolStripMenuItem,
            this.mnuImprFraisMissionToolStripMenuItem,
            this.mnuImprSaisieFraisDeboursToolStripMenuItem});
            this.mnuImprimerToolStripMenuItem.Text = "Imprimer";
            this.mnuImprimerToolStripMenuItem.Name = "mnuImprimerToolStripMenuItem";
            // 
            // mnuImprSaisieTempsToolStripMenuItem
            // 
            this.mnuImprSaisieTempsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImprSaisieTempsRuptDossierToolStripMenuItem,
            this.mnuImprSaisieTempsRuptJourToolStripMenuItem});
            this.mnuImprSaisieTempsToolStripMenuItem.Text = "Saisie des temps";
            this.mnuImprSaisieTempsToolStripMenuItem.Name = "mnuImprSaisieTempsToolStripMenuItem";
            // 
            // mnuImprSaisieTempsRuptDossierToolStripMenuItem
            // 
            this.mnuImprSaisieTempsRuptDossierToolStripMenuItem.Text = "Rupture par dossier";
            this.mnuImprSaisieTempsRuptDossierToolStripMenuItem.Name = "mnuImprSaisieTempsRuptDossierToolStripMenuItem";
            // 
            // mnuImprSaisieTempsRuptJourToolStripMenuItem
            // 
            this.mnuImprSaisieTempsRuptJourToolStripMenuItem.Text = "Rupture par jour";
            this.mnuImprSaisieTempsRuptJourToolStripMenuItem.Name = "mnuImprSaisieTempsRuptJourToolStripMenuItem";
            // 
            // mnuImprFraisMissionToolStripMenuItem
            // 
            this.mnuImprFraisMissionToolStripMenuItem.Text = "Frais de mission";
            this.mnuImprFraisMissionToolStripMenuItem.Name = "mnuImprFraisMissionToolStripMenuItem";
            // 
            // mnuImprSaisieFraisDeboursToolStripMenuItem
            // 
            this.mnuImprSaisieFraisDeboursToolStripMenuItem.Text = "Frais et débours";
            this.mnuImprSaisieFraisDeboursToolStripMenuItem.Name = "mnuImprSaisieFraisDeboursToolStripMenuItem";
            // 
            // mnuExportExcelToolStripMenuItem
            // 
            this.mnuExportExcelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportExcelTempsToolStripMenuItem,
            this.mnuExportExcelFraisMissionToolStripMenuItem,
            this.mnuExportExcelFraisDeboursToolStripMenuItem});
            this.mnuExportExcelToolStripMenuItem.Text = "Export Excel";
            this.mnuExportExcelToolStripMenuItem.Name = "mnuExportExcelToolStripMenuItem";
            // 
            // mnuExportExcelTempsToolStripMenuItem
            // 
            this.mnuExportExcelTempsToolStripMenuItem.Text = "Saisie des temps";
            this.mnuExportExcelTempsToolStripMenuItem.Name = "mnuExportExcelTempsToolStripMenuItem";
            // 
            // mnuExportExcelFraisMissionToolStripMenuItem
            // 
            this.mnuExportExcelFraisMissionToolStripMenuItem.Text = "Frais de mission";
            this.mnuExportExcelFraisMissionToolStripMenuItem.Name = "mnuExportExcelFraisMissionToolStripMenuItem";
            // 
            // mnuExportExcelFraisDeboursToolStripMenuItem
            // 
            this.mnuExportExcelFraisDeboursToolStripMenuItem.Text = "Frais et débours";
            this.mnuExportExcelFraisDeboursToolStripMenuItem.Name = "mnuExportExcelFraisDeboursToolStripMenuItem";
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            // 
            // mnuOuvrirPlanningPriberelOneCollabToolStripMenuItem
            // 
            this.mnuOuvrirPlanningPriberelOneCollabToolStripMenuItem.Text = "Ouvrir le planning du collaborateur";
            this.mnuOuvrirPlanningPriberelOneCollabToolStripMenuItem.Name = "mnuOuvrirPlanningPriberelOneCollabToolStripMenuItem";
            // 
            // mnuSaisieFraisDeboursAllTimeToolStripMenuItem
            // 
            this.mnuSaisieFraisDeboursAllTimeToolStripMenuItem.Text = "Saisie des frais et débours hors période";
            this.mnuSaisieFraisDeboursAllTimeToolStripMenuItem.Name = "mnuSaisieFraisDeboursAllTimeToolStripMenuItem";
            // 
            // mnuOuvrirAbsencesCollaborateurToolStripMenuItem
            // 
            this.mnuOuvrirAbsencesCollaborateurToolStripMenuItem.Text = "Ouvrir les absences du collaborateur";
            this.mnuOuvrirAbsencesCollaborateurToolStripMenuItem.Name = "mnuOuvrirAbsencesCollaborateurToolStripMenuItem";
            // 
            // mnuOuvrirLesAlertesToolStripMenuItem
            // 
            this.mnuOuvrirLesAlertesToolStripMenuItem.Text = "Ouvrir les alertes";
            this.mnuOuvrirLesAlertesToolStripMenuItem.Name = "mnuOuvrirLesAlertesToolStripMenuItem";
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            // 
            // mnuTraiterLignesTpsActivitesNonPrevuesToolStripMenuItem
            // 
            this.mnuTraiterLignesTpsActivitesNonPrevuesToolStripMenuItem.Text = "Traiter les lignes de temps des activités non prévues";
            this.mnuTraiterLignesTpsActivitesNonPrevuesToolStripMenuItem.Name = "mnuTraiterLignesTpsActivitesNonPrevuesToolStripMenuItem";
            // 
            // ParamètresToolStripMenuItem
            // 
            this.ParamètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChoixDesCouleursToolStripMenuItem});
            this.ParamètresToolStripMenuItem.Text = "&Paramètres";
            this.ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
            // 
            // mnuChoixDesCouleursToolStripMenuItem
            // 
            this.mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
            this.mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
            // 
            // panelGridAndDbCombo
            // 
            this.panelGridAndDbCombo.Controls.Add(this.splitContainerPrincipal);
            this.panelGridAndDbCombo.Controls.Add(this.panelChoixCollabo);
            this.panelGridAndDbCombo.Controls.Add(this.panelCompteur01);
            this.panelGridAndDbCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridAndDbCombo.Name = "panelGridAndDbCombo";
            // 
            // panelChoixCollabo
            // 
            this.panelChoixCollabo.Controls.Add(this.Label19);
            this.panelChoixCollabo.Controls.Add(this.dbcCollaborateur);
            this.panelChoixCollabo.Controls.Add(this.cmdAideDbcCollaborateur);
            this.panelChoixCollabo.Controls.Add(this.Label1);
            this.panelChoixCollabo.Controls.Add(this.cmdYearPcdt);
            this.panelChoixCollabo.Controls.Add(this.cmdMoisPcdt);
            this.panelChoixCollabo.Controls.Add(this.dbcMoisPlanning);
            this.panelChoixCollabo.Controls.Add(this.cmdMoisSvt);
            this.panelChoixCollabo.Controls.Add(this.cmdYearSvt);
            this.panelChoixCollabo.Controls.Add(this.chkAfficherAllDaysInYearColl);
            this.panelChoixCollabo.Controls.Add(this.cmdPlanningCollabo);
            this.panelChoixCollabo.Controls.Add(this.cmdOuvrirAbsences);
            this.panelChoixCollabo.Controls.Add(this.cmdAlertesCollabo);
            this.panelChoixCollabo.Controls.Add(this.cmdVoirCompteClient);
            this.panelChoixCollabo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChoixCollabo.Size = new System.Drawing.Size(1184, 64);
            this.panelChoixCollabo.Name = "panelChoixCollabo";
            // 
            // Label19
            // 
            this.Label19.Location = new System.Drawing.Point(8, 10);
            this.Label19.Size = new System.Drawing.Size(80, 20);
            this.Label19.Text = "Collaborateur";
            this.Label19.Name = "Label19";
            // 
            // dbcCollaborateur
            // 
            this.dbcCollaborateur.Location = new System.Drawing.Point(92, 8);
            this.dbcCollaborateur.Size = new System.Drawing.Size(300, 21);
            this.dbcCollaborateur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcCollaborateur.Name = "dbcCollaborateur";
            // 
            // cmdAideDbcCollaborateur
            // 
            this.cmdAideDbcCollaborateur.Location = new System.Drawing.Point(396, 7);
            this.cmdAideDbcCollaborateur.Size = new System.Drawing.Size(24, 23);
            this.cmdAideDbcCollaborateur.Text = "?";
            this.cmdAideDbcCollaborateur.Name = "cmdAideDbcCollaborateur";
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(8, 38);
            this.Label1.Size = new System.Drawing.Size(80, 20);
            this.Label1.Text = "Mois";
            this.Label1.Name = "Label1";
            // 
            // cmdYearPcdt
            // 
            this.cmdYearPcdt.Location = new System.Drawing.Point(92, 35);
            this.cmdYearPcdt.Size = new System.Drawing.Size(30, 23);
            this.cmdYearPcdt.Text = "<<";
            this.cmdYearPcdt.Name = "cmdYearPcdt";
            // 
            // cmdMoisPcdt
            // 
            this.cmdMoisPcdt.Location = new System.Drawing.Point(124, 35);
            this.cmdMoisPcdt.Size = new System.Drawing.Size(30, 23);
            this.cmdMoisPcdt.Text = "<";
            this.cmdMoisPcdt.Name = "cmdMoisPcdt";
            // 
            // dbcMoisPlanning
            // 
            this.dbcMoisPlanning.Location = new System.Drawing.Point(158, 36);
            this.dbcMoisPlanning.Size = new System.Drawing.Size(200, 21);
            this.dbcMoisPlanning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcMoisPlanning.Name = "dbcMoisPlanning";
            // 
            // cmdMoisSvt
            // 
            this.cmdMoisSvt.Location = new System.Drawing.Point(362, 35);
            this.cmdMoisSvt.Size = new System.Drawing.Size(30, 23);
            this.cmdMoisSvt.Text = ">";
            this.cmdMoisSvt.Name = "cmdMoisSvt";
            // 
            // cmdYearSvt
            // 
            this.cmdYearSvt.Location = new System.Drawing.Point(394, 35);
            this.cmdYearSvt.Size = new System.Drawing.Size(30, 23);
            this.cmdYearSvt.Text = ">>";
            this.cmdYearSvt.Name = "cmdYearSvt";
            // 
            // chkAfficherAllDaysInYearColl
            // 
            this.chkAfficherAllDaysInYearColl.Location = new System.Drawing.Point(436, 38);
            this.chkAfficherAllDaysInYearColl.Size = new System.Drawing.Size(220, 20);
            this.chkAfficherAllDaysInYearColl.Text = "Afficher tous les jours de l'année";
            this.chkAfficherAllDaysInYearColl.Name = "chkAfficherAllDaysInYearColl";
            // 
            // cmdPlanningCollabo
            // 
            this.cmdPlanningCollabo.Location = new System.Drawing.Point(670, 7);
            this.cmdPlanningCollabo.Size = new System.Drawing.Size(120, 23);
            this.cmdPlanningCollabo.Text = "Planning";
            this.cmdPlanningCollabo.Name = "cmdPlanningCollabo";
            // 
            // cmdOuvrirAbsences
            // 
            this.cmdOuvrirAbsences.Location = new System.Drawing.Point(794, 7);
            this.cmdOuvrirAbsences.Size = new System.Drawing.Size(120, 23);
            this.cmdOuvrirAbsences.Text = "Absences";
            this.cmdOuvrirAbsences.Name = "cmdOuvrirAbsences";
            // 
            // cmdAlertesCollabo
            // 
            this.cmdAlertesCollabo.Location = new System.Drawing.Point(918, 7);
            this.cmdAlertesCollabo.Size = new System.Drawing.Size(120, 23);
            this.cmdAlertesCollabo.Text = "Alertes";
            this.cmdAlertesCollabo.Name = "cmdAlertesCollabo";
            // 
            // cmdVoirCompteClient
            // 
            this.cmdVoirCompteClient.Location = new System.Drawing.Point(670, 35);
            this.cmdVoirCompteClient.Size = new System.Drawing.Size(120, 23);
            this.cmdVoirCompteClient.Text = "Compte client";
            this.cmdVoirCompteClient.Name = "cmdVoirCompteClient";
            // 
            // panelCompteur01
            // 
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Controls.Add(this.lblTotalHeuresTP);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Size = new System.Drawing.Size(1184, 24);
            this.panelCompteur01.Name = "panelCompteur01";
            // 
            // lblCompteur01
            // 
            this.lblCompteur01.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCompteur01.Size = new System.Drawing.Size(300, 24);
            this.lblCompteur01.Text = "";
            this.lblCompteur01.Name = "lblCompteur01";
            // 
            // lblTotalHeuresTP
            // 
            this.lblTotalHeuresTP.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTotalHeuresTP.Size = new System.Drawing.Size(300, 24);
            this.lblTotalHeuresTP.Text = "";
            this.lblTotalHeuresTP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotalHeuresTP.Name = "lblTotalHeuresTP";
            // 
            // splitContainerPrincipal
            // 
            this.splitContainerPrincipal.Panel1.Controls.Add(this.splitContainerMoisSemFMKMFD);
            this.splitContainerPrincipal.Panel2.Controls.Add(this.panelGrid012);
            this.splitContainerPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerPrincipal.Size = new System.Drawing.Size(1184, 633);
            this.splitContainerPrincipal.Name = "splitContainerPrincipal";
            this.splitContainerPrincipal.SplitterDistance = 300;
            // 
            // splitContainerMoisSemFMKMFD
            // 
            this.splitContainerMoisSemFMKMFD.Panel1.Controls.Add(this.trvMoisSemaines);
            this.splitContainerMoisSemFMKMFD.Panel2.Controls.Add(this.tabControlFMKMFD);
            this.splitContainerMoisSemFMKMFD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMoisSemFMKMFD.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerMoisSemFMKMFD.Size = new System.Drawing.Size(300, 633);
            this.splitContainerMoisSemFMKMFD.Name = "splitContainerMoisSemFMKMFD";
            this.splitContainerMoisSemFMKMFD.SplitterDistance = 250;
            // 
            // trvMoisSemaines
            // 
            this.trvMoisSemaines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvMoisSemaines.Name = "trvMoisSemaines";
            // 
            // tabControlFMKMFD
            // 
            this.tabControlFMKMFD.Controls.Add(this.tabPageFMKM);
            this.tabControlFMKMFD.Controls.Add(this.tabPageFD);
            this.tabControlFMKMFD.Controls.Add(this.tabPageCommentaireFacturation);
            this.tabControlFMKMFD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlFMKMFD.Name = "tabControlFMKMFD";
            // 
            // tabPageFMKM
            // 
            this.tabPageFMKM.Controls.Add(this.panelForFMKMFD);
            this.tabPageFMKM.Text = "Frais de mission";
            this.tabPageFMKM.Name = "tabPageFMKM";
            // 
            // panelForFMKMFD
            // 
            this.panelForFMKMFD.Controls.Add(this.Label2);
            this.panelForFMKMFD.Controls.Add(this.txtNombreKM);
            this.panelForFMKMFD.Controls.Add(this.cmdRensVpdTxtNombreKM);
            this.panelForFMKMFD.Controls.Add(this.Label16);
            this.panelForFMKMFD.Controls.Add(this.txtLieu);
            this.panelForFMKMFD.Controls.Add(this.Label9);
            this.panelForFMKMFD.Controls.Add(this.Label10);
            this.panelForFMKMFD.Controls.Add(this.Label3);
            this.panelForFMKMFD.Controls.Add(this.txtFMTransportTTC);
            this.panelForFMKMFD.Controls.Add(this.txtFMTransportTVA);
            this.panelForFMKMFD.Controls.Add(this.Label4);
            this.panelForFMKMFD.Controls.Add(this.txtFMParkingPeageTTC);
            this.panelForFMKMFD.Controls.Add(this.txtFMParkingPeageTVA);
            this.panelForFMKMFD.Controls.Add(this.Label5);
            this.panelForFMKMFD.Controls.Add(this.txtFMRestaurantTTC);
            this.panelForFMKMFD.Controls.Add(this.txtFMRestaurantTVA);
            this.panelForFMKMFD.Controls.Add(this.Label6);
            this.panelForFMKMFD.Controls.Add(this.txtFMAutresTTC);
            this.panelForFMKMFD.Controls.Add(this.txtFMAutresTVA);
            this.panelForFMKMFD.Controls.Add(this.Label8);
            this.panelForFMKMFD.Controls.Add(this.txtFMCommentaire);
            this.panelForFMKMFD.Controls.Add(this.Label7);
            this.panelForFMKMFD.Controls.Add(this.Label11);
            this.panelForFMKMFD.Controls.Add(this.Label12);
            this.panelForFMKMFD.Controls.Add(this.Label13);
            this.panelForFMKMFD.Controls.Add(this.Label14);
            this.panelForFMKMFD.Controls.Add(this.Label15);
            this.panelForFMKMFD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForFMKMFD.Name = "panelForFMKMFD";
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(6, 11);
            this.Label2.Size = new System.Drawing.Size(100, 18);
            this.Label2.Text = "Nombre de km";
            this.Label2.Name = "Label2";
            // 
            // txtNombreKM
            // 
            this.txtNombreKM.Location = new System.Drawing.Point(110, 8);
            this.txtNombreKM.Size = new System.Drawing.Size(70, 20);
            this.txtNombreKM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNombreKM.Name = "txtNombreKM";
            // 
            // cmdRensVpdTxtNombreKM
            // 
            this.cmdRensVpdTxtNombreKM.Location = new System.Drawing.Point(186, 7);
            this.cmdRensVpdTxtNombreKM.Size = new System.Drawing.Size(24, 22);
            this.cmdRensVpdTxtNombreKM.Text = "...";
            this.cmdRensVpdTxtNombreKM.Name = "cmdRensVpdTxtNombreKM";
            // 
            // Label16
            // 
            this.Label16.Location = new System.Drawing.Point(6, 37);
            this.Label16.Size = new System.Drawing.Size(100, 18);
            this.Label16.Text = "Lieu";
            this.Label16.Name = "Label16";
            // 
            // txtLieu
            // 
            this.txtLieu.Location = new System.Drawing.Point(110, 34);
            this.txtLieu.Size = new System.Drawing.Size(146, 20);
            this.txtLieu.Name = "txtLieu";
            // 
            // Label9
            // 
            this.Label9.Location = new System.Drawing.Point(110, 60);
            this.Label9.Size = new System.Drawing.Size(70, 18);
            this.Label9.Text = "TTC";
            this.Label9.Name = "Label9";
            // 
            // Label10
            // 
            this.Label10.Location = new System.Drawing.Point(186, 60);
            this.Label10.Size = new System.Drawing.Size(70, 18);
            this.Label10.Text = "TVA";
            this.Label10.Name = "Label10";
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(6, 85);
            this.Label3.Size = new System.Drawing.Size(100, 18);
            this.Label3.Text = "Transport";
            this.Label3.Name = "Label3";
            // 
            // txtFMTransportTTC
            // 
            this.txtFMTransportTTC.Location = new System.Drawing.Point(110, 82);
            this.txtFMTransportTTC.Size = new System.Drawing.Size(70, 20);
            this.txtFMTransportTTC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFMTransportTTC.Name = "txtFMTransportTTC";
            // 
            // txtFMTransportTVA
            // 
            this.txtFMTransportTVA.Location = new System.Drawing.Point(186, 82);
            this.txtFMTransportTVA.Size = new System.Drawing.Size(70, 20);
            this.txtFMTransportTVA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFMTransportTVA.Name = "txtFMTransportTVA";
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(6, 111);
            this.Label4.Size = new System.Drawing.Size(100, 18);
            this.Label4.Text = "Parking / péage";
            this.Label4.Name = "Label4";
            // 
            // txtFMParkingPeageTTC
            // 
            this.txtFMParkingPeageTTC.Location = new System.Drawing.Point(110, 108);
            this.txtFMParkingPeageTTC.Size = new System.Drawing.Size(70, 20);
            this.txtFMParkingPeageTTC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFMParkingPeageTTC.Name = "txtFMParkingPeageTTC";
            // 
            // txtFMParkingPeageTVA
            // 
            this.txtFMParkingPeageTVA.Location = new System.Drawing.Point(186, 108);
            this.txtFMParkingPeageTVA.Size = new System.Drawing.Size(70, 20);
            this.txtFMParkingPeageTVA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFMParkingPeageTVA.Name = "txtFMParkingPeageTVA";
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(6, 137);
            this.Label5.Size = new System.Drawing.Size(100, 18);
            this.Label5.Text = "Restaurant";
            this.Label5.Name = "Label5";
            // 
            // txtFMRestaurantTTC
            // 
            this.txtFMRestaurantTTC.Location = new System.Drawing.Point(110, 134);
            this.txtFMRestaurantTTC.Size = new System.Drawing.Size(70, 20);
            this.txtFMRestaurantTTC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFMRestaurantTTC.Name = "txtFMRestaurantTTC";
            // 
            // txtFMRestaurantTVA
            // 
            this.txtFMRestaurantTVA.Location = new System.Drawing.Point(186, 134);
            this.txtFMRestaurantTVA.Size = new System.Drawing.Size(70, 20);
            this.txtFMRestaurantTVA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFMRestaurantTVA.Name = "txtFMRestaurantTVA";
            // 
            // Label6
            // 
            this.Label6.Location = new System.Drawing.Point(6, 163);
            this.Label6.Size = new System.Drawing.Size(100, 18);
            this.Label6.Text = "Autres frais";
            this.Label6.Name = "Label6";
            // 
            // txtFMAutresTTC
            // 
            this.txtFMAutresTTC.Location = new System.Drawing.Point(110, 160);
            this.txtFMAutresTTC.Size = new System.Drawing.Size(70, 20);
            this.txtFMAutresTTC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFMAutresTTC.Name = "txtFMAutresTTC";
            // 
            // txtFMAutresTVA
            // 
            this.txtFMAutresTVA.Location = new System.Drawing.Point(186, 160);
            this.txtFMAutresTVA.Size = new System.Drawing.Size(70, 20);
            this.txtFMAutresTVA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFMAutresTVA.Name = "txtFMAutresTVA";
            // 
            // Label8
            // 
            this.Label8.Location = new System.Drawing.Point(6, 189);
            this.Label8.Size = new System.Drawing.Size(100, 18);
            this.Label8.Text = "Commentaire";
            this.Label8.Name = "Label8";
            // 
            // txtFMCommentaire
            // 
            this.txtFMCommentaire.Location = new System.Drawing.Point(110, 186);
            this.txtFMCommentaire.Size = new System.Drawing.Size(146, 20);
            this.txtFMCommentaire.Name = "txtFMCommentaire";
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(6, 215);
            this.Label7.Size = new System.Drawing.Size(250, 18);
            this.Label7.Text = "Montants TTC et TVA en euros";
            this.Label7.Name = "Label7";
            // 
            // tabPageFD
            // 
            this.tabPageFD.Controls.Add(this.panelDataGridSaisieFD);
            this.tabPageFD.Controls.Add(this.panelButtonDatasSaisieFD);
            this.tabPageFD.Text = "Frais et débours";
            this.tabPageFD.Name = "tabPageFD";
            // 
            // tabPageCommentaireFacturation
            // 
            this.tabPageCommentaireFacturation.Controls.Add(this.panelForTxtCommentaireFactu);
            this.tabPageCommentaireFacturation.Controls.Add(this.panelForDbComboCommentaireFactu);
            this.tabPageCommentaireFacturation.Text = "Commentaire de facturation";
            this.tabPageCommentaireFacturation.Name = "tabPageCommentaireFacturation";
            // 
            // panelForTxtCommentaireFactu
            // 
            this.panelForTxtCommentaireFactu.Controls.Add(this.txtCommentaireFacturation);
            this.panelForTxtCommentaireFactu.Controls.Add(this.Label20);
            this.panelForTxtCommentaireFactu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForTxtCommentaireFactu.Name = "panelForTxtCommentaireFactu";
            // 
            // txtCommentaireFacturation
            // 
            this.txtCommentaireFacturation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCommentaireFacturation.Multiline = true;
            this.txtCommentaireFacturation.Name = "txtCommentaireFacturation";
            // 
            // Label20
            // 
            this.Label20.Dock = System.Windows.Forms.DockStyle.Top;
            this.Label20.Size = new System.Drawing.Size(200, 18);
            this.Label20.Text = "Commentaire de facturation";
            this.Label20.Name = "Label20";
            // 
            // panelForDbComboCommentaireFactu
            // 
            this.panelForDbComboCommentaireFactu.Controls.Add(this.Label17);
            this.panelForDbComboCommentaireFactu.Controls.Add(this.dbcCommentaire);
            this.panelForDbComboCommentaireFactu.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelForDbComboCommentaireFactu.Size = new System.Drawing.Size(200, 30);
            this.panelForDbComboCommentaireFactu.Name = "panelForDbComboCommentaireFactu";
            // 
            // Label17
            // 
            this.Label17.Location = new System.Drawing.Point(6, 8);
            this.Label17.Size = new System.Drawing.Size(80, 18);
            this.Label17.Text = "Commentaire";
            this.Label17.Name = "Label17";
            // 
            // dbcCommentaire
            // 
            this.dbcCommentaire.Location = new System.Drawing.Point(90, 5);
            this.dbcCommentaire.Size = new System.Drawing.Size(180, 21);
            this.dbcCommentaire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcCommentaire.Name = "dbcCommentaire";
            // 
            // panelDataGridSaisieFD
            // 
            this.panelDataGridSaisieFD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataGridSaisieFD.Name = "panelDataGridSaisieFD";
            // 
            // panelButtonDatasSaisieFD
            // 
            this.panelButtonDatasSaisieFD.Controls.Add(this.cmdAddOneLineSaisieFD);
            this.panelButtonDatasSaisieFD.Controls.Add(this.cmdDelOneLineSaisieFD);
            this.panelButtonDatasSaisieFD.Controls.Add(this.cmdReafficherSaisieFD);
            this.panelButtonDatasSaisieFD.Controls.Add(this.cmdExportExcelSaisieFD);
            this.panelButtonDatasSaisieFD.Controls.Add(this.cmdImprimerSaisieFD);
            this.panelButtonDatasSaisieFD.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonDatasSaisieFD.Size = new System.Drawing.Size(200, 30);
            this.panelButtonDatasSaisieFD.Name = "panelButtonDatasSaisieFD";
            // 
            // cmdAddOneLineSaisieFD
            // 
            this.cmdAddOneLineSaisieFD.Location = new System.Drawing.Point(4, 3);
            this.cmdAddOneLineSaisieFD.Size = new System.Drawing.Size(70, 24);
            this.cmdAddOneLineSaisieFD.Text = "+";
            this.cmdAddOneLineSaisieFD.Name = "cmdAddOneLineSaisieFD";
            // 
            // cmdDelOneLineSaisieFD
            // 
            this.cmdDelOneLineSaisieFD.Location = new System.Drawing.Point(78, 3);
            this.cmdDelOneLineSaisieFD.Size = new System.Drawing.Size(70, 24);
            this.cmdDelOneLineSaisieFD.Text = "-";
            this.cmdDelOneLineSaisieFD.Name = "cmdDelOneLineSaisieFD";
            // 
            // cmdReafficherSaisieFD
            // 
            this.cmdReafficherSaisieFD.Location = new System.Drawing.Point(152, 3);
            this.cmdReafficherSaisieFD.Size = new System.Drawing.Size(70, 24);
            this.cmdReafficherSaisieFD.Text = "Réafficher";
            this.cmdReafficherSaisieFD.Name = "cmdReafficherSaisieFD";
            // 
            // cmdExportExcelSaisieFD
            // 
            this.cmdExportExcelSaisieFD.Location = new System.Drawing.Point(226, 3);
            this.cmdExportExcelSaisieFD.Size = new System.Drawing.Size(70, 24);
            this.cmdExportExcelSaisieFD.Text = "Excel";
            this.cmdExportExcelSaisieFD.Name = "cmdExportExcelSaisieFD";
            // 
            // cmdImprimerSaisieFD
            // 
            this.cmdImprimerSaisieFD.Location = new System.Drawing.Point(300, 3);
            this.cmdImprimerSaisieFD.Size = new System.Drawing.Size(70, 24);
            this.cmdImprimerSaisieFD.Text = "Imprimer";
            this.cmdImprimerSaisieFD.Name = "cmdImprimerSaisieFD";
            // 
            // panelGrid012
            // 
            this.panelGrid012.Controls.Add(this.panelButtonsAndGridTP);
            this.panelGrid012.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid012.Name = "panelGrid012";
            // 
            // panelButtonsAndGridTP
            // 
            this.panelButtonsAndGridTP.Controls.Add(this.panelSubButtonsAndGridTP);
            this.panelButtonsAndGridTP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtonsAndGridTP.Name = "panelButtonsAndGridTP";
            // 
            // panelSubButtonsAndGridTP
            // 
            this.panelSubButtonsAndGridTP.Controls.Add(this.panelDataGridSaisieTemps);
            this.panelSubButtonsAndGridTP.Controls.Add(this.panelButtonDatasSaisieTemps);
            this.panelSubButtonsAndGridTP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSubButtonsAndGridTP.Name = "panelSubButtonsAndGridTP";
            // 
            // panelDataGridSaisieTemps
            // 
            this.panelDataGridSaisieTemps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataGridSaisieTemps.Name = "panelDataGridSaisieTemps";
            // 
            // panelButtonDatasSaisieTemps
            // 
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdAddOneLineSaisieTemps);
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdDelOneLineSaisieTemps);
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdReafficherSaisieTemps);
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdExportExcelSaisieTemps);
            this.panelButtonDatasSaisieTemps.Controls.Add(this.cmdImprimerSaisieTemps);
            this.panelButtonDatasSaisieTemps.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonDatasSaisieTemps.Size = new System.Drawing.Size(200, 30);
            this.panelButtonDatasSaisieTemps.Name = "panelButtonDatasSaisieTemps";
            // 
            // cmdAddOneLineSaisieTemps
            // 
            this.cmdAddOneLineSaisieTemps.Location = new System.Drawing.Point(4, 3);
            this.cmdAddOneLineSaisieTemps.Size = new System.Drawing.Size(70, 24);
            this.cmdAddOneLineSaisieTemps.Text = "+";
            this.cmdAddOneLineSaisieTemps.Name = "cmdAddOneLineSaisieTemps";
            // 
            // cmdDelOneLineSaisieTemps
            // 
            this.cmdDelOneLineSaisieTemps.Location = new System.Drawing.Point(78, 3);
            this.cmdDelOneLineSaisieTemps.Size = new System.Drawing.Size(70, 24);
            this.cmdDelOneLineSaisieTemps.Text = "-";
            this.cmdDelOneLineSaisieTemps.Name = "cmdDelOneLineSaisieTemps";
            // 
            // cmdReafficherSaisieTemps
            // 
            this.cmdReafficherSaisieTemps.Location = new System.Drawing.Point(152, 3);
            this.cmdReafficherSaisieTemps.Size = new System.Drawing.Size(70, 24);
            this.cmdReafficherSaisieTemps.Text = "Réafficher";
            this.cmdReafficherSaisieTemps.Name = "cmdReafficherSaisieTemps";
            // 
            // cmdExportExcelSaisieTemps
            // 
            this.cmdExportExcelSaisieTemps.Location = new System.Drawing.Point(226, 3);
            this.cmdExportExcelSaisieTemps.Size = new System.Drawing.Size(70, 24);
            this.cmdExportExcelSaisieTemps.Text = "Excel";
            this.cmdExportExcelSaisieTemps.Name = "cmdExportExcelSaisieTemps";
            // 
            // cmdImprimerSaisieTemps
            // 
            this.cmdImprimerSaisieTemps.Location = new System.Drawing.Point(300, 3);
            this.cmdImprimerSaisieTemps.Size = new System.Drawing.Size(70, 24);
            this.cmdImprimerSaisieTemps.Text = "Imprimer";
            this.cmdImprimerSaisieTemps.Name = "cmdImprimerSaisieTemps";
            // 
            // Label11
            // 
            this.Label11.Location = new System.Drawing.Point(6, 0);
            this.Label11.Size = new System.Drawing.Size(10, 18);
            this.Label11.Text = "";
            this.Label11.Visible = false;
            this.Label11.Name = "Label11";
            // 
            // Label12
            // 
            this.Label12.Location = new System.Drawing.Point(6, 0);
            this.Label12.Size = new System.Drawing.Size(10, 18);
            this.Label12.Text = "";
            this.Label12.Visible = false;
            this.Label12.Name = "Label12";
            // 
            // Label13
            // 
            this.Label13.Location = new System.Drawing.Point(6, 0);
            this.Label13.Size = new System.Drawing.Size(10, 18);
            this.Label13.Text = "";
            this.Label13.Visible = false;
            this.Label13.Name = "Label13";
            // 
            // Label14
            // 
            this.Label14.Location = new System.Drawing.Point(6, 0);
            this.Label14.Size = new System.Drawing.Size(10, 18);
            this.Label14.Text = "";
            this.Label14.Visible = false;
            this.Label14.Name = "Label14";
            // 
            // Label15
            // 
            this.Label15.Location = new System.Drawing.Point(6, 0);
            this.Label15.Size = new System.Drawing.Size(10, 18);
            this.Label15.Text = "";
            this.Label15.Visible = false;
            this.Label15.Name = "Label15";
            // 
            // FrmSaisieTemps01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 721);
            this.Controls.Add(this.panelGridAndDbCombo);
            this.Controls.Add(this.MenuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.MenuStrip1;
            this.Name = "FrmSaisieTemps01";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Saisie des temps";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panelButtonDatasSaisieTemps.ResumeLayout(false);
            this.panelDataGridSaisieTemps.ResumeLayout(false);
            this.panelSubButtonsAndGridTP.ResumeLayout(false);
            this.panelButtonsAndGridTP.ResumeLayout(false);
            this.panelGrid012.ResumeLayout(false);
            this.panelButtonDatasSaisieFD.ResumeLayout(false);
            this.panelDataGridSaisieFD.ResumeLayout(false);
            this.panelForDbComboCommentaireFactu.ResumeLayout(false);
            this.panelForTxtCommentaireFactu.ResumeLayout(false);
            this.tabPageCommentaireFacturation.ResumeLayout(false);
            this.tabPageFD.ResumeLayout(false);
            this.panelForFMKMFD.ResumeLayout(false);
            this.tabPageFMKM.ResumeLayout(false);
            this.tabControlFMKMFD.ResumeLayout(false);
            this.splitContainerMoisSemFMKMFD.Panel1.ResumeLayout(false);
            this.splitContainerMoisSemFMKMFD.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMoisSemFMKMFD)).EndInit();
            this.splitContainerMoisSemFMKMFD.ResumeLayout(false);
            this.splitContainerPrincipal.Panel1.ResumeLayout(false);
            this.splitContainerPrincipal.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPrincipal)).EndInit();
            this.splitContainerPrincipal.ResumeLayout(false);
            this.panelCompteur01.ResumeLayout(false);
            this.panelChoixCollabo.ResumeLayout(false);
            this.panelGridAndDbCombo.ResumeLayout(false);
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
