/*
 * Supports collaborator plannings, budgeted activities and unplanned alerts: it fills a
 * budget-type combo box, builds context-help text, attaches balloon tooltips to buttons, marks
 * tasks or alerts as done in SQL Server, works out the alert date window and opens modal forms.
 * The public SetTache... methods each open the database through ClassesDAO.LibraryBdd, build an
 * UPDATE from fields of a StruPlannCollPriberel passed by ref, run it and close. That structure
 * carries the data: its line parts (strOneLinePlannCollPriberel02, strOneLinePlannAlertes,
 * strPlannSaisTps) pick the table and row, and its table buffers (strAnp, strPar, strCol) receive
 * lookups. executeProcStockeeForAlertesPriberel and RechDateDebutFinAlerte do not open or close
 * the database, so the caller must already hold it open. The Lancer... methods build a form from
 * ArgumentsDAO and ClassesDAO, set its public fields and show it modally.
 */
#region

using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using ADODB;
using BillingDAO.Forms;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

#endregion

namespace BillingDAO.Budgets
{
    /// <summary>
    /// One instance serves many screens: every member works through the ArgumentsDAO and ClassesDAO
    /// given at construction, plus three helpers built from them.
    /// </summary>
    public class BudgetsActivites03
    {
        #region constructeur

        /// <summary>
        /// Both arguments are stored and also handed to the two helpers that need them, so all
        /// members share the same ArgumentsDAO and ClassesDAO.
        /// </summary>
        public BudgetsActivites03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // RazStructTables takes no arguments, unlike the two helpers below; this class only
            // uses it to pass strAnp to RazStruTableAlertesNonPlanifiees.
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        #endregion constructeur

        #region ClassesDAO

        /// <summary>
        /// These are set once in the constructor and never reassigned here.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        #endregion ClassesDAO

        #region FctnsOnCtrl

        /// <summary>
        /// The three entries are added in a fixed order, so item index 0 is "Détaillé", 1 is
        /// "Global" and 2 is "Sans" for any code that reads SelectedIndex.
        /// </summary>
        public void LoadDbcTypeBudgetMission(ref ComboBox dbcTypeBudgetMissionArg, bool bSetTypeBudgetMissionToDefaultValueArg)
        {
            // Clearing first means repeated calls do not pile up duplicate entries.
            dbcTypeBudgetMissionArg.Items.Clear();
            dbcTypeBudgetMissionArg.Items.Add("Détaillé");
            dbcTypeBudgetMissionArg.Items.Add("Global");
            dbcTypeBudgetMissionArg.Items.Add("Sans");
            // When the flag is false, Text keeps whatever value the combo box already had, which
            // lets callers reload the list without losing a current choice.
            if (bSetTypeBudgetMissionToDefaultValueArg) dbcTypeBudgetMissionArg.Text = "Détaillé";
        }

        /// <summary>
        /// The flag only switches the period word. With true the text reads "nombre d'heures
        /// hebdomadaires", with false "nombre d'heures mensuelles"; the rest of the message is the
        /// same.
        /// </summary>
        public void AideForTxtTempsAdministratifMensuel(bool bSemaineTypeArg)
        {
            var szMessage = "Cette zone permet de renseigner le nombre d'heures ";
            if (bSemaineTypeArg)
                szMessage = szMessage + "hebdomadaires";
            else
                szMessage = szMessage + "mensuelles";
            szMessage = szMessage + " accordées pour des tâches administratives.\r\n\r\n";
            szMessage += "Alimente l'état Plans de charge des collaborateurs.";
            // The finished text is shown through the shared context-help window in
            // ClassesDAO.Library, not through a MessageBox.
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        /// <summary>
        /// The text is assembled in a fixed order: title, role rules, then the optional table
        /// paragraph, then the optional menu paragraph returned by
        /// szRenvAideOnPlanningsCollaboAccess.
        /// </summary>
        public void AideForDbcCollaborateurInPriberelPlannings(bool bAffAideOnTableAffectationArg, bool bAffAideOnMenuEtatsPlanningsCollabArg)
        {
            var szTitle = "Liste déroulante présentant la liste des collaborateurs";
            szTitle += "\r\n";
            // A second line break is added only when the table paragraph is skipped, giving a
            // blank line under the title in that case; the table paragraph adds its own spacing
            // further down.
            if (!bAffAideOnTableAffectationArg) szTitle += "\r\n";
            szTitle += "Si votre utilisateur Sage Production Experts est :\r\n";
            szTitle += "+ Manager ou administrateur budgets des temps / plannings : " +
                       "tous les collaborateurs sont affichés.\r\n";
            szTitle += "+ Responsable d'équipe : les collaborateurs de vos équipes sont affichés.";
            // This paragraph describes the assignment grid and its 'Action' button, so it is meant
            // for screens that show that grid.
            if (bAffAideOnTableAffectationArg)
            {
                szTitle += "\r\n\r\n";
                szTitle += "Le tableau ci-dessous affiche le contenu de la table d’affectation des activités " +
                           "budgétées : " +
                           "c'est la liste des activités budgétées affectées au collaborateur.\r\n";
                szTitle += "Cliquer sur le bouton 'Action' d'une des lignes pour affecter au planning / " +
                           "clôturer / reporter... " +
                           "l'activité correspondante.";
            }

            // false selects the singular menu label "Etats planning collaborateur"; the returned
            // text begins with two line breaks, so it lands as a separate paragraph.
            if (bAffAideOnMenuEtatsPlanningsCollabArg) szTitle += szRenvAideOnPlanningsCollaboAccess(false);

            ClassesDAO.Library.AppelFenetreAideContextuelle(szTitle);
        }

        /// <summary>
        /// Each call creates a new ToolTip. In WinForms, AutomaticDelay 150 sets InitialDelay to
        /// 150 ms, AutoPopDelay to 1500 ms (ten times) and ReshowDelay to 30 ms (one fifth), so the
        /// balloon appears after 150 ms and stays for 1.5 s.
        /// </summary>
        public void infoBulleButtonYearSuivantCollaboPriberel(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Année suivante",
                AutomaticDelay = 150
            };
            // sender is cast to Control, so the handler must be wired to a control's event; any
            // other sender type throws InvalidCastException.
            tp.SetToolTip((Control)sender, "Sélectionner l'année suivante");
        }

