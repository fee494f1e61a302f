using System;
using System.Drawing;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingCore = CalneLia.BillingCore;
using CustomDataGridView = BillingDAO.Libraries.CustomDataGridView;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Keeps no row data of its own, only the helper objects below. Everything a call reads or
    /// changes lives in the structures that callers pass by ref, so anything written into them,
    /// such as the reloaded strTac and strTag records or the flags set after a dialog closes, is
    /// still there for the caller after the call returns.
    /// </summary>
    public class GestionBudgets03
    {
        /////////////////////////////////////////////////
        //PROPRIETES ----------------------------------//
        /////////////////////////////////////////////////
        #region ******************* PROPRIETES *******************
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the shared libraries (CopyLibrary, Library, LibraryBdd, RechEnregTables)
        /// and to the sibling classes GestionBudgets01, BudgetsActivites00 and BudgetsActivites04,
        /// which this class calls for change detection, budget checks, reporting and recalculation.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Clears table structures. LoadTacOrTagOnStruPlannCollPriberelForAffectTpsPriberel02 uses
        /// it to clear whichever of the TAC and TAG structures it is not about to fill, so that
        /// only the record of the current row is held.
        /// </summary>
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }
        #endregion ******************* FIN PROPRIETES *******************
        //FIN PROPRIETES ------------------------------//


        /////////////////////////////////////////////////
        //CONSTRUCTEUR --------------------------------//
        /////////////////////////////////////////////////
        #region ******************* CONSTRUCTEUR *******************
        public GestionBudgets03(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
                                BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            // The two injected objects are stored first because the helper constructors below read
            // them through the ArgumentsDAO and ClassesDAO properties. If these assignments came
            // later, the helpers would be built with null references.
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // Each helper is created once per instance and receives the same ArgumentsDAO and
            // ClassesDAO as this class.
            this.RazStructTables = new LibrariesBdd.RazStructTables();
            this.RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(ArgumentsDAO,
                                                                            ClassesDAO);
            this.ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(ArgumentsDAO,
                                                                            ClassesDAO);
            this.DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
        }
#endregion ******************* FIN CONSTRUCTEUR *******************
//FIN CONSTRUCTEUR ----------------------------//


