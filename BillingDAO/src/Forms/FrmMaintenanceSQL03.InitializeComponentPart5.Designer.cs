using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL03 : Form
    {
        private void InitializeComponentPart5()
        {
            Label1.Size = new Size(278, 15);
            Label1.TabIndex = 0;
            Label1.Text = "Modification des données de la table Production";
            this.tabPageProduction02.Controls.Add(this.cmdReafficherDonneesProduction);
            this.tabPageProduction02.Controls.Add(this.cmdSupprimerPro);
            this.tabPageProduction02.Controls.Add(this.cmdEnregistrerPro);
            this.tabPageProduction02.Controls.Add(this.panelLigneProduction);
            this.tabPageProduction02.Location = new Point(4, 22);
            this.tabPageProduction02.Name = "tabPageProduction02";
            this.tabPageProduction02.Padding = new Padding(3);
            this.tabPageProduction02.Size = new Size(924, 584);
            this.tabPageProduction02.TabIndex = 1;
            this.tabPageProduction02.Text = "Lignes de production";
            this.tabPageProduction02.UseVisualStyleBackColor = true;
            // 
            // cmdReafficherDonneesProduction
            // 
            this.cmdReafficherDonneesProduction.Location = new Point(514, 549);
            this.cmdReafficherDonneesProduction.Name = "cmdReafficherDonneesProduction";
            this.cmdReafficherDonneesProduction.Size = new Size(115, 29);
            this.cmdReafficherDonneesProduction.TabIndex = 12;
            this.cmdReafficherDonneesProduction.Text = "Réafficher";
            this.cmdReafficherDonneesProduction.UseVisualStyleBackColor = true;
            // 
            // cmdSupprimerPro
            // 
            this.cmdSupprimerPro.Location = new Point(765, 549);
            this.cmdSupprimerPro.Name = "cmdSupprimerPro";
            this.cmdSupprimerPro.Size = new Size(101, 29);
            this.cmdSupprimerPro.TabIndex = 2;
            this.cmdSupprimerPro.Text = "Supprimer";
            this.cmdSupprimerPro.UseVisualStyleBackColor = true;
            // 
            // cmdEnregistrerPro
            // 
            this.cmdEnregistrerPro.Location = new Point(646, 549);
            this.cmdEnregistrerPro.Name = "cmdEnregistrerPro";
            this.cmdEnregistrerPro.Size = new Size(101, 29);
            this.cmdEnregistrerPro.TabIndex = 1;
            this.cmdEnregistrerPro.Text = "Enregistrer";
            this.cmdEnregistrerPro.UseVisualStyleBackColor = true;
            // 
            // panelLigneProduction
            // 
            this.panelLigneProduction.Controls.Add(this.tabControlLigneProduction);
            this.panelLigneProduction.Controls.Add(this.grpSelecteurEnregPro);
            this.panelLigneProduction.Controls.Add(this.Panel5);
            this.panelLigneProduction.Controls.Add(this.Panel4);
            this.panelLigneProduction.Controls.Add(this.txtProNoEnreg);
            this.panelLigneProduction.Controls.Add(this.Label6);
            this.panelLigneProduction.Controls.Add(this.Label5);
            this.panelLigneProduction.Controls.Add(this.txtProDate);
            this.panelLigneProduction.Location = new Point(6, 6);
            this.panelLigneProduction.Name = "panelLigneProduction";
            this.panelLigneProduction.Size = new Size(900, 537);
            this.panelLigneProduction.TabIndex = 0;
            // 
            // tabControlLigneProduction
            // 
            this.tabControlLigneProduction.Controls.Add(this.tabPageLigneProduction01);
            this.tabControlLigneProduction.Controls.Add(this.tabPageLigneProduction02);
            this.tabControlLigneProduction.Controls.Add(this.tabPageLigneProduction03);
            this.tabControlLigneProduction.Location = new Point(281, 17);
            this.tabControlLigneProduction.Name = "tabControlLigneProduction";
            this.tabControlLigneProduction.SelectedIndex = 0;
            this.tabControlLigneProduction.Size = new Size(611, 434);
            this.tabControlLigneProduction.TabIndex = 2;
            // 
            // tabPageLigneProduction01
            // 
            this.tabPageLigneProduction01.Controls.Add(this.Panel6);
            this.tabPageLigneProduction01.Location = new Point(4, 22);
            this.tabPageLigneProduction01.Name = "tabPageLigneProduction01";
            this.tabPageLigneProduction01.Padding = new Padding(3);
            this.tabPageLigneProduction01.Size = new Size(603, 408);
            this.tabPageLigneProduction01.TabIndex = 0;
            this.tabPageLigneProduction01.Text = "Données générales";
            this.tabPageLigneProduction01.UseVisualStyleBackColor = true;
            // 
            // Panel6
            // 
            this.Panel6.BorderStyle = BorderStyle.FixedSingle;
            this.Panel6.Controls.Add(this.txtProJustificatifFM);
            this.Panel6.Controls.Add(this.Label217);
            this.Panel6.Controls.Add(this.txtProLigneAFacturerAnp);
            this.Panel6.Controls.Add(this.Label173);
            this.Panel6.Controls.Add(this.Label171);
            this.Panel6.Controls.Add(this.txtProDateFacturationUlterieure);
            this.Panel6.Controls.Add(this.txtProCollaboDateHeureXML);
            this.Panel6.Controls.Add(this.Label87);
            this.Panel6.Controls.Add(this.txtProQuantiteForfaitActivite);
            this.Panel6.Controls.Add(this.Label117);
            this.Panel6.Controls.Add(this.txtProForfaitActivite);
            this.Panel6.Controls.Add(this.Label118);
            this.Panel6.Controls.Add(this.txtProNomSite);
            this.Panel6.Controls.Add(this.Label69);
            this.Panel6.Controls.Add(this.txtProNoEnregLfa);
            this.Panel6.Controls.Add(this.Label53);
            this.Panel6.Controls.Add(this.Panel8);
            this.Panel6.Controls.Add(this.Panel7);
            this.Panel6.Controls.Add(this.txtProEtatEnCours);
            this.Panel6.Controls.Add(this.Label46);
            this.Panel6.Controls.Add(this.txtProLigneFacturee);
            this.Panel6.Controls.Add(this.Label47);
            this.Panel6.Controls.Add(this.txtProLigneNonFacturable);
            this.Panel6.Controls.Add(this.Label48);
            this.Panel6.Controls.Add(this.txtProNonRevalorisable);
            this.Panel6.Controls.Add(this.Label37);
            this.Panel6.Controls.Add(this.txtProForfaitFD);
            this.Panel6.Controls.Add(this.Label38);
            this.Panel6.Controls.Add(this.txtProRepriseAN);
            this.Panel6.Controls.Add(this.Label39);
            this.Panel6.Controls.Add(this.txtProMontantTVA_FM);
            this.Panel6.Controls.Add(this.Label40);
            this.Panel6.Controls.Add(this.txtProPrixVenteTotal);
            this.Panel6.Controls.Add(this.Label41);
            this.Panel6.Controls.Add(this.txtProPrixRevientTotal);
            this.Panel6.Controls.Add(this.Label42);
            this.Panel6.Controls.Add(this.txtProNombre);
            this.Panel6.Controls.Add(this.Label43);
            this.Panel6.Controls.Add(this.txtProLieu);
            this.Panel6.Controls.Add(this.Label44);
            this.Panel6.Controls.Add(this.txtProLibelle);
            this.Panel6.Controls.Add(this.Label45);
            this.Panel6.Location = new Point(6, 6);
            this.Panel6.Name = "Panel6";
            this.Panel6.Size = new Size(591, 380);
            this.Panel6.TabIndex = 0;
            // 
            // Label37
            // 
            this.Label37.AutoSize = true;
            this.Label37.Location = new Point(213, 149);
            this.Label37.Name = "Label37";
            this.Label37.Size = new Size(89, 13);
            this.Label37.TabIndex = 24;
            this.Label37.Text = "Non revalorisable";
            // 
            // txtProForfaitFD
            // 
            this.txtProForfaitFD.Location = new Point(330, 119);
            this.txtProForfaitFD.Name = "txtProForfaitFD";
            this.txtProForfaitFD.Size = new Size(41, 20);
            this.txtProForfaitFD.TabIndex = 19;
            // 
            // Label38
            // 
            this.Label38.AutoSize = true;
            this.Label38.Location = new Point(213, 125);
            this.Label38.Name = "Label38";
            this.Label38.Size = new Size(53, 13);
            this.Label38.TabIndex = 18;
            this.Label38.Text = "Forfait FD";
            // 
            // txtProRepriseAN
            // 
            this.txtProRepriseAN.Location = new Point(330, 93);
            this.txtProRepriseAN.Name = "txtProRepriseAN";
            this.txtProRepriseAN.Size = new Size(41, 20);
            this.txtProRepriseAN.TabIndex = 13;
            // 
            // Label39
            // 
            this.Label39.AutoSize = true;
            this.Label39.Location = new Point(213, 100);
            this.Label39.Name = "Label39";
            this.Label39.Size = new Size(110, 13);
            this.Label39.TabIndex = 12;
            this.Label39.Text = "Reprise d'à nouveaux";
            // 
            // txtProMontantTVA_FM
            // 
            this.txtProMontantTVA_FM.Location = new Point(118, 144);
            this.txtProMontantTVA_FM.Name = "txtProMontantTVA_FM";
            this.txtProMontantTVA_FM.Size = new Size(76, 20);
            this.txtProMontantTVA_FM.TabIndex = 23;
            // 
            // Label40
            // 
            this.Label40.AutoSize = true;
            this.Label40.Location = new Point(9, 147);
            this.Label40.Name = "Label40";
            this.Label40.Size = new Size(88, 13);
            this.Label40.TabIndex = 22;
            this.Label40.Text = "Montant TVA FM";
            // 
            // txtProPrixVenteTotal
            // 
            this.txtProPrixVenteTotal.Location = new Point(118, 118);
            this.txtProPrixVenteTotal.Name = "txtProPrixVenteTotal";
            this.txtProPrixVenteTotal.Size = new Size(76, 20);
            this.txtProPrixVenteTotal.TabIndex = 17;
            // 
            // Label41
            // 
            this.Label41.AutoSize = true;
            this.Label41.Location = new Point(9, 121);
            this.Label41.Name = "Label41";
            this.Label41.Size = new Size(77, 13);
            this.Label41.TabIndex = 16;
            this.Label41.Text = "Prix vente total";
            // 
            // txtProPrixRevientTotal
            // 
            this.txtProPrixRevientTotal.Location = new Point(118, 93);
            this.txtProPrixRevientTotal.Name = "txtProPrixRevientTotal";
            this.txtProPrixRevientTotal.Size = new Size(76, 20);
            this.txtProPrixRevientTotal.TabIndex = 11;
            // 
            // Label42
            // 
            this.Label42.AutoSize = true;
            this.Label42.Location = new Point(9, 96);
            this.Label42.Name = "Label42";
            this.Label42.Size = new Size(82, 13);
            this.Label42.TabIndex = 10;
            this.Label42.Text = "Prix revient total";
            // 
            // txtProNombre
            // 
            this.txtProNombre.Location = new Point(118, 67);
            this.txtProNombre.Name = "txtProNombre";
            this.txtProNombre.Size = new Size(76, 20);
            this.txtProNombre.TabIndex = 5;
            // 
            // Label43
            // 
            this.Label43.AutoSize = true;
            this.Label43.Location = new Point(9, 69);
            this.Label43.Name = "Label43";
            this.Label43.Size = new Size(44, 13);
            this.Label43.TabIndex = 4;
            this.Label43.Text = "Nombre";
            // 
            // txtProLieu
            // 
            this.txtProLieu.Location = new Point(97, 41);
            this.txtProLieu.Name = "txtProLieu";
            this.txtProLieu.Size = new Size(476, 20);
            this.txtProLieu.TabIndex = 3;
            // 
            // Label44
            // 
            this.Label44.AutoSize = true;
            this.Label44.Location = new Point(9, 43);
            this.Label44.Name = "Label44";
            this.Label44.Size = new Size(27, 13);
            this.Label44.TabIndex = 2;
            this.Label44.Text = "Lieu";
            // 
            // txtProLibelle
            // 
            this.txtProLibelle.Location = new Point(97, 15);
            this.txtProLibelle.Name = "txtProLibelle";
            this.txtProLibelle.Size = new Size(476, 20);
            this.txtProLibelle.TabIndex = 1;
            // 
            // Label45
            // 
            this.Label45.AutoSize = true;
            this.Label45.Location = new Point(9, 17);
            this.Label45.Name = "Label45";
            this.Label45.Size = new Size(37, 13);
            this.Label45.TabIndex = 0;
            this.Label45.Text = "Libellé";
            // 
            // Panel5
            // 
            this.Panel5.BorderStyle = BorderStyle.FixedSingle;
            this.Panel5.Controls.Add(this.cmdChoixMissionModProd);
            this.Panel5.Controls.Add(this.txtProMisCodeMillesime);
            this.Panel5.Controls.Add(this.Label24);
            this.Panel5.Controls.Add(this.txtProMisLibelleMission);
            this.Panel5.Controls.Add(this.Label25);
            this.Panel5.Controls.Add(this.txtProMisCodeMission);
            this.Panel5.Controls.Add(this.Label26);
            this.Panel5.Controls.Add(this.txtProMisLibelleDossier);
            this.Panel5.Controls.Add(this.Label27);
            this.Panel5.Controls.Add(this.txtProMisCodeDossier);
            this.Panel5.Controls.Add(this.Label28);
            this.Panel5.Controls.Add(this.txtProMisLibelleGroupe);
            this.Panel5.Controls.Add(this.Label33);
            this.Panel5.Controls.Add(this.txtProMisCodeGroupe);
            this.Panel5.Controls.Add(this.Label34);
            this.Panel5.Controls.Add(this.txtProMisLibelleEntite);
            this.Panel5.Controls.Add(this.Label35);
            this.Panel5.Controls.Add(this.txtProMisCodeEntite);
            this.Panel5.Controls.Add(this.Label36);
            this.Panel5.Location = new Point(15, 61);
            this.Panel5.Name = "Panel5";
            this.Panel5.Size = new Size(252, 290);
            this.Panel5.TabIndex = 3;
            // 
            // cmdChoixMissionModProd
            // 
            this.cmdChoixMissionModProd.Location = new Point(51, 249);
            this.cmdChoixMissionModProd.Name = "cmdChoixMissionModProd";
            this.cmdChoixMissionModProd.Size = new Size(115, 29);
            this.cmdChoixMissionModProd.TabIndex = 9;
            this.cmdChoixMissionModProd.Text = "Choix de la mission";
            this.cmdChoixMissionModProd.UseVisualStyleBackColor = true;
            // 
            // txtProMisCodeMillesime
            // 
            this.txtProMisCodeMillesime.Location = new Point(97, 223);
            this.txtProMisCodeMillesime.Name = "txtProMisCodeMillesime";
            this.txtProMisCodeMillesime.ReadOnly = true;
            this.txtProMisCodeMillesime.Size = new Size(150, 20);
            this.txtProMisCodeMillesime.TabIndex = 8;
            // 
            // Label24
            // 
            this.Label24.AutoSize = true;
            this.Label24.Location = new Point(9, 226);
            this.Label24.Name = "Label24";
            this.Label24.Size = new Size(49, 13);
            this.Label24.TabIndex = 82;
            this.Label24.Text = "Millésime";
            // 
            // txtProMisLibelleMission
            // 
            this.txtProMisLibelleMission.Location = new Point(97, 197);
            this.txtProMisLibelleMission.Name = "txtProMisLibelleMission";
            this.txtProMisLibelleMission.ReadOnly = true;
            this.txtProMisLibelleMission.Size = new Size(150, 20);
            this.txtProMisLibelleMission.TabIndex = 7;
            // 
            // Label25
            // 
            this.Label25.AutoSize = true;
            this.Label25.Location = new Point(9, 199);
            this.Label25.Name = "Label25";
            this.Label25.Size = new Size(74, 13);
            this.Label25.TabIndex = 80;
            this.Label25.Text = "Libellé mission";
            // 
            // txtProMisCodeMission
            // 
            this.txtProMisCodeMission.Location = new Point(97, 171);
            this.txtProMisCodeMission.Name = "txtProMisCodeMission";
            this.txtProMisCodeMission.ReadOnly = true;
            this.txtProMisCodeMission.Size = new Size(150, 20);
            this.txtProMisCodeMission.TabIndex = 6;
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Location = new Point(9, 173);
            this.Label26.Name = "Label26";
            this.Label26.Size = new Size(69, 13);
            this.Label26.TabIndex = 78;
            this.Label26.Text = "Code mission";
            // 
            // txtProMisLibelleDossier
            // 
            this.txtProMisLibelleDossier.Location = new Point(97, 145);
            this.txtProMisLibelleDossier.Name = "txtProMisLibelleDossier";
            this.txtProMisLibelleDossier.ReadOnly = true;
            this.txtProMisLibelleDossier.Size = new Size(150, 20);
            this.txtProMisLibelleDossier.TabIndex = 5;
            // 
            // Label27
            // 
            this.Label27.AutoSize = true;
            this.Label27.Location = new Point(9, 147);
            this.Label27.Name = "Label27";
            this.Label27.Size = new Size(73, 13);
            this.Label27.TabIndex = 76;
            this.Label27.Text = "Libellé dossier";
            // 
            // txtProMisCodeDossier
            // 
            this.txtProMisCodeDossier.Location = new Point(97, 119);
            this.txtProMisCodeDossier.Name = "txtProMisCodeDossier";
            this.txtProMisCodeDossier.ReadOnly = true;
            this.txtProMisCodeDossier.Size = new Size(150, 20);
            this.txtProMisCodeDossier.TabIndex = 4;
            // 
            // Label28
            // 
            this.Label28.AutoSize = true;
            this.Label28.Location = new Point(9, 121);
            this.Label28.Name = "Label28";
            this.Label28.Size = new Size(68, 13);
            this.Label28.TabIndex = 74;
            this.Label28.Text = "Code dossier";
            // 
            // txtProMisLibelleGroupe
            // 
            this.txtProMisLibelleGroupe.Location = new Point(97, 93);
            this.txtProMisLibelleGroupe.Name = "txtProMisLibelleGroupe";
            this.txtProMisLibelleGroupe.ReadOnly = true;
            this.txtProMisLibelleGroupe.Size = new Size(150, 20);
            this.txtProMisLibelleGroupe.TabIndex = 3;
            // 
            // Label33
            // 
            this.Label33.AutoSize = true;
            this.Label33.Location = new Point(9, 95);
            this.Label33.Name = "Label33";
            this.Label33.Size = new Size(73, 13);
            this.Label33.TabIndex = 72;
            this.Label33.Text = "Libellé groupe";
            // 
            // txtProMisCodeGroupe
            // 
            this.txtProMisCodeGroupe.Location = new Point(97, 67);
            this.txtProMisCodeGroupe.Name = "txtProMisCodeGroupe";
            this.txtProMisCodeGroupe.ReadOnly = true;
            this.txtProMisCodeGroupe.Size = new Size(150, 20);
            this.txtProMisCodeGroupe.TabIndex = 2;
            // 
            // Label34
            // 
            this.Label34.AutoSize = true;
            this.Label34.Location = new Point(9, 69);
            this.Label34.Name = "Label34";
            this.Label34.Size = new Size(68, 13);
            this.Label34.TabIndex = 70;
            this.Label34.Text = "Code groupe";
            // 
            // txtProMisLibelleEntite
            // 
            this.txtProMisLibelleEntite.Location = new Point(97, 41);
            this.txtProMisLibelleEntite.Name = "txtProMisLibelleEntite";
            this.txtProMisLibelleEntite.ReadOnly = true;
            this.txtProMisLibelleEntite.Size = new Size(150, 20);
            this.txtProMisLibelleEntite.TabIndex = 1;
            // 
            // Label35
            // 
            this.Label35.AutoSize = true;
            this.Label35.Location = new Point(9, 43);
            this.Label35.Name = "Label35";
            this.Label35.Size = new Size(66, 13);
            this.Label35.TabIndex = 68;
            this.Label35.Text = "Libellé entité";
            // 
            // txtProMisCodeEntite
            // 
            this.txtProMisCodeEntite.Location = new Point(97, 15);
            this.txtProMisCodeEntite.Name = "txtProMisCodeEntite";
            this.txtProMisCodeEntite.ReadOnly = true;
            this.txtProMisCodeEntite.Size = new Size(150, 20);
            this.txtProMisCodeEntite.TabIndex = 0;
            // 
            // Label36
            // 
            this.Label36.AutoSize = true;
            this.Label36.Location = new Point(9, 17);
            this.Label36.Name = "Label36";
            this.Label36.Size = new Size(61, 13);
            this.Label36.TabIndex = 66;
            this.Label36.Text = "Code entité";
            // 
            // Panel4
            // 
            this.Panel4.BorderStyle = BorderStyle.FixedSingle;
            this.Panel4.Controls.Add(this.cmdChoixProduitModPro);
            this.Panel4.Controls.Add(this.txtProPrdLibelleProduit);
            this.Panel4.Controls.Add(this.Label29);
            this.Panel4.Controls.Add(this.txtProPrdCodeProduit);
            this.Panel4.Controls.Add(this.Label30);
            this.Panel4.Controls.Add(this.txtProPrdLibelleTypeProduit);
            this.Panel4.Controls.Add(this.Label31);
            this.Panel4.Controls.Add(this.txtProPrdCodeTypeProduit);
            this.Panel4.Controls.Add(this.Label32);
            this.Panel4.Location = new Point(15, 363);
            this.Panel4.Name = "Panel4";
            this.Panel4.Size = new Size(252, 158);
            this.Panel4.TabIndex = 4;
            // 
            // cmdChoixProduitModPro
            // 
            this.cmdChoixProduitModPro.Location = new Point(51, 119);
            this.cmdChoixProduitModPro.Name = "cmdChoixProduitModPro";
            this.cmdChoixProduitModPro.Size = new Size(115, 29);
            this.cmdChoixProduitModPro.TabIndex = 4;
            this.cmdChoixProduitModPro.Text = "Choix du produit";
            this.cmdChoixProduitModPro.UseVisualStyleBackColor = true;
            // 
            // txtProPrdLibelleProduit
            // 
            this.txtProPrdLibelleProduit.Location = new Point(97, 93);
            this.txtProPrdLibelleProduit.Name = "txtProPrdLibelleProduit";
            this.txtProPrdLibelleProduit.ReadOnly = true;
            this.txtProPrdLibelleProduit.Size = new Size(150, 20);
            this.txtProPrdLibelleProduit.TabIndex = 3;
            // 
            // Label29
            // 
            this.Label29.AutoSize = true;
            this.Label29.Location = new Point(9, 95);
            this.Label29.Name = "Label29";
            this.Label29.Size = new Size(72, 13);
            this.Label29.TabIndex = 72;
            this.Label29.Text = "Libellé produit";
            // 
            // txtProPrdCodeProduit
            // 
            this.txtProPrdCodeProduit.Location = new Point(97, 67);
            this.txtProPrdCodeProduit.Name = "txtProPrdCodeProduit";
            this.txtProPrdCodeProduit.ReadOnly = true;
            this.txtProPrdCodeProduit.Size = new Size(150, 20);
            this.txtProPrdCodeProduit.TabIndex = 2;
            // 
            // Label30
            // 
            this.Label30.AutoSize = true;
            this.Label30.Location = new Point(9, 69);
            this.Label30.Name = "Label30";
            this.Label30.Size = new Size(67, 13);
            this.Label30.TabIndex = 70;
            this.Label30.Text = "Code produit";
            // 
            // txtProPrdLibelleTypeProduit
            // 
            this.txtProPrdLibelleTypeProduit.Location = new Point(117, 41);
            this.txtProPrdLibelleTypeProduit.Name = "txtProPrdLibelleTypeProduit";
            this.txtProPrdLibelleTypeProduit.ReadOnly = true;
            this.txtProPrdLibelleTypeProduit.Size = new Size(130, 20);
            this.txtProPrdLibelleTypeProduit.TabIndex = 1;
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.Location = new Point(9, 43);
            this.Label31.Name = "Label31";
            this.Label31.Size = new Size(95, 13);
            this.Label31.TabIndex = 68;
            this.Label31.Text = "Libellé type produit";
            // 
            // txtProPrdCodeTypeProduit
            // 
            this.txtProPrdCodeTypeProduit.Location = new Point(117, 15);
            this.txtProPrdCodeTypeProduit.Name = "txtProPrdCodeTypeProduit";
            this.txtProPrdCodeTypeProduit.ReadOnly = true;
            this.txtProPrdCodeTypeProduit.Size = new Size(130, 20);
            this.txtProPrdCodeTypeProduit.TabIndex = 0;
            // 
            // Label32
            // 
            this.Label32.AutoSize = true;
            this.Label32.Location = new Point(9, 17);
            this.Label32.Name = "Label32";
            this.Label32.Size = new Size(90, 13);
            this.Label32.TabIndex = 66;
            this.Label32.Text = "Code type produit";
            // 
            // txtProNoEnreg
            // 
            this.txtProNoEnreg.Location = new Point(108, 12);
            this.txtProNoEnreg.Name = "txtProNoEnreg";
            this.txtProNoEnreg.ReadOnly = true;
            this.txtProNoEnreg.Size = new Size(87, 20);
            this.txtProNoEnreg.TabIndex = 0;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new Point(25, 14);
            this.Label6.Name = "Label6";
            this.Label6.Size = new Size(64, 13);
            this.Label6.TabIndex = 64;
            this.Label6.Text = "proNoEnreg";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new Point(25, 38);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(30, 13);
            this.Label5.TabIndex = 63;
            this.Label5.Text = "Date";
            // 
            // txtProDate
            // 
            this.txtProDate.Location = new Point(108, 38);
            this.txtProDate.Mask = "00/00/0000";
            this.txtProDate.Name = "txtProDate";
            this.txtProDate.Size = new Size(87, 20);
            this.txtProDate.TabIndex = 1;
            this.txtProDate.ValidatingType = typeof(DateTime);
            // 
            // tabPageEnteteFacture
            // 
            this.tabPageEnteteFacture.Controls.Add(this.cmdDenumeroterFacture);
            this.tabPageEnteteFacture.Controls.Add(this.cmdExtractPdfFacture);
            this.tabPageEnteteFacture.Controls.Add(this.cmdSupprimerFac);
            this.tabPageEnteteFacture.Controls.Add(this.panelFacture);
            this.tabPageEnteteFacture.Controls.Add(this.cmdEnregistrerFac);
            this.tabPageEnteteFacture.Location = new Point(4, 22);
            this.tabPageEnteteFacture.Name = "tabPageEnteteFacture";
            this.tabPageEnteteFacture.Padding = new Padding(3);
            this.tabPageEnteteFacture.Size = new Size(924, 584);
            this.tabPageEnteteFacture.TabIndex = 2;
            this.tabPageEnteteFacture.Text = "Entête facture";
            this.tabPageEnteteFacture.UseVisualStyleBackColor = true;
            // 
            // cmdDenumeroterFacture
            // 
            this.cmdDenumeroterFacture.Location = new Point(405, 549);
            this.cmdDenumeroterFacture.Name = "cmdDenumeroterFacture";
            this.cmdDenumeroterFacture.Size = new Size(101, 29);
            this.cmdDenumeroterFacture.TabIndex = 1;
            this.cmdDenumeroterFacture.Text = "Dénuméroter";
            this.cmdDenumeroterFacture.UseVisualStyleBackColor = true;
            // 
            // cmdExtractPdfFacture
            // 
            this.cmdExtractPdfFacture.Location = new Point(525, 549);
            this.cmdExtractPdfFacture.Name = "cmdExtractPdfFacture";
            this.cmdExtractPdfFacture.Size = new Size(101, 29);
            this.cmdExtractPdfFacture.TabIndex = 2;
            this.cmdExtractPdfFacture.Text = "Extraire PDF";
            this.cmdExtractPdfFacture.UseVisualStyleBackColor = true;
            // 
            // cmdSupprimerFac
            // 
            this.cmdSupprimerFac.Location = new Point(765, 549);
            this.cmdSupprimerFac.Name = "cmdSupprimerFac";
            this.cmdSupprimerFac.Size = new Size(101, 29);
            this.cmdSupprimerFac.TabIndex = 4;
            this.cmdSupprimerFac.Text = "Supprimer";
            this.cmdSupprimerFac.UseVisualStyleBackColor = true;
            // 
            // panelFacture
            // 
            this.panelFacture.Controls.Add(this.cmdImprimerFacture);
            this.panelFacture.Controls.Add(this.cmdAideFacture);
            this.panelFacture.Controls.Add(this.Label115);
            this.panelFacture.Controls.Add(this.cmdChargerDatasFacture);
            this.panelFacture.Controls.Add(this.txtFacNoEnreg);
            this.panelFacture.Controls.Add(this.Label9);
            this.panelFacture.Controls.Add(this.Label8);
            this.panelFacture.Controls.Add(this.TabControlEntFact);
            this.panelFacture.Location = new Point(6, 6);
            this.panelFacture.Name = "panelFacture";
            this.panelFacture.Size = new Size(912, 535);
            this.panelFacture.TabIndex = 0;
            // 
            // cmdImprimerFacture
            // 
            this.cmdImprimerFacture.Location = new Point(363, 52);
            this.cmdImprimerFacture.Name = "cmdImprimerFacture";
            this.cmdImprimerFacture.Size = new Size(98, 29);
            this.cmdImprimerFacture.TabIndex = 6;
            this.cmdImprimerFacture.Text = "Imprimer";
            this.cmdImprimerFacture.UseVisualStyleBackColor = true;
            // 
            // cmdAideFacture
            // 
            this.cmdAideFacture.Location = new Point(211, 57);
            this.cmdAideFacture.Name = "cmdAideFacture";
            this.cmdAideFacture.Size = new Size(24, 19);
            this.cmdAideFacture.TabIndex = 4;
            this.cmdAideFacture.Text = "?";
            this.cmdAideFacture.UseVisualStyleBackColor = true;
            // 
            // Label115
            // 
            this.Label115.AutoSize = true;
            this.Label115.BorderStyle = BorderStyle.FixedSingle;
            this.Label115.Location = new Point(335, 10);
            this.Label115.Name = "Label115";
            this.Label115.Size = new Size(513, 28);
            this.Label115.TabIndex = 1;
            this.Label115.Text = "Ce formulaire doit être utilisé avec l'assistance d'un technicien de Sage Experts-Comptables.\r\nLe bouton Imprimer recalcule les données imprimées, imprime et recharge les données production et facture";
            // 
            // cmdChargerDatasFacture
            // 
            this.cmdChargerDatasFacture.Location = new Point(259, 52);
            this.cmdChargerDatasFacture.Name = "cmdChargerDatasFacture";
            this.cmdChargerDatasFacture.Size = new Size(98, 29);
            this.cmdChargerDatasFacture.TabIndex = 5;
            this.cmdChargerDatasFacture.Text = "&Charger";
            this.cmdChargerDatasFacture.UseVisualStyleBackColor = true;
            // 
            // txtFacNoEnreg
            // 
            this.txtFacNoEnreg.Location = new Point(118, 57);
            this.txtFacNoEnreg.Name = "txtFacNoEnreg";
            this.txtFacNoEnreg.Size = new Size(87, 20);
            this.txtFacNoEnreg.TabIndex = 3;
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new Point(15, 60);
            this.Label9.Name = "Label9";
            this.Label9.Size = new Size(87, 13);
            this.Label9.TabIndex = 2;
            this.Label9.Text = "No enreg facture";
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Font = new Font("Arial", 9.0f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label8.Location = new Point(6, 10);
            this.Label8.Name = "Label8";
            this.Label8.Size = new Size(230, 15);
            this.Label8.TabIndex = 0;
            this.Label8.Text = "Modification des données d'une facture";
            // 
            // TabControlEntFact
            // 
            this.TabControlEntFact.Controls.Add(this.TabPageEntFactDonneesGenerales);
            this.TabControlEntFact.Controls.Add(this.TabPageEntFactReglement);
            this.TabControlEntFact.Controls.Add(this.TabPageEntFactPrlvt);
            this.TabControlEntFact.Controls.Add(this.TabPageEntFactAcompte);
            this.TabControlEntFact.Controls.Add(this.TabPageEntFactDevise);
            this.TabControlEntFact.Controls.Add(this.tabPageEntFacLibModif);
            this.TabControlEntFact.Controls.Add(this.TabPageEntFactControleFacture);
            this.TabControlEntFact.Controls.Add(this.tabPageEntFacLibImpr);
            this.TabControlEntFact.Controls.Add(this.tabPageEntFactDataCalc01);
            this.TabControlEntFact.Controls.Add(this.tabPageEntFactDataCalc02);
            this.TabControlEntFact.Controls.Add(this.tabPageEntFactDataCalc03);
            this.TabControlEntFact.Location = new Point(5, 91);
            this.TabControlEntFact.Name = "TabControlEntFact";
            this.TabControlEntFact.SelectedIndex = 0;
            this.TabControlEntFact.Size = new Size(904, 440);
            this.TabControlEntFact.TabIndex = 7;
            // 
            // TabPageEntFactDonneesGenerales
            // 
            this.TabPageEntFactDonneesGenerales.Controls.Add(this.Panel13);
            this.TabPageEntFactDonneesGenerales.Controls.Add(this.Panel24);
            this.TabPageEntFactDonneesGenerales.Controls.Add(this.Panel17);
            this.TabPageEntFactDonneesGenerales.Controls.Add(this.Panel16);
            this.TabPageEntFactDonneesGenerales.Controls.Add(this.Panel12);
            this.TabPageEntFactDonneesGenerales.Controls.Add(this.Panel11);
            this.TabPageEntFactDonneesGenerales.Controls.Add(this.Panel10);
            this.TabPageEntFactDonneesGenerales.Location = new Point(4, 22);
            this.TabPageEntFactDonneesGenerales.Name = "TabPageEntFactDonneesGenerales";
            this.TabPageEntFactDonneesGenerales.Padding = new Padding(3);
            this.TabPageEntFactDonneesGenerales.Size = new Size(896, 414);
            this.TabPageEntFactDonneesGenerales.TabIndex = 0;
            this.TabPageEntFactDonneesGenerales.Text = "Données générales";
            this.TabPageEntFactDonneesGenerales.UseVisualStyleBackColor = true;
            // 
            // Panel13
            // 
            this.Panel13.BorderStyle = BorderStyle.FixedSingle;
            this.Panel13.Controls.Add(this.Label236);
            this.Panel13.Controls.Add(this.TxtFacAcompte);
            this.Panel13.Controls.Add(this.Label219);
            this.Panel13.Controls.Add(this.txtFactureEstAvoir);
            this.Panel13.Controls.Add(this.Label79);
            this.Panel13.Controls.Add(this.txtFacVerrouillee);
            this.Panel13.Controls.Add(this.Label82);
            this.Panel13.Controls.Add(this.txtFacManuelle);
            this.Panel13.Controls.Add(this.txtFacGuid);
            this.Panel13.Controls.Add(this.Label106);
            this.Panel13.Location = new Point(272, 137);
            this.Panel13.Name = "Panel13";
            this.Panel13.Size = new Size(585, 61);
            this.Panel13.TabIndex = 3;
            // 
            // Label236
            // 
            this.Label236.AutoSize = true;
            this.Label236.Location = new Point(424, 11);
            this.Label236.Name = "Label236";
            this.Label236.Size = new Size(49, 13);
            this.Label236.TabIndex = 12;
            this.Label236.Text = "Acompte";
            // 
            // TxtFacAcompte
            // 
            this.TxtFacAcompte.Location = new Point(515, 8);
            this.TxtFacAcompte.Name = "TxtFacAcompte";
            this.TxtFacAcompte.Size = new Size(51, 20);
            this.TxtFacAcompte.TabIndex = 13;
            // 
            // Label219
            // 
            this.Label219.AutoSize = true;
            this.Label219.Location = new Point(11, 36);
            this.Label219.Name = "Label219";
            this.Label219.Size = new Size(31, 13);
            this.Label219.TabIndex = 4;
            this.Label219.Text = "Avoir";
            // 
            // txtFactureEstAvoir
            // 
            this.txtFactureEstAvoir.Location = new Point(112, 33);
            this.txtFactureEstAvoir.Name = "txtFactureEstAvoir";
            this.txtFactureEstAvoir.Size = new Size(87, 20);
            this.txtFactureEstAvoir.TabIndex = 5;
            // 
            // Label79
            // 
            this.Label79.AutoSize = true;
            this.Label79.Location = new Point(11, 10);
            this.Label79.Name = "Label79";
            this.Label79.Size = new Size(56, 13);
            this.Label79.TabIndex = 0;
            this.Label79.Text = "Verrouillée";
            // 
            // txtFacVerrouillee
            // 
            this.txtFacVerrouillee.Location = new Point(112, 7);
            this.txtFacVerrouillee.Name = "txtFacVerrouillee";
            this.txtFacVerrouillee.Size = new Size(87, 20);
            this.txtFacVerrouillee.TabIndex = 1;
            // 
            // Label82
            // 
            this.Label82.AutoSize = true;
            this.Label82.Location = new Point(222, 10);
            this.Label82.Name = "Label82";
            this.Label82.Size = new Size(50, 13);
            this.Label82.TabIndex = 2;
            this.Label82.Text = "Manuelle";
            // 
            // txtFacManuelle
            // 
            this.txtFacManuelle.Location = new Point(339, 8);
            this.txtFacManuelle.Name = "txtFacManuelle";
            this.txtFacManuelle.Size = new Size(51, 20);
            this.txtFacManuelle.TabIndex = 3;
            // 
            // txtFacGuid
            // 
            this.txtFacGuid.Location = new Point(339, 33);
            this.txtFacGuid.Name = "txtFacGuid";
            this.txtFacGuid.ReadOnly = true;
            this.txtFacGuid.Size = new Size(51, 20);
            this.txtFacGuid.TabIndex = 11;
            // 
            // Label106
            // 
            this.Label106.AutoSize = true;
            this.Label106.Location = new Point(222, 36);
            this.Label106.Name = "Label106";
            this.Label106.Size = new Size(44, 13);
            this.Label106.TabIndex = 10;
            this.Label106.Text = "facGuid";
            // 
            // Panel24
            // 
            this.Panel24.BorderStyle = BorderStyle.FixedSingle;
            this.Panel24.Controls.Add(this.txtFacCodeJournalComptabilisation);
            this.Panel24.Controls.Add(this.Label137);
            this.Panel24.Location = new Point(8, 249);
            this.Panel24.Name = "Panel24";
            this.Panel24.Size = new Size(252, 38);
            this.Panel24.TabIndex = 4;
            // 
            // txtFacCodeJournalComptabilisation
            // 
            this.txtFacCodeJournalComptabilisation.Location = new Point(187, 9);
            this.txtFacCodeJournalComptabilisation.Name = "txtFacCodeJournalComptabilisation";
            this.txtFacCodeJournalComptabilisation.Size = new Size(60, 20);
            this.txtFacCodeJournalComptabilisation.TabIndex = 1;
            // 
            // Label137
            // 
            this.Label137.AutoSize = true;
            this.Label137.Location = new Point(10, 12);
            this.Label137.Name = "Label137";
            this.Label137.Size = new Size(168, 17);
            this.Label137.TabIndex = 0;
            this.Label137.Text = "facCodeJournalComptabilisation";
            this.Label137.UseCompatibleTextRendering = true;
            // 
            // Panel17
            // 
            this.Panel17.BorderStyle = BorderStyle.FixedSingle;
            this.Panel17.Controls.Add(this.txtFacRefGuidDmo);
            this.Panel17.Controls.Add(this.Label235);
            this.Panel17.Controls.Add(this.txtFacNoEnregDmo);
            this.Panel17.Controls.Add(this.Label234);
            this.Panel17.Controls.Add(this.TxtFacRefGuidFacVente);
            this.Panel17.Controls.Add(this.Label225);
            this.Panel17.Controls.Add(this.TxtFacNoEnregFacVente);
            this.Panel17.Controls.Add(this.Label224);
            this.Panel17.Controls.Add(this.txtFacGrpNoEnregDos);
            this.Panel17.Controls.Add(this.lblFacGrpNoEnregDos);
            this.Panel17.Controls.Add(this.txtFacRefGuidGrp);
            this.Panel17.Controls.Add(this.Label107);
            this.Panel17.Controls.Add(this.txtFacNoEnregGrp);
            this.Panel17.Controls.Add(this.Label108);
            this.Panel17.Controls.Add(this.txtFacRefGuidDos);
            this.Panel17.Controls.Add(this.Label110);
            this.Panel17.Controls.Add(this.txtFacNoEnregDos);
            this.Panel17.Controls.Add(this.Label111);
            this.Panel17.Location = new Point(272, 204);
            this.Panel17.Name = "Panel17";
            this.Panel17.Size = new Size(585, 83);
            this.Panel17.TabIndex = 5;
            // 
            // txtFacRefGuidDmo
            // 
            this.txtFacRefGuidDmo.Location = new Point(515, 57);
            this.txtFacRefGuidDmo.Name = "txtFacRefGuidDmo";
            this.txtFacRefGuidDmo.ReadOnly = true;
            this.txtFacRefGuidDmo.Size = new Size(51, 20);
            this.txtFacRefGuidDmo.TabIndex = 19;
            // 
            // Label235
            // 
            this.Label235.AutoSize = true;
            this.Label235.Location = new Point(391, 60);
            this.Label235.Name = "Label235";
            this.Label235.Size = new Size(83, 13);
            this.Label235.TabIndex = 18;
            this.Label235.Text = "facRefGuidDmo";
            // 
            // txtFacNoEnregDmo
            // 
            this.txtFacNoEnregDmo.Location = new Point(515, 31);
            this.txtFacNoEnregDmo.Name = "txtFacNoEnregDmo";
            this.txtFacNoEnregDmo.ReadOnly = true;
            this.txtFacNoEnregDmo.Size = new Size(51, 20);
            this.txtFacNoEnregDmo.TabIndex = 17;
            // 
            // Label234
            // 
            this.Label234.AutoSize = true;
            this.Label234.Location = new Point(388, 34);
            this.Label234.Name = "Label234";
            this.Label234.Size = new Size(86, 13);
            this.Label234.TabIndex = 16;
            this.Label234.Text = "facNoEnregDmo";
            // 
            // TxtFacRefGuidFacVente
            // 
            this.TxtFacRefGuidFacVente.Location = new Point(124, 56);
            this.TxtFacRefGuidFacVente.Name = "TxtFacRefGuidFacVente";
            this.TxtFacRefGuidFacVente.ReadOnly = true;
            this.TxtFacRefGuidFacVente.Size = new Size(51, 20);
            this.TxtFacRefGuidFacVente.TabIndex = 15;
            // 
            // Label225
            // 
            this.Label225.AutoSize = true;
            this.Label225.Location = new Point(11, 58);
            this.Label225.Name = "Label225";
            this.Label225.Size = new Size(107, 13);
            this.Label225.TabIndex = 14;
            this.Label225.Text = "facRefGuidFacVente";
            // 
            // TxtFacNoEnregFacVente
            // 
            this.TxtFacNoEnregFacVente.Location = new Point(304, 56);
            this.TxtFacNoEnregFacVente.Name = "TxtFacNoEnregFacVente";
            this.TxtFacNoEnregFacVente.ReadOnly = true;
            this.TxtFacNoEnregFacVente.Size = new Size(51, 20);
            this.TxtFacNoEnregFacVente.TabIndex = 13;
            // 
            // Label224
            // 
            this.Label224.AutoSize = true;
            this.Label224.Location = new Point(192, 59);
            this.Label224.Name = "Label224";
            this.Label224.Size = new Size(110, 13);
            this.Label224.TabIndex = 12;
            this.Label224.Text = "facNoEnregFacVente";
            // 
            // txtFacGrpNoEnregDos
            // 
            this.txtFacGrpNoEnregDos.Location = new Point(515, 6);
            this.txtFacGrpNoEnregDos.Name = "txtFacGrpNoEnregDos";
            this.txtFacGrpNoEnregDos.ReadOnly = true;
            this.txtFacGrpNoEnregDos.Size = new Size(51, 20);
            this.txtFacGrpNoEnregDos.TabIndex = 5;
            // 
            // lblFacGrpNoEnregDos
            // 
            this.lblFacGrpNoEnregDos.AutoSize = true;
            this.lblFacGrpNoEnregDos.Location = new Point(388, 8);
            this.lblFacGrpNoEnregDos.Name = "lblFacGrpNoEnregDos";
            this.lblFacGrpNoEnregDos.Size = new Size(100, 13);
            this.lblFacGrpNoEnregDos.TabIndex = 4;
            this.lblFacGrpNoEnregDos.Text = "facGrpNoEnregDos";
            // 
            // txtFacRefGuidGrp
            // 
            this.txtFacRefGuidGrp.Location = new Point(304, 30);
            this.txtFacRefGuidGrp.Name = "txtFacRefGuidGrp";
            this.txtFacRefGuidGrp.ReadOnly = true;
            this.txtFacRefGuidGrp.Size = new Size(51, 20);
            this.txtFacRefGuidGrp.TabIndex = 9;
            // 
            // Label107
            // 
            this.Label107.AutoSize = true;
            this.Label107.Location = new Point(192, 34);
            this.Label107.Name = "Label107";
            this.Label107.Size = new Size(78, 13);
            this.Label107.TabIndex = 8;
            this.Label107.Text = "facRefGuidGrp";
            // 
            // txtFacNoEnregGrp
            // 
            this.txtFacNoEnregGrp.Location = new Point(304, 5);
            this.txtFacNoEnregGrp.Name = "txtFacNoEnregGrp";
            this.txtFacNoEnregGrp.ReadOnly = true;
            this.txtFacNoEnregGrp.Size = new Size(51, 20);
            this.txtFacNoEnregGrp.TabIndex = 3;
            // 
            // Label108
            // 
            this.Label108.AutoSize = true;
            this.Label108.Location = new Point(192, 8);
            this.Label108.Name = "Label108";
            this.Label108.Size = new Size(81, 13);
            this.Label108.TabIndex = 2;
            this.Label108.Text = "facNoEnregGrp";
            // 
            // txtFacRefGuidDos
            // 
            this.txtFacRefGuidDos.Location = new Point(124, 30);
            this.txtFacRefGuidDos.Name = "txtFacRefGuidDos";
            this.txtFacRefGuidDos.ReadOnly = true;
            this.txtFacRefGuidDos.Size = new Size(51, 20);
            this.txtFacRefGuidDos.TabIndex = 7;
            // 
            // Label110
            // 
            this.Label110.AutoSize = true;
            this.Label110.Location = new Point(11, 33);
            this.Label110.Name = "Label110";
            this.Label110.Size = new Size(80, 13);
            this.Label110.TabIndex = 6;
            this.Label110.Text = "facRefGuidDos";
            // 
            // txtFacNoEnregDos
            // 
            this.txtFacNoEnregDos.Location = new Point(124, 3);
            this.txtFacNoEnregDos.Name = "txtFacNoEnregDos";
            this.txtFacNoEnregDos.ReadOnly = true;
            this.txtFacNoEnregDos.Size = new Size(51, 20);
            this.txtFacNoEnregDos.TabIndex = 1;
            // 
            // Label111
            // 
            this.Label111.AutoSize = true;
            this.Label111.Location = new Point(10, 8);
            this.Label111.Name = "Label111";
            this.Label111.Size = new Size(83, 13);
            this.Label111.TabIndex = 0;
            this.Label111.Text = "facNoEnregDos";
            // 
            // Panel16
            // 
            this.Panel16.BorderStyle = BorderStyle.FixedSingle;
            this.Panel16.Controls.Add(this.txtFacDatasCalculeesFactureTVA);
            this.Panel16.Controls.Add(this.Label218);
            this.Panel16.Controls.Add(this.txtFacPdfFactureElectronique);
            this.Panel16.Controls.Add(this.lblFacPdfFactureElectronique);
            this.Panel16.Controls.Add(this.txtFacDatasCalculeesRenseignees);
            this.Panel16.Controls.Add(this.Label94);
            this.Panel16.Controls.Add(this.txtFacLigneFactureTPSansNomCollabo);
            this.Panel16.Controls.Add(this.Label96);
            this.Panel16.Controls.Add(this.txtFacAvecNoTVAIntra);
            this.Panel16.Controls.Add(this.Label97);
            this.Panel16.Controls.Add(this.txtFacImprAnnexeRARAFO);
            this.Panel16.Controls.Add(this.Label90);
            this.Panel16.Controls.Add(this.txtFacMoyPai100);
            this.Panel16.Controls.Add(this.Label91);
            this.Panel16.Controls.Add(this.txtFacRepriseAN);
            this.Panel16.Controls.Add(this.Label92);
            this.Panel16.Controls.Add(this.txtFacLimiterFraisComplAuxFO_AC);
            this.Panel16.Controls.Add(this.Label93);
            this.Panel16.Location = new Point(9, 299);
            this.Panel16.Name = "Panel16";
            this.Panel16.Size = new Size(848, 90);
            this.Panel16.TabIndex = 6;
            // 
            // txtFacDatasCalculeesFactureTVA
            // 
            this.txtFacDatasCalculeesFactureTVA.Location = new Point(737, 57);
            this.txtFacDatasCalculeesFactureTVA.Name = "txtFacDatasCalculeesFactureTVA";
            this.txtFacDatasCalculeesFactureTVA.Size = new Size(60, 20);
            this.txtFacDatasCalculeesFactureTVA.TabIndex = 17;
            // 
            // Label218
            // 
            this.Label218.AutoSize = true;
            this.Label218.Location = new Point(564, 60);
            this.Label218.Name = "Label218";
            this.Label218.Size = new Size(153, 13);
            this.Label218.TabIndex = 16;
            this.Label218.Text = "facDatasCalculeesFactureTVA";
            // 
            // txtFacPdfFactureElectronique
            // 
            this.txtFacPdfFactureElectronique.Location = new Point(737, 5);
            this.txtFacPdfFactureElectronique.Name = "txtFacPdfFactureElectronique";
            this.txtFacPdfFactureElectronique.Size = new Size(60, 20);
            this.txtFacPdfFactureElectronique.TabIndex = 5;
            // 
            // lblFacPdfFactureElectronique
            // 
            this.lblFacPdfFactureElectronique.AutoSize = true;
            this.lblFacPdfFactureElectronique.Location = new Point(565, 9);
            this.lblFacPdfFactureElectronique.Name = "lblFacPdfFactureElectronique";
            this.lblFacPdfFactureElectronique.Size = new Size(133, 13);
            this.lblFacPdfFactureElectronique.TabIndex = 4;
            this.lblFacPdfFactureElectronique.Text = "facPdfFactureElectronique";
            // 
            // txtFacDatasCalculeesRenseignees
            // 
            this.txtFacDatasCalculeesRenseignees.Location = new Point(737, 31);
            this.txtFacDatasCalculeesRenseignees.Name = "txtFacDatasCalculeesRenseignees";
            this.txtFacDatasCalculeesRenseignees.Size = new Size(60, 20);
            this.txtFacDatasCalculeesRenseignees.TabIndex = 11;
            // 
            // Label94
            // 
            this.Label94.AutoSize = true;
            this.Label94.Location = new Point(564, 34);
            this.Label94.Name = "Label94";
            this.Label94.Size = new Size(158, 13);
            this.Label94.TabIndex = 10;
            this.Label94.Text = "facDatasCalculeesRenseignees";
            // 
            // txtFacLigneFactureTPSansNomCollabo
            // 
            this.txtFacLigneFactureTPSansNomCollabo.Location = new Point(211, 31);
            this.txtFacLigneFactureTPSansNomCollabo.Name = "txtFacLigneFactureTPSansNomCollabo";
            this.txtFacLigneFactureTPSansNomCollabo.Size = new Size(59, 20);
            this.txtFacLigneFactureTPSansNomCollabo.TabIndex = 7;
            // 
            // Label96
            // 
            this.Label96.AutoSize = true;
            this.Label96.Location = new Point(8, 34);
            this.Label96.Name = "Label96";
            this.Label96.Size = new Size(179, 13);
            this.Label96.TabIndex = 6;
            this.Label96.Text = "facLigneFactureTPSansNomCollabo";
            // 
            // txtFacAvecNoTVAIntra
            // 
            this.txtFacAvecNoTVAIntra.Location = new Point(479, 5);
            this.txtFacAvecNoTVAIntra.Name = "txtFacAvecNoTVAIntra";
            this.txtFacAvecNoTVAIntra.Size = new Size(59, 20);
            this.txtFacAvecNoTVAIntra.TabIndex = 3;
            // 
            // Label97
            // 
            this.Label97.AutoSize = true;
            this.Label97.Location = new Point(313, 9);
            this.Label97.Name = "Label97";
            this.Label97.Size = new Size(103, 13);
            this.Label97.TabIndex = 2;
            this.Label97.Text = "facAvecNoTVAIntra";
            // 
            // txtFacImprAnnexeRARAFO
            // 
            this.txtFacImprAnnexeRARAFO.Location = new Point(211, 59);
            this.txtFacImprAnnexeRARAFO.Name = "txtFacImprAnnexeRARAFO";
            this.txtFacImprAnnexeRARAFO.Size = new Size(60, 20);
            this.txtFacImprAnnexeRARAFO.TabIndex = 13;
            // 
            // Label90
            // 
            this.Label90.AutoSize = true;
            this.Label90.Location = new Point(8, 62);
            this.Label90.Name = "Label90";
            this.Label90.Size = new Size(122, 13);
            this.Label90.TabIndex = 12;
            this.Label90.Text = "facImprAnnexeRARAFO";
            // 
            // txtFacMoyPai100
            // 
            this.txtFacMoyPai100.Location = new Point(479, 31);
            this.txtFacMoyPai100.Name = "txtFacMoyPai100";
            this.txtFacMoyPai100.Size = new Size(60, 20);
            this.txtFacMoyPai100.TabIndex = 9;
            // 
            // Label91
            // 
            this.Label91.AutoSize = true;
            this.Label91.Location = new Point(313, 34);
            this.Label91.Name = "Label91";
            this.Label91.Size = new Size(75, 13);
            this.Label91.TabIndex = 8;
            this.Label91.Text = "facMoyPai100";
            // 
            // txtFacRepriseAN
            // 
            this.txtFacRepriseAN.Location = new Point(479, 59);
            this.txtFacRepriseAN.Name = "txtFacRepriseAN";
            this.txtFacRepriseAN.Size = new Size(59, 20);
            this.txtFacRepriseAN.TabIndex = 15;
            // 
            // Label92
            // 
            this.Label92.AutoSize = true;
            this.Label92.Location = new Point(313, 62);
            this.Label92.Name = "Label92";
            this.Label92.Size = new Size(73, 13);
            this.Label92.TabIndex = 14;
            this.Label92.Text = "facRepriseAN";
            // 
            // txtFacLimiterFraisComplAuxFO_AC
            // 
            this.txtFacLimiterFraisComplAuxFO_AC.Location = new Point(211, 5);
            this.txtFacLimiterFraisComplAuxFO_AC.Name = "txtFacLimiterFraisComplAuxFO_AC";
            this.txtFacLimiterFraisComplAuxFO_AC.Size = new Size(59, 20);
            this.txtFacLimiterFraisComplAuxFO_AC.TabIndex = 1;
            // 
            // Label93
            // 
            this.Label93.AutoSize = true;
            this.Label93.Location = new Point(8, 9);
            this.Label93.Name = "Label93";
            this.Label93.Size = new Size(155, 13);
            this.Label93.TabIndex = 0;
            this.Label93.Text = "facLimiterFraisComplAuxFO_AC";
            // 
            // Panel12
            // 
            this.Panel12.BorderStyle = BorderStyle.FixedSingle;
            this.Panel12.Controls.Add(this.Label22);
            this.Panel12.Controls.Add(this.txtFacDateFacture);
            this.Panel12.Controls.Add(this.txtFacNumeroPiece);
            this.Panel12.Controls.Add(this.Label80);
            this.Panel12.Controls.Add(this.txtFacNumeroFacture);
            this.Panel12.Controls.Add(this.Label81);
            this.Panel12.Controls.Add(this.txtFacEtat);
            this.Panel12.Controls.Add(this.Label83);
            this.Panel12.Controls.Add(this.txtFacCodeSectionAnalytique);
            this.Panel12.Controls.Add(this.Label84);
            this.Panel12.Controls.Add(this.txtFacCompteClient);
            this.Panel12.Controls.Add(this.Label85);
            this.Panel12.Controls.Add(this.txtFacRegroupement);
            this.Panel12.Controls.Add(this.lblRegroupement);
            this.Panel12.Location = new Point(272, 6);
            this.Panel12.Name = "Panel12";
            this.Panel12.Size = new Size(585, 121);
            this.Panel12.TabIndex = 1;
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.Location = new Point(8, 16);
            this.Label22.Name = "Label22";
            this.Label22.Size = new Size(66, 13);
            this.Label22.TabIndex = 0;
            this.Label22.Text = "Date facture";
            // 
            // txtFacDateFacture
            // 
            this.txtFacDateFacture.Location = new Point(112, 14);
            this.txtFacDateFacture.Mask = "00/00/0000";
            this.txtFacDateFacture.Name = "txtFacDateFacture";
            this.txtFacDateFacture.Size = new Size(87, 20);
            this.txtFacDateFacture.TabIndex = 1;
            this.txtFacDateFacture.ValidatingType = typeof(DateTime);
            // 
            // txtFacNumeroPiece
            // 
            this.txtFacNumeroPiece.Location = new Point(340, 41);
            this.txtFacNumeroPiece.Name = "txtFacNumeroPiece";
            this.txtFacNumeroPiece.Size = new Size(100, 20);
            this.txtFacNumeroPiece.TabIndex = 7;
            // 
            // Label80
            // 
            this.Label80.AutoSize = true;
            this.Label80.Location = new Point(222, 45);
            this.Label80.Name = "Label80";
            this.Label80.Size = new Size(73, 13);
            this.Label80.TabIndex = 6;
            this.Label80.Text = "Numéro pièce";
            // 
            // txtFacNumeroFacture
            // 
            this.txtFacNumeroFacture.Location = new Point(340, 15);
            this.txtFacNumeroFacture.Name = "txtFacNumeroFacture";
            this.txtFacNumeroFacture.Size = new Size(100, 20);
            this.txtFacNumeroFacture.TabIndex = 3;
            // 
            // Label81
            // 
            this.Label81.AutoSize = true;
            this.Label81.Location = new Point(222, 17);
            this.Label81.Name = "Label81";
            this.Label81.Size = new Size(80, 13);
            this.Label81.TabIndex = 2;
            this.Label81.Text = "Numéro facture";
            // 
            // txtFacEtat
            // 
            this.txtFacEtat.Location = new Point(340, 66);
            this.txtFacEtat.Name = "txtFacEtat";
            this.txtFacEtat.Size = new Size(100, 20);
            this.txtFacEtat.TabIndex = 11;
            // 
            // Label83
            // 
            this.Label83.AutoSize = true;
            this.Label83.Location = new Point(222, 71);
            this.Label83.Name = "Label83";
            this.Label83.Size = new Size(62, 13);
            this.Label83.TabIndex = 10;
            this.Label83.Text = "Etat facture";
            // 
            // txtFacCodeSectionAnalytique
            // 
            this.txtFacCodeSectionAnalytique.Location = new Point(112, 92);
            this.txtFacCodeSectionAnalytique.Name = "txtFacCodeSectionAnalytique";
            this.txtFacCodeSectionAnalytique.Size = new Size(87, 20);
            this.txtFacCodeSectionAnalytique.TabIndex = 13;
            // 
            // Label84
            // 
            this.Label84.AutoSize = true;
            this.Label84.Location = new Point(9, 94);
            this.Label84.Name = "Label84";
            this.Label84.Size = new Size(94, 13);
            this.Label84.TabIndex = 12;
            this.Label84.Text = "Section analytique";
            // 
            // txtFacCompteClient
            // 
            this.txtFacCompteClient.Location = new Point(112, 66);
            this.txtFacCompteClient.Name = "txtFacCompteClient";
            this.txtFacCompteClient.Size = new Size(87, 20);
            this.txtFacCompteClient.TabIndex = 9;
            // 
            // Label85
            // 
            this.Label85.AutoSize = true;
            this.Label85.Location = new Point(8, 69);
            this.Label85.Name = "Label85";
            this.Label85.Size = new Size(71, 13);
            this.Label85.TabIndex = 8;
            this.Label85.Text = "Compte client";
            // 
            // txtFacRegroupement
            // 
            this.txtFacRegroupement.Location = new Point(112, 42);
            this.txtFacRegroupement.Name = "txtFacRegroupement";
            this.txtFacRegroupement.Size = new Size(87, 20);
            this.txtFacRegroupement.TabIndex = 5;
            // 
            // lblRegroupement
            // 
            this.lblRegroupement.AutoSize = true;
            this.lblRegroupement.Location = new Point(8, 43);
            this.lblRegroupement.Name = "lblRegroupement";
            this.lblRegroupement.Size = new Size(77, 13);
            this.lblRegroupement.TabIndex = 4;
            this.lblRegroupement.Text = "Regroupement";
            // 
            // Panel11
            // 
            this.Panel11.BorderStyle = BorderStyle.FixedSingle;
            this.Panel11.Controls.Add(this.dbcFacDosChoixDossier);
            this.Panel11.Controls.Add(this.txtFacLibelleDossier);
            this.Panel11.Controls.Add(this.Label10);
            this.Panel11.Controls.Add(this.txtFacCodeDossier);
            this.Panel11.Controls.Add(this.Label13);
            this.Panel11.Location = new Point(8, 162);
            this.Panel11.Name = "Panel11";
            this.Panel11.Size = new Size(252, 80);
            this.Panel11.TabIndex = 2;
            // 
            // dbcFacDosChoixDossier
            // 
            this.dbcFacDosChoixDossier.FormattingEnabled = true;
            this.dbcFacDosChoixDossier.Location = new Point(12, 3);
            this.dbcFacDosChoixDossier.Name = "dbcFacDosChoixDossier";
            this.dbcFacDosChoixDossier.Size = new Size(235, 21);
            this.dbcFacDosChoixDossier.TabIndex = 0;
            // 
            // txtFacLibelleDossier
            // 
            this.txtFacLibelleDossier.Location = new Point(117, 54);
            this.txtFacLibelleDossier.Name = "txtFacLibelleDossier";
            this.txtFacLibelleDossier.ReadOnly = true;
            this.txtFacLibelleDossier.Size = new Size(130, 20);
            this.txtFacLibelleDossier.TabIndex = 4;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new Point(9, 56);
            this.Label10.Name = "Label10";
            this.Label10.Size = new Size(73, 13);
            this.Label10.TabIndex = 3;
            this.Label10.Text = "Libellé dossier";
            // 
            // txtFacCodeDossier
            // 
            this.txtFacCodeDossier.Location = new Point(117, 29);
            this.txtFacCodeDossier.Name = "txtFacCodeDossier";
            this.txtFacCodeDossier.ReadOnly = true;
            this.txtFacCodeDossier.Size = new Size(130, 20);
            this.txtFacCodeDossier.TabIndex = 2;
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new Point(9, 32);
            this.Label13.Name = "Label13";
            this.Label13.Size = new Size(68, 13);
            this.Label13.TabIndex = 1;
            this.Label13.Text = "Code dossier";
            // 
            // Panel10
            // 
            this.Panel10.BorderStyle = BorderStyle.FixedSingle;
            this.Panel10.Controls.Add(this.cmdChoixGroupeFacture);
            this.Panel10.Controls.Add(this.txtFacLibelleGroupe);
            this.Panel10.Controls.Add(this.Label23);
            this.Panel10.Controls.Add(this.txtFacCodeGroupe);
            this.Panel10.Controls.Add(this.Label70);
            this.Panel10.Controls.Add(this.txtFacLibelleEntite);
            this.Panel10.Controls.Add(this.Label71);
            this.Panel10.Controls.Add(this.txtFacCodeEntite);
            this.Panel10.Controls.Add(this.Label72);
            this.Panel10.Location = new Point(8, 6);
            this.Panel10.Name = "Panel10";
            this.Panel10.Size = new Size(252, 149);
            this.Panel10.TabIndex = 0;
            // 
            // cmdChoixGroupeFacture
            // 
            this.cmdChoixGroupeFacture.Location = new Point(63, 111);
            this.cmdChoixGroupeFacture.Name = "cmdChoixGroupeFacture";
            this.cmdChoixGroupeFacture.Size = new Size(115, 29);
            this.cmdChoixGroupeFacture.TabIndex = 8;
            this.cmdChoixGroupeFacture.Text = "Choix du groupe";
            this.cmdChoixGroupeFacture.UseVisualStyleBackColor = true;
            // 
            // txtFacLibelleGroupe
            // 
            this.txtFacLibelleGroupe.Location = new Point(97, 85);
            this.txtFacLibelleGroupe.Name = "txtFacLibelleGroupe";
            this.txtFacLibelleGroupe.ReadOnly = true;
            this.txtFacLibelleGroupe.Size = new Size(150, 20);
            this.txtFacLibelleGroupe.TabIndex = 7;
            // 
            // Label23
            // 
            this.Label23.AutoSize = true;
            this.Label23.Location = new Point(9, 87);
            this.Label23.Name = "Label23";
            this.Label23.Size = new Size(73, 13);
            this.Label23.TabIndex = 6;
            this.Label23.Text = "Libellé groupe";
            // 
            // txtFacCodeGroupe
            // 
            this.txtFacCodeGroupe.Location = new Point(97, 59);
            this.txtFacCodeGroupe.Name = "txtFacCodeGroupe";
            this.txtFacCodeGroupe.ReadOnly = true;
            this.txtFacCodeGroupe.Size = new Size(150, 20);
            this.txtFacCodeGroupe.TabIndex = 5;
            // 
            // Label70
            // 
            this.Label70.AutoSize = true;
            this.Label70.Location = new Point(9, 61);
            this.Label70.Name = "Label70";
            this.Label70.Size = new Size(68, 13);
            this.Label70.TabIndex = 4;
            this.Label70.Text = "Code groupe";
            // 
            // txtFacLibelleEntite
            // 
            this.txtFacLibelleEntite.Location = new Point(97, 33);
            this.txtFacLibelleEntite.Name = "txtFacLibelleEntite";
            this.txtFacLibelleEntite.ReadOnly = true;
            this.txtFacLibelleEntite.Size = new Size(150, 20);
            this.txtFacLibelleEntite.TabIndex = 3;
            // 
            // Label71
            // 
            this.Label71.AutoSize = true;
            this.Label71.Location = new Point(9, 35);
            this.Label71.Name = "Label71";
            this.Label71.Size = new Size(66, 13);
            this.Label71.TabIndex = 2;
            this.Label71.Text = "Libellé entité";
            // 
            // txtFacCodeEntite
            // 
            this.txtFacCodeEntite.Location = new Point(97, 7);
            this.txtFacCodeEntite.Name = "txtFacCodeEntite";
            this.txtFacCodeEntite.ReadOnly = true;
        }
    }
}
