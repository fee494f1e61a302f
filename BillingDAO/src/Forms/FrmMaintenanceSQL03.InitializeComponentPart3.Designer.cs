using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL03
    {

        // REMARQUE*: la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.

        private void InitializeComponentPart3()
        {

            // 
            // lblTxtCommentaireFactureFab
            // 
            lblTxtCommentaireFactureFab.ForeColor = SystemColors.ControlText;
            lblTxtCommentaireFactureFab.Location = new Point(38, 35);
            lblTxtCommentaireFactureFab.Name = "lblTxtCommentaireFactureFab";
            lblTxtCommentaireFactureFab.RightToLeft = RightToLeft.No;
            lblTxtCommentaireFactureFab.Size = new Size(159, 22);
            lblTxtCommentaireFactureFab.TabIndex = 0;
            lblTxtCommentaireFactureFab.Text = "Commentaire facture";
            // 
            // TabPageEntFactControleFacture
            // 
            TabPageEntFactControleFacture.Controls.Add(txtFacDescrErreurCtrl);
            TabPageEntFactControleFacture.Controls.Add(Label177);
            TabPageEntFactControleFacture.Location = new Point(4, 22);
            TabPageEntFactControleFacture.Name = "TabPageEntFactControleFacture";
            TabPageEntFactControleFacture.Padding = new Padding(3);
            TabPageEntFactControleFacture.Size = new Size(896, 414);
            TabPageEntFactControleFacture.TabIndex = 3;
            TabPageEntFactControleFacture.Text = "Contrôle";
            TabPageEntFactControleFacture.UseVisualStyleBackColor = true;
            // 
            // txtFacDescrErreurCtrl
            // 
            txtFacDescrErreurCtrl.AcceptsReturn = true;
            txtFacDescrErreurCtrl.BackColor = SystemColors.Window;
            txtFacDescrErreurCtrl.Cursor = Cursors.IBeam;
            txtFacDescrErreurCtrl.Enabled = false;
            txtFacDescrErreurCtrl.ForeColor = SystemColors.WindowText;
            txtFacDescrErreurCtrl.Location = new Point(181, 20);
            txtFacDescrErreurCtrl.MaxLength = 0;
            txtFacDescrErreurCtrl.Multiline = true;
            txtFacDescrErreurCtrl.Name = "txtFacDescrErreurCtrl";
            txtFacDescrErreurCtrl.RightToLeft = RightToLeft.No;
            txtFacDescrErreurCtrl.ScrollBars = ScrollBars.Both;
            txtFacDescrErreurCtrl.Size = new Size(569, 218);
            txtFacDescrErreurCtrl.TabIndex = 3;
            // 
            // Label177
            // 
            Label177.BackColor = SystemColors.Control;
            Label177.Cursor = Cursors.Default;
            Label177.ForeColor = SystemColors.ControlText;
            Label177.Location = new Point(34, 23);
            Label177.Name = "Label177";
            Label177.RightToLeft = RightToLeft.No;
            Label177.Size = new Size(144, 22);
            Label177.TabIndex = 2;
            Label177.Text = "Desccription erreur";
            // 
            // lblTxtLibelleFactureFab
            // 
            lblTxtLibelleFactureFab.BackColor = SystemColors.Control;
            lblTxtLibelleFactureFab.Cursor = Cursors.Default;
            lblTxtLibelleFactureFab.ForeColor = SystemColors.ControlText;
            lblTxtLibelleFactureFab.Location = new Point(38, 154);
            lblTxtLibelleFactureFab.Name = "lblTxtLibelleFactureFab";
            lblTxtLibelleFactureFab.RightToLeft = RightToLeft.No;
            lblTxtLibelleFactureFab.Size = new Size(159, 19);
            lblTxtLibelleFactureFab.TabIndex = 6;
            lblTxtLibelleFactureFab.Text = "Libellé facture";
            // 
            // GroupBox7
            // 
            GroupBox7.Controls.Add(txtFaiRUMMandatSepa);
            GroupBox7.Controls.Add(Label201);
            GroupBox7.Controls.Add(Label200);
            GroupBox7.Controls.Add(txtFaiDateSignatureMandatSepa);
            GroupBox7.Location = new Point(8, 234);
            GroupBox7.Name = "GroupBox7";
            GroupBox7.Size = new Size(865, 41);
            GroupBox7.TabIndex = 4;
            GroupBox7.TabStop = false;
            GroupBox7.Text = "Données SEPA";
            // 
            // Label200
            // 
            Label200.AutoSize = true;
            Label200.Location = new Point(486, 16);
            Label200.Name = "Label200";
            Label200.Size = new Size(145, 13);
            Label200.TabIndex = 2;
            Label200.Text = "Date signature mandat SEPA";
            // 
            // txtFaiDateSignatureMandatSepa
            // 
            txtFaiDateSignatureMandatSepa.Enabled = false;
            txtFaiDateSignatureMandatSepa.Location = new Point(692, 13);
            txtFaiDateSignatureMandatSepa.Mask = "00/00/0000";
            txtFaiDateSignatureMandatSepa.Name = "txtFaiDateSignatureMandatSepa";
            txtFaiDateSignatureMandatSepa.Size = new Size(87, 20);
            txtFaiDateSignatureMandatSepa.TabIndex = 3;
            txtFaiDateSignatureMandatSepa.ValidatingType = typeof(DateTime);
            // 
            // grpLibellesFactureFab
            // 
            grpLibellesFactureFab.Controls.Add(cmdChoixLibelleComptabilisationFab);
            grpLibellesFactureFab.Controls.Add(txtLibelleComptabilisationFab);
            grpLibellesFactureFab.Controls.Add(lblTxtLibelleComptabilisationFab);
            grpLibellesFactureFab.Controls.Add(cmdChoixPiedFactureFab);
            grpLibellesFactureFab.Controls.Add(cmdChoixLibelleFactureFab);
            grpLibellesFactureFab.Controls.Add(cmdChoixTitreFactureFab);
            grpLibellesFactureFab.Controls.Add(cmdChoixCommentaireFactureFab);
            grpLibellesFactureFab.Controls.Add(txtPiedFactureFab);
            grpLibellesFactureFab.Controls.Add(lblTxtPiedFactureFab);
            grpLibellesFactureFab.Controls.Add(txtLibelleFactureFab);
            grpLibellesFactureFab.Controls.Add(lblTxtLibelleFactureFab);
            grpLibellesFactureFab.Controls.Add(txtTitreFactureFab);
            grpLibellesFactureFab.Controls.Add(lblTxtTitreFactureFab);
            grpLibellesFactureFab.Controls.Add(txtCommentaireFactureFab);
            grpLibellesFactureFab.Controls.Add(lblTxtCommentaireFactureFab);
            grpLibellesFactureFab.Location = new Point(9, 22);
            grpLibellesFactureFab.Name = "grpLibellesFactureFab";
            grpLibellesFactureFab.Size = new Size(864, 316);
            grpLibellesFactureFab.TabIndex = 1;
            grpLibellesFactureFab.TabStop = false;
            grpLibellesFactureFab.Text = "Modifiables par l'utilisateur";
            // 
            // cmdChoixAcompteLibelle
            // 
            cmdChoixAcompteLibelle.BackColor = SystemColors.Control;
            cmdChoixAcompteLibelle.Cursor = Cursors.Default;
            cmdChoixAcompteLibelle.ForeColor = SystemColors.ControlText;
            cmdChoixAcompteLibelle.Location = new Point(457, 10);
            cmdChoixAcompteLibelle.Name = "cmdChoixAcompteLibelle";
            cmdChoixAcompteLibelle.RightToLeft = RightToLeft.No;
            cmdChoixAcompteLibelle.Size = new Size(24, 19);
            cmdChoixAcompteLibelle.TabIndex = 2;
            cmdChoixAcompteLibelle.Text = "...";
            cmdChoixAcompteLibelle.UseVisualStyleBackColor = false;
            // 
            // Label77
            // 
            Label77.AutoSize = true;
            Label77.Location = new Point(12, 39);
            Label77.Name = "Label77";
            Label77.Size = new Size(90, 13);
            Label77.TabIndex = 3;
            Label77.Text = "Montant acompte";
            // 
            // txtFacLibelleAcompte
            // 
            txtFacLibelleAcompte.Location = new Point(112, 10);
            txtFacLibelleAcompte.Name = "txtFacLibelleAcompte";
            txtFacLibelleAcompte.Size = new Size(328, 20);
            txtFacLibelleAcompte.TabIndex = 1;
            // 
            // tabPageEntFacLibModif
            // 
            tabPageEntFacLibModif.Controls.Add(grpLibellesFactureFab);
            tabPageEntFacLibModif.Location = new Point(4, 22);
            tabPageEntFacLibModif.Name = "tabPageEntFacLibModif";
            tabPageEntFacLibModif.Padding = new Padding(3);
            tabPageEntFacLibModif.Size = new Size(896, 414);
            tabPageEntFacLibModif.TabIndex = 4;
            tabPageEntFacLibModif.Text = "Libellés modifiables";
            tabPageEntFacLibModif.UseVisualStyleBackColor = true;
            // 
            // cmdChoixCommentairePrlvt
            // 
            cmdChoixCommentairePrlvt.BackColor = SystemColors.Control;
            cmdChoixCommentairePrlvt.Cursor = Cursors.Default;
            cmdChoixCommentairePrlvt.ForeColor = SystemColors.ControlText;
            cmdChoixCommentairePrlvt.Location = new Point(801, 122);
            cmdChoixCommentairePrlvt.Name = "cmdChoixCommentairePrlvt";
            cmdChoixCommentairePrlvt.RightToLeft = RightToLeft.No;
            cmdChoixCommentairePrlvt.Size = new Size(24, 19);
            cmdChoixCommentairePrlvt.TabIndex = 13;
            cmdChoixCommentairePrlvt.Text = "...";
            cmdChoixCommentairePrlvt.UseVisualStyleBackColor = false;
            // 
            // txtCommentairePrlvt
            // 
            txtCommentairePrlvt.AcceptsReturn = true;
            txtCommentairePrlvt.BackColor = SystemColors.Window;
            txtCommentairePrlvt.Cursor = Cursors.IBeam;
            txtCommentairePrlvt.ForeColor = SystemColors.WindowText;
            txtCommentairePrlvt.Location = new Point(211, 109);
            txtCommentairePrlvt.MaxLength = 0;
            txtCommentairePrlvt.Multiline = true;
            txtCommentairePrlvt.Name = "txtCommentairePrlvt";
            txtCommentairePrlvt.RightToLeft = RightToLeft.No;
            txtCommentairePrlvt.ScrollBars = ScrollBars.Both;
            txtCommentairePrlvt.Size = new Size(569, 117);
            txtCommentairePrlvt.TabIndex = 12;
            // 
            // lblTxtCommentairePrlvt
            // 
            lblTxtCommentairePrlvt.BackColor = SystemColors.Control;
            lblTxtCommentairePrlvt.Cursor = Cursors.Default;
            lblTxtCommentairePrlvt.ForeColor = SystemColors.ControlText;
            lblTxtCommentairePrlvt.Location = new Point(25, 109);
            lblTxtCommentairePrlvt.Name = "lblTxtCommentairePrlvt";
            lblTxtCommentairePrlvt.RightToLeft = RightToLeft.No;
            lblTxtCommentairePrlvt.Size = new Size(159, 19);
            lblTxtCommentairePrlvt.TabIndex = 11;
            lblTxtCommentairePrlvt.Text = "Commentaire prélèvement";
            // 
            // TabPageEntFactDevise
            // 
            TabPageEntFactDevise.Controls.Add(Panel14);
            TabPageEntFactDevise.Location = new Point(4, 22);
            TabPageEntFactDevise.Name = "TabPageEntFactDevise";
            TabPageEntFactDevise.Padding = new Padding(3);
            TabPageEntFactDevise.Size = new Size(896, 414);
            TabPageEntFactDevise.TabIndex = 9;
            TabPageEntFactDevise.Text = "Calcul en devise";
            TabPageEntFactDevise.UseVisualStyleBackColor = true;
            // 
            // Panel14
            // 
            Panel14.BorderStyle = BorderStyle.FixedSingle;
            Panel14.Controls.Add(txtFacTauxConversionDeviseEtrangere);
            Panel14.Controls.Add(Label220);
            Panel14.Controls.Add(txtFacLibelleDeviseEtrangere);
            Panel14.Controls.Add(Label221);
            Panel14.Location = new Point(26, 23);
            Panel14.Name = "Panel14";
            Panel14.Size = new Size(585, 66);
            Panel14.TabIndex = 5;
            // 
            // txtFacTauxConversionDeviseEtrangere
            // 
            txtFacTauxConversionDeviseEtrangere.Location = new Point(165, 36);
            txtFacTauxConversionDeviseEtrangere.Name = "txtFacTauxConversionDeviseEtrangere";
            txtFacTauxConversionDeviseEtrangere.Size = new Size(100, 20);
            txtFacTauxConversionDeviseEtrangere.TabIndex = 4;
            // 
            // Label220
            // 
            Label220.AutoSize = true;
            Label220.Location = new Point(12, 39);
            Label220.Name = "Label220";
            Label220.Size = new Size(94, 13);
            Label220.TabIndex = 3;
            Label220.Text = "Cours de change :";
            // 
            // txtFacLibelleDeviseEtrangere
            // 
            txtFacLibelleDeviseEtrangere.Location = new Point(164, 10);
            txtFacLibelleDeviseEtrangere.Name = "txtFacLibelleDeviseEtrangere";
            txtFacLibelleDeviseEtrangere.Size = new Size(328, 20);
            txtFacLibelleDeviseEtrangere.TabIndex = 1;
            // 
            // Label221
            // 
            Label221.AutoSize = true;
            Label221.Location = new Point(11, 13);
            Label221.Name = "Label221";
            Label221.Size = new Size(119, 13);
            Label221.TabIndex = 0;
            Label221.Text = "Libellé devise étrangère";
            // 
            // cmdAideTxtFacImputationAvoirPrlvt
            // 
            cmdAideTxtFacImputationAvoirPrlvt.Location = new Point(328, 46);
            cmdAideTxtFacImputationAvoirPrlvt.Name = "cmdAideTxtFacImputationAvoirPrlvt";
            cmdAideTxtFacImputationAvoirPrlvt.Size = new Size(19, 19);
            cmdAideTxtFacImputationAvoirPrlvt.TabIndex = 10;
            cmdAideTxtFacImputationAvoirPrlvt.Text = "?";
            cmdAideTxtFacImputationAvoirPrlvt.UseVisualStyleBackColor = true;
            // 
            // cmdAideChkFacFactureNonPrelevee
            // 
            cmdAideChkFacFactureNonPrelevee.Location = new Point(55, 75);
            cmdAideChkFacFactureNonPrelevee.Name = "cmdAideChkFacFactureNonPrelevee";
            cmdAideChkFacFactureNonPrelevee.Size = new Size(19, 19);
            cmdAideChkFacFactureNonPrelevee.TabIndex = 4;
            cmdAideChkFacFactureNonPrelevee.Text = "?";
            cmdAideChkFacFactureNonPrelevee.UseVisualStyleBackColor = true;
            // 
            // chkFacFactureNonPrelevee
            // 
            chkFacFactureNonPrelevee.AutoSize = true;
            chkFacFactureNonPrelevee.Location = new Point(80, 77);
            chkFacFactureNonPrelevee.Name = "chkFacFactureNonPrelevee";
            chkFacFactureNonPrelevee.Size = new Size(127, 17);
            chkFacFactureNonPrelevee.TabIndex = 5;
            chkFacFactureNonPrelevee.Text = "Facture non prélevée";
            chkFacFactureNonPrelevee.UseVisualStyleBackColor = true;
            // 
            // txtFacImputationAvoirPrlvt
            // 
            txtFacImputationAvoirPrlvt.Location = new Point(224, 46);
            txtFacImputationAvoirPrlvt.Name = "txtFacImputationAvoirPrlvt";
            txtFacImputationAvoirPrlvt.Size = new Size(93, 20);
            txtFacImputationAvoirPrlvt.TabIndex = 3;
            // 
            // lblFacTxtImputationAvoirPrlvt
            // 
            lblFacTxtImputationAvoirPrlvt.AutoSize = true;
            lblFacTxtImputationAvoirPrlvt.BackColor = SystemColors.Control;
            lblFacTxtImputationAvoirPrlvt.Cursor = Cursors.Default;
            lblFacTxtImputationAvoirPrlvt.ForeColor = SystemColors.ControlText;
            lblFacTxtImputationAvoirPrlvt.Location = new Point(38, 49);
            lblFacTxtImputationAvoirPrlvt.Name = "lblFacTxtImputationAvoirPrlvt";
            lblFacTxtImputationAvoirPrlvt.RightToLeft = RightToLeft.No;
            lblFacTxtImputationAvoirPrlvt.Size = new Size(82, 13);
            lblFacTxtImputationAvoirPrlvt.TabIndex = 2;
            lblFacTxtImputationAvoirPrlvt.Text = "Imputation avoir";
            // 
            // Label74
            // 
            Label74.AutoSize = true;
            Label74.Location = new Point(38, 21);
            Label74.Name = "Label74";
            Label74.Size = new Size(144, 13);
            Label74.TabIndex = 0;
            Label74.Text = "Date génération prélèvement";
            // 
            // Label78
            // 
            Label78.AutoSize = true;
            Label78.Location = new Point(11, 13);
            Label78.Name = "Label78";
            Label78.Size = new Size(81, 13);
            Label78.TabIndex = 0;
            Label78.Text = "Libellé acompte";
            // 
            // Label227
            // 
            Label227.AutoSize = true;
            Label227.Location = new Point(5, 79);
            Label227.Name = "Label227";
            Label227.Size = new Size(107, 13);
            Label227.TabIndex = 10;
            Label227.Text = "Montant TTC (lettres)";
            // 
            // txtFaiMontantDuLettre
            // 
            txtFaiMontantDuLettre.AcceptsReturn = true;
            txtFaiMontantDuLettre.BackColor = SystemColors.Window;
            txtFaiMontantDuLettre.Cursor = Cursors.IBeam;
            txtFaiMontantDuLettre.Enabled = false;
            txtFaiMontantDuLettre.ForeColor = SystemColors.WindowText;
            txtFaiMontantDuLettre.Location = new Point(127, 42);
            txtFaiMontantDuLettre.MaxLength = 0;
            txtFaiMontantDuLettre.Multiline = true;
            txtFaiMontantDuLettre.Name = "txtFaiMontantDuLettre";
            txtFaiMontantDuLettre.RightToLeft = RightToLeft.No;
            txtFaiMontantDuLettre.ScrollBars = ScrollBars.Both;
            txtFaiMontantDuLettre.Size = new Size(569, 31);
            txtFaiMontantDuLettre.TabIndex = 9;
            // 
            // Label186
            // 
            Label186.AutoSize = true;
            Label186.Location = new Point(223, 20);
            Label186.Name = "Label186";
            Label186.Size = new Size(93, 13);
            Label186.TabIndex = 2;
            Label186.Text = "Montant total TVA";
            // 
            // txtFaiLibelleSocieteCapitalEuros
            // 
            txtFaiLibelleSocieteCapitalEuros.Enabled = false;
            txtFaiLibelleSocieteCapitalEuros.Location = new Point(135, 297);
            txtFaiLibelleSocieteCapitalEuros.Name = "txtFaiLibelleSocieteCapitalEuros";
            txtFaiLibelleSocieteCapitalEuros.Size = new Size(747, 20);
            txtFaiLibelleSocieteCapitalEuros.TabIndex = 8;
            // 
            // Label188
            // 
            Label188.AutoSize = true;
            Label188.Location = new Point(15, 297);
            Label188.Name = "Label188";
            Label188.Size = new Size(101, 13);
            Label188.TabIndex = 7;
            Label188.Text = "Libelle capital social";
            // 
            // txtFaiMillesime
            // 
            txtFaiMillesime.Enabled = false;
            txtFaiMillesime.Location = new Point(135, 323);
            txtFaiMillesime.Name = "txtFaiMillesime";
            txtFaiMillesime.Size = new Size(468, 20);
            txtFaiMillesime.TabIndex = 10;
            // 
            // Label179
            // 
            Label179.AutoSize = true;
            Label179.Location = new Point(15, 325);
            Label179.Name = "Label179";
            Label179.Size = new Size(49, 13);
            Label179.TabIndex = 9;
            Label179.Text = "Millésime";
            // 
            // txtFaiEcheancier12Mois
            // 
            txtFaiEcheancier12Mois.AcceptsReturn = true;
            txtFaiEcheancier12Mois.BackColor = SystemColors.Window;
            txtFaiEcheancier12Mois.Cursor = Cursors.IBeam;
            txtFaiEcheancier12Mois.Enabled = false;
            txtFaiEcheancier12Mois.ForeColor = SystemColors.WindowText;
            txtFaiEcheancier12Mois.Location = new Point(163, 147);
            txtFaiEcheancier12Mois.MaxLength = 0;
            txtFaiEcheancier12Mois.Multiline = true;
            txtFaiEcheancier12Mois.Name = "txtFaiEcheancier12Mois";
            txtFaiEcheancier12Mois.RightToLeft = RightToLeft.No;
            txtFaiEcheancier12Mois.ScrollBars = ScrollBars.Both;
            txtFaiEcheancier12Mois.Size = new Size(569, 44);
            txtFaiEcheancier12Mois.TabIndex = 2;
            // 
            // Label199
            // 
            Label199.AutoSize = true;
            Label199.Location = new Point(20, 150);
            Label199.Name = "Label199";
            Label199.Size = new Size(121, 13);
            Label199.TabIndex = 1;
            Label199.Text = "Echéancier (<= 12 mois)";
            // 
            // txtFaiModeTVA
            // 
            txtFaiModeTVA.AcceptsReturn = true;
            txtFaiModeTVA.BackColor = SystemColors.Window;
            txtFaiModeTVA.Cursor = Cursors.IBeam;
            txtFaiModeTVA.Enabled = false;
            txtFaiModeTVA.ForeColor = SystemColors.WindowText;
            txtFaiModeTVA.Location = new Point(163, 247);
            txtFaiModeTVA.MaxLength = 0;
            txtFaiModeTVA.Multiline = true;
            txtFaiModeTVA.Name = "txtFaiModeTVA";
            txtFaiModeTVA.RightToLeft = RightToLeft.No;
            txtFaiModeTVA.ScrollBars = ScrollBars.Both;
            txtFaiModeTVA.Size = new Size(569, 44);
            txtFaiModeTVA.TabIndex = 6;
            // 
            // txtFaiConditionReglement
            // 
            txtFaiConditionReglement.AcceptsReturn = true;
            txtFaiConditionReglement.BackColor = SystemColors.Window;
            txtFaiConditionReglement.Cursor = Cursors.IBeam;
            txtFaiConditionReglement.Enabled = false;
            txtFaiConditionReglement.ForeColor = SystemColors.WindowText;
            txtFaiConditionReglement.Location = new Point(163, 197);
            txtFaiConditionReglement.MaxLength = 0;
            txtFaiConditionReglement.Multiline = true;
            txtFaiConditionReglement.Name = "txtFaiConditionReglement";
            txtFaiConditionReglement.RightToLeft = RightToLeft.No;
            txtFaiConditionReglement.ScrollBars = ScrollBars.Both;
            txtFaiConditionReglement.Size = new Size(569, 44);
            txtFaiConditionReglement.TabIndex = 4;
            // 
            // txtFaiMontantTotalHT
            // 
            txtFaiMontantTotalHT.Enabled = false;
            txtFaiMontantTotalHT.Location = new Point(127, 16);
            txtFaiMontantTotalHT.Name = "txtFaiMontantTotalHT";
            txtFaiMontantTotalHT.Size = new Size(87, 20);
            txtFaiMontantTotalHT.TabIndex = 1;
            // 
            // txtFaiMontantTotalTVA
            // 
            txtFaiMontantTotalTVA.Enabled = false;
            txtFaiMontantTotalTVA.Location = new Point(331, 16);
            txtFaiMontantTotalTVA.Name = "txtFaiMontantTotalTVA";
            txtFaiMontantTotalTVA.Size = new Size(87, 20);
            txtFaiMontantTotalTVA.TabIndex = 3;
            // 
            // txtFaiMontantTotalTTC
            // 
            txtFaiMontantTotalTTC.Enabled = false;
            txtFaiMontantTotalTTC.Location = new Point(548, 15);
            txtFaiMontantTotalTTC.Name = "txtFaiMontantTotalTTC";
            txtFaiMontantTotalTTC.Size = new Size(87, 20);
            txtFaiMontantTotalTTC.TabIndex = 5;
            // 
            // Label184
            // 
            Label184.AutoSize = true;
            Label184.Location = new Point(649, 19);
            Label184.Name = "Label184";
            Label184.Size = new Size(99, 13);
            Label184.TabIndex = 6;
            Label184.Text = "Montant dû (chiffre)";
            // 
            // txtFaiMontantDuChiffre
            // 
            txtFaiMontantDuChiffre.Enabled = false;
            txtFaiMontantDuChiffre.Location = new Point(775, 15);
            txtFaiMontantDuChiffre.Name = "txtFaiMontantDuChiffre";
            txtFaiMontantDuChiffre.Size = new Size(87, 20);
            txtFaiMontantDuChiffre.TabIndex = 7;
            // 
            // Label178
            // 
            Label178.AutoSize = true;
            Label178.Location = new Point(6, 20);
            Label178.Name = "Label178";
            Label178.Size = new Size(87, 13);
            Label178.TabIndex = 0;
            Label178.Text = "Montant total HT";
            // 
            // Label187
            // 
            Label187.AutoSize = true;
            Label187.Location = new Point(6, 45);
            Label187.Name = "Label187";
            Label187.Size = new Size(98, 13);
            Label187.TabIndex = 8;
            Label187.Text = "Montant dû (lettres)";
            // 
            // tabPageEntFactDataCalc02
            // 
            tabPageEntFactDataCalc02.Controls.Add(txtFaiRaisonSocialeDossier);
            tabPageEntFactDataCalc02.Controls.Add(Label216);
            tabPageEntFactDataCalc02.Controls.Add(GroupBox7);
            tabPageEntFactDataCalc02.Controls.Add(txtFaiActiviteClient);
            tabPageEntFactDataCalc02.Controls.Add(Label198);
            tabPageEntFactDataCalc02.Controls.Add(txtFaiNoTVAIntraClient);
            tabPageEntFactDataCalc02.Controls.Add(Label197);
            tabPageEntFactDataCalc02.Controls.Add(GroupBox6);
            tabPageEntFactDataCalc02.Controls.Add(GroupBox5);
            tabPageEntFactDataCalc02.Location = new Point(4, 22);
            tabPageEntFactDataCalc02.Name = "tabPageEntFactDataCalc02";
            tabPageEntFactDataCalc02.Padding = new Padding(3);
            tabPageEntFactDataCalc02.Size = new Size(896, 414);
            tabPageEntFactDataCalc02.TabIndex = 7;
            tabPageEntFactDataCalc02.Text = "Données calculées II";
            tabPageEntFactDataCalc02.UseVisualStyleBackColor = true;
            // 
            // txtFaiRaisonSocialeDossier
            // 
            txtFaiRaisonSocialeDossier.Enabled = false;
            txtFaiRaisonSocialeDossier.Location = new Point(147, 28);
            txtFaiRaisonSocialeDossier.Name = "txtFaiRaisonSocialeDossier";
            txtFaiRaisonSocialeDossier.Size = new Size(271, 20);
            txtFaiRaisonSocialeDossier.TabIndex = 1;
            // 
            // Label216
            // 
            Label216.AutoSize = true;
            Label216.Location = new Point(10, 31);
            Label216.Name = "Label216";
            Label216.Size = new Size(112, 13);
            Label216.TabIndex = 0;
            Label216.Text = "Raison sociale dossier";
            // 
            // Label185
            // 
            Label185.AutoSize = true;
            Label185.Location = new Point(434, 19);
            Label185.Name = "Label185";
            Label185.Size = new Size(93, 13);
            Label185.TabIndex = 4;
            Label185.Text = "Montant total TTC";
            // 
            // Label180
            // 
            Label180.AutoSize = true;
            Label180.Location = new Point(20, 250);
            Label180.Name = "Label180";
            Label180.Size = new Size(58, 13);
            Label180.TabIndex = 5;
            Label180.Text = "Mode TVA";
            // 
            // Label181
            // 
            Label181.AutoSize = true;
            Label181.Location = new Point(20, 200);
            Label181.Name = "Label181";
            Label181.Size = new Size(115, 13);
            Label181.TabIndex = 3;
            Label181.Text = "Condition de règlement";
            // 
            // GroupBox8
            // 
            GroupBox8.Controls.Add(TxtFaiTotalTTCLettre);
            GroupBox8.Controls.Add(Label227);
            GroupBox8.Controls.Add(txtFaiMontantTotalHT);
            GroupBox8.Controls.Add(txtFaiMontantDuLettre);
            GroupBox8.Controls.Add(Label186);
            GroupBox8.Controls.Add(txtFaiMontantTotalTVA);
            GroupBox8.Controls.Add(Label185);
            GroupBox8.Controls.Add(txtFaiMontantTotalTTC);
            GroupBox8.Controls.Add(Label184);
            GroupBox8.Controls.Add(txtFaiMontantDuChiffre);
            GroupBox8.Controls.Add(Label178);
            GroupBox8.Controls.Add(Label187);
            GroupBox8.Location = new Point(9, 18);
            GroupBox8.Name = "GroupBox8";
            GroupBox8.Size = new Size(873, 113);
            GroupBox8.TabIndex = 0;
            GroupBox8.TabStop = false;
            GroupBox8.Text = "Totaux facture";
            // 
            // TxtFaiTotalTTCLettre
            // 
            TxtFaiTotalTTCLettre.AcceptsReturn = true;
            TxtFaiTotalTTCLettre.BackColor = SystemColors.Window;
            TxtFaiTotalTTCLettre.Cursor = Cursors.IBeam;
            TxtFaiTotalTTCLettre.Enabled = false;
            TxtFaiTotalTTCLettre.ForeColor = SystemColors.WindowText;
            TxtFaiTotalTTCLettre.Location = new Point(126, 76);
            TxtFaiTotalTTCLettre.MaxLength = 0;
            TxtFaiTotalTTCLettre.Multiline = true;
            TxtFaiTotalTTCLettre.Name = "TxtFaiTotalTTCLettre";
            TxtFaiTotalTTCLettre.RightToLeft = RightToLeft.No;
            TxtFaiTotalTTCLettre.ScrollBars = ScrollBars.Both;
            TxtFaiTotalTTCLettre.Size = new Size(569, 31);
            TxtFaiTotalTTCLettre.TabIndex = 11;
            // 
            // tabPageEntFactDataCalc01
            // 
            tabPageEntFactDataCalc01.Controls.Add(txtFaiLibelleSocieteCapitalEuros);
            tabPageEntFactDataCalc01.Controls.Add(Label188);
            tabPageEntFactDataCalc01.Controls.Add(txtFaiMillesime);
            tabPageEntFactDataCalc01.Controls.Add(Label179);
            tabPageEntFactDataCalc01.Controls.Add(txtFaiEcheancier12Mois);
            tabPageEntFactDataCalc01.Controls.Add(Label199);
            tabPageEntFactDataCalc01.Controls.Add(txtFaiModeTVA);
            tabPageEntFactDataCalc01.Controls.Add(txtFaiConditionReglement);
            tabPageEntFactDataCalc01.Controls.Add(Label180);
            tabPageEntFactDataCalc01.Controls.Add(Label181);
            tabPageEntFactDataCalc01.Controls.Add(GroupBox8);
            tabPageEntFactDataCalc01.Location = new Point(4, 22);
            tabPageEntFactDataCalc01.Name = "tabPageEntFactDataCalc01";
            tabPageEntFactDataCalc01.Padding = new Padding(3);
            tabPageEntFactDataCalc01.Size = new Size(896, 414);
            tabPageEntFactDataCalc01.TabIndex = 6;
            tabPageEntFactDataCalc01.Text = "Données calculées I";
            tabPageEntFactDataCalc01.UseVisualStyleBackColor = true;
            // 
            // TxtFaeMontantTTCEnDeviseEtrangere
            // 
            TxtFaeMontantTTCEnDeviseEtrangere.Location = new Point(206, 109);
            TxtFaeMontantTTCEnDeviseEtrangere.Name = "TxtFaeMontantTTCEnDeviseEtrangere";
            TxtFaeMontantTTCEnDeviseEtrangere.Size = new Size(87, 20);
            TxtFaeMontantTTCEnDeviseEtrangere.TabIndex = 17;
            // 
            // Label238
            // 
            Label238.AutoSize = true;
            Label238.Location = new Point(26, 112);
            Label238.Name = "Label238";
            Label238.Size = new Size(167, 13);
            Label238.TabIndex = 16;
            Label238.Text = "Montant TTC en devise étrangère";
            // 
            // cmdAideTxtFaeMontantTTC
            // 
            cmdAideTxtFaeMontantTTC.Location = new Point(308, 95);
            cmdAideTxtFaeMontantTTC.Name = "cmdAideTxtFaeMontantTTC";
            cmdAideTxtFaeMontantTTC.Size = new Size(19, 19);
            cmdAideTxtFaeMontantTTC.TabIndex = 6;
            cmdAideTxtFaeMontantTTC.Text = "?";
            cmdAideTxtFaeMontantTTC.UseVisualStyleBackColor = true;
            // 
            // cmdAideChkFaeEcheanceNonPrelevee
            // 
            cmdAideChkFaeEcheanceNonPrelevee.Location = new Point(44, 250);
            cmdAideChkFaeEcheanceNonPrelevee.Name = "cmdAideChkFaeEcheanceNonPrelevee";
            cmdAideChkFaeEcheanceNonPrelevee.Size = new Size(19, 19);
            cmdAideChkFaeEcheanceNonPrelevee.TabIndex = 14;
            cmdAideChkFaeEcheanceNonPrelevee.Text = "?";
            cmdAideChkFaeEcheanceNonPrelevee.UseVisualStyleBackColor = true;
            // 
            // cmdAideTxtFaeImputationAvoirPrlvt
            // 
            cmdAideTxtFaeImputationAvoirPrlvt.Location = new Point(308, 221);
            cmdAideTxtFaeImputationAvoirPrlvt.Name = "cmdAideTxtFaeImputationAvoirPrlvt";
            cmdAideTxtFaeImputationAvoirPrlvt.Size = new Size(19, 19);
            cmdAideTxtFaeImputationAvoirPrlvt.TabIndex = 13;
            cmdAideTxtFaeImputationAvoirPrlvt.Text = "?";
            cmdAideTxtFaeImputationAvoirPrlvt.UseVisualStyleBackColor = true;
            // 
            // chkFaeEcheanceNonPrelevee
            // 
            chkFaeEcheanceNonPrelevee.AutoSize = true;
            chkFaeEcheanceNonPrelevee.Location = new Point(69, 252);
            chkFaeEcheanceNonPrelevee.Name = "chkFaeEcheanceNonPrelevee";
            chkFaeEcheanceNonPrelevee.Size = new Size(140, 17);
            chkFaeEcheanceNonPrelevee.TabIndex = 15;
            chkFaeEcheanceNonPrelevee.Text = "Echéance non prélevée";
            chkFaeEcheanceNonPrelevee.UseVisualStyleBackColor = true;
            // 
            // txtFaeImputationAvoirPrlvt
            // 
            txtFaeImputationAvoirPrlvt.Location = new Point(206, 221);
            txtFaeImputationAvoirPrlvt.Name = "txtFaeImputationAvoirPrlvt";
            txtFaeImputationAvoirPrlvt.Size = new Size(87, 20);
            txtFaeImputationAvoirPrlvt.TabIndex = 12;
            // 
            // lblTxtFaeImputationAvoirPrlvt
            // 
            lblTxtFaeImputationAvoirPrlvt.AutoSize = true;
            lblTxtFaeImputationAvoirPrlvt.BackColor = SystemColors.Control;
            lblTxtFaeImputationAvoirPrlvt.Cursor = Cursors.Default;
            lblTxtFaeImputationAvoirPrlvt.ForeColor = SystemColors.ControlText;
            lblTxtFaeImputationAvoirPrlvt.Location = new Point(27, 224);
            lblTxtFaeImputationAvoirPrlvt.Name = "lblTxtFaeImputationAvoirPrlvt";
            lblTxtFaeImputationAvoirPrlvt.RightToLeft = RightToLeft.No;
            lblTxtFaeImputationAvoirPrlvt.Size = new Size(82, 13);
            lblTxtFaeImputationAvoirPrlvt.TabIndex = 11;
            lblTxtFaeImputationAvoirPrlvt.Text = "Imputation avoir";
            // 
            // Label170
            // 
            Label170.AutoSize = true;
            Label170.Location = new Point(26, 185);
            Label170.Name = "Label170";
            Label170.Size = new Size(144, 13);
            Label170.TabIndex = 9;
            Label170.Text = "Date génération prélèvement";
            // 
            // txtFaeDateReglement
            // 
            txtFaeDateReglement.Location = new Point(206, 182);
            txtFaeDateReglement.Mask = "00/00/0000";
            txtFaeDateReglement.Name = "txtFaeDateReglement";
            txtFaeDateReglement.Size = new Size(87, 20);
            txtFaeDateReglement.TabIndex = 10;
            txtFaeDateReglement.ValidatingType = typeof(DateTime);
            // 
            // grpSelecteurEnregFae
            // 
            grpSelecteurEnregFae.Controls.Add(cmdFaeFinEnreg);
            grpSelecteurEnregFae.Controls.Add(cmdFaeDebutEnreg);
            grpSelecteurEnregFae.Controls.Add(cmdFaeEnregPcdt);
            grpSelecteurEnregFae.Controls.Add(cmdFaeEnregSvt);
            grpSelecteurEnregFae.Controls.Add(txtFaeNbreEnregSelect);
            grpSelecteurEnregFae.Location = new Point(612, 483);
            grpSelecteurEnregFae.Name = "grpSelecteurEnregFae";
            grpSelecteurEnregFae.Size = new Size(248, 51);
            grpSelecteurEnregFae.TabIndex = 0;
            grpSelecteurEnregFae.TabStop = false;
            grpSelecteurEnregFae.Text = "Sélecteur d'enregistrement :";
            // 
            // cmdFaeFinEnreg
            // 
            cmdFaeFinEnreg.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            cmdFaeFinEnreg.Location = new Point(201, 18);
            cmdFaeFinEnreg.Name = "cmdFaeFinEnreg";
            cmdFaeFinEnreg.Size = new Size(35, 27);
            cmdFaeFinEnreg.TabIndex = 4;
            cmdFaeFinEnreg.Text = ">|";
            cmdFaeFinEnreg.UseVisualStyleBackColor = true;
            // 
            // cmdFaeDebutEnreg
            // 
            cmdFaeDebutEnreg.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            cmdFaeDebutEnreg.Location = new Point(14, 18);
            cmdFaeDebutEnreg.Name = "cmdFaeDebutEnreg";
            cmdFaeDebutEnreg.Size = new Size(35, 27);
            cmdFaeDebutEnreg.TabIndex = 0;
            cmdFaeDebutEnreg.Text = "|<";
            cmdFaeDebutEnreg.UseVisualStyleBackColor = true;
            // 
            // cmdFaeEnregPcdt
            // 
            cmdFaeEnregPcdt.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            cmdFaeEnregPcdt.Location = new Point(55, 18);
            cmdFaeEnregPcdt.Name = "cmdFaeEnregPcdt";
            cmdFaeEnregPcdt.Size = new Size(35, 27);
            cmdFaeEnregPcdt.TabIndex = 1;
            cmdFaeEnregPcdt.Text = "<";
            cmdFaeEnregPcdt.UseVisualStyleBackColor = true;
            // 
            // cmdFaeEnregSvt
            // 
            cmdFaeEnregSvt.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            cmdFaeEnregSvt.Location = new Point(160, 18);
            cmdFaeEnregSvt.Name = "cmdFaeEnregSvt";
            cmdFaeEnregSvt.Size = new Size(35, 27);
            cmdFaeEnregSvt.TabIndex = 3;
            cmdFaeEnregSvt.Text = ">";
            cmdFaeEnregSvt.UseVisualStyleBackColor = true;
            // 
            // txtFaeNbreEnregSelect
            // 
            txtFaeNbreEnregSelect.Location = new Point(97, 23);
            txtFaeNbreEnregSelect.Name = "txtFaeNbreEnregSelect";
            txtFaeNbreEnregSelect.Size = new Size(57, 20);
            txtFaeNbreEnregSelect.TabIndex = 2;
            // 
            // Label157
            // 
            Label157.AutoSize = true;
            Label157.Location = new Point(26, 148);
            Label157.Name = "Label157";
            Label157.Size = new Size(81, 13);
            Label157.TabIndex = 7;
            Label157.Text = "Date échéance";
            // 
            // txtFaeDateEcheance
            // 
            txtFaeDateEcheance.Location = new Point(206, 145);
            txtFaeDateEcheance.Mask = "00/00/0000";
            txtFaeDateEcheance.Name = "txtFaeDateEcheance";
            txtFaeDateEcheance.Size = new Size(87, 20);
            txtFaeDateEcheance.TabIndex = 8;
            txtFaeDateEcheance.ValidatingType = typeof(DateTime);
            // 
            // txtFaeGuid
            // 
            txtFaeGuid.Location = new Point(206, 46);
            txtFaeGuid.Name = "txtFaeGuid";
            txtFaeGuid.ReadOnly = true;
            txtFaeGuid.Size = new Size(87, 20);
            txtFaeGuid.TabIndex = 3;
            // 
            // cmdSupprimerFae
            // 
            cmdSupprimerFae.Location = new Point(765, 549);
            cmdSupprimerFae.Name = "cmdSupprimerFae";
            cmdSupprimerFae.Size = new Size(101, 29);
            cmdSupprimerFae.TabIndex = 111;
            cmdSupprimerFae.Text = "Supprimer";
            cmdSupprimerFae.UseVisualStyleBackColor = true;
            // 
            // txtFaaLibelle
            // 
            txtFaaLibelle.Location = new Point(360, 25);
            txtFaaLibelle.Name = "txtFaaLibelle";
            txtFaaLibelle.Size = new Size(476, 20);
            txtFaaLibelle.TabIndex = 1;
            // 
            // Panel26
            // 
            Panel26.BorderStyle = BorderStyle.FixedSingle;
            Panel26.Controls.Add(dbcFaaCafChoixCategorie);
            Panel26.Controls.Add(txtFaaCafLibelleCategorie);
            Panel26.Controls.Add(Label139);
            Panel26.Controls.Add(txtFaaCafCodeCategorie);
            Panel26.Controls.Add(Label146);
            Panel26.Location = new Point(30, 130);
            Panel26.Name = "Panel26";
            Panel26.Size = new Size(252, 91);
            Panel26.TabIndex = 3;
            // 
            // dbcFaaCafChoixCategorie
            // 
            dbcFaaCafChoixCategorie.FormattingEnabled = true;
            dbcFaaCafChoixCategorie.Location = new Point(12, 3);
            dbcFaaCafChoixCategorie.Name = "dbcFaaCafChoixCategorie";
            dbcFaaCafChoixCategorie.Size = new Size(235, 21);
            dbcFaaCafChoixCategorie.TabIndex = 0;
            // 
            // txtFaaCafLibelleCategorie
            // 
            txtFaaCafLibelleCategorie.Location = new Point(117, 57);
            txtFaaCafLibelleCategorie.Name = "txtFaaCafLibelleCategorie";
            txtFaaCafLibelleCategorie.ReadOnly = true;
            txtFaaCafLibelleCategorie.Size = new Size(130, 20);
            txtFaaCafLibelleCategorie.TabIndex = 2;
            // 
            // Label139
            // 
            Label139.AutoSize = true;
            Label139.Location = new Point(9, 59);
            Label139.Name = "Label139";
            Label139.Size = new Size(84, 13);
            Label139.TabIndex = 68;
            Label139.Text = "Libellé catégorie";
            // 
            // txtFaaCafCodeCategorie
            // 
            txtFaaCafCodeCategorie.Location = new Point(117, 30);
            txtFaaCafCodeCategorie.Name = "txtFaaCafCodeCategorie";
            txtFaaCafCodeCategorie.ReadOnly = true;
            txtFaaCafCodeCategorie.Size = new Size(130, 20);
            txtFaaCafCodeCategorie.TabIndex = 1;
            // 
            // Label146
            // 
            Label146.AutoSize = true;
            Label146.Location = new Point(9, 33);
            Label146.Name = "Label146";
            Label146.Size = new Size(79, 13);
            Label146.TabIndex = 66;
            Label146.Text = "Code catégorie";
            // 
            // tabPageEcheancierFacture
            // 
            tabPageEcheancierFacture.Controls.Add(cmdSupprimerFae);
            tabPageEcheancierFacture.Controls.Add(cmdEnregistrerFae);
            tabPageEcheancierFacture.Controls.Add(Panel28);
            tabPageEcheancierFacture.Location = new Point(4, 22);
            tabPageEcheancierFacture.Name = "tabPageEcheancierFacture";
            tabPageEcheancierFacture.Padding = new Padding(3);
            tabPageEcheancierFacture.Size = new Size(924, 584);
            tabPageEcheancierFacture.TabIndex = 5;
            tabPageEcheancierFacture.Text = "Echéancier facture";
            tabPageEcheancierFacture.UseVisualStyleBackColor = true;
            // 
            // cmdEnregistrerFae
            // 
            cmdEnregistrerFae.Location = new Point(646, 549);
            cmdEnregistrerFae.Name = "cmdEnregistrerFae";
            cmdEnregistrerFae.Size = new Size(101, 29);
            cmdEnregistrerFae.TabIndex = 108;
            cmdEnregistrerFae.Text = "Enregistrer";
            cmdEnregistrerFae.UseVisualStyleBackColor = true;
            // 
            // Panel28
            // 
            Panel28.Controls.Add(TxtFaeMontantTTCEnDeviseEtrangere);
            Panel28.Controls.Add(Label238);
            Panel28.Controls.Add(cmdAideTxtFaeMontantTTC);
            Panel28.Controls.Add(cmdAideChkFaeEcheanceNonPrelevee);
            Panel28.Controls.Add(cmdAideTxtFaeImputationAvoirPrlvt);
            Panel28.Controls.Add(chkFaeEcheanceNonPrelevee);
            Panel28.Controls.Add(txtFaeImputationAvoirPrlvt);
            Panel28.Controls.Add(lblTxtFaeImputationAvoirPrlvt);
            Panel28.Controls.Add(Label170);
            Panel28.Controls.Add(txtFaeDateReglement);
            Panel28.Controls.Add(grpSelecteurEnregFae);
            Panel28.Controls.Add(Label157);
            Panel28.Controls.Add(txtFaeDateEcheance);
            Panel28.Controls.Add(txtFaeGuid);
            Panel28.Controls.Add(Label161);
            Panel28.Controls.Add(txtFaeMontantTTC);
            Panel28.Controls.Add(lblTxtFaeMontantTTC);
            Panel28.Controls.Add(txtFaeNoEnreg);
            Panel28.Controls.Add(Label166);
            Panel28.Location = new Point(6, 6);
            Panel28.Name = "Panel28";
            Panel28.Size = new Size(870, 537);
            Panel28.TabIndex = 0;
            // 
            // Label161
            // 
            Label161.AutoSize = true;
            Label161.Location = new Point(26, 47);
            Label161.Name = "Label161";
            Label161.Size = new Size(44, 13);
            Label161.TabIndex = 2;
            Label161.Text = "faeGuid";
            // 
            // txtFaeMontantTTC
            // 
            txtFaeMontantTTC.Location = new Point(206, 83);
            txtFaeMontantTTC.Name = "txtFaeMontantTTC";
            txtFaeMontantTTC.Size = new Size(87, 20);
            txtFaeMontantTTC.TabIndex = 5;
            // 
            // lblTxtFaeMontantTTC
            // 
            lblTxtFaeMontantTTC.AutoSize = true;
            lblTxtFaeMontantTTC.Location = new Point(26, 85);
            lblTxtFaeMontantTTC.Name = "lblTxtFaeMontantTTC";
            lblTxtFaeMontantTTC.Size = new Size(70, 13);
            lblTxtFaeMontantTTC.TabIndex = 4;
            lblTxtFaeMontantTTC.Text = "Montant TTC";
            // 
            // txtFaeNoEnreg
            // 
            txtFaeNoEnreg.Location = new Point(206, 20);
            txtFaeNoEnreg.Name = "txtFaeNoEnreg";
            txtFaeNoEnreg.ReadOnly = true;
            txtFaeNoEnreg.Size = new Size(87, 20);
            txtFaeNoEnreg.TabIndex = 1;
            // 
            // Label166
            // 
            Label166.AutoSize = true;
            Label166.Location = new Point(26, 21);
            Label166.Name = "Label166";
            Label166.Size = new Size(64, 13);
            Label166.TabIndex = 0;
            Label166.Text = "faeNoEnreg";
            // 
            // txtFaaRefGuidLfa
            // 
            txtFaaRefGuidLfa.Location = new Point(99, 35);
            txtFaaRefGuidLfa.Name = "txtFaaRefGuidLfa";
            txtFaaRefGuidLfa.ReadOnly = true;
            txtFaaRefGuidLfa.Size = new Size(51, 20);
            txtFaaRefGuidLfa.TabIndex = 1;
            // 
            // txtFaaNoEnreg
            // 
            txtFaaNoEnreg.Location = new Point(110, 23);
            txtFaaNoEnreg.Name = "txtFaaNoEnreg";
            txtFaaNoEnreg.ReadOnly = true;
            txtFaaNoEnreg.Size = new Size(87, 20);
            txtFaaNoEnreg.TabIndex = 0;
            // 
            // Label138
            // 
            Label138.AutoSize = true;
            Label138.Location = new Point(27, 25);
            Label138.Name = "Label138";
            Label138.Size = new Size(64, 13);
            Label138.TabIndex = 66;
            Label138.Text = "faaNoEnreg";
            // 
            // cmdSupprimerFaa
            // 
            cmdSupprimerFaa.Location = new Point(765, 549);
            cmdSupprimerFaa.Name = "cmdSupprimerFaa";
            cmdSupprimerFaa.Size = new Size(101, 29);
            cmdSupprimerFaa.TabIndex = 1;
            cmdSupprimerFaa.Text = "Supprimer";
            cmdSupprimerFaa.UseVisualStyleBackColor = true;
            // 
            // Label149
            // 
            Label149.AutoSize = true;
            Label149.Location = new Point(11, 38);
            Label149.Name = "Label149";
            Label149.Size = new Size(76, 13);
            Label149.TabIndex = 86;
            Label149.Text = "faaRefGuidLfa";
            // 
            // txtFaaNoEnregLfa
            // 
            txtFaaNoEnregLfa.Location = new Point(99, 9);
            txtFaaNoEnregLfa.Name = "txtFaaNoEnregLfa";
            txtFaaNoEnregLfa.ReadOnly = true;
            txtFaaNoEnregLfa.Size = new Size(51, 20);
            txtFaaNoEnregLfa.TabIndex = 0;
            // 
            // Label151
            // 
            Label151.AutoSize = true;
            Label151.Location = new Point(11, 11);
            Label151.Name = "Label151";
            Label151.Size = new Size(79, 13);
            Label151.TabIndex = 84;
            Label151.Text = "faaNoEnregLfa";
            // 
            // txtFaaRefGuidCaf
            // 
            txtFaaRefGuidCaf.Location = new Point(258, 35);
            txtFaaRefGuidCaf.Name = "txtFaaRefGuidCaf";
            txtFaaRefGuidCaf.ReadOnly = true;
            txtFaaRefGuidCaf.Size = new Size(51, 20);
            txtFaaRefGuidCaf.TabIndex = 3;
            // 
            // Label152
            // 
            Label152.AutoSize = true;
            Label152.Location = new Point(170, 38);
            Label152.Name = "Label152";
            Label152.Size = new Size(77, 13);
            Label152.TabIndex = 82;
            Label152.Text = "faaRefGuidCaf";
            // 
            // txtFaaNoEnregCaf
            // 
            txtFaaNoEnregCaf.Location = new Point(258, 9);
            txtFaaNoEnregCaf.Name = "txtFaaNoEnregCaf";
            txtFaaNoEnregCaf.ReadOnly = true;
            txtFaaNoEnregCaf.Size = new Size(51, 20);
            txtFaaNoEnregCaf.TabIndex = 2;
            // 
            // Label153
            // 
            Label153.AutoSize = true;
            Label153.Location = new Point(170, 11);
            Label153.Name = "Label153";
            Label153.Size = new Size(80, 13);
            Label153.TabIndex = 80;
            Label153.Text = "faaNoEnregCaf";
            // 
            // cmdEnregistrerFaa
            // 
            cmdEnregistrerFaa.Location = new Point(646, 549);
            cmdEnregistrerFaa.Name = "cmdEnregistrerFaa";
            cmdEnregistrerFaa.Size = new Size(101, 29);
            cmdEnregistrerFaa.TabIndex = 0;
            cmdEnregistrerFaa.Text = "Enregistrer";
            cmdEnregistrerFaa.UseVisualStyleBackColor = true;
            // 
            // cmdQuitter
            // 
            cmdQuitter.Location = new Point(773, 625);
            cmdQuitter.Name = "cmdQuitter";
            cmdQuitter.Size = new Size(115, 29);
            cmdQuitter.TabIndex = 1;
            cmdQuitter.Text = "&Quitter";
            cmdQuitter.UseVisualStyleBackColor = true;
            // 
            // Label147
            // 
            Label147.AutoSize = true;
            Label147.Location = new Point(241, 24);
            Label147.Name = "Label147";
            Label147.Size = new Size(37, 13);
            Label147.TabIndex = 100;
            Label147.Text = "Libellé";
            // 
            // cmdLfiFinEnreg
            // 
            cmdLfiFinEnreg.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            cmdLfiFinEnreg.Location = new Point(201, 18);
            cmdLfiFinEnreg.Name = "cmdLfiFinEnreg";
            cmdLfiFinEnreg.Size = new Size(35, 27);
            cmdLfiFinEnreg.TabIndex = 4;
            cmdLfiFinEnreg.Text = ">|";
            cmdLfiFinEnreg.UseVisualStyleBackColor = true;
            // 
            // cmdLfiDebutEnreg
            // 
            cmdLfiDebutEnreg.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            cmdLfiDebutEnreg.Location = new Point(14, 18);
            cmdLfiDebutEnreg.Name = "cmdLfiDebutEnreg";
            cmdLfiDebutEnreg.Size = new Size(35, 27);
            cmdLfiDebutEnreg.TabIndex = 0;
            cmdLfiDebutEnreg.Text = "|<";
            cmdLfiDebutEnreg.UseVisualStyleBackColor = true;
            // 
            // txtLfiNbreEnregSelect
            // 
            txtLfiNbreEnregSelect.Location = new Point(97, 23);
            txtLfiNbreEnregSelect.Name = "txtLfiNbreEnregSelect";
            txtLfiNbreEnregSelect.Size = new Size(57, 20);
            txtLfiNbreEnregSelect.TabIndex = 2;
            // 
            // cmdLfiEnregPcdt
            // 
            cmdLfiEnregPcdt.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            cmdLfiEnregPcdt.Location = new Point(55, 18);
            cmdLfiEnregPcdt.Name = "cmdLfiEnregPcdt";
            cmdLfiEnregPcdt.Size = new Size(35, 27);
            cmdLfiEnregPcdt.TabIndex = 1;
            cmdLfiEnregPcdt.Text = "<";
            cmdLfiEnregPcdt.UseVisualStyleBackColor = true;
            // 
            // cmdLfiEnregSvt
            // 
            cmdLfiEnregSvt.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            cmdLfiEnregSvt.Location = new Point(160, 18);
            cmdLfiEnregSvt.Name = "cmdLfiEnregSvt";
            cmdLfiEnregSvt.Size = new Size(35, 27);
            cmdLfiEnregSvt.TabIndex = 3;
            cmdLfiEnregSvt.Text = ">";
            cmdLfiEnregSvt.UseVisualStyleBackColor = true;
            // 
            // TxtLfiMontantTotalEnDeviseEtrangere
            // 
            TxtLfiMontantTotalEnDeviseEtrangere.Enabled = false;
            TxtLfiMontantTotalEnDeviseEtrangere.Location = new Point(202, 160);
            TxtLfiMontantTotalEnDeviseEtrangere.Name = "TxtLfiMontantTotalEnDeviseEtrangere";
            TxtLfiMontantTotalEnDeviseEtrangere.Size = new Size(87, 20);
            TxtLfiMontantTotalEnDeviseEtrangere.TabIndex = 29;
            // 
            // Label226
            // 
            Label226.AutoSize = true;
            Label226.Location = new Point(22, 163);
            Label226.Name = "Label226";
            Label226.Size = new Size(166, 13);
            Label226.TabIndex = 28;
            Label226.Text = "Montant total en devise étrangère";
            // 
            // TxtLfiSousTotalRegrptFOAC
            // 
            TxtLfiSousTotalRegrptFOAC.Enabled = false;
            TxtLfiSousTotalRegrptFOAC.Location = new Point(793, 82);
            TxtLfiSousTotalRegrptFOAC.Name = "TxtLfiSousTotalRegrptFOAC";
            TxtLfiSousTotalRegrptFOAC.Size = new Size(87, 20);
            TxtLfiSousTotalRegrptFOAC.TabIndex = 27;
            // 
            // Label223
            // 
            Label223.AutoSize = true;
            Label223.Location = new Point(648, 86);
            Label223.Name = "Label223";
            Label223.Size = new Size(122, 13);
            Label223.TabIndex = 26;
            Label223.Text = "lfiSousTotalRegrptFOAC";
            // 
            // Label162
            // 
            Label162.AutoSize = true;
            Label162.BorderStyle = BorderStyle.FixedSingle;
            Label162.Location = new Point(35, 13);
            Label162.Name = "Label162";
            Label162.Size = new Size(254, 15);
            Label162.TabIndex = 25;
            Label162.Text = "Lignes de factures imprimées lors de la numérotation";
            // 
            // txtLfiCodeCommentaire
            // 
            txtLfiCodeCommentaire.Enabled = false;
            txtLfiCodeCommentaire.Location = new Point(154, 272);
            txtLfiCodeCommentaire.Name = "txtLfiCodeCommentaire";
            txtLfiCodeCommentaire.Size = new Size(183, 20);
            txtLfiCodeCommentaire.TabIndex = 21;
            // 
            // Label213
            // 
            Label213.AutoSize = true;
            Label213.Location = new Point(31, 275);
            Label213.Name = "Label213";
            Label213.Size = new Size(95, 13);
            Label213.TabIndex = 20;
            Label213.Text = "Code commentaire";
            // 
            // txtLfiLibelleCommentaire
            // 
            txtLfiLibelleCommentaire.AcceptsReturn = true;
            txtLfiLibelleCommentaire.BackColor = SystemColors.Window;
            txtLfiLibelleCommentaire.Cursor = Cursors.IBeam;
            txtLfiLibelleCommentaire.Enabled = false;
            txtLfiLibelleCommentaire.ForeColor = SystemColors.WindowText;
            txtLfiLibelleCommentaire.Location = new Point(154, 298);
            txtLfiLibelleCommentaire.MaxLength = 0;
            txtLfiLibelleCommentaire.Multiline = true;
            txtLfiLibelleCommentaire.Name = "txtLfiLibelleCommentaire";
            txtLfiLibelleCommentaire.RightToLeft = RightToLeft.No;
            txtLfiLibelleCommentaire.ScrollBars = ScrollBars.Both;
            txtLfiLibelleCommentaire.Size = new Size(569, 71);
            txtLfiLibelleCommentaire.TabIndex = 23;
            // 
            // panelCtrlLfi
            // 
            panelCtrlLfi.Controls.Add(cmdLfiFinEnreg);
            panelCtrlLfi.Controls.Add(cmdLfiDebutEnreg);
            panelCtrlLfi.Controls.Add(txtLfiNbreEnregSelect);
            panelCtrlLfi.Controls.Add(cmdLfiEnregPcdt);
            panelCtrlLfi.Controls.Add(cmdLfiEnregSvt);
            panelCtrlLfi.Location = new Point(651, 449);
            panelCtrlLfi.Name = "panelCtrlLfi";
            panelCtrlLfi.Size = new Size(248, 51);
            panelCtrlLfi.TabIndex = 24;
            panelCtrlLfi.TabStop = false;
            panelCtrlLfi.Text = "Sélecteur d'enregistrement :";
            // 
            // Label210
            // 
            Label210.AutoSize = true;
            Label210.Location = new Point(31, 301);
            Label210.Name = "Label210";
            Label210.Size = new Size(68, 13);
            Label210.TabIndex = 22;
            Label210.Text = "Commentaire";
            // 
            // Panel2
            // 
            Panel2.Controls.Add(TxtLfiMontantTotalEnDeviseEtrangere);
            Panel2.Controls.Add(Label226);
            Panel2.Controls.Add(TxtLfiSousTotalRegrptFOAC);
            Panel2.Controls.Add(Label223);
            Panel2.Controls.Add(Label162);
            Panel2.Controls.Add(txtLfiCodeCommentaire);
            Panel2.Controls.Add(Label213);
            Panel2.Controls.Add(txtLfiLibelleCommentaire);
            Panel2.Controls.Add(panelCtrlLfi);
            Panel2.Controls.Add(Label210);
            Panel2.Controls.Add(txtLfiSousTotal);
            Panel2.Controls.Add(txtLfiLibelleRupture);
            Panel2.Controls.Add(Label212);
            Panel2.Controls.Add(Label203);
            Panel2.Controls.Add(txtLfiTauxTVA);
            Panel2.Controls.Add(txtLfiLibelleLigne);
            Panel2.Controls.Add(Label211);
            Panel2.Controls.Add(Label209);
            Panel2.Controls.Add(txtLfiPrixUnitaire);
            Panel2.Controls.Add(txtLfiMontantTotal);
            Panel2.Controls.Add(Label208);
            Panel2.Controls.Add(Label204);
            Panel2.Controls.Add(txtLfiNombre);
            Panel2.Controls.Add(txtLfiNoEnreg);
            Panel2.Controls.Add(Label207);
            Panel2.Controls.Add(Label202);
            Panel2.Controls.Add(txtLfiRang);
            Panel2.Controls.Add(Label205);
            Panel2.Controls.Add(Label206);
            Panel2.Controls.Add(txtLfiAnnexe);
            Panel2.Location = new Point(9, 19);
            Panel2.Name = "Panel2";
            Panel2.Size = new Size(912, 515);
            Panel2.TabIndex = 0;
            // 
            // txtLfiSousTotal
            // 
            txtLfiSousTotal.Enabled = false;
            txtLfiSousTotal.Location = new Point(543, 82);
            txtLfiSousTotal.Name = "txtLfiSousTotal";
            txtLfiSousTotal.Size = new Size(87, 20);
            txtLfiSousTotal.TabIndex = 7;
            // 
            // txtLfiLibelleRupture
            // 
            txtLfiLibelleRupture.Enabled = false;
            txtLfiLibelleRupture.Location = new Point(154, 235);
            txtLfiLibelleRupture.Name = "txtLfiLibelleRupture";
            txtLfiLibelleRupture.Size = new Size(476, 20);
            txtLfiLibelleRupture.TabIndex = 19;
            // 
            // Label212
            // 
            Label212.AutoSize = true;
            Label212.Location = new Point(460, 85);
            Label212.Name = "Label212";
            Label212.Size = new Size(62, 13);
            Label212.TabIndex = 6;
            Label212.Text = "lfiSousTotal";
            // 
            // Label203
            // 
            Label203.AutoSize = true;
            Label203.Location = new Point(31, 212);
            Label203.Name = "Label203";
            Label203.Size = new Size(62, 13);
            Label203.TabIndex = 16;
            Label203.Text = "Libellé ligne";
            // 
            // txtLfiTauxTVA
            // 
            txtLfiTauxTVA.Enabled = false;
            txtLfiTauxTVA.Location = new Point(718, 119);
            txtLfiTauxTVA.Name = "txtLfiTauxTVA";
            txtLfiTauxTVA.Size = new Size(87, 20);
            txtLfiTauxTVA.TabIndex = 15;
            // 
            // txtLfiLibelleLigne
            // 
            txtLfiLibelleLigne.Enabled = false;
            txtLfiLibelleLigne.Location = new Point(154, 209);
            txtLfiLibelleLigne.Name = "txtLfiLibelleLigne";
            txtLfiLibelleLigne.Size = new Size(476, 20);
            txtLfiLibelleLigne.TabIndex = 17;
            // 
            // Label211
            // 
            Label211.AutoSize = true;
            Label211.Location = new Point(635, 125);
            Label211.Name = "Label211";
            Label211.Size = new Size(55, 13);
            Label211.TabIndex = 14;
            Label211.Text = "Taux TVA";
            // 
            // Label209
            // 
            Label209.AutoSize = true;
            Label209.Location = new Point(31, 238);
            Label209.Name = "Label209";
            Label209.Size = new Size(73, 13);
            Label209.TabIndex = 18;
            Label209.Text = "Libellé rupture";
            // 
            // txtLfiPrixUnitaire
            // 
            txtLfiPrixUnitaire.Enabled = false;
            txtLfiPrixUnitaire.Location = new Point(511, 122);
            txtLfiPrixUnitaire.Name = "txtLfiPrixUnitaire";
            txtLfiPrixUnitaire.Size = new Size(87, 20);
            txtLfiPrixUnitaire.TabIndex = 13;
            // 
            // txtLfiMontantTotal
            // 
            txtLfiMontantTotal.Enabled = false;
            txtLfiMontantTotal.Location = new Point(108, 122);
            txtLfiMontantTotal.Name = "txtLfiMontantTotal";
            txtLfiMontantTotal.Size = new Size(87, 20);
            txtLfiMontantTotal.TabIndex = 9;
            // 
            // Label208
            // 
            Label208.AutoSize = true;
            Label208.Location = new Point(412, 125);
            Label208.Name = "Label208";
            Label208.Size = new Size(61, 13);
            Label208.TabIndex = 12;
            Label208.Text = "Prix unitaire";
            // 
            // Label204
            // 
            Label204.AutoSize = true;
            Label204.Location = new Point(22, 49);
            Label204.Name = "Label204";
            Label204.Size = new Size(56, 13);
            Label204.TabIndex = 0;
            Label204.Text = "lfiNoEnreg";
            // 
            // txtLfiNombre
            // 
            txtLfiNombre.Enabled = false;
        }
    }
}