////////////////////////////////////////////////////////////////////////////////
////////////////////                          //////////////////////////////////
////////////////////       CONTROLES          //////////////////////////////////
////////////////////                          //////////////////////////////////
////////////////////////////////////////////////////////////////////////////////

        ////////////////////////////////////////////////////////////////////////
        ////////////////     METHODES PUBLIQUES       //////////////////////////
        ////////////////////////////////////////////////////////////////////////
        #region ******************* METHODES PUBLIQUES *******************
        
        
        // Procédure fonctionnelle pour tester zone date ou heure début ou heure fin du tableau / objet grdDataGrid ------------ //
        #region ******************* bTesterZoneGrdLstAffTpsPriberel02Date *******************
        public bool bTesterZoneGrdLstAffTpsPriberel02Date(ref StruGridGenerForm strGridGenerFormArg,
                    ref StruPlannCollPriberel strPlannCollPriberelArg, int lRowIndexArg)
        {
            // Returns true unless the edited date falls outside the month of the row's original
            // date. An empty new date is not treated as an error: the row is quietly restored from
            // its old values, written back to the grid, and true is still returned.
            bool bExecTest = true;
            string szMessErr = "";

            // The null test decides between restoring and range-checking. Restoring also rewrites
            // every cell of the row in the grid from the structure, not only the date cell, so any
            // other edit on the row is undone as well.
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vDate))     
            {
                // Traitement pour remettre les oldValues (oldValue= valeur d'origine)
                // Sinon remplacement par les oldValues
                RemettreOldValuesOnStruOneLinePlannCollPriberel02(ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02);

                // Traitement pour transférer les données du tableau généric dans la structure spécifique strOneEnregPlannCollaboPriberel02
                TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerFormArg,
                    ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02, lRowIndexArg);
            }     
            else
            {
                // Traitement pour rechercher la date début du mois de la date de reference (date sélectionnée initialement avant modif)
                var vDateDebMois = this.ClassesDAO.CopyLibrary.vRechDateDebMois(strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vDateOld);
                // Traitement pour rechercher la date fin du mois de la date de reference (date sélectionnée initialement avant modif)
                var vDateFinMois = this.ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vDateOld);
            
                // Both bounds are derived from vDateOld, the date the row had when it was loaded,
                // so the accepted range does not shift while the user edits. With an original date
                // in March, the bounds are the first and the last day of March whatever new date
                // was typed. The row is refused when either of the two comparisons is negative.
                if (this.ClassesDAO.CopyLibrary.iCompDate(vDateDebMois, strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vDate) < 0 ||
                    this.ClassesDAO.CopyLibrary.iCompDate(strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vDate, vDateFinMois) < 0)
                {
                    // The message is built from the same two bound values that were compared, so
                    // the range the user sees is exactly the one that was enforced.
                    szMessErr = "La date doit être comprise entre le ";
                    szMessErr += this.ClassesDAO.Library.szRenvoieDatePourExportCoala(vDateDebMois);
                    szMessErr += " et le ";
                    szMessErr += this.ClassesDAO.Library.szRenvoieDatePourExportCoala(vDateFinMois);
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");

                    // False tells the caller the edit was refused. The revert below runs before
                    // the method returns, so by the time the caller reads the result, the grid row
                    // already shows the original values again.
                    bExecTest = false;

                    // Traitement pour remettre les oldValues (oldValue= valeur d'origine)
                    // Sinon remplacement par les oldValues
                    RemettreOldValuesOnStruOneLinePlannCollPriberel02(ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02);

                    // Traitement pour transférer les données du tableau généric dans la structure spécifique strOneEnregPlannCollaboPriberel02
                    TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerFormArg,
                        ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02, lRowIndexArg);
                }
            }

            // Fin de fonction
            return bExecTest;
        }
        #endregion ******************* FIN bTesterZoneGrdLstAffTpsPriberel02Date *******************


        // Fonction pour charger le tac ou tag sur la structure
        #region ******************* LoadTacOrTagOnStruPlannCollPriberelForAffectTpsPriberel02 *******************
        public void LoadTacOrTagOnStruPlannCollPriberelForAffectTpsPriberel02(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Traitement pour ouvrir la base SqlServer
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, 
                BillingCore.Database.EnumAffDialogException.No, 
                BillingCore.Database.EnumEndPrgException.No);

            // Fills strTac or strTag with the stored record of the current row and then closes the
            // connection it opened. A non-zero TAC key means a detailed-planning row; otherwise
            // the TAG key is used. A row whose TAC key is null or zero always goes to the TAG
            // branch, whatever its TAG key holds.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac) != 0)
            {
                // The TAG structure is cleared, so a caller reading strTag after this call does
                // not see values left over from an earlier row while strTac holds the current
                // record.
                RazStructTables.RazStruTableTachesCollaborateursGlobal
                    (strPlannCollPriberelArg.strTag);
                // The lookup receives only strArg and strTac, so the record to fetch is identified
                // by the key written into strTac on this line.
                strPlannCollPriberelArg.strTac.vlTacNoEnreg =
                    strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac;
                // Fills strTac, including viTacSaisieTemps and viTacFait, the flags that the
                // bModifCurrentLine checks and the time-entry button handler read right after this
                // call.
                this.ClassesDAO.RechEnregTables.bRechEnregTableTachesCollaborateurs
                    (strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strTac);
            }
            else
            {
                // Mirror of the TAC branch: the TAC structure is cleared so that only the TAG
                // record is held.
                RazStructTables.RazStruTableTachesCollaborateurs(strPlannCollPriberelArg.strTac);
                // The TAG key is copied from the row before the lookup, for the same reason as the
                // TAC key above.
                strPlannCollPriberelArg.strTag.vlTagNoEnreg =
                    strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTag;
                // Fills strTag, including viTagSaisieTemps and viTagFait, from the global task
                // table.
                this.ClassesDAO.RechEnregTables.bRechEnregTableTachesCollaborateursGlobal
                    (strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strTag);
            }
            // The connection is closed before returning, so callers that need the database
            // afterwards open it again themselves, as
            // ClickOnButtonSaisieTempsInGridForAffectTpsPriberel02ForForm does.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }
        #endregion ******************* FIN LoadTacOrTagOnStruPlannCollPriberelForAffectTpsPriberel02 *******************



        // Fonction pour savoir si la modif est possible sur une ligne du tableau généric, synthèse 03
        // - message dans le cas de bascule de la tâche en saisie des temps
        #region ******************* bModifCurrentLineForAffectTpsPriberel02PossibleFait *******************
        public bool bModifCurrentLineForAffectTpsPriberel02PossibleFait(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Returns false and shows one dialog when the row's task has been moved to time entry.
            // The flag is read from the record just reloaded from the database rather than from
            // the grid, so it reflects the stored value at the time of the call.
            bool bOkOnModif = true;
            // The message is composed up front and shown only when the check fails.
            string szMessErr = "Modification de la ligne impossible.\r\n";
            szMessErr += "La tache est transférée en saisie des temps.";

            // The reload opens and closes the database itself, so this method can be called
            // without an open connection and leaves none open.
            LoadTacOrTagOnStruPlannCollPriberelForAffectTpsPriberel02(ref strPlannCollPriberelArg);
            // The same TAC-or-TAG test as in the loader picks which time-entry flag to read. It
            // must stay in step with LoadTacOrTagOnStruPlannCollPriberelForAffectTpsPriberel02.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac) != 0)
            {
                // bRenvBooleanWithInteger turns the stored integer flag into a bool; a true result
                // blocks the modification.
                if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger
                    (strPlannCollPriberelArg.strTac.viTacSaisieTemps))
                {
                    bOkOnModif = false;
                }
            }
            else
            {
                // Same test for a TAG row, reading its own time-entry flag.
                if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger
                    (strPlannCollPriberelArg.strTag.viTagSaisieTemps))
                {
                    bOkOnModif = false;
                }
            }
            // A single dialog is shown after either branch, so the user sees the refusal once.
            if (bOkOnModif == false)
            {
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");
            }

            // Fin de fonction
            return bOkOnModif;
        }
        #endregion ******************* FIN bModifCurrentLineForAffectTpsPriberel02PossibleFait *******************


        // Fonction pour savoir si la modif est possible sur une ligne du tableau généric, synthèse 03
        // - message dans le cas de bascule de la tâche en saisie des temps
        #region ******************* bModifCurrentLineForAffectTpsPriberel02PossibleSaisieTemps *******************
        public bool bModifCurrentLineForAffectTpsPriberel02PossibleSaisieTemps
                    (ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Runs the same check as bModifCurrentLineForAffectTpsPriberel02PossibleFait, with the
            // same reload and the same TAC-or-TAG choice; only the wording of the message differs,
            // stating that the task is already moved to time entry.
            bool bOkOnModif = true;
            string szMessErr = "Modification de la ligne impossible.\r\n";
            szMessErr += "La tache est déjà transférée en saisie des temps.";

            // The stored record, not the grid, supplies the flag read below.
            LoadTacOrTagOnStruPlannCollPriberelForAffectTpsPriberel02(ref strPlannCollPriberelArg);
            // Same TAC-or-TAG test as the loader, so the flag read matches the record that was
            // just filled.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac) != 0)
            {
                // A set time-entry flag refuses the change for a TAC row.
                if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger
                    (strPlannCollPriberelArg.strTac.viTacSaisieTemps))
                {
                    bOkOnModif = false;
                }
            }
            else
            {
                // A set time-entry flag refuses the change for a TAG row.
                if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger
                    (strPlannCollPriberelArg.strTag.viTagSaisieTemps))
                {
                    bOkOnModif = false;
                }
            }
            // One dialog, shown after either branch.
            if (bOkOnModif == false)
            {
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");
            }

            // Fin de fonction
            return bOkOnModif;
        }
        #endregion ******************* FIN bModifCurrentLineForAffectTpsPriberel02PossibleSaisieTemps *******************


        // Fonction pour savoir si la modif est possible sur une ligne du tableau généric, synthèse 03
        // - message dans le cas de bascule de la tâche en saisie des temps
        #region ******************* bModifCurrentLineForAffectTpsPriberel02PossibleDateHeure *******************
        public bool bModifCurrentLineForAffectTpsPriberel02PossibleDateHeure(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Refuses the change when the task is either moved to time entry or marked done. The
            // time-entry test comes first, so a task that is both gets only the time-entry
            // message. Each refusing branch shows its own dialog, so exactly one message appears
            // on refusal and none on success.
            bool bOkOnModif = true;
            // The shared first line of the message is kept, and one reason is appended in the
            // branch that fails.
            string szMessErr = "Modification de la ligne impossible.\r\n";

            // Reloads the record so that both flags come from the database.
            LoadTacOrTagOnStruPlannCollPriberelForAffectTpsPriberel02(ref strPlannCollPriberelArg);
            // Same TAC-or-TAG test as the loader.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac) != 0)
            {
                // Time entry is tested before the done flag; the done test below is an else-if and
                // runs only when this one is false.
                if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTac.viTacSaisieTemps))
                {
                    szMessErr += "La tache est transférée en saisie des temps.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");

                    bOkOnModif = false;
                }
                else if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTac.viTacFait))
                {
                    // Reached only when the time-entry flag is false; viTacFait is the done flag
                    // loaded with the record.
                    szMessErr += "La tache est faite.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");

                    bOkOnModif = false;
                }
            }
            else
            {
                // TAG counterpart, again testing time entry before the done flag.
                if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTag.viTagSaisieTemps))
                {
                    szMessErr += "La tache est transférée en saisie des temps.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");

                    bOkOnModif = false;
                }
                else if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTag.viTagFait))
                {
                    // Reached only for a TAG row not in time entry whose done flag is set.
                    szMessErr += "La tache est faite.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");

                    bOkOnModif = false;
                }
            }

            // Fin de fonction
            return bOkOnModif;
        }
        #endregion ******************* FIN bModifCurrentLineForAffectTpsPriberel02PossibleDateHeure *******************
        

        // Fonction pour tester les données 
        #region ******************* bTesterDatasOneLineModifPriberel02 *******************
        public bool bTesterDatasOneLineModifPriberel02(
            ref StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDetArg,
            ref StruModifLigPriberelDet strModifLigPriberelDetArg, int lRowIndexArg,
            bool bTesterDatasMissionArg)
        {
            // Validates one edited budget line field by field and stops at the first failure: each
            // test runs only while bExecTest is still true, so at most one dialog is shown. Each
            // failure also stores a zone number in lNoZoneInError: 9 for the budget dates, 3 for
            // the activity, 5 for the collaborator, 4 for the periodicity, 6 for the time and 0
            // for the mission.
            bool bExecTest = true;
            string szMessErr = "";

            // Traitement pour tester si les dates début et date fin du budget sont renseignées
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strOneLineModifLigPriberelDetArg.vDateDebutBudgetNewFrm) ||
                this.ClassesDAO.CopyLibrary.bTesteIsNull(strOneLineModifLigPriberelDetArg.vDateFinBudgetNewFrm))
            {
                // Both dates are required before their order can be compared, which is why this
                // test runs first.
                szMessErr = "Renseigner la date début et fin de budget.";
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");
                bExecTest = false;
                strModifLigPriberelDetArg.lNoZoneInError = 9;
            }

            // Traitement pour tester si les dates sont cohérentes entre elles
            if (bExecTest == true)
            {
                // A negative iCompDate(start, end) is refused with the message that the start must
                // come before the end, and zone 9 again, the same code used for missing dates.
                if (this.ClassesDAO.CopyLibrary.iCompDate(strOneLineModifLigPriberelDetArg.vDateDebutBudgetNewFrm,
                    strOneLineModifLigPriberelDetArg.vDateFinBudgetNewFrm) < 0)
                {
                    szMessErr = "La date début doit être inférieure à la date fin de budget.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");
                    bExecTest = false;
                    strModifLigPriberelDetArg.lNoZoneInError = 9;
                }
            }

            // Traitement pour tester si l'activité est renseignée
            if (bExecTest == true)
            {
                // The product code and the activity label must both be non-empty; either one
                // missing fails the test.
                if (this.ClassesDAO.CopyLibrary.szNullVide(strOneLineModifLigPriberelDetArg.szCodeProduitNewFrm) == "" || 
                    this.ClassesDAO.CopyLibrary.szNullVide(strOneLineModifLigPriberelDetArg.szLibelleActiviteNewFrm) == "")
                {
                    szMessErr = "Sélectionner une activité.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");
                    bExecTest = false;
                    strModifLigPriberelDetArg.lNoZoneInError = 3;
                }
            }

            // Traitement pour tester si le collaborateur est renseigné
            if (bExecTest == true)
            {
                // The collaborator code and the collaborator name must both be non-empty.
                if (this.ClassesDAO.CopyLibrary.szNullVide(strOneLineModifLigPriberelDetArg.szCodeCollaboNewFrm) == "" ||
                    this.ClassesDAO.CopyLibrary.szNullVide(strOneLineModifLigPriberelDetArg.szNomCollaborateurNewFrm) == "")
                {
                    szMessErr = "Sélectionner un collaborateur.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");
                    bExecTest = false;
                    strModifLigPriberelDetArg.lNoZoneInError = 5;
                }
            }

            // Traitement pour tester si la périodicité est renseignée
            if (bExecTest == true)
            {
                // The periodicity is identified by the vlNoEnregMbu key, so a key that lNullZero
                // gives as 0 counts as missing even when a label is present.
                if (this.ClassesDAO.CopyLibrary.lNullZero(strOneLineModifLigPriberelDetArg.vlNoEnregMbuNewFrm) == 0 ||
                    this.ClassesDAO.CopyLibrary.szNullVide(strOneLineModifLigPriberelDetArg.szLibellePeriodiciteNewFrm) == "")
                {
                    szMessErr = "Sélectionner une périodicité.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");
                    bExecTest = false;
                    strModifLigPriberelDetArg.lNoZoneInError = 4;
                }
            }

            // Traitement pour tester si le temps est supérieur à 0
            if (bExecTest == true)
            {
                // Time is held as a count of minutes; a count of 0 fails, although the message
                // speaks of hours.
                if (this.ClassesDAO.CopyLibrary.lNullZero(strOneLineModifLigPriberelDetArg.vlNombreMinutesNewFrm) == 0)
                {
                    szMessErr = "Le nombre d'heures ne peut être nul.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");
                    bExecTest = false;
                    strModifLigPriberelDetArg.lNoZoneInError = 6;
                }
            }

            // Traitement pour tester si la mission est renseignée
            if (bExecTest == true && bTesterDatasMissionArg == true)
            {
                // Runs only when the caller asks for mission data. The mission key and the four
                // file and mission text fields must all be set, and the zone number stored on
                // failure is 0.
                if (this.ClassesDAO.CopyLibrary.lNullZero(strOneLineModifLigPriberelDetArg.vlNoEnregMisFrm) == 0 ||
                    this.ClassesDAO.CopyLibrary.szNullVide(strOneLineModifLigPriberelDetArg.szCodeDossierFrm) == "" ||
                    this.ClassesDAO.CopyLibrary.szNullVide(strOneLineModifLigPriberelDetArg.szNomDossierFrm) == "" ||
                    this.ClassesDAO.CopyLibrary.szNullVide(strOneLineModifLigPriberelDetArg.szLibelleMissionFrm) == "" ||
                    this.ClassesDAO.CopyLibrary.szNullVide(strOneLineModifLigPriberelDetArg.szMillesimeMissionFrm) == "")
                {
                    szMessErr = "Sélectionner un dossier et une mission.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Sage Gestion Cabinet Experts");
                    bExecTest = false;
                    strModifLigPriberelDetArg.lNoZoneInError = 0;
                }
            }

            // Fin de fonction
            return bExecTest;
        }
        #endregion ******************* FIN bTesterDatasOneLineModifPriberel02 *******************


        // Fonction pour tester tester une ligne du tableau généric pour affecter les temps
        #region ******************* bTesterOneLineForAffectTpsPriberel02 *******************
        public bool bTesterOneLineForAffectTpsPriberel02(ref StruGridGenerForm strGridGenerFormArg,
                    ref StruPlannCollPriberel strPlannCollPriberelArg, int lRowIndexArg)
        {
            // Returns true when the row is unchanged, because validation runs only for rows that
            // GestionBudgets01 reports as modified. A modified row must first pass the
            // budget-on-activity check and then the field validation for the current treatment
            // type.
            bool bExecTest = true;
            // Set only when the budget check passes; it gates the field validation below.
            bool bTesteDatasMissions = false;

            // Traitement pour transférer les données du tableau généric dans la structure spécifique strLignePriberelDet
            ClassesDAO.GestionBudgets01.TransfertOneLineOnStruModifLigPriberelDetDataGrid(
                ref strGridGenerFormArg, ref strPlannCollPriberelArg, lRowIndexArg);

            // Compares new and old values in strOneLineModifLigPriberelDet, which the transfer
            // just above filled from the grid. An unmodified row skips every check and the method
            // returns true.
            if (ClassesDAO.GestionBudgets01.bLigneModifieeForModifPriberel01DataGrid(
                ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet) == true)
            {                
                // Traitement pour tester si la ligne est modifiable en fonction des budgets sur activités
                if (!ClassesDAO.BudgetsActivites00.bModifOneEnregInBudgetsActivitesPossible
                    (ref strPlannCollPriberelArg.strArg, null, lRowIndexArg, 
                    ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet, 
                    EnumModifEnregInBua.ModifGenerique, EnumSortieMess.DialogBox, true))
                {
                    // Traitement pour remettre les oldValues (oldValue= valeur d'origine)
                    // Sinon remplacement par les oldValues
                    RemettreOldValuesOnStruModifLigPriberelDet(
                        ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet);

                    // Traitement pour transférer les données du tableau généric dans la structure spécifique strLignePriberelDet
                    ClassesDAO.GestionBudgets01.TransfertStruModifLigPriberelDetOnOneLineDataGrid(
                        ref strGridGenerFormArg, ref strPlannCollPriberelArg, lRowIndexArg);

                    // Fonction de fin
                    bExecTest = false;
                }
                else
                {
                    // Only this path reaches the field validation; a refused budget check has
                    // already restored the row and returns false.
                    bTesteDatasMissions = true;
                }

            }
            // False when the row was unchanged or refused, leaving bExecTest as it stands.
            if (bTesteDatasMissions == true)
            {
                // The three recognised treatment types run the same validation with mission data
                // required. Any other value of szTypeTraitement leaves bExecTest at true.
                switch (strGridGenerFormArg.szTypeTraitement)
                {
                    case "MODIF_ACT_ANNUELLE_PRIBEREL01":
                        // Traitement pour tester les datas de la modif
                        bExecTest = bTesterDatasOneLineModifPriberel02(
                            ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet,
                            ref strPlannCollPriberelArg.strModifLigPriberelDet, lRowIndexArg, true);
                        break;
                    case "MODIF_ACT_ANNUELLE_PRIBEREL02":
                        // Traitement pour tester les datas de la modif
                        bExecTest = bTesterDatasOneLineModifPriberel02(
                            ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet,
                            ref strPlannCollPriberelArg.strModifLigPriberelDet, lRowIndexArg, true);
                        break;
                    case "MODIF_ACT_ANNUELLE_PRIBEREL03":
                        // Traitement pour tester les datas de la modif
                        bExecTest = bTesterDatasOneLineModifPriberel02(
                            ref strPlannCollPriberelArg.strOneLineModifLigPriberelDet,
                            ref strPlannCollPriberelArg.strModifLigPriberelDet, lRowIndexArg, true);
                        break;
                }
            }

            // Fin de fonction
            return bExecTest;
        }
        #endregion ******************* FIN bTesterOneLineForAffectTpsPriberel02 *******************


        // Fonction pour remettre les valeurs oldValues remplacées par les valeurs d'origine des données sur la structure spécifique ligne de budget détail des activités
        #region ******************* RemettreOldValuesWithNewValuesOnStruOneLinePlannCollPriberel02 *******************
        public void RemettreOldValuesWithNewValuesOnStruOneLinePlannCollPriberel02(
            ref StruOneLinePlannCollPriberel02 strOneLinePlannCollPriberel02Arg)
        {
            // The current values become the new reference, so a later comparison sees the row as
            // unchanged. This is the opposite of RemettreOldValuesOnStruOneLinePlannCollPriberel02.
            strOneLinePlannCollPriberel02Arg.vDateOld = strOneLinePlannCollPriberel02Arg.vDate;
            // The done flag and the assigned minutes are committed the same way. Only these three
            // fields have old copies handled in this class; all other fields are left as they are.
            strOneLinePlannCollPriberel02Arg.bActiviteFaitOld = strOneLinePlannCollPriberel02Arg.bActiviteFait;
            strOneLinePlannCollPriberel02Arg.vlHeuresAffecteesOld = strOneLinePlannCollPriberel02Arg.vlHeuresAffectees;
        }
        #endregion ******************* FIN RemettreOldValuesWithNewValuesOnStruOneLinePlannCollPriberel02 *******************


        // Fonction pour remettre les valeurs oldValues remplacées par les valeurs d'origine des données sur la structure spécifique ligne de budget détail des activités
        #region ******************* RemettreOldValuesOnStruOneLinePlannCollPriberel02 *******************
        public void RemettreOldValuesOnStruOneLinePlannCollPriberel02(
            ref StruOneLinePlannCollPriberel02 strOneLinePlannCollPriberel02Arg)
        {
            // The current values are reset to the reference values. After this,
            // bLigneModifieeForAffectTpsPriberel02DataGrid returns false for the row.
            strOneLinePlannCollPriberel02Arg.vDate = strOneLinePlannCollPriberel02Arg.vDateOld;
            // Same three fields as the commit method, copied the other way, from old to current.
            strOneLinePlannCollPriberel02Arg.bActiviteFait = strOneLinePlannCollPriberel02Arg.bActiviteFaitOld;
            strOneLinePlannCollPriberel02Arg.vlHeuresAffectees = strOneLinePlannCollPriberel02Arg.vlHeuresAffecteesOld;
        }
        #endregion ******************* FIN RemettreOldValuesOnStruOneLinePlannCollPriberel02 *******************


        // Fonction pour transférer les données sur une ligne de la vue tableau généric sur la structure spécifique budget activité
        #region ******************* TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid *******************
        public void TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref StruGridGenerForm strGridGenerFormArg,
            ref StruOneLinePlannCollPriberel02 strOneLinePlannCollPriberel02Arg, int lRowIndexArg)
        {
            // The cell indexes must match the column order built in
            // CreeColonnesTableauGeneriqueForAffectTpsPriberel02. Minute values are written back as
            // formatted hours so that they can be read again by
            // TransfertOneLineOnStruPlannCollPriberel02DataGrid.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLinePlannCollPriberel02Arg.vDate);
            // Text columns are copied as they stand, without formatting.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value = strOneLinePlannCollPriberel02Arg.vszNomDossier;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value = strOneLinePlannCollPriberel02Arg.vszLibelleActivite;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value = strOneLinePlannCollPriberel02Arg.vszMissionMillesime;
            // Minute counts pass through lNullZero before formatting, so a null count is written
            // as the formatted text for 0 minutes rather than as an empty cell.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value =
                this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannCollPriberel02Arg.vlHeuresBudgetees), 
                true, null);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value =
                this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannCollPriberel02Arg.vlHeuresAffectees),
                true, null);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value =
                this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannCollPriberel02Arg.vlHeuresEcart), 
                true, null);
            // Column 10 is the Fait check-box column and receives the bool directly.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value = 
                strOneLinePlannCollPriberel02Arg.bActiviteFait;
            // Start and end times are held as minute counts and are written in the same
            // hour-and-minute text as the durations, which the reverse transfer parses back.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value =
                this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannCollPriberel02Arg.vlHeureDebut),
                true, null);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value =
                this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannCollPriberel02Arg.vlHeureFin),
                true, null);

            // Hidden key columns 15 to 23 are rewritten from the structure, so a later read of the
            // row returns the same keys. Columns 9 and 11 to 14, the report marker and the button
            // columns, are not written, so their values and styles from the load stay.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value = strOneLinePlannCollPriberel02Arg.vlNoEnregTag;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value = strOneLinePlannCollPriberel02Arg.vlNoEnregTac;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value = strOneLinePlannCollPriberel02Arg.vlNoEnregCol;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[18].Value = strOneLinePlannCollPriberel02Arg.vlNoEnregPrd;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value = strOneLinePlannCollPriberel02Arg.vlNoEnregMis;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value = strOneLinePlannCollPriberel02Arg.vlNoEnregCoaTag;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value = strOneLinePlannCollPriberel02Arg.vlNoEnregCoaTac;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value = strOneLinePlannCollPriberel02Arg.vszCodeCollaboBua;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value = strOneLinePlannCollPriberel02Arg.vszCodeDossier;

            // The reference copies go back into hidden columns 24 to 26. After a revert they equal
            // the visible values, so the row then compares as unchanged.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value = strOneLinePlannCollPriberel02Arg.bActiviteFaitOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[25].Value = 
                ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLinePlannCollPriberel02Arg.vDateOld);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[26].Value =
                this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannCollPriberel02Arg.vlHeuresAffecteesOld),
                true, null);
        }
        #endregion ******************* FIN TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid *******************


        // Fonction pour vérifier si une ligne du tableau est modifiée
        #region ******************* bLigneModifieeForAffectTpsPriberel02DataGrid *******************
        public bool bLigneModifieeForAffectTpsPriberel02DataGrid(ref StruOneLinePlannCollPriberel02 strOneLinePlannCollPriberel02Arg)
        {
            // Starts from false and sets true on any difference. All three comparisons run even
            // after one has found a change, which does not alter the result.
            bool bOneDataIsModified = false;

            // Any non-zero result counts as a change, whichever of the two dates is later.
            if (this.ClassesDAO.CopyLibrary.iCompDateNull(
                strOneLinePlannCollPriberel02Arg.vDate, strOneLinePlannCollPriberel02Arg.vDateOld) != 0)
            {
                bOneDataIsModified = true;
            }
            // Both sides go through bNullBoolean, so the two values are compared as plain bools.
            if (ClassesDAO.Library.bNullBoolean(strOneLinePlannCollPriberel02Arg.bActiviteFait) != 
                ClassesDAO.Library.bNullBoolean(strOneLinePlannCollPriberel02Arg.bActiviteFaitOld))
            {
                bOneDataIsModified = true;
            }
            // Both sides go through lNullZero before the assigned minutes are compared.
            if (ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannCollPriberel02Arg.vlHeuresAffectees) !=
                ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannCollPriberel02Arg.vlHeuresAffecteesOld))
            {
                bOneDataIsModified = true;
            }

            // Fonction de fin
            return bOneDataIsModified;
        }
        #endregion ******************* FIN bLigneModifieeForAffectTpsPriberel02DataGrid *******************


        // Fonction pour reporter les activités d'un planning pour affecter du collaborateur de départ sur un autre collaborateur
        // - Sélection du collaborateur
        // - Traitement sur les activités ayant les paramètres demandés
        #region ******************* bReporterActivitesDatasInGridForAffecterTempsPriberel05ForForm *******************
        private bool bReporterActivitesDatasInGridForAffecterTempsPriberel05ForForm(
            ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Returns true when at least one row was moved to the chosen collaborator. It first
            // shows a collaborator picker; if no code comes back, the database is never opened and
            // false is returned.
            bool bTraitementCorrect = false;

            // Traitement pour sélectionner un collaborateur
            var frm = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
            var clsTabCollaborateur = new BillingDAO.Tables.TableCollaborateurs();
            // The picker's rights result is reset before it is shown, so it does not carry state
            // from a previous use.
            frm.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
            frm.gviGrpColArchiveVpdFrm = 1;
            // A collaborator is required and the undefined collaborator is not offered, so a
            // successful pick always yields a real code.
            frm.gbCollaboObligatoireVpdFrm = true;
            frm.gbAvecCollaboIndefiniVpdFrm = false;
            // ShowDialog blocks until the picker closes; the chosen code is read afterwards from
            // clsChoixCollaborateur01Frm.
            frm.ShowDialog();
            
            // Traitement si un collaborateur a été sélectionné
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(frm.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
            {
                // Traitement pour mettre à jour le code collaborateur sélectionné
                strPlannCollPriberelArg.strPlannForRepPlan.szCodeCollaboReportForRepPlan = 
                    frm.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;

                // Traitement pour ouvrir la base SqlServer
                this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                    strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI,
                    BillingCore.Database.EnumAffDialogException.No,
                    BillingCore.Database.EnumEndPrgException.No);

                // Traitement des lignes du tableau généric
                for (int lRowIndex = 0; lRowIndex <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lRowIndex++)
                {
                    // Traitement pour transférer les données du tableau généric dans la structure spécifique strOneLinePlannCollPriberel02
                    strGridGenerFormArg.vlNoEnregLigne = lRowIndex;
                    // Every grid row is read back into strOneLinePlannCollPriberel02 by fixed
                    // column index. vlNoEnregLigne is kept equal to the loop index and passed on
                    // as the row to read.
                    TransfertOneLineOnStruPlannCollPriberel02DataGrid(ref strGridGenerFormArg,
                        ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02,
                        ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));

                    // Traitement pour valoriser les variables publiques
                    strPlannCollPriberelArg.strPlannForRepPlan.vlHeureDebutPlageHoraireForRepPlan = 
                        strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlHeureDebut;
                    // The row's start and end times and its two keys are copied into
                    // strPlannForRepPlan, the structure the report methods of BudgetsActivites00
                    // take.
                    strPlannCollPriberelArg.strPlannForRepPlan.vlHeureFinPlageHoraireForRepPlan =
                        strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlHeureFin;
                    strPlannCollPriberelArg.strPlannForRepPlan.vlNoEnregTacForRepPlan = 
                        strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac;
                    strPlannCollPriberelArg.strPlannForRepPlan.vlNoEnregTagForRepPlan =
                        strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTag;
                    // The flag is reset for each row so that only a report done for this row is
                    // counted; the report call below can set it, and it is read right after.
                    strPlannCollPriberelArg.strPlannForRepPlan.bActiviteReporteeForTac = false;

                    // Traitement pour modifier l'activité sélectionnée (synthèse 03)                  
                    if (ClassesDAO.CopyLibrary.lNullZero
                        (strPlannCollPriberelArg.strPlannForRepPlan.vlNoEnregTacForRepPlan) != 0)
                    {
                        // TAC and TAG rows go to separate report methods, chosen by the same
                        // non-zero TAC key test used elsewhere; false is passed as the second
                        // argument in both.
                        ClassesDAO.BudgetsActivites00.DeleteTacheAndReportActiviteOnAnotherCollaboForTac(
                            ref strPlannCollPriberelArg, false);
                    }
                    else
                    {
                        // TAG rows take this branch, including any row whose TAC key is null or
                        // zero.
                        ClassesDAO.BudgetsActivites00.DeleteTacheAndReportActiviteOnAnotherCollaboForTag(
                            ref strPlannCollPriberelArg, false);
                    }
                    // The same ...ForTac flag is checked after either branch, so TAG reports are
                    // counted through it too.
                    if (strPlannCollPriberelArg.strPlannForRepPlan.bActiviteReporteeForTac == true)
                    {
                        // Incrémenter le nbre d'activités
                        bTraitementCorrect = true;
                        // lNbreActivites is incremented here and never reset, so its value after
                        // the run depends on what it held before; the calling method reads it
                        // afterwards to build the count message.
                        strPlannCollPriberelArg.lNbreActivites += 1;
                    }
                }

                // Traitement pour fermer la base SqlServer
                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            }

            // Returns false both when no collaborator was picked and when no row was reported. The
            // connection opened above stays open for the whole loop and is closed once after it.
            return bTraitementCorrect;
        }
