/*
 * Lays out the window that collects the settings for importing time entries from an Access
 * database. Three bordered panels hold the database path with its "..." browse button, the six
 * default codes, and the pipe-separated activity code lists for each expense kind. The start date,
 * minimum year, four option checkboxes, exclusion list and the two buttons sit directly on the
 * form. Only the browse button gets its Click handler here; the constructor wires Load, Quitter
 * and Lancer after this layout is built.
 */
using BillingDAO.Libraries;
using System.Drawing;
using System.Windows.Forms;
using System;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
namespace BillingDAO.Forms
{
    public partial class FrmRecupZentera01 : Form
    {
        #region  Dispose & InitializeComponent
        /// <summary>
        /// The container is released only on an explicit Dispose (disposing true).
        /// InitializeComponent never assigns components, so the null check is what keeps this from
        /// throwing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Stays null because no component that needs a container is created in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.TextBox txtCodeTransportZentera;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.TextBox txtCodeRestaurantZentera;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox txtCodeFraisKMZentera;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.TextBox txtCodeActiviteDefaut;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Panel Panel3;
        public System.Windows.Forms.Button cmdChoixBaseMdb;
        internal System.Windows.Forms.TextBox txtPathFileNameBaseZenteraMdb;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.CheckBox chkSupprimerDossiersWithoutMissions;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.TextBox txtCodeGroupeFacturationDefaut;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.TextBox txtLibelleMissionDefaut;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox txtCodeEntiteDefaut;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox txtCodeMillesimeDefaut;
        internal System.Windows.Forms.TextBox txtCodePeageZentera;
        internal System.Windows.Forms.CheckBox chkAddLettreAOnMisWithParenthese;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Panel Panel2;
        internal System.Windows.Forms.TextBox txtCodeFraisDeplAutresZentera;
        internal System.Windows.Forms.TextBox txtCodeMissionDefaut;
        internal System.Windows.Forms.Label lblCodeMissionDefaut;
        internal System.Windows.Forms.Panel Panel1;
        /// <summary>
        /// Masked to four digits and parsed to an integer when the import starts; an empty mask
        /// yields no year filter value.
        /// </summary>
        internal System.Windows.Forms.MaskedTextBox txtMillesimeSupOuEgal;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.CheckBox chkSupprimerMissionsWithoutTemps;
        internal System.Windows.Forms.CheckBox chkRecupLibelleAssocieFMKM;
        /// <summary>
        /// Masked as 00/00/0000 with DateTime validation, and read back through
        /// vRenvoieDateWithJJMMAAAA when the import starts.
        /// </summary>
        internal System.Windows.Forms.MaskedTextBox txtDateDebutRecupDatas;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.TextBox txtCodeActivitesExclureZentera;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Button cmdQuitter;
        internal System.Windows.Forms.Button cmdLancer;
        /// <summary>
        /// Every control is created before the panels add them, and layout is suspended on the
        /// three panels and the form until all positions are set, so it is computed once at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.Label12 = new System.Windows.Forms.Label();
            this.txtCodeTransportZentera = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.txtCodeRestaurantZentera = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtCodeFraisKMZentera = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtCodeActiviteDefaut = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.cmdChoixBaseMdb = new System.Windows.Forms.Button();
            this.txtPathFileNameBaseZenteraMdb = new System.Windows.Forms.TextBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.chkSupprimerDossiersWithoutMissions = new System.Windows.Forms.CheckBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtCodeGroupeFacturationDefaut = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtLibelleMissionDefaut = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtCodeEntiteDefaut = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtCodeMillesimeDefaut = new System.Windows.Forms.TextBox();
            this.txtCodePeageZentera = new System.Windows.Forms.TextBox();
            this.chkAddLettreAOnMisWithParenthese = new System.Windows.Forms.CheckBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.txtCodeFraisDeplAutresZentera = new System.Windows.Forms.TextBox();
            this.txtCodeMissionDefaut = new System.Windows.Forms.TextBox();
            this.lblCodeMissionDefaut = new System.Windows.Forms.Label();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.txtMillesimeSupOuEgal = new System.Windows.Forms.MaskedTextBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.chkSupprimerMissionsWithoutTemps = new System.Windows.Forms.CheckBox();
            this.chkRecupLibelleAssocieFMKM = new System.Windows.Forms.CheckBox();
            this.txtDateDebutRecupDatas = new System.Windows.Forms.MaskedTextBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.txtCodeActivitesExclureZentera = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.cmdQuitter = new System.Windows.Forms.Button();
            this.cmdLancer = new System.Windows.Forms.Button();
            this.Panel3.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(10, 71);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(276, 13);
            this.Label12.TabIndex = 4;
            this.Label12.Text = "Code(s) activité(s) Frais dépl. autres de Quadratus (FM) (|)";
            // 
            // txtCodeTransportZentera
            // 
            this.txtCodeTransportZentera.Location = new System.Drawing.Point(303, 120);
            this.txtCodeTransportZentera.Name = "txtCodeTransportZentera";
            this.txtCodeTransportZentera.Size = new System.Drawing.Size(456, 20);
            this.txtCodeTransportZentera.TabIndex = 9;
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(10, 123);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(241, 13);
            this.Label9.TabIndex = 8;
            this.Label9.Text = "Code(s) activité(s) Transport de Quadratus (FM) (|)";
            // 
            // txtCodeRestaurantZentera
            // 
            this.txtCodeRestaurantZentera.Location = new System.Drawing.Point(303, 94);
            this.txtCodeRestaurantZentera.Name = "txtCodeRestaurantZentera";
            this.txtCodeRestaurantZentera.Size = new System.Drawing.Size(456, 20);
            this.txtCodeRestaurantZentera.TabIndex = 7;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(10, 97);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(248, 13);
            this.Label10.TabIndex = 6;
            this.Label10.Text = "Code(s) activité(s) Restaurant de Quadratus (FM) (|)";
            // 
            // txtCodeFraisKMZentera
            // 
            this.txtCodeFraisKMZentera.Location = new System.Drawing.Point(303, 42);
            this.txtCodeFraisKMZentera.Name = "txtCodeFraisKMZentera";
            this.txtCodeFraisKMZentera.Size = new System.Drawing.Size(456, 20);
            this.txtCodeFraisKMZentera.TabIndex = 3;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(10, 45);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(213, 13);
            this.Label7.TabIndex = 2;
            this.Label7.Text = "Code(s) activité(s) Frais KM de Quadratus (|)";
            // 
            // txtCodeActiviteDefaut
            // 
            this.txtCodeActiviteDefaut.Location = new System.Drawing.Point(781, 9);
            this.txtCodeActiviteDefaut.Name = "txtCodeActiviteDefaut";
            this.txtCodeActiviteDefaut.Size = new System.Drawing.Size(91, 20);
            this.txtCodeActiviteDefaut.TabIndex = 5;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(10, 19);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(227, 13);
            this.Label8.TabIndex = 0;
            this.Label8.Text = "Code(s) activité(s) Péage de Quadratus (FM) (|)";
            // 
            // Panel3
            // 
            this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel3.Controls.Add(this.cmdChoixBaseMdb);
            this.Panel3.Controls.Add(this.txtPathFileNameBaseZenteraMdb);
            this.Panel3.Controls.Add(this.Label16);
            this.Panel3.Location = new System.Drawing.Point(12, 39);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(949, 49);
            this.Panel3.TabIndex = 17;
            // 
            // cmdChoixBaseMdb
            // 
            this.cmdChoixBaseMdb.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChoixBaseMdb.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChoixBaseMdb.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdChoixBaseMdb.Location = new System.Drawing.Point(636, 14);
            this.cmdChoixBaseMdb.Name = "cmdChoixBaseMdb";
            this.cmdChoixBaseMdb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdChoixBaseMdb.Size = new System.Drawing.Size(28, 20);
            this.cmdChoixBaseMdb.TabIndex = 2;
            this.cmdChoixBaseMdb.Text = "...";
            this.cmdChoixBaseMdb.UseVisualStyleBackColor = false;
            this.cmdChoixBaseMdb.Click += new System.EventHandler(this.cmdChoixBaseMdb_Click);
            // 
            // txtPathFileNameBaseZenteraMdb
            // 
            this.txtPathFileNameBaseZenteraMdb.Location = new System.Drawing.Point(243, 14);
            this.txtPathFileNameBaseZenteraMdb.Name = "txtPathFileNameBaseZenteraMdb";
            this.txtPathFileNameBaseZenteraMdb.Size = new System.Drawing.Size(387, 20);
            this.txtPathFileNameBaseZenteraMdb.TabIndex = 1;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(12, 17);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(210, 13);
            this.Label16.TabIndex = 0;
            this.Label16.Text = "Chemin+nom de la base Access Quadratus";
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(29, 13);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(394, 13);
            this.Label15.TabIndex = 16;
            this.Label15.Text = "Zones obligatoires : toutes les valeurs par défaut, chemin+nom de la base Access." +
    "";
            // 
            // chkSupprimerDossiersWithoutMissions
            // 
            this.chkSupprimerDossiersWithoutMissions.AutoSize = true;
            this.chkSupprimerDossiersWithoutMissions.Location = new System.Drawing.Point(604, 223);
            this.chkSupprimerDossiersWithoutMissions.Name = "chkSupprimerDossiersWithoutMissions";
            this.chkSupprimerDossiersWithoutMissions.Size = new System.Drawing.Size(192, 17);
            this.chkSupprimerDossiersWithoutMissions.TabIndex = 25;
            this.chkSupprimerDossiersWithoutMissions.Text = "Supprimer les dossiers sans mission";
            this.chkSupprimerDossiersWithoutMissions.UseVisualStyleBackColor = true;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(588, 13);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(157, 13);
            this.Label6.TabIndex = 4;
            this.Label6.Text = "Code activité/produit par défaut";
            // 
            // txtCodeGroupeFacturationDefaut
            // 
            this.txtCodeGroupeFacturationDefaut.Location = new System.Drawing.Point(781, 43);
            this.txtCodeGroupeFacturationDefaut.Name = "txtCodeGroupeFacturationDefaut";
            this.txtCodeGroupeFacturationDefaut.Size = new System.Drawing.Size(91, 20);
            this.txtCodeGroupeFacturationDefaut.TabIndex = 11;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(588, 46);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(187, 13);
            this.Label5.TabIndex = 10;
            this.Label5.Text = "Code groupe de facturation par défaut";
            // 
            // txtLibelleMissionDefaut
            // 
            this.txtLibelleMissionDefaut.Location = new System.Drawing.Point(450, 9);
            this.txtLibelleMissionDefaut.Name = "txtLibelleMissionDefaut";
            this.txtLibelleMissionDefaut.Size = new System.Drawing.Size(91, 20);
            this.txtLibelleMissionDefaut.TabIndex = 3;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(309, 12);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(125, 13);
            this.Label4.TabIndex = 2;
            this.Label4.Text = "Libellé mission par défaut";
            // 
            // txtCodeEntiteDefaut
            // 
            this.txtCodeEntiteDefaut.Location = new System.Drawing.Point(450, 42);
            this.txtCodeEntiteDefaut.Name = "txtCodeEntiteDefaut";
            this.txtCodeEntiteDefaut.Size = new System.Drawing.Size(91, 20);
            this.txtCodeEntiteDefaut.TabIndex = 9;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(309, 45);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(112, 13);
            this.Label3.TabIndex = 8;
            this.Label3.Text = "Code entité par défaut";
            // 
            // txtCodeMillesimeDefaut
            // 
            this.txtCodeMillesimeDefaut.Location = new System.Drawing.Point(152, 43);
            this.txtCodeMillesimeDefaut.Name = "txtCodeMillesimeDefaut";
            this.txtCodeMillesimeDefaut.Size = new System.Drawing.Size(91, 20);
            this.txtCodeMillesimeDefaut.TabIndex = 7;
            // 
            // txtCodePeageZentera
            // 
            this.txtCodePeageZentera.Location = new System.Drawing.Point(303, 16);
            this.txtCodePeageZentera.Name = "txtCodePeageZentera";
            this.txtCodePeageZentera.Size = new System.Drawing.Size(456, 20);
            this.txtCodePeageZentera.TabIndex = 1;
            // 
            // chkAddLettreAOnMisWithParenthese
            // 
            this.chkAddLettreAOnMisWithParenthese.AutoSize = true;
            this.chkAddLettreAOnMisWithParenthese.Location = new System.Drawing.Point(604, 241);
            this.chkAddLettreAOnMisWithParenthese.Name = "chkAddLettreAOnMisWithParenthese";
            this.chkAddLettreAOnMisWithParenthese.Size = new System.Drawing.Size(242, 17);
            this.chkAddLettreAOnMisWithParenthese.TabIndex = 26;
            this.chkAddLettreAOnMisWithParenthese.Text = "Ajouter \' (A)\' si le libellé de mission n\'existe pas";
            this.chkAddLettreAOnMisWithParenthese.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(10, 46);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(127, 13);
            this.Label2.TabIndex = 6;
            this.Label2.Text = "Code millésime par défaut";
            // 
            // Panel2
            // 
            this.Panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel2.Controls.Add(this.txtCodeFraisDeplAutresZentera);
            this.Panel2.Controls.Add(this.Label12);
            this.Panel2.Controls.Add(this.txtCodeTransportZentera);
            this.Panel2.Controls.Add(this.Label9);
            this.Panel2.Controls.Add(this.txtCodeRestaurantZentera);
            this.Panel2.Controls.Add(this.Label10);
            this.Panel2.Controls.Add(this.txtCodeFraisKMZentera);
            this.Panel2.Controls.Add(this.Label7);
            this.Panel2.Controls.Add(this.txtCodePeageZentera);
            this.Panel2.Controls.Add(this.Label8);
            this.Panel2.Location = new System.Drawing.Point(12, 266);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(949, 157);
            this.Panel2.TabIndex = 27;
            // 
            // txtCodeFraisDeplAutresZentera
            // 
            this.txtCodeFraisDeplAutresZentera.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtCodeFraisDeplAutresZentera.Location = new System.Drawing.Point(303, 68);
            this.txtCodeFraisDeplAutresZentera.Name = "txtCodeFraisDeplAutresZentera";
            this.txtCodeFraisDeplAutresZentera.Size = new System.Drawing.Size(456, 20);
            this.txtCodeFraisDeplAutresZentera.TabIndex = 5;
            // 
            // txtCodeMissionDefaut
            // 
            this.txtCodeMissionDefaut.Location = new System.Drawing.Point(152, 13);
            this.txtCodeMissionDefaut.Name = "txtCodeMissionDefaut";
            this.txtCodeMissionDefaut.Size = new System.Drawing.Size(91, 20);
            this.txtCodeMissionDefaut.TabIndex = 1;
            // 
            // lblCodeMissionDefaut
            // 
            this.lblCodeMissionDefaut.AutoSize = true;
            this.lblCodeMissionDefaut.Location = new System.Drawing.Point(10, 16);
            this.lblCodeMissionDefaut.Name = "lblCodeMissionDefaut";
            this.lblCodeMissionDefaut.Size = new System.Drawing.Size(120, 13);
            this.lblCodeMissionDefaut.TabIndex = 0;
            this.lblCodeMissionDefaut.Text = "Code mission par défaut";
            // 
            // Panel1
            // 
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.txtCodeActiviteDefaut);
            this.Panel1.Controls.Add(this.Label6);
            this.Panel1.Controls.Add(this.txtCodeGroupeFacturationDefaut);
            this.Panel1.Controls.Add(this.Label5);
            this.Panel1.Controls.Add(this.txtLibelleMissionDefaut);
            this.Panel1.Controls.Add(this.Label4);
            this.Panel1.Controls.Add(this.txtCodeEntiteDefaut);
            this.Panel1.Controls.Add(this.Label3);
            this.Panel1.Controls.Add(this.txtCodeMillesimeDefaut);
            this.Panel1.Controls.Add(this.Label2);
            this.Panel1.Controls.Add(this.txtCodeMissionDefaut);
            this.Panel1.Controls.Add(this.lblCodeMissionDefaut);
            this.Panel1.Location = new System.Drawing.Point(12, 110);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(949, 74);
            this.Panel1.TabIndex = 18;
            // 
            // txtMillesimeSupOuEgal
            // 
            this.txtMillesimeSupOuEgal.Location = new System.Drawing.Point(516, 200);
            this.txtMillesimeSupOuEgal.Mask = "9999";
            this.txtMillesimeSupOuEgal.Name = "txtMillesimeSupOuEgal";
            this.txtMillesimeSupOuEgal.Size = new System.Drawing.Size(38, 20);
            this.txtMillesimeSupOuEgal.TabIndex = 22;
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(322, 203);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(170, 13);
            this.Label14.TabIndex = 21;
            this.Label14.Text = "Millésime mission supérieur ou égal";
            // 
            // chkSupprimerMissionsWithoutTemps
            // 
            this.chkSupprimerMissionsWithoutTemps.AutoSize = true;
            this.chkSupprimerMissionsWithoutTemps.Location = new System.Drawing.Point(604, 207);
            this.chkSupprimerMissionsWithoutTemps.Name = "chkSupprimerMissionsWithoutTemps";
            this.chkSupprimerMissionsWithoutTemps.Size = new System.Drawing.Size(227, 17);
            this.chkSupprimerMissionsWithoutTemps.TabIndex = 24;
            this.chkSupprimerMissionsWithoutTemps.Text = "Supprimer les missions sans ligne de temps";
            this.chkSupprimerMissionsWithoutTemps.UseVisualStyleBackColor = true;
            // 
            // chkRecupLibelleAssocieFMKM
            // 
            this.chkRecupLibelleAssocieFMKM.AutoSize = true;
            this.chkRecupLibelleAssocieFMKM.Location = new System.Drawing.Point(604, 190);
            this.chkRecupLibelleAssocieFMKM.Name = "chkRecupLibelleAssocieFMKM";
            this.chkRecupLibelleAssocieFMKM.Size = new System.Drawing.Size(229, 17);
            this.chkRecupLibelleAssocieFMKM.TabIndex = 23;
            this.chkRecupLibelleAssocieFMKM.Text = "Récupérer les libellés associés aux FM/KM";
            this.chkRecupLibelleAssocieFMKM.UseVisualStyleBackColor = true;
            // 
            // txtDateDebutRecupDatas
            // 
            this.txtDateDebutRecupDatas.Location = new System.Drawing.Point(230, 200);
            this.txtDateDebutRecupDatas.Mask = "00/00/0000";
            this.txtDateDebutRecupDatas.Name = "txtDateDebutRecupDatas";
            this.txtDateDebutRecupDatas.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebutRecupDatas.TabIndex = 20;
            this.txtDateDebutRecupDatas.ValidatingType = typeof(System.DateTime);
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(23, 203);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(201, 13);
            this.Label13.TabIndex = 19;
            this.Label13.Text = "Date début de récupération des données";
            // 
            // txtCodeActivitesExclureZentera
            // 
            this.txtCodeActivitesExclureZentera.Location = new System.Drawing.Point(260, 441);
            this.txtCodeActivitesExclureZentera.Name = "txtCodeActivitesExclureZentera";
            this.txtCodeActivitesExclureZentera.Size = new System.Drawing.Size(513, 20);
            this.txtCodeActivitesExclureZentera.TabIndex = 29;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(23, 441);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(196, 26);
            this.Label1.TabIndex = 28;
            this.Label1.Text = "Code(s) activité(s)/produit(s) à exclure (|)\r\nExemple : lignes comptables saisies" +
    "\r\n";
            // 
            // cmdQuitter
            // 
            this.cmdQuitter.Location = new System.Drawing.Point(463, 477);
            this.cmdQuitter.Name = "cmdQuitter";
            this.cmdQuitter.Size = new System.Drawing.Size(115, 29);
            this.cmdQuitter.TabIndex = 31;
            this.cmdQuitter.Text = "&Quitter";
            this.cmdQuitter.UseVisualStyleBackColor = true;
            // 
            // cmdLancer
            // 
            this.cmdLancer.Location = new System.Drawing.Point(301, 478);
            this.cmdLancer.Name = "cmdLancer";
            this.cmdLancer.Size = new System.Drawing.Size(133, 29);
            this.cmdLancer.TabIndex = 30;
            this.cmdLancer.Text = "Lancer l\'import";
            this.cmdLancer.UseVisualStyleBackColor = true;
            // 
            // FrmRecupZentera01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(973, 521);
            this.Controls.Add(this.Panel3);
            this.Controls.Add(this.Label15);
            this.Controls.Add(this.chkSupprimerDossiersWithoutMissions);
            this.Controls.Add(this.chkAddLettreAOnMisWithParenthese);
            this.Controls.Add(this.Panel2);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.txtMillesimeSupOuEgal);
            this.Controls.Add(this.Label14);
            this.Controls.Add(this.chkSupprimerMissionsWithoutTemps);
            this.Controls.Add(this.chkRecupLibelleAssocieFMKM);
            this.Controls.Add(this.txtDateDebutRecupDatas);
            this.Controls.Add(this.Label13);
            this.Controls.Add(this.txtCodeActivitesExclureZentera);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.cmdQuitter);
            this.Controls.Add(this.cmdLancer);
            this.Name = "FrmRecupZentera01";
            this.Text = "Récupération temps Quadratus";
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }



        #endregion
    }
}
