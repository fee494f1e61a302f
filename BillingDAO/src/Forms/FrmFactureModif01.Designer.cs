using Microsoft.VisualBasic;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmFactureModif01 : Form
    {
        private void txtLibelleComptabilisation_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new ToolTip()
            {
                IsBalloon = true,
                ToolTipTitle = lblTxtLibelleComptabilisation.Text,
                AutomaticDelay = 150
            };
            string szMessage;
            szMessage = "Mentionner ici le libellé que vous souhaitez " + '\r' + '\n';
            szMessage = szMessage + "retrouver lors de la comptabilisation. " + '\r' + '\n';
            szMessage = szMessage + "Par défaut, le libellé de comptabilisation " + '\r' + '\n';
            szMessage = szMessage + "correspond à la 1ère ligne de libellé de la facture.";
            toolTip1.SetToolTip((Control)sender, szMessage);
        }
        private void cmdAideTxtImputationAvoirPrlvt_Click(object sender, EventArgs e)
        {
            ClassesDAO.Library.AppelFenetreAideContextuelle(ClassesDAO.Factures01.szRenvToolTipTextImputationAvoirPrlvt(false, false));
        }
        private void cmdAideChkFactureNonPrelevee_Click(object sender, EventArgs e)
        {
            ClassesDAO.Factures01.AideChkFactureNonPrelevee(false);
        }
        private void cmdAideEnteteFacture_Click(object sender, EventArgs e)
        {
            string szText;
            BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
            szText = "La catégorie de la ligne de facture peut être modifiée quelque soit l'état " +
                     "de la facture. " + '\r' + '\n';
            szText = szText + "Exemple : sur une facture non manuelle, " +
                     "rajouter manuellement une ligne de facture 'TP' : quand la facture sera verrouillée, " +
                     "il ne sera plus possible de facturer sur le même mois les TP. " +
                     "Pour contourner ce blocage, il est possible de modifier la catégorie de la ligne " +
                     "de facture par clic-droit dans la colonne " +
                     ClassesDAO.Library.szEntourerChaineWithApostrophes("Type") + '.' +
                     '\r' + '\n' + '\r' + '\n';
            szText = szText + "Le commentaire de la ligne de facture peut être consulté par clic-droit " +
                     "dans la colonne " +
                     ClassesDAO.Library.szEntourerChaineWithApostrophes("Ct") +
                     '.' + ' ';
            szText = szText +
                     "Si la facture n'est pas verrouillée, il sera également possible de modifier " +
                     "ce commentaire." + '\r' + '\n' + '\r' + '\n';
            szText = szText + "Pour ne pas bloquer la comptabilisation d'une facture, il est possible de modifier " +
                     "le compte client de la facture et le compte des lignes de factures " +
                     "quelque soit l'état de la facture. " + '\r' + '\n';
            szText = szText +
                     "Cela peut se faire par clic-droit dans les colonnes suivantes : " +
                     ClassesDAO.Library.szEntourerChaineWithApostrophes("Compte") +
                     "," + ' ';
            if (strRecondMission.strModifyFacture.bColumnCodeSectAnaVisible)
            {
                szText = szText +
                         ClassesDAO.Library.szEntourerChaineWithApostrophes("Code section") +
                         "," + ' ';
            }
            szText = szText + ClassesDAO.Library.szEntourerChaineWithApostrophes("Section") +
                     '.';
            ClassesDAO.Library.AppelFenetreAideContextuelle(szText);
        }
        private void ImprimerFactureFrm()
        {
            BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
            ClassesDAO.Factures01.LancerImprimerLignesFactureWithStruRecondMission(ref strRecondMission, true);
        }
        private void cmdImprimerFacture_Click(object sender, EventArgs e)
        {
            ImprimerFactureFrm();
        }
        private void cmdImprimerLignesFacture_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new ToolTip()
            {
                IsBalloon = true,
                ToolTipTitle = "Imprimer",
                AutomaticDelay = 150
            };
            toolTip1.SetToolTip((Control)sender, "Imprimer le détail de la facture");
        }

        private void cmdVoirCompteClient_Click(object sender, EventArgs e)
        {
            VoirCompteClientFrm();
        }
        private void cmdVoirCompteClient_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new ToolTip()
            {
                IsBalloon = true,
                ToolTipTitle = "Voir le compte client",
                AutomaticDelay = 150
            };
            string szMessage;
            szMessage = "Affiche le compte client " + '\r' + '\n' + "de l'entité et du dossier de la facture.";
            toolTip1.SetToolTip((Control)sender, szMessage);
        }
        private void CmdChoixDeviseEtrangere_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new ToolTip()
            {
                IsBalloon = true,
                ToolTipTitle = "Choisir une devise étrangère",
                AutomaticDelay = 150
            };
            toolTip1.SetToolTip((Control)sender, "Cliquer sur ce bouton pour affecter une  \r\ndevise étrangère à la facture.");
        }
        private void CmdChoixDeviseEtrangere_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.EnumZoneModifOnFacture eModif;

            eModif = BillingDAO.ConstantsTypes.EnumZoneModifOnFacture.MajLibelleDeviseEtrangere;
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
            ClassesDAO.Missions06.ClickOnCmdChoixDeviseEtrangere(ref strRecondMission, ref TxtLibelleDeviseEtrangere);
            if (strRecondMission.strModifyFacture.bChoixDeviseEtrangereOK)
            {
                bEnregistrerOneFactureFrm(ref eModif);
            }
        }
        private void cmdChoixCompteClientFacture_MouseHover(object sender, EventArgs e)
        {
            var toolTip1 = new ToolTip()
            {
                IsBalloon = true,
                ToolTipTitle = "Affecter un compte client",
                AutomaticDelay = 150
            };
            string szMessage;
            szMessage = "Cliquer sur ce bouton pour affecter un  " + '\r' + '\n';
            szMessage = szMessage + "compte client à la facture. Sa modification  " + '\r' + '\n';
            szMessage = szMessage + "n'entraine pas la modification du compte client  " + '\r' + '\n';
            szMessage = szMessage + "des missions et du dossier.";
            toolTip1.SetToolTip((Control)sender, szMessage);
        }
        private void cmdChoixCompteClientFacture_Click(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
            ClassesDAO.Missions06.ClickOnCmdChoixCompteClient(ref strRecondMission, ref txtCompteClientFacture,
                BillingDAO.ConstantsTypes.EnumMajCompteClient.Facture);
            if (strRecondMission.strModifyMission.bChoixCompteClientOK)
            {
                gszCompteTiersParDefautCompte = strRecondMission.strModifyMission.szCompteTiersParDefautCompte;
                gszCompteTiersParDefautSectAna = strRecondMission.strModifyMission.szCompteTiersParDefautSectAna;
            }
        }
        private void ChoiceLibelleCommentaireOnFrm(ref TextBox txtControlArg, string szTypeCommentaireArg,
            int lLenghtMaxArg)
        {
            FrmChoixCommentaire01 frmChoixCommentaire01 = new FrmChoixCommentaire01(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
            BillingDAO.ConstantsTypes.EnumZoneModifOnFacture eModif;

            eModif = BillingDAO.ConstantsTypes.EnumZoneModifOnFacture.MajZoneAutre;
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
            if (ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMission, true, false))
            {
                frmChoixCommentaire01.gszTypeCommentaireVpdFrm = szTypeCommentaireArg;
                frmChoixCommentaire01.gvlNoEnregEntiteVpdFrm = strRecondMission.strTablesMission.strDosEntite.vlDosNoEnreg;
                frmChoixCommentaire01.gbCommentaireObligatoireVpdFrm = true;
                frmChoixCommentaire01.gbOpenCloseDatabaseFrm = true;
                frmChoixCommentaire01.ShowDialog();
                if (frmChoixCommentaire01.gbValiderResFrm)
                {
                    txtControlArg.Text = Strings.Left(
                        ClassesDAO.CopyLibrary.szNullVide(frmChoixCommentaire01.gszLibelleCommentaireResFrm),
                        lLenghtMaxArg);
                    RechZoneModifieeFrm(txtControlArg.Name, ref eModif);
                    bEnregistrerOneFactureFrm(ref eModif);
                }
            }
        }
        private void cmdChoixAcompteLibelle_Click(object sender, EventArgs e)
        {
            ChoiceLibelleCommentaireOnFrm(ref txtAcompteLibelle, "L", 46);
        }
        private void cmdChoixCommentairePrlvt_Click(object sender, EventArgs e)
        {
            ChoiceLibelleCommentaireOnFrm(ref txtCommentairePrlvt, "C", 2000);
        }
        private void cmdChoixCommentaireFactureMission_Click(object sender, EventArgs e)
        {
            ChoiceLibelleCommentaireOnFrm(ref txtCommentaireFactureMission, "C", 500);
        }
        private void cmdChoixLibelleComptabilisation_Click(object sender, EventArgs e)
        {
            ChoiceLibelleCommentaireOnFrm(ref txtLibelleComptabilisation, "L", 50);
        }
        private void cmdChoixLibelleFactureMission_Click(object sender, EventArgs e)
        {
            ChoiceLibelleCommentaireOnFrm(ref txtLibelleFactureMission, "L", 500);
        }
        private void cmdChoixPiedFactureMission_Click(object sender, EventArgs e)
        {
            ChoiceLibelleCommentaireOnFrm(ref txtPiedFactureMission, "C", 500);
        }
        private void cmdChoixTitreFactureMission_Click(object sender, EventArgs e)
        {
            ChoiceLibelleCommentaireOnFrm(ref txtTitreFactureMission, "C", 500);
        }
        private void SetTxtJourDateReglementFrm(int lNbreJours)
        {
            gbTestZonesRgltFrm = false;
            txtJourDateReglement.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(lNbreJours));
            gbTestZonesRgltFrm = true;
        }
        private void dbcDelaiReglement_SelectedValueChanged(object sender, EventArgs e)
        {
            if (bTesterDatasFactureFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
                if (gbTestZonesRgltFrm)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDelaiReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission,
                        ref gbTestZonesRgltFrm);
                    ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref strRecondMission, true);
                }
            }
        }
        private void optDateRgltDateDeFacture_CheckedChanged(object sender, EventArgs e)
        {
            if (bTesterDatasFactureFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
                if (optDateRgltDateDeFacture.Checked & gbTestZonesRgltFrm)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission,
                        ref gbTestZonesRgltFrm);
                    ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref strRecondMission, true);
                }
            }
        }
        private void optDateRgltDeCeMois_CheckedChanged(object sender, EventArgs e)
        {
            if (bTesterDatasFactureFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
                if (optDateRgltDeCeMois.Checked & gbTestZonesRgltFrm)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission,
                        ref gbTestZonesRgltFrm);
                    ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref strRecondMission, true);
                }
            }
        }

        private void optDateRgltFinDeMois_CheckedChanged(object sender, EventArgs e)
        {
            if (bTesterDatasFactureFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
                txtJourDateReglement.Text = "";
                if (optDateRgltFinDeMois.Checked & gbTestZonesRgltFrm)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission,
                        ref gbTestZonesRgltFrm);
                    ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref strRecondMission, true);
                }
            }
        }

        private void optDateRgltIndefini_CheckedChanged(object sender, EventArgs e)
        {
            if (bTesterDatasFactureFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
                txtJourDateReglement.Text = "";
                if (optDateRgltIndefini.Checked & gbTestZonesRgltFrm)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission,
                        ref gbTestZonesRgltFrm);
                    ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref strRecondMission, true);
                }
            }
        }

        private void optDateRgltMoisSuivant_CheckedChanged(object sender, EventArgs e)
        {
            if (bTesterDatasFactureFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
                if (optDateRgltMoisSuivant.Checked & gbTestZonesRgltFrm)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission,
                        ref gbTestZonesRgltFrm);
                    ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref strRecondMission, true);
                }
            }
        }

        private void optDateRgltMoisSuivant10_CheckedChanged(object sender, EventArgs e)
        {
            if (bTesterDatasFactureFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
                if (optDateRgltMoisSuivant10.Checked & gbTestZonesRgltFrm)
                {
                    SetTxtJourDateReglementFrm(10);
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission,
                        ref gbTestZonesRgltFrm);
                    ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref strRecondMission, true);
                }
            }
        }

        private void optDateRgltMoisSuivant20_CheckedChanged(object sender, EventArgs e)
        {
            if (bTesterDatasFactureFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
                if (optDateRgltMoisSuivant20.Checked & gbTestZonesRgltFrm)
                {
                    SetTxtJourDateReglementFrm(20);
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission,
                        ref gbTestZonesRgltFrm);
                    ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref strRecondMission, true);
                }
            }
        }

        private void txtJourDateReglement_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bTesterDatasFactureFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
                if (gbTestZonesRgltFrm)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission,
                        ref gbTestZonesRgltFrm);
                    ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref strRecondMission, true);
                }
            }
        }
        private void txtFacDateEcheanceFacture_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bTesterDatasFactureFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
                if (gbTestZonesRgltFrm &&
                    ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMission, false, true))
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.ApresModifJourFactForPHFAvoirAcompte(ref strRecondMission);
                }
            }
        }

        private void txtDateFacture_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bTesterDatasFactureFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
                if (gbTestZonesRgltFrm &&
                    ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMission, false, true))
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    if (strRecondMission.strModifyFacture.strFac.vszFacEtat == "H")
                    {
                        ClassesDAO.Missions06.ApresModifJourFactForPHFAvoirAcompte(ref strRecondMission);
                    }
                    else
                    {
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMission.strModifyFacture.strFac.viFacAvoir) ||
                            ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMission.strModifyFacture.strFac.viFacAcompte))
                        {
                            ClassesDAO.Missions06.ApresModifJourFactForPHFAvoirAcompte(ref strRecondMission);
                        }
                        else
                        {
                            ClassesDAO.Missions06.ApresModifJourFacturation(ref strRecondMission);
                            ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission,
                                ref gbTestZonesRgltFrm);
                            ClassesDAO.Missions06.ApresModifJourFactureDateDelaiRgltFacture(ref strRecondMission, true);
                        }
                    }
                }
            }
        }

        private void dbcTypeEcheance_SelectedValueChanged(object sender, EventArgs e)
        {
            if (bTesterDatasFactureFrm())
            {
                BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission, true);
                if (gbTestZonesRgltFrm)
                {
                    ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
                    ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission,
                        ref gbTestZonesRgltFrm);
                }
            }
        }
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
