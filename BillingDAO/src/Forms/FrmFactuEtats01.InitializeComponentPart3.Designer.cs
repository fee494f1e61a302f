using System;
using System.Drawing;
using System.Resources;

namespace BillingDAO.Forms
{
    public partial class FrmFactuEtats01 : System.Windows.Forms.Form
    {
        private void InitializeComponentPart3()
        {
            // 
            // lblTexteExplicatifForDatesContacts
            // 
            this.lblTexteExplicatifForDatesContacts.AutoSize = true;
            this.lblTexteExplicatifForDatesContacts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTexteExplicatifForDatesContacts.Location = new System.Drawing.Point(68, 22);
            this.lblTexteExplicatifForDatesContacts.Name = "lblTexteExplicatifForDatesContacts";
            this.lblTexteExplicatifForDatesContacts.Size = new System.Drawing.Size(126, 15);
            this.lblTexteExplicatifForDatesContacts.TabIndex = 1;
            this.lblTexteExplicatifForDatesContacts.Text = "Texte explicatif sur dates";
            // 
            // grpContStatutCollabConcerne
            // 
            this.grpContStatutCollabConcerne.Controls.Add(this.optStatutArchCollContConcTous);
            this.grpContStatutCollabConcerne.Controls.Add(this.optStatutArchCollContConcArchive);
            this.grpContStatutCollabConcerne.Controls.Add(this.optStatutArchCollContConcNonArchive);
            this.grpContStatutCollabConcerne.Location = new System.Drawing.Point(372, 268);
            this.grpContStatutCollabConcerne.Name = "grpContStatutCollabConcerne";
            this.grpContStatutCollabConcerne.Size = new System.Drawing.Size(194, 78);
            this.grpContStatutCollabConcerne.TabIndex = 4;
            this.grpContStatutCollabConcerne.TabStop = false;
            this.grpContStatutCollabConcerne.Text = "Statut du collaborateur concerné";
            // 
            // grpContTypeContact
            // 
            this.grpContTypeContact.Controls.Add(this.chkContAnnuaireInterne);
            this.grpContTypeContact.Controls.Add(this.chkContContacts);
            this.grpContTypeContact.Controls.Add(this.chkContPublics);
            this.grpContTypeContact.Controls.Add(this.chkContPersonnels);
            this.grpContTypeContact.Controls.Add(this.Label48);
            this.grpContTypeContact.Location = new System.Drawing.Point(21, 268);
            this.grpContTypeContact.Name = "grpContTypeContact";
            this.grpContTypeContact.Size = new System.Drawing.Size(326, 134);
            this.grpContTypeContact.TabIndex = 3;
            this.grpContTypeContact.TabStop = false;
            this.grpContTypeContact.Text = "Type de contact";
            // 
            // grpContactsSelectDatas
            // 
            this.grpContactsSelectDatas.Controls.Add(this.Label12);
            this.grpContactsSelectDatas.Controls.Add(this.dbcContFamilleRole);
            this.grpContactsSelectDatas.Controls.Add(this.Label49);
            this.grpContactsSelectDatas.Controls.Add(this.dbcContCollabMission);
            this.grpContactsSelectDatas.Controls.Add(this.Label57);
            this.grpContactsSelectDatas.Controls.Add(this.dbcContRspMission);
            this.grpContactsSelectDatas.Controls.Add(this.Label50);
            this.grpContactsSelectDatas.Controls.Add(this.dbcCodeEntiteContacts);
            this.grpContactsSelectDatas.Controls.Add(this.Label51);
            this.grpContactsSelectDatas.Controls.Add(this.dbcContRole);
            this.grpContactsSelectDatas.Controls.Add(this.Label52);
            this.grpContactsSelectDatas.Controls.Add(this.dbcContCategorie);
            this.grpContactsSelectDatas.Controls.Add(this.Label53);
            this.grpContactsSelectDatas.Controls.Add(this.dbcCodeCollaboConcerneCont);
            this.grpContactsSelectDatas.Location = new System.Drawing.Point(21, 52);
            this.grpContactsSelectDatas.Name = "grpContactsSelectDatas";
            this.grpContactsSelectDatas.Size = new System.Drawing.Size(545, 194);
            this.grpContactsSelectDatas.TabIndex = 2;
            this.grpContactsSelectDatas.TabStop = false;
            this.grpContactsSelectDatas.Text = "Sélection des données";
            // 
            // Label57
            // 
            this.Label57.AutoSize = true;
            this.Label57.Location = new System.Drawing.Point(16, 144);
            this.Label57.Name = "Label57";
            this.Label57.Size = new System.Drawing.Size(106, 13);
            this.Label57.TabIndex = 10;
            this.Label57.Text = "Responsable mission";
            // 
            // dbcContRspMission
            // 
            this.dbcContRspMission.FormattingEnabled = true;
            this.dbcContRspMission.Location = new System.Drawing.Point(222, 141);
            this.dbcContRspMission.Name = "dbcContRspMission";
            this.dbcContRspMission.Size = new System.Drawing.Size(307, 21);
            this.dbcContRspMission.TabIndex = 11;
            // 
            // Label50
            // 
            this.Label50.AutoSize = true;
            this.Label50.Location = new System.Drawing.Point(16, 119);
            this.Label50.Name = "Label50";
            this.Label50.Size = new System.Drawing.Size(34, 13);
            this.Label50.TabIndex = 8;
            this.Label50.Text = "Entité";
            // 
            // dbcCodeEntiteContacts
            // 
            this.dbcCodeEntiteContacts.FormattingEnabled = true;
            this.dbcCodeEntiteContacts.Location = new System.Drawing.Point(222, 116);
            this.dbcCodeEntiteContacts.Name = "dbcCodeEntiteContacts";
            this.dbcCodeEntiteContacts.Size = new System.Drawing.Size(307, 21);
            this.dbcCodeEntiteContacts.TabIndex = 9;
            // 
            // Label51
            // 
            this.Label51.AutoSize = true;
            this.Label51.Location = new System.Drawing.Point(16, 68);
            this.Label51.Name = "Label51";
            this.Label51.Size = new System.Drawing.Size(29, 13);
            this.Label51.TabIndex = 4;
            this.Label51.Text = "Rôle";
            // 
            // dbcContRole
            // 
            this.dbcContRole.FormattingEnabled = true;
            this.dbcContRole.Location = new System.Drawing.Point(222, 65);
            this.dbcContRole.Name = "dbcContRole";
            this.dbcContRole.Size = new System.Drawing.Size(307, 21);
            this.dbcContRole.TabIndex = 5;
            // 
            // Label52
            // 
            this.Label52.AutoSize = true;
            this.Label52.Location = new System.Drawing.Point(16, 44);
            this.Label52.Name = "Label52";
            this.Label52.Size = new System.Drawing.Size(52, 13);
            this.Label52.TabIndex = 2;
            this.Label52.Text = "Catégorie";
            // 
            // dbcContCategorie
            // 
            this.dbcContCategorie.FormattingEnabled = true;
            this.dbcContCategorie.Location = new System.Drawing.Point(222, 41);
            this.dbcContCategorie.Name = "dbcContCategorie";
            this.dbcContCategorie.Size = new System.Drawing.Size(307, 21);
            this.dbcContCategorie.TabIndex = 3;
            // 
            // Label53
            // 
            this.Label53.AutoSize = true;
            this.Label53.Location = new System.Drawing.Point(16, 20);
            this.Label53.Name = "Label53";
            this.Label53.Size = new System.Drawing.Size(117, 13);
            this.Label53.TabIndex = 0;
            this.Label53.Text = "Collaborateur concerné";
            // 
            // dbcCodeCollaboConcerneCont
            // 
            this.dbcCodeCollaboConcerneCont.FormattingEnabled = true;
            this.dbcCodeCollaboConcerneCont.Location = new System.Drawing.Point(222, 17);
            this.dbcCodeCollaboConcerneCont.Name = "dbcCodeCollaboConcerneCont";
            this.dbcCodeCollaboConcerneCont.Size = new System.Drawing.Size(307, 21);
            this.dbcCodeCollaboConcerneCont.TabIndex = 1;
            // 
            // cmdAideEtatCont
            // 
            this.cmdAideEtatCont.Location = new System.Drawing.Point(38, 18);
            this.cmdAideEtatCont.Name = "cmdAideEtatCont";
            this.cmdAideEtatCont.Size = new System.Drawing.Size(24, 19);
            this.cmdAideEtatCont.TabIndex = 0;
            this.cmdAideEtatCont.UseVisualStyleBackColor = true;
            // 
            // dbcCodeEntiteOlg
            // 
            this.dbcCodeEntiteOlg.FormattingEnabled = true;
            this.dbcCodeEntiteOlg.Location = new System.Drawing.Point(170, 40);
            this.dbcCodeEntiteOlg.Name = "dbcCodeEntiteOlg";
            this.dbcCodeEntiteOlg.Size = new System.Drawing.Size(307, 21);
            this.dbcCodeEntiteOlg.TabIndex = 5;
            // 
            // Label39
            // 
            this.Label39.AutoSize = true;
            this.Label39.Location = new System.Drawing.Point(69, 43);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(34, 13);
            this.Label39.TabIndex = 4;
            this.Label39.Text = "Entité";
            // 
            // cmdAideEtatOlg
            // 
            this.cmdAideEtatOlg.Location = new System.Drawing.Point(42, 68);
            this.cmdAideEtatOlg.Name = "cmdAideEtatOlg";
            this.cmdAideEtatOlg.Size = new System.Drawing.Size(24, 19);
            this.cmdAideEtatOlg.TabIndex = 6;
            this.cmdAideEtatOlg.UseVisualStyleBackColor = true;
            // 
            // Label55
            // 
            this.Label55.AutoSize = true;
            this.Label55.Location = new System.Drawing.Point(16, 164);
            this.Label55.Name = "Label55";
            this.Label55.Size = new System.Drawing.Size(106, 13);
            this.Label55.TabIndex = 12;
            this.Label55.Text = "Collaborateur mission";
            // 
            // Label41
            // 
            this.Label41.AutoSize = true;
            this.Label41.Location = new System.Drawing.Point(301, 19);
            this.Label41.Name = "Label41";
            this.Label41.Size = new System.Drawing.Size(44, 13);
            this.Label41.TabIndex = 2;
            this.Label41.Text = "Date fin";
            // 
            // txtDateFinOlg
            // 
            this.txtDateFinOlg.Location = new System.Drawing.Point(404, 16);
            this.txtDateFinOlg.Mask = "00/00/0000";
            this.txtDateFinOlg.Name = "txtDateFinOlg";
            this.txtDateFinOlg.Size = new System.Drawing.Size(71, 20);
            this.txtDateFinOlg.TabIndex = 3;
            this.txtDateFinOlg.ValidatingType = typeof(System.DateTime);
            // 
            // dbcOlgCollabMission
            // 
            this.dbcOlgCollabMission.FormattingEnabled = true;
            this.dbcOlgCollabMission.Location = new System.Drawing.Point(222, 161);
            this.dbcOlgCollabMission.Name = "dbcOlgCollabMission";
            this.dbcOlgCollabMission.Size = new System.Drawing.Size(307, 21);
            this.dbcOlgCollabMission.TabIndex = 13;
            // 
            // Label56
            // 
            this.Label56.AutoSize = true;
            this.Label56.Location = new System.Drawing.Point(16, 140);
            this.Label56.Name = "Label56";
            this.Label56.Size = new System.Drawing.Size(106, 13);
            this.Label56.TabIndex = 10;
            this.Label56.Text = "Responsable mission";
            // 
            // dbcOlgRspMission
            // 
            this.dbcOlgRspMission.FormattingEnabled = true;
            this.dbcOlgRspMission.Location = new System.Drawing.Point(222, 137);
            this.dbcOlgRspMission.Name = "dbcOlgRspMission";
            this.dbcOlgRspMission.Size = new System.Drawing.Size(307, 21);
            this.dbcOlgRspMission.TabIndex = 11;
            // 
            // Label42
            // 
            this.Label42.AutoSize = true;
            this.Label42.Location = new System.Drawing.Point(69, 19);
            this.Label42.Name = "Label42";
            this.Label42.Size = new System.Drawing.Size(60, 13);
            this.Label42.TabIndex = 0;
            this.Label42.Text = "Date début";
            // 
            // Label47
            // 
            this.Label47.AutoSize = true;
            this.Label47.Location = new System.Drawing.Point(16, 116);
            this.Label47.Name = "Label47";
            this.Label47.Size = new System.Drawing.Size(161, 13);
            this.Label47.TabIndex = 8;
            this.Label47.Text = "Destinataire de l\'obligation légale";
            // 
            // dbcOlgDestinataireOblig
            // 
            this.dbcOlgDestinataireOblig.FormattingEnabled = true;
            this.dbcOlgDestinataireOblig.Location = new System.Drawing.Point(222, 113);
            this.dbcOlgDestinataireOblig.Name = "dbcOlgDestinataireOblig";
            this.dbcOlgDestinataireOblig.Size = new System.Drawing.Size(307, 21);
            this.dbcOlgDestinataireOblig.TabIndex = 9;
            // 
            // lblTexteExplicatifForDatesOlg
            // 
            this.lblTexteExplicatifForDatesOlg.AutoSize = true;
            this.lblTexteExplicatifForDatesOlg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTexteExplicatifForDatesOlg.Location = new System.Drawing.Point(72, 72);
            this.lblTexteExplicatifForDatesOlg.Name = "lblTexteExplicatifForDatesOlg";
            this.lblTexteExplicatifForDatesOlg.Size = new System.Drawing.Size(126, 15);
            this.lblTexteExplicatifForDatesOlg.TabIndex = 7;
            this.lblTexteExplicatifForDatesOlg.Text = "Texte explicatif sur dates";
            // 
            // txtDateDebutOlg
            // 
            this.txtDateDebutOlg.Location = new System.Drawing.Point(170, 16);
            this.txtDateDebutOlg.Mask = "00/00/0000";
            this.txtDateDebutOlg.Name = "txtDateDebutOlg";
            this.txtDateDebutOlg.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebutOlg.TabIndex = 1;
            this.txtDateDebutOlg.ValidatingType = typeof(System.DateTime);
            // 
            // chkEtatCompFactuComptaDiffOnly
            // 
            this.chkEtatCompFactuComptaDiffOnly.AutoSize = true;
            this.chkEtatCompFactuComptaDiffOnly.Checked = true;
            this.chkEtatCompFactuComptaDiffOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEtatCompFactuComptaDiffOnly.Location = new System.Drawing.Point(28, 24);
            this.chkEtatCompFactuComptaDiffOnly.Name = "chkEtatCompFactuComptaDiffOnly";
            this.chkEtatCompFactuComptaDiffOnly.Size = new System.Drawing.Size(152, 17);
            this.chkEtatCompFactuComptaDiffOnly.TabIndex = 0;
            this.chkEtatCompFactuComptaDiffOnly.Text = "Editer seulement les écarts";
            this.chkEtatCompFactuComptaDiffOnly.UseVisualStyleBackColor = true;
            // 
            // optEtatCompFactuComptaTriNoDateFacture
            // 
            this.optEtatCompFactuComptaTriNoDateFacture.AutoSize = true;
            this.optEtatCompFactuComptaTriNoDateFacture.Location = new System.Drawing.Point(11, 89);
            this.optEtatCompFactuComptaTriNoDateFacture.Name = "optEtatCompFactuComptaTriNoDateFacture";
            this.optEtatCompFactuComptaTriNoDateFacture.Size = new System.Drawing.Size(180, 17);
            this.optEtatCompFactuComptaTriNoDateFacture.TabIndex = 3;
            this.optEtatCompFactuComptaTriNoDateFacture.Text = "le numéro et la date de la facture";
            this.optEtatCompFactuComptaTriNoDateFacture.UseVisualStyleBackColor = true;
            // 
            // optEtatCompFactuComptaTriRaisonSocialeDossier
            // 
            this.optEtatCompFactuComptaTriRaisonSocialeDossier.AutoSize = true;
            this.optEtatCompFactuComptaTriRaisonSocialeDossier.Location = new System.Drawing.Point(11, 42);
            this.optEtatCompFactuComptaTriRaisonSocialeDossier.Name = "optEtatCompFactuComptaTriRaisonSocialeDossier";
            this.optEtatCompFactuComptaTriRaisonSocialeDossier.Size = new System.Drawing.Size(151, 17);
            this.optEtatCompFactuComptaTriRaisonSocialeDossier.TabIndex = 1;
            this.optEtatCompFactuComptaTriRaisonSocialeDossier.Text = "la raison sociale du dossier";
            this.optEtatCompFactuComptaTriRaisonSocialeDossier.UseVisualStyleBackColor = true;
            // 
            // optEtatCompFactuComptaTriDateNoFacture
            // 
            this.optEtatCompFactuComptaTriDateNoFacture.AutoSize = true;
            this.optEtatCompFactuComptaTriDateNoFacture.Location = new System.Drawing.Point(11, 66);
            this.optEtatCompFactuComptaTriDateNoFacture.Name = "optEtatCompFactuComptaTriDateNoFacture";
            this.optEtatCompFactuComptaTriDateNoFacture.Size = new System.Drawing.Size(180, 17);
            this.optEtatCompFactuComptaTriDateNoFacture.TabIndex = 2;
            this.optEtatCompFactuComptaTriDateNoFacture.Text = "la date et le numéro de la facture";
            this.optEtatCompFactuComptaTriDateNoFacture.UseVisualStyleBackColor = true;
            // 
            // grpEtatCompFactuComptaTri
            // 
            this.grpEtatCompFactuComptaTri.Controls.Add(this.optEtatCompFactuComptaTriNoDateFacture);
            this.grpEtatCompFactuComptaTri.Controls.Add(this.optEtatCompFactuComptaTriRaisonSocialeDossier);
            this.grpEtatCompFactuComptaTri.Controls.Add(this.optEtatCompFactuComptaTriDateNoFacture);
            this.grpEtatCompFactuComptaTri.Controls.Add(this.optEtatCompFactuComptaTriNomDossier);
            this.grpEtatCompFactuComptaTri.Location = new System.Drawing.Point(17, 53);
            this.grpEtatCompFactuComptaTri.Name = "grpEtatCompFactuComptaTri";
            this.grpEtatCompFactuComptaTri.Size = new System.Drawing.Size(241, 124);
            this.grpEtatCompFactuComptaTri.TabIndex = 1;
            this.grpEtatCompFactuComptaTri.TabStop = false;
            this.grpEtatCompFactuComptaTri.Text = "Etat trié selon :";
            // 
            // grpEtatCompFactuCompta
            // 
            this.grpEtatCompFactuCompta.Controls.Add(this.grpEtatCompFactuComptaTri);
            this.grpEtatCompFactuCompta.Controls.Add(this.chkEtatCompFactuComptaDiffOnly);
            this.grpEtatCompFactuCompta.Location = new System.Drawing.Point(13, 20);
            this.grpEtatCompFactuCompta.Name = "grpEtatCompFactuCompta";
            this.grpEtatCompFactuCompta.Size = new System.Drawing.Size(277, 194);
            this.grpEtatCompFactuCompta.TabIndex = 0;
            this.grpEtatCompFactuCompta.TabStop = false;
            this.grpEtatCompFactuCompta.Text = "Etat \"Comparaison facturation - comptabilité\"";
            // 
            // optEtatCPTAGrdLivCliChoixEcrSansEcrituresLettrees
            // 
            this.optEtatCPTAGrdLivCliChoixEcrSansEcrituresLettrees.AutoSize = true;
            this.optEtatCPTAGrdLivCliChoixEcrSansEcrituresLettrees.Checked = true;
            this.optEtatCPTAGrdLivCliChoixEcrSansEcrituresLettrees.Location = new System.Drawing.Point(11, 44);
            this.optEtatCPTAGrdLivCliChoixEcrSansEcrituresLettrees.Name = "optEtatCPTAGrdLivCliChoixEcrSansEcrituresLettrees";
            this.optEtatCPTAGrdLivCliChoixEcrSansEcrituresLettrees.Size = new System.Drawing.Size(145, 17);
            this.optEtatCPTAGrdLivCliChoixEcrSansEcrituresLettrees.TabIndex = 1;
            this.optEtatCPTAGrdLivCliChoixEcrSansEcrituresLettrees.TabStop = true;
            this.optEtatCPTAGrdLivCliChoixEcrSansEcrituresLettrees.Text = "Sans les écritures lettrées";
            this.optEtatCPTAGrdLivCliChoixEcrSansEcrituresLettrees.UseVisualStyleBackColor = true;
            // 
            // optEtatCPTAGrdLivCliChoixEcrAvecEcrituresLettrees
            // 
            this.optEtatCPTAGrdLivCliChoixEcrAvecEcrituresLettrees.AutoSize = true;
            this.optEtatCPTAGrdLivCliChoixEcrAvecEcrituresLettrees.Location = new System.Drawing.Point(11, 19);
            this.optEtatCPTAGrdLivCliChoixEcrAvecEcrituresLettrees.Name = "optEtatCPTAGrdLivCliChoixEcrAvecEcrituresLettrees";
            this.optEtatCPTAGrdLivCliChoixEcrAvecEcrituresLettrees.Size = new System.Drawing.Size(146, 17);
            this.optEtatCPTAGrdLivCliChoixEcrAvecEcrituresLettrees.TabIndex = 0;
            this.optEtatCPTAGrdLivCliChoixEcrAvecEcrituresLettrees.Text = "Avec les écritures lettrées";
            this.optEtatCPTAGrdLivCliChoixEcrAvecEcrituresLettrees.UseVisualStyleBackColor = true;
            // 
            // chkEtatCPTAGrdLivCliPrendreEnCompteJournauxAN
            // 
            this.chkEtatCPTAGrdLivCliPrendreEnCompteJournauxAN.AutoSize = true;
            this.chkEtatCPTAGrdLivCliPrendreEnCompteJournauxAN.Checked = true;
            this.chkEtatCPTAGrdLivCliPrendreEnCompteJournauxAN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEtatCPTAGrdLivCliPrendreEnCompteJournauxAN.Location = new System.Drawing.Point(15, 108);
            this.chkEtatCPTAGrdLivCliPrendreEnCompteJournauxAN.Name = "chkEtatCPTAGrdLivCliPrendreEnCompteJournauxAN";
            this.chkEtatCPTAGrdLivCliPrendreEnCompteJournauxAN.Size = new System.Drawing.Size(305, 17);
            this.chkEtatCPTAGrdLivCliPrendreEnCompteJournauxAN.TabIndex = 3;
            this.chkEtatCPTAGrdLivCliPrendreEnCompteJournauxAN.Text = "Prendre en compte les écritures des journaux d\'à nouveaux";
            this.chkEtatCPTAGrdLivCliPrendreEnCompteJournauxAN.UseVisualStyleBackColor = true;
            // 
            // grpEtatCPTAGrdLivCliChoixEcr
            // 
            this.grpEtatCPTAGrdLivCliChoixEcr.Controls.Add(this.optEtatCPTAGrdLivCliChoixEcrSansEcrituresLettrees);
            this.grpEtatCPTAGrdLivCliChoixEcr.Controls.Add(this.optEtatCPTAGrdLivCliChoixEcrAvecEcrituresLettrees);
            this.grpEtatCPTAGrdLivCliChoixEcr.Location = new System.Drawing.Point(15, 24);
            this.grpEtatCPTAGrdLivCliChoixEcr.Name = "grpEtatCPTAGrdLivCliChoixEcr";
            this.grpEtatCPTAGrdLivCliChoixEcr.Size = new System.Drawing.Size(264, 74);
            this.grpEtatCPTAGrdLivCliChoixEcr.TabIndex = 2;
            this.grpEtatCPTAGrdLivCliChoixEcr.TabStop = false;
            this.grpEtatCPTAGrdLivCliChoixEcr.Text = "Choix des écritures";
            // 
            // tabPageValoriserBudgets
            // 
            this.tabPageValoriserBudgets.Controls.Add(this.grpValorisationBudget);
            this.tabPageValoriserBudgets.Location = new System.Drawing.Point(4, 22);
            this.tabPageValoriserBudgets.Name = "tabPageValoriserBudgets";
            this.tabPageValoriserBudgets.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageValoriserBudgets.Size = new System.Drawing.Size(653, 547);
            this.tabPageValoriserBudgets.TabIndex = 11;
            this.tabPageValoriserBudgets.Text = "Valorisation budgets";
            this.tabPageValoriserBudgets.UseVisualStyleBackColor = true;
            // 
            // grpValorisationBudget
            // 
            this.grpValorisationBudget.Controls.Add(this.optValorPriberelDepuisBudgetsTemps);
            this.grpValorisationBudget.Controls.Add(this.optValorPriberelDepuisPlanFact);
            this.grpValorisationBudget.Controls.Add(this.optValorPriberelDepuisDP);
            this.grpValorisationBudget.Location = new System.Drawing.Point(47, 23);
            this.grpValorisationBudget.Name = "grpValorisationBudget";
            this.grpValorisationBudget.Size = new System.Drawing.Size(344, 92);
            this.grpValorisationBudget.TabIndex = 0;
            this.grpValorisationBudget.TabStop = false;
            this.grpValorisationBudget.Text = "Valoriser la colonne budget";
            // 
            // optValorPriberelDepuisBudgetsTemps
            // 
            this.optValorPriberelDepuisBudgetsTemps.AutoSize = true;
            this.optValorPriberelDepuisBudgetsTemps.Checked = true;
            this.optValorPriberelDepuisBudgetsTemps.Location = new System.Drawing.Point(11, 65);
            this.optValorPriberelDepuisBudgetsTemps.Name = "optValorPriberelDepuisBudgetsTemps";
            this.optValorPriberelDepuisBudgetsTemps.Size = new System.Drawing.Size(266, 17);
            this.optValorPriberelDepuisBudgetsTemps.TabIndex = 2;
            this.optValorPriberelDepuisBudgetsTemps.TabStop = true;
            this.optValorPriberelDepuisBudgetsTemps.Text = "Valorisation des budgets depuis budgets des temps";
            this.optValorPriberelDepuisBudgetsTemps.UseVisualStyleBackColor = true;
            // 
            // optValorPriberelDepuisPlanFact
            // 
            this.optValorPriberelDepuisPlanFact.AutoSize = true;
            this.optValorPriberelDepuisPlanFact.Location = new System.Drawing.Point(11, 42);
            this.optValorPriberelDepuisPlanFact.Name = "optValorPriberelDepuisPlanFact";
            this.optValorPriberelDepuisPlanFact.Size = new System.Drawing.Size(286, 17);
            this.optValorPriberelDepuisPlanFact.TabIndex = 1;
            this.optValorPriberelDepuisPlanFact.Text = "Valorisation des budgets depuis les plans de facturation";
            this.optValorPriberelDepuisPlanFact.UseVisualStyleBackColor = true;
            // 
            // optValorPriberelDepuisDP
            // 
            this.optValorPriberelDepuisDP.AutoSize = true;
            this.optValorPriberelDepuisDP.Location = new System.Drawing.Point(11, 19);
            this.optValorPriberelDepuisDP.Name = "optValorPriberelDepuisDP";
            this.optValorPriberelDepuisDP.Size = new System.Drawing.Size(263, 17);
            this.optValorPriberelDepuisDP.TabIndex = 0;
            this.optValorPriberelDepuisDP.Text = "Valorisation des budgets depuis dossier permanent";
            this.optValorPriberelDepuisDP.UseVisualStyleBackColor = true;
            // 
            // grpEtatCPTAGrandLivreClient
            // 
            this.grpEtatCPTAGrandLivreClient.Controls.Add(this.chkEtatCPTAGrdLivCliPrendreEnCompteJournauxAN);
            this.grpEtatCPTAGrandLivreClient.Controls.Add(this.grpEtatCPTAGrdLivCliChoixEcr);
            this.grpEtatCPTAGrandLivreClient.Location = new System.Drawing.Point(300, 20);
            this.grpEtatCPTAGrandLivreClient.Name = "grpEtatCPTAGrandLivreClient";
            this.grpEtatCPTAGrandLivreClient.Size = new System.Drawing.Size(345, 136);
            this.grpEtatCPTAGrandLivreClient.TabIndex = 1;
            this.grpEtatCPTAGrandLivreClient.TabStop = false;
            this.grpEtatCPTAGrandLivreClient.Text = "Etat \"Grand livre client\"";
            // 
            // optEtatPerfCollTypePourcProrataNbreHeures
            // 
            this.optEtatPerfCollTypePourcProrataNbreHeures.AutoSize = true;
            this.optEtatPerfCollTypePourcProrataNbreHeures.Checked = true;
            this.optEtatPerfCollTypePourcProrataNbreHeures.Location = new System.Drawing.Point(11, 44);
            this.optEtatPerfCollTypePourcProrataNbreHeures.Name = "optEtatPerfCollTypePourcProrataNbreHeures";
            this.optEtatPerfCollTypePourcProrataNbreHeures.Size = new System.Drawing.Size(170, 17);
            this.optEtatPerfCollTypePourcProrataNbreHeures.TabIndex = 1;
            this.optEtatPerfCollTypePourcProrataNbreHeures.TabStop = true;
            this.optEtatPerfCollTypePourcProrataNbreHeures.Text = "Au prorata du nombre d\'heures";
            this.optEtatPerfCollTypePourcProrataNbreHeures.UseVisualStyleBackColor = true;
            // 
            // optEtatPerfCollTypePourcProrataPxRevient
            // 
            this.optEtatPerfCollTypePourcProrataPxRevient.AutoSize = true;
            this.optEtatPerfCollTypePourcProrataPxRevient.Location = new System.Drawing.Point(11, 19);
            this.optEtatPerfCollTypePourcProrataPxRevient.Name = "optEtatPerfCollTypePourcProrataPxRevient";
            this.optEtatPerfCollTypePourcProrataPxRevient.Size = new System.Drawing.Size(158, 17);
            this.optEtatPerfCollTypePourcProrataPxRevient.TabIndex = 0;
            this.optEtatPerfCollTypePourcProrataPxRevient.Text = "Au prorata du prix de revient";
            this.optEtatPerfCollTypePourcProrataPxRevient.UseVisualStyleBackColor = true;
            // 
            // grpEtatPerfCollTypePourcentage
            // 
            this.grpEtatPerfCollTypePourcentage.Controls.Add(this.optEtatPerfCollTypePourcProrataNbreHeures);
            this.grpEtatPerfCollTypePourcentage.Controls.Add(this.optEtatPerfCollTypePourcProrataPxRevient);
            this.grpEtatPerfCollTypePourcentage.Location = new System.Drawing.Point(17, 19);
            this.grpEtatPerfCollTypePourcentage.Name = "grpEtatPerfCollTypePourcentage";
            this.grpEtatPerfCollTypePourcentage.Size = new System.Drawing.Size(264, 74);
            this.grpEtatPerfCollTypePourcentage.TabIndex = 0;
            this.grpEtatPerfCollTypePourcentage.TabStop = false;
            this.grpEtatPerfCollTypePourcentage.Text = "Type de pourcentage";
            // 
            // grpEtatPerformancesCollaborateurs
            // 
            this.grpEtatPerformancesCollaborateurs.Controls.Add(this.grpEtatPerfCollTypePourcentage);
            this.grpEtatPerformancesCollaborateurs.Location = new System.Drawing.Point(13, 231);
            this.grpEtatPerformancesCollaborateurs.Name = "grpEtatPerformancesCollaborateurs";
            this.grpEtatPerformancesCollaborateurs.Size = new System.Drawing.Size(297, 105);
            this.grpEtatPerformancesCollaborateurs.TabIndex = 2;
            this.grpEtatPerformancesCollaborateurs.TabStop = false;
            this.grpEtatPerformancesCollaborateurs.Text = "Etat \"Performances par collaborateur\"";
            // 
            // tabPageAutre
            // 
            this.tabPageAutre.Controls.Add(this.grpEtatPerformancesCollaborateurs);
            this.tabPageAutre.Controls.Add(this.grpEtatCPTAGrandLivreClient);
            this.tabPageAutre.Controls.Add(this.grpEtatCompFactuCompta);
            this.tabPageAutre.Location = new System.Drawing.Point(4, 22);
            this.tabPageAutre.Name = "tabPageAutre";
            this.tabPageAutre.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAutre.Size = new System.Drawing.Size(653, 547);
            this.tabPageAutre.TabIndex = 13;
            this.tabPageAutre.Text = "Autre";
            this.tabPageAutre.UseVisualStyleBackColor = true;
            // 
            // lblDbcOlgRspEquipe
            // 
            this.lblDbcOlgRspEquipe.AutoSize = true;
            this.lblDbcOlgRspEquipe.Location = new System.Drawing.Point(16, 92);
            this.lblDbcOlgRspEquipe.Name = "lblDbcOlgRspEquipe";
            this.lblDbcOlgRspEquipe.Size = new System.Drawing.Size(104, 13);
            this.lblDbcOlgRspEquipe.TabIndex = 6;
            this.lblDbcOlgRspEquipe.Text = "Responsable équipe";
            // 
            // dbcOlgRspEquipe
            // 
            this.dbcOlgRspEquipe.FormattingEnabled = true;
            this.dbcOlgRspEquipe.Location = new System.Drawing.Point(222, 89);
            this.dbcOlgRspEquipe.Name = "dbcOlgRspEquipe";
            this.dbcOlgRspEquipe.Size = new System.Drawing.Size(307, 21);
            this.dbcOlgRspEquipe.TabIndex = 7;
            // 
            // tabPageOlg
            // 
            this.tabPageOlg.Controls.Add(this.grpOlgTenueOlg);
            this.tabPageOlg.Controls.Add(this.grpOlgStatutOlg);
            this.tabPageOlg.Controls.Add(this.grpOlgPeriodicite);
            this.tabPageOlg.Controls.Add(this.grpStatutArchiveCollaborOlgPrevu);
            this.tabPageOlg.Controls.Add(this.grpSelectionCatOlg);
            this.tabPageOlg.Controls.Add(this.grpSelectDatasOlg);
            this.tabPageOlg.Controls.Add(this.dbcCodeEntiteOlg);
            this.tabPageOlg.Controls.Add(this.Label39);
            this.tabPageOlg.Controls.Add(this.lblTexteExplicatifForDatesOlg);
            this.tabPageOlg.Controls.Add(this.Label41);
            this.tabPageOlg.Controls.Add(this.txtDateFinOlg);
            this.tabPageOlg.Controls.Add(this.Label42);
            this.tabPageOlg.Controls.Add(this.txtDateDebutOlg);
            this.tabPageOlg.Controls.Add(this.cmdAideEtatOlg);
            this.tabPageOlg.Location = new System.Drawing.Point(4, 22);
            this.tabPageOlg.Name = "tabPageOlg";
            this.tabPageOlg.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOlg.Size = new System.Drawing.Size(653, 547);
            this.tabPageOlg.TabIndex = 9;
            this.tabPageOlg.Text = "Obligations légales";
            this.tabPageOlg.UseVisualStyleBackColor = true;
            // 
            // grpOlgTenueOlg
            // 
            this.grpOlgTenueOlg.Controls.Add(this.optOlgTenueToutes);
            this.grpOlgTenueOlg.Controls.Add(this.optOlgTenueParClient);
            this.grpOlgTenueOlg.Controls.Add(this.optOlgTenueParCabinet);
            this.grpOlgTenueOlg.Location = new System.Drawing.Point(409, 455);
            this.grpOlgTenueOlg.Name = "grpOlgTenueOlg";
            this.grpOlgTenueOlg.Size = new System.Drawing.Size(178, 78);
            this.grpOlgTenueOlg.TabIndex = 13;
            this.grpOlgTenueOlg.TabStop = false;
            this.grpOlgTenueOlg.Text = "Tenue de l\'obligation légale";
            // 
            // optOlgTenueToutes
            // 
            this.optOlgTenueToutes.AutoSize = true;
            this.optOlgTenueToutes.Checked = true;
            this.optOlgTenueToutes.Location = new System.Drawing.Point(11, 53);
            this.optOlgTenueToutes.Name = "optOlgTenueToutes";
            this.optOlgTenueToutes.Size = new System.Drawing.Size(127, 17);
            this.optOlgTenueToutes.TabIndex = 2;
            this.optOlgTenueToutes.TabStop = true;
            this.optOlgTenueToutes.Text = "Toutes les obligations";
            this.optOlgTenueToutes.UseVisualStyleBackColor = true;
            // 
            // optOlgTenueParClient
            // 
            this.optOlgTenueParClient.AutoSize = true;
            this.optOlgTenueParClient.Location = new System.Drawing.Point(11, 34);
            this.optOlgTenueParClient.Name = "optOlgTenueParClient";
            this.optOlgTenueParClient.Size = new System.Drawing.Size(80, 17);
            this.optOlgTenueParClient.TabIndex = 1;
            this.optOlgTenueParClient.Text = "Par le client";
            this.optOlgTenueParClient.UseVisualStyleBackColor = true;
            // 
            // optOlgTenueParCabinet
            // 
            this.optOlgTenueParCabinet.AutoSize = true;
            this.optOlgTenueParCabinet.Location = new System.Drawing.Point(11, 15);
            this.optOlgTenueParCabinet.Name = "optOlgTenueParCabinet";
            this.optOlgTenueParCabinet.Size = new System.Drawing.Size(90, 17);
            this.optOlgTenueParCabinet.TabIndex = 0;
            this.optOlgTenueParCabinet.Text = "Par le cabinet";
            this.optOlgTenueParCabinet.UseVisualStyleBackColor = true;
            // 
            // grpOlgStatutOlg
            // 
            this.grpOlgStatutOlg.Controls.Add(this.optOlgStatutToutes);
            this.grpOlgStatutOlg.Controls.Add(this.optOlgStatutNonFaite);
            this.grpOlgStatutOlg.Controls.Add(this.optOlgStatutFaite);
            this.grpOlgStatutOlg.Location = new System.Drawing.Point(216, 455);
            this.grpOlgStatutOlg.Name = "grpOlgStatutOlg";
            this.grpOlgStatutOlg.Size = new System.Drawing.Size(178, 78);
            this.grpOlgStatutOlg.TabIndex = 12;
            this.grpOlgStatutOlg.TabStop = false;
            this.grpOlgStatutOlg.Text = "Statut de l\'obligation légale";
            // 
            // optOlgStatutToutes
            // 
            this.optOlgStatutToutes.AutoSize = true;
            this.optOlgStatutToutes.Checked = true;
            this.optOlgStatutToutes.Location = new System.Drawing.Point(11, 53);
            this.optOlgStatutToutes.Name = "optOlgStatutToutes";
            this.optOlgStatutToutes.Size = new System.Drawing.Size(127, 17);
            this.optOlgStatutToutes.TabIndex = 2;
            this.optOlgStatutToutes.TabStop = true;
            this.optOlgStatutToutes.Text = "Toutes les obligations";
            this.optOlgStatutToutes.UseVisualStyleBackColor = true;
            // 
            // optOlgStatutNonFaite
            // 
            this.optOlgStatutNonFaite.AutoSize = true;
            this.optOlgStatutNonFaite.Location = new System.Drawing.Point(11, 34);
            this.optOlgStatutNonFaite.Name = "optOlgStatutNonFaite";
            this.optOlgStatutNonFaite.Size = new System.Drawing.Size(68, 17);
            this.optOlgStatutNonFaite.TabIndex = 1;
            this.optOlgStatutNonFaite.Text = "Non faite";
            this.optOlgStatutNonFaite.UseVisualStyleBackColor = true;
            // 
            // optOlgStatutFaite
            // 
            this.optOlgStatutFaite.AutoSize = true;
            this.optOlgStatutFaite.Location = new System.Drawing.Point(11, 15);
            this.optOlgStatutFaite.Name = "optOlgStatutFaite";
            this.optOlgStatutFaite.Size = new System.Drawing.Size(48, 17);
            this.optOlgStatutFaite.TabIndex = 0;
            this.optOlgStatutFaite.Text = "Faite";
            this.optOlgStatutFaite.UseVisualStyleBackColor = true;
            // 
            // grpOlgPeriodicite
            // 
            this.grpOlgPeriodicite.Controls.Add(this.optOlgPeriodToutes);
            this.grpOlgPeriodicite.Controls.Add(this.optOlgPeriodPonctuelle);
            this.grpOlgPeriodicite.Controls.Add(this.optOlgPeriodAnnuelle);
            this.grpOlgPeriodicite.Controls.Add(this.optOlgPeriodSemestrielle);
            this.grpOlgPeriodicite.Controls.Add(this.optOlgPeriodTrimestrielle);
            this.grpOlgPeriodicite.Controls.Add(this.optOlgPeriodBimestrielle);
            this.grpOlgPeriodicite.Controls.Add(this.optOlgPeriodMensuelle);
            this.grpOlgPeriodicite.Location = new System.Drawing.Point(414, 298);
            this.grpOlgPeriodicite.Name = "grpOlgPeriodicite";
            this.grpOlgPeriodicite.Size = new System.Drawing.Size(178, 147);
            this.grpOlgPeriodicite.TabIndex = 10;
            this.grpOlgPeriodicite.TabStop = false;
            this.grpOlgPeriodicite.Text = "Périodicité de l\'obligation";
            // 
            // optOlgPeriodToutes
            // 
            this.optOlgPeriodToutes.AutoSize = true;
            this.optOlgPeriodToutes.Checked = true;
            this.optOlgPeriodToutes.Location = new System.Drawing.Point(11, 127);
            this.optOlgPeriodToutes.Name = "optOlgPeriodToutes";
            this.optOlgPeriodToutes.Size = new System.Drawing.Size(130, 17);
            this.optOlgPeriodToutes.TabIndex = 6;
            this.optOlgPeriodToutes.TabStop = true;
            this.optOlgPeriodToutes.Text = "Toutes les périodicités";
            this.optOlgPeriodToutes.UseVisualStyleBackColor = true;
            // 
            // optOlgPeriodPonctuelle
            // 
            this.optOlgPeriodPonctuelle.AutoSize = true;
            this.optOlgPeriodPonctuelle.Location = new System.Drawing.Point(11, 108);
            this.optOlgPeriodPonctuelle.Name = "optOlgPeriodPonctuelle";
            this.optOlgPeriodPonctuelle.Size = new System.Drawing.Size(75, 17);
            this.optOlgPeriodPonctuelle.TabIndex = 5;
            this.optOlgPeriodPonctuelle.Text = "Ponctuelle";
            this.optOlgPeriodPonctuelle.UseVisualStyleBackColor = true;
            // 
            // optOlgPeriodAnnuelle
            // 
            this.optOlgPeriodAnnuelle.AutoSize = true;
            this.optOlgPeriodAnnuelle.Location = new System.Drawing.Point(11, 89);
            this.optOlgPeriodAnnuelle.Name = "optOlgPeriodAnnuelle";
            this.optOlgPeriodAnnuelle.Size = new System.Drawing.Size(66, 17);
            this.optOlgPeriodAnnuelle.TabIndex = 4;
            this.optOlgPeriodAnnuelle.Text = "Annuelle";
            this.optOlgPeriodAnnuelle.UseVisualStyleBackColor = true;
            // 
            // optOlgPeriodSemestrielle
            // 
            this.optOlgPeriodSemestrielle.AutoSize = true;
            this.optOlgPeriodSemestrielle.Location = new System.Drawing.Point(11, 70);
            this.optOlgPeriodSemestrielle.Name = "optOlgPeriodSemestrielle";
            this.optOlgPeriodSemestrielle.Size = new System.Drawing.Size(81, 17);
            this.optOlgPeriodSemestrielle.TabIndex = 3;
            this.optOlgPeriodSemestrielle.Text = "Semestrielle";
            this.optOlgPeriodSemestrielle.UseVisualStyleBackColor = true;
            // 
            // optOlgPeriodTrimestrielle
            // 
            this.optOlgPeriodTrimestrielle.AutoSize = true;
            this.optOlgPeriodTrimestrielle.Location = new System.Drawing.Point(11, 53);
            this.optOlgPeriodTrimestrielle.Name = "optOlgPeriodTrimestrielle";
            this.optOlgPeriodTrimestrielle.Size = new System.Drawing.Size(80, 17);
            this.optOlgPeriodTrimestrielle.TabIndex = 2;
            this.optOlgPeriodTrimestrielle.Text = "Trimestrielle";
            this.optOlgPeriodTrimestrielle.UseVisualStyleBackColor = true;
            // 
            // optOlgPeriodBimestrielle
            // 
            this.optOlgPeriodBimestrielle.AutoSize = true;
            this.optOlgPeriodBimestrielle.Location = new System.Drawing.Point(11, 34);
            this.optOlgPeriodBimestrielle.Name = "optOlgPeriodBimestrielle";
            this.optOlgPeriodBimestrielle.Size = new System.Drawing.Size(77, 17);
            this.optOlgPeriodBimestrielle.TabIndex = 1;
            this.optOlgPeriodBimestrielle.Text = "Bimestrielle";
            this.optOlgPeriodBimestrielle.UseVisualStyleBackColor = true;
            // 
            // optOlgPeriodMensuelle
            // 
            this.optOlgPeriodMensuelle.AutoSize = true;
            this.optOlgPeriodMensuelle.Location = new System.Drawing.Point(11, 15);
            this.optOlgPeriodMensuelle.Name = "optOlgPeriodMensuelle";
            this.optOlgPeriodMensuelle.Size = new System.Drawing.Size(73, 17);
            this.optOlgPeriodMensuelle.TabIndex = 0;
            this.optOlgPeriodMensuelle.Text = "Mensuelle";
            this.optOlgPeriodMensuelle.UseVisualStyleBackColor = true;
            // 
            // grpStatutArchiveCollaborOlgPrevu
            // 
            this.grpStatutArchiveCollaborOlgPrevu.Controls.Add(this.optStatutArchCollOlgPrevuTous);
            this.grpStatutArchiveCollaborOlgPrevu.Controls.Add(this.optStatutArchCollOlgPrevuArchive);
            this.grpStatutArchiveCollaborOlgPrevu.Controls.Add(this.optStatutArchCollOlgPrevuNonArchive);
            this.grpStatutArchiveCollaborOlgPrevu.Location = new System.Drawing.Point(24, 455);
            this.grpStatutArchiveCollaborOlgPrevu.Name = "grpStatutArchiveCollaborOlgPrevu";
            this.grpStatutArchiveCollaborOlgPrevu.Size = new System.Drawing.Size(178, 78);
            this.grpStatutArchiveCollaborOlgPrevu.TabIndex = 11;
            this.grpStatutArchiveCollaborOlgPrevu.TabStop = false;
            this.grpStatutArchiveCollaborOlgPrevu.Text = "Statut du collaborateur prévu";
            // 
            // optStatutArchCollOlgPrevuTous
            // 
            this.optStatutArchCollOlgPrevuTous.AutoSize = true;
            this.optStatutArchCollOlgPrevuTous.Checked = true;
            this.optStatutArchCollOlgPrevuTous.Location = new System.Drawing.Point(11, 53);
            this.optStatutArchCollOlgPrevuTous.Name = "optStatutArchCollOlgPrevuTous";
            this.optStatutArchCollOlgPrevuTous.Size = new System.Drawing.Size(134, 17);
            this.optStatutArchCollOlgPrevuTous.TabIndex = 2;
            this.optStatutArchCollOlgPrevuTous.TabStop = true;
            this.optStatutArchCollOlgPrevuTous.Text = "Tous les collaborateurs";
            this.optStatutArchCollOlgPrevuTous.UseVisualStyleBackColor = true;
            // 
            // optStatutArchCollOlgPrevuArchive
            // 
            this.optStatutArchCollOlgPrevuArchive.AutoSize = true;
            this.optStatutArchCollOlgPrevuArchive.Location = new System.Drawing.Point(11, 34);
            this.optStatutArchCollOlgPrevuArchive.Name = "optStatutArchCollOlgPrevuArchive";
            this.optStatutArchCollOlgPrevuArchive.Size = new System.Drawing.Size(61, 17);
            this.optStatutArchCollOlgPrevuArchive.TabIndex = 1;
            this.optStatutArchCollOlgPrevuArchive.Text = "Archivé";
            this.optStatutArchCollOlgPrevuArchive.UseVisualStyleBackColor = true;
            // 
            // optStatutArchCollOlgPrevuNonArchive
            // 
            this.optStatutArchCollOlgPrevuNonArchive.AutoSize = true;
            this.optStatutArchCollOlgPrevuNonArchive.Location = new System.Drawing.Point(11, 15);
            this.optStatutArchCollOlgPrevuNonArchive.Name = "optStatutArchCollOlgPrevuNonArchive";
            this.optStatutArchCollOlgPrevuNonArchive.Size = new System.Drawing.Size(83, 17);
            this.optStatutArchCollOlgPrevuNonArchive.TabIndex = 0;
            this.optStatutArchCollOlgPrevuNonArchive.Text = "Non archivé";
            this.optStatutArchCollOlgPrevuNonArchive.UseVisualStyleBackColor = true;
            // 
            // grpSelectionCatOlg
            // 
            this.grpSelectionCatOlg.Controls.Add(this.chkOlgSocialesTNS);
            this.grpSelectionCatOlg.Controls.Add(this.chkOlgMemoPersonnel);
            this.grpSelectionCatOlg.Controls.Add(this.chkOlgComptables);
            this.grpSelectionCatOlg.Controls.Add(this.chkOlgFiscales);
            this.grpSelectionCatOlg.Controls.Add(this.chkOlgJuridiques);
            this.grpSelectionCatOlg.Controls.Add(this.chkOlgSociales);
            this.grpSelectionCatOlg.Controls.Add(this.Label46);
            this.grpSelectionCatOlg.Location = new System.Drawing.Point(25, 298);
            this.grpSelectionCatOlg.Name = "grpSelectionCatOlg";
            this.grpSelectionCatOlg.Size = new System.Drawing.Size(326, 138);
            this.grpSelectionCatOlg.TabIndex = 9;
            this.grpSelectionCatOlg.TabStop = false;
            this.grpSelectionCatOlg.Text = "Sélection des données";
            // 
            // chkOlgSocialesTNS
            // 
            this.chkOlgSocialesTNS.AutoSize = true;
            this.chkOlgSocialesTNS.Checked = true;
            this.chkOlgSocialesTNS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOlgSocialesTNS.Location = new System.Drawing.Point(15, 114);
            this.chkOlgSocialesTNS.Name = "chkOlgSocialesTNS";
            this.chkOlgSocialesTNS.Size = new System.Drawing.Size(120, 17);
            this.chkOlgSocialesTNS.TabIndex = 5;
            this.chkOlgSocialesTNS.Text = "Sociales non salarié";
            this.chkOlgSocialesTNS.UseVisualStyleBackColor = true;
            // 
            // chkOlgMemoPersonnel
            // 
            this.chkOlgMemoPersonnel.AutoSize = true;
            this.chkOlgMemoPersonnel.Checked = true;
            this.chkOlgMemoPersonnel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOlgMemoPersonnel.Location = new System.Drawing.Point(168, 114);
            this.chkOlgMemoPersonnel.Name = "chkOlgMemoPersonnel";
            this.chkOlgMemoPersonnel.Size = new System.Drawing.Size(104, 17);
            this.chkOlgMemoPersonnel.TabIndex = 6;
            this.chkOlgMemoPersonnel.Text = "Mémo personnel";
            this.chkOlgMemoPersonnel.UseVisualStyleBackColor = true;
            // 
            // chkOlgComptables
            // 
            this.chkOlgComptables.AutoSize = true;
            this.chkOlgComptables.Checked = true;
            this.chkOlgComptables.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOlgComptables.Location = new System.Drawing.Point(15, 78);
            this.chkOlgComptables.Name = "chkOlgComptables";
            this.chkOlgComptables.Size = new System.Drawing.Size(81, 17);
            this.chkOlgComptables.TabIndex = 1;
            this.chkOlgComptables.Text = "Comptables";
            this.chkOlgComptables.UseVisualStyleBackColor = true;
            // 
            // chkOlgFiscales
            // 
            this.chkOlgFiscales.AutoSize = true;
            this.chkOlgFiscales.Checked = true;
            this.chkOlgFiscales.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOlgFiscales.Location = new System.Drawing.Point(15, 96);
            this.chkOlgFiscales.Name = "chkOlgFiscales";
            this.chkOlgFiscales.Size = new System.Drawing.Size(64, 17);
            this.chkOlgFiscales.TabIndex = 3;
            this.chkOlgFiscales.Text = "Fiscales";
            this.chkOlgFiscales.UseVisualStyleBackColor = true;
            // 
            // chkOlgJuridiques
            // 
            this.chkOlgJuridiques.AutoSize = true;
            this.chkOlgJuridiques.Checked = true;
            this.chkOlgJuridiques.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOlgJuridiques.Location = new System.Drawing.Point(168, 78);
            this.chkOlgJuridiques.Name = "chkOlgJuridiques";
            this.chkOlgJuridiques.Size = new System.Drawing.Size(121, 17);
            this.chkOlgJuridiques.TabIndex = 2;
            this.chkOlgJuridiques.Text = "Juridiques ordinaires";
            this.chkOlgJuridiques.UseVisualStyleBackColor = true;
            // 
            // chkOlgSociales
            // 
            this.chkOlgSociales.AutoSize = true;
            this.chkOlgSociales.Checked = true;
            this.chkOlgSociales.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOlgSociales.Location = new System.Drawing.Point(168, 96);
            this.chkOlgSociales.Name = "chkOlgSociales";
            this.chkOlgSociales.Size = new System.Drawing.Size(66, 17);
            this.chkOlgSociales.TabIndex = 4;
            this.chkOlgSociales.Text = "Sociales";
            this.chkOlgSociales.UseVisualStyleBackColor = true;
            // 
            // Label46
            // 
            this.Label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label46.Location = new System.Drawing.Point(15, 17);
            this.Label46.Name = "Label46";
            this.Label46.Size = new System.Drawing.Size(296, 56);
            this.Label46.TabIndex = 0;
            this.Label46.Text = "Pour exclure des données de la sélection, il faut décocher la case correspondante. \r" +
            "\nExemple : pour exclure les obligations légales fiscales, il faut décocher la cas" +
            "e \"Fiscales\".";
            // 
            // grpSelectDatasOlg
            // 
            this.grpSelectDatasOlg.Controls.Add(this.Label55);
            this.grpSelectDatasOlg.Controls.Add(this.dbcOlgCollabMission);
            this.grpSelectDatasOlg.Controls.Add(this.Label56);
            this.grpSelectDatasOlg.Controls.Add(this.dbcOlgRspMission);
            this.grpSelectDatasOlg.Controls.Add(this.Label47);
            this.grpSelectDatasOlg.Controls.Add(this.dbcOlgDestinataireOblig);
            this.grpSelectDatasOlg.Controls.Add(this.lblDbcOlgRspEquipe);
            this.grpSelectDatasOlg.Controls.Add(this.dbcOlgRspEquipe);
            this.grpSelectDatasOlg.Controls.Add(this.Label43);
            this.grpSelectDatasOlg.Controls.Add(this.dbcOlgActivite);
            this.grpSelectDatasOlg.Controls.Add(this.Label44);
            this.grpSelectDatasOlg.Controls.Add(this.dbcOlgObligationLegale);
            this.grpSelectDatasOlg.Controls.Add(this.Label45);
            this.grpSelectDatasOlg.Controls.Add(this.dbcCodeCollaboPrevuOlg);
            this.grpSelectDatasOlg.Location = new System.Drawing.Point(25, 102);
            this.grpSelectDatasOlg.Name = "grpSelectDatasOlg";
            this.grpSelectDatasOlg.Size = new System.Drawing.Size(545, 190);
            this.grpSelectDatasOlg.TabIndex = 8;
            this.grpSelectDatasOlg.TabStop = false;
            this.grpSelectDatasOlg.Text = "Collaborateurs et contacts";
            // 
            // Label43
            // 
            this.Label43.AutoSize = true;
            this.Label43.Location = new System.Drawing.Point(16, 68);
            this.Label43.Name = "Label43";
            this.Label43.Size = new System.Drawing.Size(122, 13);
            this.Label43.TabIndex = 4;
            this.Label43.Text = "Activité saisie des temps";
            // 
            // dbcOlgActivite
            // 
            this.dbcOlgActivite.FormattingEnabled = true;
            this.dbcOlgActivite.Location = new System.Drawing.Point(222, 65);
            this.dbcOlgActivite.Name = "dbcOlgActivite";
            this.dbcOlgActivite.Size = new System.Drawing.Size(307, 21);
            this.dbcOlgActivite.TabIndex = 5;
            // 
            // Label44
            // 
            this.Label44.AutoSize = true;
            this.Label44.Location = new System.Drawing.Point(16, 44);
            this.Label44.Name = "Label44";
            this.Label44.Size = new System.Drawing.Size(85, 13);
            this.Label44.TabIndex = 2;
            this.Label44.Text = "Obligation légale";
            // 
            // dbcOlgObligationLegale
            // 
            this.dbcOlgObligationLegale.FormattingEnabled = true;
            this.dbcOlgObligationLegale.Location = new System.Drawing.Point(222, 41);
            this.dbcOlgObligationLegale.Name = "dbcOlgObligationLegale";
            this.dbcOlgObligationLegale.Size = new System.Drawing.Size(307, 21);
            this.dbcOlgObligationLegale.TabIndex = 3;
            // 
            // Label45
            // 
            this.Label45.AutoSize = true;
            this.Label45.Location = new System.Drawing.Point(16, 20);
            this.Label45.Name = "Label45";
            this.Label45.Size = new System.Drawing.Size(99, 13);
            this.Label45.TabIndex = 0;
            this.Label45.Text = "Collaborateur prévu";
            // 
            // dbcCodeCollaboPrevuOlg
            // 
            this.dbcCodeCollaboPrevuOlg.FormattingEnabled = true;
            this.dbcCodeCollaboPrevuOlg.Location = new System.Drawing.Point(222, 17);
            this.dbcCodeCollaboPrevuOlg.Name = "dbcCodeCollaboPrevuOlg";
            this.dbcCodeCollaboPrevuOlg.Size = new System.Drawing.Size(307, 21);
            this.dbcCodeCollaboPrevuOlg.TabIndex = 1;
            // 
            // dbcCodeMissionFin
            // 
            this.dbcCodeMissionFin.FormattingEnabled = true;
            this.dbcCodeMissionFin.Location = new System.Drawing.Point(45, 139);
            this.dbcCodeMissionFin.Name = "dbcCodeMissionFin";
            this.dbcCodeMissionFin.Size = new System.Drawing.Size(215, 21);
            this.dbcCodeMissionFin.TabIndex = 6;
            // 
            // dbcCodeMillesimeFin
            // 
            this.dbcCodeMillesimeFin.FormattingEnabled = true;
            this.dbcCodeMillesimeFin.Location = new System.Drawing.Point(45, 139);
            this.dbcCodeMillesimeFin.Name = "dbcCodeMillesimeFin";
            this.dbcCodeMillesimeFin.Size = new System.Drawing.Size(215, 21);
            this.dbcCodeMillesimeFin.TabIndex = 6;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(28, 118);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(83, 13);
            this.Label4.TabIndex = 5;
            this.Label4.Text = "au millésime (fin)";
            // 
            // dbcCodeMillesimeDebut
            // 
            this.dbcCodeMillesimeDebut.FormattingEnabled = true;
            this.dbcCodeMillesimeDebut.Location = new System.Drawing.Point(45, 94);
            this.dbcCodeMillesimeDebut.Name = "dbcCodeMillesimeDebut";
            this.dbcCodeMillesimeDebut.Size = new System.Drawing.Size(215, 21);
            this.dbcCodeMillesimeDebut.TabIndex = 4;
            // 
            // dbcCodeMillesimeUn
            // 
            this.dbcCodeMillesimeUn.FormattingEnabled = true;
            this.dbcCodeMillesimeUn.Location = new System.Drawing.Point(45, 55);
            this.dbcCodeMillesimeUn.Name = "dbcCodeMillesimeUn";
            this.dbcCodeMillesimeUn.Size = new System.Drawing.Size(215, 21);
            this.dbcCodeMillesimeUn.TabIndex = 2;
            // 
            // optChoixCodeMillesimeDebutFin
            // 
            this.optChoixCodeMillesimeDebutFin.AutoSize = true;
            this.optChoixCodeMillesimeDebutFin.Location = new System.Drawing.Point(11, 75);
            this.optChoixCodeMillesimeDebutFin.Name = "optChoixCodeMillesimeDebutFin";
            this.optChoixCodeMillesimeDebutFin.Size = new System.Drawing.Size(119, 17);
            this.optChoixCodeMillesimeDebutFin.TabIndex = 3;
            this.optChoixCodeMillesimeDebutFin.Text = "Du millésime (début)";
            this.optChoixCodeMillesimeDebutFin.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(28, 118);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(81, 13);
            this.Label1.TabIndex = 5;
            this.Label1.Text = "à la mission (fin)";
            // 
            // dbcCodeMissionDebut
            // 
            this.dbcCodeMissionDebut.FormattingEnabled = true;
            this.dbcCodeMissionDebut.Location = new System.Drawing.Point(45, 94);
            this.dbcCodeMissionDebut.Name = "dbcCodeMissionDebut";
            this.dbcCodeMissionDebut.Size = new System.Drawing.Size(215, 21);
            this.dbcCodeMissionDebut.TabIndex = 4;
            // 
            // dbcCodeMissionUn
            // 
            this.dbcCodeMissionUn.FormattingEnabled = true;
            this.dbcCodeMissionUn.Location = new System.Drawing.Point(45, 55);
            this.dbcCodeMissionUn.Name = "dbcCodeMissionUn";
            this.dbcCodeMissionUn.Size = new System.Drawing.Size(215, 21);
            this.dbcCodeMissionUn.TabIndex = 2;
            // 
            // optChoixCodeMissionUn
            // 
            this.optChoixCodeMissionUn.AutoSize = true;
            this.optChoixCodeMissionUn.Location = new System.Drawing.Point(11, 36);
            this.optChoixCodeMissionUn.Name = "optChoixCodeMissionUn";
            this.optChoixCodeMissionUn.Size = new System.Drawing.Size(114, 17);
            this.optChoixCodeMissionUn.TabIndex = 1;
            this.optChoixCodeMissionUn.Text = "Choisir une mission";
            this.optChoixCodeMissionUn.UseVisualStyleBackColor = true;
            // 
            // optChoixCodeMissionTous
            // 
            this.optChoixCodeMissionTous.AutoSize = true;
            this.optChoixCodeMissionTous.Checked = true;
            this.optChoixCodeMissionTous.Location = new System.Drawing.Point(11, 16);
            this.optChoixCodeMissionTous.Name = "optChoixCodeMissionTous";
            this.optChoixCodeMissionTous.Size = new System.Drawing.Size(116, 17);
            this.optChoixCodeMissionTous.TabIndex = 0;
            this.optChoixCodeMissionTous.TabStop = true;
            this.optChoixCodeMissionTous.Text = "Toutes les missions";
            this.optChoixCodeMissionTous.UseVisualStyleBackColor = true;
            // 
            // lblDbcCodeEntitePrincip01
            // 
            this.lblDbcCodeEntitePrincip01.AutoSize = true;
            this.lblDbcCodeEntitePrincip01.Location = new System.Drawing.Point(22, 22);
            this.lblDbcCodeEntitePrincip01.Name = "lblDbcCodeEntitePrincip01";
            this.lblDbcCodeEntitePrincip01.Size = new System.Drawing.Size(34, 13);
            this.lblDbcCodeEntitePrincip01.TabIndex = 0;
            this.lblDbcCodeEntitePrincip01.Text = "Entité";
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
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
            this.SplitContainer1.Size = new System.Drawing.Size(982, 573);
            this.SplitContainer1.SplitterDistance = 317;
            this.SplitContainer1.TabIndex = 3;
            // 
            // trvEtatsPriberel
            // 
            this.trvEtatsPriberel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvEtatsPriberel.Location = new System.Drawing.Point(0, 0);
            this.trvEtatsPriberel.Name = "trvEtatsPriberel";
            this.trvEtatsPriberel.Size = new System.Drawing.Size(317, 573);
            this.trvEtatsPriberel.TabIndex = 0;
            // 
            // panelAttributs
            // 
            this.panelAttributs.Controls.Add(this.TabControlAttributs);
            this.panelAttributs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAttributs.Location = new System.Drawing.Point(0, 0);
            this.panelAttributs.Name = "panelAttributs";
            this.panelAttributs.Size = new System.Drawing.Size(661, 573);
            this.panelAttributs.TabIndex = 1;
            // 
            // TabControlAttributs
            // 
            this.TabControlAttributs.Controls.Add(this.tabPageCriteresPrincipaux);
            this.TabControlAttributs.Controls.Add(this.tabPageDossiers);
            this.TabControlAttributs.Controls.Add(this.tabPageCollaborateurs);
            this.TabControlAttributs.Controls.Add(this.tabPageMissions);
            this.TabControlAttributs.Controls.Add(this.tabPageLignesProductionI);
            this.TabControlAttributs.Controls.Add(this.tabPageLignesProductionII);
            this.TabControlAttributs.Controls.Add(this.tabPageFacturesI);
            this.TabControlAttributs.Controls.Add(this.tabPageFacturesII);
            this.TabControlAttributs.Controls.Add(this.tabPageZonesLibresI);
            this.TabControlAttributs.Controls.Add(this.tabPageZonesLibresII);
            this.TabControlAttributs.Controls.Add(this.tabPageProduits);
            this.TabControlAttributs.Controls.Add(this.tabPageEvtAct);
            this.TabControlAttributs.Controls.Add(this.tabPageOlg);
            this.TabControlAttributs.Controls.Add(this.tabPageContacts);
            this.TabControlAttributs.Controls.Add(this.tabPageValoriserBudgets);
            this.TabControlAttributs.Controls.Add(this.tabPageAutre);
            this.TabControlAttributs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlAttributs.Location = new System.Drawing.Point(0, 0);
            this.TabControlAttributs.Name = "TabControlAttributs";
            this.TabControlAttributs.SelectedIndex = 0;
            this.TabControlAttributs.Size = new System.Drawing.Size(661, 573);
            this.TabControlAttributs.TabIndex = 0;
            // 
            // tabPageCriteresPrincipaux
            // 
            this.tabPageCriteresPrincipaux.Controls.Add(this.grpDateDebFin01Princip);
            this.tabPageCriteresPrincipaux.Controls.Add(this.grpDateDebFin02Princip);
            this.tabPageCriteresPrincipaux.Controls.Add(this.lblTexteExplicatifForDatesPrincip);
            this.tabPageCriteresPrincipaux.Controls.Add(this.cmdAideEtatPrincip);
            this.tabPageCriteresPrincipaux.Controls.Add(this.grpSelectionMission);
            this.tabPageCriteresPrincipaux.Location = new System.Drawing.Point(4, 22);
            this.tabPageCriteresPrincipaux.Name = "tabPageCriteresPrincipaux";
            this.tabPageCriteresPrincipaux.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCriteresPrincipaux.Size = new System.Drawing.Size(653, 547);
            this.tabPageCriteresPrincipaux.TabIndex = 0;
            this.tabPageCriteresPrincipaux.Text = "Critères principaux";
            this.tabPageCriteresPrincipaux.UseVisualStyleBackColor = true;
            // 
            // grpDateDebFin01Princip
            // 
            this.grpDateDebFin01Princip.Controls.Add(this.txtDateFin01Princip);
            this.grpDateDebFin01Princip.Controls.Add(this.txtDateDebut01Princip);
            this.grpDateDebFin01Princip.Controls.Add(this.lblTxtDateDebut01Princip);
            this.grpDateDebFin01Princip.Controls.Add(this.lblTxtDateFin01Princip);
            this.grpDateDebFin01Princip.Location = new System.Drawing.Point(27, 12);
            this.grpDateDebFin01Princip.Name = "grpDateDebFin01Princip";
            this.grpDateDebFin01Princip.Size = new System.Drawing.Size(367, 48);
            this.grpDateDebFin01Princip.TabIndex = 0;
            this.grpDateDebFin01Princip.TabStop = false;
            this.grpDateDebFin01Princip.Text = "Période de calcul";
            // 
            // txtDateFin01Princip
            // 
            this.txtDateFin01Princip.Location = new System.Drawing.Point(270, 16);
            this.txtDateFin01Princip.Mask = "00/00/0000";
            this.txtDateFin01Princip.Name = "txtDateFin01Princip";
            this.txtDateFin01Princip.Size = new System.Drawing.Size(71, 20);
            this.txtDateFin01Princip.TabIndex = 3;
            this.txtDateFin01Princip.ValidatingType = typeof(System.DateTime);
            // 
            // txtDateDebut01Princip
            // 
            this.txtDateDebut01Princip.Location = new System.Drawing.Point(103, 16);
            this.txtDateDebut01Princip.Mask = "00/00/0000";
            this.txtDateDebut01Princip.Name = "txtDateDebut01Princip";
            this.txtDateDebut01Princip.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebut01Princip.TabIndex = 1;
            this.txtDateDebut01Princip.ValidatingType = typeof(System.DateTime);
            // 
            // lblTxtDateDebut01Princip
            // 
            this.lblTxtDateDebut01Princip.AutoSize = true;
            this.lblTxtDateDebut01Princip.Location = new System.Drawing.Point(21, 19);
            this.lblTxtDateDebut01Princip.Name = "lblTxtDateDebut01Princip";
            this.lblTxtDateDebut01Princip.Size = new System.Drawing.Size(60, 13);
            this.lblTxtDateDebut01Princip.TabIndex = 0;
            this.lblTxtDateDebut01Princip.Text = "Date début";
            // 
            // lblTxtDateFin01Princip
            // 
            this.lblTxtDateFin01Princip.AutoSize = true;
            this.lblTxtDateFin01Princip.Location = new System.Drawing.Point(201, 19);
            this.lblTxtDateFin01Princip.Name = "lblTxtDateFin01Princip";
            this.lblTxtDateFin01Princip.Size = new System.Drawing.Size(44, 13);
            this.lblTxtDateFin01Princip.TabIndex = 2;
            this.lblTxtDateFin01Princip.Text = "Date fin";
            // 
            // grpDateDebFin02Princip
            // 
            this.grpDateDebFin02Princip.Controls.Add(this.txtDateDebut02Princip);
            this.grpDateDebFin02Princip.Controls.Add(this.Label37);
            this.grpDateDebFin02Princip.Controls.Add(this.Label40);
            this.grpDateDebFin02Princip.Controls.Add(this.txtDateFin02Princip);
            this.grpDateDebFin02Princip.Location = new System.Drawing.Point(422, 12);
            this.grpDateDebFin02Princip.Name = "grpDateDebFin02Princip";
            this.grpDateDebFin02Princip.Size = new System.Drawing.Size(179, 66);
            this.grpDateDebFin02Princip.TabIndex = 1;
            this.grpDateDebFin02Princip.TabStop = false;
            this.grpDateDebFin02Princip.Text = "Période n-1";
            // 
            // txtDateDebut02Princip
            // 
            this.txtDateDebut02Princip.Location = new System.Drawing.Point(94, 16);
            this.txtDateDebut02Princip.Mask = "00/00/0000";
            this.txtDateDebut02Princip.Name = "txtDateDebut02Princip";
            this.txtDateDebut02Princip.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebut02Princip.TabIndex = 1;
            this.txtDateDebut02Princip.ValidatingType = typeof(System.DateTime);
            // 
            // Label37
            // 
            this.Label37.AutoSize = true;
            this.Label37.Location = new System.Drawing.Point(12, 42);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(44, 13);
            this.Label37.TabIndex = 2;
            this.Label37.Text = "Date fin";
            // 
            // Label40
            // 
            this.Label40.AutoSize = true;
            this.Label40.Location = new System.Drawing.Point(12, 19);
            this.Label40.Name = "Label40";
            this.Label40.Size = new System.Drawing.Size(60, 13);
            this.Label40.TabIndex = 0;
            this.Label40.Text = "Date début";
            // 
            // txtDateFin02Princip
            // 
            this.txtDateFin02Princip.Location = new System.Drawing.Point(94, 39);
            this.txtDateFin02Princip.Mask = "00/00/0000";
            this.txtDateFin02Princip.Name = "txtDateFin02Princip";
            this.txtDateFin02Princip.Size = new System.Drawing.Size(71, 20);
            this.txtDateFin02Princip.TabIndex = 3;
            this.txtDateFin02Princip.ValidatingType = typeof(System.DateTime);
            // 
            // lblTexteExplicatifForDatesPrincip
            // 
            this.lblTexteExplicatifForDatesPrincip.AutoSize = true;
            this.lblTexteExplicatifForDatesPrincip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTexteExplicatifForDatesPrincip.Location = new System.Drawing.Point(48, 81);
            this.lblTexteExplicatifForDatesPrincip.Name = "lblTexteExplicatifForDatesPrincip";
            this.lblTexteExplicatifForDatesPrincip.Size = new System.Drawing.Size(126, 15);
            this.lblTexteExplicatifForDatesPrincip.TabIndex = 3;
            this.lblTexteExplicatifForDatesPrincip.Text = "Texte explicatif sur dates";
            // 
            // cmdAideEtatPrincip
            // 
            this.cmdAideEtatPrincip.Location = new System.Drawing.Point(18, 77);
            this.cmdAideEtatPrincip.Name = "cmdAideEtatPrincip";
            this.cmdAideEtatPrincip.Size = new System.Drawing.Size(24, 19);
            this.cmdAideEtatPrincip.TabIndex = 2;
            this.cmdAideEtatPrincip.UseVisualStyleBackColor = true;
            // 
            // grpSelectionMission
            // 
            this.grpSelectionMission.Controls.Add(this.dbcCodeEntitePrincip02);
            this.grpSelectionMission.Controls.Add(this.lblDbcCodeEntitePrincip02);
            this.grpSelectionMission.Controls.Add(this.grpStatutGroupeFacturation);
        }

    }
}
