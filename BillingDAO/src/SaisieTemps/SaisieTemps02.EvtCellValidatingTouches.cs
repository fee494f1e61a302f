/*
 * Handles cell validation and keyboard navigation for one row of the time-entry grid held in
 * strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP. Every entry point (CellValidating,
 * CellValidated, the Plus key and the Enter key) first runs bDebutForEvtValidatingOrValidated,
 * which loads the grid row into strOneLineSaisieTemps and checks whether the row may be edited. It
 * then dispatches on the column index to a per-column handler. Each handler reads and adjusts that
 * shared row structure, writes it back to the grid when it changed something, and re-checks the
 * whole line. The key handlers then call RechZoneSuivanteSaisieTemps to move the current cell to
 * the next input column, or to the first column of the next row, depending on the grid type and on
 * which columns are visible.
 */
using System.Windows.Forms;
using System.Data.Common;

using Microsoft.VisualBasic;
using Microsoft.Win32;

using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.SaisieTemps
{
    public partial class SaisieTemps02
    {
        /// <summary>
        /// Validates an edited total price: it recomputes the unit price, sets the non-revaluable
        /// flag when the total changed, writes the row back to the grid and re-tests the line. It
        /// always returns true, so a key handler that calls it always moves on to the next cell.
        /// </summary>
        private bool bCellValidatingPrixTotal(   ref StruPlannCollPriberel strPlannCollPriberelArg, 
                                                    ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                    int	lRowIndexArg,
                                                    int lColumnIndexArg)
        {
            // Runs before the comparison below, so the unit price tested there is the value the
            // row structure holds after this call has run on it.
            CalcPrixVenteUnitaire( ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);
 
            // The non-revaluable flag is touched only when the total differs from vlfPrixTotalOld,
            // both sides compared after passing through lfNullZero; an unchanged total leaves the
            // flag as it was.
            if (ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixTotalNew) != ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixTotalOld))
                {
                    // The flag is set only when both the new total and the unit price are
                    // non-zero. Example: old total 100, new total 120, unit price 12 gives true; a
                    // new total of 0 or a unit price of 0 gives false.
                    if ((ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixTotalNew) != 0) && (ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfPrixUnitaireNew) != 0))
                    {
                       strPlannCollPriberelArg.strOneLineSaisieTemps.bChkNonRevalorisableNew=true;
                   }
                    else
                    {
                   strPlannCollPriberelArg.strOneLineSaisieTemps.bChkNonRevalorisableNew=false;
                   }
                }

            // Writes the structure back into the grid row, so the flag change and the work done by
            // CalcPrixVenteUnitaire show in the grid before the line test runs.
            TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
         
            // The line-test result is discarded here; the method returns true whatever the test
            // found.
            bTesterOneLineForForSaisieTemps( ref strPlannCollPriberelArg,
                ref strGestionSaisieTempsArg,
				lRowIndexArg,
				false,
				EnumSetColumnSaisieTemps.Aucun);

            return true;
        }

        /// <summary>
        /// Shared preamble for every event in this file: it loads the grid row into the row
        /// structure, sets the common values, and returns false when the row must not be processed
        /// further. bTesterLineModifiedArg is true for the CellValidating path and false for the
        /// Plus and Enter keys, so only cell validation is skipped for an unmodified row.
        /// </summary>
        private bool bDebutForEvtValidatingOrValidated( ref StruPlannCollPriberel strPlannCollPriberelArg,
                                                        ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                        EnumCategForLigFactSaisTps enumCategForLigFactSaisTpsArg,
                                                        int	lRowIndexArg,
                                                        bool bTesterLineModifiedArg
                                                       )
		{			 
			bool eventRet = true ;

            // Must run first, because every handler called afterwards reads strOneLineSaisieTemps
            // rather than the grid cells.
            TransfertOneLineOnStruOneLineSaisieTempsDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);					
  
            // Called with true and the row index. It runs on every event, before either check
            // below can reject the row.
            SetCommonValuesLineTempsToLineForFD(ref strPlannCollPriberelArg, lRowIndexArg, true);			
					
			 // When the caller asks for it and bLigneModifieeForSaisieTempsDataGrid reports the
			 // row unchanged, the result becomes false and the invoiced/locked-month check below
			 // is skipped.
			 if (bTesterLineModifiedArg && !bLigneModifieeForSaisieTempsDataGrid( ref strPlannCollPriberelArg.strOneLineSaisieTemps))
			 {
				 eventRet = false ;
			 }
            // Because eventRet is tested first, bTesteLigneFactureeMoisVerrouilleSaisieTemps runs
            // only for a row that passed or skipped the modification check; its false result
            // blocks the column handlers in every caller.
            if (eventRet && !bTesteLigneFactureeMoisVerrouilleSaisieTemps(ref strPlannCollPriberelArg, enumCategForLigFactSaisTpsArg, lRowIndexArg, true, true))
                {
                   eventRet = false ;
                }
            return eventRet;
        }

		/// <summary>
		/// Validates the activity flat-rate quantity and keeps the flat-rate checkbox in step with
		/// it: a non-zero quantity ticks the box and zero unticks it. It always returns true.
		/// </summary>
		private bool bCellValidatingQteForfaitActivite(ref StruPlannCollPriberel strPlannCollPriberelArg, 
                                                        ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                        int lRowIndexArg,
														int lColumnIndexArg)
		{
			bool bCellValidatingRet=true ;

			
			 // vlfQteForfaitActivitePcdt holds the last value already processed, so a repeated
			 // event with the same quantity falls through to the line test without rewriting the
			 // row.
			 if(ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfQteForfaitActiviteNew) != ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfQteForfaitActivitePcdt))
                {
                    // Example: Pcdt 0 and New 3 ticks the checkbox and stores 3 in Pcdt; a later
                    // change from 3 to 0 unticks it. A null quantity counts the same as 0 here
                    // because both sides go through lfNullZero.
                    if( ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strOneLineSaisieTemps.vlfQteForfaitActiviteNew) == 0)
                        {
                              strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitActiviteNew=false ;
                        }
				    else
                        {
                                strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitActiviteNew=true ;
                        }
                                      // Both the checkbox and the quantity are copied into their
                                      // Pcdt fields. bCellValidatingChkForfaitActivite then sees
                                      // no difference for the checkbox and does not clear the
                                      // quantity again.
                                      strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitActivitePcdt=strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitActiviteNew ;
                                         strPlannCollPriberelArg.strOneLineSaisieTemps.vlfQteForfaitActivitePcdt=strPlannCollPriberelArg.strOneLineSaisieTemps.vlfQteForfaitActiviteNew ;
					// The row is written back to the grid only inside this branch, when the
					// quantity actually changed.
					TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                }
						
            // The line test runs on every call, whether or not the quantity changed, and its
            // result is not used.
            bTesterOneLineForForSaisieTemps( ref strPlannCollPriberelArg,
                                                ref strGestionSaisieTempsArg,
			                                    lRowIndexArg,
				                                false,
				                                EnumSetColumnSaisieTemps.Aucun);

            return bCellValidatingRet ;
		}

		/// <summary>
		/// Validates the free-line label. An entry that comes out empty through szNullVide is
		/// replaced by vszLibelleLigneLibreOld, so the label cannot be cleared from this cell. It
		/// always returns true.
		/// </summary>
		private bool bCellValidatingLibelleLigneLibre(  ref StruPlannCollPriberel strPlannCollPriberelArg, 
                                                        ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                        int lRowIndexArg,
														int lColumnIndexArg)
		{
			bool bCellValidatingRet=true ;

			
			  // Only the empty case writes to the grid; any non-empty label is kept as typed.
			  if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleLigneLibreNew) == "")
				{
					strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleLigneLibreNew = strPlannCollPriberelArg.strOneLineSaisieTemps.vszLibelleLigneLibreOld;
					
					TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
				}
             // The line is re-tested even when the label was kept, and the result is ignored.
             bTesterOneLineForForSaisieTemps( ref strPlannCollPriberelArg,
                                                ref strGestionSaisieTempsArg,
			                                    lRowIndexArg,
				                                false,
				                                EnumSetColumnSaisieTemps.Aucun);

            return bCellValidatingRet;

		}

        /// <summary>
        /// Handler for the grid's CellValidating event on one cell. It runs the preamble with the
        /// "row must be modified" test enabled. It then dispatches to the column's validator and
        /// ignores each validator's result, so this method never stops the user from leaving the
        /// cell.
        /// </summary>
        public void dtgViewForSaisieTempsCellValidating01(  ref  StruPlannCollPriberel  strPlannCollPriberelArg,
                                                            ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                            EnumCategForLigFactSaisTps enumCategForLigFactSaisTpsArg,
                                                            int lRowIndexArg,
                                                            int lColumnIndexArg)
        {
            bool bModifLigne = false;

            // Passing true makes an unmodified row skip all column processing; a row in a locked
            // invoiced month is skipped too.
            if (bDebutForEvtValidatingOrValidated(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, enumCategForLigFactSaisTpsArg, lRowIndexArg, true))
            {
                switch (lColumnIndexArg)
                {
                    // Each case below only triggers side effects on the row structure and the
                    // grid; none of the boolean results is stored.
                    case (int)EnumColumnSaisieTemps.NoJour:
                        bCellValidatingNoJour(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    case (int)EnumColumnSaisieTemps.Date:
                        bCellValidatingDate(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    case (int)EnumColumnSaisieTemps.Dossier:
                        bCellValidatingDossier(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.CellValidating);
                        break;
                    case (int)EnumColumnSaisieTemps.LibelleMission:
                        bCellValidatingLibelleMission(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.CellValidating);
                        break;
                    case (int)EnumColumnSaisieTemps.CodeMillesime:
                        bCellValidatingCodeMillesime(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.CellValidating);
                        break;


                    // The activity code and the activity name share one validator, which receives
                    // the column index to know which of the two was edited.
                    case (int)EnumColumnSaisieTemps.CodeActivite:
                        bCellValidatingActivite(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.CellValidating);
                        break;
                    case (int)EnumColumnSaisieTemps.NomActivite:
                        bCellValidatingActivite(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.CellValidating);
                        break;
                    case (int)EnumColumnSaisieTemps.QteForfaitActivite:
                        bCellValidatingQteForfaitActivite(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    case (int)EnumColumnSaisieTemps.LibelleLigneLibre:
                        bCellValidatingLibelleLigneLibre(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;

                    case (int)EnumColumnSaisieTemps.Nombre:
                        bCellValidatingNombre(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    case (int)EnumColumnSaisieTemps.PrixUnitaire:
                        bCellValidatingPrixUnitaire(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    case (int)EnumColumnSaisieTemps.PrixTotal:
                        bCellValidatingPrixTotal(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    default:
                             // Any column not listed is forwarded to the CellValidated logic with
                             // bTesteDatasOnLineArg false, because the preamble has already run
                             // above and would otherwise run twice for the same row.
                             dtgViewForSaisieTempsCellValidated01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, enumCategForLigFactSaisTpsArg, lRowIndexArg, lColumnIndexArg, false);
				                break;
                }

            }

            if (bModifLigne == true)
            {
                    bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);
            }
        }

		/// <summary>
		/// Validates the flat-rate checkbox. Unticking it clears both the new and the previous
		/// flat-rate quantity to null, and ticking it keeps any quantity already entered. It always
		/// returns true.
		/// </summary>
		private bool bCellValidatingChkForfaitActivite(ref StruPlannCollPriberel strPlannCollPriberelArg, 
                                                        ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                        int lRowIndexArg,
														int lColumnIndexArg)
		{
			bool bCellValidatingRet=true ;

			
			 // Runs only when the checkbox differs from the last processed state in
			 // bChkForfaitActivitePcdt, both read through bNullBoolean; a repeated event with the
			 // same state does nothing but re-test the line.
			 if (ClassesDAO.Library.bNullBoolean(strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitActivitePcdt) != ClassesDAO.Library.bNullBoolean(strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitActiviteNew))
                {
                    // Clearing vlfQteForfaitActivitePcdt as well as the new quantity means that a
                    // quantity entered later is compared against null (zero through lfNullZero)
                    // and is seen as a change by bCellValidatingQteForfaitActivite.
                    if (!ClassesDAO.Library.bNullBoolean(strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitActiviteNew))
                    {
                        strPlannCollPriberelArg.strOneLineSaisieTemps.vlfQteForfaitActiviteNew = null;
                        strPlannCollPriberelArg.strOneLineSaisieTemps.vlfQteForfaitActivitePcdt = null;
                    }
                    // Stores the processed state so that the next event on this cell compares
                    // against it; the row is then written back to show the cleared quantity in the
                    // grid.
                    strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitActivitePcdt = strPlannCollPriberelArg.strOneLineSaisieTemps.bChkForfaitActiviteNew;
					TransfertStruOneLineSaisieTempsOnOneLineDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
                }
						
            // Re-tests the line on every call; the result is discarded.
            bTesterOneLineForForSaisieTemps( ref strPlannCollPriberelArg,
                                                ref strGestionSaisieTempsArg,
			                                    lRowIndexArg,
				                                false,
				                                EnumSetColumnSaisieTemps.Aucun);

            return bCellValidatingRet ;
		}
        /// <summary>
        /// CellValidated handler for the columns that need work after the value is committed: the
        /// flat-rate checkbox, the VAT code and COD_SOUSMILLMISSION. bTesteDatasOnLineArg false
        /// means the caller already ran the preamble, as dtgViewForSaisieTempsCellValidating01 does
        /// for its default case.
        /// </summary>
        public void dtgViewForSaisieTempsCellValidated01(   ref StruPlannCollPriberel strPlannCollPriberelArg,
                                                            ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                            EnumCategForLigFactSaisTps enumCategForLigFactSaisTpsArg,
                                                            int lRowIndexArg,
                                                            int lColumnIndexArg,
                                                            bool bTesteDatasOnLineArg)        
        {
            bool bModifLigne, bDebutForEvt;

            bModifLigne = false;
            bDebutForEvt = true;

            // With bTesteDatasOnLineArg false, bDebutForEvt stays true, so the switch always runs
            // on data the caller already loaded.
            if (bTesteDatasOnLineArg)
            {
                bDebutForEvt = bDebutForEvtValidatingOrValidated(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, enumCategForLigFactSaisTpsArg, lRowIndexArg, true);
            }

            if (bDebutForEvt)
            {
                switch (lColumnIndexArg)
                {
                    // The checkbox validator writes the row back and re-tests the line by itself,
                    // so bModifLigne stays false for this column.
                    case (int)EnumColumnSaisieTemps.ChkForfaitActivite:
						 bCellValidatingChkForfaitActivite(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    // The VAT code and COD_SOUSMILLMISSION have no dedicated validator; they only
                    // ask for the line test below.
                    case (int)EnumColumnSaisieTemps.CodeTva:
                        bModifLigne = true;
                        break;
                    case (int)EnumColumnSaisieTemps.COD_SOUSMILLMISSION:
                        bModifLigne = true;
                        break;
                }
            }

            // Reached only for the VAT code and COD_SOUSMILLMISSION columns; every other column
            // leaves bModifLigne false and does nothing here.
            if (bModifLigne == true)
            {
                bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);
            }
        }
        /// <summary>
        /// Applies the Plus-key cell copy on the grid and then reloads the row structure. The
        /// reload is needed because the preamble loaded the structure before the copy, and the
        /// validators that run next read only the structure.
        /// </summary>
        private void CopyCellForSaisieTempsTouchePlus01(    ref  StruPlannCollPriberel  strPlannCollPriberelArg,
                                                            ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                            int lRowIndexArg)
        {
            // Acts on the grid control itself, not on strOneLineSaisieTemps, so the structure is
            // stale until the next line runs.
            DataGridView01.CopyCellWithPrecedentRowDataGridViewPlus(ref strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP);

            TransfertOneLineOnStruOneLineSaisieTempsDataGrid(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strOneLineSaisieTemps, lRowIndexArg);
        }
        /// <summary>
        /// Computes the cell that follows the current one in entry order and makes it current. The
        /// order depends on enumGridSaisieTemps (Temps versus the two FraisDebours layouts) and on
        /// the column visibility flags. After the last input column of a row, focus goes to the
        /// first visible column of the next row.
        /// </summary>
        private void RechZoneSuivanteSaisieTemps(       ref StruPlannCollPriberel strPlannCollPriberelArg, 
                                                        ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                        EnumCategForLigFactSaisTps enumCategForLigFactSaisTpsArg,
                                                        int lRowIndexArg,
                                                        int lColumnIndexArg)
        {

            int lNewRowIndex, lNewColumnIndex;

            // Set by the branches that reach the last input column of the row; it sends focus to
            // the next row instead of another column on this row.
            bool bSetCurCellAndCurRow = false;

            // Defaults to the current cell; a column not listed in the switch keeps these values,
            // and the final check then makes no move.
            lNewRowIndex = lRowIndexArg; 
            lNewColumnIndex = lColumnIndexArg;
            
            // Runs before any visibility flag in strSaisieTemps is read below, so the route
            // follows the grid's current column display.
            RechModeAffichageColumnGridSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg);

            switch (lColumnIndexArg)
            {
                // From the mission icon, focus goes to the day number, else the date, else stays
                // put when neither column is visible.
                case (int)EnumColumnSaisieTemps.IcoMission:

                    if (strPlannCollPriberelArg.strSaisieTemps.bColumnNoJourVisible)
                    {
                        lNewColumnIndex = (int)EnumColumnSaisieTemps.NoJour;
                    }
                    else
                    {
                        if (strPlannCollPriberelArg.strSaisieTemps.bColumnDateVisible)
                        {
                            lNewColumnIndex = (int)EnumColumnSaisieTemps.Date;
                        }
                        else
                        {
                            lNewColumnIndex = lColumnIndexArg;
                        }
                    }
                    break;

                case (int)EnumColumnSaisieTemps.NoJour:
                    lNewColumnIndex = (int)EnumColumnSaisieTemps.Dossier;
                    break;
                case (int)EnumColumnSaisieTemps.Date:
                    lNewColumnIndex = (int)EnumColumnSaisieTemps.Dossier;
                    break;
                case (int)EnumColumnSaisieTemps.Dossier:
                    lNewColumnIndex = (int)EnumColumnSaisieTemps.LibelleMission;
                    break;
                case (int)EnumColumnSaisieTemps.LibelleMission:
                    lNewColumnIndex = (int)EnumColumnSaisieTemps.CodeMillesime;
                    break;
                case (int)EnumColumnSaisieTemps.CodeMillesime:
                    // The year code splits by grid type. Temps continues with the activity (code
                    // if visible, else name), both FraisDebours layouts go to COD_SOUSMILLMISSION,
                    // and any other grid type stays on the cell.
                    switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
                    {
                        case EnumGridSaisieTemps.Temps:
                            {
                                if (strPlannCollPriberelArg.strSaisieTemps.bColumnCodeActiviteVisible)
                                {
                                    lNewColumnIndex = (int)EnumColumnSaisieTemps.CodeActivite;
                                }
                                else
                                {
                                    lNewColumnIndex = (int)EnumColumnSaisieTemps.NomActivite;
                                }
                                break;
                            }
                        case EnumGridSaisieTemps.FraisDeboursComplet:
                        case EnumGridSaisieTemps.FraisDeboursOnglet:
                            {
                                lNewColumnIndex = (int)EnumColumnSaisieTemps.COD_SOUSMILLMISSION;
                                break;
                            }
                        default:
                            {
                                lNewColumnIndex = lColumnIndexArg;
                                break;
                            }
                    }
                    break;
                // Joins the Temps route: after COD_SOUSMILLMISSION the FraisDebours layouts
                // continue with the activity code, or the name when the code column is hidden.
                case (int)EnumColumnSaisieTemps.COD_SOUSMILLMISSION:
                    if (strPlannCollPriberelArg.strSaisieTemps.bColumnCodeActiviteVisible)
                    {
                        lNewColumnIndex = (int)EnumColumnSaisieTemps.CodeActivite;
                    }
                    else
                    {
                        lNewColumnIndex = (int)EnumColumnSaisieTemps.NomActivite;
                    }
                    break;
                case (int)EnumColumnSaisieTemps.CodeActivite:
                    lNewColumnIndex = (int)EnumColumnSaisieTemps.NomActivite;
                    break;
                case (int)EnumColumnSaisieTemps.NomActivite:
                    // After the activity name, Temps goes to the flat-rate checkbox when the
                    // flat-rate columns are visible, else to the free label. FraisDebours goes to
                    // the free label when visible, else straight to the VAT code.
                    switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
                    {
                        case EnumGridSaisieTemps.Temps:
							if (strPlannCollPriberelArg.strSaisieTemps.bColumnsForfaitActiviteVisible)
							{
								lNewColumnIndex = (int)EnumColumnSaisieTemps.ChkForfaitActivite;
							}
							else
							{
								lNewColumnIndex = (int)EnumColumnSaisieTemps.LibelleLigneLibre;
							}
                            break;
                        case EnumGridSaisieTemps.FraisDeboursComplet:
                        case EnumGridSaisieTemps.FraisDeboursOnglet:
                            if (strPlannCollPriberelArg.strSaisieTemps.bColumnLibelleLibreVisible == true)
                            {
                                lNewColumnIndex = (int)EnumColumnSaisieTemps.LibelleLigneLibre;
                            }
                            else
                            {
                                lNewColumnIndex = (int)EnumColumnSaisieTemps.CodeTva;
                            }

                            break;
                        default:
                            lNewColumnIndex = lColumnIndexArg;
                            break;
                    }
                    break;
                // QteForfaitNbreHrs uses the same test as the Temps activity name, so both land on
                // the checkbox or the free label. The checkbox then leads to the quantity, and the
                // quantity leads to the free label.
                case (int)EnumColumnSaisieTemps.QteForfaitNbreHrs:

						if (strPlannCollPriberelArg.strSaisieTemps.bColumnsForfaitActiviteVisible)
						{
							lNewColumnIndex = (int)EnumColumnSaisieTemps.ChkForfaitActivite;
						}
						else
						{
							lNewColumnIndex = (int)EnumColumnSaisieTemps.LibelleLigneLibre;
						}
						break;
                    case (int)EnumColumnSaisieTemps.ChkForfaitActivite:
                        lNewColumnIndex = (int)EnumColumnSaisieTemps.QteForfaitActivite;
                        break;
					case (int)EnumColumnSaisieTemps.QteForfaitActivite :
                        lNewColumnIndex = (int)EnumColumnSaisieTemps.LibelleLigneLibre;
					    break;

                // The free label leads to Nombre on a Temps grid and to the VAT code on a
                // FraisDebours grid.
                case (int)EnumColumnSaisieTemps.LibelleLigneLibre:
                    switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
                    {
                        case EnumGridSaisieTemps.Temps:
                            lNewColumnIndex = (int)EnumColumnSaisieTemps.Nombre;
                            break;
                        case EnumGridSaisieTemps.FraisDeboursComplet:
                        case EnumGridSaisieTemps.FraisDeboursOnglet:
                            lNewColumnIndex = (int)EnumColumnSaisieTemps.CodeTva;
                            break;
                        default:
                            lNewColumnIndex = lColumnIndexArg;
                            break;

                    }
                    break;
                // NoMission leads to CmdCommentFactureMil and then to the VAT code; the VAT code
                // always leads to Nombre.
                case (int)EnumColumnSaisieTemps.NoMission:
                    lNewColumnIndex = (int)EnumColumnSaisieTemps.CmdCommentFactureMil;
                    break;
                case (int)EnumColumnSaisieTemps.CmdCommentFactureMil:
                    lNewColumnIndex = (int)EnumColumnSaisieTemps.CodeTva;
                    break;
                case (int)EnumColumnSaisieTemps.CodeTva:
                    lNewColumnIndex = (int)EnumColumnSaisieTemps.Nombre;
                    break;


                // Nombre continues with the start time on a Temps grid and with the unit price on
                // a FraisDebours grid. Example FraisDebours route: Nombre, PrixUnitaire,
                // PrixTotal, then CmdCommentFacturation or the next row.
                case (int)EnumColumnSaisieTemps.Nombre:
                    switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
                    {
                        case EnumGridSaisieTemps.Temps:
                            lNewColumnIndex = (int)EnumColumnSaisieTemps.HeureDebut;
                            break;
                        case EnumGridSaisieTemps.FraisDeboursComplet:
                        case EnumGridSaisieTemps.FraisDeboursOnglet:
                            lNewColumnIndex = (int)EnumColumnSaisieTemps.PrixUnitaire;
                            break;
                        default:
                            lNewColumnIndex = lColumnIndexArg;
                            break;

                    }
                    break;
                case (int)EnumColumnSaisieTemps.PrixUnitaire:
                    lNewColumnIndex = (int)EnumColumnSaisieTemps.PrixTotal;
                    break;
                // The total price ends the FraisDebours route: it goes to the billing comment if
                // that column is visible, otherwise to the next row.
                case (int)EnumColumnSaisieTemps.PrixTotal:
                    switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
                    {
                        case EnumGridSaisieTemps.Temps:
                            lNewColumnIndex = (int)EnumColumnSaisieTemps.HeureDebut;
                            break;
                        case EnumGridSaisieTemps.FraisDeboursComplet:
                        case EnumGridSaisieTemps.FraisDeboursOnglet:
                            if (strPlannCollPriberelArg.strSaisieTemps.bColumnCmdCommentFacturationVisible)
                            {
                                lNewColumnIndex = (int)EnumColumnSaisieTemps.CmdCommentFacturation;
                            }
                            else
                            {
                                // The column is left unchanged here; the next-row block below
                                // replaces it once bSetCurCellAndCurRow is set.
                                lNewColumnIndex = lColumnIndexArg;
                                bSetCurCellAndCurRow = true;
                            }
                            break;
                        default:
                            lNewColumnIndex = lColumnIndexArg;
                            break;

                    }
                    break;
                // Temps route after Nombre: start time, end time, duration,
                // NumCmdCommentCentreCharges, then the billing comment if visible, else the next
                // row.
                case (int)EnumColumnSaisieTemps.HeureDebut:
                    lNewColumnIndex = (int)EnumColumnSaisieTemps.HeureFin;
                    break;
                case (int)EnumColumnSaisieTemps.HeureFin:
                    lNewColumnIndex = (int)EnumColumnSaisieTemps.Duree;
                    break;
                case (int)EnumColumnSaisieTemps.Duree:
                    lNewColumnIndex = (int)EnumColumnSaisieTemps.NumCmdCommentCentreCharges;
                    break;
                case (int)EnumColumnSaisieTemps.NumCmdCommentCentreCharges:
                    if (strPlannCollPriberelArg.strSaisieTemps.bColumnCmdCommentFacturationVisible)
                    {
                        lNewColumnIndex = (int)EnumColumnSaisieTemps.CmdCommentFacturation;
                    }
                    else
                    {
                        lNewColumnIndex = lColumnIndexArg;
                        bSetCurCellAndCurRow = true;
                    }
                    break;
                // The billing comment is always the last column of a row, whatever the grid type.
                case (int)EnumColumnSaisieTemps.CmdCommentFacturation:
                        lNewColumnIndex = lColumnIndexArg;
                        bSetCurCellAndCurRow = true;
                        break;
                }


            // Cas sur cellule non visible (Evite de se retrouver bloqué sur une cellule non visible
            // Après le précédent switch lNewRowIndex et lNewColumnIndex vont être déterminés



            if (bSetCurCellAndCurRow)
            {
                // Moves to the row below the current one. Only the default branch below cancels
                // this move.
                lNewRowIndex = lRowIndexArg + 1;

                // The first column of the new row: day number, else date, else mission icon for
                // Temps and FraisDeboursComplet; COD_SOUSMILLMISSION for the FraisDebours tab; no
                // move for any other grid type.
                switch (strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps)
                {
                    case EnumGridSaisieTemps.Temps:
                    case EnumGridSaisieTemps.FraisDeboursComplet:
                        if (strPlannCollPriberelArg.strSaisieTemps.bColumnNoJourVisible)
                        {
                            lNewColumnIndex= (int)EnumColumnSaisieTemps.NoJour;
                        }
                        else
                        {
                            if (strPlannCollPriberelArg.strSaisieTemps.bColumnDateVisible)
                            {
                                lNewColumnIndex= (int)EnumColumnSaisieTemps.Date;
                            }
                            else
                            {
                                lNewColumnIndex = (int)EnumColumnSaisieTemps.IcoMission;
                            }
                        }
                        break;
                    case EnumGridSaisieTemps.FraisDeboursOnglet:
                        lNewColumnIndex= (int)EnumColumnSaisieTemps.COD_SOUSMILLMISSION;
                        break;
                    default:
                        lNewColumnIndex = lColumnIndexArg;
                        // Resets the row as well as the column, so the check below sees no change
                        // and the current cell is not touched.
                        lNewRowIndex = lRowIndexArg;
                        break;
                }
            }
            // The current cell is set only when the target differs from the current cell, so a
            // column with no successor leaves the grid as it is.
            if ((lNewColumnIndex != lColumnIndexArg) || (lNewRowIndex != lRowIndexArg))
            {
                DataGridView01.SetCurrentRowAndCurrentCell(ref strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP, lNewRowIndex, lNewColumnIndex, true);
            }
        }

        /// <summary>
        /// Plus-key handler. For most input columns it first applies the Plus-key cell copy, then
        /// validates the column and moves to the next cell when validation returns true. The
        /// preamble runs with false, so an unmodified row is still processed, but a row in a locked
        /// invoiced month is not.
        /// </summary>
        public void dtgViewForSaisieTempsTouchePlus01(  ref  StruPlannCollPriberel  strPlannCollPriberelArg,
                                                        ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                        EnumCategForLigFactSaisTps enumCategForLigFactSaisTpsArg,
                                                        int lRowIndexArg,
                                                        int lColumnIndexArg)
        {

            bool bRechZoneSuivante, bModifLigne, bPasserZoneSuivante;

            bModifLigne = false;
            bPasserZoneSuivante = false;
            // A false preamble skips the switch. bModifLigne and bPasserZoneSuivante then stay
            // false, so neither the line test nor the move below happens.
            bRechZoneSuivante = bDebutForEvtValidatingOrValidated(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, enumCategForLigFactSaisTpsArg, lRowIndexArg, false);

            if (bRechZoneSuivante)
            {

                switch (lColumnIndexArg)
                {
                    // Display-only or time columns (icon, QteForfaitNbreHrs, NoMission,
                    // CmdCommentFactureMil, start, end, duration) get no copy and no validation
                    // and just move on.
                    case (int)EnumColumnSaisieTemps.IcoMission:
                        bRechZoneSuivante = true;
                        break;
                    case (int)EnumColumnSaisieTemps.NoJour:
                        // The copy comes before the validator so that the validator checks the
                        // copied value; CopyCellForSaisieTempsTouchePlus01 reloads the structure
                        // after copying.
                        CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bRechZoneSuivante = bCellValidatingNoJour(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    case (int)EnumColumnSaisieTemps.Date:
                        CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bRechZoneSuivante = bCellValidatingDate(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    case (int)EnumColumnSaisieTemps.Dossier:
                        CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bRechZoneSuivante = bCellValidatingDossier(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.TouchePlus);
                        break;
                    case (int)EnumColumnSaisieTemps.LibelleMission:
                        CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bRechZoneSuivante = bCellValidatingLibelleMission(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.TouchePlus);
                        break;
                    case (int)EnumColumnSaisieTemps.CodeMillesime:
                        CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bRechZoneSuivante = bCellValidatingCodeMillesime(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.TouchePlus);
                        break;
                    // COD_SOUSMILLMISSION and the VAT code copy the value and re-test the line.
                    // bPasserZoneSuivante makes focus move on even when that test fails.
                    case (int)EnumColumnSaisieTemps.COD_SOUSMILLMISSION:
                        CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bModifLigne = true;
                        bPasserZoneSuivante = true;
                        break;
                    case (int)EnumColumnSaisieTemps.CodeActivite:
                        CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bRechZoneSuivante = bCellValidatingActivite(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.TouchePlus);
                        break;
                    case (int)EnumColumnSaisieTemps.NomActivite:
                        CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bRechZoneSuivante = bCellValidatingActivite(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.TouchePlus);
                        break;
                    case (int)EnumColumnSaisieTemps.QteForfaitNbreHrs:
                        bRechZoneSuivante = true;
                        break;
					case (int)EnumColumnSaisieTemps.QteForfaitActivite:
						CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bRechZoneSuivante = bCellValidatingQteForfaitActivite(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
					    break;
				case (int)EnumColumnSaisieTemps.ChkForfaitActivite:
						CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bRechZoneSuivante = bCellValidatingChkForfaitActivite(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
					    break;
               case (int)EnumColumnSaisieTemps.LibelleLigneLibre:
						CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bRechZoneSuivante = bCellValidatingLibelleLigneLibre(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
					    break;
					case (int)EnumColumnSaisieTemps.NoMission:
						bRechZoneSuivante = true;
						break;
					case (int)EnumColumnSaisieTemps.CmdCommentFactureMil:
						bRechZoneSuivante = true;
						break;
                    case (int)EnumColumnSaisieTemps.CodeTva:
                        CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bModifLigne = true;
                        bPasserZoneSuivante = true;
                        break;
                    case (int)EnumColumnSaisieTemps.Nombre:
						CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bRechZoneSuivante = bCellValidatingNombre(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
					    break;
                    case (int)EnumColumnSaisieTemps.PrixUnitaire:
                        CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bRechZoneSuivante = bCellValidatingPrixUnitaire(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    case (int)EnumColumnSaisieTemps.PrixTotal:
                        CopyCellForSaisieTempsTouchePlus01(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg);
                        bRechZoneSuivante = bCellValidatingPrixTotal(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    case (int)EnumColumnSaisieTemps.HeureDebut:
                        bRechZoneSuivante = true;
                        break;
                    case (int)EnumColumnSaisieTemps.HeureFin:
                        bRechZoneSuivante = true;
                        break;
                    case (int)EnumColumnSaisieTemps.Duree:
                        bRechZoneSuivante = true;
                        break;
                    // The two comment columns get no copy. Moving on from them depends entirely on
                    // the line-test result below, because bPasserZoneSuivante stays false.
                    case (int)EnumColumnSaisieTemps.NumCmdCommentCentreCharges:
                        bModifLigne = true;
                        break;
                    case (int)EnumColumnSaisieTemps.CmdCommentFacturation:
                        bModifLigne = true;
                        break;
                    // An unlisted column clears bRechZoneSuivante, so the Plus key neither tests
                    // the line nor moves.
                    default:
                        bRechZoneSuivante = false;
                        break;
                }
            }

            // The line-test result replaces bRechZoneSuivante. A failed test stops the move unless
            // bPasserZoneSuivante was also set.
            if (bModifLigne)
            {
                bRechZoneSuivante = bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);
            }

            // The next cell is computed from the original row and column, not from any cell the
            // copy or the validators may have selected.
            if (bRechZoneSuivante || bPasserZoneSuivante)
            {
                RechZoneSuivanteSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, enumCategForLigFactSaisTpsArg, lRowIndexArg, lColumnIndexArg);
            }
        }
        /// <summary>
        /// Enter-key handler. It follows the same dispatch as the Plus key but never copies a cell,
        /// so Enter validates what is already typed and then moves to the next cell.
        /// </summary>
        public void dtgViewForSaisieTempsToucheEnter01( ref StruPlannCollPriberel strPlannCollPriberelArg,
                                                        ref StruGestionSaisieTemps strGestionSaisieTempsArg,
                                                        EnumCategForLigFactSaisTps enumCategForLigFactSaisTpsArg,
                                                        int lRowIndexArg,
                                                        int lColumnIndexArg)
         {

            bool bRechZoneSuivante, bModifLigne, bPasserZoneSuivante;

            bModifLigne = false;
            bPasserZoneSuivante = false;
            // Same preamble as the Plus key: an unmodified row is processed, a locked invoiced row
            // stops everything, including the move.
            bRechZoneSuivante = bDebutForEvtValidatingOrValidated(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, enumCategForLigFactSaisTpsArg, lRowIndexArg, false);

            if (bRechZoneSuivante)
            {

                switch (lColumnIndexArg)
                {
                    case (int)EnumColumnSaisieTemps.IcoMission:
                        bRechZoneSuivante = true;
                        break;
                    case (int)EnumColumnSaisieTemps.NoJour:
                        bRechZoneSuivante = bCellValidatingNoJour(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    case (int)EnumColumnSaisieTemps.Date:
                        bRechZoneSuivante = bCellValidatingDate(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    case (int)EnumColumnSaisieTemps.Dossier:
                        bRechZoneSuivante = bCellValidatingDossier(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.ToucheEnter);
                        break;
                    case (int)EnumColumnSaisieTemps.LibelleMission:
                        bRechZoneSuivante = bCellValidatingLibelleMission(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.ToucheEnter);
                        break;

                    case (int)EnumColumnSaisieTemps.CodeMillesime:
                        bRechZoneSuivante = bCellValidatingCodeMillesime(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.ToucheEnter);
                        break;
                    // Only COD_SOUSMILLMISSION sets bPasserZoneSuivante here, so it is the only
                    // column that moves on after a failed line test.
                    case (int)EnumColumnSaisieTemps.COD_SOUSMILLMISSION:
                        bModifLigne = true;
                        bPasserZoneSuivante = true;
                        break;
                    case (int)EnumColumnSaisieTemps.CodeActivite:
                        bRechZoneSuivante = bCellValidatingActivite(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.ToucheEnter);
                        break;
                    case (int)EnumColumnSaisieTemps.NomActivite:
                        bRechZoneSuivante = bCellValidatingActivite(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.ToucheEnter);
                        break;
                    case (int)EnumColumnSaisieTemps.QteForfaitNbreHrs:
                        bRechZoneSuivante = true;
                        break;
                    case (int)EnumColumnSaisieTemps.ChkForfaitActivite:
                        bRechZoneSuivante = bCellValidatingChkForfaitActivite(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
					    break;
                    case (int)EnumColumnSaisieTemps.QteForfaitActivite:
                        bRechZoneSuivante = bCellValidatingQteForfaitActivite(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
					    break;
                    case (int)EnumColumnSaisieTemps.LibelleLigneLibre:
						 bRechZoneSuivante = bCellValidatingLibelleLigneLibre(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
					    break;
					case (int)EnumColumnSaisieTemps.NoMission:
						bRechZoneSuivante = true;
						break;
					case (int)EnumColumnSaisieTemps.CmdCommentFactureMil:
						bRechZoneSuivante = true;
						break;
                    // Unlike the Plus key, the VAT code does not set bPasserZoneSuivante. Its
                    // bRechZoneSuivante of true is overwritten by the line test, so Enter leaves
                    // the VAT cell only when the line test succeeds.
                    case (int)EnumColumnSaisieTemps.CodeTva:
                        bModifLigne = true;
						bRechZoneSuivante = true;
						break;
					case (int)EnumColumnSaisieTemps.Nombre:
						bRechZoneSuivante = bCellValidatingNombre(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
					    break;
                    case (int)EnumColumnSaisieTemps.PrixUnitaire:
                        bRechZoneSuivante = bCellValidatingPrixUnitaire(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    case (int)EnumColumnSaisieTemps.PrixTotal:
                        bRechZoneSuivante = bCellValidatingPrixTotal(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    case (int)EnumColumnSaisieTemps.HeureDebut:
                        bRechZoneSuivante = true;
                        break;
                    case (int)EnumColumnSaisieTemps.HeureFin:
                        bRechZoneSuivante = true;
                        break;
                    case (int)EnumColumnSaisieTemps.Duree:
                        bRechZoneSuivante = true;
                        break;
                    case (int)EnumColumnSaisieTemps.NumCmdCommentCentreCharges:
                        bModifLigne = true;
                        break;
                    case (int)EnumColumnSaisieTemps.CmdCommentFacturation:
                        bModifLigne = true;
                        break;
                }

                // Inside the preamble check, the line test runs only for the VAT code,
                // COD_SOUSMILLMISSION and the two comment columns, and its result decides the move
                // as with the Plus key.
                if (bModifLigne)
                {
                    bRechZoneSuivante = bTesterOneLineForForSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, lRowIndexArg, false, EnumSetColumnSaisieTemps.Aucun);
                }

                // With no default case in the switch, an unlisted column keeps the true value from
                // the preamble and still reaches RechZoneSuivanteSaisieTemps. That method leaves
                // the current cell in place for any column it does not list.
                if (bRechZoneSuivante || bPasserZoneSuivante)
                {
                      RechZoneSuivanteSaisieTemps(ref strPlannCollPriberelArg, ref strGestionSaisieTempsArg, enumCategForLigFactSaisTpsArg, lRowIndexArg, lColumnIndexArg);
                }
            }
        }
    }
}
