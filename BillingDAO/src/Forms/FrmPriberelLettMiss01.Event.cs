/*
 * Event handlers for the mission-letter window: the top buttons shift the planning-month combo or
 * open the planning, load-plan, periodicity and absence windows, menu items print invoice lists
 * and open report windows, and control events save mission fields as the user edits them. Most
 * handlers build a fresh StruMissionBudget and fill it from the form with
 * TransfererDatasToStruMissionBudgetFrm, and many also take the selected tree node's data from
 * strRenvStruMissionBudgetNodeSelected before calling a ClassesDAO routine. Database work follows
 * one pattern: OuvrirBaseSqlServerADO on EnumBaseOpened.BaseGI, the reads or writes, then
 * CloseBaseSqlServerADO with strArg.strTbaSql. Many edit handlers do nothing while the form is
 * loading, checked through bTesterDatasMissionFrm or gbLoadDatasOnFrm. The "show invoice list
 * before missions" menu choice is stored per user as a TableDicoVal row.
 */
using System;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using System.Data.SqlClient;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelLettMiss01
    {

        #region Boutons en haut de fenêtre

        /// <summary>
        /// Moves the planning month selection one year forward; dbcMoisPlanning is passed by ref,
        /// so the library routine works directly on the form's combo field.
        /// </summary>
        private void cmdYearSvt_Click(System.Object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.YearSvtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }
        /// <summary>
        /// Each hover handler only forwards sender and event args to a BudgetsActivites03 routine
        /// that shows the button's tooltip; none of them touches mission data.
        /// </summary>
        private void cmdYearSvt_MouseHover(System.Object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonYearSuivantCollaboPriberel(sender, e);
        }

        /// <summary>
        /// Steps dbcMoisPlanning back one month through the shared library routine, the counterpart
        /// of the next-month and next-year buttons.
        /// </summary>
        private void cmdMoisPcdt_Click(System.Object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.MoisPcdtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }
        private void cmdMoisPcdt_MouseHover(System.Object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMoisPrecedentCollaboPriberel(sender, e);
        }

        /// <summary>
        /// Steps dbcMoisPlanning forward one month; the three month buttons differ only in the
        /// library routine they call.
        /// </summary>
        private void cmdMoisSvt_Click(System.Object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.MoisSvtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }
        private void cmdMoisSvt_MouseHover(System.Object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMoisSuivantCollaboPriberel(sender, e);
        }

        ///////////////////////////////////////////////////////////////////////
        //                Fenêtre d'aide de cette fenêtre
        ///////////////////////////////////////////////////////////////////////
        private void cmdAideDbcDossier_Click(System.Object sender, System.EventArgs e)
        {
            // Builds the context-help text line by line with CRLF separators and shows it in the
            // help window; no data is read or saved.
            string s;

            s = "Liste déroulante présentant la liste des dossiers" + "\r\n";
            s = s + "Si votre utilisateur Sage Production Experts est :" + "\r\n";
            s = s + "+ Manager ou administrateur budgets des temps / plannings : " + "tous les dossiers sont affichés." + "\r\n";
            s = s + "+ '" + "Simple utilisateur'" + " : les dossiers sur lesquels vous avez les droits budgets sont" + " affichés." + "\r\n" + "\r\n";
            // The combo caption is read from lblDbcMois at run time, so the help text follows any
            // change to that label.
            s = s + "La liste déroulante '" + lblDbcMois.Text + "'" + " sert à sélectionner les missions ";
            s = s + "en fonction de leurs dates début / fin, et à rechercher les données servant au ";
            s = s + "calcul du prix de revient / vente horaire." + "\r\n" + "\r\n";
            s = s + "Droits 'Lettre de mission / budgets des temps / planning'" + ", dans 'Administration du cabinet' :" + "\r\n";
            s = s + "+ Aucun droit : l'utilisateur ne pourra rien faire dans cette fenêtre" + "\r\n";
            s = s + "+ Lecture : seule la consultation est possible, y compris pour les données propres à la facturation" + "\r\n";
            s = s + "+ Tous droits : la création / modification des données '" + "lettre de mission'" + " est possible" + "\r\n" + "\r\n";
            s = s + "Droits 'Facturation'" + ", dans 'Administration du cabinet' :" + "\r\n";
            s = s + "+ Aucun droit : vous ne pourrez rien faire sur les données facturation dans cette fenêtre" + "\r\n";
            s = s + "+ Lecture : seule la consultation des données facturation est possible" + "\r\n";
            s = s + "+ Tous droits : la création / modification des données facturation est possible" + "\r\n" + "\r\n";
            s = s + "Pour modifier, ajouter ou supprimer des éléments de facturation, il faut être manager ";
            s = s + "ou avoir le droit" + " 'Administrateur de la facturation'" + "." + "\r\n" + "\r\n";
            // The two checkbox captions are taken from the controls themselves and wrapped in
            // apostrophes, so renaming these captions changes the help wording with no edit here.
            s = s + ClassesDAO.Library.szEntourerChaineWithApostrophes(chkAffichageMargePrevueParActivite.Text);
            s = s + " et " + ClassesDAO.Library.szEntourerChaineWithApostrophes(chkAffichagePrixRevientEltFact.Text) + "." + Strings.Space(1);
            s = s + "Pour pouvoir cocher ces cases, il faut" + " être manager" + " ou avoir le droit" + " 'Administrateur de la facturation'" + "." + "\r\n" + "\r\n";
            s = s + "Sur la mission, le traitement " + ClassesDAO.Library.szEntourerChaineWithApostrophes("Transférer la mission en production");
            s = s + " transfère le dossier et la lettre de mission en production. ";
            s = s + "Cela créé également le budget des temps de la mission à partir des données ";
            s = s + "de l\'onglet : " + "\r\n";
            // Tab captions come from the tab pages, and szFirstCaracterLower is applied to the
            // literal budget type words before they are appended.
            s = s + "-> " + ClassesDAO.Library.szEntourerChaineWithApostrophes(TabPageGridActDet.Text );
            s = s + ", si c\'est une mission ayant un " + "budget des temps " + ClassesDAO.Library.szFirstCaracterLower("Détaillé") + "\r\n";
            s = s + "-> " + ClassesDAO.Library.szEntourerChaineWithApostrophes(TabPageGridPriberelGlob.Text );
            s = s + ", si c\'est une mission ayant un " + "budget des temps " + ClassesDAO.Library.szFirstCaracterLower("Global") + ".";

            // The whole string is handed over only once it is complete; any line added later must
            // be appended before this call.
            ClassesDAO.Library.AppelFenetreAideContextuelle(s);
        }

        ///////////////////////////////////////////////////////////////////////
        //                PlanifierTaches
        ///////////////////////////////////////////////////////////////////////
        private void cmdPlanifierTachesCollabo_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Same action as the "affecter / reporter / clôturer" menu item, both routed through
            // OuvrirPriberelPlanning01Frm.
            OuvrirPriberelPlanning01Frm();
        }
        private void cmdPlanifierTachesCollabo_MouseHover(System.Object eventSender, System.EventArgs eventArgs)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAffecterReporterCloturerActivites(eventSender, eventArgs);
        }

        ///////////////////////////////////////////////////////////////////////
        //                PlanCharge
        ///////////////////////////////////////////////////////////////////////
        private void cmdPlanChargeCollabo_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // A new StruMissionBudget is filled from the form state on each click, so the
            // load-plan window always gets the current mission and month; the menu handler for the
            // load plan does the same two calls.
            StruMissionBudget struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);
            ClassesDAO.EtatPlanChargeColl01.LancerOpenFormForPlanChargesCollaboWithStruMissionBudget(ref struMissionBudget);
        }
        private void cmdPlanChargeCollabo_MouseHover(System.Object eventSender, System.EventArgs eventArgs)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonPlanChargeCollabo(eventSender, eventArgs);
        }

        ///////////////////////////////////////////////////////////////////////
        //                Périodicité des budgets des temps
        ///////////////////////////////////////////////////////////////////////
        private void cmdPeriodicitePriberel_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Shares OuvrirPeriodicitesPriberelFrm with the matching menu item.
            OuvrirPeriodicitesPriberelFrm();
        }
        private void cmdPeriodicitePriberel_MouseHover(System.Object eventSender, System.EventArgs eventArgs)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonOuvrirPeriodicitesBudgets(eventSender, eventArgs);
        }

        ///////////////////////////////////////////////////////////////////////
        //                Absences
        ///////////////////////////////////////////////////////////////////////
        private void cmdOuvrirAbsences_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Opens the absences window for the current user through OuvrirAbsencesCollaboFrm.
            OuvrirAbsencesCollaboFrm();
        }
        private void cmdOuvrirAbsences_MouseHover(System.Object eventSender, System.EventArgs eventArgs)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAbsencesCollaboPriberel(eventSender, eventArgs);
        }

        #endregion

        #region Lance plusieurs fenêtres différentes
        /// <summary>
        /// Opens the planning window as a modal dialog on the month chosen in dbcMoisPlanning.
        /// </summary>
        private void OuvrirPriberelPlanning01Frm()
        {
            FrmPriberelPlanning01 cFrmPriberelPlanning01 = new FrmPriberelPlanning01(ArgumentsDAO, ClassesDAO);
            StruMissionBudget struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            // The structure must be filled before the next line, because the month comes from
            // vDateFinMonthOfDbComboFrm computed from the combo.
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);
            cFrmPriberelPlanning01.gvMoisSelectionneFrm = struMissionBudget.vDateFinMonthOfDbComboFrm;
            // The collaborator code is set to null here, whereas the absences and
            // detailed-planning windows receive the user id from GetUserIdCoalaFrm.
            cFrmPriberelPlanning01.gszCodeCollaboVpdFrm = null;
            // ShowDialog blocks until the planning window closes; nothing is reloaded on this form
            // afterwards.
            cFrmPriberelPlanning01.ShowDialog();
        }

        /// <summary>
        /// Opens the absences window for the current user, with "ABSENCES_PRIBEREL_PLANNINGS" as
        /// its treatment type.
        /// </summary>
        private void OuvrirAbsencesCollaboFrm()
        {
            FrmPriberelAbsences01 cFrmPriberelAbsences01 = new FrmPriberelAbsences01(ArgumentsDAO, ClassesDAO);
            StruMissionBudget struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);
            // The month here is vRechDateFinMois applied to vDateJour, not the dbcMoisPlanning
            // selection, so this window does not follow the month buttons.
            cFrmPriberelAbsences01.gvMoisSelectionneFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour());
            // The collaborator is the user id carried in strArg, which is why the structure is
            // filled just before.
            cFrmPriberelAbsences01.gvszCodeCollaboFrm = struMissionBudget.strArg.GetUserIdCoalaFrm();
            cFrmPriberelAbsences01.gszTypeTraitement = "ABSENCES_PRIBEREL_PLANNINGS";
            cFrmPriberelAbsences01.ShowDialog();
        }

        /// <summary>
        /// Opens the detailed planning window with the same month and user set-up as the absences
        /// window, but without a treatment type.
        /// </summary>
        private void OuvrirPlanningDetailleCollaboFrm()
        {
            FrmPriberelPlanning05 cFrmPriberelPlanning05 = new FrmPriberelPlanning05(ArgumentsDAO, ClassesDAO);
            StruMissionBudget struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);
            cFrmPriberelPlanning05.gvMoisSelectionneFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour());
            cFrmPriberelPlanning05.gvszCodeCollaboFrm = struMissionBudget.strArg.GetUserIdCoalaFrm();
            cFrmPriberelPlanning05.ShowDialog();
        }

        /// <summary>
        /// Opens the budget model window with gbModifModeleBudgetTempsFrm false and no entity code,
        /// so it is not tied to the selected mission.
        /// </summary>
        private void mnuModelesMissionToolStripMenuItem1_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            FrmModeleBudget01 cFrmModeleBudget01 = new FrmModeleBudget01(ArgumentsDAO, ClassesDAO);

            cFrmModeleBudget01.gbModifModeleBudgetTempsFrm = false;
            cFrmModeleBudget01.gvszCodeEntiteFrm = null;
            cFrmModeleBudget01.ShowDialog();
        }
        #endregion

        #region Mise en page comptable
        /// <summary>
        /// Prints the invoice list for the selected mission's dossier: it asks for a period in
        /// FrmPriberelLettMiss05 and launches the report only if that dialog is validated.
        /// </summary>
        private void ImprimerListeFacturesFrm()
        {
            // struEtatListeFacture is initialised and given strArg and the dossier code before the
            // dialog opens; the dates and entity code are added only after validation.
            StruEtatListeFacture struEtatListeFacture = new StruEtatListeFacture(ArgumentsDAO, ClassesDAO);
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            StruMissionBudget struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            // The date dialog is created up front; its result fields are read only after
            // ShowDialog returns.
            FrmPriberelLettMiss05 cFrmPriberelLettMiss05 = new FrmPriberelLettMiss05(ArgumentsDAO, ClassesDAO);

            // Ramène les datas de la mission sélectionnées
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

            // Rempli la structure de données d'une mission et forme le code entité
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);

            // Initialize runs before the fields below are set, so it does not overwrite them.
            struEtatListeFacture.Initialize();
            struEtatListeFacture.strArg = struMissionBudget.strArg;
            struEtatListeFacture.vszCodeDossier = struMissionBudget.strTablesMission.strDosDossier.vszDosCodeDossier;
            
            // Appel la fenêtre de récupération des dates, pour le traitement "impression liste de factures"
            cFrmPriberelLettMiss05.gszCodeDossierVpdFrm = struMissionBudget.strTablesMission.strDosDossier.vszDosCodeDossier;
            // The dialog gets the dossier code and name from the filled StruMissionBudget, while
            // the entity record number on the next lines comes from the node structure returned by
            // strRenvStruMissionBudgetNodeSelected.
            cFrmPriberelLettMiss05.gszNomDossierVpdFrm = struMissionBudget.strTablesMission.strDosDossier.vszDosNomDossier;

            // Ne valoriser que sur CE dossier (pas d'autres dossiers associés, collaborations, ...)
            cFrmPriberelLettMiss05.gbOneDossierVpdFrm = true;

            // Période lissée à cumuler seulement sur cette mission (n'est pas cumulée avec les autres missions du même dossier)
            cFrmPriberelLettMiss05.gvlNoEnregEntVpdFrm = struGestionMissDossPriberel.strTablesMission.strDosEntite.vlDosNoEnreg;
            // The current year is taken from vlYearPriberel of the filled structure.
            cFrmPriberelLettMiss05.gvlYearCurrentVpdFrm = struMissionBudget.vlYearPriberel;
            cFrmPriberelLettMiss05.ShowDialog();

            // When the dialog is closed without validation, nothing is printed and
            // struEtatListeFacture is dropped.
            if (cFrmPriberelLettMiss05.gbValiderResFrm)
            {
                // Rempli des datas de la structure pour l'appel de l'état
                struEtatListeFacture.vDateDebut = cFrmPriberelLettMiss05.gvDateDebutResFrm;
                // The period and the entity code come from the dialog's result fields, so the
                // report uses what the user confirmed rather than the form's own values.
                struEtatListeFacture.vDateFin = cFrmPriberelLettMiss05.gvDateFinResFrm;
                struEtatListeFacture.vszCodeEntiteFrm = cFrmPriberelLettMiss05.gszCodeEntiteResFrm;
                // Both the invoices and the schedule are requested for every print from this menu.
                struEtatListeFacture.bImprimerFactureFrm = true;
                struEtatListeFacture.bImprimerEcheancierFrm = true;
                ClassesDAO.ListeFactures01.LancerEtatListeFacturesWithStruEtatListeFacture(ref struEtatListeFacture);
            }
        }

        private void mnuImprimerListeFacturesToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            ImprimerListeFacturesFrm();
        }
        #endregion

        #region Périodicité des budgets des temps
        /// <summary>
        /// Opens the time-budget periodicity window; only strArg from the filled structure is
        /// passed on.
        /// </summary>
        private void OuvrirPeriodicitesPriberelFrm()
        {
            StruMissionBudget struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            // This is the one handler in the document that passes false as the second argument of
            // TransfererDatasToStruMissionBudgetFrm; all others pass true.
            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, false);
            ClassesDAO.BudgetsActivites03.LancerOuvrirPeriodicitePriberel(struMissionBudget.strArg);
        }
        private void mnuPeriodicitePriberelToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            OuvrirPeriodicitesPriberelFrm();
        }

        /// <summary>
        /// Menu twin of the task-planning button; both call OuvrirPriberelPlanning01Frm.
        /// </summary>
        private void mnuAffecterReporterCloturerLesActivitesToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            OuvrirPriberelPlanning01Frm();
        }
        #endregion

        #region Menu fichier
        private void mnuFermerToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Close follows the form's normal closing path.
            this.Close();
        }
        #endregion


        #region Afficher la liste des factures avant toutes les missions (voir aussi FrmLettreMissionWord01 et classes Facturation)

        #region Récup Valeurs en base DICO, pour valorisation choix afficher la facturation des lettres de missions avant l'affichage de toutes les missions de la fenêtre facturation
        /// <summary>
        /// Fills the three key fields that identify the per-user menu preference row; the read and
        /// the write both call it, so they always address the same row.
        /// </summary>
        private void RensKeyOnDvcForAfficherLstFactBefore(ref StruMissionBudget strMissionBudgetArg, ref TableDicoVal strDcvArg)
        {
            // The preference key is the form name, a dash and the user id, for example
            // "FrmPriberelLettMiss01-" followed by the id. Each user therefore has their own setting.
            // Renaming the form or the menu item changes the key, so a value saved under the old
            // name is no longer found.
            strDcvArg.vszDcvClef = this.Name + "-" + ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strArg.GetUserIdCoalaFrm());
            // The variable name is the menu item's Name, so the setting is tied to that control's
            // name.
            strDcvArg.vszDcvVariable = mnuAfficherLstFactBeforeLstMissToolStripMenuItem.Name;
            // Both callers set this type number through this method; a change here changes which
            // rows are read and written.
            strDcvArg.vlDcvTypeVariableNumero = 107;
        }

        /// <summary>
        /// Reads the saved "show invoice list before missions" preference and applies it to the
        /// menu item's Checked state.
        /// </summary>
        private void RechAndSetValueAfficherLstFactBeforeLstMiss(ref StruMissionBudget strMissionBudgetArg)
        {
            TableDicoVal strDcv = new TableDicoVal();

            // Opens the GI base before the lookup and closes it at the end of this method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI);
            RensKeyOnDvcForAfficherLstFactBefore(ref strMissionBudgetArg, ref strDcv);
            // The result of bRechEnregTableDicoVal is not tested; the menu state is taken from
            // viDcvValeurSmallInt as it stands after the lookup.
            ClassesDAO.RechEnregTables.bRechEnregTableDicoVal(strMissionBudgetArg.strArg, strDcv);
            // The stored small integer is turned into a boolean by bRenvBooleanWithInteger; the
            // write handler stores the reverse conversion.
            mnuAfficherLstFactBeforeLstMissToolStripMenuItem.Checked = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDcv.viDcvValeurSmallInt);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }
        #endregion

        #region Enregistrer les datas qui sont cochées ( Afficher la liste des factures avant toutes les missions )
        /// <summary>
        /// Saves the menu item's current Checked state as the user's preference, using the same key
        /// as RechAndSetValueAfficherLstFactBeforeLstMiss.
        /// </summary>
        private void mnuAfficherLstFactBeforeLstMissToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            TableDicoVal strDcv = new TableDicoVal();

            // The structure is filled first because the key uses the user id from strArg.
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudget.strArg, 3, EnumBaseOpened.BaseGI);
            RensKeyOnDvcForAfficherLstFactBefore(ref strMissionBudget, ref strDcv);
            // The boolean is stored as an integer by iRenvIntegerWithBoolean, matching the
            // conversion used when reading.
            strDcv.viDcvValeurSmallInt = ClassesDAO.Library.iRenvIntegerWithBoolean(mnuAfficherLstFactBeforeLstMissToolStripMenuItem.Checked);
            // UpdateAddEnregInTableDicoVal receives strArg and the row by ref; the base opened
            // just above is closed right after.
            ReecritAjoutEnreg01.UpdateAddEnregInTableDicoVal(ref strMissionBudget.strArg, ref strDcv);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudget.strArg.strTbaSql);
        }
        #endregion
        #endregion

        #region Affiches les états
        /// <summary>
        /// Opens the report window with the "ALL" selector; the lettre-de-mission menu differs only
        /// by passing "LISTES_LETTRE_MISSION".
        /// </summary>
        private void mnuEtatsAccessFacturationToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
            ClassesDAO.EtatFactu01.LancerOuvrirNewEtatsAccessFrmFactuEtats01(ref strMissionBudget.strArg, "ALL");
        }

        private void mnuEtatsLettreMissionToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
            ClassesDAO.EtatFactu01.LancerOuvrirNewEtatsAccessFrmFactuEtats01(ref strMissionBudget.strArg, "LISTES_LETTRE_MISSION");
        }
        #endregion

        #region Plan de charge par collaborateur
        /// <summary>
        /// Same two calls as the load-plan button, so both entry points open the same window on the
        /// same data.
        /// </summary>
        private void mnuPlanDeChargeCollaborateurToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            StruMissionBudget struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);
            ClassesDAO.EtatPlanChargeColl01.LancerOpenFormForPlanChargesCollaboWithStruMissionBudget(ref struMissionBudget);
        }
        #endregion

        #region Ouvre la fenêtre Budgets des temps / planning
        /// <summary>
        /// Opens the time-budget window for the selected mission, passing the mission, the budget
        /// and the node structures, all by ref.
        /// </summary>
        private void mnuOuvrirBudgetsDesTempsToolStripMenuItem_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            // Ramène les datas de la mission sélectionnées
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            
            // Rempli la structure de données d'une mission et forme le code entité
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);

            // Rempli la structure de données budget
            TransfererDatasToStruRecondPriberelFrm(ref strRecondPriberel, false);
            // The three structures are filled in this order (node, mission, budget) before the
            // call; TransfererDatasToStruRecondPriberelFrm is given false.
            ClassesDAO.LettMiss06.OuvrirFenetreBudgetsTemps(ref strMissionBudget, ref strRecondPriberel, ref struGestionMissDossPriberel);
        }
        #endregion

        #region Test datas mission sélectionnée, pour affichage / chargement des données
        /// <summary>
        /// Gate used by the edit handlers: it returns true only when gbTestZonesRgltFrm is true and
        /// gbLoadDatasOnFrm is false. For example, while data is being loaded (gbLoadDatasOnFrm
        /// true) it returns false, so checkbox and text events raised by filling the controls do
        /// not write back.
        /// </summary>
        private bool bTesterDatasMissionFrm()
        {
            if (gbTestZonesRgltFrm == true && gbLoadDatasOnFrm == false)
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Changing the valuation mode saves the letter, reloads the valuation table and
        /// recalculates the billing elements of the mission being edited.
        /// </summary>
        private void dbcModeValorisation_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            // Ignored while the combo itself is being filled, so loading its values does not
            // trigger a save and a recalculation.
            if ( !gbLoadDataComboDbcModeValorisationSqlFrm )
            {
                StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

                // The letter is saved before the node data and the mission structure are read
                // below.
                bEnregistrerOneLettMissFrm();
                StruGestionMissDossPriberel struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                // Rempli la structure de données
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);

                // Reload de la mission en cours de saisie
                strMissionBudget.bRechargerTableauValor = true;
                // bRechargerTableauValor is set just before this call and bRecalculValorisation
                // just before the next one; each step is driven by its own flag on the same
                // structure.
                RechargerTableauValorMissionFrm(ref strMissionBudget, ref struGestionMissDossPriberel);

                // Recalcul + Reload affichage Eléments Facturation & Valorisation de la mission en cours de saisie
                strMissionBudget.bRecalculValorisation = true;
                RecalculValorisationAndLoadGridEltFacFrm(ref strMissionBudget, ref struGestionMissDossPriberel);
            }
        }

        /// <summary>
        /// Passes the archive state change to Missions06 once a StruRecondMission has been
        /// initialised and filled from the form; nothing happens during loading.
        /// </summary>
        private void chkDossierArchive_CheckStateChanged(object eventSender, System.EventArgs eventArgs)
        {
            if ( bTesterDatasMissionFrm() )
            {
                StruRecondMission struRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

                // Initialize comes first so that
                // AffecterDatasToStruRecondMissionAfterInitializeFrm fills a reset structure, as
                // its name requires; every StruRecondMission handler here keeps that order.
                struRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
                ClassesDAO.Missions06.AfterCheckStateChangedChkDossierArchive(ref struRecondMission, ref chkDossierArchiveOnMission);
            }
        }

        /// <summary>
        /// Same pattern as the archive checkbox, for the invoicing threshold checkbox, also guarded
        /// by bTesterDatasMissionFrm.
        /// </summary>
        private void chkSeuilFacturation_CheckStateChanged(object sender, System.EventArgs e)
        {
            if ( bTesterDatasMissionFrm() )
            {
                StruRecondMission struRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

                struRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
                ClassesDAO.Missions06.AfterCheckStateChangedChkSeuilFacturation(ref struRecondMission, ref chkSeuilFacturation);
            }
        }

        /// <summary>
        /// Lets the user choose the client account; this handler has no loading guard since it
        /// reacts to a button click.
        /// </summary>
        private void cmdChoixCompteClient_Click(object sender, System.EventArgs e)
        {
            StruRecondMission struRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

            struRecondMission.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
            ClassesDAO.Missions06.ClickOnCmdChoixCompteClient(ref struRecondMission, ref txtCompteClientMission, EnumMajCompteClient.Mission);
            // The default tiers account and section are copied into the form fields only when the
            // choice was confirmed.
            if (struRecondMission.strModifyMission.bChoixCompteClientOK)
            {
                gszCompteTiersParDefautCompte = struRecondMission.strModifyMission.szCompteTiersParDefautCompte;
                gszCompteTiersParDefautSectAna = struRecondMission.strModifyMission.szCompteTiersParDefautSectAna;
            }
            // The letter is saved after every client-account click, confirmed or not, while the
            // sales and FD account handlers save only on confirmation.
            bEnregistrerOneLettMissFrm();
        }

        /// <summary>
        /// Chooses the default sales account; the text box is passed by ref so Missions06 can
        /// update it.
        /// </summary>
        private void cmdChoixCompteVenteParDefaut_Click(object sender, System.EventArgs e)
        {
            StruRecondMission struRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

            struRecondMission.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
            ClassesDAO.Missions06.ClickOnCmdChoixCompteVenteParDefaut(ref struRecondMission, ref txtCompteVenteParDefautMission);
            // When the choice is not confirmed, the stored defaults stay as they were and no save
            // happens.
            if (struRecondMission.strModifyMission.bChoixCompteVenteDefautOK)
            {
                gszCompteVenteParDefautCompte = struRecondMission.strModifyMission.szCompteVenteParDefautCompte;
                gszCompteVenteParDefautSectAna = struRecondMission.strModifyMission.szCompteVenteParDefautSectAna;
                bEnregistrerOneLettMissFrm();
            }
        }

        /// <summary>
        /// Chooses the auxiliary FD account, with the same confirm-then-save flow as the sales
        /// account.
        /// </summary>
        private void cmdChoixCompteAuxiliaireFD_Click(object sender, System.EventArgs e)
        {
            StruRecondMission struRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

            struRecondMission.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
            ClassesDAO.Missions06.ClickOnCmdChoixCompteAuxiliaireFD(ref struRecondMission, ref txtCompteAuxiliaireFDMission);
            if (struRecondMission.strModifyMission.bChoixCompteAuxiliaireFDOK)
            {
                gszCompteAuxFDParDefautCompte = struRecondMission.strModifyMission.szCompteAuxFDParDefautCompte;
                gszCompteAuxFDParDefautSectAna = struRecondMission.strModifyMission.szCompteAuxFDParDefautSectAna;
                bEnregistrerOneLettMissFrm();
            }
        }

        /// <summary>
        /// Chooses the owner dossier, then shows it on the mission and saves the letter.
        /// </summary>
        private void cmdChoixDossierProprietaire_Click(object sender, System.EventArgs e)
        {
            StruRecondMission struRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            StruGestionMissDossPriberel struGestionMissDossPriberel;
            StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);

            // The node structure is read before the change so that its owner field can be
            // overwritten below.
            struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
            
            // Rempli la structure de données d'une mission et forme le code entité
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);

            struRecondMission.Initialize();
            AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
            ClassesDAO.Missions06.ClickOnCmdChoixDossierProprietaire(ref struRecondMission);
            // Nothing is changed or saved unless the owner choice was confirmed.
            if (struRecondMission.strModifyMission.bChoixDossierProprietaireOK )
            {
                // The base is opened only for AffDossierProprietaireOnMissionFrm and closed before
                // bEnregistrerOneLettMissFrm runs.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudget.strArg, 3, EnumBaseOpened.BaseGI);
                // The new owner code is set on the local copy returned by
                // strRenvStruMissionBudgetNodeSelected before it is displayed.
                struGestionMissDossPriberel.strTablesMission.strDosDossier.vszDosProprietaireDossier = struRecondMission.strModifyMission.szNewCodeDossierProprietaire;
                AffDossierProprietaireOnMissionFrm(ref strMissionBudget, ref struGestionMissDossPriberel);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudget.strArg.strTbaSql);
                bEnregistrerOneLettMissFrm();
            }
        }

        /// <summary>
        /// Hands the e-mail text box to Missions06 when it loses focus; the CancelEventArgs is not
        /// passed on, so this handler never cancels the focus change.
        /// </summary>
        private void txtAdresseEmailEnvoiFacture_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ( bTesterDatasMissionFrm() )
            {
                StruRecondMission struRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);

                struRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);
                ClassesDAO.Missions06.OnValidatingTxtAdresseEmailEnvoiFacture(ref struRecondMission, ref txtAdresseEmailEnvoiFactureMission);
            }
        }
        #region Check box Obligations légales
        /// <summary>
        /// Shared handler for the legal-obligation checkboxes: it finds the mission in SQL, writes
        /// all six categories from the checkbox states and reloads the obligations grid.
        /// </summary>
        private void controlLettMiss_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
            if ( bTesterDatasMissionFrm() )
            {
                StruMissionBudget struMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                StruRecondMission struRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
                StruGestionMissDossPriberel struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();
                bool bUpdateDatas;

                struRecondMission.Initialize();
                AffecterDatasToStruRecondMissionAfterInitializeFrm(ref struRecondMission);

                // The mission structure is filled after the recond structure, and both are needed
                // for the lookup and the copy below.
                TransfererDatasToStruMissionBudgetFrm(ref struMissionBudget, true);

                bUpdateDatas = true;
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(struRecondMission.strArg, 3, EnumBaseOpened.BaseGI);
                // If the mission is not found, bUpdateDatas stays false and neither the updates
                // nor the grid reload happen.
                if ( !(ClassesDAO.BudgetsDossier01.bRechMissionInBddSqlWithStruMissionBudget(ref struMissionBudget, ref struGestionMissDossPriberel, true)) )
                {
                    bUpdateDatas = false;
                }
                // The base is closed after the lookup and opened again for the updates, so each
                // phase has its own open/close pair.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(struRecondMission.strArg.strTbaSql);

                if ( bUpdateDatas )
                {
                    // Copies the found mission into struRecondMission so the updates work on the
                    // stored mission data.
                    CopyStruMissionBudgetToStruRecondMission(ref struMissionBudget, ref struGestionMissDossPriberel, ref struRecondMission);
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(struRecondMission.strArg, 3, EnumBaseOpened.BaseGI);
                    // Each category gets its checkbox value run through vbRenvCheckBoxEnBool and
                    // bNullBoolean; all six are written on any single checkbox change, not only
                    // the one that changed.
                    ClassesDAO.Missions05.UpdateMissionCategorieObligation(ref struRecondMission, "Comptable", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkOlgComptables, false)));
                    ClassesDAO.Missions05.UpdateMissionCategorieObligation(ref struRecondMission, "Fiscale", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkOlgFiscales, false)));
                    ClassesDAO.Missions05.UpdateMissionCategorieObligation(ref struRecondMission, "Juridique", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkOlgJuridiques, false)));
                    ClassesDAO.Missions05.UpdateMissionCategorieObligation(ref struRecondMission, "Memo", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkOlgMemoPersonnel, false)));
                    ClassesDAO.Missions05.UpdateMissionCategorieObligation(ref struRecondMission, "SocialeSalaries", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkOlgSociales, false)));
                    ClassesDAO.Missions05.UpdateMissionCategorieObligation(ref struRecondMission, "SocialeTNS", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkOlgSocialesTNS, false)));
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(struRecondMission.strArg.strTbaSql);

                    // LoadGrid des obligations légales
                    LoadGridObligationsLegalesFrm(ref struMissionBudget, ref struGestionMissDossPriberel);
                }
            }
        }
        #endregion

        /// <summary>
        /// Reloads the billing-elements grid when the cost-price display option changes, but only
        /// outside of loading.
        /// </summary>
        private void chkAffichagePrixRevientEltFact_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
            if ( !gbLoadDatasOnFrm )
            {
                StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                StruGestionMissDossPriberel struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                // Rempli la structure de données
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);

                // Reload de la mission en cours de saisie pour le grid Eléments de facturation
                if ( ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(struGestionMissDossPriberel.strTablesMission.strMis.viMisProductionFacturation ) )
                {
                    // The reload runs only when viMisProductionFacturation converts to true; for
                    // any other mission the grid is left as it is.
                    strMissionBudget.bRechargerTableauEltFac = true;
                    RechargerTableauEltFacMissionFrm(ref strMissionBudget, ref struGestionMissDossPriberel, false);
                }
            }
        }

        /// <summary>
        /// Reloads the detailed activities grid when the planned-margin display option changes.
        /// </summary>
        private void chkAffichageMargePrevueParActivite_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
            if ( !gbLoadDatasOnFrm )
            {
                StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
                StruGestionMissDossPriberel struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

                // Rempli la structure de données
                TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);

                // Only missions whose budget type is exactly "PRIBEREL_DETAILLE" have that grid
                // reloaded.
                if (struGestionMissDossPriberel.strTablesMission.strMis.vszMisTypeGestionBudgetMission == "PRIBEREL_DETAILLE")
                {
                    // gbLeaveDtgGridActDetFrm is true only while the grid is being loaded and is
                    // reset to false right after.
                    gbLeaveDtgGridActDetFrm = true;
                    LoadGridActivitesDetailleesFrm(ref strMissionBudget, ref struGestionMissDossPriberel);
                    gbLeaveDtgGridActDetFrm = false;
                }
            }
        }

        // Recharger la mission en cours dans le treeview, si le budget a été mis à jour
        private void ReloadOneMissionBudgetFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // The selected node's Tag is replaced only when the save reported bUpdateOnSql, so
            // later reads of the node get the saved values.
            if (strMissionBudgetArg.bUpdateOnSql)
            {
                trvMissions.SelectedNode.Tag = strGestionMissDossPriberelArg;
            }
        }

        /// <summary>
        /// Saves the mission start and end dates for billing, then refreshes the selected node's
        /// Tag through ReloadOneMissionBudgetFrm.
        /// </summary>
        private void OnValidedDateDebutFinMissionFrm()
        {
            StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            StruGestionMissDossPriberel struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
            ClassesDAO.BudgetsDossier01.EnregistrerDateDebutFinMissionFacturation(ref strMissionBudget, ref struGestionMissDossPriberel);
            ReloadOneMissionBudgetFrm(ref strMissionBudget, ref struGestionMissDossPriberel);
        }

        /// <summary>
        /// Both date text boxes use OnValidedDateDebutFinMissionFrm, so editing either one saves
        /// the pair.
        /// </summary>
        private void txtDateDebutMission_Validated(System.Object sender, System.EventArgs e)
        {
            OnValidedDateDebutFinMissionFrm();
        }

        private void txtDateFinMission_Validated(System.Object sender, System.EventArgs e)
        {
            OnValidedDateDebutFinMissionFrm();
        }

        #region Modification datas de la lettre de la mission

        #region Modif date signature lettre et signature lettre
        /// <summary>
        /// Saves the letter's signature data; bFromDateSignatureArg is true when called from the
        /// date text box and false from the signed checkbox.
        /// </summary>
        private void OnValidedDateSignatureChkLettSigneeFrm(bool bFromDateSignatureArg)
        {
            StruMissionBudget strMissionBudget = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            StruGestionMissDossPriberel struGestionMissDossPriberel = strRenvStruMissionBudgetNodeSelected();

            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudget, true);
            ClassesDAO.BudgetsDossier01.EnregistrerDateSignatureLettreMission(ref strMissionBudget, ref struGestionMissDossPriberel, bFromDateSignatureArg);
            // The node Tag is refreshed only if the save set bUpdateOnSql.
            ReloadOneMissionBudgetFrm(ref strMissionBudget, ref struGestionMissDossPriberel);
        }

        private void chkLettreMissionSigneeParClient_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Skipped while txtDateSignatureLettMiss_Validated is saving, so a checkbox change
            // raised during that save does not save a second time.
            if ( !gbtxtDateSignatureLettMissValidated )
            {
                // Si le test pour valider sa modification ok
                if ( bTesterDatasMissionFrm() )
                {
                    // Modif datas
                    OnValidedDateSignatureChkLettSigneeFrm(false);
                }
            }
        }
        private void txtDateSignatureLettMiss_Validated(System.Object sender, System.EventArgs e)
        {
            // The flag is true only for the length of the save below and reset to false right
            // after.
            gbtxtDateSignatureLettMissValidated = true;
            OnValidedDateSignatureChkLettSigneeFrm(true);
            gbtxtDateSignatureLettMissValidated = false;
        }
        #endregion

        #endregion

    }
}