#endregion ******************* FIN bReporterActivitesDatasInGridForAffecterTempsPriberel05ForForm *******************
        #endregion ******************* METHODES PUBLIQUES *******************
        //////////////////////////////////////////////////////////////////////////////
        //FIN METHODES PUBLIQUES ---------------------------------------------------//
        //////////////////////////////////////////////////////////////////////////////


        //////////////////////////////////////////////////////////////////////////////
        ////////////////     METHODES PRIVEES       //////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////
        #region ******************* METHODES PRIVEES *******************


////////////////////////////////////////////////////////////////////////////////
////////////////////                          //////////////////////////////////
////////////////////  AFFICHER DATA TABLEAU   //////////////////////////////////
////////////////////                          //////////////////////////////////
////////////////////////////////////////////////////////////////////////////////


        // Fonction pour créer les colonnes dans le tableau d'une vue MDI 
        #region ******************* CreeColonnesTableauGeneriqueForAffectTpsPriberel02 *******************
        private void CreeColonnesTableauGeneriqueForAffectTpsPriberel02(ref StruGridGenerForm strGridGenerFormArg,
                ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Builds the 27 columns in a fixed order. Each column's index is used directly by the
            // load, the two transfer methods, the cell-formatting handler and the button code, so
            // inserting or moving a column shifts every index after it.
            DataGridViewCheckBoxColumn chkCol = new DataGridViewCheckBoxColumn();
            DataGridViewButtonColumn btnCol = new DataGridViewButtonColumn();

            // Traitement pour vider le tableau avant chargement
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            // Rows and columns are cleared first so each load rebuilds the grid from scratch; cell
            // styles set by a previous load go with the old rows.
            strGridGenerFormArg.grdDataGrid.Columns.Clear();
            strGridGenerFormArg.grdDataGrid.MultiSelect = false;
            // Users can neither add nor delete rows: rows come only from the load, and planning is
            // cancelled through a button column instead.
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;


            // colonne date -------------------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelDate", "Date");
            // The date column is shown only when bAffColonneDateForAffecter is set, which is also
            // the case where the queries select a whole month range rather than a single day.
            strGridGenerFormArg.grdDataGrid.Columns[0].Visible = 
                strPlannCollPriberelArg.strPlannForAffecter.bAffColonneDateForAffecter;
            strGridGenerFormArg.grdDataGrid.Columns[0].DefaultCellStyle.Format = "d";
            // The date can be edited only in the global view; in the detailed view it is
            // read-only.
            strGridGenerFormArg.grdDataGrid.Columns[0].ReadOnly =
                !strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter;
            strGridGenerFormArg.grdDataGrid.Columns[0].Width = 70;

            // colonne libellé dossier ------------ -------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelLibelleDossier", "Dossier");
            strGridGenerFormArg.grdDataGrid.Columns[1].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[1].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[1].Width = 110;

            // colonne libellé activité -------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelLibelleActivite", "Activité");
            // Visibility splits by view: activity, start time, end time and the cancel button show
            // only in the detailed view, while mission, the three hour totals and the report
            // marker show only in the global view. Both views share one column layout, so indexes
            // do not depend on the view.
            strGridGenerFormArg.grdDataGrid.Columns[2].Visible = 
                !strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter;
            strGridGenerFormArg.grdDataGrid.Columns[2].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[2].Width = 110;

            // colonne libellée mission millesime ---------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelMissionMillesime", "Mission");
            strGridGenerFormArg.grdDataGrid.Columns[3].Visible = 
                strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter;
            strGridGenerFormArg.grdDataGrid.Columns[3].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[3].Width = 110;

            // colonne heures budgetées -------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelHeuresBudgetees", "Heures budgetées");
            // Column 4 shows a minute total as formatted hours; the column is read-only.
            strGridGenerFormArg.grdDataGrid.Columns[4].Visible = 
                strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter;
            strGridGenerFormArg.grdDataGrid.Columns[4].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[4].Width = 70;

            // colonne heures affectées --------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelHeuresAffectees", "Heures affectées");
            strGridGenerFormArg.grdDataGrid.Columns[5].Visible =
                strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter;
            // The Heures affectées column is the only text column left editable. Its values are
            // read back as HH:MM minutes, and bLigneModifieeForAffectTpsPriberel02DataGrid compares
            // them with the hidden copy in column 26.
            strGridGenerFormArg.grdDataGrid.Columns[5].DefaultCellStyle.Format = "HH:MM";
            strGridGenerFormArg.grdDataGrid.Columns[5].ReadOnly = false;
            strGridGenerFormArg.grdDataGrid.Columns[5].Width = 70;

            // colonne écart -------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelHeuresEcart", "Ecart");
            // Column 6 is read-only and shows the difference between the two minute totals,
            // computed at load time.
            strGridGenerFormArg.grdDataGrid.Columns[6].Visible = 
                strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter;
            strGridGenerFormArg.grdDataGrid.Columns[6].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[6].Width = 60;

            // colonne heure début --------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelHeureDebut", "Heure début");
            strGridGenerFormArg.grdDataGrid.Columns[7].Visible = 
                !strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter;
            strGridGenerFormArg.grdDataGrid.Columns[7].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[7].Width = 70;

            // colonne heure fin --------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelHeureFin", "Heure fin");
            strGridGenerFormArg.grdDataGrid.Columns[8].Visible = 
                !strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter;
            strGridGenerFormArg.grdDataGrid.Columns[8].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[8].Width = 70;

            // colonne zone info "Reportée sur une plage horaire" --------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelZoneReportGlobal", "Report");
            // Column 9 is filled at load time with a centred '*' for global rows that have a
            // non-zero tagNoEnregPam.
            strGridGenerFormArg.grdDataGrid.Columns[9].Visible =
                strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter;
            strGridGenerFormArg.grdDataGrid.Columns[9].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[9].Width = 50;

            // colonne CheckBox Faite --------------------------------------------
            chkCol = new DataGridViewCheckBoxColumn();
            chkCol.HeaderText = "Fait";
            chkCol.Name = "coloPriberelChkActiviteFaite";
            strGridGenerFormArg.grdDataGrid.Columns.Add(chkCol);
            strGridGenerFormArg.grdDataGrid.Columns[10].Visible = true;
            // The Fait check box is editable in both views; its reference copy sits in hidden
            // column 24.
            strGridGenerFormArg.grdDataGrid.Columns[10].ReadOnly = false;
            strGridGenerFormArg.grdDataGrid.Columns[10].Width = 35;
            strGridGenerFormArg.grdDataGrid.Columns[10].ToolTipText = "Cocher la case pour indiquer que\r\n" +
                                                                     "l'activité est faite.";

            // colonne Button SaisieTemps --------------------------------------------
            btnCol = new DataGridViewButtonColumn();
            btnCol.HeaderText = "Saisie temps";
            btnCol.Name = "coloPriberelButtonSaisieTemps";
            // With UseColumnTextForButtonValue, every row shows the column's Text '...', so the
            // button cells need no values of their own.
            btnCol.UseColumnTextForButtonValue = true;
            btnCol.FlatStyle = FlatStyle.System;
            // The CellTemplate style gives the default back colour; rows in time entry get their
            // own cell style at load time, which replaces it for that cell.
            btnCol.CellTemplate.Style.BackColor = Color.Honeydew;
            btnCol.Text = "...";
            strGridGenerFormArg.grdDataGrid.Columns.Add(btnCol);
            strGridGenerFormArg.grdDataGrid.Columns[11].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[11].ReadOnly = false;
            strGridGenerFormArg.grdDataGrid.Columns[11].Width = 45;
            strGridGenerFormArg.grdDataGrid.Columns[11].ToolTipText = "Cliquer sur ce bouton pour indiquer que\r\n" +
                                                                     "l'activité est passée en saisie des temps.";

            // colonne Button Commentaire-------------------------------------------
            btnCol = new DataGridViewButtonColumn();
            // Column 12's colour is changed at load time for rows with a positive report link key,
            // so it shows which rows are linked.
            btnCol.HeaderText = "Commentaire";
            btnCol.Name = "coloPriberelCommentaire";
            btnCol.UseColumnTextForButtonValue = true;
            btnCol.FlatStyle = FlatStyle.System;
            btnCol.CellTemplate.Style.BackColor = Color.Honeydew;
            btnCol.Text = "...";
            strGridGenerFormArg.grdDataGrid.Columns.Add(btnCol);
            // Visible in both views, so comments can be set on TAC and TAG rows alike.
            strGridGenerFormArg.grdDataGrid.Columns[12].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[12].ReadOnly = false;
            strGridGenerFormArg.grdDataGrid.Columns[12].Width = 70;
            strGridGenerFormArg.grdDataGrid.Columns[12].ToolTipText = "Cliquer sur ce bouton pour affecter un commentaire\r\n" +
                                                                      "à cette activité du planning.";

            // colonne Annuler la planification-------------------------------------------
            btnCol = new DataGridViewButtonColumn();
            btnCol.HeaderText = "Annuler la planification";
            btnCol.Name = "coloPriberelAnnulerPlanification";
            btnCol.UseColumnTextForButtonValue = true;
            btnCol.FlatStyle = FlatStyle.System;
            btnCol.CellTemplate.Style.BackColor = Color.Honeydew;
            btnCol.Text = "...";
            strGridGenerFormArg.grdDataGrid.Columns.Add(btnCol);
            // Cancelling planning is offered only in the detailed view.
            // ClickOnButtonSupprimerInGridForAffectTpsPriberel02ForForm works on the TAC key only.
            strGridGenerFormArg.grdDataGrid.Columns[13].Visible =
                !strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter;
            strGridGenerFormArg.grdDataGrid.Columns[13].ReadOnly = false;
            strGridGenerFormArg.grdDataGrid.Columns[13].Width = 75;
            strGridGenerFormArg.grdDataGrid.Columns[13].ToolTipText = "Cliquer sur ce bouton pour annuler\r\n" +
                                                                      "la planification de cette tâche.";

            // colonne Button Reporter --------------------------------------------
            btnCol = new DataGridViewButtonColumn();
            btnCol.HeaderText = "Reporter";
            btnCol.Name = "coloPriberelReporter";
            btnCol.UseColumnTextForButtonValue = true;
            btnCol.FlatStyle = FlatStyle.System;
            btnCol.CellTemplate.Style.BackColor = Color.Honeydew;
            btnCol.Text = "...";
            strGridGenerFormArg.grdDataGrid.Columns.Add(btnCol);
            // The Reporter button shows in both views; its handler passes both the TAC and the TAG
            // key to the report form.
            strGridGenerFormArg.grdDataGrid.Columns[14].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[14].ReadOnly = false;
            strGridGenerFormArg.grdDataGrid.Columns[14].Width = 60;
            strGridGenerFormArg.grdDataGrid.Columns[14].ToolTipText = "Cliquer sur ce bouton pour reporter\r\n" +
                                                                      "cette activité du planning.";


            // colonne NoEnregTag -------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregTag", "NoEnregTag");
            // Columns 15 to 26 are hidden and read-only. They hold the keys and codes that
            // TransfertOneLineOnStruPlannCollPriberel02DataGrid reads back, and the user never
            // sees or edits them.
            strGridGenerFormArg.grdDataGrid.Columns[15].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[15].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[15].Width = 70;

            // colonne NoEnregTac --------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregTac", "NoEnregTac");
            strGridGenerFormArg.grdDataGrid.Columns[16].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[16].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[16].Width = 70;

            // colonne NoEnregCol -------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregCol", "NoEnregCol");
            strGridGenerFormArg.grdDataGrid.Columns[17].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[17].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[17].Width = 70;

            // colonne NoEnregPrd -------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregPrd", "NoEnregPrd");
            strGridGenerFormArg.grdDataGrid.Columns[18].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[18].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[18].Width = 70;

            // colonne NoEnregMis -------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregMis", "NoEnregMis");
            strGridGenerFormArg.grdDataGrid.Columns[19].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[19].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[19].Width = 70;

            // colonne NoEnregCoaTag -------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregCoaTag", "NoEnregCoaTag");
            strGridGenerFormArg.grdDataGrid.Columns[20].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[20].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[20].Width = 70;

            // colonne NoEnregCoaTac -------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregCoaTac", "NoEnregCoaTac");
            strGridGenerFormArg.grdDataGrid.Columns[21].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[21].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[21].Width = 70;

            // colonne CodeCollabo -------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCodeCollabo", "CodeCollabo");
            strGridGenerFormArg.grdDataGrid.Columns[22].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[22].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[22].Width = 70;

            // colonne CodeDossier -------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCodeDossier", "CodeDossier");
            strGridGenerFormArg.grdDataGrid.Columns[23].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[23].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[23].Width = 70;

            // colonne ChkActiviteFaitOld -------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelChkFaitOld", "ChkFaitOld");
            // Columns 24 to 26 hold the reference copies of the Fait flag, the date and the
            // assigned time that the change test and the revert methods use.
            strGridGenerFormArg.grdDataGrid.Columns[24].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[24].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[24].Width = 70;

            // colonne DateOld -------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelDateOld", "DateOld");
            strGridGenerFormArg.grdDataGrid.Columns[25].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[25].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[25].Width = 70;

            // colonne HeuresAffecteesOld -------------------------------------------
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelHeuresAffecteesOld", "HeuresAffecteesOld");
            strGridGenerFormArg.grdDataGrid.Columns[26].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[26].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[26].Width = 70;
        }
