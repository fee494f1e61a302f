/*
 * Handles edits in the budget-model grid where each row holds one collaborator's 48 monthly minute
 * counts, a cumulative total, a day of month and a periodicity. Cell validation copies the grid
 * row into strOneLineModPriberelGlob, compares it with its stored Old values and sends the change
 * to a handler chosen by column. A month or day edit re-runs the line check. A total edit can open
 * the periodicity chooser and run a stored procedure that recomputes the row, after which New
 * values become the new Old baseline. Adding a row asks for a collaborator first; deleting removes
 * the database record and then the grid row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ADODB;
using CalneLia.BillingCore.Database;

using BillingDAO.Forms;

using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;

namespace BillingDAO.Budgets
{
    public partial class ModelesBudgets04
    {

        //===================================================
        private void RemettreOldValuesOnStruOneLineModelePriberelGlobal(ref StruOneLineModPriberelGlob strOneLineModPriberelGlobArg)
        {
            // Copies every Old field back into its New twin: the 48 monthly minute counts, then
            // the collaborator code, cumulative minutes, day of month, periodicity record number,
            // GUID and code. The struct comes in by ref, so the caller's copy is changed in place.
            // Together with SetNewValuesToOldValuesOnStruOneLineModPriberelGlob it forms a pair:
            // that method sets the baseline, and this one returns to it when an edit is rejected.
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew01 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld01;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew02 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld02;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew03 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld03;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew04 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld04;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew05 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld05;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew06 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld06;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew07 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld07;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew08 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld08;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew09 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld09;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew10 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld10;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew11 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld11;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew12 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld12;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew13 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld13;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew14 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld14;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew15 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld15;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew16 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld16;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew17 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld17;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew18 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld18;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew19 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld19;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew20 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld20;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew21 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld21;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew22 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld22;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew23 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld23;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew24 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld24;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew25 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld25;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew26 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld26;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew27 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld27;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew28 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld28;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew29 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld29;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew30 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld30;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew31 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld31;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew32 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld32;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew33 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld33;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew34 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld34;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew35 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld35;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew36 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld36;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew37 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld37;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew38 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld38;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew39 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld39;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew40 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld40;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew41 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld41;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew42 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld42;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew43 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld43;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew44 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld44;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew45 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld45;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew46 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld46;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew47 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld47;
            strOneLineModPriberelGlobArg.vlNbreMinMoisNew48 = strOneLineModPriberelGlobArg.vlNbreMinMoisOld48;
            // Restoring the collaborator code with the minutes keeps the whole row tied to the
            // collaborator it had when the baseline was taken.
            strOneLineModPriberelGlobArg.szCodeCollaboNew = strOneLineModPriberelGlobArg.szCodeCollaboOld;
            strOneLineModPriberelGlobArg.vlNbreMinutesCumulNew = strOneLineModPriberelGlobArg.vlNbreMinutesCumulOld;
            strOneLineModPriberelGlobArg.vlQuantiemeNew = strOneLineModPriberelGlobArg.vlQuantiemeOld; 
            strOneLineModPriberelGlobArg.vlNoEnregMbuNew = strOneLineModPriberelGlobArg.vlNoEnregMbuOld;
            strOneLineModPriberelGlobArg.szRefGuidMbuNew = strOneLineModPriberelGlobArg.szRefGuidMbuOld;
            // After this line the structure matches its baseline in each restored field, so
            // bLigneModifieeForModelePriberelGlobDataGrid should see no change on these fields
            // until the user edits again.
            strOneLineModPriberelGlobArg.szCodePeriodiciteNew = strOneLineModPriberelGlobArg.szCodePeriodiciteOld;
        }


        //===================================================
        private void AfterValidatedOnMoisOrQuantieme(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg)
        {
            //---Controle de la saisie de la ligne
            bTesterOneLineForForBudgetGlobalMod01(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, true);
        }


        //===================================================
        private void AppelChoixPeriodiciteForPriberelModeleGlobal (ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg, int iColumnIndexArg)
        {
            //---Ouverture de la fenetre de choix de la periodicite
            FrmChoixPeriodicitePRIBEREL01 FrmChoixPeriodicitePRIBEREL01 = new FrmChoixPeriodicitePRIBEREL01 (ArgumentsDAO, ClassesDAO);
            // ShowDialog is modal, so the code below runs only after the chooser closes, and the
            // chosen record number can then be read from gvlMbuNoEnregResFrm.
            FrmChoixPeriodicitePRIBEREL01.ShowDialog();
            // This row object is sent to the lookup with only its record number set, and the
            // lookup fills in the remaining periodicity fields read below.
            TablePeriodicite tblPeriodicite = new TablePeriodicite();

            //---Si il y a un resultat en retour, on recherche la periodicite de l'enregistrement selectionne
            if (ClassesDAO.CopyLibrary.lNullZero(FrmChoixPeriodicitePRIBEREL01.gvlMbuNoEnregResFrm) != 0)
            {
                // The connection is opened only when a periodicity was chosen. A cancelled chooser
                // leaves the structure and the grid as they were.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                tblPeriodicite.vlMbuNoEnreg = FrmChoixPeriodicitePRIBEREL01.gvlMbuNoEnregResFrm;
                // The lookup is by record number. Its boolean result is ignored, so the fields
                // copied below are whatever tblPeriodicite holds after the call.
                ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strModeleBudgetArg.strArg, tblPeriodicite);
                // The connection is closed before the structure and grid are updated, because the
                // steps below need no database access.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
                // A weekly periodicity clears the day of month to null, since a day-of-month value
                // does not apply to a weekly schedule.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tblPeriodicite.viMbuPeriodiciteHebdomadaire))
                {
                    // Only the New value is cleared. The Old value stays, so the line still counts
                    // as changed when compared with its baseline.
                    strModeleBudgetArg.strOneLineModPriberelGlob.vlQuantiemeNew = null;
                }
                // Code, label, record number and GUID are all taken from the same record, so the
                // four New fields stay consistent with each other.
                strModeleBudgetArg.strOneLineModPriberelGlob.szCodePeriodiciteNew = tblPeriodicite.vszMbuCodePeriodicite;
                strModeleBudgetArg.strOneLineModPriberelGlob.szLibellePeriodiciteNew = tblPeriodicite.vszMbuLibellePeriodicite;
                // vlNoEnregMbuNew is later passed to the recompute procedure, so the choice made
                // here sets the periodicity that procedure applies.
                strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregMbuNew = tblPeriodicite.vlMbuNoEnreg;
                strModeleBudgetArg.strOneLineModPriberelGlob.szRefGuidMbuNew = tblPeriodicite.vszMbuGuid;

                //---Transfert de la structure des valeurs ne3f de la ligne du tableau de recapitulatif du budget global dans le dataGrid correspondant 
                TransfertStruOneLineModelePriberelGlobOnOneLineDataGridPeriodiciteNew(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
            }
        }


        //===================================================
        private void ApresModifNbreHeuresCumulPriberelModeleGlobal(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg, int iColumnIndexArg, bool bAppelChoixPeriodiciteIfNullArg)
        {
            // Holds the EXECUTE statement first and then the reload query, which reuse the same
            // variable one after the other.
            string szRequete;
            string szMsg;
            bool bValid;
            // Becomes the 0/1 flag passed as the second-to-last procedure argument. It stays false
            // unless the confirmation dialog runs.
            bool bActionConfirm = false;
            // Nullable because the cumulative minutes in the structure can be null; it stays null
            // on every path that stops before the dialog.
            int? lBudgetTotalForPrologation;

            // bValid becomes false if no periodicity can be obtained or if the line check fails;
            // either way nothing is written to the database.
            lBudgetTotalForPrologation = null;
            bValid = true;

            //---Choix de la periodicite est vide, appel de l'ecran de choix de la periodicite
            if ((ClassesDAO.CopyLibrary.szNullVide(strModeleBudgetArg.strOneLineModPriberelGlob.szCodePeriodiciteNew) == "") && (bAppelChoixPeriodiciteIfNullArg == true))
            {
                // Runs only if the periodicity code is empty and the caller allows it. Cell
                // validation passes true, so a new total on a row with no periodicity opens the
                // chooser first.
                AppelChoixPeriodiciteForPriberelModeleGlobal(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, iColumnIndexArg);
            }

            //---Choix de la periodicite est vide, on revient dans la saisie en cours en laissant le focus sur le grid 
            if ((bValid == true) && (ClassesDAO.CopyLibrary.szNullVide(strModeleBudgetArg.strOneLineModPriberelGlob.szCodePeriodiciteNew) == ""))
            {
                // A cancelled or skipped chooser leaves the code empty. Stopping here means the
                // procedure is never sent a row without a periodicity record number.
                bValid = false;
            }

            //---Controle prealables avant de lancer la procedure de modification en serie des heures prolongees
            if (bValid == true)
            {
                //---Confirmation de la repercution du nb d'hres sur la durere du budget prolonge
                szMsg = "Voulez-vous répartir le nombre d'heures total sur la durée du budget prolongé de 4 mois ?";
                // Yes is the default button. The answer is kept as the 0/1 flag the stored
                // procedure receives.
                if (ClassesDAO.Library.bDialogMess(true, szMsg, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    // The two branches set bActionConfirm in opposite ways, so changing this
                    // mapping changes the flag value the procedure sees.
                    bActionConfirm = false;
                }
                else
                {
                    bActionConfirm = true;
                }


                //---Memorisation du nombre d'heures que l'on souhaite prolonger
                lBudgetTotalForPrologation = strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinutesCumulNew;

                //---Remise a jour de la structure strOneLineModPriberelGlobArg pour prise en compte data source de la ligne du grid en cours
                if (!bTesterOneLineForForBudgetGlobalMod01(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, false))
                {
                    // The total was saved in lBudgetTotalForPrologation before the line check, so
                    // the value sent to the procedure is the one the user entered, whatever the
                    // check does to the structure.
                    bValid = false;
                }
            }

            //---La saisie est correcte, on lance la procedure de prolongation
            if (bValid == true)
            {
                // One connection serves both the procedure call and the reload of the recomputed
                // row, and it is closed at the end of this block.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                // The grid type picks which stored procedure recomputes the row. One procedure is
                // for budget grids and one for engagement-letter grids.
                switch (strModeleBudgetArg.enumTypeGridForModele)
                {
                    case EnumTypeGridForModele.clGrdBudgetGlobalPriberel:
                        // The trailing space separates the procedure name from the first argument
                        // appended below.
                        szRequete = "EXECUTE procGILancerAfterModifHeuresCumulBudgGlobalModeleBudget ";
                        break;

                    case EnumTypeGridForModele.clGrdBudgetGlobalLettMiss:
                        szRequete = "EXECUTE procGILancerAfterModifHeuresCumulActPrevGlobalModeleBudget ";
                        break;

                    default:
                        // Any other grid type leaves the statement empty, and the arguments are
                        // then appended to an empty string.
                        szRequete = "";
                        break;
                }
                // Argument order must match the procedure's parameter list: user id, application
                // code, collaborator code, model code, constant 1, periodicity record number,
                // total minutes, record number vlNoEnregTbe, confirmation flag, constant 0.
                szRequete += ClassesDAO.Library.szRenvChaineSQL((strModeleBudgetArg.strArg.GetUserIdCoalaFrm()), true);
                szRequete += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.szCodeAppliForPriberelGlob, true);
                szRequete += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strOneLineModPriberelGlob.szCodeCollaboNew, true);
                szRequete += ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, true);
                // A fixed 1 is sent in fifth position on every call from this method.
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger((1), true);
                // This is the periodicity record number obtained from the chooser or already
                // present on the row.
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregMbuNew, true);
                // The total captured before the line check. If it is null, the helper receives a
                // null int.
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger((lBudgetTotalForPrologation), true);
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregTbe, true);
                // The confirmation answer is turned into an integer here so it can be sent as a
                // numeric argument.
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger((ClassesDAO.Library.iRenvIntegerWithBoolean(bActionConfirm)), true);
                // This is the only helper called with false, so it is the one that ends the
                // argument list.
                szRequete += ClassesDAO.Library.szRenvNbreSQLInteger((ClassesDAO.Library.iRenvIntegerWithBoolean(false)), false);

                // Exceptions raise a dialog and end the program, so the reload below runs only
                // after the procedure call succeeds.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strModeleBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

                // The query reads back the row the procedure just recomputed, so the grid shows
                // the values the server produced and not the local ones.
                szRequete = szRenvQryForTableauGeneriqueForModelePriberelDetForModele(ref strModeleBudgetArg, ref strGestionModeleArg, false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strModeleBudgetArg.rcdMod, szRequete, strModeleBudgetArg.strArg);
                // If the query returns no records, the structure keeps its local values and the
                // grid is not refreshed here. The caller still pushes the structure to the grid
                // after this method.
                if (strModeleBudgetArg.rcdMod.RecordCount > 0)
                {
                    strModeleBudgetArg.rcdMod.MoveFirst();
                    // lIndiceLigne tells the record-to-structure transfer which grid line it is
                    // filling.
                    strModeleBudgetArg.lIndiceLigne = lRowIndexArg;
                    TransfertOneEnregRcdOnStruOneLineModPriberelGlobMinutesNew(ref strModeleBudgetArg, ref strGestionModeleArg);

                    // The recomputed values become the new baseline, so a later zero total
                    // restores these values and not the ones from before the procedure ran.
                    SetNewValuesToOldValuesOnStruOneLineModPriberelGlob(ref strModeleBudgetArg.strOneLineModPriberelGlob);
                    TransfertStruOneLineModelePriberelGlobOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg,lRowIndexArg);
                }
                // The recordset is closed on both paths before the connection it depends on is
                // closed.
                strModeleBudgetArg.rcdMod.Close();

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
            }
        }

        //*******************************************************************
        // Appele de la fonction de controle sur la cellule saisie
        public void dtgViewForActivitesPriberelGlobalModCellValidated01(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg, int lRowIndexArg, int iColumnIndexArg)
        {
            // Starts true and becomes false only when the row does not differ from its Old values.
            // An unchanged row skips every handler below.
            bool bValid = true;

            //---Transfere des valeurs de la ligne correspondante du grid dans la structure globale
            TransfertOneLineOnStruOneLineModelePriberelGlobDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);

            //---Test si la ligne de l'enregistrement est modifiee
            if (!bLigneModifieeForModelePriberelGlobDataGrid(ref strModeleBudgetArg.strOneLineModPriberelGlob))
            {
                // Editing a cell and leaving it with the same value does not trigger a line check,
                // a dialog or a database call.
                bValid = false;
            }

            if (bValid == true)
            {
                // Columns 1 to 48 are the monthly minute counts, 50 is the cumulative total and 51
                // is the day of month. Column 0, column 49 and any other column do nothing here.
                switch (iColumnIndexArg)
                {
                    // All 48 month columns share one handler, which checks the whole line with
                    // messages enabled and makes no database call.
                    case 1:  // jan
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 2:  // fev
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 3:  // mars
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 4:  // avril
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 5:  // mai
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 6:  // juin
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 7:  // juillet
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 8:  // aout
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 9:  // sept
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 10 : // oct
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 11 : // nov
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 12:  // dec
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 13:  // annee3
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 14:  // annee4
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 15:  // annee5
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 16:  //annee6
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 17:  // annee7
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 18:  // annee8
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 19 : // annee9
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg ,lRowIndexArg);
                        break;
                    case 20 : // annee10
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 21 : // annee11
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 22 : // annee12
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 23 : // annee13
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 24 : // annee14
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 25 : // annee15
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 26 : // annee16
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 27 : // annee17
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 28 : // annee18
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 29:  //annee19
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 30:  // annee20
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 31:  // annee21
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 32:  // annee22
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 33:  // annee23
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 34:  // annee24
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 35:  // annee25
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 36:  // annee26
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 37:  // annee27
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 38:  // annee28
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 39:  // annee29
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 40:  // annee30
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 41:  // annee31
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 42:  // annee32
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 43:  // annee33
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 44:  // annee34
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 45:  // annee35
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 46:  // annee36
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 47:  // annee37
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                    case 48:  // annee38
                        AfterValidatedOnMoisOrQuantieme(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;

                    // The cumulative total starts the recompute flow, except when it is cleared to
                    // zero.
                    case 50:  // Budget global
                        // A zero total, for example when the cell is cleared, is undone: the row
                        // returns to its baseline and the grid shows those values again.
                        if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinutesCumulNew) == 0)
                        {
                            //---On remet la valeur precedente dans les differents tableaux
                            RemettreOldValuesOnStruOneLineModelePriberelGlobal(ref strModeleBudgetArg.strOneLineModPriberelGlob);

                            //---transfert de la structure dans la ligne correspondant du dataGrid
                            TransfertStruOneLineModelePriberelGlobOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        }
                        else
                        {
                            // Passing true lets the periodicity chooser open if the row has none
                            // yet. The grid is refreshed afterwards even when the flow stopped
                            // early, so the displayed row always matches the structure.
                            ApresModifNbreHeuresCumulPriberelModeleGlobal(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, iColumnIndexArg, true);
                            TransfertStruOneLineModelePriberelGlobOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        }
                        break;

                    case 51 : // Quantieme
                        // Caps the day of month at 31: for example, 45 becomes 31, while 15 is
                        // kept. The cap is applied before the value is written back to the grid.
                        if(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlQuantiemeNew) > 31)
                        {
                            // The capped value goes only to the New field, so the grid shows 31
                            // once the transfer below runs.
                            strModeleBudgetArg.strOneLineModPriberelGlob.vlQuantiemeNew = 31 ;
                        }
                        // The grid is refreshed before the line check, so the check and the user
                        // both see the capped value.
                        TransfertStruOneLineModelePriberelGlobOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        // Checks the line with false, as the total flow does, unlike the month
                        // columns, which pass true.
                        bTesterOneLineForForBudgetGlobalMod01(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, false);
                        break;
                }
            }
        }

      
        //*******************************************************************
        // Méthodes de CRUD de le datatgridview
        //*******************************************************************

        //
        // Méthode d'ajout nouvelle ligne à l'affichage
        public bool bAddOneLineInDataGridPriberelWithStruOneLineModPriberelGlob(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // Index of the row just appended. It is used to fill that row and move focus to it.
            int lIndexLigne;
            // The return value tells the caller whether the previous line passed its check.
            // Cancelling the collaborator chooser still returns true.
            bool bValid;

            //---Controle du contenu de la ligne precedente pour l'ajout d'une nouvelle ligne
            if (strModeleBudgetArg.grdDataGridBudgetGlobal.Rows.Count > 0)
            {
                // With at least one row, the current row must pass the line check with messages on
                // before a new row can be started. A failure returns false and opens no chooser.
                bValid = bTesterOneLineForForBudgetGlobalMod01(ref strModeleBudgetArg, ref strGestionModeleArg, strModeleBudgetArg.grdDataGridBudgetGlobal.CurrentRow.Index, true);
            }
            else
            {
                // An empty grid has no previous line to check, so adding is always allowed.
                bValid = true;
            }

            if (bValid == true)
            {
                //---Ouverture de la fenetre de choix du collaborateur
                FrmChoixCollabo01 FrmChoixCollabo01 = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
                // The chooser's result holder is reset before it is shown, so a result from an
                // earlier use cannot be read as the new selection.
                FrmChoixCollabo01.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat(); 
                FrmChoixCollabo01.gviGrpColArchiveVpdFrm = (1);
                // The chooser is set so that a collaborator is not required and an undefined
                // collaborator is not offered. Only gbValiderResFrm decides whether a row is
                // added.
                FrmChoixCollabo01.gbCollaboObligatoireVpdFrm = false;
                FrmChoixCollabo01.gbAvecCollaboIndefiniVpdFrm = false;
                FrmChoixCollabo01.ShowDialog();

                //---Ajout d'une nouvelle ligne
                if (FrmChoixCollabo01.gbValiderResFrm)
                {
                    // The shared structure is reset first, so no month, total or periodicity
                    // values carry over from the row edited before.
                    strModeleBudgetArg.strOneLineModPriberelGlob.Initialize();
                    strModeleBudgetArg.grdDataGridBudgetGlobal.Rows.Add();
                    // Passing None matches any row state, so this returns the index of the last
                    // row in the collection, the one just added.
                    lIndexLigne = strModeleBudgetArg.grdDataGridBudgetGlobal.Rows.GetLastRow(DataGridViewElementStates.None);
                    // Only the collaborator's name and code are filled in; all other fields keep
                    // the values set by Initialize.
                    strModeleBudgetArg.strOneLineModPriberelGlob.szNomCollaboNew = FrmChoixCollabo01.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
                    strModeleBudgetArg.strOneLineModPriberelGlob.szCodeCollaboNew = FrmChoixCollabo01.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;

                    // A new row's baseline is its initial content, so reverting a zero total on it
                    // brings back these starting values.
                    SetNewValuesToOldValuesOnStruOneLineModPriberelGlob(ref strModeleBudgetArg.strOneLineModPriberelGlob);
                    TransfertStruOneLineModelePriberelGlobOnOneLineDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, lIndexLigne);
                    // Moves focus to the new row's first column so the user can start typing in it
                    // at once.
                    DataGridView01.SetCurrentRowAndCurrentCell(ref strModeleBudgetArg.grdDataGridBudgetGlobal, lIndexLigne, 0, true);
                }
            }
            // False means the previous line failed its check. True means either a row was added or
            // the chooser was cancelled.
            return bValid;
        }


        //
        // Méthodes de suppression de la ligne de l'affichage
        //
        public void SuppressionLigModBudgGlobalWithStruOneLineModPriberelGlob(ref StruModeleBudget strModeleBudgetArg, ref StruGestionModele strGestionModeleArg)
        {
            // Confirmation text for the delete prompt.
            string szMsg;

            // Does nothing when the grid has no current row, for example when it is empty, so
            // CurrentRow.Index below is only read when a row exists.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strModeleBudgetArg.grdDataGridBudgetGlobal.CurrentRow))
            {
                szMsg = "Confirmez-vous la suppression de cette ligne ?";
                // Yes is the default button. Answering No leaves both the database and the grid as
                // they were.
                if (ClassesDAO.Library.bDialogMess(true, szMsg, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    // The row is read into the structure first, because the record number used for
                    // deletion, vlNoEnregCmb, comes from that structure.
                    TransfertOneLineOnStruOneLineModelePriberelGlobDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg, strModeleBudgetArg.grdDataGridBudgetGlobal.CurrentRow.Index);
                    // The grid type chooses which table the record is deleted from. Both calls
                    // pass the same vlNoEnregCmb field.
                    switch (strModeleBudgetArg.enumTypeGridForModele)
                    {
                        case EnumTypeGridForModele.clGrdBudgetGlobalPriberel:
                            // Budget grids delete through the Cmb routine of ModelesBudgets03,
                            // called with true as its last argument.
                            ClassesDAO.ModelesBudgets03.SuppressionOneEnregInCmbForModele(ref strModeleBudgetArg, ref strGestionModeleArg, strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregCmb, true);
                            break;

                        case EnumTypeGridForModele.clGrdBudgetGlobalLettMiss:
                            // Engagement-letter grids delete through the Map routine, also keyed
                            // on vlNoEnregCmb.
                            ClassesDAO.ModelesBudgets03.SuppressionOneEnregInMapForModele(ref strModeleBudgetArg, ref strGestionModeleArg, strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregCmb, true);
                            break;
                    }
                    // The grid row is removed after the database call. For a grid type matching
                    // neither case, no deletion is called above, but the row is still removed from
                    // the display.
                    strModeleBudgetArg.grdDataGridBudgetGlobal.Rows.RemoveAt(strModeleBudgetArg.grdDataGridBudgetGlobal.CurrentRow.Index);
                }
            }
        }
    }
}
