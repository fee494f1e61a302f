/*
 * Fills a budget-model grid from a stored procedure's output and handles edits to one row of that
 * grid. The loading method builds the grid columns and opens a SQL Server connection. It then
 * picks a procedure by grid type, runs it with the user, model and application codes, and reads
 * the resulting recordset one record at a time. Each record goes first into the staging struct
 * strOneLineModPriberelGlob and then into a new grid row. The cell-click handler copies the
 * clicked row into the same staging struct, lets the user change it, and writes it back. Two
 * private predicates check a staging line: one validates its data, the other reports whether any
 * Old/New pair differs. strModeleBudgetArg is passed by ref everywhere and carries the grid, the
 * recordset, the connection arguments and the current row index shared by these steps.
 */
using ADODB;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Budgets
{
    public partial class ModelesBudgets04
    {
        //Fonctions
        #region ChargerTableauGeneriqueForPriberelGlob******************
        public void ChargerTableauGeneriqueForModelePriberelGlobForModele
        (ref StruModeleBudget strModeleBudgetArg,
         ref StruGestionModele strGestionModeleArg
        )
        {
            // The columns must exist before any Rows.Add call in the loop below, so this runs
            // before the connection is opened or any data is read.
            CreeColonnesTableauGeneriqueForModelePriberelDet(ref strModeleBudgetArg);

            // Opens the connection described by strArg with the other arguments shown. The close
            // at the end of the method pairs with this call, and everything between uses the same
            // strArg.strTbaSql.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg, 3,
                                       EnumBaseOpened.BaseGI, EnumAffDialogException.No,
                                       EnumEndPrgException.No);

            string lStrSQL;

            //Lancer des procédures stockées
            switch (strModeleBudgetArg.enumTypeGridForModele)
            {
                // For a known grid type, the matching ModelesBudgets03 preparation routine runs
                // first, and only then is the procedure name chosen. Both branches receive the two
                // structs by ref, so anything those routines change is already in place for the
                // column setup and SQL built below.
                case EnumTypeGridForModele.clGrdBudgetGlobalPriberel:
                    ClassesDAO.ModelesBudgets03.AvantListePourBudgetTempsModele(ref strModeleBudgetArg, ref strGestionModeleArg);
                    // The trailing space in the procedure name matters, because the parameter
                    // fragments are appended straight onto this string with no separator of their
                    // own.
                    lStrSQL = $"EXECUTE procGILancerRemplirTbeWithMog ";
                    break;
                case EnumTypeGridForModele.clGrdBudgetGlobalLettMiss:
                    ClassesDAO.ModelesBudgets03.AvantListePourLettreMissionModele(ref strModeleBudgetArg, ref strGestionModeleArg);
                    lStrSQL = $"EXECUTE procGILancerRemplirTbeWithMol ";
                    break;
                default:
                    lStrSQL = $"";
                    break;
            }

            // Sets which month columns are shown, based on the application code and the model code
            // from strMof. This happens before any row is added, so rows are created against the
            // final column layout.
            ClassesDAO.RepartBudgets03.RendreVisibleColonnesMoisRepartPriberelGlobForModele(
                                      ref strModeleBudgetArg.grdDataGridBudgetGlobal,
                                      ref strModeleBudgetArg.strArg,
                                      strModeleBudgetArg.szCodeAppliForPriberelGlob,
                                      strGestionModeleArg.strMof.vszMofCodeModele,
                                      1, 1);
            // Fills the month column headers from the same application and model codes. The
            // literal arguments here match the previous call, plus a trailing false.
            ClassesDAO.RepartBudgets03.RensEnteteNameColonnesMoisRepartPriberelGlobForModele(
                                      ref strModeleBudgetArg.grdDataGridBudgetGlobal,
                                      ref strModeleBudgetArg.strArg,
                                      strModeleBudgetArg.szCodeAppliForPriberelGlob,
                                      strGestionModeleArg.strMof.vszMofCodeModele,
                                      1, 1, false);

            // Parameters are appended in the order the procedure expects: user id, model code,
            // application code, then the integer 1. For the Mog branch, the text starts "EXECUTE
            // procGILancerRemplirTbeWithMog " followed by the four fragments. Only the last
            // fragment is built with false as its boolean flag.
            lStrSQL += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strArg.GetUserIdCoalaFrm(), true);
            lStrSQL += ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, true);
            lStrSQL += ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.szCodeAppliForPriberelGlob, true);
            lStrSQL += ClassesDAO.Library.szRenvNbreSQLInteger(1, false);

            // The procedure is executed on strTbaSql and finishes before the select built next is
            // opened on the same argument set.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(lStrSQL, strModeleBudgetArg.strArg.strTbaSql,
                                   EnumAffDialogException.No, EnumEndPrgException.No,
                                   EnumQUOTED_IDENTIFIER.No
            );

            // lStrSQL is reused for the read query. The query comes from
            // szRenvQryForTableauGeneriqueForModelePriberelDetForModele with its flag set to true.
            lStrSQL = szRenvQryForTableauGeneriqueForModelePriberelDetForModele(ref strModeleBudgetArg, ref strGestionModeleArg, true);
            // Opens the recordset into strModeleBudgetArg.rcdMod, which the transfer routines read
            // from while the loop advances it.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strModeleBudgetArg.rcdMod, lStrSQL, strModeleBudgetArg.strArg);

            // An empty result skips the loop entirely. The grid then keeps its columns with no
            // data rows, but the recordset and the connection are still closed below.
            if (strModeleBudgetArg.rcdMod.RecordCount > 0)
            {
                // MoveFirst is only called once records are known to exist, so the cursor starts
                // on the first record before the first transfer.
                strModeleBudgetArg.rcdMod.MoveFirst();

                //Boucle de vérification
                bool lbToutlus = false;
                // lIndiceLigne is the grid row index the transfer writes to. It starts at 0 and
                // rises by one per added row, so it lines up with the appended rows only if the
                // grid starts with no rows.
                strModeleBudgetArg.lIndiceLigne = 0;
                // The loop ends only through the EOF branch. For 3 records, rows 0, 1 and 2 are
                // filled, and lIndiceLigne ends at 3.
                while (lbToutlus == false)
                {
                    if (strModeleBudgetArg.rcdMod.EOF == false)
                    {
                        // The row is added first, so the index passed to the transfer refers to an
                        // existing row.
                        strModeleBudgetArg.grdDataGridBudgetGlobal.Rows.Add();
                        // Two steps keep this order: the current record is copied into the staging
                        // struct, then the struct is copied into grid row lIndiceLigne. Swapping
                        // them would write the previous record's values.
                        TransfertOneEnregRcdOnStruOneLineRepartPriberelGlob(ref strModeleBudgetArg, ref strGestionModeleArg);
                        TransfertStruOneLineModelePriberelGlobOnOneLineDataGrid(ref strModeleBudgetArg,
                                                                               ref strGestionModeleArg,
                                                                               strModeleBudgetArg.lIndiceLigne);
                        // MoveNext is what eventually makes EOF true. Without it, the same record
                        // would be added on every pass and the loop would never end.
                        strModeleBudgetArg.rcdMod.MoveNext();
                        strModeleBudgetArg.lIndiceLigne = strModeleBudgetArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        // Setting the flag is the only exit from the loop.
                        lbToutlus = true;
                    }
                }
            }

            //Fermeture du recordset
            strModeleBudgetArg.rcdMod.Close();

            // The connection is closed after the recordset, matching the open at the top of the
            // method.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);

        }

        /// <summary>
        /// Reacts to a click on a cell of the global grid, identified by its row and column index.
        /// Only column 0 (collaborator) and column 49 (cumulative minutes) lead to further action.
        /// Any other column only refreshes the staging struct from the clicked row.
        /// </summary>
        public void AppelFenetresChoixForBudgetGlobalMod01
        (ref StruModeleBudget strModeleBudgetArg,
         ref StruGestionModele strGestionModeleArg,
         int lRowIndexArg,
         int iColumnIndexArg,
         DataGridViewCellMouseEventArgs e
        )
        {

            // Loads the clicked row into the shared staging struct first. The struct may still
            // hold another row's values, and the branches below edit and write back this struct.
            TransfertOneLineOnStruOneLineModelePriberelGlobDataGrid(ref strModeleBudgetArg,
                                                           ref strGestionModeleArg,
                                                                   lRowIndexArg);

            // The cases are raw column indexes, so they must stay in step with the layout built by
            // CreeColonnesTableauGeneriqueForModelePriberelDet.
            switch (iColumnIndexArg)
            {
                //CodeCollabo
                case 0:
                    // A new chooser form is created on each click, receiving this class's
                    // ArgumentsDAO and ClassesDAO.
                    FrmChoixCollabo01 lFrmChoixCollabo01 = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
                    // The result holder is reset and the options are set before ShowDialog.
                    // ShowDialog blocks until the form closes, after which its result fields are
                    // read.
                    lFrmChoixCollabo01.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
                    lFrmChoixCollabo01.gviGrpColArchiveVpdFrm = 1;
                    lFrmChoixCollabo01.gbCollaboObligatoireVpdFrm = false;
                    lFrmChoixCollabo01.gbAvecCollaboIndefiniVpdFrm = false;
                    lFrmChoixCollabo01.ShowDialog();
                    // The choice is taken only if the returned collaborator code is non-empty
                    // after szNullVide. Otherwise the struct and the grid row stay as they were.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(lFrmChoixCollabo01.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
                    {
                        // Only the New fields are overwritten. The Old fields keep the loaded
                        // values, so bLigneModifieeForModelePriberelGlobDataGrid can see the
                        // collaborator change.
                        strModeleBudgetArg.strOneLineModPriberelGlob.szNomCollaboNew = lFrmChoixCollabo01.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
                        strModeleBudgetArg.strOneLineModPriberelGlob.szCodeCollaboNew = lFrmChoixCollabo01.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                        // The updated struct is written back to the same row before the row test
                        // runs, so the test sees both the grid and the struct in their new state.
                        TransfertStruOneLineModelePriberelGlobOnOneLineDataGrid(ref strModeleBudgetArg,
                                                                           ref strGestionModeleArg,
                                                                                   lRowIndexArg);
                        // The row test runs with its last argument set to false.
                        bTesterOneLineForForBudgetGlobalMod01(ref strModeleBudgetArg,
                                                              ref strGestionModeleArg,
                                                              lRowIndexArg,
                                                              false);
                    }
                    break;

                //MinutesCumul
                case 49:
                    // The three calls run in order: choose the periodicity, recalculate after the
                    // cumulative-minutes change, then copy the struct to the grid row. Copying
                    // earlier would show values from before the recalculation.
                    AppelChoixPeriodiciteForPriberelModeleGlobal(ref strModeleBudgetArg, ref strGestionModeleArg,
                                                         lRowIndexArg, iColumnIndexArg);
                    ApresModifNbreHeuresCumulPriberelModeleGlobal(ref strModeleBudgetArg, ref strGestionModeleArg,
                                                             lRowIndexArg, iColumnIndexArg, false);
                    TransfertStruOneLineModelePriberelGlobOnOneLineDataGrid(ref strModeleBudgetArg,
                                                                       ref strGestionModeleArg,
                                                                               lRowIndexArg);
                    break;

            }
        }

        /// <summary>
        /// Validates one staging line and returns true only if every check passes. Each check is
        /// guarded by lbRetour, so at most one message is shown. For example, with a model duration
        /// of 0, the duration message appears and the day value is never checked.
        /// </summary>
        private bool bTesterDatasPriberelGlobalPriberelGlobMod01
        (ref StruOneLineModPriberelGlob strOneLineModPriberelGlobArg,
         ref StruModeleBudget strModeleBudgetArg,
         ref StruGestionModele strGestionModeleArg,
         int lRowIndexArg,
         bool bDialogMessArg
        )
        {

            // lbRetour starts true, so the first block always runs. Each later block runs only if
            // nothing has failed yet.
            bool lbRetour = true;
            string lszText;

            if (lbRetour == true)
            {
                // The duration is read from the model record strMof, not from the line, so every
                // line of a model fails this check while that model's duration is 0.
                if (ClassesDAO.CopyLibrary.lNullZero(strGestionModeleArg.strMof.vlMofDureeBudgetMois) == 0)
                {
                    // The message names the duration field label and the tab label, both taken
                    // from strModeleBudgetArg, so it follows whatever text those fields hold.
                    lszText = "Renseigner la zone '" + strModeleBudgetArg.vszLblTxtDureeModeleInMonths;
                    lszText = lszText + "' sur le modèle (onglet " + strModeleBudgetArg.vszLibelleOngletAttributPriberel;
                    lszText = lszText + ").";
                    // bDialogMessArg is passed through to DialogMess together with the text and
                    // the dialog title.
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, lszText, "Sage Gestion Cabinet Experts");
                    lbRetour = false;
                    // lNoZoneInError is set to 0 only on this duration failure. The day check
                    // below does not change it.
                    strModeleBudgetArg.lNoZoneInError = 0;
                }
            }

            if (lbRetour == true)
            {
                // The accepted range is 0 to 31 inclusive. For example, 0 and 31 pass, while -1
                // and 32 fail. The value is read through lNullZero before the comparison.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlQuantiemeNew) < 0 || 
                    ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlQuantiemeNew) > 31)
                {
                    // The message text comes from BudgetsActivites00 rather than being built here.
                    lszText = ClassesDAO.BudgetsActivites00.szRenvMessErrForQuantieme();
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, lszText, "Sage Gestion Cabinet Experts");
                    lbRetour = false;
                }
            }

            return lbRetour;
        }

        /// <summary>
        /// Returns true as soon as any Old/New pair of the staging line differs. There are 54
        /// pairs: the numbered minute pairs 01 to 48, then collaborator code, cumulative minutes,
        /// day value, record number, GUID reference and periodicity code. Once lbRetour is true,
        /// every later check is skipped.
        /// </summary>
        private bool bLigneModifieeForModelePriberelGlobDataGrid(ref StruOneLineModPriberelGlob strOneLineModPriberelGlobArg)
        {
            bool lbRetour = false;

            // Numbers are compared after lNullZero on both sides, so two values that lNullZero
            // maps to the same number count as unchanged.
            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld01) !=
                                   ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew01))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld02) !=
                                    ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew02))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld03) !=
                                    ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew03))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld04) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew04))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld05) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew05))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld06) !=
                                    ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew06))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld07) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew07))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld08) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew08))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld09) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew09))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld10) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew10))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld11) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew11))
            {
                lbRetour = true;
            }

            // The numbered pairs go on past 12 up to 48. Each one follows the same lNullZero
            // pattern, and all of them must be present for a change in any of those columns to be
            // detected.
            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld12) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew12))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld13) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew13))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld14) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew14))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld15) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew15))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld16) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew16))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld17) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew17))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld18) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew18))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld19) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew19))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld20) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew20))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld21) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew21))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld22) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew22))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld23) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew23))
            {
                lbRetour = true;
            }

            // Same numbered check for pair 24. A difference here still stops all later
            // comparisons.
            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld24) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew24))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld25) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew25))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld26) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew26))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld27) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew27))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld28) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew28))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld29) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew29))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld30) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew30))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld31) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew31))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld32) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew32))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld33) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew33))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld34) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew34))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld35) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew35))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld36) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew36))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld37) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew37))
            {
                lbRetour = true;
            }

            // Same numbered check for pair 38.
            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld38) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew38))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld39) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew39))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld40) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew40))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld41) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew41))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld42) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew42))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld43) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew43))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld44) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew44))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld45) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew45))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld46) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew46))
            {
                lbRetour = true;
            }

            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld47) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew47))
            {
                lbRetour = true;
            }

            // Pair 48 is the last numbered pair. After it, the checks move on to the row's
            // non-numbered fields.
            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisOld48) !=
                                      ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinMoisNew48))
            {
                lbRetour = true;
            }

            // Strings are compared with != after szNullVide on both sides. That comparison is
            // ordinal and case-sensitive, so "ab" and "AB" count as a change.
            if (lbRetour == false && ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelGlobArg.szCodeCollaboOld) !=
                                     ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelGlobArg.szCodeCollaboNew))
            {
                lbRetour = true;
            }

            // This pair changes through the column-49 branch of the cell-click handler, so an edit
            // made there shows up here.
            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinutesCumulOld) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNbreMinutesCumulNew))
            {
                lbRetour = true;
            }

            // The day value pair is the same field that
            // bTesterDatasPriberelGlobalPriberelGlobMod01 range-checks.
            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlQuantiemeOld) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlQuantiemeNew))
            {
                lbRetour = true;
            }

            // Identity fields are compared as well, so a line whose record number differs from its
            // loaded value counts as modified even if all its data are equal.
            if (lbRetour == false && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNoEnregMbuOld) !=
                                     ClassesDAO.CopyLibrary.lNullZero(strOneLineModPriberelGlobArg.vlNoEnregMbuNew))
            {
                lbRetour = true;
            }

            // The GUID reference is compared as a string after szNullVide, like the collaborator
            // code.
            if (lbRetour == false && ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelGlobArg.szRefGuidMbuOld) !=
                                     ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelGlobArg.szRefGuidMbuNew))
            {
                lbRetour = true;
            }

            // The periodicity code pair is the one the periodicity chooser in the cell-click
            // handler can change.
            if (lbRetour == false && ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelGlobArg.szCodePeriodiciteOld) !=
                                     ClassesDAO.CopyLibrary.szNullVide(strOneLineModPriberelGlobArg.szCodePeriodiciteNew))
            {
                lbRetour = true;
            }

            // A false result means all 54 pairs matched after normalization.
            return lbRetour;
        }

        #endregion ChargerTableauGeneriqueForModelePriberelGlobForModele
    }
}
