/*
 * Event handlers and helpers of FrmPriberelDossier01 open related forms and reports, show tooltips
 * and help, step the year combo, and save edits made to the selected mission's budget fields. Most
 * open paths create a new cst.StruMissionBudget from ArgumentsDAO and ClassesDAO and pass it by
 * reference to TransfererDatasToStruMissionBudgetFrm. They then hand the structure, or only its
 * strArg, to a ClassesDAO launcher or to a child form shown modally. The Validated handlers pair
 * that structure with the node data from strRenvStruMissionBudgetNodeSelected, call a
 * BudgetsDossier01 save method, then store the node data back in the tree's selected node through
 * ReloadOneMissionBudgetFrm. LoadDatasForOneMissionFrm fills the detail controls from that node
 * data, sets editing on or off from the budget lock flag, and picks the grid tab from the
 * mission's budget type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using cst = BillingDAO.ConstantsTypes;
using t = BillingDAO.Tables;
using vb = Microsoft.VisualBasic;
using d = System.Data;
using BillingDAO.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelDossier01 : Form
    {

        /// <summary>
        /// The help for the shift-one-year checkbox is left entirely to BudgetsDossier01; nothing
        /// is read from the form before the call.
        /// </summary>
        private void cmdAideChkBudgetRecondDecalerOneYear_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsDossier01.AideChkBudgetRecondDecalerOneYear();
        }
        /// <summary>
        /// Opens the budget reports form for the dossier held in the transferred structure, passing
        /// it the dossier code and the year. ShowDialog keeps this method blocked until that form
        /// is closed.
        /// </summary>
        private void OuvrirEtatsBudgetsFrm()
        {
            var strMissionBudgetEncpLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);

            // The structure is filled by reference before the check, so the dossier code tested
            // below is the one this transfer leaves in it.
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetEncpLoc, true);
            // verif 
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetEncpLoc.strTablesMission.strDosDossier.vszDosCodeDossier) == "")
            {
                // Without a dossier code the method shows a message and returns before any reports
                // form is created.
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un dossier", "Sage Gestion Cabinet Experts");
                return;

            }
            // Unlike the graph path, the year is not checked here, so vlYearPriberel is passed on
            // exactly as the structure holds it.
            var frmLoc = new FrmPriberelEtats01(ArgumentsDAO, ClassesDAO)
            {
                gszCodeDossierPriberelFrm = strMissionBudgetEncpLoc.strTablesMission.strDosDossier.vszDosCodeDossier,
                gvlYearCurrentVpdFrm = strMissionBudgetEncpLoc.vlYearPriberel
            };
            frmLoc.ShowDialog();

        }
        /// <summary>
        /// The button and the menu entry both call OuvrirEtatsBudgetsFrm, so they always open the
        /// same report form.
        /// </summary>
        private void cmdEtatsBudgets_Click(object sender, EventArgs e)
        {
            OuvrirEtatsBudgetsFrm();
        }
        private void cmdEtatsPlannings_Click(object sender, EventArgs e)
        {
            OuvrirEtatsPlanningCollaborateurFrm();
        }
        private void cmdEtatsPlannings_MouseHover(object sender, EventArgs e)
        {
            // The tooltip for this button is built by BudgetsActivites03, which receives the
            // sender and the event args unchanged.
            ClassesDAO.BudgetsActivites03.infoBulleButtonEtatsPlanningsCollabor(sender, e);
        }
        private void cmdEtatsBudgets_MouseHover(object sender, EventArgs e)
        {
            // A new ToolTip is created on each hover and attached to the sender, which is cast to
            // Control. The title, the text and the 150 ms automatic delay are fixed.
            var toolTip = new ToolTip { IsBalloon = true, ToolTipTitle = "Etats budgets des temps", AutomaticDelay = 150 };
            toolTip.SetToolTip((Control)sender, "Ouvrir les états budgets des temps du dossier sélectionné");
        }
        /// <summary>
        /// Steps the year combo back by one, but only when that year is one of the combo's items,
        /// and then reloads the tree. The combo text is parsed as an Int64, decremented and turned
        /// back into a string, so "10" becomes "9".
        /// </summary>
        private void cmdAnneePcdt_Click(object sender, EventArgs e)
        {
            // Charger l'année précédente
            string szYearPriberelLoc = ClassesDAO.Library.szRenvContenuDbComboWithText(dbcAnnee);
            // An empty combo text skips the whole step. The conversion below expects the text to
            // be an integer year.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szYearPriberelLoc))
            {
                szYearPriberelLoc = Convert.ToString(Convert.ToInt64(szYearPriberelLoc) - 1);
                // Items.Contains matches by equality with the computed string. At the first year
                // in the list no item matches, so the click changes nothing and the tree is not
                // reloaded.
                if (dbcAnnee.Items.Contains(szYearPriberelLoc))
                {
                    // gbAnneeSvtePcdtePriberelFrm is set only for the span of the text change and
                    // the tree reload, and is cleared right after.
                    gbAnneeSvtePcdtePriberelFrm = true;
                    dbcAnnee.Text = szYearPriberelLoc;
                    LoadTreeViewAfterSelectionCollOrMonthFrm();
                    gbAnneeSvtePcdtePriberelFrm = false;
                }
            }
        }
        private void cmdAnneePcdt_MouseHover(object sender, EventArgs e)
        {
            var toolTip = new ToolTip { IsBalloon = true, ToolTipTitle = "Année précédente", AutomaticDelay = 150 };
            toolTip.SetToolTip((Control)sender, "Sélectionner l'année précédente");
        }
        /// <summary>
        /// Mirror of cmdAnneePcdt_Click, moving one year forward. It does nothing when the next
        /// year is not in the combo's items.
        /// </summary>
        private void cmdAnneeSvt_Click(object sender, EventArgs e)
        {
            // Charger l'année suivante
            string szYearPriberelLoc = ClassesDAO.Library.szRenvContenuDbComboWithText(dbcAnnee);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(szYearPriberelLoc))
            {
                // The year goes up by one, so "9" becomes "10". The string form is what
                // Items.Contains is asked to match.
                szYearPriberelLoc = Convert.ToString(Convert.ToInt64(szYearPriberelLoc) + 1);
                if (dbcAnnee.Items.Contains(szYearPriberelLoc))
                {
                    gbAnneeSvtePcdtePriberelFrm = true;
                    dbcAnnee.Text = szYearPriberelLoc;
                    LoadTreeViewAfterSelectionCollOrMonthFrm();
                    gbAnneeSvtePcdtePriberelFrm = false;
                }
            }
        }
        private void cmdAnneeSvt_MouseHover(object sender, EventArgs e)
        {
            var toolTip = new ToolTip { IsBalloon = true, ToolTipTitle = "Année suivante", AutomaticDelay = 150 };
            toolTip.SetToolTip((Control)sender, "Sélectionner l'année suivante");
        }
        /// <summary>
        /// Builds the help text for the dossier combo piece by piece with CRLF line breaks, adds
        /// the read-only planning access note from BudgetsActivites03, and shows the whole text in
        /// the contextual help window.
        /// </summary>
        private void cmdAideDbcDossier_Click(object sender, EventArgs e)
        {
            string strMsgAideLoc = "Liste déroulante présentant la liste des dossiers";

            strMsgAideLoc += "\r\n";
            strMsgAideLoc += "Si votre utilisateur Sage Production Experts est :\r\n";
            strMsgAideLoc += "+ Manager ou administrateur budgets des temps / plannings : tous les dossiers sont affichés.\r\n";
            strMsgAideLoc += "+ 'Simple utilisateur' : les dossiers sur lesquels vous avez les droits budgets sont affichés.\r\n\r\n";
            strMsgAideLoc += "Seuls les dossiers ayant des missions sont affichés dans cette liste déroulante.";
            strMsgAideLoc += "\r\n\r\n";
            strMsgAideLoc += "Pour que le budget puisse être modifié, il faut que le budget de la mission ne soit ";
            strMsgAideLoc += "pas verrouillé.";


            // Ajouter le message sur les droits d'accès en lecture seul au planning
            strMsgAideLoc += ClassesDAO.BudgetsActivites03.szRenvAideOnPlanningsCollaboAccess(true);

            // The full message, including the appended access note, is shown in one window.
            ClassesDAO.Library.AppelFenetreAideContextuelle(strMsgAideLoc);
        }
        private void cmdPlanningMultiColl_Click(object sender, EventArgs e)
        {
            // The multi-collaborator planning button and its menu entry share
            // OuvrirPlanningsMultiCollaboFrm.
            OuvrirPlanningsMultiCollaboFrm();
        }
        private void cmdPlanningMultiColl_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonPlanningMultiCollaborateurs(sender, e);
        }
        private void cmdPlanifierTachesCollabo_Click(object sender, EventArgs e)
        {
            // The same planning form also opens from the affect/report/close activities menu
            // entry.
            OuvrirPriberelPlanning01Frm();
        }
        private void cmdPlanifierTachesCollabo_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAffecterReporterCloturerActivites(sender, e);
        }
        /// <summary>
        /// Launches the dossier's budget graph report. Both a dossier code and a non-zero year are
        /// required first, which is stricter than the reports path.
        /// </summary>
        private void GraphiqueDossierPriberelFrm()
        {
            var strMissionBudgetEncpLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetEncpLoc, true);

            // A missing dossier code or a year that reads as zero leads to one combined message,
            // and the method returns before the report call.
            if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetEncpLoc.strTablesMission.strDosDossier.vszDosCodeDossier) == "" || ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetEncpLoc.vlYearPriberel) == 0)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un dossier et une année.", "Sage Gestion Cabinet Experts");
                return;
            }

            // The graph launcher receives the whole structure by reference, not just strArg.
            ClassesDAO.EtatsFrmPriberel01.LancerOpenReportGraphiquePriberelDossierWithStruMissionBudget(ref strMissionBudgetEncpLoc);
        }
        private void cmdGraphiqueDossier_Click(object sender, EventArgs e)
        {
            GraphiqueDossierPriberelFrm();
        }
        private void cmdGraphiqueDossier_MouseHover(object sender, EventArgs e)
        {
            var toolTip = new ToolTip { IsBalloon = true, ToolTipTitle = "Graphique du budget des temps", AutomaticDelay = 150 };
            toolTip.SetToolTip((Control)sender, "Visualiser le graphique du budget des temps du dossier et de ses missions");
        }
        /// <summary>
        /// No dossier or year check is done here. The plan-of-charge launcher gets the structure as
        /// the transfer filled it.
        /// </summary>
        private void OuvrirPlanChargeCollaboFrm()
        {
            var strMissionBudgetEncpLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetEncpLoc, true);

            // EtatPlanChargeColl01 is taken into a local variable and called once with the
            // structure by reference.
            var clsLoc = ClassesDAO.EtatPlanChargeColl01;
            clsLoc.LancerOpenFormForPlanChargesCollaboWithStruMissionBudget(ref strMissionBudgetEncpLoc);
        }
        private void cmdPlanChargeCollabo_Click(object sender, EventArgs e)
        {
            OuvrirPlanChargeCollaboFrm();
        }
        private void cmdPlanChargeCollabo_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonPlanChargeCollabo(sender, e);
        }
        private void cmdOuvrirAbsences_Click(object sender, EventArgs e)
        {
            OuvrirAbsencesCollaboFrm();
        }
        private void cmdOuvrirAbsences_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAbsencesCollaboPriberel(sender, e);
        }
        private void cmdModifPriberelAndMissions_Click(object sender, EventArgs e)
        {
            // The button and mnuModifPriberelAndMissionsToolStripMenuItem both go through
            // OpenModifPriberelAndMissionsFrm, so both reload the tree afterwards.
            OpenModifPriberelAndMissionsFrm();

        }
        private void cmdModifPriberelAndMissions_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonOpenModifPriberelAndMissions(sender, e);

        }
        private void cmdAlertesCollabo_Click(object sender, EventArgs e)
        {
            OuvrirAlertesCollaboFrm();
        }
        private void cmdAlertesCollabo_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAlertesCollaboPriberel(sender, e);
        }
        private void cmdPeriodicitePriberel_Click(object sender, EventArgs e)
        {
            // The periodicity button and menu entry share OuvrirPeriodicitesPriberelFrm.
            OuvrirPeriodicitesPriberelFrm();

        }
        private void cmdPeriodicitePriberel_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonOuvrirPeriodicitesBudgets(sender, e);
        }


        /// <summary>
        /// Opens the planning form with no preset month and no preset collaborator; both properties
        /// are set to null before ShowDialog.
        /// </summary>
        private void OuvrirPriberelPlanning01Frm()
        {
            var frmLoc = new FrmPriberelPlanning01(ArgumentsDAO, ClassesDAO)
            {
                gvMoisSelectionneFrm = null,
                gszCodeCollaboVpdFrm = null
            };
            frmLoc.ShowDialog();
        }
        /// <summary>
        /// Only strArg (by reference) and the year from the transferred structure reach the report
        /// launcher; the third argument is null.
        /// </summary>
        private void OuvrirEtatsPlanningCollaborateurFrm()
        {
            var strMissionBudgetEncpLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetEncpLoc, true);
            ClassesDAO.EtatPriberel03.LancerOpenEtatsAccessForPriberelOnReportViewerWithStruArg(ref strMissionBudgetEncpLoc.strArg,
                                                                                          strMissionBudgetEncpLoc.vlYearPriberel, null);
        }
        /// <summary>
        /// Opens the absences form for the current month and the connected user. The month is
        /// computed from vDateJour passed through vRechDateFinMois, not from the form's year combo.
        /// </summary>
        private void OuvrirAbsencesCollaboFrm()
        {
            var frmLoc = new FrmPriberelAbsences01(ArgumentsDAO, ClassesDAO);
            var strMissionBudgetEncpLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetEncpLoc, true);

            frmLoc.gvMoisSelectionneFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour());

            // Code du collaborateur connecté
            frmLoc.gvszCodeCollaboFrm = strMissionBudgetEncpLoc.strArg.GetUserIdCoalaFrm();
            // The treatment type is set last, after the month and the collaborator. The alerts
            // path sets a different literal on its own form.
            frmLoc.gszTypeTraitement = "ABSENCES_PRIBEREL_PLANNINGS";
            frmLoc.ShowDialog();
        }
        /// <summary>
        /// Passes false to the transfer, unlike the report paths, then gives only strArg to the
        /// multi-collaborator planning launcher, with a null second argument.
        /// </summary>
        private void OuvrirPlanningsMultiCollaboFrm()
        {
            var strMissionBudgetEncpLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetEncpLoc, false);
            ClassesDAO.EquipesPriberel01.LancerOuvrirPlannMultiColl(strMissionBudgetEncpLoc.strArg, null);
        }
        /// <summary>
        /// Built the same way as the absences form: current-month value, connected user's code,
        /// then a treatment type literal.
        /// </summary>
        private void OuvrirAlertesCollaboFrm()
        {
            var frmLoc = new FrmPriberelAlertes01(ArgumentsDAO, ClassesDAO);
            var strMissionBudgetEncpLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetEncpLoc, true);

            frmLoc.gvMoisSelectionneFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour());

            // Code du collaborateur connecté
            frmLoc.gvszCodeCollaboFrm = strMissionBudgetEncpLoc.strArg.GetUserIdCoalaFrm();
            // This literal is the only thing that differs from the absences path besides the form
            // class.
            frmLoc.gszTypeTraitement = "ALERTES_PRIBEREL_PLANNINGS";
            frmLoc.ShowDialog();
        }
        /// <summary>
        /// Prepares the detailed planning form like the absences and alerts forms, with month and
        /// user, but sets no treatment type.
        /// </summary>
        private void OuvrirPlanningDetailleCollaboFrm()
        {
            var frmLoc = new FrmPriberelPlanning05(ArgumentsDAO, ClassesDAO);
            var strMissionBudgetEncpLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetEncpLoc, true);

            frmLoc.gvMoisSelectionneFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour());

            // Code du collaborateur connecté
            frmLoc.gvszCodeCollaboFrm = strMissionBudgetEncpLoc.strArg.GetUserIdCoalaFrm();
            frmLoc.ShowDialog();
        }


        /// <summary>
        /// Opens the budget model form with gbModifModeleBudgetTempsFrm set to true and no entity
        /// code preset.
        /// </summary>
        private void mnuModelesPriberelToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var frmLoc = new FrmModeleBudget01(ArgumentsDAO, ClassesDAO)
            {
                gbModifModeleBudgetTempsFrm = true,
                gvszCodeEntiteFrm = null
            };
            frmLoc.ShowDialog();
        }
        /// <summary>
        /// Transfers with false, then passes only strArg to the periodicity launcher.
        /// </summary>
        private void OuvrirPeriodicitesPriberelFrm()
        {
            var strMissionBudgetEncpLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetEncpLoc, false);
            // The structure itself is not used after this call.
            ClassesDAO.BudgetsActivites03.LancerOuvrirPeriodicitePriberel(strMissionBudgetEncpLoc.strArg);
        }
        private void mnuPeriodicitePriberelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirPeriodicitesPriberelFrm();
        }
        private void mnuAffecterReporterCloturerLesActivitesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirPriberelPlanning01Frm();
        }
        private void mnuEtatsPlanningsCollabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirEtatsPlanningCollaborateurFrm();
        }
        private void mnuEtatsBudgetsDesTempsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OuvrirEtatsBudgetsFrm();

        }
        private void mnuGraphiquesBudgetsTempsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            GraphiqueDossierPriberelFrm();
        }
        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Once the modification launcher returns, the tree is reloaded so it reflects the stored
        /// data. The reload runs whether or not anything was changed.
        /// </summary>
        private void OpenModifPriberelAndMissionsFrm()
        {
            var strMissionBudgetEncpLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetEncpLoc, false);
            ClassesDAO.BudgetsActivites03.LancerOuvrirModifActAnnuellePriberel01(strMissionBudgetEncpLoc.strArg);
            LoadTreeViewAfterSelectionCollOrMonthFrm();
        }
        private void mnuModifPriberelAndMissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenModifPriberelAndMissionsFrm();
        }
        private void mnuPlanDeChargeCollaborateurToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OuvrirPlanChargeCollaboFrm();
        }
        private void mnuAlertesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirAlertesCollaboFrm();
        }
        private void mnuPlanningsMulticollaborateursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirPlanningsMultiCollaboFrm();
        }
        /// <summary>
        /// Stores the node data in the selected tree node's Tag, but only when the save set
        /// bUpdateOnSql. Otherwise the Tag keeps its earlier data. The ref parameter carries
        /// whatever the save method left in it.
        /// </summary>
        private void ReloadOneMissionBudgetFrm(ref cst.StruMissionBudget strMissionBudgetArg,
                                                   ref cst.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            if (strMissionBudgetArg.bUpdateOnSql)
            {
                // trvMissions.SelectedNode must exist whenever a save has set bUpdateOnSql.
                trvMissions.SelectedNode.Tag = strGestionMissDossPriberelArg;
            }
        }
        /// <summary>
        /// Shared by the start and end budget date fields. It reads the selected node's data, fills
        /// a fresh budget structure, saves both dates through BudgetsDossier01, and then refreshes
        /// the node Tag.
        /// </summary>
        private void AfterModifTxtDateDebutFinBudgetFrm()
        {
            var strMissionBudgetLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            // The node data is taken from the selected tree node and passed by reference, so the
            // save can update it before ReloadOneMissionBudgetFrm stores it back.
            cst.StruGestionMissDossPriberel strGestionMissDossPriberelLoc = strRenvStruMissionBudgetNodeSelected();

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetLoc, true);
            ClassesDAO.BudgetsDossier01.EnregistrerDateDebutFinMissionBudget(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc);
            ReloadOneMissionBudgetFrm(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc);

            // Recharger la grille du budget "Global"
            if (strMissionBudgetLoc.bUpdateOnSql
                 && strMissionBudgetLoc.strTablesMission.strMis.vszMisTypeGestionBudgetMission == "PRIBEREL_GLOBAL")
            {
                // Only a saved change on a PRIBEREL_GLOBAL mission reloads the detail view. A
                // detailed or no-budget mission keeps its current display. Passing true redisplays
                // the global tab and refills its grid.
                LoadDatasForOneMissionFrm(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc, true);
            }
        }
        private void txtDateDebutBudget_Validated(object sender, EventArgs e)
        {
            AfterModifTxtDateDebutFinBudgetFrm();
        }

        private void txtDateFinBudget_Validated(object sender, EventArgs e)
        {
            AfterModifTxtDateDebutFinBudgetFrm();
        }
        /// <summary>
        /// Saves the total budget minutes for the selected mission. The node Tag is refreshed, but
        /// no grid is reloaded, whatever the mission type.
        /// </summary>
        private void txtHeuresTotalesBudget_Validated(object sender, EventArgs e)
        {
            var strMissionBudgetLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            cst.StruGestionMissDossPriberel strGestionMissDossPriberelLoc = strRenvStruMissionBudgetNodeSelected();

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetLoc, true);
            ClassesDAO.BudgetsDossier01.EnregistrerNombreMinutesTotalesBudgetRepartitionMissionBudget(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc);
            ReloadOneMissionBudgetFrm(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc);
        }
        /// <summary>
        /// This checkbox also fills a reconduction structure, with false passed to its transfer,
        /// and the save receives both structures together with the node data.
        /// </summary>
        private void chkPriseEnComptePeriodeConges_Validated(object sender, EventArgs e)
        {
            var strMissionBudgetLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            cst.StruGestionMissDossPriberel strGestionMissDossPriberelLoc = strRenvStruMissionBudgetNodeSelected();
            var strReconductionLoc = new cst.StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetLoc, true);
            TransfererDatasToStruRecondPriberelFrm(ref strReconductionLoc, false);

            ClassesDAO.BudgetsDossier01.EnregistrerPriseEnComptePeriodeCongesMissionBudget(ref strMissionBudgetLoc, ref strReconductionLoc, ref strGestionMissDossPriberelLoc);
            ReloadOneMissionBudgetFrm(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc);
        }
        /// <summary>
        /// The reconduction structure is filled here too, but the save below takes only the mission
        /// structure and the node data.
        /// </summary>
        private void chkBudgetRecondDecalerOneYear_Validated(object sender, EventArgs e)
        {
            var strMissionBudgetLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);
            cst.StruGestionMissDossPriberel strGestionMissDossPriberelLoc = strRenvStruMissionBudgetNodeSelected();
            var strReconductionLoc = new cst.StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetLoc, true);
            TransfererDatasToStruRecondPriberelFrm(ref strReconductionLoc, false);

            ClassesDAO.BudgetsDossier01.EnregistrerChkBudgetRecondDecalerOneYearMissionBudget(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc);
            ReloadOneMissionBudgetFrm(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc);
        }
        /// <summary>
        /// Acts only while gbTestTypeGestionPriberelFrm is true. Setting the combo from code while
        /// the flag is false does not trigger a type change.
        /// </summary>
        private void dbcTypeBudgetMission_SelectedValueChanged(object sender, EventArgs e)
        {
            if (gbTestTypeGestionPriberelFrm)
            {
                var strMissionBudgetLoc = new cst.StruMissionBudget(ArgumentsDAO, ClassesDAO);
                cst.StruGestionMissDossPriberel strGestionMissDossPriberelLoc = strRenvStruMissionBudgetNodeSelected();
                var strReconductionLoc = new cst.StruRecondPriberel(ArgumentsDAO, ClassesDAO);

                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetLoc, true);
                TransfererDatasToStruRecondPriberelFrm(ref strReconductionLoc, false);

                // vérifier s'il n'y a pas d'activités dans la mission et s'il faut modifier le type de la mission
                if (ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelLoc.strTablesMission.strMis.vszMisTypeGestionBudgetMission) != ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetLoc.szNewCodeModeGestionBudget))
                {
                    // When the helper refuses the change, the combo is reset to the mission's
                    // stored type and nothing is reloaded. When it accepts, the node Tag is
                    // refreshed and the detail view and grids are rebuilt for the new type.
                    var bModifTypeGestionBudgetLoc = ClassesDAO.BudgetsDossier01.bModifTypeGestionBudgetOnMissionBudget(ref strMissionBudgetLoc, ref strReconductionLoc, ref strGestionMissDossPriberelLoc);
                    if (!(bModifTypeGestionBudgetLoc))
                    {
                        AffDbcTypeGestionBudgetFrm(strGestionMissDossPriberelLoc.strTablesMission.strMis.vszMisTypeGestionBudgetMission);
                        return;
                    }
                    ReloadOneMissionBudgetFrm(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc);
                    LoadDatasForOneMissionFrm(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc, true);
                }
            }
        }
        /// <summary>
        /// Looks up the display label for a type code and writes it to the combo text. An empty
        /// label leaves the combo as it was, so an unknown code keeps whatever was shown before.
        /// </summary>
        private void AffDbcTypeGestionBudgetFrm(string szCodeArg)
        {
            string szLibelleLoc = ClassesDAO.Missions06.szRenvLibelleModeGestionBudgetWithCode(szCodeArg);
            if (szLibelleLoc != "")
            {
                dbcTypeBudgetMission.Text = szLibelleLoc;
            }
        }
        /// <summary>
        /// gbLoadDataGridPriberelGlobFrm is true only while BudgetsDossier03 fills the global grid.
        /// </summary>
        private void LoadGridPriberelGlobFrm(ref cst.StruMissionBudget strMissionBudgetArg, ref cst.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            gbLoadDataGridPriberelGlobFrm = true;
            ClassesDAO.BudgetsDossier03.ChargerTableauGeneriqueForMissBudgPriberelGlobForMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            gbLoadDataGridPriberelGlobFrm = false;
        }
        /// <summary>
        /// gbLoadDataGridActDetFrm is true only while BudgetsDossier02 fills the detailed
        /// activities grid.
        /// </summary>
        private void LoadGridActivitesDetailleesFrm(ref cst.StruMissionBudget strMissionBudgetArg, ref cst.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            gbLoadDataGridActDetFrm = true;
            ClassesDAO.BudgetsDossier02.ChargerTableauGeneriqueForMissBudgPriberelDetForForm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            gbLoadDataGridActDetFrm = false;
        }
        /// <summary>
        /// Turns all six budget attribute inputs on or off together.
        /// </summary>
        private void SetEnableCtrlAttribPriberelFrm(bool bEnableArg)
        {
            txtDateDebutBudget.Enabled = bEnableArg;
            txtDateFinBudget.Enabled = bEnableArg;
            dbcTypeBudgetMission.Enabled = bEnableArg;
            txtHeuresTotalesBudget.Enabled = bEnableArg;
            chkPriseEnComptePeriodeConges.Enabled = bEnableArg;
            chkBudgetRecondDecalerOneYear.Enabled = bEnableArg;
        }
        /// <summary>
        /// The seven grid action buttons follow the flag directly, while both grids get ReadOnly as
        /// its inverse. So false disables the buttons and makes both grids read-only.
        /// </summary>
        private void SetEnableCtrlGridsActPriberelFrm(bool bEnableArg)
        {
            cmdAffectCollabActDet.Enabled = bEnableArg;
            cmdDelOneLineActDet.Enabled = bEnableArg;
            cmdDelOneLinePriberelGlobalPriberel.Enabled = bEnableArg;
            cmdAjoutOneLineActDet.Enabled = bEnableArg;
            cmdAjoutOneLinePriberelGlobalPriberel.Enabled = bEnableArg;
            cmdRazActDet.Enabled = bEnableArg;
            cmdRazPriberelGlobalPriberel.Enabled = bEnableArg;
            dtgGridActivitesPriberel.ReadOnly = (bEnableArg == false);
            dtgGridBudgetGlobalPriberel.ReadOnly = (bEnableArg == false);
        }
        /// <summary>
        /// Copies the node data into the detail controls, then applies the lock state. Only when
        /// bReaffGridsArg is true does it show the tab and load the grid for the mission's type.
        /// strMissionBudgetArg supplies strArg and is passed on to the grid loaders.
        /// </summary>
        private void LoadDatasForOneMissionFrm(ref cst.StruMissionBudget strMissionBudgetArg, ref cst.StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bReaffGridsArg)
        {
            // Données du budget
            txtDateDebutMission.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionMissDossPriberelArg.strTablesMission.strMis.vMisDateDebut);
            txtDateFinMission.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionMissDossPriberelArg.strTablesMission.strMis.vMisDateFin);
            txtDateDebutBudget.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionMissDossPriberelArg.strTablesMission.strMia.vMiaDateDebutBudget);
            txtDateFinBudget.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGestionMissDossPriberelArg.strTablesMission.strMia.vMiaDateFinBudget);
            AffDbcTypeGestionBudgetFrm(strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission);

            // The stored minute total is shown as an hours-and-minutes string built by
            // szCalcTotMinuteInStringHeureMin, not as raw minutes.
            txtHeuresTotalesBudget.Text = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNombreMinutesTotalesBudgetRepartition), true, 4);
            // Each of these seven checkboxes converts twice: the stored integer flag becomes a
            // boolean, then bChkNullFalse turns it into a CheckState.
            chkPriseEnComptePeriodeConges.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaBudgetPriseEnCompteCongesPayesAllMonth));
            chkBudgetRecondDecalerOneYear.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaBudgetRecondDecalerOneYear));
            chkMisTransferee.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisTransferee));
            chkMisClotureeFacturation.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisCloture));
            chkMisVerrouilleeFacturation.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.viMisVerrouillee));
            chkMisVerrouillePriberel.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaBudgetVerrouille));
            chkMisClotureePriberel.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaBudgetCloture));
            // Names and codes are shown as "label (code)" with a single space. A dossier named X
            // with code 12 reads "X (12)".
            txtEntiteFacturation.Text = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosNomDossier + vb.Strings.Space(1) + "(" + strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosCodeDossier + ")";
            txtGroupeFacturation.Text = strGestionMissDossPriberelArg.strTablesMission.strGrp.vszGrpLibelle + vb.Strings.Space(1) + "(" + strGestionMissDossPriberelArg.strTablesMission.strGrp.vszGrpCodeGroupe + ")";
            txtNomDossierMission.Text = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosNomDossier + vb.Strings.Space(1) + "(" + strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier + ")";
            string szLibelleCodeMission = strGestionMissDossPriberelArg.strTablesMission.strMic.vszMicLibelleMission + vb.Strings.Space(1) + "(" + strGestionMissDossPriberelArg.strTablesMission.strMic.vszMicCodeMission + ")";

            // Only when GetCoalaEnDevFrm returns true is the mission's record number added as a
            // third part in parentheses, for example "Label (CODE) (42)".
            if (strMissionBudgetArg.strArg.GetCoalaEnDevFrm())
            {
                szLibelleCodeMission = szLibelleCodeMission + vb.Strings.Space(1) + "(" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg)) + ")";
            }
            txtLibelleCodeMission.Text = szLibelleCodeMission;
            txtCodeMillesime.Text = strGestionMissDossPriberelArg.strTablesMission.strMim.vszMimCodeMillesime;

            // Activer ou désactiver les contrôles en fonction du verrouillage
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.viMiaBudgetVerrouille))
            {
                // A locked budget disables both the attribute inputs and the grid actions. The
                // else branch re-enables both, so moving from a locked mission to an unlocked one
                // restores editing.
                SetEnableCtrlAttribPriberelFrm(false);
                SetEnableCtrlGridsActPriberelFrm(false);
            }
            else
            {
                SetEnableCtrlAttribPriberelFrm(true);
                SetEnableCtrlGridsActPriberelFrm(true);
            }

            // With bReaffGridsArg false, only the header fields and the enabled state change; the
            // tabs and grids stay as they were.
            if (bReaffGridsArg)
            {
                // A null type is turned into the empty string, which matches no case, so no tab
                // changes and no grid loads. The same holds for any type not listed.
                switch (strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission ?? "")
                {
                    case var @case when @case == "PRIBEREL_DETAILLE":
                        {
                            // Afficher le tabpage
                            AfficherTabPageGridFrm(ref clsTabGridActDet);
                            // Charger la première grille
                            LoadGridActivitesDetailleesFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                            break;
                        }

                    case var case1 when case1 == "PRIBEREL_GLOBAL":
                        {
                            // Afficher le tabpage
                            AfficherTabPageGridFrm(ref clsTabGridPriberelGlob);
                            // Charger la première grille
                            LoadGridPriberelGlobFrm(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                            break;
                        }

                    // A mission with no budget type shows no grid tab at all.
                    case var case2 when case2 == "PRIBEREL_SANS":
                        {
                            // Masquer les grilles
                            HideAllOngletsGridFrm();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Finds the supplementary dossier record from the dossier's record number, then the
        /// signing collaborator named in that record. It displays the signer combined with the
        /// dossier's responsible, followed by the responsible in parentheses.
        /// </summary>
        private void AffExpertComptSignFrm(ref cst.StruMissionBudget strMissionBudgetArg, ref cst.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            var strTableWsColLoc = new t.TableCollaborateurs();
            var strTableDospSuppLoc = new t.TableDossierSuppl();

            strTableDospSuppLoc.vlDopNoEnregDos = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vlDosNoEnreg;
            // The boolean results of both lookups are not used. The branch below depends only on
            // whether the collaborator's record number is non-zero after the lookup.
            ClassesDAO.RechEnregTables.bRechEnregTableDossierSupplWithNoEnregDos(strMissionBudgetArg.strArg, strTableDospSuppLoc);

            // Collaborateur expert-comptable signataire
            strTableWsColLoc.vlColNoEnreg = strTableDospSuppLoc.vlDopNoEnregColExpertComptableSignataire;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strMissionBudgetArg.strArg, strTableWsColLoc);

            // Afficher EC signataire et responsable du dossier
            if (ClassesDAO.CopyLibrary.lNullZero(strTableWsColLoc.vlColNoEnreg) != 0)
            {
                string EcSignataire = ClassesDAO.CopyLibrary.szNullVide(strTableWsColLoc.vszColNomCollabo);
                string ResponsableDossier = ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosResponsableDossier);
                // szRenvChaineWith2Chaines combines the two names, and the responsible is then
                // added again in parentheses at the end.
                txtExpComptSignDossier.Text = ClassesDAO.Library.szRenvChaineWith2Chaines(EcSignataire, ResponsableDossier) + vb.Strings.Space(1) + "(" + ResponsableDossier + ")";
            }
            else
            {
                // enlever si pas de mission dans ce cas
                txtExpComptSignDossier.Text = "";
            }
        }
    }
}