#endregion ******************* FIN CreeColonnesTableauGeneriqueForAffectTpsPriberel02 *******************


        // Fonction pour renvoyer la requête SQL du chargement du planning détaillé
        private string szRenvQryForGridForAffectTpsPriberel02PlannDetailleForForm(
            ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Returns the detailed planning query: one row per TAC task of the collaborator, with
            // the collaborator code, mission label, misCodeMillesime, file and product joined in.
            string szQuery = 
                "Select Tac01.*, Col01.colCodeCollabo, Mis01.micLibelleMission, Mis01.misCodeMillesime, ";
            szQuery += "Dos01.dosCodeDossier, Dos01.dosNomDossier, ";
            szQuery += "Prd01.prdCodeProduit, Prd01.prdLibelleProduit, ";
            // The sub-select adds the highest Production key linked to the task. Max gives NULL
            // when no Production row exists, and the load only tests this value as zero or
            // non-zero to pick the button colour.
            szQuery += "(Select Max(proNoEnreg) From Production Where proNoEnregTac = Tac01.tacNoEnreg) As proNoEnreg0001";
            szQuery += " From TachesCollaborateurs As Tac01";
            // Left joins keep a task whose mission, product or file is missing. The Where
            // condition on Col01.colCodeCollabo drops tasks without a matching collaborator row,
            // so the collaborator join behaves like an inner one.
            szQuery += " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Tac01.tacNoEnregCol)";
            szQuery += " Left Join viewMissions02 As Mis01 On (Tac01.tacNoEnregMis = Mis01.misNoEnreg)";
            szQuery += " Left Join Produits As Prd01 On (Tac01.tacNoEnregPrd = Prd01.prdNoEnreg)";
            szQuery += " Left Join Dossiers As Dos01 On (Mis01.misNoEnregDos = Dos01.dosNoEnreg)";
            szQuery += " Where Col01.colCodeCollabo = ";
            // The collaborator code is turned into an SQL string by szRenvChaineSQL before being
            // appended.
            szQuery += this.ClassesDAO.Library.szRenvChaineSQL(
                strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter, false);
            // Month view: the start date must lie between the first and the last day of the month,
            // both bounds included. Day view: the start date must equal vJourForAffecter.
            // dbo.vGIDateJJMMAAAAWithDateTime is applied to the column on each row before the
            // comparison.
            if (strPlannCollPriberelArg.strPlannForAffecter.bAffColonneDateForAffecter == true)
            {
                szQuery += " And dbo.vGIDateJJMMAAAAWithDateTime(Tac01.tacDateHeureDebut) >= ";
                szQuery += this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(
                    strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter, false);
                szQuery += " And dbo.vGIDateJJMMAAAAWithDateTime(Tac01.tacDateHeureDebut) <= ";
                szQuery += this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(
                    strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter, false);
            }
            else
            {
                szQuery += " And dbo.vGIDateJJMMAAAAWithDateTime(Tac01.tacDateHeureDebut) = ";
                szQuery += this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(
                    strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter, false);
            }
            // Ordering by start date and time gives the grid its row order, so a row index is a
            // position in this order.
            szQuery += " Order By Tac01.tacDateHeureDebut";
            return szQuery;
        }


        // Fonction pour renvoyer la requête SQL du chargement du planning global
        private string szRenvQryForGridForAffectTpsPriberel02PlannGlobalForForm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Same shape as the detailed query, but read from TachesCollaborateursGlobal and
            // filtered on tagDate. There is no product join, so no activity label comes back in
            // this view, where that column is hidden anyway.
            string szQuery = "Select Tag01.*, Col01.colCodeCollabo, Mis01.micLibelleMission, Mis01.misCodeMillesime, ";

            szQuery += "Dos01.dosCodeDossier, Dos01.dosNomDossier, ";
            // Same sub-select as in the detailed query, matched on the TAG key instead.
            szQuery += "(Select Max(proNoEnreg) From Production Where proNoEnregTag = Tag01.tagNoEnreg) As proNoEnreg0001";
            szQuery += " From TachesCollaborateursGlobal As Tag01";
            szQuery += " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Tag01.tagNoEnregCol)";
            szQuery += " Left Join viewMissions02 As Mis01 On (Tag01.tagNoEnregMis = Mis01.misNoEnreg)";
            szQuery += " Left Join Dossiers As Dos01 On (Mis01.misNoEnregDos = Dos01.dosNoEnreg)";
            szQuery += " Where Col01.colCodeCollabo = ";
            szQuery += this.ClassesDAO.Library.szRenvChaineSQL(
                strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter, false);
            // Same month-or-day choice as the detailed query, applied to tagDate.
            if (strPlannCollPriberelArg.strPlannForAffecter.bAffColonneDateForAffecter == true)
            {
                szQuery += " And dbo.vGIDateJJMMAAAAWithDateTime(Tag01.tagDate) >= ";
                szQuery += this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(
                    strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter, false);
                szQuery += " And dbo.vGIDateJJMMAAAAWithDateTime(Tag01.tagDate) <= ";
                szQuery += this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(
                    strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter, false);
            }
            else
            {
                szQuery += " And dbo.vGIDateJJMMAAAAWithDateTime(Tag01.tagDate) = ";
                szQuery += this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(
                    strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter, false);
            }
            // Rows are ordered by tagDate, which fixes their row indexes in the grid.
            szQuery += " Order By Tag01.tagDate";
            return szQuery;
        }


        // Fonction pour rafraichir le tableau généric
        #region ******************* ChargerGridForAffectTpsPriberel02ForForm *******************
        public void ChargerGridForAffectTpsPriberel02ForForm(ref StruGridGenerForm strGridGenerFormArg,
            ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Rebuilds the grid in three steps: columns, then the query for the current view, then
            // one grid row per record. The view flag picks the query, the cells that are filled
            // and the key column that gets a value: 16 for TAC rows, 15 for TAG rows. The other
            // key column stays empty, and the TAC-or-TAG tests elsewhere rely on that split. The
            // connection is closed at the end.
            string szQuery;
            // The recordset is closed after the loop, before the connection is closed.
            var rs = new Recordset();

            // Traitement pour créer les colonnes du tableau généric
            CreeColonnesTableauGeneriqueForAffectTpsPriberel02(ref strGridGenerFormArg, ref strPlannCollPriberelArg);

            // Traitement pour ouvrir la base SqlServer
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI,
                BillingCore.Database.EnumAffDialogException.No,
                BillingCore.Database.EnumEndPrgException.No);

            // Chargement du tableau généric                       
            // requête initiale
            if (strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter == false)
            {
                szQuery = szRenvQryForGridForAffectTpsPriberel02PlannDetailleForForm(ref strPlannCollPriberelArg);
            }
            else
            {
                szQuery = szRenvQryForGridForAffectTpsPriberel02PlannGlobalForForm(ref strPlannCollPriberelArg);
            }

            // chargement du tableau généric avec les contraintes de la requête
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rs, szQuery, strPlannCollPriberelArg.strArg);
            // An empty result leaves the grid with its columns and no rows.
            if (rs.RecordCount > 0)
            {
                rs.MoveFirst();

                // The loop ends on EOF through bLastRecord. lLigne follows the row just added, so
                // the cell writes below address that new row.
                bool bLastRecord = false;
                int lLigne = 0;
                while (bLastRecord == false)
                {
                    if (!(rs.EOF))
                    {
                        // Rows.Add() appends an empty row at index lLigne, since the grid was
                        // cleared and no other rows are added during the load.
                        strGridGenerFormArg.grdDataGrid.Rows.Add();

                        // Columns 1, 22 and 23 are filled the same way in both views.
                        strGridGenerFormArg.grdDataGrid[1, lLigne].Value = 
                            this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rs, "dosNomDossier");
                        
                        strGridGenerFormArg.grdDataGrid[22, lLigne].Value = 
                            this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rs, "colCodeCollabo");
                        strGridGenerFormArg.grdDataGrid[23, lLigne].Value = 
                            this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rs, "dosCodeDossier");

                        // Holds the report link key of whichever table is read; after the branch
                        // it decides the colour of cell 12.
                        int? vlNoEnregCoa;

                        if (strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter == false)
                        {
                            // Read from the TAC record in the detailed view and written to column
                            // 21 below.
                            vlNoEnregCoa = 
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tacNoEnregCoa");

                            // affichage = vue détaillée
                            strGridGenerFormArg.grdDataGrid[0, lLigne].Value = 
                                this.ClassesDAO.Library.szRenvoieDatePourExportCoala(
                                this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rs, "tacDateHeureDebut"));
                            
                            // The same start date goes into column 25 as the reference copy, so a
                            // freshly loaded row compares as unchanged.
                            strGridGenerFormArg.grdDataGrid[25, lLigne].Value = 
                                this.ClassesDAO.Library.szRenvoieDatePourExportCoala(
                                this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rs, "tacDateHeureDebut"));

                            // Column 2 gets the product label, the activity label of the row.
                            strGridGenerFormArg.grdDataGrid[2, lLigne].Value = 
                                this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rs, "prdLibelleProduit");
                            // Start and end times are shown with szRenvoieHeurePourPlanning; the
                            // transfer method reads them back to minutes from this text.
                            strGridGenerFormArg.grdDataGrid[7, lLigne].Value = 
                                this.ClassesDAO.Library.szRenvoieHeurePourPlanning(
                                this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rs, "tacDateHeureDebut"));
                            strGridGenerFormArg.grdDataGrid[8, lLigne].Value = 
                                this.ClassesDAO.Library.szRenvoieHeurePourPlanning(
                                this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rs, "tacDateHeureFin"));

                            // The Fait flag is written twice, visible in column 10 and as the
                            // reference copy in column 24, so both start out equal.
                            strGridGenerFormArg.grdDataGrid[10, lLigne].Value = 
                                this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tacFait"));
                            strGridGenerFormArg.grdDataGrid[24, lLigne].Value = 
                                this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tacFait"));

                            // Only the TAC key column 16 is filled in this view; column 15 stays
                            // empty, so these rows take the TAC branch in every later test.
                            strGridGenerFormArg.grdDataGrid[16, lLigne].Value = 
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tacNoEnreg");
                            strGridGenerFormArg.grdDataGrid[17, lLigne].Value =
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tacNoEnregCol");
                            strGridGenerFormArg.grdDataGrid[18, lLigne].Value =
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tacNoEnregPrd");
                            strGridGenerFormArg.grdDataGrid[19, lLigne].Value =
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tacNoEnregMis");

                            // Column 21 holds the TAC report link key; in the global view column
                            // 20 holds the TAG one.
                            strGridGenerFormArg.grdDataGrid[21, lLigne].Value = vlNoEnregCoa;

                            // Rows already moved to time entry get a coloured Saisie temps button:
                            // one colour when a Production row is linked (proNoEnreg0001 non-zero)
                            // and another when none is.
                            if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tacSaisieTemps")) == true)
                            {
                                // A new style object is made for each cell, so changing one cell's
                                // style does not change another's.
                                DataGridViewCellStyle style = new DataGridViewCellStyle();
                                if (ClassesDAO.CopyLibrary.lNullZero(
                                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "proNoEnreg0001")) != 0)
                                {
                                    style.BackColor = Color.Chartreuse;
                                }
                                else
                                {
                                    style.BackColor = Color.Aqua;
                                }
                                
                                strGridGenerFormArg.grdDataGrid.Rows[lLigne].Cells[11].Style = style;
                            }
                        }
                        else
                        {
                            // Global view: the TAG report link key and the two minute totals are
                            // read once and reused below.
                            vlNoEnregCoa =
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tagNoEnregCoa");
                            // The minute counts are read once and used for columns 4, 5 and the
                            // difference in column 6.
                            int? vlNombreMinutesAffectees =
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tagNombreMinutesAffectees");
                            int? vlNombreMinutesBudgetees =
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tagNombreMinutesBudgetees");

                            // affichage = vue globale
                            strGridGenerFormArg.grdDataGrid[0, lLigne].Value = 
                                this.ClassesDAO.Library.szRenvoieDatePourExportCoala(
                                this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rs, "tagDate"));
                            
                            // Reference copy of tagDate for change detection, as in the detailed
                            // view.
                            strGridGenerFormArg.grdDataGrid[25, lLigne].Value =
                                this.ClassesDAO.Library.szRenvoieDatePourExportCoala(
                                this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rs, "tagDate"));
                            // libelléMission + millesimeMission
                            strGridGenerFormArg.grdDataGrid[3, lLigne].Value =
                                this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rs, "micLibelleMission") + Strings.Space(1) +
                                this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rs, "misCodeMillesime");
                            // In the global view, columns 4, 5 and 6 hold minute totals formatted
                            // as hours. TransfertOneLineOnStruPlannCollPriberel02DataGrid parses them
                            // back to minutes, so the text format must stay readable by
                            // vlRenvMinutesWithStringFormateeHHMM.
                            strGridGenerFormArg.grdDataGrid[4, lLigne].Value = 
                                this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.CopyLibrary.lNullZero(vlNombreMinutesAffectees),
                                true, null);
                            strGridGenerFormArg.grdDataGrid[5, lLigne].Value = 
                                this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.CopyLibrary.lNullZero(vlNombreMinutesBudgetees),
                                true, null);
                            // Column 6 is the first minute count minus the second, each through
                            // lNullZero: with 300 and 420 minutes, -120 is passed to the
                            // formatter.
                            strGridGenerFormArg.grdDataGrid[6, lLigne].Value = 
                                this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.CopyLibrary.lNullZero(vlNombreMinutesAffectees) -
                                ClassesDAO.CopyLibrary.lNullZero(vlNombreMinutesBudgetees),
                                true, null);

                            // Fait goes to column 10 and to its reference copy in column 24, as in
                            // the detailed view.
                            strGridGenerFormArg.grdDataGrid[10, lLigne].Value = 
                                this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tagFait"));
                            strGridGenerFormArg.grdDataGrid[24, lLigne].Value =
                                this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tagFait"));

                            // Only the TAG key column 15 is filled here, so these rows take the
                            // TAG branch in every later TAC-or-TAG test.
                            strGridGenerFormArg.grdDataGrid[15, lLigne].Value =
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tagNoEnreg");
                            strGridGenerFormArg.grdDataGrid[17, lLigne].Value =
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tagNoEnregCol");
                            strGridGenerFormArg.grdDataGrid[19, lLigne].Value =
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tagNoEnregMis");

                            strGridGenerFormArg.grdDataGrid[20, lLigne].Value = vlNoEnregCoa;

                            // A non-zero tagNoEnregPam marks the row with a centred '*' on a
                            // coloured background in the report column 9.
                            if (this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, 
                                "tagNoEnregPam")) != 0)
                            {
                                DataGridViewCellStyle style = new DataGridViewCellStyle();
                                style.BackColor = Color.DarkTurquoise;
                                style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                strGridGenerFormArg.grdDataGrid.Rows[lLigne].Cells[9].Style = style;
                                strGridGenerFormArg.grdDataGrid.Rows[lLigne].Cells[9].Value = "*";
                            }

                            // Same button colouring as the detailed view, based on the TAG
                            // time-entry flag.
                            if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "tagSaisieTemps")) == true)
                            {
                                DataGridViewCellStyle style = new DataGridViewCellStyle();
                                if (ClassesDAO.CopyLibrary.lNullZero(
                                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(rs, "proNoEnreg0001")) != 0)
                                {
                                    style.BackColor = Color.Chartreuse;
                                }
                                else
                                {
                                    style.BackColor = Color.Aqua;
                                }

                                strGridGenerFormArg.grdDataGrid.Rows[lLigne].Cells[11].Style = style;
                            }
                        }

                        // changer la couleur de la case bouton report (dans le cas d'un report)
                        if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregCoa) > 0)
                        {
                            // Only a positive report link key colours cell 12; a zero or null key
                            // leaves the column's default colour.
                            var styleOnCoa = new DataGridViewCellStyle
                            {
                                BackColor = Color.Aqua
                            };
                            strGridGenerFormArg.grdDataGrid.Rows[lLigne].Cells[12].Style = styleOnCoa;
                        }

                        // MoveNext and lLigne++ keep the record and the grid row in step; without
                        // MoveNext the loop would never reach EOF.
                        rs.MoveNext();
                        lLigne++;
                    }
                    else
                    {
                        // EOF ends the loop; no row is added for it.
                        bLastRecord = true;
                    }
                }

            }

            // Traitement pour fermer le recordset
            rs.Close();

            // Traitement pour fermer la base SqlServer
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }
        #endregion ******************* FIN ChargerGridForAffectTpsPriberel02ForForm *******************