        public void infoBulleButtonYearPrecedentCollaboPriberel(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Année précédente",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Sélectionner l'année précédente");
        }

        public void infoBulleButtonMoisSuivantCollaboPriberel(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Mois suivant",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Sélectionner le mois suivant");
        }

        public void infoBulleButtonMoisPrecedentCollaboPriberel(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Mois précédent",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Sélectionner le mois précédent");
        }

        /// <summary>
        /// Same balloon pattern as the navigation buttons; this one is for the button that opens
        /// the collaborator's absence calendar.
        /// </summary>
        public void infoBulleButtonAbsencesCollaboPriberel(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Absences calendrier collaborateur",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Calendrier du collaborateur : gestion des absences");
        }

        /// <summary>
        /// Properties are set one by one instead of with an initializer; the two-part message is
        /// joined with \r\n so the balloon shows it on two lines.
        /// </summary>
        public void infoBulleButtonMotifAbsenceOneDayCollaboPriberel(object sender, EventArgs e)
        {
            var tp = new ToolTip();
            string szMessage;

            tp.IsBalloon = true;
            tp.ToolTipTitle = "Gestion des absences sur une journée";
            tp.AutomaticDelay = 150;
            szMessage = "Cliquer sur ce bouton pour ajouter, modifier ou supprimer\r\n";
            szMessage += "les motifs d'absence du jour sélectionné.";
            tp.SetToolTip((Control)sender, szMessage);
        }

        public void infoBulleButtonPlanChargeCollabo(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Plan de charge collaborateur",
                AutomaticDelay = 150
            };
            // "de(s)" keeps the text valid whether one or several collaborators are shown.
            tp.SetToolTip((Control)sender, "Visualiser le plan de charge de(s) collaborateur(s)");
        }

        public void infoBulleButtonEtatsPlanningsCollabor(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Etats plannings collaborateurs",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Ouvrir les états plannings collaborateurs : activités planifiées");
        }

        /// <summary>
        /// The text states that the reports cover all dossiers, not the one currently selected.
        /// </summary>
        public void infoBulleButtonEtatsBudgets(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Etats budgets des temps",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Ouvrir les états budgets des temps tous dossiers confondus");
        }

        public void infoBulleButtonPlanningMultiCollaborateurs(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Plannings multi-collaborateurs",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Ouvrir les plannings multi-collaborateurs");
        }

        public void infoBulleButtonOpenModifPriberelAndMissions(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Budgets des missions",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Modifier les budgets et les missions");
        }

        public void infoBulleButtonOuvrirPeriodicitesBudgets(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Périodicités / saisonnalités budgets des temps",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Définir / modifier les périodicités");
        }

        public void infoBulleButtonAffecterReporterCloturerActivites(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Taches collaborateur",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Affecter / reporter / clôturer les activités");
        }

        public void infoBulleButtonAlertesCollaboPriberel(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Alertes planning collaborateur",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Ouvrir les alertes du planning du collaborateur");
        }

        public void infoBulleButtonPlanningCollaboPriberel(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Planning collaborateur",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Ouvrir le planning du collaborateur");
        }

        public void infoBulleGraphiqueCollabRepartHeureJour(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Graphique",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Répartition des heures par jour : collaborateur courant");
        }

        /// <summary>
        /// This tooltip is for the calendar definition screen (working days and absences), not the
        /// planning grid.
        /// </summary>
        public void infoBulleCalendrierPlanning(object sender, EventArgs e)
        {
            var tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Calendriers et plannings",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Définition du calendrier du collaborateur : jours travaillés et absences");
        }

        #endregion FctnsOnCtrl

        #region UpdateDataGridView

        #region RefreshBdd

        #region forReportHeuresEChaine

        /// <summary>
        /// Writes the planning line's date into TachesCollaborateursGlobal.tagDate of the row whose
        /// tagNoEnreg equals vlNoEnregTag, opening and closing the database around the single
        /// statement.
        /// </summary>
        public void SetTacheCollaborateurGlobalDateForPlanning(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // The connection is opened here and closed at the end of the method, so callers must
            // not have the same connection open in a state that this close would break.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // The date is formatted by szRenvDateSQLSqlSrvr and the key by szRenvNbreSQLInteger
            // before being concatenated into the statement text.
            var szRequete = "Update TachesCollaborateursGlobal Set tagDate = ";
            szRequete = szRequete +
                        ClassesDAO.Library.szRenvDateSQLSqlSrvr(
                            strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vDate, false);
            szRequete = szRequete + " Where tagNoEnreg = ";
            szRequete = szRequete +
                        ClassesDAO.Library.szRenvNbreSQLInteger(
                            strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTag,
                            false);
            // Both enum flags are No, so the call is told not to show an exception dialog and not
            // to end the program on failure.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strPlannCollPriberelArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            // Closing uses strTbaSql from the same StruArg that was used to open.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// vlHeuresAffectees is written unchanged into tagNombreMinutesAffectees; no unit
        /// conversion happens in this method, so the caller must supply the value in the unit that
        /// column holds.
        /// </summary>
        public void SetTacheCollaborateurGlobalHeuresAffecteesForPlanning(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            var szRequete = "Update TachesCollaborateursGlobal Set tagNombreMinutesAffectees = ";
            szRequete = szRequete +
                        ClassesDAO.Library.szRenvNbreSQLInteger(
                            strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlHeuresAffectees, false);
            szRequete = szRequete + " Where tagNoEnreg = ";
            szRequete = szRequete +
                        ClassesDAO.Library.szRenvNbreSQLInteger(
                            strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTag,
                            false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strPlannCollPriberelArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        #endregion forReportHeuresEChaine

        #region forPlanning

        /// <summary>
        /// Chooses the target table from the line itself: a non-zero task number (vlNoEnregTac)
        /// means the line comes from TachesCollaborateurs, otherwise it is treated as a
        /// TachesCollaborateursGlobal row keyed by vlNoEnregTag.
        /// </summary>
        public void SetTacheCollaborateurEnActiviteFaiteForPlanning(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            string szRequete;
            // Example: vlNoEnregTac = 42 updates tacFait where tacNoEnreg = 42; vlNoEnregTac = 0
            // falls through to the global table and ignores the task number.
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac) != 0)
            {
                szRequete = "Update TachesCollaborateurs Set tacFait = ";
                // The bool bActiviteFait is turned into an integer by iRenvIntegerWithBoolean and
                // then formatted, so the column receives a number rather than a SQL boolean
                // literal.
                szRequete = szRequete +
                            ClassesDAO.Library.szRenvNbreSQLInteger(
                                ClassesDAO.Library.iRenvIntegerWithBoolean(
                                    strPlannCollPriberelArg.strOneLinePlannCollPriberel02.bActiviteFait), false);
                szRequete = szRequete + " Where tacNoEnreg = ";
                szRequete = szRequete +
                            ClassesDAO.Library.szRenvNbreSQLInteger(
                                strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac,
                                false);
            }
            else
            {
                szRequete = "Update TachesCollaborateursGlobal Set tagFait = ";
                szRequete = szRequete +
                            ClassesDAO.Library.szRenvNbreSQLInteger(
                                ClassesDAO.Library.iRenvIntegerWithBoolean(
                                    strPlannCollPriberelArg.strOneLinePlannCollPriberel02.bActiviteFait), false);
                szRequete = szRequete + " Where tagNoEnreg = ";
                szRequete = szRequete +
                            ClassesDAO.Library.szRenvNbreSQLInteger(
                                strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTag,
                                false);
            }

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strPlannCollPriberelArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        #endregion forPlanning

        #region forSaisieTemps

        /// <summary>
        /// Unlike the planning variant, this one never clears the flag: every handled origin is set
        /// to done. The origin code in strPlannSaisTps.szOrigData picks the table and which of the
        /// three record numbers is used.
        /// </summary>
        public void SetTacheCollaborateurEnActiviteFaiteForSaisieTemps(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            var szRequete = "";
            // The switch compares exact strings; the cases cover "TAC", "TAG", "ANP", "BUA" and
            // "PAM_SUR_LE_MOIS".
            switch (strPlannCollPriberelArg.strPlannSaisTps.szOrigData)
            {
                case "TAC":
                    szRequete = "Update TachesCollaborateurs Set tacFait = ";
                    szRequete = szRequete +
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    szRequete = szRequete + " Where tacNoEnreg = ";
                    szRequete = szRequete +
                                ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregTac,
                                    false);
                    break;
                case "TAG":
                    szRequete = "Update TachesCollaborateursGlobal Set tagFait = ";
                    szRequete = szRequete +
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    szRequete = szRequete + " Where tagNoEnreg = ";
                    szRequete = szRequete +
                                ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregTag,
                                    false);
                    break;
                // Three origin codes share one branch because all of them are rows of
                // AlertesNonPlanifiees, keyed by vlNoEnregAnp.
                case "ANP":
                case "BUA":
                case "PAM_SUR_LE_MOIS":
                    szRequete = "Update AlertesNonPlanifiees Set anpFait = ";
                    szRequete = szRequete +
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                    szRequete = szRequete + " Where anpNoEnreg = ";
                    szRequete = szRequete +
                                ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannSaisTps.vlNoEnregAnp,
                                    false);
                    break;
            }

            // Execution and close are shared by all branches, so the connection opened at the top
            // is closed whichever case ran.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strPlannCollPriberelArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        #endregion forSaisieTemps

        #region forAlertesPriberel

        /// <summary>
        /// Deletes an unplanned-alert row only when four tests pass in order: the row is found by
        /// its number, it is not flagged as time-entered, it has no Coa link, and the query from
        /// GestionBudgets05 returns no rows. Any failure stops later tests. It opens no connection,
        /// so it relies on the one opened by SetTacheCollaborateurEnActiviteFaiteForAlertePriberel.
        /// </summary>
        private void TesterSupprEnregInAnpWhenNonFaitAndNoSaisTps(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            var szRequete = "";
            var _recordset = new Recordset();
            bool bTestOk;
            bTestOk = true;
            // The lookup reads the number from strAnp, so the line's alert number is copied there
            // first.
            strPlannCollPriberelArg.strAnp.vlAnpNoEnreg = strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg;
            // A false result means the row was not found, and nothing is deleted.
            if (!ClassesDAO.RechEnregTables.bRechEnregTableAlertesNonPlanifieesWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strAnp))
                bTestOk = false;
            // A time-entry flag that converts to true keeps the row, since time has been entered
            // against it.
            if (bTestOk)
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strAnp.viAnpSaisieTemps)) bTestOk = false;
            // A non-zero Coa number keeps the row as well.
            if (bTestOk)
                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strAnp.vlAnpNoEnregCoa) != 0) bTestOk = false;
            if (bTestOk)
            {
                // The query is built from the same StruPlannCollPriberel; any row it returns keeps
                // the alert, and the recordset is closed right after the count is read.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(_recordset,
                    ClassesDAO.GestionBudgets05.szRenvQryForClickButtonForAlertesForForm(ref strPlannCollPriberelArg),
                    strPlannCollPriberelArg.strArg);
                if (_recordset.RecordCount > 0) bTestOk = false;
                _recordset.Close();
            }

            // Past this point the row is deleted and the grid line is turned back into an alert
            // from its budget source, so it still shows but is no longer linked to a stored row.
            if (bTestOk)
            {
                szRequete = "Delete From AlertesNonPlanifiees";
                szRequete = szRequete + " Where anpNoEnreg = ";
                szRequete = szRequete +
                            ClassesDAO.Library.szRenvNbreSQLInteger(
                                strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strPlannCollPriberelArg.strArg.strTbaSql,
                    CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No,
                    EnumQUOTED_IDENTIFIER.No);
                // The source is chosen from the row just read: a non-zero Pam number turns the
                // line into a "Report" line of origin "PAM_SUR_LE_MOIS", otherwise it becomes a
                // "Budget" line of origin "BUA".
                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strAnp.vlAnpNoEnregPam) != 0)
                {
                    strPlannCollPriberelArg.strOneLinePlannAlertes.vszOrigine = "Report";
                    strPlannCollPriberelArg.strOneLinePlannAlertes.vszTbaOrigData = "PAM_SUR_LE_MOIS";
                }
                else
                {
                    strPlannCollPriberelArg.strOneLinePlannAlertes.vszOrigine = "Budget";
                    strPlannCollPriberelArg.strOneLinePlannAlertes.vszTbaOrigData = "BUA";
                }

                // The link numbers are copied from strAnp, which still holds the deleted row, so
                // these copies must come before strAnp is passed to
                // RazStruTableAlertesNonPlanifiees below.
                strPlannCollPriberelArg.strOneLinePlannAlertes.vlPamNoEnreg = strPlannCollPriberelArg.strAnp.vlAnpNoEnregPam;
                strPlannCollPriberelArg.strOneLinePlannAlertes.vlBuaNoEnreg = strPlannCollPriberelArg.strAnp.vlAnpNoEnregBua;
                strPlannCollPriberelArg.strOneLinePlannAlertes.vlBagNoEnreg = strPlannCollPriberelArg.strAnp.vlAnpNoEnregBag;
                strPlannCollPriberelArg.strOneLinePlannAlertes.vlColNoEnreg = strPlannCollPriberelArg.strAnp.vlAnpNoEnregCol;
                strPlannCollPriberelArg.strOneLinePlannAlertes.vlPrdNoEnreg = strPlannCollPriberelArg.strAnp.vlAnpNoEnregPrd;
                // The alert and Coa numbers are nulled because the row they pointed to no longer
                // exists; the checkboxes are cleared so the line reads as not done and not
                // time-entered.
                strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg = null;
                strPlannCollPriberelArg.strOneLinePlannAlertes.vlCoaNoEnreg = null;
                strPlannCollPriberelArg.strOneLinePlannAlertes.vlNbreEnregInPro = null;
                strPlannCollPriberelArg.strOneLinePlannAlertes.bChkSaisieTemps = false;
                strPlannCollPriberelArg.strOneLinePlannAlertes.bChkFait = false;
                strPlannCollPriberelArg.strOneLinePlannAlertes.bChkFaitOld = false;
                // strAnp is handed to RazStruTableAlertesNonPlanifiees only after every value
                // needed from it has been copied to the line.
                RazStructTables.RazStruTableAlertesNonPlanifiees(strPlannCollPriberelArg.strAnp);
            }
        }

        /// <summary>
        /// Saves the "done" checkbox of one alert-grid line. vszTbaOrigData picks the table: alert
        /// origins may create or delete the AlertesNonPlanifiees row before its anpFait is written,
        /// while "TAG" and "TAC" only update the flag in their own task table. The database is
        /// opened here and stays open for the helper calls.
        /// </summary>
        public void SetTacheCollaborateurEnActiviteFaiteForAlertePriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            var szRequete = "";
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            switch (strPlannCollPriberelArg.strOneLinePlannAlertes.vszTbaOrigData)
            {
                case "ANP":
                case "BUA":
                case "PAM_SUR_LE_MOIS":
                    // strAnp is passed to RazStruTableAlertesNonPlanifiees before use so no value
                    // from an earlier line carries into the lookup or insert.
                    RazStructTables.RazStruTableAlertesNonPlanifiees(strPlannCollPriberelArg.strAnp);
                    // Checked lines must have a stored alert row to hold the flag, so one is
                    // looked up and added if missing; unchecked lines go to
                    // TesterSupprEnregInAnpWhenNonFaitAndNoSaisTps, which may delete the row.
                    if (strPlannCollPriberelArg.strOneLinePlannAlertes.bChkFait)
                    {
                        strPlannCollPriberelArg.strAnp.vlAnpNoEnreg = strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg;
                        // When the line's alert number finds no row (for example a budget line
                        // never stored as an alert), a new row is filled from the line's fields.
                        if (!ClassesDAO.RechEnregTables.bRechEnregTableAlertesNonPlanifieesWithNoEnreg(
                            strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strAnp))
                        {
                            strPlannCollPriberelArg.strAnp.vAnpDate = strPlannCollPriberelArg.strOneLinePlannAlertes.vDate;
                            strPlannCollPriberelArg.strAnp.vlAnpNoEnregMis =
                                strPlannCollPriberelArg.strOneLinePlannAlertes.vlMisNoEnreg;
                            strPlannCollPriberelArg.strAnp.vlAnpNoEnregPrd =
                                strPlannCollPriberelArg.strOneLinePlannAlertes.vlPrdNoEnreg;
                            strPlannCollPriberelArg.strAnp.vlAnpNoEnregCol =
                                strPlannCollPriberelArg.strOneLinePlannAlertes.vlColNoEnreg;
                            strPlannCollPriberelArg.strAnp.vlAnpNoEnregPam =
                                strPlannCollPriberelArg.strOneLinePlannAlertes.vlPamNoEnreg;
                            strPlannCollPriberelArg.strAnp.vlAnpNoEnregBua =
                                strPlannCollPriberelArg.strOneLinePlannAlertes.vlBuaNoEnreg;
                            strPlannCollPriberelArg.strAnp.vlAnpNoEnregBag =
                                strPlannCollPriberelArg.strOneLinePlannAlertes.vlBagNoEnreg;
                            // The line's vlNombreHeures is stored as-is in vlAnpNombreMinutes; no
                            // conversion is applied here.
                            strPlannCollPriberelArg.strAnp.vlAnpNombreMinutes =
                                strPlannCollPriberelArg.strOneLinePlannAlertes.vlNombreHeures;
                            strPlannCollPriberelArg.strAnp.vszAnpLibelle =
                                strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleActivite;
                            // Each new row gets a fresh GUID from szCreateGUID.
                            strPlannCollPriberelArg.strAnp.vszAnpGuid = ClassesDAO.CopyLibrary.szCreateGUID(false);
                            // strArg and strAnp go by ref, so the add routine can change both.
                            ReecritAjoutEnreg01.bAddRechEnregInTableAlertesNonPlanifiees(
                                ref strPlannCollPriberelArg.strArg, ref strPlannCollPriberelArg.strAnp);
                        }

                        // The line takes whatever number strAnp holds after the lookup or the add,
                        // so the update below targets that row.
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg = strPlannCollPriberelArg.strAnp.vlAnpNoEnreg;
                    }
                    else
                    {
                        // When this helper deletes the row, it sets the line's vlAnpNoEnreg to
                        // null before the update below is built; when it keeps the row, the update
                        // writes anpFait = value of false to it.
                        TesterSupprEnregInAnpWhenNonFaitAndNoSaisTps(ref strPlannCollPriberelArg);
                    }

                    // The flag written is the line's bChkFait in both branches above, converted
                    // through iRenvIntegerWithBoolean.
                    szRequete = "Update AlertesNonPlanifiees Set anpFait = ";
                    szRequete = szRequete +
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(strPlannCollPriberelArg.strOneLinePlannAlertes
                                        .bChkFait), false);
                    szRequete = szRequete + " Where anpNoEnreg = ";
                    szRequete = szRequete +
                                ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg,
                                    false);
                    break;
                // Task lines are keyed by the number already on the grid line (vlTagNoEnreg or
                // vlTacNoEnreg); no row is created or deleted for them.
                case "TAG":
                    szRequete = "Update TachesCollaborateursGlobal Set tagFait = ";
                    szRequete = szRequete +
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(strPlannCollPriberelArg.strOneLinePlannAlertes
                                        .bChkFait), false);
                    szRequete = szRequete + " Where tagNoEnreg = ";
                    szRequete = szRequete +
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    strPlannCollPriberelArg.strOneLinePlannAlertes.vlTagNoEnreg, false);
                    break;
                case "TAC":
                    szRequete = "Update TachesCollaborateurs Set tacFait = ";
                    szRequete = szRequete +
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(strPlannCollPriberelArg.strOneLinePlannAlertes
                                        .bChkFait), false);
                    szRequete = szRequete + " Where tacNoEnreg = ";
                    szRequete = szRequete +
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    strPlannCollPriberelArg.strOneLinePlannAlertes.vlTacNoEnreg, false);
                    break;
            }

            // One execution and one close serve all three branches.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strPlannCollPriberelArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No,
                EnumQUOTED_IDENTIFIER.No);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Computes the alert date window in strPlannAlertes (vDateDebutWithPar, vDateFinWithPar)
        /// from the collaborator's "PLANNINGS" parameters and the month shown on the form.
        /// bOpenCloseDataBaseArg says whether this method opens and closes the database itself or
        /// uses one the caller already opened.
        /// </summary>
        private void RechDateDebutFinAlerte(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bOpenCloseDataBaseArg)
        {
            DateTime? vDate;
            // With false, nothing is opened or closed here, and the parameter lookup needs an open
            // connection from the caller.
            if (bOpenCloseDataBaseArg)
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI,
                    CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // The parameter row is searched by application name "PLANNINGS" and the collaborator
            // code taken from strPlannAlertes.vszCodeCollaboPar.
            strPlannCollPriberelArg.strPar.vszParNomApplication = "PLANNINGS";
            strPlannCollPriberelArg.strCol.vszColCodeCollabo = strPlannCollPriberelArg.strPlannAlertes.vszCodeCollaboPar;
            ClassesDAO.RechEnregTables.bRechEnregTableParametresAlertesWithCodeCollabo(strPlannCollPriberelArg.strArg,
                strPlannCollPriberelArg.strPar, strPlannCollPriberelArg.strCol);
            strPlannCollPriberelArg.strPlannAlertes.vlNbreJourApresPar = strPlannCollPriberelArg.strPar.vlParNombreJoursApres;
            strPlannCollPriberelArg.strPlannAlertes.vlNbreJourAvantPar = strPlannCollPriberelArg.strPar.vlParNombreJoursAvant;
            // Zero or negative counts after lNullZero fall back to 15 days before and 4 days after
            // today.
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAlertes.vlNbreJourAvantPar) <= 0)
                strPlannCollPriberelArg.strPlannAlertes.vlNbreJourAvantPar = 15;
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAlertes.vlNbreJourApresPar) <= 0)
                strPlannCollPriberelArg.strPlannAlertes.vlNbreJourApresPar = 4;
            // vDateJour supplies today's date, which is compared with the form month below.
            vDate = ClassesDAO.CopyLibrary.vDateJour();
            // With no form month end, the window is the whole current month: for a today of 10
            // March it runs from 1 March to 31 March.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannAlertes.vDateFinMonthFrm))
            {
                strPlannCollPriberelArg.strPlannAlertes.vDateDebutWithPar = ClassesDAO.CopyLibrary.vRechDateDebMois(vDate);
                strPlannCollPriberelArg.strPlannAlertes.vDateFinWithPar = ClassesDAO.CopyLibrary.vRechDateFinMois(vDate);
            }
            else if (ClassesDAO.CopyLibrary.lAnneeDate(vDate) == ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strPlannAlertes.vDateFinMonthFrm) &&
                     ClassesDAO.CopyLibrary.lMoisDate(vDate) == ClassesDAO.CopyLibrary.lMoisDate(strPlannCollPriberelArg.strPlannAlertes.vDateFinMonthFrm))
            {
                // When the form shows the current month, the window is centred on today. DateAdd
                // with interval "y" (day of year) adds whole days, so with 15 before and 4 after
                // and a today of 10 March the window is 24 February to 14 March.
                strPlannCollPriberelArg.strPlannAlertes.vDateDebutWithPar =
                    DateAndTime.DateAdd("y",
                        -1 * ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAlertes.vlNbreJourAvantPar), vDate);
                strPlannCollPriberelArg.strPlannAlertes.vDateFinWithPar =
                    DateAndTime.DateAdd("y",
                        ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAlertes.vlNbreJourApresPar), vDate);
            }
            else
            {
                // For any other month, the form's own month start and end are used unchanged.
                strPlannCollPriberelArg.strPlannAlertes.vDateDebutWithPar =
                    strPlannCollPriberelArg.strPlannAlertes.vDateDebutMonthFrm;
                strPlannCollPriberelArg.strPlannAlertes.vDateFinWithPar = strPlannCollPriberelArg.strPlannAlertes.vDateFinMonthFrm;
            }

            // Closes only when this call opened it, keeping the caller's connection open in the
            // false case.
            if (bOpenCloseDataBaseArg) ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Refreshes the alert work table for one collaborator in two steps:
        /// executeProcStockeeTba01 runs first on month-rounded dates stored in the Bua fields, then
        /// procGILancerRemplirTbaWithAlertesNonPlanifiees runs on the exact window. It does not
        /// open or close the database, so the caller must hold it open.
        /// </summary>
        public void executeProcStockeeForAlertesPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szExecRemplirTba;
            // false is passed because this method runs on the caller's open connection.
            RechDateDebutFinAlerte(ref strPlannCollPriberelArg, false);
            strPlannCollPriberelArg.szCodeAppliBua = "ALERT_NO_PLANIF_VB";
            strPlannCollPriberelArg.szCodeCollaboBua = strPlannCollPriberelArg.strPlannAlertes.vszCodeCollaboPar;
            // The window is widened to whole months. Example: a window of 24 February to 14 March
            // gives vDateDebutBua = 1 February and vDateFinBua = 31 March, while the procedure
            // call below still gets 24 February and 14 March.
            strPlannCollPriberelArg.vDateDebutBua = ClassesDAO.CopyLibrary.vRechDateDebMois(strPlannCollPriberelArg.strPlannAlertes.vDateDebutWithPar);
            strPlannCollPriberelArg.vDateFinBua = ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannAlertes.vDateFinWithPar);
            // executeProcStockeeTba01 receives the structure by ref after szCodeAppliBua,
            // szCodeCollaboBua and both Bua dates are filled, so these assignments must come
            // first.
            ClassesDAO.BudgetsActivites00.executeProcStockeeTba01(ref strPlannCollPriberelArg);
            // The argument order is user id, application code, collaborator code, start date, end
            // date; each piece comes from a formatting helper rather than being joined by hand.
            szExecRemplirTba = "EXECUTE procGILancerRemplirTbaWithAlertesNonPlanifiees ";
            szExecRemplirTba = szExecRemplirTba +
                               ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
            // The application code is the same "ALERT_NO_PLANIF_VB" that was set in szCodeAppliBua
            // above.
            szExecRemplirTba = szExecRemplirTba + ClassesDAO.Library.szRenvChaineSQL("ALERT_NO_PLANIF_VB", true);
            szExecRemplirTba = szExecRemplirTba +
                               ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannAlertes.vszCodeCollaboPar, true);
            // Dates are formatted by szRenvDateJJMMAAAASQLForProcStockee; only this last-but-one
            // argument and those before it pass true, the final end date passes false.
            szExecRemplirTba = szExecRemplirTba +
                               ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(
                                   strPlannCollPriberelArg.strPlannAlertes.vDateDebutWithPar, true);
            szExecRemplirTba = szExecRemplirTba +
                               ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(
                                   strPlannCollPriberelArg.strPlannAlertes.vDateFinWithPar, false);
            // The statement runs on strTbaSql without a close, leaving the connection as the
            // caller opened it.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szExecRemplirTba, strPlannCollPriberelArg.strArg.strTbaSql,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        #endregion forAlertesPriberel

        #endregion RefreshBdd

        #endregion UpdateDataGridView

        #region UpdateFiches

        /// <summary>
        /// Opens the alerts form on the end of the current month for the connected user, taken from
        /// strArgArg.GetUserIdCoalaFrm().
        /// </summary>
        public void LancerOuvrirAlertesPriberel(StruArg strArgArg)
        {
            // The month is set to the month-end date of today, for example 31 March for any day in
            // March.
            var fermerFichePlanningPRIBEREL = new FrmPriberelAlertes01(ArgumentsDAO, ClassesDAO)
                {gvMoisSelectionneFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour()), gvszCodeCollaboFrm =  strArgArg.GetUserIdCoalaFrm(), gszTypeTraitement = "ALERTES_PRIBEREL_PLANNINGS"};
            fermerFichePlanningPRIBEREL.ShowDialog();
        }

        /// <summary>
        /// Both the month and the collaborator are set to null, leaving their choice to the form.
        /// </summary>
        public void LancerOuvrirPriberelPlanning01(StruArg strArgArg)
        {
            var fermerFichePlanningPRIBEREL = new FrmPriberelPlanning01(ArgumentsDAO, ClassesDAO)
                {gvMoisSelectionneFrm = null, gszCodeCollaboVpdFrm = null};
            fermerFichePlanningPRIBEREL.ShowDialog();
        }

        /// <summary>
        /// Opens the annual activity edit form with no preset fields.
        /// </summary>
        public void LancerOuvrirModifActAnnuellePriberel01(StruArg strArgArg)
        {
            var fermerFicheModifActAnnuellePRIBEREL = new FrmModifActAnnuellePriberel01(ArgumentsDAO, ClassesDAO);
            fermerFicheModifActAnnuellePRIBEREL.ShowDialog();
        }

        /// <summary>
        /// Only the processing type "PERIODICITE_PRIBEREL" is preset on the form.
        /// </summary>
        public void LancerOuvrirPeriodicitePriberel(StruArg strArgArg)
        {
            var fermerFichePeriodicitePRIBEREL = new FrmPeriodicitePriberel01(ArgumentsDAO, ClassesDAO)
                {gszTypeTraitement = "PERIODICITE_PRIBEREL"};
            fermerFichePeriodicitePRIBEREL.ShowDialog();
        }

        /// <summary>
        /// Opens the calendar form on the month and collaborator held in the Bua fields, which
        /// executeProcStockeeForAlertesPriberel fills; vDateFinBua is used, so the month is given
        /// by its last day.
        /// </summary>
        public void
            LancerOuvrirCalendriersEtPlanningsPriberelWithStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Same processing type "CALENDRIERS_PLANNINGS_PRIBEREL" as the StruArg overload below;
            // only the source of month and collaborator differs.
            var fermerFicheCalendEtPlanningsPRIBEREL = new FrmPriberelCalend01(ArgumentsDAO, ClassesDAO)
                {gvMoisSelectionneFrm = strPlannCollPriberelArg.vDateFinBua, gvszCodeCollaboFrm = strPlannCollPriberelArg.szCodeCollaboBua, gszTypeTraitement = "CALENDRIERS_PLANNINGS_PRIBEREL"};
            fermerFicheCalendEtPlanningsPRIBEREL.ShowDialog();
        }

        /// <summary>
        /// Opens the same calendar form on the current month and the connected user instead of
        /// values from a planning structure.
        /// </summary>
        public void LancerOuvrirCalendriersEtPlanningsPriberelWithStruArg(StruArg strArgArg)
        {
            var fermerFicheCalendEtPlanningsPRIBEREL = new FrmPriberelCalend01(ArgumentsDAO, ClassesDAO)
                {gvMoisSelectionneFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour()), gvszCodeCollaboFrm = strArgArg.GetUserIdCoalaFrm(), gszTypeTraitement = "CALENDRIERS_PLANNINGS_PRIBEREL"};
            fermerFicheCalendEtPlanningsPRIBEREL.ShowDialog();
        }

        /// <summary>
        /// Opens the payment-mode form with no preset fields; the same plain pattern serves the
        /// quote model, quote transfer, print setting and customer account forms below.
        /// </summary>
        public void LancerOuvrirModeRgltPredefini(StruArg strArgArg)
        {
            var fermerFicheModeRglt = new FrmModeRglt01(ArgumentsDAO, ClassesDAO);
            fermerFicheModeRglt.ShowDialog();
        }

        public void LancerOuvrirMajDatasModeleDevis(StruArg strArgArg)
        {
            var fermerFicheModeleDevisLM = new FrmModeleDevis01(ArgumentsDAO, ClassesDAO);
            fermerFicheModeleDevisLM.ShowDialog();
        }

        /// <summary>
        /// This and the next method open two different validation forms: one moves quotes to time
        /// budgets, the other to billing.
        /// </summary>
        public void LancerOuvrirTransfererDevisVersBudgetsTemps(StruArg strArgArg)
        {
            var fermerFicheValidationDevisLM = new FrmValidationDevisLMPriberel01(ArgumentsDAO, ClassesDAO);
            fermerFicheValidationDevisLM.ShowDialog();
        }

        public void LancerOuvrirTransfererDevisVersFacturation(StruArg strArgArg)
        {
            var fermerFicheValidationDevisLM = new FrmValidationDevisLM01(ArgumentsDAO, ClassesDAO);
            fermerFicheValidationDevisLM.ShowDialog();
        }

        public void LancerOuvrirParametresEditionLettMissOld(StruArg strArgArg)
        {
            var fermerFicheParamEditionLM = new FrmParamEditionLettMissOld01(ArgumentsDAO, ClassesDAO);
            fermerFicheParamEditionLM.ShowDialog();
        }

        public void LancerOuvrirParametresEditionDevisLettreMission(StruArg strArgArg)
        {
            var fermerFicheParamEditionLM = new FrmParamEditionDevis01(ArgumentsDAO, ClassesDAO);
            fermerFicheParamEditionLM.ShowDialog();
        }

        /// <summary>
        /// Opens the customer account form without entity, dossier or date;
        /// LancerOuvrirVoirCompteClientWithArgs presets those after checks.
        /// </summary>
        public void LancerOuvrirVoirCompteClientForMain(StruArg strArgArg)
        {
            var fermerFicheVoirCompteClient = new FrmVoirCompteClient01(ArgumentsDAO, ClassesDAO);
            fermerFicheVoirCompteClient.ShowDialog();
        }

        /// <summary>
        /// Opens the customer account view for one dossier under one entity only after two checks:
        /// if the entity's accounting is not kept in another program, the option to read the
        /// account from the SQL base must be set, and the dossier must have an account number on
        /// that entity. A failed check shows a message and no form.
        /// </summary>
        public void
            LancerOuvrirVoirCompteClientWithArgs(ref StruArg strArgArg, string szCodeEntiteArg,
                string szCodeDossierArg, DateTime? vDateConsultationArg)
        {
            var tableDossierCompteClient = new TableDossierCompteClient();
            var tableDosEntite = new TableDossiers();
            var tableDosDossier = new TableDossiers();
            var tableDossierQuatre = new TableDossierQuatre();
            string szMessage;
            bool bConsultationOk;
            bConsultationOk = true;
            // Each failure message starts with this shared line; only the first failing check adds
            // its reason, because bConsultationOk then blocks the next.
            szMessage = "Vous ne pouvez consulter le compte client.\r\n";
            // All lookups run in one open/close span, and the database is closed before any dialog
            // or form is shown.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI,
                CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            tableDosEntite.vszDosCodeDossier = szCodeEntiteArg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, tableDosEntite);
            tableDosDossier.vszDosCodeDossier = szCodeDossierArg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, tableDosDossier);
            // The DossierQuatre settings are read for the entity, not the dossier.
            ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithCode(strArgArg, tableDossierQuatre, tableDosEntite);
            tableDossierCompteClient.vlDccNoEnregDosDossier = tableDosDossier.vlDosNoEnreg;
            tableDossierCompteClient.vlDccNoEnregDosEntite = tableDosEntite.vlDosNoEnreg;
            // The account is searched by the pair of record numbers found above, dossier and
            // entity.
            ClassesDAO.RechEnregTables.bRechEnregTableDossierCompteClient(strArgArg, tableDossierCompteClient);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            // When the entity's accounting is kept in another program, this SQL-read check is
            // skipped and only the account check below applies.
            if (bConsultationOk &&
                !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tableDossierQuatre.viDoqComptabiliteAvecAutreLogiciel))
                if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tableDossierQuatre.viDoqVoirCompteClientWithBaseSql))
                {
                    bConsultationOk = false;
                    szMessage = szMessage + "Vous n'avez pas coché la case 'Voir le compte client : ";
                    szMessage = szMessage + "lecture dans la base SQL' pour l'entité courante.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                }

            // szNullVide result compared with "" decides that the dossier has no account on this
            // entity.
            if (bConsultationOk)
                if (ClassesDAO.CopyLibrary.szNullVide(tableDossierCompteClient.vszDccCompte) == "")
                {
                    bConsultationOk = false;
                    szMessage = szMessage +
                                "Le dossier n'a pas de compte client sur l'entité courante.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                }

            // The account number found is passed to the form along with the entity, dossier and
            // consultation date.
            if (bConsultationOk)
            {
                var fermerFicheVoirCompteClient = new FrmVoirCompteClient01(ArgumentsDAO, ClassesDAO)
                    {gszCodeEntiteFrm = szCodeEntiteArg, gszCodeDossierFrm = szCodeDossierArg, gvDateConsultationFrm = vDateConsultationArg, gszCompteClientFrm = tableDossierCompteClient.vszDccCompte};
                fermerFicheVoirCompteClient.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the old-style mission letter print form on the mission chosen in the main filter:
        /// StruDatasDevisWord is initialized, filled from strArgArg, and then read for the mission
        /// number and the application code.
        /// </summary>
        public void LancerImprimerLettreMissionOld(StruArg strArgArg)
        {
            var fermerFicheImprLettreLM = new FrmImprLettMissOld01(ArgumentsDAO, ClassesDAO);
            var strDatasDevisWord = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            // Initialize must run before RensStruFiltrePrcp01, which fills strFiltrePrcp01 that
            // the next lines read.
            strDatasDevisWord.Initialize();
            strDatasDevisWord.RensStruFiltrePrcp01(strArgArg);
            fermerFicheImprLettreLM.gvlMisNoEnreg = strDatasDevisWord.strFiltrePrcp01.strFiltreDevisLM.vlNoEnregMisForLMFrm;
            fermerFicheImprLettreLM.gszCodeApplicationForEditionDevisPresentation = strDatasDevisWord.strFiltrePrcp01.strFiltreDevisLM.szCodeApplicationForEditionDevisPresentation;
            fermerFicheImprLettreLM.ShowDialog();
        }

        /// <summary>
        /// Opens the old mission letter model editor with no preset fields.
        /// </summary>
        public void LancerModifierModelesLettreMissionOld(StruArg strArgArg)
        {
            var fermerFicheModifModLettreLM = new FrmImprLettMissOld02(ArgumentsDAO, ClassesDAO);
            fermerFicheModifModLettreLM.ShowDialog();
        }

        /// <summary>
        /// Opens the single-collaborator planning with no month preset and with the collaborator
        /// code read from the main filter's report-hours setting.
        /// </summary>
        public void
            LancerOuvrirPlannOneColl(StruArg strArgArg)
        {
            var fermerFichePriberelPlanning08 = new FrmPriberelPlanning08(ArgumentsDAO, ClassesDAO);
            var strDatasDevisWord = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            strDatasDevisWord.Initialize();
            strDatasDevisWord.RensStruFiltrePrcp01(strArgArg);
            fermerFichePriberelPlanning08.gvMoisSelectionneFrm = null;
            // The code comes from strRemplirTba.szCodeCollaboForReportHeuresFrm after the filter
            // structure is initialized and filled as in LancerImprimerLettreMissionOld.
            fermerFichePriberelPlanning08.gszCodeCollaboVpdFrm =
                strDatasDevisWord.strFiltrePrcp01.strRemplirTba.szCodeCollaboForReportHeuresFrm;
            fermerFichePriberelPlanning08.ShowDialog();
        }

        /// <summary>
        /// Opens the same planning form on the Bua collaborator and on vDateDebutBua, the first day
        /// of the window's month, while the calendar launcher uses vDateFinBua.
        /// </summary>
        public void LancerOuvrirPlannOneCollWithStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            var fermerFichePriberelPlanning08 = new FrmPriberelPlanning08(ArgumentsDAO, ClassesDAO)
            {
                gvMoisSelectionneFrm = strPlannCollPriberelArg.vDateDebutBua,
                gszCodeCollaboVpdFrm = strPlannCollPriberelArg.szCodeCollaboBua
            };
            fermerFichePriberelPlanning08.ShowDialog();
        }

        /// <summary>
        /// Returns a help paragraph, never shows it; it starts with two line breaks so callers can
        /// append it to an existing message, as AideForDbcCollaborateurInPriberelPlannings does.
        /// </summary>
        public string szRenvAideOnPlanningsCollaboAccess(bool bPlanningCollaboPlurielArg)
        {
            var szMessageAideContextuelle = "";
            string szRequete;
            // The flag only picks the menu label: true gives "Etats plannings collaborateurs",
            // false gives "Etats planning collaborateur". szRequete holds that label, not a query.
            if (bPlanningCollaboPlurielArg)
                szRequete = "Etats plannings collaborateurs";
            else
                szRequete = "Etats planning collaborateur";
            // The empty-string start is overwritten here, so the result always begins with
            // "\r\n\r\n".
            szMessageAideContextuelle = "\r\n\r\n";
            szMessageAideContextuelle += "Le menu " +
                                         ClassesDAO.Library.szEntourerChaineWithApostrophes("Traitements" + " / " +
                                                                                 "Imprimer" + " / " + szRequete) +
                                         " remplace les anciens menus ";
            szMessageAideContextuelle += ClassesDAO.Library.szEntourerChaineWithApostrophes("Planning collaborateur (Access)") +
                                         " et " +
                                         ClassesDAO.Library.szEntourerChaineWithApostrophes("Planning valorisé collaborateur (Access)");
            szMessageAideContextuelle += ".";
            szMessageAideContextuelle += " ";
            szMessageAideContextuelle += "Pour pouvoir accéder à ces états, ";
            // The rights name and menu names go through szEntourerChaineWithApostrophes, so they
            // appear quoted in the help text.
            szMessageAideContextuelle +=
                "il faut avoir les droits " + ClassesDAO.Library.szEntourerChaineWithApostrophes("Etats Access") + ".";
            szMessageAideContextuelle += " ";
            szMessageAideContextuelle += "Dans la barre d'outils, le bouton ";
            szMessageAideContextuelle +=
                ClassesDAO.Library.szEntourerChaineWithApostrophes("Etats plannings collaborateurs") +
                " permet également d'accéder à ces états.";
            return szMessageAideContextuelle;
        }

        #endregion UpdateFiches
    }
}
