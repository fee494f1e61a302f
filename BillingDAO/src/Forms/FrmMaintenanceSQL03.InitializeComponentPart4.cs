/*
 * Positions, sizes and labels the form's controls, then nests them in panels, group boxes and tab
 * pages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL03 : Form
    {
        #region InitializeComponent subset (partie 4)

        /// <summary>
        /// Each Controls.Add puts a control inside its container, and TabIndex sets the keyboard
        /// order within that container.
        /// </summary>
        private void InitializeComponentPart4()
        {
            txtLfiNombre.Location = new Point(295, 122);
            txtLfiNombre.Name = "txtLfiNombre";
            txtLfiNombre.Size = new Size(87, 20);
            txtLfiNombre.TabIndex = 11;

            txtLfiNoEnreg.Location = new Point(108, 46);
            txtLfiNoEnreg.Name = "txtLfiNoEnreg";
            txtLfiNoEnreg.ReadOnly = true;
            txtLfiNoEnreg.Size = new Size(87, 20);
            txtLfiNoEnreg.TabIndex = 1;

            Label207.AutoSize = true;
            Label207.Location = new Point(227, 125);
            Label207.Name = "Label207";
            Label207.Size = new Size(44, 13);
            Label207.TabIndex = 10;
            Label207.Text = "Nombre";

            Label202.AutoSize = true;
            Label202.Location = new Point(22, 126);
            Label202.Name = "Label202";
            Label202.Size = new Size(69, 13);
            Label202.TabIndex = 8;
            Label202.Text = "Montant total";

            txtLfiRang.Enabled = false;
            txtLfiRang.Location = new Point(343, 82);
            txtLfiRang.Name = "txtLfiRang";
            txtLfiRang.Size = new Size(87, 20);
            txtLfiRang.TabIndex = 5;

            Label205.AutoSize = true;
            Label205.Location = new Point(22, 86);
            Label205.Name = "Label205";
            Label205.Size = new Size(50, 13);
            Label205.TabIndex = 2;
            Label205.Text = "lfiAnnexe";

            Label206.AutoSize = true;
            Label206.Location = new Point(260, 85);
            Label206.Name = "Label206";
            Label206.Size = new Size(40, 13);
            Label206.TabIndex = 4;
            Label206.Text = "lfiRang";

            txtLfiAnnexe.Enabled = false;
            txtLfiAnnexe.Location = new Point(108, 82);
            txtLfiAnnexe.Name = "txtLfiAnnexe";
            txtLfiAnnexe.ReadOnly = true;
            txtLfiAnnexe.Size = new Size(87, 20);
            txtLfiAnnexe.TabIndex = 3;

            tabPageLigneFactureImpr.Controls.Add(cmdEnregistrerLfi);
            tabPageLigneFactureImpr.Controls.Add(Panel2);
            tabPageLigneFactureImpr.Location = new Point(4, 22);
            tabPageLigneFactureImpr.Name = "tabPageLigneFactureImpr";
            tabPageLigneFactureImpr.Padding = new Padding(3);
            tabPageLigneFactureImpr.Size = new Size(924, 584);
            tabPageLigneFactureImpr.TabIndex = 8;
            tabPageLigneFactureImpr.Text = "Lignes imprimées";
            tabPageLigneFactureImpr.UseVisualStyleBackColor = true;

            cmdEnregistrerLfi.Enabled = false;
            cmdEnregistrerLfi.Location = new Point(609, 543);
            cmdEnregistrerLfi.Name = "cmdEnregistrerLfi";
            cmdEnregistrerLfi.Size = new Size(101, 29);
            cmdEnregistrerLfi.TabIndex = 1;
            cmdEnregistrerLfi.Text = "Enregistrer";
            cmdEnregistrerLfi.UseVisualStyleBackColor = true;

            txtFaaGuid.Location = new Point(420, 9);
            txtFaaGuid.Name = "txtFaaGuid";
            txtFaaGuid.ReadOnly = true;
            txtFaaGuid.Size = new Size(51, 20);
            txtFaaGuid.TabIndex = 4;

            Panel27.BorderStyle = BorderStyle.FixedSingle;
            Panel27.Controls.Add(txtFaaRefGuidLfa);
            Panel27.Controls.Add(Label149);
            Panel27.Controls.Add(txtFaaNoEnregLfa);
            Panel27.Controls.Add(Label151);
            Panel27.Controls.Add(txtFaaRefGuidCaf);
            Panel27.Controls.Add(Label152);
            Panel27.Controls.Add(txtFaaNoEnregCaf);
            Panel27.Controls.Add(Label153);
            Panel27.Controls.Add(txtFaaGuid);
            Panel27.Controls.Add(Label154);
            Panel27.Location = new Point(316, 130);
            Panel27.Name = "Panel27";
            Panel27.Size = new Size(501, 69);
            Panel27.TabIndex = 4;

            Label154.AutoSize = true;
            Label154.Location = new Point(332, 12);
            Label154.Name = "Label154";
            Label154.Size = new Size(44, 13);
            Label154.TabIndex = 78;
            Label154.Text = "faaGuid";

            txtFaaNbreEnregSelect.Location = new Point(97, 23);
            txtFaaNbreEnregSelect.Name = "txtFaaNbreEnregSelect";
            txtFaaNbreEnregSelect.Size = new Size(57, 20);
            txtFaaNbreEnregSelect.TabIndex = 2;

            cmdFaaEnregPcdt.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            cmdFaaEnregPcdt.Location = new Point(55, 18);
            cmdFaaEnregPcdt.Name = "cmdFaaEnregPcdt";
            cmdFaaEnregPcdt.Size = new Size(35, 27);
            cmdFaaEnregPcdt.TabIndex = 1;
            cmdFaaEnregPcdt.Text = "<";
            cmdFaaEnregPcdt.UseVisualStyleBackColor = true;

            cmdFaaFinEnreg.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            cmdFaaFinEnreg.Location = new Point(201, 18);
            cmdFaaFinEnreg.Name = "cmdFaaFinEnreg";
            cmdFaaFinEnreg.Size = new Size(35, 27);
            cmdFaaFinEnreg.TabIndex = 4;
            cmdFaaFinEnreg.Text = ">|";
            cmdFaaFinEnreg.UseVisualStyleBackColor = true;

            cmdFaaDebutEnreg.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            cmdFaaDebutEnreg.Location = new Point(14, 18);
            cmdFaaDebutEnreg.Name = "cmdFaaDebutEnreg";
            cmdFaaDebutEnreg.Size = new Size(35, 27);
            cmdFaaDebutEnreg.TabIndex = 0;
            cmdFaaDebutEnreg.Text = "|<";
            cmdFaaDebutEnreg.UseVisualStyleBackColor = true;

            cmdFaaEnregSvt.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            cmdFaaEnregSvt.Location = new Point(160, 18);
            cmdFaaEnregSvt.Name = "cmdFaaEnregSvt";
            cmdFaaEnregSvt.Size = new Size(35, 27);
            cmdFaaEnregSvt.TabIndex = 3;
            cmdFaaEnregSvt.Text = ">";
            cmdFaaEnregSvt.UseVisualStyleBackColor = true;

            Label237.AutoSize = true;
            Label237.Location = new Point(241, 85);
            Label237.Name = "Label237";
            Label237.Size = new Size(161, 13);
            Label237.TabIndex = 104;
            Label237.Text = "Montant HT en devise étrangère";

            grpSelecteurEnregFaa.Controls.Add(cmdFaaFinEnreg);
            grpSelecteurEnregFaa.Controls.Add(cmdFaaDebutEnreg);
            grpSelecteurEnregFaa.Controls.Add(txtFaaNbreEnregSelect);
            grpSelecteurEnregFaa.Controls.Add(cmdFaaEnregPcdt);
            grpSelecteurEnregFaa.Controls.Add(cmdFaaEnregSvt);
            grpSelecteurEnregFaa.Location = new Point(612, 483);
            grpSelecteurEnregFaa.Name = "grpSelecteurEnregFaa";
            grpSelecteurEnregFaa.Size = new Size(248, 51);
            grpSelecteurEnregFaa.TabIndex = 0;
            grpSelecteurEnregFaa.TabStop = false;
            grpSelecteurEnregFaa.Text = "Sélecteur d'enregistrement :";

            txtFaaMontantHT.Location = new Point(360, 51);
            txtFaaMontantHT.Name = "txtFaaMontantHT";
            txtFaaMontantHT.Size = new Size(76, 20);
            txtFaaMontantHT.TabIndex = 2;

            Panel25.Controls.Add(TxtFaaMontantHTEnDeviseEtrangere);
            Panel25.Controls.Add(Label237);
            Panel25.Controls.Add(grpSelecteurEnregFaa);
            Panel25.Controls.Add(Panel27);
            Panel25.Controls.Add(txtFaaMontantHT);
            Panel25.Controls.Add(Label148);
            Panel25.Controls.Add(txtFaaLibelle);
            Panel25.Controls.Add(Label147);
            Panel25.Controls.Add(Panel26);
            Panel25.Controls.Add(txtFaaNoEnreg);
            Panel25.Controls.Add(Label138);
            Panel25.Location = new Point(6, 6);
            Panel25.Name = "Panel25";
            Panel25.Size = new Size(873, 540);
            Panel25.TabIndex = 108;

            TxtFaaMontantHTEnDeviseEtrangere.Location = new Point(408, 82);
            TxtFaaMontantHTEnDeviseEtrangere.Name = "TxtFaaMontantHTEnDeviseEtrangere";
            TxtFaaMontantHTEnDeviseEtrangere.Size = new Size(76, 20);
            TxtFaaMontantHTEnDeviseEtrangere.TabIndex = 103;

            Label148.AutoSize = true;
            Label148.Location = new Point(241, 51);
            Label148.Name = "Label148";
            Label148.Size = new Size(64, 13);
            Label148.TabIndex = 102;
            Label148.Text = "Montant HT";

            tabPageAnnexeFacture.Controls.Add(Panel25);
            tabPageAnnexeFacture.Controls.Add(cmdSupprimerFaa);
            tabPageAnnexeFacture.Controls.Add(cmdEnregistrerFaa);
            tabPageAnnexeFacture.Location = new Point(4, 22);
            tabPageAnnexeFacture.Name = "tabPageAnnexeFacture";
            tabPageAnnexeFacture.Padding = new Padding(3);
            tabPageAnnexeFacture.Size = new Size(924, 584);
            tabPageAnnexeFacture.TabIndex = 4;
            tabPageAnnexeFacture.Text = "Annexe facture";
            tabPageAnnexeFacture.UseVisualStyleBackColor = true;

            txtFacDateReglement.Location = new Point(224, 18);
            txtFacDateReglement.Mask = "00/00/0000";
            txtFacDateReglement.Name = "txtFacDateReglement";
            txtFacDateReglement.Size = new Size(93, 20);
            txtFacDateReglement.TabIndex = 1;
            txtFacDateReglement.ValidatingType = typeof(DateTime);

            txtProForfaitActivite.Location = new Point(330, 65);
            txtProForfaitActivite.Name = "txtProForfaitActivite";
            txtProForfaitActivite.Size = new Size(41, 20);
            txtProForfaitActivite.TabIndex = 7;

            txtProGuidRefTP.Location = new Point(327, 191);
            txtProGuidRefTP.Name = "txtProGuidRefTP";
            txtProGuidRefTP.ReadOnly = true;
            txtProGuidRefTP.Size = new Size(51, 20);
            txtProGuidRefTP.TabIndex = 47;

            Label176.AutoSize = true;
            Label176.Location = new Point(217, 194);
            Label176.Name = "Label176";
            Label176.Size = new Size(75, 13);
            Label176.TabIndex = 46;
            Label176.Text = "proGuidRefTP";

            txtProMisNoEnregMim.Location = new Point(136, 81);
            txtProMisNoEnregMim.Name = "txtProMisNoEnregMim";
            txtProMisNoEnregMim.ReadOnly = true;
            txtProMisNoEnregMim.Size = new Size(51, 20);
            txtProMisNoEnregMim.TabIndex = 19;

            Label174.AutoSize = true;
            Label174.Location = new Point(15, 84);
            Label174.Name = "Label174";
            Label174.Size = new Size(83, 13);
            Label174.TabIndex = 18;
            Label174.Text = "misNoEnregMim";

            txtProDateFacturationUlterieure.Location = new Point(168, 195);
            txtProDateFacturationUlterieure.Mask = "00/00/0000";
            txtProDateFacturationUlterieure.Name = "txtProDateFacturationUlterieure";
            txtProDateFacturationUlterieure.Size = new Size(87, 20);
            txtProDateFacturationUlterieure.TabIndex = 35;
            txtProDateFacturationUlterieure.ValidatingType = typeof(DateTime);

            txtProCollaboDateHeureXML.Location = new Point(98, 348);
            txtProCollaboDateHeureXML.Name = "txtProCollaboDateHeureXML";
            txtProCollaboDateHeureXML.Size = new Size(476, 20);
            txtProCollaboDateHeureXML.TabIndex = 41;

            Label87.AutoSize = true;
            Label87.Location = new Point(10, 350);
            Label87.Name = "Label87";
            Label87.Size = new Size(81, 13);
            Label87.TabIndex = 40;
            Label87.Text = "DateHeureXML";

            txtProQuantiteForfaitActivite.Location = new Point(514, 68);
            txtProQuantiteForfaitActivite.Name = "txtProQuantiteForfaitActivite";
            txtProQuantiteForfaitActivite.Size = new Size(41, 20);
            txtProQuantiteForfaitActivite.TabIndex = 9;

            Label117.AutoSize = true;
            Label117.Location = new Point(386, 69);
            Label117.Name = "Label117";
            Label117.Size = new Size(113, 13);
            Label117.TabIndex = 8;
            Label117.Text = "Quantite forfait activite";

            txtProRefGuidAnp.Location = new Point(519, 143);
            txtProRefGuidAnp.Name = "txtProRefGuidAnp";
            txtProRefGuidAnp.ReadOnly = true;
            txtProRefGuidAnp.Size = new Size(51, 20);
            txtProRefGuidAnp.TabIndex = 37;

            txtProRefGuidTag.Location = new Point(327, 143);
            txtProRefGuidTag.Name = "txtProRefGuidTag";
            txtProRefGuidTag.ReadOnly = true;
            txtProRefGuidTag.Size = new Size(51, 20);
            txtProRefGuidTag.TabIndex = 35;

            txtProRefGuidTac.Location = new Point(136, 151);
            txtProRefGuidTac.Name = "txtProRefGuidTac";
            txtProRefGuidTac.ReadOnly = true;
            txtProRefGuidTac.Size = new Size(51, 20);
            txtProRefGuidTac.TabIndex = 33;

            Label173.AutoSize = true;
            Label173.Location = new Point(386, 149);
            Label173.Name = "Label173";
            Label173.Size = new Size(81, 13);
            Label173.TabIndex = 26;
            Label173.Text = "Ligne à facturer";

            Label168.AutoSize = true;
            Label168.Location = new Point(404, 169);
            Label168.Name = "Label168";
            Label168.Size = new Size(83, 13);
            Label168.TabIndex = 42;
            Label168.Text = "proNoEnregAnp";

            Label156.AutoSize = true;
            Label156.Location = new Point(217, 169);
            Label156.Name = "Label156";
            Label156.Size = new Size(83, 13);
            Label156.TabIndex = 40;
            Label156.Text = "proNoEnregTag";

            txtProLigneAFacturerAnp.Location = new Point(514, 146);
            txtProLigneAFacturerAnp.Name = "txtProLigneAFacturerAnp";
            txtProLigneAFacturerAnp.Size = new Size(41, 20);
            txtProLigneAFacturerAnp.TabIndex = 27;

            Label155.AutoSize = true;
            Label155.Location = new Point(15, 176);
            Label155.Name = "Label155";
            Label155.Size = new Size(83, 13);
            Label155.TabIndex = 38;
            Label155.Text = "proNoEnregTac";

            txtProNoEnregAnp.Location = new Point(519, 165);
            txtProNoEnregAnp.Name = "txtProNoEnregAnp";
            txtProNoEnregAnp.ReadOnly = true;
            txtProNoEnregAnp.Size = new Size(51, 20);
            txtProNoEnregAnp.TabIndex = 43;

            Label116.AutoSize = true;
            Label116.Location = new Point(404, 146);
            Label116.Name = "Label116";
            Label116.Size = new Size(80, 13);
            Label116.TabIndex = 36;
            Label116.Text = "proRefGuidAnp";

            Label95.AutoSize = true;
            Label95.Location = new Point(217, 146);
            Label95.Name = "Label95";
            Label95.Size = new Size(80, 13);
            Label95.TabIndex = 34;
            Label95.Text = "proRefGuidTag";

            Label98.AutoSize = true;
            Label98.Location = new Point(15, 154);
            Label98.Name = "Label98";
            Label98.Size = new Size(80, 13);
            Label98.TabIndex = 32;
            Label98.Text = "proRefGuidTac";

            txtProJustificatifFM.Location = new Point(514, 192);
            txtProJustificatifFM.Name = "txtProJustificatifFM";
            txtProJustificatifFM.Size = new Size(41, 20);
            txtProJustificatifFM.TabIndex = 37;

            Label217.AutoSize = true;
            Label217.Location = new Point(386, 195);
            Label217.Name = "Label217";
            Label217.Size = new Size(71, 13);
            Label217.TabIndex = 36;
            Label217.Text = "Justificatif FM";

            txtProNoEnregTac.Location = new Point(136, 173);
            txtProNoEnregTac.Name = "txtProNoEnregTac";
            txtProNoEnregTac.ReadOnly = true;
            txtProNoEnregTac.Size = new Size(51, 20);
            txtProNoEnregTac.TabIndex = 39;

            Label171.AutoSize = true;
            Label171.Location = new Point(10, 198);
            Label171.Name = "Label171";
            Label171.Size = new Size(129, 13);
            Label171.TabIndex = 34;
            Label171.Text = "Date facturation ultérieure";

            txtProNoEnregTag.Location = new Point(327, 165);
            txtProNoEnregTag.Name = "txtProNoEnregTag";
            txtProNoEnregTag.ReadOnly = true;
            txtProNoEnregTag.Size = new Size(51, 20);
            txtProNoEnregTag.TabIndex = 41;

            txtProRefLigCollabo.BackColor = SystemColors.Control;
            txtProRefLigCollabo.Location = new Point(519, 191);
            txtProRefLigCollabo.Name = "txtProRefLigCollabo";
            txtProRefLigCollabo.Size = new Size(51, 20);
            txtProRefLigCollabo.TabIndex = 49;

            Label118.AutoSize = true;
            Label118.Location = new Point(213, 72);
            Label118.Name = "Label118";
            Label118.Size = new Size(73, 13);
            Label118.TabIndex = 6;
            Label118.Text = "Forfait activité";

            txtProNomSite.Location = new Point(283, 169);
            txtProNomSite.Name = "txtProNomSite";
            txtProNomSite.Size = new Size(88, 20);
            txtProNomSite.TabIndex = 31;

            Label69.AutoSize = true;
            Label69.Location = new Point(213, 172);
            Label69.Name = "Label69";
            Label69.Size = new Size(48, 13);
            Label69.TabIndex = 30;
            Label69.Text = "Nom site";

            txtProNoEnregLfa.Location = new Point(138, 169);
            txtProNoEnregLfa.Name = "txtProNoEnregLfa";
            txtProNoEnregLfa.Size = new Size(68, 20);
            txtProNoEnregLfa.TabIndex = 29;

            Label53.AutoSize = true;
            Label53.Location = new Point(10, 171);
            Label53.Name = "Label53";
            Label53.Size = new Size(112, 13);
            Label53.TabIndex = 28;
            Label53.Text = "No enreg ligne facture";

            Panel8.BorderStyle = BorderStyle.FixedSingle;
            Panel8.Controls.Add(dbcProColChoixCollabo);
            Panel8.Controls.Add(txtProColNomCollabo);
            Panel8.Controls.Add(Label49);
            Panel8.Controls.Add(txtProColCodeCollabo);
            Panel8.Controls.Add(Label50);
            Panel8.Location = new Point(271, 239);
            Panel8.Name = "Panel8";
            Panel8.Size = new Size(230, 91);
            Panel8.TabIndex = 39;

            dbcProColChoixCollabo.FormattingEnabled = true;
            dbcProColChoixCollabo.Location = new Point(12, 3);
            dbcProColChoixCollabo.Name = "dbcProColChoixCollabo";
            dbcProColChoixCollabo.Size = new Size(204, 21);
            dbcProColChoixCollabo.TabIndex = 0;

            txtProColNomCollabo.Location = new Point(117, 57);
            txtProColNomCollabo.Name = "txtProColNomCollabo";
            txtProColNomCollabo.ReadOnly = true;
            txtProColNomCollabo.Size = new Size(99, 20);
            txtProColNomCollabo.TabIndex = 4;

            Label49.AutoSize = true;
            Label49.Location = new Point(9, 59);
            Label49.Name = "Label49";
            Label49.Size = new Size(101, 13);
            Label49.TabIndex = 3;
            Label49.Text = "Libellé collaborateur";

            txtProColCodeCollabo.Location = new Point(117, 30);
            txtProColCodeCollabo.Name = "txtProColCodeCollabo";
            txtProColCodeCollabo.ReadOnly = true;
            txtProColCodeCollabo.Size = new Size(99, 20);
            txtProColCodeCollabo.TabIndex = 2;

            Label50.AutoSize = true;
            Label50.Location = new Point(9, 33);
            Label50.Name = "Label50";
            Label50.Size = new Size(96, 13);
            Label50.TabIndex = 1;
            Label50.Text = "Code collaborateur";

            Panel7.BorderStyle = BorderStyle.FixedSingle;
            Panel7.Controls.Add(dbcProCafChoixCategorie);
            Panel7.Controls.Add(txtProCafLibelleCategorie);
            Panel7.Controls.Add(Label51);
            Panel7.Controls.Add(txtProCafCodeCategorie);
            Panel7.Controls.Add(Label52);
            Panel7.Location = new Point(13, 239);
            Panel7.Name = "Panel7";
            Panel7.Size = new Size(230, 91);
            Panel7.TabIndex = 38;

            dbcProCafChoixCategorie.FormattingEnabled = true;
            dbcProCafChoixCategorie.Location = new Point(12, 3);
            dbcProCafChoixCategorie.Name = "dbcProCafChoixCategorie";
            dbcProCafChoixCategorie.Size = new Size(204, 21);
            dbcProCafChoixCategorie.TabIndex = 0;

            txtProCafLibelleCategorie.Location = new Point(117, 57);
            txtProCafLibelleCategorie.Name = "txtProCafLibelleCategorie";
            txtProCafLibelleCategorie.ReadOnly = true;
            txtProCafLibelleCategorie.Size = new Size(99, 20);
            txtProCafLibelleCategorie.TabIndex = 4;

            Label51.AutoSize = true;
            Label51.Location = new Point(9, 59);
            Label51.Name = "Label51";
            Label51.Size = new Size(84, 13);
            Label51.TabIndex = 3;
            Label51.Text = "Libellé catégorie";

            txtProCafCodeCategorie.Location = new Point(117, 30);
            txtProCafCodeCategorie.Name = "txtProCafCodeCategorie";
            txtProCafCodeCategorie.ReadOnly = true;
            txtProCafCodeCategorie.Size = new Size(99, 20);
            txtProCafCodeCategorie.TabIndex = 2;

            Label52.AutoSize = true;
            Label52.Location = new Point(9, 33);
            Label52.Name = "Label52";
            Label52.Size = new Size(79, 13);
            Label52.TabIndex = 1;
            Label52.Text = "Code catégorie";

            txtProEtatEnCours.Location = new Point(514, 169);
            txtProEtatEnCours.Name = "txtProEtatEnCours";
            txtProEtatEnCours.Size = new Size(41, 20);
            txtProEtatEnCours.TabIndex = 33;

            Label46.AutoSize = true;
            Label46.Location = new Point(386, 172);
            Label46.Name = "Label46";
            Label46.Size = new Size(70, 13);
            Label46.TabIndex = 32;
            Label46.Text = "Etat en cours";

            txtProLigneFacturee.Location = new Point(514, 122);
            txtProLigneFacturee.Name = "txtProLigneFacturee";
            txtProLigneFacturee.Size = new Size(41, 20);
            txtProLigneFacturee.TabIndex = 21;

            Label47.AutoSize = true;
            Label47.Location = new Point(386, 125);
            Label47.Name = "Label47";
            Label47.Size = new Size(75, 13);
            Label47.TabIndex = 20;
            Label47.Text = "Ligne facturée";

            txtProLigneNonFacturable.Location = new Point(514, 96);
            txtProLigneNonFacturable.Name = "txtProLigneNonFacturable";
            txtProLigneNonFacturable.Size = new Size(41, 20);
            txtProLigneNonFacturable.TabIndex = 15;

            Label48.AutoSize = true;
            Label48.Location = new Point(386, 98);
            Label48.Name = "Label48";
            Label48.Size = new Size(104, 13);
            Label48.TabIndex = 14;
            Label48.Text = "Ligne non facturable";

            tabPageLigneProduction02.Controls.Add(Panel9);
            tabPageLigneProduction02.Location = new Point(4, 22);
            tabPageLigneProduction02.Name = "tabPageLigneProduction02";
            tabPageLigneProduction02.Padding = new Padding(3);
            tabPageLigneProduction02.Size = new Size(603, 408);
            tabPageLigneProduction02.TabIndex = 1;
            tabPageLigneProduction02.Text = "Autres données";
            tabPageLigneProduction02.UseVisualStyleBackColor = true;

            Panel9.BorderStyle = BorderStyle.FixedSingle;
            Panel9.Controls.Add(txtProGuidRefTP);
            Panel9.Controls.Add(Label176);
            Panel9.Controls.Add(txtProMisNoEnregMim);
            Panel9.Controls.Add(Label174);
            Panel9.Controls.Add(txtProRefGuidAnp);
            Panel9.Controls.Add(txtProRefGuidTag);
            Panel9.Controls.Add(txtProRefGuidTac);
            Panel9.Controls.Add(Label168);
            Panel9.Controls.Add(Label156);
            Panel9.Controls.Add(Label155);
            Panel9.Controls.Add(txtProNoEnregAnp);
            Panel9.Controls.Add(Label116);
            Panel9.Controls.Add(txtProNoEnregTag);
            Panel9.Controls.Add(Label95);
            Panel9.Controls.Add(txtProNoEnregTac);
            Panel9.Controls.Add(Label98);
            Panel9.Controls.Add(txtProRefLigCollabo);
            Panel9.Controls.Add(Label88);
            Panel9.Controls.Add(txtProNoEnregProTP);
            Panel9.Controls.Add(Label89);
            Panel9.Controls.Add(txtProPrdNoEnregCaf);
            Panel9.Controls.Add(Label68);
            Panel9.Controls.Add(txtProRefGuidLfa);
            Panel9.Controls.Add(Label67);
            Panel9.Controls.Add(txtProRefGuidCol);
            Panel9.Controls.Add(Label63);
            Panel9.Controls.Add(txtProNoEnregCol);
            Panel9.Controls.Add(Label64);
            Panel9.Controls.Add(txtProRefGuidPrd);
            Panel9.Controls.Add(Label65);
            Panel9.Controls.Add(txtProNoEnregPrd);
            Panel9.Controls.Add(Label66);
            Panel9.Controls.Add(txtProRefGuidCaf);
            Panel9.Controls.Add(Label54);
            Panel9.Controls.Add(txtProNoEnregCaf);
            Panel9.Controls.Add(Label55);
            Panel9.Controls.Add(txtProGuid);
            Panel9.Controls.Add(Label56);
            Panel9.Controls.Add(txtProRefGuidMis);
            Panel9.Controls.Add(Label57);
            Panel9.Controls.Add(txtProNoEnregMis);
            Panel9.Controls.Add(Label58);
            Panel9.Controls.Add(txtProMisNoEnregDos);
            Panel9.Controls.Add(Label59);
            Panel9.Controls.Add(txtProMisNoEnregMic);
            Panel9.Controls.Add(Label60);
            Panel9.Controls.Add(txtProGrpNoEnregDos);
            Panel9.Controls.Add(Label61);
            Panel9.Controls.Add(txtProMisNoEnregGrp);
            Panel9.Controls.Add(Label62);
            Panel9.Location = new Point(6, 13);
            Panel9.Name = "Panel9";
            Panel9.Size = new Size(591, 299);
            Panel9.TabIndex = 0;

            Label88.AutoSize = true;
            Label88.Location = new Point(404, 194);
            Label88.Name = "Label88";
            Label88.Size = new Size(88, 13);
            Label88.TabIndex = 48;
            Label88.Text = "proRefLigCollabo";

            txtProNoEnregProTP.Location = new Point(136, 199);
            txtProNoEnregProTP.Name = "txtProNoEnregProTP";
            txtProNoEnregProTP.ReadOnly = true;
            txtProNoEnregProTP.Size = new Size(51, 20);
            txtProNoEnregProTP.TabIndex = 45;

            Label89.AutoSize = true;
            Label89.Location = new Point(15, 202);
            Label89.Name = "Label89";
            Label89.Size = new Size(94, 13);
            Label89.TabIndex = 44;
            Label89.Text = "proNoEnregProTP";

            txtProPrdNoEnregCaf.Location = new Point(519, 119);
            txtProPrdNoEnregCaf.Name = "txtProPrdNoEnregCaf";
            txtProPrdNoEnregCaf.ReadOnly = true;
            txtProPrdNoEnregCaf.Size = new Size(51, 20);
            txtProPrdNoEnregCaf.TabIndex = 31;

            Label68.AutoSize = true;
            Label68.Location = new Point(404, 123);
            Label68.Name = "Label68";
            Label68.Size = new Size(80, 13);
            Label68.TabIndex = 30;
            Label68.Text = "prdNoEnregCaf";

            txtProRefGuidLfa.Location = new Point(327, 119);
            txtProRefGuidLfa.Name = "txtProRefGuidLfa";
            txtProRefGuidLfa.ReadOnly = true;
            txtProRefGuidLfa.Size = new Size(51, 20);
            txtProRefGuidLfa.TabIndex = 29;

            Label67.AutoSize = true;
            Label67.Location = new Point(217, 123);
            Label67.Name = "Label67";
            Label67.Size = new Size(76, 13);
            Label67.TabIndex = 28;
            Label67.Text = "proRefGuidLfa";

            txtProRefGuidCol.Location = new Point(519, 93);
            txtProRefGuidCol.Name = "txtProRefGuidCol";
            txtProRefGuidCol.ReadOnly = true;
            txtProRefGuidCol.Size = new Size(51, 20);
            txtProRefGuidCol.TabIndex = 23;

            Label63.AutoSize = true;
            Label63.Location = new Point(404, 97);
            Label63.Name = "Label63";
            Label63.Size = new Size(76, 13);
            Label63.TabIndex = 22;
            Label63.Text = "proRefGuidCol";

            txtProNoEnregCol.Location = new Point(519, 67);
            txtProNoEnregCol.Name = "txtProNoEnregCol";
            txtProNoEnregCol.ReadOnly = true;
            txtProNoEnregCol.Size = new Size(51, 20);
            txtProNoEnregCol.TabIndex = 17;

            Label64.AutoSize = true;
            Label64.Location = new Point(404, 71);
            Label64.Name = "Label64";
            Label64.Size = new Size(79, 13);
            Label64.TabIndex = 16;
            Label64.Text = "proNoEnregCol";

            txtProRefGuidPrd.Location = new Point(519, 38);
            txtProRefGuidPrd.Name = "txtProRefGuidPrd";
            txtProRefGuidPrd.ReadOnly = true;
            txtProRefGuidPrd.Size = new Size(51, 20);
            txtProRefGuidPrd.TabIndex = 11;

            Label65.AutoSize = true;
            Label65.Location = new Point(404, 42);
            Label65.Name = "Label65";
            Label65.Size = new Size(77, 13);
            Label65.TabIndex = 10;
            Label65.Text = "proRefGuidPrd";

            txtProNoEnregPrd.Location = new Point(519, 11);
            txtProNoEnregPrd.Name = "txtProNoEnregPrd";
            txtProNoEnregPrd.ReadOnly = true;
            txtProNoEnregPrd.Size = new Size(51, 20);
            txtProNoEnregPrd.TabIndex = 5;

            Label66.AutoSize = true;
            Label66.Location = new Point(404, 15);
            Label66.Name = "Label66";
            Label66.Size = new Size(80, 13);
            Label66.TabIndex = 4;
            Label66.Text = "proNoEnregPrd";

            txtProRefGuidCaf.Location = new Point(327, 93);
            txtProRefGuidCaf.Name = "txtProRefGuidCaf";
            txtProRefGuidCaf.ReadOnly = true;
            txtProRefGuidCaf.Size = new Size(51, 20);
            txtProRefGuidCaf.TabIndex = 21;

            Label54.AutoSize = true;
            Label54.Location = new Point(217, 97);
            Label54.Name = "Label54";
            Label54.Size = new Size(77, 13);
            Label54.TabIndex = 20;
            Label54.Text = "proRefGuidCaf";

            txtProNoEnregCaf.Location = new Point(327, 67);
            txtProNoEnregCaf.Name = "txtProNoEnregCaf";
            txtProNoEnregCaf.ReadOnly = true;
            txtProNoEnregCaf.Size = new Size(51, 20);
            txtProNoEnregCaf.TabIndex = 15;

            Label55.AutoSize = true;
            Label55.Location = new Point(217, 71);
            Label55.Name = "Label55";
            Label55.Size = new Size(80, 13);
            Label55.TabIndex = 14;
            Label55.Text = "proNoEnregCaf";

            txtProGuid.Location = new Point(136, 128);
            txtProGuid.Name = "txtProGuid";
            txtProGuid.ReadOnly = true;
            txtProGuid.Size = new Size(51, 20);
            txtProGuid.TabIndex = 27;

            Label56.AutoSize = true;
            Label56.Location = new Point(15, 131);
            Label56.Name = "Label56";
            Label56.Size = new Size(44, 13);
            Label56.TabIndex = 26;
            Label56.Text = "proGuid";

            txtProRefGuidMis.Location = new Point(327, 38);
            txtProRefGuidMis.Name = "txtProRefGuidMis";
            txtProRefGuidMis.ReadOnly = true;
            txtProRefGuidMis.Size = new Size(51, 20);
            txtProRefGuidMis.TabIndex = 9;

            Label57.AutoSize = true;
            Label57.Location = new Point(217, 42);
            Label57.Name = "Label57";
            Label57.Size = new Size(77, 13);
            Label57.TabIndex = 8;
            Label57.Text = "proRefGuidMis";

            txtProNoEnregMis.Location = new Point(327, 11);
            txtProNoEnregMis.Name = "txtProNoEnregMis";
            txtProNoEnregMis.ReadOnly = true;
            txtProNoEnregMis.Size = new Size(51, 20);
            txtProNoEnregMis.TabIndex = 3;

            Label58.AutoSize = true;
            Label58.Location = new Point(217, 15);
            Label58.Name = "Label58";
            Label58.Size = new Size(80, 13);
            Label58.TabIndex = 2;
            Label58.Text = "proNoEnregMis";

            txtProMisNoEnregDos.Location = new Point(136, 105);
            txtProMisNoEnregDos.Name = "txtProMisNoEnregDos";
            txtProMisNoEnregDos.ReadOnly = true;
            txtProMisNoEnregDos.Size = new Size(51, 20);
            txtProMisNoEnregDos.TabIndex = 25;

            Label59.AutoSize = true;
            Label59.Location = new Point(15, 108);
            Label59.Name = "Label59";
            Label59.Size = new Size(83, 13);
            Label59.TabIndex = 24;
            Label59.Text = "misNoEnregDos";

            txtProMisNoEnregMic.Location = new Point(136, 58);
            txtProMisNoEnregMic.Name = "txtProMisNoEnregMic";
            txtProMisNoEnregMic.ReadOnly = true;
            txtProMisNoEnregMic.Size = new Size(51, 20);
            txtProMisNoEnregMic.TabIndex = 13;

            Label60.AutoSize = true;
            Label60.Location = new Point(15, 61);
            Label60.Name = "Label60";
            Label60.Size = new Size(81, 13);
            Label60.TabIndex = 12;
            Label60.Text = "misNoEnregMic";

            txtProGrpNoEnregDos.Location = new Point(136, 34);
            txtProGrpNoEnregDos.Name = "txtProGrpNoEnregDos";
            txtProGrpNoEnregDos.ReadOnly = true;
            txtProGrpNoEnregDos.Size = new Size(51, 20);
            txtProGrpNoEnregDos.TabIndex = 7;

            Label61.AutoSize = true;
            Label61.Location = new Point(15, 37);
            Label61.Name = "Label61";
            Label61.Size = new Size(83, 13);
            Label61.TabIndex = 6;
            Label61.Text = "grpNoEnregDos";

            txtProMisNoEnregGrp.Location = new Point(136, 11);
            txtProMisNoEnregGrp.Name = "txtProMisNoEnregGrp";
            txtProMisNoEnregGrp.ReadOnly = true;
            txtProMisNoEnregGrp.Size = new Size(51, 20);
            txtProMisNoEnregGrp.TabIndex = 1;

            Label62.AutoSize = true;
            Label62.Location = new Point(15, 14);
            Label62.Name = "Label62";
            Label62.Size = new Size(81, 13);
            Label62.TabIndex = 0;
            Label62.Text = "misNoEnregGrp";

            Label239.AutoSize = true;
            Label239.Location = new Point(12, 65);
            Label239.Name = "Label239";
            Label239.Size = new Size(187, 13);
            Label239.TabIndex = 5;
            Label239.Text = "Montant acompte en devise étrangère";

            cmdProFinEnreg.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            cmdProFinEnreg.Location = new Point(201, 18);
            cmdProFinEnreg.Name = "cmdProFinEnreg";
            cmdProFinEnreg.Size = new Size(35, 27);
            cmdProFinEnreg.TabIndex = 4;
            cmdProFinEnreg.Text = ">|";
            cmdProFinEnreg.UseVisualStyleBackColor = true;

            cmdProDebutEnreg.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            cmdProDebutEnreg.Location = new Point(14, 18);
            cmdProDebutEnreg.Name = "cmdProDebutEnreg";
            cmdProDebutEnreg.Size = new Size(35, 27);
            cmdProDebutEnreg.TabIndex = 0;
            cmdProDebutEnreg.Text = "|<";
            cmdProDebutEnreg.UseVisualStyleBackColor = true;

            txtProNbreEnregSelect.Location = new Point(97, 23);
            txtProNbreEnregSelect.Name = "txtProNbreEnregSelect";
            txtProNbreEnregSelect.Size = new Size(57, 20);
            txtProNbreEnregSelect.TabIndex = 2;

            cmdProEnregSvt.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            cmdProEnregSvt.Location = new Point(160, 18);
            cmdProEnregSvt.Name = "cmdProEnregSvt";
            cmdProEnregSvt.Size = new Size(35, 27);
            cmdProEnregSvt.TabIndex = 3;
            cmdProEnregSvt.Text = ">";
            cmdProEnregSvt.UseVisualStyleBackColor = true;

            cmdProEnregPcdt.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            cmdProEnregPcdt.Location = new Point(55, 18);
            cmdProEnregPcdt.Name = "cmdProEnregPcdt";
            cmdProEnregPcdt.Size = new Size(35, 27);
            cmdProEnregPcdt.TabIndex = 1;
            cmdProEnregPcdt.Text = "<";
            cmdProEnregPcdt.UseVisualStyleBackColor = true;

            grpSelecteurEnregPro.Controls.Add(cmdProFinEnreg);
            grpSelecteurEnregPro.Controls.Add(cmdProDebutEnreg);
            grpSelecteurEnregPro.Controls.Add(txtProNbreEnregSelect);
            grpSelecteurEnregPro.Controls.Add(cmdProEnregSvt);
            grpSelecteurEnregPro.Controls.Add(cmdProEnregPcdt);
            grpSelecteurEnregPro.Location = new Point(612, 483);
            grpSelecteurEnregPro.Name = "grpSelecteurEnregPro";
            grpSelecteurEnregPro.Size = new Size(248, 51);
            grpSelecteurEnregPro.TabIndex = 5;
            grpSelecteurEnregPro.TabStop = false;
            grpSelecteurEnregPro.Text = "Sélecteur d'enregistrement :";

            txtProCommentaireFacturation.AcceptsReturn = true;
            txtProCommentaireFacturation.BackColor = SystemColors.Window;
            txtProCommentaireFacturation.Cursor = Cursors.IBeam;
            txtProCommentaireFacturation.ForeColor = SystemColors.WindowText;
            txtProCommentaireFacturation.Location = new Point(6, 38);
            txtProCommentaireFacturation.MaxLength = 0;
            txtProCommentaireFacturation.Multiline = true;
            txtProCommentaireFacturation.Name = "txtProCommentaireFacturation";
            txtProCommentaireFacturation.RightToLeft = RightToLeft.No;
            txtProCommentaireFacturation.ScrollBars = ScrollBars.Both;
            txtProCommentaireFacturation.Size = new Size(586, 162);
            txtProCommentaireFacturation.TabIndex = 4;

            Label172.BackColor = SystemColors.Control;
            Label172.Cursor = Cursors.Default;
            Label172.ForeColor = SystemColors.ControlText;
            Label172.Location = new Point(10, 13);
            Label172.Name = "Label172";
            Label172.RightToLeft = RightToLeft.No;
            Label172.Size = new Size(123, 22);
            Label172.TabIndex = 3;
            Label172.Text = "Commentaire facture";

            tabPageLigneProduction03.Controls.Add(txtProCommentaireFacturation);
            tabPageLigneProduction03.Controls.Add(Label172);
            tabPageLigneProduction03.Location = new Point(4, 22);
            tabPageLigneProduction03.Name = "tabPageLigneProduction03";
            tabPageLigneProduction03.Padding = new Padding(3);
            tabPageLigneProduction03.Size = new Size(603, 408);
            tabPageLigneProduction03.TabIndex = 2;
            tabPageLigneProduction03.Text = "Commentaire facturation";
            tabPageLigneProduction03.UseVisualStyleBackColor = true;

            txtProNonRevalorisable.Location = new Point(330, 144);
            txtProNonRevalorisable.Name = "txtProNonRevalorisable";
            txtProNonRevalorisable.Size = new Size(41, 20);
            txtProNonRevalorisable.TabIndex = 25;

            Label3.AutoSize = true;
            Label3.BorderStyle = BorderStyle.FixedSingle;
            Label3.Location = new Point(24, 86);
            Label3.Name = "Label3";
            Label3.Size = new Size(441, 15);
            Label3.TabIndex = 42;
            Label3.Text = "Ce formulaire doit être utilisé avec l'assistance d'un technicien de Exemplo Logiciels.";

            txtProNoEnregProd.Location = new Point(211, 187);
            txtProNoEnregProd.Mask = "9999999999";
            txtProNoEnregProd.Name = "txtProNoEnregProd";
            txtProNoEnregProd.Size = new Size(85, 20);
            txtProNoEnregProd.TabIndex = 9;

            Label86.BackColor = SystemColors.Control;
            Label86.Cursor = Cursors.Default;
            Label86.ForeColor = SystemColors.ControlText;
            Label86.Location = new Point(23, 190);
            Label86.Name = "Label86";
            Label86.RightToLeft = RightToLeft.No;
            Label86.Size = new Size(192, 20);
            Label86.TabIndex = 129;
            Label86.Text = "No enregistrement (proNoEnreg)";

            Panel1.BorderStyle = BorderStyle.FixedSingle;
            Panel1.Controls.Add(cmdChoixProduitSelProd);
            Panel1.Controls.Add(txtLibelleProduitSelProd);
            Panel1.Controls.Add(Label17);
            Panel1.Controls.Add(txtCodeProduitSelProd);
            Panel1.Controls.Add(Label21);
            Panel1.Controls.Add(txtLibelleTypeProduitSelProd);
            Panel1.Controls.Add(Label75);
            Panel1.Controls.Add(txtCodeTypeProduitSelProd);
            Panel1.Controls.Add(Label76);
            Panel1.Location = new Point(376, 153);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(268, 158);
            Panel1.TabIndex = 10;

            cmdChoixProduitSelProd.Location = new Point(75, 119);
            cmdChoixProduitSelProd.Name = "cmdChoixProduitSelProd";
            cmdChoixProduitSelProd.Size = new Size(115, 29);
            cmdChoixProduitSelProd.TabIndex = 4;
            cmdChoixProduitSelProd.Text = "Choix du produit";
            cmdChoixProduitSelProd.UseVisualStyleBackColor = true;

            txtLibelleProduitSelProd.Location = new Point(97, 93);
            txtLibelleProduitSelProd.Name = "txtLibelleProduitSelProd";
            txtLibelleProduitSelProd.ReadOnly = true;
            txtLibelleProduitSelProd.Size = new Size(150, 20);
            txtLibelleProduitSelProd.TabIndex = 3;

            Label17.AutoSize = true;
            Label17.Location = new Point(9, 95);
            Label17.Name = "Label17";
            Label17.Size = new Size(72, 13);
            Label17.TabIndex = 72;
            Label17.Text = "Libellé produit";

            txtCodeProduitSelProd.Location = new Point(97, 67);
            txtCodeProduitSelProd.Name = "txtCodeProduitSelProd";
            txtCodeProduitSelProd.ReadOnly = true;
            txtCodeProduitSelProd.Size = new Size(150, 20);
            txtCodeProduitSelProd.TabIndex = 2;

            Label21.AutoSize = true;
            Label21.Location = new Point(9, 69);
            Label21.Name = "Label21";
            Label21.Size = new Size(67, 13);
            Label21.TabIndex = 70;
            Label21.Text = "Code produit";

            txtLibelleTypeProduitSelProd.Location = new Point(117, 41);
            txtLibelleTypeProduitSelProd.Name = "txtLibelleTypeProduitSelProd";
            txtLibelleTypeProduitSelProd.ReadOnly = true;
            txtLibelleTypeProduitSelProd.Size = new Size(130, 20);
            txtLibelleTypeProduitSelProd.TabIndex = 1;

            Label75.AutoSize = true;
            Label75.Location = new Point(9, 43);
            Label75.Name = "Label75";
            Label75.Size = new Size(95, 13);
            Label75.TabIndex = 68;
            Label75.Text = "Libellé type produit";

            txtCodeTypeProduitSelProd.Location = new Point(117, 15);
            txtCodeTypeProduitSelProd.Name = "txtCodeTypeProduitSelProd";
            txtCodeTypeProduitSelProd.ReadOnly = true;
            txtCodeTypeProduitSelProd.Size = new Size(130, 20);
            txtCodeTypeProduitSelProd.TabIndex = 0;

            Label76.AutoSize = true;
            Label76.Location = new Point(9, 17);
            Label76.Name = "Label76";
            Label76.Size = new Size(90, 13);
            Label76.TabIndex = 66;
            Label76.Text = "Code type produit";

            Label7.AutoSize = true;
            Label7.Location = new Point(373, 115);
            Label7.Name = "Label7";
            Label7.Size = new Size(52, 13);
            Label7.TabIndex = 72;
            Label7.Text = "Catégorie";

            dbcCodeCategorieSelProd.FormattingEnabled = true;
            dbcCodeCategorieSelProd.Location = new Point(489, 112);
            dbcCodeCategorieSelProd.Name = "dbcCodeCategorieSelProd";
            dbcCodeCategorieSelProd.Size = new Size(198, 21);
            dbcCodeCategorieSelProd.TabIndex = 6;

            Label4.AutoSize = true;
            Label4.Location = new Point(373, 88);
            Label4.Name = "Label4";
            Label4.Size = new Size(69, 13);
            Label4.TabIndex = 65;
            Label4.Text = "Collaborateur";

            TabControl1.Controls.Add(tabPageProduction01);
            TabControl1.Controls.Add(tabPageProduction02);
            TabControl1.Controls.Add(tabPageEnteteFacture);
            TabControl1.Controls.Add(tabPageLignesFactures);
            TabControl1.Controls.Add(tabPageAnnexeFacture);
            TabControl1.Controls.Add(tabPageEcheancierFacture);
            TabControl1.Controls.Add(tabPageLigneFactureImpr);
            TabControl1.Location = new Point(7, 9);
            TabControl1.Name = "TabControl1";
            TabControl1.SelectedIndex = 0;
            TabControl1.Size = new Size(932, 610);
            TabControl1.TabIndex = 2;

            tabPageProduction01.Controls.Add(Panel3);
            tabPageProduction01.Controls.Add(Label3);
            tabPageProduction01.Controls.Add(Label2);
            tabPageProduction01.Controls.Add(Label1);
            tabPageProduction01.Location = new Point(4, 22);
            tabPageProduction01.Name = "tabPageProduction01";
            tabPageProduction01.Padding = new Padding(3);
            tabPageProduction01.Size = new Size(924, 584);
            tabPageProduction01.TabIndex = 0;
            tabPageProduction01.Text = "Production : sélection";
            tabPageProduction01.UseVisualStyleBackColor = true;

            Panel3.BorderStyle = BorderStyle.FixedSingle;
            Panel3.Controls.Add(txtProNoEnregProd);
            Panel3.Controls.Add(Label86);
            Panel3.Controls.Add(Panel1);
            Panel3.Controls.Add(Label7);
            Panel3.Controls.Add(dbcCodeCategorieSelProd);
            Panel3.Controls.Add(Label4);
            Panel3.Controls.Add(dbcCodeCollaboSelProd);
            Panel3.Controls.Add(Label12);
            Panel3.Controls.Add(txtDateFinSelProd);
            Panel3.Controls.Add(Label11);
            Panel3.Controls.Add(txtDateDebutSelProd);
            Panel3.Controls.Add(cmdLancerModifProduction);
            Panel3.Controls.Add(Label16);
            Panel3.Controls.Add(Label15);
            Panel3.Controls.Add(Label14);
            Panel3.Controls.Add(Label18);
            Panel3.Controls.Add(dbcGroupeFacturationSelProd);
            Panel3.Controls.Add(dbcMillesimeSelProd);
            Panel3.Controls.Add(dbcCodeLibelleMissionSelProd);
            Panel3.Controls.Add(dbcDossierClientSelProd);
            Panel3.Controls.Add(Label19);
            Panel3.Controls.Add(dbcCodeEntiteSelProd);
            Panel3.Controls.Add(Label20);
            Panel3.Location = new Point(27, 118);
            Panel3.Name = "Panel3";
            Panel3.Size = new Size(806, 397);
            Panel3.TabIndex = 0;

            dbcCodeCollaboSelProd.FormattingEnabled = true;
            dbcCodeCollaboSelProd.Location = new Point(489, 85);
            dbcCodeCollaboSelProd.Name = "dbcCodeCollaboSelProd";
            dbcCodeCollaboSelProd.Size = new Size(198, 21);
            dbcCodeCollaboSelProd.TabIndex = 5;

            Label12.AutoSize = true;
            Label12.Location = new Point(22, 156);
            Label12.Name = "Label12";
            Label12.Size = new Size(44, 13);
            Label12.TabIndex = 63;
            Label12.Text = "Date fin";

            txtDateFinSelProd.Location = new Point(104, 153);
            txtDateFinSelProd.Mask = "00/00/0000";
            txtDateFinSelProd.Name = "txtDateFinSelProd";
            txtDateFinSelProd.Size = new Size(71, 20);
            txtDateFinSelProd.TabIndex = 8;
            txtDateFinSelProd.ValidatingType = typeof(DateTime);

            Label11.AutoSize = true;
            Label11.Location = new Point(22, 127);
            Label11.Name = "Label11";
            Label11.Size = new Size(60, 13);
            Label11.TabIndex = 61;
            Label11.Text = "Date début";

            txtDateDebutSelProd.Location = new Point(104, 124);
            txtDateDebutSelProd.Mask = "00/00/0000";
            txtDateDebutSelProd.Name = "txtDateDebutSelProd";
            txtDateDebutSelProd.Size = new Size(71, 20);
            txtDateDebutSelProd.TabIndex = 7;
            txtDateDebutSelProd.ValidatingType = typeof(DateTime);

            cmdLancerModifProduction.Location = new Point(585, 345);
            cmdLancerModifProduction.Name = "cmdLancerModifProduction";
            cmdLancerModifProduction.Size = new Size(115, 29);
            cmdLancerModifProduction.TabIndex = 11;
            cmdLancerModifProduction.Text = "Lancer";
            cmdLancerModifProduction.UseVisualStyleBackColor = true;

            Label16.AutoSize = true;
            Label16.Location = new Point(373, 34);
            Label16.Name = "Label16";
            Label16.Size = new Size(110, 13);
            Label16.TabIndex = 12;
            Label16.Text = "Groupe de facturation";

            Label15.AutoSize = true;
            Label15.Location = new Point(22, 88);
            Label15.Name = "Label15";
            Label15.Size = new Size(49, 13);
            Label15.TabIndex = 11;
            Label15.Text = "Millésime";

            Label14.AutoSize = true;
            Label14.Location = new Point(373, 61);
            Label14.Name = "Label14";
            Label14.Size = new Size(42, 13);
            Label14.TabIndex = 10;
            Label14.Text = "Mission";

            Label18.AutoSize = true;
            Label18.Location = new Point(22, 61);
            Label18.Name = "Label18";
            Label18.Size = new Size(42, 13);
            Label18.TabIndex = 9;
            Label18.Text = "Dossier";

            dbcGroupeFacturationSelProd.FormattingEnabled = true;
            dbcGroupeFacturationSelProd.Location = new Point(489, 31);
            dbcGroupeFacturationSelProd.Name = "dbcGroupeFacturationSelProd";
            dbcGroupeFacturationSelProd.Size = new Size(198, 21);
            dbcGroupeFacturationSelProd.TabIndex = 3;

            dbcMillesimeSelProd.FormattingEnabled = true;
            dbcMillesimeSelProd.Location = new Point(81, 85);
            dbcMillesimeSelProd.Name = "dbcMillesimeSelProd";
            dbcMillesimeSelProd.Size = new Size(108, 21);
            dbcMillesimeSelProd.TabIndex = 2;

            dbcCodeLibelleMissionSelProd.FormattingEnabled = true;
            dbcCodeLibelleMissionSelProd.Location = new Point(489, 58);
            dbcCodeLibelleMissionSelProd.Name = "dbcCodeLibelleMissionSelProd";
            dbcCodeLibelleMissionSelProd.Size = new Size(198, 21);
            dbcCodeLibelleMissionSelProd.TabIndex = 4;

            dbcDossierClientSelProd.FormattingEnabled = true;
            dbcDossierClientSelProd.Location = new Point(81, 58);
            dbcDossierClientSelProd.Name = "dbcDossierClientSelProd";
            dbcDossierClientSelProd.Size = new Size(238, 21);
            dbcDossierClientSelProd.TabIndex = 1;

            Label19.AutoSize = true;
            Label19.Location = new Point(22, 34);
            Label19.Name = "Label19";
            Label19.Size = new Size(34, 13);
            Label19.TabIndex = 3;
            Label19.Text = "Entité";

            dbcCodeEntiteSelProd.FormattingEnabled = true;
            dbcCodeEntiteSelProd.Location = new Point(81, 31);
            dbcCodeEntiteSelProd.Name = "dbcCodeEntiteSelProd";
            dbcCodeEntiteSelProd.Size = new Size(238, 21);
            dbcCodeEntiteSelProd.TabIndex = 0;

            Label20.AutoSize = true;
            Label20.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label20.Location = new Point(3, 9);
            Label20.Name = "Label20";
            Label20.Size = new Size(203, 13);
            Label20.TabIndex = 0;
            Label20.Text = "Sélection des lignes de production";

            Label2.AutoSize = true;
            Label2.Location = new Point(24, 57);
            Label2.Name = "Label2";
            Label2.Size = new Size(445, 13);
            Label2.TabIndex = 1;
            Label2.Text = "Ce formulaire permet de modifier les données de la table Production (éléments de facturation).";

            Label1.AutoSize = true;
            Label1.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label1.Location = new Point(24, 19);
            Label1.Name = "Label1";
        }

        #endregion InitializeComponent subset (partie 4)
    }
}