////////////////////////////////////////////////////////////////////////////////
//////////////////               METHODE BOUTONS                       /////////                                                                       
////////////////////////////////////////////////////////////////////////////////


        // Fonction pour traiter les lignes dans le tableau généric pour reporter les activités après sélection du collaborateur
        #region ******************* bTraiterLignesInGridForReporterTempsPriberel05ForForm *******************
        public bool bTraiterLignesInGridForReporterTempsPriberel05ForForm(ref StruGridGenerForm strGridGenerFormArg,
            ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Entry point for the report action. It checks rights, requires a collaborator and a
            // month range, asks for confirmation, runs the report over every grid row, and then
            // shows the count of reported activities, even when the user answered No.
            string szMessErr, szTexte;
            // Used only to look up the collaborator's name and code for the confirmation text.
            var clsTabCollaborateur = new BillingDAO.Tables.TableCollaborateurs();
            bool bTraitementCorrect = false;

            szMessErr = "";

            // Traitement pour renseigner la requête d'analyse du droit d'opération pour le collaborateur du cabinet
            ClassesDAO.BudgetsActivites00.szRenvQryForCtrlCollaboPriberel01(ref strPlannCollPriberelArg, false);

            // The two rights flags are read after szRenvQryForCtrlCollaboPriberel01 has run on the
            // same structure; either full rights or team-manager rights allow the run.
            if (strPlannCollPriberelArg.bTousDroitsOnPriberelForFrm == true ||
                strPlannCollPriberelArg.bDroitsResponsableEquipeForFrm == true)
            {
                // All three are needed: a non-empty collaborator code and both month bounds.
                // Otherwise a single message asks for a collaborator and a month.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(
                    strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter)) > 0 &&
                    !this.ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter
                    .vDateDebutMonthForAffecter) &&
                    !this.ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter
                    .vDateFinMonthForAffecter))
                {
                    // Renseigner le message dans le cas de traitement effectué pour un collaborateur
                    szTexte = "du collaborateur ";

                    // Traitement pour ouvrir la base SqlServer
                    this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                        strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI,
                        BillingCore.Database.EnumAffDialogException.No,
                        BillingCore.Database.EnumEndPrgException.No);

                    // The record is looked up by code, inside its own open and close of the
                    // connection, only to put the name and code in the message.
                    clsTabCollaborateur.vszColCodeCollabo =
                        strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(
                        strPlannCollPriberelArg.strArg, clsTabCollaborateur);

                    // Traitement pour fermer la base SqlServer
                    this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

                    // finaliser szTexte    
                    szTexte += ClassesDAO.Library.szRenvChaineWith2Chaines(
                        clsTabCollaborateur.vszColNomCollabo, clsTabCollaborateur.vszColCodeCollabo) + "\r\n";

                    // The period in the question uses the same two month bounds that the load
                    // query uses.
                    szTexte = szTexte + "sur la période du " +
                    ClassesDAO.Library.szRenvoieDatePourExportCoala(
                        strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter);

                    szTexte = szTexte + " au " +
                    ClassesDAO.Library.szRenvoieDatePourExportCoala(
                        strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter) + Strings.Space(1) + "?";

                    // The question states that only activities not yet moved to time entry are
                    // reported; the collaborator is picked after the user confirms.
                    szMessErr = "Voulez-vous reporter les activités \r\n" + szTexte + "\r\n";
                    szMessErr += "Vous choisirez le collaborateur sur lequel\r\n";
                    szMessErr += "les activités du planning non basculées en saisie\r\n";
                    szMessErr += "des temps seront reportées.";
                    // The report runs only when bDialogMess returns true, which is the Yes answer;
                    // Yes is the default button here.
                    if (ClassesDAO.Library.bDialogMess(true, szMessErr,
                                "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == true)
                    {
                        // True only when at least one row was reported.
                        if (bReporterActivitesDatasInGridForAffecterTempsPriberel05ForForm
                            (ref strGridGenerFormArg, ref strPlannCollPriberelArg))
                        {
                            bTraitementCorrect = true;
                        }
                    }

                    // Finaliser le texte concernant le nombre d'activités reportées
                    if (strPlannCollPriberelArg.lNbreActivites > 0)
                    {
                        // A count of 1 gets a singular sentence and a larger count a numeric
                        // prefix: 3 gives '3 activités ont été reportées.' A count of 0 or less
                        // gives the 'Aucune' sentence.
                        if (strPlannCollPriberelArg.lNbreActivites == 1)
                        {
                            szMessErr = "Une activité a été reportée.";
                        }
                        else
                        {
                            szMessErr = Convert.ToString(strPlannCollPriberelArg.lNbreActivites) +
                                        " activités ont été reportées.";

                        }
                    }
                    else
                    {
                        szMessErr = "Aucune activité n'a été reportée.";
                    }
                    // Shown on every path through this branch, including after the user declined.
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr,
                                "Sage Gestion Cabinet Experts");
                }
                else
                {
                    szMessErr = "Sélectionner un collaborateur et un mois.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr,
                                "Sage Gestion Cabinet Experts");
                }
            }
            else
            {
                // Shown when neither rights flag is set; nothing else is done.
                szMessErr = "Vous n'avez pas les droits pour lancer ce traitement.\r\n";
                szMessErr += "Il faut être administrateur des budgets des temps / planning ou\r\n";
                szMessErr += "manager ou responsable d'équipe.";
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr,
                            "Sage Gestion Cabinet Experts");
            }

            // Fin de fonction
            return bTraitementCorrect;
        }
        #endregion ******************* FIN bTraiterLignesInGridForReporterTempsPriberel05ForForm *******************


        // Fonction pour remettre les valeurs d'origine sur la structure spécifique strOneLineModifLigPriberelDet
        #region ******************* RemettreOldValuesOnStruModifLigPriberelDet *******************
        public void RemettreOldValuesOnStruModifLigPriberelDet(
            ref StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDetArg)
        {
            // Nouvelles valeurs en cours de modif remises à l'identique à l'origine
            strOneLineModifLigPriberelDetArg.szLibelleActiviteNewFrm = 
                strOneLineModifLigPriberelDetArg.szLibelleActiviteOldFrm;
            // Eleven New fields are reset from their Old copies. When the caller then writes the
            // structure back to the grid, the row shows its values as loaded again.
            strOneLineModifLigPriberelDetArg.szLibellePeriodiciteNewFrm =
                strOneLineModifLigPriberelDetArg.szLibellePeriodiciteOldFrm;
            strOneLineModifLigPriberelDetArg.szNomCollaborateurNewFrm =
                strOneLineModifLigPriberelDetArg.szNomCollaborateurOldFrm;
            strOneLineModifLigPriberelDetArg.vlNombreMinutesNewFrm = 
                strOneLineModifLigPriberelDetArg.vlNombreMinutesOldFrm;
            strOneLineModifLigPriberelDetArg.vlQuantiemeNewFrm =
                strOneLineModifLigPriberelDetArg.vlQuantiemeOldFrm;
            strOneLineModifLigPriberelDetArg.vDateDebutBudgetNewFrm =
                strOneLineModifLigPriberelDetArg.vDateDebutBudgetOldFrm;
            strOneLineModifLigPriberelDetArg.vDateFinBudgetNewFrm =
                strOneLineModifLigPriberelDetArg.vDateFinBudgetOldFrm;
            strOneLineModifLigPriberelDetArg.vMoisAffectationNewFrm =
                strOneLineModifLigPriberelDetArg.vMoisAffectationOldFrm;
            strOneLineModifLigPriberelDetArg.szCodeProduitNewFrm =
                strOneLineModifLigPriberelDetArg.szCodeProduitOldFrm;
            strOneLineModifLigPriberelDetArg.szCodeCollaboNewFrm =
                strOneLineModifLigPriberelDetArg.szCodeCollaboOldFrm;
            // The periodicity key is reset together with its label, so both parts of the pair
            // checked by bTesterDatasOneLineModifPriberel02 come from the same original.
            strOneLineModifLigPriberelDetArg.vlNoEnregMbuNewFrm =
                strOneLineModifLigPriberelDetArg.vlNoEnregMbuOldFrm;
        }
        #endregion ******************* FIN RemettreOldValuesOnStruModifLigPriberelDet *******************
        


        // Fonction pour transférer les données du tableau généric dans la structure spécifique strLignePriberelDet
        #region ******************* TransfertOneLineOnStruPlannCollPriberel02DataGrid *******************
        public void TransfertOneLineOnStruPlannCollPriberel02DataGrid(ref StruGridGenerForm strGridGenerFormArg,
            ref StruOneLinePlannCollPriberel02 strOneLinePlannCollPriberel02Arg, int lRowIndexArg)
        {
            // Reads one grid row into the structure by fixed column index. It is the reverse of
            // the load and of TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid, and each
            // button handler calls it first with strGridGenerFormArg.lIndiceLigne.
            strOneLinePlannCollPriberel02Arg.vszCodeCollaboBua = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value, true);
            strOneLinePlannCollPriberel02Arg.vszCodeDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value, true);
            // Dates are rebuilt from their displayed text: column 0 holds the edited date and
            // column 25 its reference copy.
            strOneLinePlannCollPriberel02Arg.vDate = ClassesDAO.Library.vRenvoieDateWithStringWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value);
            strOneLinePlannCollPriberel02Arg.vDateOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[25].Value);
            strOneLinePlannCollPriberel02Arg.vszNomDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value, true);
            strOneLinePlannCollPriberel02Arg.vszLibelleActivite = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value, true);

            // Displayed time text is normalised by szRenvoieHeureHHMMWithObject and then converted
            // to a minute count, so start, end and total fields all hold minutes.
            strOneLinePlannCollPriberel02Arg.vlHeureDebut = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(
                ClassesDAO.Library.szRenvoieHeureHHMMWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value, false, true));
            strOneLinePlannCollPriberel02Arg.vlHeureFin = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(
                ClassesDAO.Library.szRenvoieHeureHHMMWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value, false, true));
            // Keys pass through vszFormateNombreWithSeparateurDecimalWithObject and then
            // vlRenvoieVariantIntegerWithString. The TAC key read here is the one every TAC-or-TAG
            // test in this class checks with lNullZero.
            strOneLinePlannCollPriberel02Arg.vlNoEnregTac = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value), true);
            strOneLinePlannCollPriberel02Arg.vlNoEnregCoaTac =
                ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value), true);
            strOneLinePlannCollPriberel02Arg.vlNoEnregCol = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value), true);
            strOneLinePlannCollPriberel02Arg.vlNoEnregPrd = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[18].Value), true);
            strOneLinePlannCollPriberel02Arg.vlNoEnregMis = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value), true);
            // The cast to bool? unboxes both a bool value and an empty cell; a cell holding any
            // other type would throw InvalidCastException.
            strOneLinePlannCollPriberel02Arg.bActiviteFait = 
                ClassesDAO.Library.bNullBoolean((bool?)strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value);
            strOneLinePlannCollPriberel02Arg.bActiviteFaitOld =
                ClassesDAO.Library.bNullBoolean((bool?)strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value);
            strOneLinePlannCollPriberel02Arg.vszMissionMillesime = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value, true);
            // The three totals of columns 4 to 6 are parsed back to minutes from the text written
            // at load time.
            strOneLinePlannCollPriberel02Arg.vlHeuresBudgetees =
                ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(
                ClassesDAO.Library.szRenvoieHeureHHMMWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value, false, true));

            strOneLinePlannCollPriberel02Arg.vlHeuresAffectees =
                ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(
                ClassesDAO.Library.szRenvoieHeureHHMMWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value, false, true));
            // The reference copy of the assigned time comes from hidden column 26.
            strOneLinePlannCollPriberel02Arg.vlHeuresAffecteesOld =
                ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(
                ClassesDAO.Library.szRenvoieHeureHHMMWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[26].Value, false, true));
            strOneLinePlannCollPriberel02Arg.vlHeuresEcart =
                ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(
                ClassesDAO.Library.szRenvoieHeureHHMMWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value, false, true));

            // The TAG key is read from column 15, which the load fills only for global rows.
            strOneLinePlannCollPriberel02Arg.vlNoEnregTag = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value), true);
            strOneLinePlannCollPriberel02Arg.vlNoEnregCoaTag =
                ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value), true);
        }
        #endregion ******************* FIN TransfertOneLineOnStruPlannCollPriberel02DataGrid *******************


        // Procédure pour ouvrir formulaire de reporter activité annuelle ------------ //
        #region ******************* ClickOnButtonReportInGridForAffectTpsPriberel02ForForm *******************
        public void ClickOnButtonReportInGridForAffectTpsPriberel02ForForm(ref StruGridGenerForm strGridGenerFormArg,
            ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Traitement pour ouvrir la feuille
            var frm = new FrmPriberelPlanning04(ArgumentsDAO, ClassesDAO);

            // The clicked row is read into the structure first, so the form receives that row's
            // date, keys, collaborator, file code and activity label.
            TransfertOneLineOnStruPlannCollPriberel02DataGrid(ref strGridGenerFormArg,
                        ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02, strGridGenerFormArg.lIndiceLigne);

            frm.gvDateTacFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vDate;
            frm.gvlNoEnregTacFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac;
            frm.gvlNoEnregTagFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTag;
            frm.gvszCodeCollaboRepPlanFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vszCodeCollaboBua;
            frm.gvszCodeDossierFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vszCodeDossier;
            frm.gvszLibelleActiviteFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vszLibelleActivite;

            // The form is modal; its result flag is copied after it closes, so the caller can read
            // from bActiviteModifOrSupprForTac whether a report was made.
            frm.ShowDialog();
            strPlannCollPriberelArg.bActiviteModifOrSupprForTac = frm.gbReportEffectue;
        }
