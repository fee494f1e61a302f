using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmVerrDeverrMiss01 : Form
    {
        private ToolStripMenuItem MnuVerrouillerLesMissionsToolStripMenuItem;
        private ToolStripMenuItem MnuDeverrouillerLesMissionsToolStripMenuItem;
        private ToolStripMenuItem MnuCloturerLesMissionsToolStripMenuItem;
        private ToolStripMenuItem MnuDecloturerLesMissionsToolStripMenuItem;
        private ToolStripMenuItem MnuAfficherToutesLesMissionsToolStripMenuItem;
        private ToolStripMenuItem MnuAfficherToutesLesFacturesToolStripMenuItem;
        private ToolStripMenuItem MnuSupprimerLesFacturesProjetToolStripMenuItem;
        private ToolStripMenuItem MnuEnvoyerLesFacturesParMailToolStripMenuItem;
        private ToolStripMenuItem MnuExportExcelListeFacturesMailToolStripMenuItem;
        private ToolStripMenuItem MnuCreerLesMissionsToolStripMenuItem;
        private ToolStripMenuItem MnuImporterLeModeleDeMissionToolStripMenuItem;
        private ToolStripMenuItem MnuCocherToutesLesLignesToolStripMenuItem;
        private ToolStripMenuItem MnuDecocherToutesLesLignesToolStripMenuItem;
        private ToolStripMenuItem MnuAffecterUnResponsableMissionToolStripMenuItem;
        private ToolStripMenuItem MnuAffecterUnTypeBudgetDeMissionToolStripMenuItem;
        private ToolStripMenuItem MnuAffecterInfoBancairesMissionToolStripMenuItem;
        private ToolStripMenuItem MnuAffecterUnModeleDeMissionToolStripMenuItem;
        private ToolStripMenuItem MnuReconduireLesMissionsToolStripMenuItem;
        private ToolStripMenuItem MnuFixerAugmentationToolStripMenuItem;
        private ToolStripMenuItem MnuImprimerLesMissionsToolStripMenuItem;
        private ToolStripMenuItem MnuImprimerLesEnvoisDeFactureParMailToolStripMenuItem;
        private ToolStripMenuItem MnuSelectNewDatesBudgetMissionStripMenuItem;
        private ToolStripMenuItem MnuMajDatesBudgetMissionStripMenuItem;
        private ToolStripMenuItem MnuImportModeleBudgetStripMenuItem;
        private ToolStripMenuItem MnuVerrouillerLesBudgetsToolStripMenuItem;
        private ToolStripMenuItem MnuDeverrouillerLesBudgetsToolStripMenuItem;
        private ToolStripMenuItem MnuCloturerLesBudgetsToolStripMenuItem;
        private ToolStripMenuItem MnuDecloturerLesBudgetsToolStripMenuItem;
        private ToolStripMenuItem MnuAffecterCalendrierCollToolStripMenuItem;
        private ToolStripMenuItem MnuSupprimerCalendrierCollToolStripMenuItem;
        private ToolStripMenuItem MnuReconduireCalendrierCollToolStripMenuItem;
        private ToolStripMenuItem MnuSelectUnCalendrierPriberelForCollToolStripMenuItem;
        private ToolStripMenuItem MnuReconduireCalendrierCldToolStripMenuItem;
        private ToolStripMenuItem MnuEffacerCalendrierCldToolStripMenuItem;
        private ToolStripMenuItem MnuCocherAllLinesFactActPrevToolStripMenuItem;
        private ToolStripMenuItem MnuCocherFactActPrevLettreMissionToolStripMenuItem;
        private ToolStripMenuItem MnuCocherFactActPrevBudgetToolStripMenuItem;
        private ToolStripMenuItem MnuCocherFactActPrevMissionToolStripMenuItem;
        private ToolStripMenuItem MnuCocherFactActPrevDevisLMToolStripMenuItem;
        private ToolStripMenuItem MnuDecocherAllLinesFactActPrevToolStripMenuItem;
        private ToolStripMenuItem MnuDecocherFactActPrevLettreMissionToolStripMenuItem;
        private ToolStripMenuItem MnuDecocherFactActPrevBudgetToolStripMenuItem;
        private ToolStripMenuItem MnuDecocherFactActPrevMissionToolStripMenuItem;
        private ToolStripMenuItem MnuDecocherFactActPrevDevisLMToolStripMenuItem;
        private ToolStripMenuItem MnuAffecterFactActPrevDateActivationToolStripMenuItem;
        private ToolStripMenuItem MnuMajDatasFactActPrevToolStripMenuItem;
        internal ToolStripMenuItem MnuTraitementsToolStripMenuItem;

        private void CacherAllMenusFrm()
        {
            MnuReconduireCalendrierCldToolStripMenuItem.Visible = false;
            MnuEffacerCalendrierCldToolStripMenuItem.Visible = false;
            MnuSelectUnCalendrierPriberelForCollToolStripMenuItem.Visible = false;
            MnuAffecterCalendrierCollToolStripMenuItem.Visible = false;
            MnuReconduireCalendrierCollToolStripMenuItem.Visible = false;
            MnuSelectNewDatesBudgetMissionStripMenuItem.Visible = false;
            MnuMajDatesBudgetMissionStripMenuItem.Visible = false;
            MnuImportModeleBudgetStripMenuItem.Visible = false;

            MnuVerrouillerLesMissionsToolStripMenuItem.Visible = false;
            MnuDeverrouillerLesMissionsToolStripMenuItem.Visible = false;
            MnuDecloturerLesMissionsToolStripMenuItem.Visible = false;
            MnuCloturerLesMissionsToolStripMenuItem.Visible = false;
            MnuAfficherToutesLesMissionsToolStripMenuItem.Visible = false;

            // -> Gestion des missions
            MnuCreerLesMissionsToolStripMenuItem.Visible = false;
            MnuAffecterUnResponsableMissionToolStripMenuItem.Visible = false;
            MnuAffecterUnTypeBudgetDeMissionToolStripMenuItem.Visible = false;
            MnuAffecterInfoBancairesMissionToolStripMenuItem.Visible = false;
            MnuImporterLeModeleDeMissionToolStripMenuItem.Visible = false;
            MnuAffecterUnModeleDeMissionToolStripMenuItem.Visible = false;
            MnuReconduireLesMissionsToolStripMenuItem.Visible = false;
            MnuFixerAugmentationToolStripMenuItem.Visible = false;
            MnuImprimerLesMissionsToolStripMenuItem.Visible = false;

            // -> Gestion des factures
            MnuAfficherToutesLesFacturesToolStripMenuItem.Visible = false;
            MnuExportExcelListeFacturesMailToolStripMenuItem.Visible = false;
            MnuImprimerLesEnvoisDeFactureParMailToolStripMenuItem.Visible = false;

            MnuSupprimerLesFacturesProjetToolStripMenuItem.Visible = false;
            MnuEnvoyerLesFacturesParMailToolStripMenuItem.Visible = false;

            MnuVerrouillerLesBudgetsToolStripMenuItem.Visible = false;
            MnuDeverrouillerLesBudgetsToolStripMenuItem.Visible = false;
            MnuCloturerLesBudgetsToolStripMenuItem.Visible = false;
            MnuDecloturerLesBudgetsToolStripMenuItem.Visible = false;

            MnuCocherFactActPrevLettreMissionToolStripMenuItem.Visible = false;
            MnuCocherFactActPrevBudgetToolStripMenuItem.Visible = false;
            MnuCocherFactActPrevMissionToolStripMenuItem.Visible = false;
            MnuCocherFactActPrevDevisLMToolStripMenuItem.Visible = false;
            MnuDecocherFactActPrevLettreMissionToolStripMenuItem.Visible = false;
            MnuDecocherFactActPrevBudgetToolStripMenuItem.Visible = false;
            MnuDecocherFactActPrevMissionToolStripMenuItem.Visible = false;
            MnuDecocherFactActPrevDevisLMToolStripMenuItem.Visible = false;
            MnuAffecterFactActPrevDateActivationToolStripMenuItem.Visible = false;

            MnuCocherAllLinesImporterModelePriberelToolStripMenuItem.Visible = false;
            MnuDecocherAllLinesImporterModelePriberelToolStripMenuItem.Visible = false;
            MnuCocherChkAvecAttributsModeleBudgetFrm.Visible = false;
            MnuDecocherChkAvecAttributsModeleBudgetFrm.Visible = false;
            MnuCocherChkImportModeleBudgetFrm.Visible = false;
            MnuDeCocherChkImportModeleBudgetFrm.Visible = false;

            MnuCocherToutesLesLignesToolStripMenuItem.Visible = false;
            MnuDecocherToutesLesLignesToolStripMenuItem.Visible = false;
        }

        private void SetToVisibleMnuCocherDecocherLignes()
        {
            MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                MnuCocherToutesLesLignesToolStripMenuItem, MnuDecocherToutesLesLignesToolStripMenuItem
            });
            MnuCocherToutesLesLignesToolStripMenuItem.Visible = true;
            MnuDecocherToutesLesLignesToolStripMenuItem.Visible = true;
        }

        private void CacherActiverMenusFrm()
        {
            CreateAllMenusFrm();
            CacherAllMenusFrm();
            switch (gszTypeTraitement)
            {
                case "RECONDUIRE_CALEND_CLD01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuReconduireCalendrierCldToolStripMenuItem
                    });
                    MnuReconduireCalendrierCldToolStripMenuItem.Visible = true;
                    break;

                case "SUPPRIMER_CALEND_CLD01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuEffacerCalendrierCldToolStripMenuItem
                    });
                    MnuEffacerCalendrierCldToolStripMenuItem.Visible = true;
                    break;

                case "AFFECTER_CALEND_COLL01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuAffecterCalendrierCollToolStripMenuItem, MnuSelectUnCalendrierPriberelForCollToolStripMenuItem
                    });
                    MnuAffecterCalendrierCollToolStripMenuItem.Visible = true;
                    MnuSelectUnCalendrierPriberelForCollToolStripMenuItem.Visible = true;
                    break;

                case "RECONDUIRE_CALEND_COLL01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuReconduireCalendrierCollToolStripMenuItem
                    });
                    MnuReconduireCalendrierCollToolStripMenuItem.Visible = true;
                    break;

                case "SUPPRIMER_CALEND_COLL01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuSupprimerCalendrierCollToolStripMenuItem
                    });
                    MnuSupprimerCalendrierCollToolStripMenuItem.Visible = true;
                    break;

                case "DEVERROUILLER_BUDGETS01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuDeverrouillerLesBudgetsToolStripMenuItem
                    });
                    MnuDeverrouillerLesBudgetsToolStripMenuItem.Visible = true;
                    break;

                case "MODIF_DATES_BUDG_MISS01":
                    MnuTraitementsToolStripMenuItem.DropDownItems.Add(MnuCocherAllLinesModifDatesBudgetToolStripMenuItem);
                    MnuCocherAllLinesModifDatesBudgetToolStripMenuItem.DropDownItems.Add(MnuCocherChkRecondPriberelSelonAnneeFrm);
                    MnuCocherAllLinesModifDatesBudgetToolStripMenuItem.DropDownItems.Add(MnuCocherChkModifDatesBudgetFrm);
                    MnuTraitementsToolStripMenuItem.DropDownItems.Add(MnuDecocherAllLinesModifDatesBudgetToolStripMenuItem);
                    MnuDecocherAllLinesModifDatesBudgetToolStripMenuItem.DropDownItems.Add(MnuDeCocherChkRecondPriberelSelonAnneeFrm);
                    MnuDecocherAllLinesModifDatesBudgetToolStripMenuItem.DropDownItems.Add(MnuDeCocherChkModifDatesBudgetFrm);
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuSelectNewDatesBudgetMissionStripMenuItem, MnuMajDatesBudgetMissionStripMenuItem
                    });
                    
                    MnuCocherAllLinesModifDatesBudgetToolStripMenuItem.Visible = true;
                    MnuDecocherAllLinesModifDatesBudgetToolStripMenuItem.Visible = true;
                    MnuCocherChkRecondPriberelSelonAnneeFrm.Visible = true;
                    MnuCocherChkModifDatesBudgetFrm.Visible = true;
                    MnuDeCocherChkRecondPriberelSelonAnneeFrm.Visible = true;
                    MnuDeCocherChkModifDatesBudgetFrm.Visible = true;
                    MnuSelectNewDatesBudgetMissionStripMenuItem.Visible = true;
                    MnuMajDatesBudgetMissionStripMenuItem.Visible = true;
                    break;

                case "IMPORT_MODEL_BUDG_MISS01":
                    MnuTraitementsToolStripMenuItem.DropDownItems.Add(MnuCocherAllLinesImporterModelePriberelToolStripMenuItem);
                    MnuCocherAllLinesImporterModelePriberelToolStripMenuItem.DropDownItems.Add(MnuCocherChkAvecAttributsModeleBudgetFrm);
                    MnuCocherAllLinesImporterModelePriberelToolStripMenuItem.DropDownItems.Add(MnuCocherChkImportModeleBudgetFrm);
                    MnuTraitementsToolStripMenuItem.DropDownItems.Add(MnuDecocherAllLinesImporterModelePriberelToolStripMenuItem);
                    MnuDecocherAllLinesImporterModelePriberelToolStripMenuItem.DropDownItems.Add(MnuDecocherChkAvecAttributsModeleBudgetFrm);
                    MnuDecocherAllLinesImporterModelePriberelToolStripMenuItem.DropDownItems.Add(MnuDeCocherChkImportModeleBudgetFrm);
                    MnuTraitementsToolStripMenuItem.DropDownItems.Add(MnuImportModeleBudgetStripMenuItem);

                    MnuCocherAllLinesImporterModelePriberelToolStripMenuItem.Visible = true;
                    MnuDecocherAllLinesImporterModelePriberelToolStripMenuItem.Visible = true;
                    MnuCocherChkAvecAttributsModeleBudgetFrm.Visible = true;
                    MnuDecocherChkAvecAttributsModeleBudgetFrm.Visible = true;
                    MnuCocherChkImportModeleBudgetFrm.Visible = true;
                    MnuDeCocherChkImportModeleBudgetFrm.Visible = true;
                    MnuImportModeleBudgetStripMenuItem.Visible = true;
                    break;
                
                case "VERROUILLER_BUDGETS01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuVerrouillerLesBudgetsToolStripMenuItem
                    });
                    MnuVerrouillerLesBudgetsToolStripMenuItem.Visible = true;
                    break;

                case "DECLOTURER_BUDGETS01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuDecloturerLesBudgetsToolStripMenuItem
                    });
                    MnuDecloturerLesBudgetsToolStripMenuItem.Visible = true;
                    break;

                case "CLOTURER_BUDGETS01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuCloturerLesBudgetsToolStripMenuItem
                    });
                    MnuCloturerLesBudgetsToolStripMenuItem.Visible = true;
                    break;

                case "DEVERROUILLER_MISSIONS01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuDeverrouillerLesMissionsToolStripMenuItem, MnuAfficherToutesLesMissionsToolStripMenuItem
                    });
                    MnuDeverrouillerLesMissionsToolStripMenuItem.Visible = true;
                    MnuAfficherToutesLesMissionsToolStripMenuItem.Visible = true;
                    break;

                case "VERROUILLER_MISSIONS01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuVerrouillerLesMissionsToolStripMenuItem, MnuAfficherToutesLesMissionsToolStripMenuItem
                    });
                    MnuVerrouillerLesMissionsToolStripMenuItem.Visible = true;
                    MnuAfficherToutesLesMissionsToolStripMenuItem.Visible = true;
                    break;

                case "DECLOTURER_MISSIONS01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuDecloturerLesMissionsToolStripMenuItem, MnuAfficherToutesLesMissionsToolStripMenuItem
                    });
                    MnuDecloturerLesMissionsToolStripMenuItem.Visible = true;
                    MnuAfficherToutesLesMissionsToolStripMenuItem.Visible = true;
                    break;

                case "CLOTURER_MISSIONS01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuCloturerLesMissionsToolStripMenuItem, MnuAfficherToutesLesMissionsToolStripMenuItem
                    });
                    MnuCloturerLesMissionsToolStripMenuItem.Visible = true;
                    MnuAfficherToutesLesMissionsToolStripMenuItem.Visible = true;
                    break;

                case "SUPPR_FACTURES_PROJET":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuSupprimerLesFacturesProjetToolStripMenuItem
                    });
                    MnuSupprimerLesFacturesProjetToolStripMenuItem.Visible = true;
                    break;

                case "ENVOI_FACTURES_MAIL":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuEnvoyerLesFacturesParMailToolStripMenuItem, MnuAfficherToutesLesFacturesToolStripMenuItem,
                        MnuExportExcelListeFacturesMailToolStripMenuItem, MnuImprimerLesEnvoisDeFactureParMailToolStripMenuItem
                    });
                    MnuEnvoyerLesFacturesParMailToolStripMenuItem.Visible = true;
                    MnuAfficherToutesLesFacturesToolStripMenuItem.Visible = true;
                    MnuExportExcelListeFacturesMailToolStripMenuItem.Visible = true;
                    MnuImprimerLesEnvoisDeFactureParMailToolStripMenuItem.Visible = true;
                    break;

                case "CREER_MISSIONS01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuCreerLesMissionsToolStripMenuItem, MnuAffecterUnResponsableMissionToolStripMenuItem,
                        MnuAffecterUnTypeBudgetDeMissionToolStripMenuItem, MnuAffecterInfoBancairesMissionToolStripMenuItem
                    });
                    MnuCreerLesMissionsToolStripMenuItem.Visible = true;
                    MnuAffecterUnResponsableMissionToolStripMenuItem.Visible = true;
                    MnuAffecterUnTypeBudgetDeMissionToolStripMenuItem.Visible = true;
                    MnuAffecterInfoBancairesMissionToolStripMenuItem.Visible = true;
                    break;

                case "IMP_PLAN_FACT_MISS_WITH_REGLES":
                case "IMP_FACTACTPREV_WITH_ACTIVITES":
                case "IMP_PLAN_FACT_MISS_WITHOUT_REGLES":
                case "IMP_FACTACTPREV_WITHOUT_ACTIVITES":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuImporterLeModeleDeMissionToolStripMenuItem, MnuAfficherToutesLesMissionsToolStripMenuItem,
                        MnuAffecterUnModeleDeMissionToolStripMenuItem
                    });
                    MnuAfficherToutesLesMissionsToolStripMenuItem.Visible = true;
                    MnuImporterLeModeleDeMissionToolStripMenuItem.Visible = true;
                    MnuAffecterUnModeleDeMissionToolStripMenuItem.Visible = true;
                    break;

                case "MAJ_REFACTACTPREV":
                    MnuAfficherToutesLesMissionsToolStripMenuItem.Visible = true;
                    MnuTraitementsToolStripMenuItem.DropDownItems.Add(MnuCocherAllLinesFactActPrevToolStripMenuItem);
                    MnuCocherAllLinesFactActPrevToolStripMenuItem.DropDownItems.Add(MnuCocherFactActPrevLettreMissionToolStripMenuItem);
                    MnuCocherAllLinesFactActPrevToolStripMenuItem.DropDownItems.Add(MnuCocherFactActPrevBudgetToolStripMenuItem);
                    MnuCocherAllLinesFactActPrevToolStripMenuItem.DropDownItems.Add(MnuCocherFactActPrevMissionToolStripMenuItem);
                    MnuTraitementsToolStripMenuItem.DropDownItems.Add(MnuDecocherAllLinesFactActPrevToolStripMenuItem);
                    MnuDecocherAllLinesFactActPrevToolStripMenuItem.DropDownItems.Add(MnuDecocherFactActPrevLettreMissionToolStripMenuItem);
                    MnuDecocherAllLinesFactActPrevToolStripMenuItem.DropDownItems.Add(MnuDecocherFactActPrevBudgetToolStripMenuItem);
                    MnuDecocherAllLinesFactActPrevToolStripMenuItem.DropDownItems.Add(MnuDecocherFactActPrevMissionToolStripMenuItem);
                    MnuTraitementsToolStripMenuItem.DropDownItems.Add(MnuAffecterFactActPrevDateActivationToolStripMenuItem);
                    MnuTraitementsToolStripMenuItem.DropDownItems.Add(MnuMajDatasFactActPrevToolStripMenuItem);
                    MnuTraitementsToolStripMenuItem.DropDownItems.Add(MnuAffecterUnResponsableMissionToolStripMenuItem);
                    
                    MnuCocherAllLinesFactActPrevToolStripMenuItem.Visible = true;
                    MnuCocherFactActPrevLettreMissionToolStripMenuItem.Visible = true;
                    MnuCocherFactActPrevBudgetToolStripMenuItem.Visible = true;
                    MnuCocherFactActPrevMissionToolStripMenuItem.Visible = true;
                    MnuDecocherAllLinesFactActPrevToolStripMenuItem.Visible = true;
                    MnuDecocherFactActPrevLettreMissionToolStripMenuItem.Visible = true;
                    MnuDecocherFactActPrevBudgetToolStripMenuItem.Visible = true;
                    MnuDecocherFactActPrevMissionToolStripMenuItem.Visible = true;
                    MnuAffecterFactActPrevDateActivationToolStripMenuItem.Visible = true;
                    MnuMajDatasFactActPrevToolStripMenuItem.Visible = true;
                    MnuAffecterUnResponsableMissionToolStripMenuItem.Visible = true;
                    break;

                case "RECOND_MISS_AVEC_PLAN01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuReconduireLesMissionsToolStripMenuItem, MnuAfficherToutesLesMissionsToolStripMenuItem,
                        MnuFixerAugmentationToolStripMenuItem, MnuImprimerLesMissionsToolStripMenuItem
                    });
                    MnuReconduireLesMissionsToolStripMenuItem.Visible = true;
                    MnuAfficherToutesLesMissionsToolStripMenuItem.Visible = true;
                    MnuFixerAugmentationToolStripMenuItem.Visible = true;
                    MnuImprimerLesMissionsToolStripMenuItem.Visible = true;
                    break;

                case "RECOND_MISS_SANS_PLAN01":
                    SetToVisibleMnuCocherDecocherLignes();
                    MnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                        MnuReconduireLesMissionsToolStripMenuItem, MnuAfficherToutesLesMissionsToolStripMenuItem,
                        MnuImprimerLesMissionsToolStripMenuItem
                    });
                    MnuReconduireLesMissionsToolStripMenuItem.Visible = true;
                    MnuAfficherToutesLesMissionsToolStripMenuItem.Visible = true;
                    MnuImprimerLesMissionsToolStripMenuItem.Visible = true;
                    break;
            }
        }
    }
}
