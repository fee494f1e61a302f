/*
 * Lets a user carry an activity forward on a collaborator's planning, either repeated by a
 * periodic rule (same day number each month, same weekday each week, or the same ranked weekday
 * each month) or by deleting it and reassigning it to another collaborator. Load reads the public
 * gv fields, so they must be set before the form is shown. Load looks up the task, its budget
 * activity and its periodicity, labels the options from the task date, computes a time range, and
 * builds one description text per option. It then fills the collaborator combo. The CheckedChanged
 * handlers swap those texts, and cmdLancer_Click rebuilds a planning structure from the stored
 * fields and runs the chosen action, reporting the outcome in gbReportEffectue.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
    {
    public partial class FrmPriberelPlanning04 : System.Windows.Forms.Form
        {
        /// <summary>
        /// Its strArg is copied into the fresh planning structure that both Load and
        /// cmdLancer_Click create.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Builds the SQL text for the collaborator list that Load loads into
        /// dbcCollaborateurReport.
        /// </summary>
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Task date: its weekday and day number label the periodic options, and it is the planning
        /// date used for the time range computation.
        /// </summary>
        public DateTime? gvDateTacFrm;
        /// <summary>
        /// Null or zero (through lNullZero) means there is no task record: only reassignment is
        /// offered, and cmdLancer_Click takes the Tag delete path instead of the Tac one.
        /// </summary>
        public int? gvlNoEnregTacFrm;

        /// <summary>
        /// Passed unchanged into the reassignment structure for the Tag delete path.
        /// </summary>
        public int? gvlNoEnregTagFrm;

        /// <summary>
        /// Collaborator whose planning is concerned; the collaborator chosen for reassignment must
        /// differ from it.
        /// </summary>
        public string gvszCodeCollaboRepPlanFrm;
        public string gvszCodeDossierFrm;

        public string gvszLibelleActiviteFrm;

        /// <summary>
        /// Cleared at each click, then set true after a periodic report or copied from
        /// bActiviteReporteeForTac after a reassignment; the form closes itself when it is true.
        /// </summary>
        public bool gbReportEffectue;

        /// <summary>
        /// Description texts shown in lblDescriptifReport, built in Load. The periodic ones stay
        /// unassigned when there is no task or no time range could be computed, but those options
        /// are then hidden.
        /// </summary>
        string gszMessOptChaqueJourSemaineDeLaSemaine;
        string gszMessOptTousLesXemesJourSemaineDuMois;
        string gszMessOptTousLesXjoursDuMois;

        string gszMessOptReportOnAnotherColl;
        /// <summary>
        /// Time range computed in Load and passed unchanged to the report in cmdLancer_Click; zero
        /// or null in either one makes Load drop the periodic options.
        /// </summary>
        int? gvlHeureDebutPlageHoraire;
        int? gvlHeureFinPlageHoraire;

        /// <summary>
        /// False while Load runs so the CheckedChanged handlers ignore the Checked changes Load
        /// makes itself; set true once Load ends.
        /// </summary>
        private bool gbTestZonesRgltFrm;

        /// <summary>
        /// Loads the collaborator list and binds it to dbcCollaborateurReport.
        /// </summary>
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboCollaboReport;

        /// <summary>
        /// Handlers are attached after InitializeComponent because the controls exist only from
        /// then on.
        /// </summary>
        public FrmPriberelPlanning04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            clsForDataComboCollaboReport = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;
            Load += FrmPriberelPlanning04_Load;
            cmdLancer.Click += cmdLancer_Click;
            optChaqueJourSemaineDeLaSemaine.CheckedChanged += optChaqueJourSemaineDeLaSemaine_CheckedChanged;
            optTousLesXemesJourSemaineDuMois.CheckedChanged += optTousLesXemesJourSemaineDuMois_CheckedChanged;
            optTousLesXjoursDuMois.CheckedChanged += optTousLesXjoursDuMois_CheckedChanged;
            optReportOnAnotherColl.CheckedChanged += optReportOnAnotherColl_CheckedChanged;
            }

        /// <summary>
        /// Hides the three periodic options so only reassignment stays. The label text is set here
        /// directly because the reassignment handler does nothing while Load is still running.
        /// </summary>
        private void ActiveOnlyOptReportOnAnotherCollFrm()
            {
            optTousLesXemesJourSemaineDuMois.Visible = false;
            optChaqueJourSemaineDeLaSemaine.Visible = false;
            optTousLesXjoursDuMois.Visible = false;

            optReportOnAnotherColl.Checked = true;
            lblDescriptifReport.Text = gszMessOptReportOnAnotherColl;
            grpReportOnAnotherColl.Visible = true;
            }

        /// <summary>
        /// Builds the whole form state in two phases: lookups and option texts on a database opened
        /// on strArg, then the collaborator combo on a separate SqlConnection.
        /// </summary>
        private void FrmPriberelPlanning04_Load(object MeObjectSender, System.EventArgs MeEventArgs)
            {
            var strColl = new TableCollaborateurs();

            var strPlannCollPriberelForFrm = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            string vszRenvQryForListCollabo;

            int vlRepeat;
            string vszRenvNumberOrdinaly;

            string vszEnteteMess;
            string vszLibelleMessSplit;
            string vszLibelleSpit;

            bool vbDroitsForReport;

            gbTestZonesRgltFrm = false;
            strPlannCollPriberelForFrm.Initialize();
            strPlannCollPriberelForFrm.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelForFrm.vszCodeApplicationForTba = strPlannCollPriberelForFrm.strArg.GetCodeApplicationTbaFrm();
            strPlannCollPriberelForFrm.szCodeDossierForQryCtrlColl = gvszCodeDossierFrm;
            strPlannCollPriberelForFrm.bWithDossierPriberelForQryCtrlColl = true;

            // The rights flags tested next are read from the structure after this call.
            ClassesDAO.BudgetsActivites00.szRenvQryForCtrlCollaboPriberel01(ref strPlannCollPriberelForFrm, false);

            // Full rights or team-leader rights are needed for reassignment; without them that
            // option is hidden, or the form closes when reassignment is the only choice.
            if (strPlannCollPriberelForFrm.bTousDroitsOnPriberelForFrm || strPlannCollPriberelForFrm.bDroitsResponsableEquipeForFrm)
                {
                vbDroitsForReport = true;
                }
            else
                {
                vbDroitsForReport = false;
                }

            // Opened for the lookups below and closed before the combo is filled.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelForFrm.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            strColl.vszColCodeCollabo = gvszCodeCollaboRepPlanFrm;
            // Fills strColl with the collaborator's name, used in the description header.
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelForFrm.strArg, strColl);

            // Without a task record no periodicity can be read, so reassignment is the only
            // action.
            if (ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregTacFrm) == 0)
                {
                gszMessOptReportOnAnotherColl = "Supprimer et reporter la tache sur un autre collaborateur.";
                ActiveOnlyOptReportOnAnotherCollFrm();

                if (!vbDroitsForReport)
                    {
                    Close();
                    }
                }
            else
                {
                gszMessOptReportOnAnotherColl = "Supprimer et reporter la tache '" + gvszLibelleActiviteFrm + "' sur un autre collaborateur.";

                // Each lookup needs the key found by the previous one: task, then budget activity
                // through vlTacNoEnregBua, then periodicity through vlBuaNoEnregMbu.
                strPlannCollPriberelForFrm.strTac.vlTacNoEnreg = gvlNoEnregTacFrm;
                ClassesDAO.RechEnregTables.bRechEnregTableTachesCollaborateurs(strPlannCollPriberelForFrm.strArg, strPlannCollPriberelForFrm.strTac);

                strPlannCollPriberelForFrm.strBua.vlBuaNoEnreg = strPlannCollPriberelForFrm.strTac.vlTacNoEnregBua;
                ClassesDAO.RechEnregTables.bRechEnregTableBudgetsActivites(strPlannCollPriberelForFrm.strArg, strPlannCollPriberelForFrm.strBua);

                strPlannCollPriberelForFrm.strMbu.vlMbuNoEnreg = strPlannCollPriberelForFrm.strBua.vlBuaNoEnregMbu;
                ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strPlannCollPriberelForFrm.strArg, strPlannCollPriberelForFrm.strMbu);

                // The weekly option is offered only when the periodicity's weekly flag, an
                // integer, converts to true.
                if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelForFrm.strMbu.viMbuPeriodiciteHebdomadaire))
                    {
                    optChaqueJourSemaineDeLaSemaine.Visible = false;
                    }
                else
                    {
                    optChaqueJourSemaineDeLaSemaine.Visible = true;
                    optChaqueJourSemaineDeLaSemaine.Text = "Chaque " + ClassesDAO.Library.szRenvoieJourSemaine(gvDateTacFrm) + " de la semaine";
                    }

                // A task date on the 17th gives "Tous les 17 du mois".
                optTousLesXjoursDuMois.Text = "Tous les " + Convert.ToString(ClassesDAO.CopyLibrary.lJourDate(gvDateTacFrm)) + " du mois";

                // Gives the rank of the weekday within the month from the day number. Day 3 gives
                // (3-1)/7 ≈ 0.29, converted to 0, plus 1 = 1, shown as "1ers".
                vlRepeat = ClassesDAO.Library.lNombreDoubleToInt((ClassesDAO.CopyLibrary.lJourDate(gvDateTacFrm) - 1) / 7d) + 1;

                // Day 17 gives (17-1)/7 ≈ 2.29, converted to 2, plus 1 = 3, so "3èmes"; rank 1
                // gives "1ers".
                vszRenvNumberOrdinaly = vlRepeat == 1 ? "1ers" : Convert.ToString(vlRepeat) + "èmes";

                optTousLesXemesJourSemaineDuMois.Text = "Tous les " + vszRenvNumberOrdinaly + Microsoft.VisualBasic.Strings.Space(1) + ClassesDAO.Library.szRenvoieJourSemaine(gvDateTacFrm) + " du mois";
                lblDescriptifReport.Visible = true;

                // Inputs for the time range: the source collaborator, the task's Bag record and
                // the task date.
                strPlannCollPriberelForFrm.strPlannForRepPlan.szCodeCollaboForRepPlan = gvszCodeCollaboRepPlanFrm;
                strPlannCollPriberelForFrm.strPlannForRepPlan.vlBagNoEnregLiSaTpsForRepPlan = strPlannCollPriberelForFrm.strTac.vlTacNoEnregBag;
                strPlannCollPriberelForFrm.strPlannForRepPlan.avDatePlanningLiSaTpsForRepPlan = gvDateTacFrm;
                ClassesDAO.BudgetsActivites00.CalculPlageHoraireReaffectationAutom(ref strPlannCollPriberelForFrm);

                // Kept for cmdLancer_Click, which builds a new structure and needs these values
                // again.
                gvlHeureDebutPlageHoraire = strPlannCollPriberelForFrm.strPlannForRepPlan.vlHeureDebutPlageHoraireForRepPlan;
                gvlHeureFinPlageHoraire = strPlannCollPriberelForFrm.strPlannForRepPlan.vlHeureFinPlageHoraireForRepPlan;

                // A zero or null start or end means no range was found: a warning is shown and
                // only reassignment remains.
                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelForFrm.strPlannForRepPlan.vlHeureDebutPlageHoraireForRepPlan) == 0 || ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelForFrm.strPlannForRepPlan.vlHeureFinPlageHoraireForRepPlan) == 0)
                    {
                    ActiveOnlyOptReportOnAnotherCollFrm();

                    vszLibelleMessSplit = "Report de l'activité selon la périodicité impossible :\r\n";

                    vszLibelleMessSplit += "il n'a pas été possible de calculer une plage horaire.";
                    ClassesDAO.CopyLibrary.DialogMess(true, vszLibelleMessSplit, this.Text);

                    if (!vbDroitsForReport)
                        {
                        Close();
                        }

                    }
                else
                    {
                    // Header shared by all three descriptions: collaborator name and code,
                    // duration, and start and end of the range, each formatted by
                    // szCalcTotMinuteInStringHeureMin.
                    vszEnteteMess = "Collaborateur " + ClassesDAO.Library.szRenvChaineWith2Chaines(strColl.vszColNomCollabo, strColl.vszColCodeCollabo) + "\r\n";

                    vszEnteteMess += "Reporter ";
                    vszEnteteMess += ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelForFrm.strPlannForRepPlan.vlDureePlageHoraireForRepPlan), true);

                    vszEnteteMess += " heure(s) de l'activité '" + gvszLibelleActiviteFrm + "'\r\n";
                    vszEnteteMess += "(heure début : " + ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelForFrm.strPlannForRepPlan.vlHeureDebutPlageHoraireForRepPlan), true);
                    vszEnteteMess += " - heure fin " + ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelForFrm.strPlannForRepPlan.vlHeureFinPlageHoraireForRepPlan), true) + ") ";

                    // Shared tail: the periodicity label with a lower-case first letter and the
                    // budget activity's end date.
                    vszLibelleSpit = "selon une périodicité ";
                    vszLibelleSpit += ClassesDAO.Library.szFirstCaracterLower(strPlannCollPriberelForFrm.strMbu.vszMbuLibellePeriodicite);
                    vszLibelleSpit = vszLibelleSpit + ", jusqu'au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelForFrm.strBua.vBuaDateFin) + ".";

                    // Each description is header plus option label plus tail, so the option texts
                    // must be set above before this point.
                    vszLibelleMessSplit = vszEnteteMess + ClassesDAO.Library.szFirstCaracterLower(optTousLesXjoursDuMois.Text) + "\r\n";
                    vszLibelleMessSplit += vszLibelleSpit;
                    gszMessOptTousLesXjoursDuMois = vszLibelleMessSplit;

                    vszLibelleMessSplit = vszEnteteMess + ClassesDAO.Library.szFirstCaracterLower(optChaqueJourSemaineDeLaSemaine.Text) + "\r\n";
                    vszLibelleMessSplit += vszLibelleSpit;
                    gszMessOptChaqueJourSemaineDeLaSemaine = vszLibelleMessSplit;

                    vszLibelleMessSplit = vszEnteteMess + ClassesDAO.Library.szFirstCaracterLower(optTousLesXemesJourSemaineDuMois.Text) + "\r\n";
                    vszLibelleMessSplit += vszLibelleSpit;
                    gszMessOptTousLesXemesJourSemaineDuMois = vszLibelleMessSplit;

                    // Default choice; its handler ignores the change during Load, so the label is
                    // set right after.
                    optTousLesXjoursDuMois.Checked = true;
                    lblDescriptifReport.Text = gszMessOptTousLesXjoursDuMois;

                    grpReportOnAnotherColl.Visible = false;

                    // Without rights the user may only report by periodicity.
                    if (!vbDroitsForReport)
                        {
                        optReportOnAnotherColl.Visible = false;
                        }

                    }
                }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelForFrm.strArg.strTbaSql);

            // Separate connection for the collaborator list, closed once the combo is bound.
            SqlConnection vcnxSqlCollabo = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref vcnxSqlCollabo, 3);

            // List of collaborators for the case's dossier code.
            vszRenvQryForListCollabo = RenvQrySelectCtrl01.szQryCtrlCollaborateurForPRIBERELWithCodeDossier(null, 1, false, gvszCodeDossierFrm, null);

            clsForDataComboCollaboReport.LoadDatas(vcnxSqlCollabo, vszRenvQryForListCollabo, "Collaborateurs");
            // Shows colNomCodeCollabo0001 and uses colCodeCollabo as the selected value, which is
            // the code that cmdLancer_Click reads.
            clsForDataComboCollaboReport.ConnectDbComboToDatas(dbcCollaborateurReport, "colNomCodeCollabo0001", "colCodeCollabo", null);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(vcnxSqlCollabo);
            // From here the handlers update the description label.
            gbTestZonesRgltFrm = true;
            }

        /// <summary>
        /// Returns false after showing a message when no collaborator is selected, or when the
        /// selection equals the source collaborator; both codes go through szNullVide before being
        /// compared.
        /// </summary>
        private bool bTesterCodeCollaboForReportFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
            {
            bool vbRetour;

            vbRetour = true;

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannForRepPlan.szCodeCollaboReportForRepPlan)) == 0)
                {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un collaborateur.", this.Text);
                vbRetour = false;
                }
            else if (ClassesDAO.CopyLibrary.szNullVide(gvszCodeCollaboRepPlanFrm) == ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannForRepPlan.szCodeCollaboReportForRepPlan))
                {
                ClassesDAO.CopyLibrary.DialogMess(true, "Le collaborateur doit être différent de celui du planning d'origine.", this.Text);
                vbRetour = false;
                }

            return vbRetour;
            }

        /// <summary>
        /// Builds a fresh planning structure from the values stored by Load and the combo
        /// selection, then runs the periodic report or the reassignment.
        /// </summary>
        private void cmdLancer_Click(object MeObjectSender, System.EventArgs MeEventArgs)
            {
            var strPlannCollPriberelForFrm = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            bool vbActiView;
            bool vbTest;

            strPlannCollPriberelForFrm.Initialize();
            strPlannCollPriberelForFrm.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelForFrm.vszCodeApplicationForTba = strPlannCollPriberelForFrm.strArg.GetCodeApplicationTbaFrm();

            gbReportEffectue = false;

            vbActiView = false;
            vbTest = false;

            // Stays empty unless a periodic option is checked; N_JJJ_MOIS, JJJ_SEMAINE and XX_MOIS
            // name the three rules.
            strPlannCollPriberelForFrm.strPlannForRepPlan.szModeReaffectationForRepPlan = "";
            strPlannCollPriberelForFrm.strPlannForRepPlan.vlHeureDebutPlageHoraireForRepPlan = gvlHeureDebutPlageHoraire;
            strPlannCollPriberelForFrm.strPlannForRepPlan.vlHeureFinPlageHoraireForRepPlan = gvlHeureFinPlageHoraire;
            strPlannCollPriberelForFrm.strPlannForRepPlan.vlNoEnregTacForRepPlan = gvlNoEnregTacFrm;
            strPlannCollPriberelForFrm.strPlannForRepPlan.vlNoEnregTagForRepPlan = gvlNoEnregTagFrm;

            // Read even for a periodic report; it is validated only on the reassignment path.
            strPlannCollPriberelForFrm.strPlannForRepPlan.szCodeCollaboReportForRepPlan = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateurReport);

            // The four options share one group box, so only one of them can be checked.
            if (optTousLesXjoursDuMois.Checked)
                {
                vbTest = true;
                vbActiView = true;
                strPlannCollPriberelForFrm.strPlannForRepPlan.szModeReaffectationForRepPlan = "N_JJJ_MOIS";
                }

            if (optChaqueJourSemaineDeLaSemaine.Checked)
                {
                vbTest = true;
                vbActiView = true;
                strPlannCollPriberelForFrm.strPlannForRepPlan.szModeReaffectationForRepPlan = "JJJ_SEMAINE";
                }

            if (optTousLesXemesJourSemaineDuMois.Checked)
                {
                vbTest = true;
                vbActiView = true;
                strPlannCollPriberelForFrm.strPlannForRepPlan.szModeReaffectationForRepPlan = "XX_MOIS";
                }

            // Leaves vbActiView false so the action goes through collaborator validation.
            if (optReportOnAnotherColl.Checked)
                {
                vbTest = true;
                vbActiView = false;
                }

            // Reached when no option is checked.
            if (!vbTest)
                {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner un traitement à lancer.", this.Text);
                return;
                }

            // The periodic path marks the report as done without reading any outcome from the
            // structure.
            if (vbActiView)
                {
                ClassesDAO.BudgetsActivites00.ReporterActiviteOnPlanningPriberelWithPeriodiciteWithTac(ref strPlannCollPriberelForFrm);
                gbReportEffectue = true;
                }
            else if (bTesterCodeCollaboForReportFrm(ref strPlannCollPriberelForFrm))
                {
                // With a task record the Tac variant runs; otherwise the Tag variant, which uses
                // vlNoEnregTagForRepPlan.
                if (ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregTacFrm) != 0)
                    {
                    ClassesDAO.BudgetsActivites00.DeleteTacheAndReportActiviteOnAnotherCollaboForTac(ref strPlannCollPriberelForFrm, true);
                    }
                else
                    {
                    ClassesDAO.BudgetsActivites00.DeleteTacheAndReportActiviteOnAnotherCollaboForTag(ref strPlannCollPriberelForFrm, true);
                    }

                // The outcome comes from the structure filled by the delete-and-report call.
                gbReportEffectue = strPlannCollPriberelForFrm.strPlannForRepPlan.bActiviteReporteeForTac;
                }

            // When nothing was reported the form stays open so the user can retry.
            if (gbReportEffectue)
                {
                Close();
                }
            }

        /// <summary>
        /// Runs both when this option gets checked and when it loses the check, writing its own
        /// text in either case; it hides the reassignment group unless reassignment is now checked.
        /// </summary>
        private void optChaqueJourSemaineDeLaSemaine_CheckedChanged(object MeObjectSender, System.EventArgs MeEventArgs)
            {
            if (gbTestZonesRgltFrm)
                {
                lblDescriptifReport.Text = gszMessOptChaqueJourSemaineDeLaSemaine;
                if (!optReportOnAnotherColl.Checked)
                    {
                    grpReportOnAnotherColl.Visible = false;
                    }
                }
            }

        /// <summary>
        /// Same handling as the weekly option, with the ranked-weekday text.
        /// </summary>
        private void optTousLesXemesJourSemaineDuMois_CheckedChanged(object MeObjectSender, System.EventArgs MeEventArgs)
            {
            if (gbTestZonesRgltFrm)
                {
                lblDescriptifReport.Text = gszMessOptTousLesXemesJourSemaineDuMois;
                if (!optReportOnAnotherColl.Checked)
                    {
                    grpReportOnAnotherColl.Visible = false;
                    }
                }
            }

        /// <summary>
        /// Same handling as the weekly option, with the day-of-month text.
        /// </summary>
        private void optTousLesXjoursDuMois_CheckedChanged(object MeObjectSender, System.EventArgs MeEventArgs)
            {
            if (gbTestZonesRgltFrm)
                {
                lblDescriptifReport.Text = gszMessOptTousLesXjoursDuMois;
                if (!optReportOnAnotherColl.Checked)
                    {
                    grpReportOnAnotherColl.Visible = false;
                    }
                }
            }

        /// <summary>
        /// Shows the collaborator group only when checked; when it loses the check, the newly
        /// checked periodic option's handler hides the group.
        /// </summary>
        private void optReportOnAnotherColl_CheckedChanged(object MeObjectSender, System.EventArgs MeEventArgs)
            {
            if (gbTestZonesRgltFrm)
                {
                lblDescriptifReport.Text = gszMessOptReportOnAnotherColl;
                if (optReportOnAnotherColl.Checked)
                    {
                    grpReportOnAnotherColl.Visible = true;
                    }
                }
            }
        }
    }