#endregion ******************* FIN ClickOnButtonReportInGridForAffectTpsPriberel02ForForm *******************


        // Procédure pour renvoyer la requete de chargement table Production pour les d'affectation des temps
        #region ******************* szRenvQryForAffectTpsPriberel02ForForm *******************
        private string szRenvQryForAffectTpsPriberel02ForForm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Returns the query for the Production rows linked to the current row: by TAC key when
            // that key is positive, otherwise by TAG key, ordered by proDate.
            string szQuery;
        
            // Traitement pour renvoyer la requete de chargement grille    
            szQuery = "Select * From Production As Pro01 ";
            // The inner join keeps only Production rows whose product row exists.
            szQuery += " Inner Join Produits As Prd01 On (Pro01.proNoEnregPrd = Prd01.prdNoEnreg)";
            szQuery += " Where ";
            if (this.ClassesDAO.CopyLibrary.lNullZero(
                strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac) > 0)
            {
                szQuery += "Pro01.proNoEnregTac = ";
                szQuery += this.ClassesDAO.Library.szRenvNbreSQLInteger(
                    strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac, false);
            }
            else
            {
                szQuery += "Pro01.proNoEnregTag = ";
                szQuery += this.ClassesDAO.Library.szRenvNbreSQLInteger(
                    strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTag, false);
            }
            szQuery += " Order By Pro01.proDate";
            return szQuery;
        }
        #endregion ******************* FIN szRenvQryForAffectTpsPriberel02ForForm *******************


        // Procédure pour ouvrir formulaire d'affectation des temps 
        #region ******************* ClickOnButtonSaisieTempsInGridForAffectTpsPriberel02ForForm *******************
        public void ClickOnButtonSaisieTempsInGridForAffectTpsPriberel02ForForm(ref StruGridGenerForm strGridGenerFormArg,
            ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Opens the time-entry form for the clicked row. A task already moved to time entry
            // with no linked Production row gets a message and no form.
            var frm = new FrmGridGener04(ArgumentsDAO, ClassesDAO);
            bool bTraitementCorrect;
            bool bBasculeSaisieTemps;
            var rsProduction = new Recordset();
 
            // Stays true unless the Production check below fails.
            bTraitementCorrect = true;
            TransfertOneLineOnStruPlannCollPriberel02DataGrid(ref strGridGenerFormArg,
                        ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02, strGridGenerFormArg.lIndiceLigne);

            // test sur la bascule de la ligne de planning en saisie des temps
            LoadTacOrTagOnStruPlannCollPriberelForAffectTpsPriberel02(ref strPlannCollPriberelArg);
            // The stored time-entry flag is read from the TAC or TAG record, using the same key
            // test as the loader.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac) != 0)
            {
                bBasculeSaisieTemps = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                    strPlannCollPriberelArg.strTac.viTacSaisieTemps);
            }
            else
            {
                bBasculeSaisieTemps = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                    strPlannCollPriberelArg.strTag.viTagSaisieTemps);
            }
            // Production rows are counted only for tasks already moved to time entry; a task not
            // yet moved opens the form directly.
            if (bBasculeSaisieTemps == true)
            {
                this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                    strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI,
                    BillingCore.Database.EnumAffDialogException.No,
                    BillingCore.Database.EnumEndPrgException.No);

                this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsProduction,
                         szRenvQryForAffectTpsPriberel02ForForm(ref strPlannCollPriberelArg),
                         strPlannCollPriberelArg.strArg);
                // A count of 0 means no Production row is linked to the task, which stops the form
                // from opening.
                if (rsProduction.RecordCount == 0)
                {
                    string szMessErr = "La tache est transférée en saisie des temps et aucune\r\n";
                    szMessErr += "ligne de temps en facturation ne lui est affectée.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr,
                                "Sage Gestion Cabinet Experts");
                    bTraitementCorrect = false;                                        
                }
                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            }
            if (bTraitementCorrect == true)
            {
                // The form receives the treatment type and whether the keys refer to a TAC or a
                // TAG record; both keys are passed, one of them empty.
                frm.gszTypeTraitement = "TACHE_COLL_SAISIE_TEMPS";
                if (this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac) != 0)
                {
                    frm.gszOrigDataFrm = "TAC";
                }
                else
                {
                    frm.gszOrigDataFrm = "TAG";
                }
                frm.gvlNoEnregTacFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac;
                frm.gvlNoEnregTagFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTag;
                frm.gvlNoEnregAnpFrm = null;
                frm.gvlNoEnregColFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregCol;
                frm.gvlNoEnregPrdFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregPrd;
                frm.gvlNoEnregMisFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregMis;
                // Minutes for the form: for a TAC row, end minus start, so a start of 840 and an
                // end of 930 minutes give 90; for a TAG row, the assigned minutes.
                if (this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac) != 0)
                {
                    frm.gvlNbreMinutesFrm = ClassesDAO.CopyLibrary.lNullZero(
                        strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlHeureFin) -
                        ClassesDAO.CopyLibrary.lNullZero(
                        strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlHeureDebut);
                }
                else
                {
                    frm.gvlNbreMinutesFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlHeuresAffectees;
                }
                frm.gvDateFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vDate;
                frm.gszLibelleActiviteFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vszLibelleActivite;

                // Modal form; gbLignesModifiees is copied into bActiviteModifOrSupprForTac once it
                // closes.
                frm.ShowDialog();
                strPlannCollPriberelArg.bActiviteModifOrSupprForTac = frm.gbLignesModifiees;
            }
        }
#endregion ******************* FIN ClickOnButtonSaisieTempsInGridForAffectTpsPriberel02ForForm *******************


        // Fonction pour modifier le commentaire sur la ligne de planning 
        #region ******************* ClickOnButtonCommentaireInGridForAffectTpsPriberel02ForForm *******************
        public void ClickOnButtonCommentaireInGridForAffectTpsPriberel02ForForm(ref StruGridGenerForm strGridGenerFormArg,
            ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Opens the comment form for the clicked row. Only the TAC-or-TAG origin and the two
            // keys are passed; every other form input is set to null.
            var frm = new FrmPriberelPlanning03(ArgumentsDAO, ClassesDAO);
       
            TransfertOneLineOnStruPlannCollPriberel02DataGrid(ref strGridGenerFormArg,
                        ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02, strGridGenerFormArg.lIndiceLigne);
            // Same TAC-or-TAG test as the other handlers decides the origin passed to the form.
            if (this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac) != 0)
            {
                frm.gszOrigDataFrm = "TAC";
            }
            else
            {
                frm.gszOrigDataFrm = "TAG";
            }
            frm.gvlNoEnregTacFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac;
            frm.gvlNoEnregTagFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTag;
            frm.gvlNoEnregAnpFrm = null;
            frm.gvlNoEnregPrdFrm = null;
            frm.gvlNoEnregColFrm = null;
            frm.gvlNoEnregPamFrm = null;
            frm.gvlNoEnregBuaFrm = null;
            frm.gvlNoEnregBagFrm = null;
            frm.gvlNoEnregMisFrm = null;
            frm.gvlNbreMinutesFrm = null;
            frm.gvDateFrm = null;
            frm.gszLibelleActiviteFrm = null;

            // Modal form; its gbLigneModifiee flag is copied into bActiviteModifOrSupprForTac
            // after it closes.
            frm.ShowDialog();
            strPlannCollPriberelArg.bActiviteModifOrSupprForTac = frm.gbLigneModifiee;
        }
#endregion ******************* FIN ClickOnButtonCommentaireInGridForAffectTpsPriberel02ForForm *******************


        // Fonction pour supprimer une ligne de planning 
        #region ******************* ClickOnButtonSupprimerInGridForAffectTpsPriberel02ForForm *******************
        public void ClickOnButtonSupprimerInGridForAffectTpsPriberel02ForForm(ref StruGridGenerForm strGridGenerFormArg,
            ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Cancels the planning of the clicked row's TAC record after two checks: the record
            // must not be in time entry, and the user must confirm. The checks chain through
            // bTraitementCorrect so a failure skips the rest, and the connection opened at the
            // start is closed at the end on every path.
            string szMessErr, szQuery;
            bool bTraitementCorrect;

            bTraitementCorrect = true;
        
            // Traitement pour transférer les données du tableau généric dans la structure spécifique strLignePriberelDet
            TransfertOneLineOnStruPlannCollPriberel02DataGrid(ref strGridGenerFormArg,
                ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02, strGridGenerFormArg.lIndiceLigne);
           
            // Traitement pour ouvrir la base SqlServer
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI,
                BillingCore.Database.EnumAffDialogException.No,
                BillingCore.Database.EnumEndPrgException.No);

            // The record is fetched by the TAC key just read from the row, so its time-entry flag
            // comes from the database, not from the grid.
            strPlannCollPriberelArg.strTac.vlTacNoEnreg = strPlannCollPriberelArg.strOneLinePlannCollPriberel02.vlNoEnregTac;
            ClassesDAO.RechEnregTables.bRechEnregTableTachesCollaborateurs(strPlannCollPriberelArg.strArg,
                strPlannCollPriberelArg.strTac);
            // A record already in time entry ends the processing with a message, before the user
            // is asked anything.
            if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTac.viTacSaisieTemps) == true)
            {
                szMessErr = "Cette activité a été basculée en Saisie des temps,\r\n";
                szMessErr += "il n'est plus possible de la modifier.";
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMessErr,
                            "Sage Gestion Cabinet Experts");
                // Fonction de fin
                bTraitementCorrect = false;
            }
            if (bTraitementCorrect == true)
            {
                szMessErr = "Etes-vous sûr d'annuler la planification de cette tâche ?";
                // No is the default button, and any answer other than Yes stops here without
                // touching the database.
                if (this.ClassesDAO.Library.bDialogMess(true, szMessErr,
                            "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No) == false)
                {
                    // Fonction de fin
                    bTraitementCorrect = false;
                }
            }
            if (bTraitementCorrect == true)
            {
                // Requete pour la suppression de la tâche planning
                szQuery = "EXECUTE procGIDeleteOneEnregInTacOrTagAndCoa ";
                // The statement is the procedure name followed by the TAC key and two values built
                // from iRenvIntegerWithBoolean(true); the last of the three is formatted with
                // false as the second argument instead of true.
                szQuery += this.ClassesDAO.Library.szRenvNbreSQLInteger(
                    strPlannCollPriberelArg.strTac.vlTacNoEnreg, true);
                // suppression des lignes dans TachesCollaborateursAnalytique
                szQuery += this.ClassesDAO.Library.szRenvNbreSQLInteger(
                    this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
                // suppression du lien de la fiche budget
                szQuery += this.ClassesDAO.Library.szRenvNbreSQLInteger(
                    this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                // The statement runs on the connection opened at the start of the method.
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQuery,
                    strPlannCollPriberelArg.strArg.strTbaSql, 
                    BillingCore.Database.EnumAffDialogException.No,
                    BillingCore.Database.EnumEndPrgException.No,
                    EnumQUOTED_IDENTIFIER.No);

                // Traitement pour mettre à jour temps traité modifiée (synthèse 02)
                strPlannCollPriberelArg.bActiviteModifOrSupprForTac = true;
            }

            // Traitement pour fermer la base SqlServer
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }
#endregion ******************* FIN ClickOnButtonSupprimerInGridForAffectTpsPriberel02ForForm *******************


        // Procédure sur changement de style sur les cellules des button
        //--------------------------------------------------------------
        #region ******************* dtgAffTpsPlannCollaboPriberel_CellFormatting *******************
        public void dtgAffTpsPlannCollaboPriberel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) 
        {
            // Handles CellFormatting for the grid: each cell of columns 10 to 14 gets its column's
            // tooltip, so the hint shows over the cell as well as over the header.
            CustomDataGridView objDataGridView = (CustomDataGridView)sender;
            // Events for the header row come with RowIndex -1 and are skipped, since Rows[-1] does
            // not exist.
            if (e.RowIndex < 0)
                return;

            // The five cases do the same thing; other columns get no tooltip from this handler.
            switch (e.ColumnIndex)
            {
                case 12:
                    objDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = 
                        objDataGridView.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 13:
                    objDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = 
                        objDataGridView.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 14:
                    objDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = 
                        objDataGridView.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 10:
                    objDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = 
                        objDataGridView.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 11:
                    objDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = 
                        objDataGridView.Columns[e.ColumnIndex].ToolTipText;
                    break;
            }
        }
        #endregion ******************* FIN dtgAffTpsPlannCollaboPriberel_CellFormatting *******************


        // Procédure pour rafraichir la grille de consultation des budgets
        //------------------------------------------------------
        #region ******************* ReaffCalcTableauActivitesPlanifiees *******************
        public void ReaffCalcTableauActivitesPlanifiees(ref StruGridGenerForm strGridGenerFormArg,
                            ref StruPlannCollPriberel strPlannCollPriberelArg, bool bRecalcIfPriberelGlobalArg)
        {
            // Traitement pour rechercher les activités, timecheckings, temps des collaborateurs et les budgets des collaborateurs
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.szCodeCollaboBua)) > 0 &&
                !this.ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateDebutBua) &&
                !this.ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateFinBua))
            {
                // Reloads the grid only when a collaborator code and both budget dates are set;
                // otherwise the method does nothing. When bRecalcIfPriberelGlobalArg is true and
                // the global view is shown, the global rows are first rebuilt through
                // BudgetsActivites04, and only then is the grid reloaded.
                StruEtatBudget clsStruEtatBudget = new StruEtatBudget(this.ArgumentsDAO, this.ClassesDAO);

                // Traitement pour initialiser
                clsStruEtatBudget.Initialize();

                // matricule changé
                clsStruEtatBudget.RensStruFiltrePrcp01(ref strPlannCollPriberelArg.strArg, true, false);

                // Recalculation runs only for the global view; the detailed view reloads straight
                // from TachesCollaborateurs.
                if (bRecalcIfPriberelGlobalArg == true && strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter == true)
                {
                    // Traitement pour initialiser
                    clsStruEtatBudget.Initialize();

                    // matricule changé
                    clsStruEtatBudget.RensStruFiltrePrcp01(ref strPlannCollPriberelArg.strArg, true, false);
                    // The recalculation works on the same strPlannCollPriberelArg, so any state it
                    // changes is what the reload below sees.
                    ClassesDAO.BudgetsActivites04.LancerRemplirTableTbaWithBuaAndTagWithStruPlannCollPriberel(
                        ref strPlannCollPriberelArg, ref clsStruEtatBudget, "TAC_TAG", false, true);
                }

                // Traitement pour charger la grille
                ChargerGridForAffectTpsPriberel02ForForm(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
            }
        }
        #endregion ******************* FIN ReaffCalcTableauActivitesPlanifiees *******************

        #endregion ******************* METHODES PRIVEES *******************
        ////////////////////////////////////////////////////////////////////////////////
        //FIN METHODES PRIVEES -----------------------------------------------------////
        ////////////////////////////////////////////////////////////////////////////////
    }
}
